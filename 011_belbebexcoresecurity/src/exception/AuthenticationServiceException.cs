/*
 * Authentication failure raised as an AuthenticationException. Its message,
 * message-with-inner-exception and serialization constructors forward straight to the base class
 * without adding state.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Authentication;

namespace belbebex.core.security.exception
{
    public class AuthenticationServiceException : AuthenticationException
    {
        public AuthenticationServiceException(string message) : base(message)
        {
        }

        public AuthenticationServiceException(string message, Exception inner) : base(message, inner)
        {
        }

        protected AuthenticationServiceException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
