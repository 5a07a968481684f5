/*
 * Counts nested busy sections: Enter increments, Dispose decrements, and Busy holds while the
 * count is above zero.
 */
using System;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public class SimpleMonitor : IDisposable
    {
        private int _busyCount;

        public bool Busy
        {
            get { return _busyCount > 0; }
        }

        public void Enter()
        {
            ++_busyCount;
        }

        public void Dispose()
        {
            --_busyCount;
        }
    }
}
