/*
 * Authentication failure deriving directly from AuthenticationException, not from
 * AccountStatusException or InvalidCredentialException. Handlers for those narrower types do not
 * catch it.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Authentication;

namespace belbebex.core.security.exception
{
    public class InternalAuthenticationServiceException : AuthenticationException
    {
        public InternalAuthenticationServiceException(string message) : base(message)
        {
        }

        public InternalAuthenticationServiceException(string message, Exception inner) : base(message, inner)
        {
        }

        protected InternalAuthenticationServiceException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
