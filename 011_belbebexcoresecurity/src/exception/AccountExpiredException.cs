/*
 * Account-status failure signalling an expired account. Because it is an AccountStatusException,
 * handlers for that type and for AuthenticationException catch it.
 */
using System;
using System.Runtime.Serialization;

namespace belbebex.core.security.exception
{
    public class AccountExpiredException : AccountStatusException
    {
        public AccountExpiredException(string message) : base(message)
        {
        }

        public AccountExpiredException(string message, Exception inner) : base(message, inner)
        {
        }

        protected AccountExpiredException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
