/*
 * Token holding a principal and credentials in one of two states. Unauthenticated builds a request
 * with no authorities and the flag false, as UsernamePasswordAuthenticationProcessor does before
 * authenticating. Authenticated builds a result with authorities and the flag true. After
 * construction the flag can only be lowered, and EraseCredentials drops the stored credentials
 * once the base class has let containers wipe themselves.
 */
using System;
using System.Collections.Generic;
using belbebex.core.security.authority;
using belbebex.core.security.exception;

namespace belbebex.core.security.authentication
{
    [Serializable()]
    public class UsernamePasswordAuthenticationToken : AbstractAuthenticationToken
    {
        readonly object _principal;
        object _credentials;

        public UsernamePasswordAuthenticationToken(object principal, object credentials)
            : base(null)
        {
            this._principal = principal;
            this._credentials = credentials;
            // This goes through the override, which stores false whatever is assigned.
            IsAuthenticated = false;
        }

        public UsernamePasswordAuthenticationToken(object principal, object credentials,
            ICollection<IGrantedAuthority> authorities)
            : base(authorities)
        {
            this._principal = principal;
            this._credentials = credentials;
            // must use base, as we override
            base.IsAuthenticated = true;
        }
        
        public override object Principal => _principal;

        public override object Credentials => _credentials;

        /// <summary>
        /// The IsAuthenticated property can only be set to false.
        /// </summary>
        public override bool IsAuthenticated
        {
            set => base.IsAuthenticated = false;
        }

        public override void EraseCredentials()
        {
            base.EraseCredentials();
            // This runs after base erasure, so a credentials object that is a container is wiped
            // before the reference is dropped. Credentials returns null afterwards.
            _credentials = null;
        }

        public static UsernamePasswordAuthenticationToken Unauthenticated(object principal, object credentials)
        {
            return new UsernamePasswordAuthenticationToken(principal, credentials);

        }

        public static UsernamePasswordAuthenticationToken Authenticated(object principal, object credentials,
            ICollection<IGrantedAuthority> authorities)
        {
            return new UsernamePasswordAuthenticationToken(principal, credentials, authorities);

        }
    }
}
