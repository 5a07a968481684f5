/*
 * Authentication failure deriving directly from AuthenticationException. Its message,
 * inner-exception and serialization constructors forward unchanged to the base class.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Authentication;

namespace belbebex.core.security.exception
{
    public class NoPermissionException : AuthenticationException
    {
        public NoPermissionException(string message) : base(message)
        {
        }

        public NoPermissionException(string message, Exception inner) : base(message, inner)
        {
        }

        protected NoPermissionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
