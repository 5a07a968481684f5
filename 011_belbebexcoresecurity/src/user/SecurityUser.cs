/*
 * Serializable user record implementing IUserDetails. Username, password and authorities are fixed
 * at construction, a single UserState value drives the four account-status flags, and the
 * remaining profile fields are settable. All other public constructors funnel into the
 * four-argument one, which turns a null password into an empty string and copies the authorities
 * into a new set. A copy constructor duplicates every field, and a private helper turns role and
 * permission strings into authority objects.
 */
using belbebex.core.security.authority;

using System;
using System.Collections;
using System.Collections.Generic;

namespace belbebex.core.security.user
{
    [Serializable]
    public class SecurityUser : IUserDetails
    {
        private readonly string _password;

        private readonly ICollection<IGrantedAuthority> _authorities;

        public SecurityUser() : this(null, null, UserState.Enabled, null)
        {
        }

        public SecurityUser(string username, string password, ICollection<IGrantedAuthority> authorities = null) : this(username, password, UserState.Enabled, authorities)
        {
        }

        /// <summary>
        /// Convert turns the role and permission names into authority objects before the main
        /// constructor runs.
        /// </summary>
        public SecurityUser(string username, string password, UserState state, ICollection<string> roles, ICollection<string> permissions = null) : this(username, password, state, Convert(roles, permissions))
        {

        }

        public SecurityUser(string username, string password = null, UserState state = UserState.Enabled, ICollection<IGrantedAuthority> authorities = null)
        {
            Username = username;
            _password = password ?? string.Empty;
            // Copying into a new HashSet detaches the user from the caller's collection. It also
            // drops duplicates as defined by the authority type's equality.
            _authorities = authorities == null ? new HashSet<IGrantedAuthority>() : new HashSet<IGrantedAuthority>(authorities);
            State = state;
            UserId = null;
            Name = null;
            Suite = null;
            TenantId = null;
            TenantCode = null;
            BranchId = null;
            BranchCode = null;
            EmployeeId = null;
            EmployeeCode = null;
            AdditionalInformation = new Dictionary<string, object>();
            // Stamped with local time at construction; the copy constructor keeps the original's
            // time instead.
            LoginTime = DateTime.Now;
            Uuid = null;
            TrialOnly = false;
            OemName = null;
        }

        /// <summary>
        /// Authorities and AdditionalInformation are copied into new collections, but the objects
        /// inside them are shared with the source. A null argument throws NullReferenceException.
        /// </summary>
        public SecurityUser(SecurityUser that)
        {
            Username = that.Username;
            _password = that.Password;
            _authorities = new HashSet<IGrantedAuthority>(that.Authorities);
            State = that.State;
            UserId = that.UserId;
            Name = that.Name;
            Suite = that.Suite;
            TenantId = that.TenantId;
            TenantCode = that.TenantCode;
            BranchId = that.BranchId;
            BranchCode = that.BranchCode;
            EmployeeId = that.EmployeeId;
            EmployeeCode = that.EmployeeCode;
            AdditionalInformation = new Dictionary<string, object>(that.AdditionalInformation);
            LoginTime = that.LoginTime;
            Uuid = that.Uuid;
            TrialOnly = that.TrialOnly;
            OemName = that.OemName;
        }

        public string Username { get; }

        public string Password { get { return _password ?? string.Empty; } }

        /// <summary>
        /// IsEnabled is true only for Enabled, while each of the other flags is false for just one
        /// state. For example, Blocked makes IsEnabled and IsAccountNonLocked false and leaves both
        /// expiry flags true.
        /// </summary>
        public bool IsEnabled { get { return UserState.Enabled == State; } }

        public bool IsAccountNonExpired { get { return !(UserState.Expired == State); } }

        public bool IsAccountNonLocked { get { return !(UserState.Blocked == State); } }

        public bool IsCredentialsNonExpired { get { return !(UserState.CredentialsExpired == State); } }

        public ICollection<IGrantedAuthority> Authorities
        {
            get { return _authorities ?? new HashSet<IGrantedAuthority>(); }
        }

        public UserState State { get; }

        public string UserId { get; set; }

        public string Name { get; set; }

        public string Suite { get; set; }

        public long? TenantId { get; set; }

        public string TenantCode { get; set; }

        public long? BranchId { get; set; }

        public string BranchCode { get; set; }

        public long? EmployeeId { get; set; }

        public string EmployeeCode { get; set; }

        public Dictionary<string, object> AdditionalInformation { get; }

        public DateTime LoginTime { get; set; }

        public string Uuid { get; set; }

        public bool TrialOnly { get; set; }

        public string OemName { get; set; }

        public bool IsAnonymousUser()
        {
            // The ordinal comparison ignores case, so "AnonymousUser" also matches. A null
            // Username compares as unequal and yields false.
            return string.Compare("anonymousUser", Username, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public void AddAdditionalInformation(string key, object value)
        {
            // Dictionary.Add throws ArgumentException if the key already exists, and
            // ArgumentNullException for a null key.
            AdditionalInformation.Add(key, value);
        }

        #region helper for serialize

        private static ICollection<IGrantedAuthority> Convert(ICollection<string> roles, ICollection<string> permissions = null)
        {
            ICollection<IGrantedAuthority> authorities = new HashSet<IGrantedAuthority>();
            if (roles != null && roles.Count > 0)
            {
                foreach (string role in roles)
                {
                    // The prefix check is case-sensitive: "admin" becomes "ROLE_admin",
                    // "ROLE_admin" is kept, and "role_admin" becomes "ROLE_role_admin".
                    // Permissions are stored unchanged.
                    authorities.Add(role.StartsWith("ROLE_") ? new RoleGrantedAuthority(role) : new RoleGrantedAuthority("ROLE_" + role));
                }
            }
            if (permissions != null && permissions.Count > 0)
            {
                foreach (string permission in permissions)
                {
                    authorities.Add(new SimpleGrantedAuthority(permission));
                }
            }
            return authorities;
        }

        #endregion helper for serialize
    }
}
