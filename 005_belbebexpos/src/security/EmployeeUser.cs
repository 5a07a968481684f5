/*
 * Builds employee users on top of PosUser, which holds the device and POS code strings. Each
 * constructor passes its arguments to the matching PosUser constructor and then sets UserType.
 * UserType has only a getter, so it can be set only during construction. The constructors that
 * create a new user set Employee, while the copy constructor takes the source's value, so a copy
 * keeps the type its source carried.
 */
using System;
using System.Collections.Generic;
using belbebex.core.security.authority;
using belbebex.core.security.user;

namespace belbebex.pos.security
{
    /// <summary>
    /// 员工用户
    /// 资深：boss 管理员 店长
    /// </summary>
    [Serializable]
    public class EmployeeUser : PosUser
    {
        /// <summary>
        /// 员工
        /// </summary>
        public EmployeeUser()
            : base(default(string),
                null,
                UserState.Enabled,
                (ICollection<IGrantedAuthority>)null)
        {
            // This form passes a null username, password and authorities to PosUser and leaves the
            // user enabled.
            UserType = UserType.Employee;
        }

        /// <summary>
        /// 员工
        /// </summary>
        public EmployeeUser(string username,
            string password,
            ICollection<IGrantedAuthority> authorities = null)
            : base(username,
                password,
                UserState.Enabled,
                authorities)
        {
            UserType = UserType.Employee;
        }

        /// <summary>
        /// Sets UserType to Employee, as the optional-argument overload does.
        /// </summary>
        public EmployeeUser(string username,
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
            UserType = UserType.Employee;
        }

        /// <summary>
        /// Fixes UserType as Employee, as the role-name overload does.
        /// </summary>
        public EmployeeUser(string username,
            string password = null,
            UserState state = UserState.Enabled,
            ICollection<IGrantedAuthority> authorities = null)
            : base(username,
                password,
                state,
                authorities)
        {
            UserType = UserType.Employee;
        }

        public EmployeeUser(EmployeeUser that)
            : base(that)
        {
            UserType = that.UserType;
        }

        /// <summary>
        /// An override with only a getter may be assigned only inside this class's constructors,
        /// and each of them assigns it after the base constructor has run.
        /// </summary>
        public override UserType UserType { get; }
    }
}
