/*
 * Base class for authentication tokens. Subclasses supply Principal and Credentials; this class
 * holds the granted authorities, an optional Details object and the authenticated flag. From these
 * it derives Name, equality, hashing and a printable form. EraseCredentials passes credentials,
 * principal and details in turn to EraseSecret, and any of them that is an ICredentialsContainer
 * wipes itself. Two tokens are equal only when they have the same runtime type and equal
 * authorities, details, principal, credentials and flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using belbebex.core.security.authority;
using belbebex.core.security.common;
using belbebex.core.security.exception;
using belbebex.core.security.user;
using belbebex.core.security.utils;

namespace belbebex.core.security.authentication
{
    [Serializable()]
    public abstract class AbstractAuthenticationToken : IAuthentication, IPrincipal, ICredentialsContainer
    {
        private readonly ICollection<IGrantedAuthority> _authorities;
        private object _details;

        public AbstractAuthenticationToken(ICollection<IGrantedAuthority> authorities)
        {
            // A null collection is replaced by AuthorityUtil.NO_AUTHORITIES instead of being
            // stored. A non-null collection is kept by reference, not copied, so later changes to
            // it show through Authorities.
            if (authorities == null)
            {
                this._authorities = AuthorityUtil.NO_AUTHORITIES;
                return;
            }

            _authorities = authorities;
        }

        public object Details {
            get { return _details; }
            set { _details = value; }
        }

        public ICollection<IGrantedAuthority> Authorities { get { return _authorities; } }

        public abstract object Principal { get; }
        public abstract object Credentials { get; }

        /// <summary>
        /// Gets or sets whether this token is authenticated. It's default false.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is authenticated; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsAuthenticated { get; set; }

        public string Name
        {
            get
            {
                // The principal is resolved in this order. A user-details principal gives its
                // Username, and another IPrincipal gives its Name, so a token wrapping a token
                // yields the inner name. Anything else gives its ToString(), and a null principal
                // gives the empty string.
                var p = Principal;
                if (p is IUserDetails ud)
                {
                    return ud.Username;
                }

                if (p is IPrincipal pp)
                {
                    return pp.Name;
                }

                return p != null ? p.ToString() : "";
            }
        }

        public virtual void EraseCredentials()
        {
            // Values that are not ICredentialsContainer are left as they are. Subclasses that hold
            // their own secret fields clear them after calling this, as
            // UsernamePasswordAuthenticationToken does.
            EraseSecret(Credentials);
            EraseSecret(Principal);
            EraseSecret(_details);
        }

        private void EraseSecret(object secret)
        {
            if (secret is ICredentialsContainer container)
            {
                container.EraseCredentials();
            }
        }

        protected bool Equals(AbstractAuthenticationToken other)
        {
            return Equals(_authorities, other._authorities) && Equals(_details, other._details)
                   && Equals(Principal, other.Principal) && Equals(Credentials, other.Credentials)
                   && IsAuthenticated == other.IsAuthenticated;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact runtime type is required, so tokens of two different subclasses with
            // identical fields are never equal.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((AbstractAuthenticationToken) obj);

        }

        /// <summary>
        /// The five fields are folded with multiply-by-397 and XOR over the same fields Equals
        /// compares. Null fields count as 0, and the flag adds 1 for true and 0 for false.
        /// </summary>
        public override int GetHashCode()
        {
            // NOTE: Not really good hashing - should be overriden in subclasses 
            return ((((((_authorities != null ? _authorities.GetHashCode() : 0)*397)
                     ^ (_details != null ? _details.GetHashCode() : 0))*397)
                    ^ (Principal != null ? Principal.GetHashCode() : 0))*397
                   ^ (Credentials != null ? Credentials.GetHashCode() : 0))*397
                   ^ IsAuthenticated.GetHashCode();
        }
        public override string ToString()
        {
            var sb =  new StringBuilder();

            sb.Append(this.GetType().Name).Append(" [");
            sb.Append("Principal=").Append(Principal).Append(", ");
            // Credentials are never printed, only this placeholder, so the string can go into
            // debug logs as the processors do.
            sb.Append("Credentials=[PROTECTED], ");
            sb.Append("IsAuthenticated=").Append(IsAuthenticated).Append(", ");
            sb.Append("Details=").Append(Details).Append(", ");
            sb.Append("Granted Authorities=").Append(_authorities);
	        sb.Append("]");
            return sb.ToString();
        }
    }
}
