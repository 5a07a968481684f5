using System;
using System.Runtime.Serialization;

namespace belbebex.core.exception
{
    /// <summary>
    /// 运行状态异常
    /// </summary>
    [Serializable]
    public class RunStateException : ApplicationException
    {
        /// <summary>
        /// 运行状态异常
        /// </summary>
        public RunStateException() { }

        /// <summary>
        /// 运行状态异常
        /// </summary>
        /// <param name="message"></param>
        public RunStateException(string message) : base(message) { }

        /// <summary>
        /// 运行状态异常
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public RunStateException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// 运行状态异常
        /// </summary>
        /// <param name="inner"></param>
        public RunStateException(Exception inner) : base(inner?.Message, inner) { }

        /// <summary>
        /// 运行状态异常
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected RunStateException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
