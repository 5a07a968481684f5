using System.Security.Authentication;

namespace belbebex.core.security.authentication
{
    /// <summary>
    /// 认证失败后的处理
    /// </summary>
    public interface IAuthenticationFailureHandler
    {
        /// <summary>
        /// Receives the exception that ended authentication.
        /// </summary>
        void OnAuthenticationFailure(AuthenticationException exception);
    }
}
