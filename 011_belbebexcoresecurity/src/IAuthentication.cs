using belbebex.core.security.authority;
using belbebex.core.security.common;

using System.Collections.Generic;

namespace belbebex.core.security
{
    /// <summary>
    /// 认证请求或已认证的主体（令牌）
    /// </summary>
    public interface IAuthentication : IPrincipal
    {
        /// <summary>
        /// 认证主体，认证前一般为用户名，认证后为用户信息（IUserDetails）
        /// </summary>
        object Principal { get; }

        /// <summary>
        /// 证明主体身份的凭据（如密码）
        /// </summary>
        object Credentials { get; }

        /// <summary>
        /// 授予主体的权限
        /// </summary>
        ICollection<IGrantedAuthority> Authorities { get; }

        /// <summary>
        /// 认证请求的附加信息
        /// </summary>
        object Details { get; }

        /// <summary>
        /// 是否已认证
        /// </summary>
        bool IsAuthenticated { get; }
    }
}
