using System;

namespace belbebex.core.security.authentication
{
    /// <summary>
    /// 处理某一类认证令牌的认证提供者，由 <see cref="ProviderManager"/> 依次调用
    /// </summary>
    public interface IAuthenticationProvider
    {
        /// <summary>
        /// 认证请求，成功时返回已认证的令牌，失败时抛出 AuthenticationException
        /// </summary>
        IAuthentication Authenticate(IAuthentication authentication);

        /// <summary>
        /// 是否支持该类型的认证令牌
        /// </summary>
        bool Supports(Type authentication);
    }
}
