/*
 * Success handler that does nothing, for callers that need a handler but take no action.
 */
using belbebex.core.security.exception;

namespace belbebex.core.security.authentication
{
    public class DefaultAuthenticationSuccessHandler : IAuthenticationSuccessHandler
    {
        public void OnAuthenticationSuccess(IAuthentication authentication)
        {
            // NO OP
        }
    }
}
