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
        }

        /// <summary>
        /// Leaves UserType unset, because only the optional-argument overload assigns it.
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
        }

        /// <summary>
        /// The only path apart from the copy constructor that fixes UserType as Employee.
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
            // Copies the type instead of resetting it, so a copy keeps whatever the source held.
            UserType = that.UserType;
        }

        /// <summary>
        /// A getter-only auto property, so it can be assigned only inside a constructor.
        /// </summary>
        public override UserType UserType { get; }
    }
}
