namespace belbebex.core.security.authentication
{
    /// <summary>
    /// 处理认证请求
    /// </summary>
    public interface IAuthenticationManager
    {
        /// <summary>
        /// 认证请求，成功时返回已认证的令牌，失败时抛出 AuthenticationException
        /// </summary>
        IAuthentication Authenticate(IAuthentication authRequest);
    }
}
