/*
 * Success event data whose Authentication is the token a provider returned.
 */
namespace belbebex.core.security.authentication
{
    public class AuthenticationSuccessEventArgs : AuthenticationEventArgs
    {
        public AuthenticationSuccessEventArgs(IAuthentication authentication) : base(authentication)
        {
        }
    }
}
