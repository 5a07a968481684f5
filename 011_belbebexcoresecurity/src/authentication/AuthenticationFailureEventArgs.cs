/*
 * Failure event data that carries the raised AuthenticationException together with the
 * authentication request that caused it.
 */
using System.Security.Authentication;

namespace belbebex.core.security.authentication
{
    public class AuthenticationFailureEventArgs : AuthenticationEventArgs
    {
        public AuthenticationFailureEventArgs(AuthenticationException exception, IAuthentication authentication) : base(authentication)
        {
            this.Exception = exception;
        }

        public AuthenticationException Exception { get; }
    }
}
