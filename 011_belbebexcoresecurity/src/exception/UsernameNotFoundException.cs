/*
 * Credential failure deriving from InvalidCredentialException. It shares that base with
 * BadCredentialsException, so callers can handle both through one catch.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Authentication;

namespace belbebex.core.security.exception
{
    public class UsernameNotFoundException : InvalidCredentialException
    {
        public UsernameNotFoundException(string message) : base(message)
        {
        }

        public UsernameNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        protected UsernameNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
