using belbebex.core.security.authority;

using System.Collections.Generic;

namespace belbebex.core.security.user
{
    /// <summary>
    /// 认证所需的用户信息
    /// </summary>
    public interface IUserDetails
    {
        string Username { get; }

        string Password { get; }

        ICollection<IGrantedAuthority> Authorities { get; }

        bool IsEnabled { get; }

        bool IsAccountNonExpired { get; }

        bool IsAccountNonLocked { get; }

        bool IsCredentialsNonExpired { get; }
    }
}
