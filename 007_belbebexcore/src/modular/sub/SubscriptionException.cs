/*
 * Base exception for subscription errors, with parameterless, message-only and serialization
 * constructors; the protected one rebuilds serialized instances.
 */
using System;
using System.Runtime.Serialization;

namespace belbebex.core.modular.sub
{
    /// <summary>
    /// 订阅异常基类
    /// </summary>
    [Serializable]
    public class SubscriptionException : ApplicationException
    {
        public SubscriptionException() { }

        public SubscriptionException(string message) : base(message) { }

        protected SubscriptionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
