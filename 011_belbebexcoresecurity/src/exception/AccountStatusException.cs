/*
 * Abstract base for failures caused by the account's state rather than its credentials. The
 * expired, credentials-expired, disabled and locked exceptions derive from it, and it derives from
 * AuthenticationException.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Authentication;

namespace belbebex.core.security.exception
{
    public abstract class AccountStatusException : AuthenticationException
    {
        public AccountStatusException(string message) : base(message)
        {
        }

        public AccountStatusException(string message, Exception inner) : base(message, inner)
        {
        }

        protected AccountStatusException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
