/*
 * Credential failure deriving from InvalidCredentialException rather than AccountStatusException.
 * A catch of InvalidCredentialException therefore handles it alongside UsernameNotFoundException.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Authentication;

namespace belbebex.core.security.exception
{
    public class BadCredentialsException : InvalidCredentialException
    {
        public BadCredentialsException(string message) : base(message)
        {
        }

        public BadCredentialsException(string message, Exception inner) : base(message, inner)
        {
        }

        protected BadCredentialsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
