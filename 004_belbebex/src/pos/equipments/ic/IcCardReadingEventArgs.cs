/*
 * Event data that carries a card number, set once by the constructor and read-only afterwards.
 */
using System;

namespace belbebex.pos.equipments.ic
{
    public class IcCardReadingEventArgs : EventArgs
    {
        public IcCardReadingEventArgs(string cardNo)
        {
            CardNo = cardNo;
        }

        public string CardNo { get; private set; }
    }
}
