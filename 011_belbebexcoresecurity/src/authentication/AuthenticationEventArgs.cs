/*
 * Base event data that carries the authentication an authentication event is about.
 */
using System;

namespace belbebex.core.security.authentication
{
    public abstract class AuthenticationEventArgs : EventArgs
    {
        protected AuthenticationEventArgs(IAuthentication authentication)
        {
            this.Authentication = authentication;
        }

        public IAuthentication Authentication { get; }
    }
}
