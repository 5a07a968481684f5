using System;
using System.Runtime.Serialization;

namespace belbebex.core.exception
{
    /// <summary>
    /// SDK调用失败异常
    /// </summary>
    [Serializable]
    public class SdkInvokeFailedException : ApplicationException
    {
        /// <summary>
        /// SDK调用失败异常
        /// </summary>
        public SdkInvokeFailedException() { }

        /// <summary>
        /// SDK调用失败异常
        /// </summary>
        /// <param name="message"></param>
        public SdkInvokeFailedException(string message) : base(message) { }

        /// <summary>
        /// SDK调用失败异常
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public SdkInvokeFailedException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// SDK调用失败异常
        /// </summary>
        /// <param name="inner"></param>
        public SdkInvokeFailedException(Exception inner) : base(inner?.Message, inner) { }

        /// <summary>
        /// SDK调用失败异常
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected SdkInvokeFailedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
