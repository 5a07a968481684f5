using System.Security.Authentication;

namespace belbebex.core.security.authentication
{
    /// <summary>
    /// An <see cref="IAuthenticationFailureHandler"/> that does nothing. Useful for testing.
    /// </summary>
    public class DefaultAuthenticationFailureHandler: IAuthenticationFailureHandler
    {
        /// <summary>
        /// The exception is ignored. Nothing is logged or rethrown.
        /// </summary>
        public void OnAuthenticationFailure(AuthenticationException exception)
        {
            // NO OP
        }
    }
}
