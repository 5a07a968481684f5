using System;
using System.Collections.Generic;
using System.Security.Authentication;

namespace belbebex.core.security.authentication
{
    /// <summary>
    /// 登录、登出等安全处理器
    /// </summary>
    public interface IProcessor
    {
        /// <summary>
        /// 按参数执行处理，成功时回调 success，认证失败时回调 failure
        /// </summary>
        void Commit(Dictionary<string, object> parameters, Action<IAuthentication> success = null, Action<AuthenticationException> failure = null);
    }
}
