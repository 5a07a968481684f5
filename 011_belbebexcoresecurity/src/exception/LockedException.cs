/*
 * Account-status failure for a locked account. Like its sibling status exceptions, it can be
 * caught as AccountStatusException or AuthenticationException.
 */
using System;
using System.Runtime.Serialization;

namespace belbebex.core.security.exception
{
    public class LockedException : AccountStatusException
    {
        public LockedException(string message) : base(message)
        {
        }

        public LockedException(string message, Exception inner) : base(message, inner)
        {
        }

        protected LockedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
