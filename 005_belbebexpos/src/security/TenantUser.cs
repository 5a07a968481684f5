using System;
using System.Collections.Generic;
using belbebex.core.security.authority;
using belbebex.core.security.user;

namespace belbebex.pos.security
{
    /// <summary>
    /// 负责人
    /// </summary>
    [Serializable]
    public class TenantUser : PosUser
    {
        /// <summary>
        /// Marks the user as Tenant, as the other overloads except the copy one do.
        /// </summary>
        public TenantUser()
            : base(default(string),
                null,
                UserState.Enabled,
                (ICollection<IGrantedAuthority>)null)
        {
            UserType = UserType.Tenant;
        }

        public TenantUser(string username,
            string password,
            ICollection<IGrantedAuthority> authorities = null)
            : base(username,
                password,
                UserState.Enabled,
                authorities)
        {
            UserType = UserType.Tenant;
        }

        public TenantUser(string username,
            string password,
            UserState state,
            ICollection<string> roles,
            ICollection<string> permissions = null)
            : base(username,
                password,
                state,
                roles,
                permissions)
        {
            UserType = UserType.Tenant;
        }

        /// <summary>
        /// Marks the user as Tenant, as the role-name overload does.
        /// </summary>
        public TenantUser(string username,
            string password = null,
            UserState state = UserState.Enabled,
            ICollection<IGrantedAuthority> authorities = null)
            : base(username,
                password,
                state,
                authorities)
        {
            UserType = UserType.Tenant;
        }

        public TenantUser(TenantUser that)
            : base(that)
        {
            // The copy keeps the source's type.
            UserType = that.UserType;
        }

        /// <summary>
        /// Read-only after construction.
        /// </summary>
        public override UserType UserType { get; }
    }
}
