/*
 * Exception type for unsubscribe failures, with message and serialization constructors that pass
 * straight to SubscriptionException.
 */
using System;
using System.Runtime.Serialization;

namespace belbebex.core.modular.sub
{
    /// <summary>
    /// 订阅异常类
    /// </summary>
    [Serializable]
    public class UnsubscribeException : SubscriptionException
    {
        public UnsubscribeException() { }

        public UnsubscribeException(string message) : base(message) { }

        /// <summary>
        /// Lets the exception be deserialized.
        /// </summary>
        protected UnsubscribeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
