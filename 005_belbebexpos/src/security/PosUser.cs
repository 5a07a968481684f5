/*
 * Adds settable DeviceId and PosCode strings to the SecurityUser base and requires each subclass
 * to report a UserType. The constructors pass credentials and state, plus either granted
 * authorities or role and permission names, straight to SecurityUser. Only the copy constructor
 * carries DeviceId and PosCode over; the other constructors leave them null for the caller to set
 * afterwards.
 */
using System;
using System.Collections.Generic;
using belbebex.core.security.authority;
using belbebex.core.security.user;

namespace belbebex.pos.security
{
    [Serializable]
    public abstract class PosUser : SecurityUser
    {
        protected PosUser()
            : base(default(string),
                null,
                UserState.Enabled,
                (ICollection<IGrantedAuthority>)null)
        {
        }

        protected PosUser(string username,
            string password,
            ICollection<IGrantedAuthority> authorities = null)
            : base(username,
                password,
                UserState.Enabled,
                authorities)
        {
        }

        protected PosUser(string username,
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

        protected PosUser(string username,
            string password = null,
            UserState state = UserState.Enabled,
            ICollection<IGrantedAuthority> authorities = null)
            : base(username,
                password,
                state,
                authorities)
        {
            // Setting null here matches the default that the other constructors leave, so a new
            // user starts without a device or POS code.
            DeviceId = null;
            PosCode = null;
        }

        protected PosUser(PosUser that)
            : base(that)
        {
            DeviceId = that.DeviceId;
            PosCode = that.PosCode;
        }

        public string DeviceId { get; set; }
        public string PosCode { get; set; }
        /// <summary>
        /// Each subclass fixes this in its constructors.
        /// </summary>
        public abstract UserType UserType { get; }
    }
}
