using System;
using System.Collections.Generic;
using belbebex.core.security.authority;
using belbebex.core.security.user;

namespace belbebex.pos.security
{
    /// <summary>
    /// 收银员用户
    /// </summary>
    [Serializable]
    public class CashierUser : EmployeeUser
    {
        /// <summary>
        /// Empty login with Active state and no authorities. It goes through EmployeeUser's
        /// (string, string, ICollection) overload, which never sets UserType.
        /// </summary>
        public CashierUser()
            : base(default(string),
                null,
                UserState.Enabled,
                (ICollection<IGrantedAuthority>)null)
        {
        }

        /// <summary>
        /// This overload and the roles overload pass through constructors of EmployeeUser that
        /// leave UserType at its default.
        /// </summary>
        public CashierUser(string username,
            string password,
            ICollection<IGrantedAuthority> authorities = null)
            : base(username,
                password,
                UserState.Enabled,
                authorities)
        {
        }

        public CashierUser(string username, string password, UserState state, ICollection<string> roles,
            ICollection<string> permissions = null)
            : base(username, password, state, roles, permissions)
        {
        }

        /// <summary>
        /// Only this overload and the copy overload go through the EmployeeUser constructor that
        /// sets UserType to Employee.
        /// </summary>
        public CashierUser(string username,
            string password = null,
            UserState state = UserState.Enabled,
            ICollection<IGrantedAuthority> authorities = null)
            : base(username, password, state, authorities)
        {
        }

        public CashierUser(CashierUser that)
            : base(that)
        {
        }
    }
}
