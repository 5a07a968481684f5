/*
 * Carries a previous value and a current value for an event, together with a Handled flag that
 * handlers may change. The two values can only be set through the constructors, which chain from
 * zero to one to two arguments and fill in null for anything not given.
 */
using System;

namespace belbebex.pos.utils
{
    /// <summary>
    /// 发送数据通知
    /// </summary>
    public class DataEventArgs : EventArgs
    {
        private object _oldValue;   //本来的值
        private object _newValue;   //现在的值
        /// <summary>
        /// Starts false, and unlike the two values it stays writable after construction.
        /// </summary>
        private bool _handled = false;  //是否处理

        /// <summary>
        /// 本来的值
        /// </summary>
        public object OldValue
        {
            get { return _oldValue; }
            private set { _oldValue = value; }
        }
        /// <summary>
        ///现在的值
        /// </summary>
        public object NewValue
        {
            get { return _newValue; }
            private set { _newValue = value; }
        }

        /// <summary>
        /// 是否处理
        /// </summary>
        public bool Handled
        {
            get { return this._handled; }
            set { this._handled = value; }
        }

        public DataEventArgs()
            : this(null)
        { }

        public DataEventArgs(object newValue)
            : this(null, newValue)
        { }

        public DataEventArgs(object oldValue, object newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
    }
}
