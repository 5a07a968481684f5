/*
 * Event arguments that carry no data beyond EventArgs.
 */
using System;

namespace belbebex.pos.update.views
{
    public class ButtonClickEventArgs : EventArgs
    {
        public ButtonClickEventArgs()
        { }

    }
}
