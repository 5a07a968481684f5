namespace belbebex.core.security.authentication
{
    /// <summary>
    /// 认证成功后的处理
    /// </summary>
    public interface IAuthenticationSuccessHandler
    {
        /// <summary>
        /// Receives the authenticated result.
        /// </summary>
        void OnAuthenticationSuccess(IAuthentication authentication);
    }
}
