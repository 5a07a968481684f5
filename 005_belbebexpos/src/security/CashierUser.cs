/*
 * Represents a cashier as a subclass of EmployeeUser that adds no members. Each constructor passes
 * its arguments unchanged to an EmployeeUser constructor. Every constructor except the copy
 * constructor therefore ends with UserType set to Employee, while the copy constructor takes the
 * type from the source.
 */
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
        /// Empty login with Active state and no authorities.
        /// </summary>
        public CashierUser()
            : base(default(string),
                null,
                UserState.Enabled,
                (ICollection<IGrantedAuthority>)null)
        {
        }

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

        public CashierUser(string username,
            string password = null,
            UserState state = UserState.Enabled,
            ICollection<IGrantedAuthority> authorities = null)
            : base(username, password, state, authorities)
        {
        }

        /// <summary>
        /// Copies through EmployeeUser and PosUser, so the copy's DeviceId, PosCode and UserType
        /// come from that.
        /// </summary>
        public CashierUser(CashierUser that)
            : base(that)
        {
        }
    }
}
