/*
 * Token for an anonymous user that has no credentials and starts authenticated; afterwards its
 * flag can only be lowered.
 */
using System;
using System.Collections.Generic;
using belbebex.core.security.authority;
using belbebex.core.security.exception;

namespace belbebex.core.security.authentication
{
    [Serializable()]
    public class AnonymousAuthenticationToken : AbstractAuthenticationToken
    {
        private readonly object _principal;

        public AnonymousAuthenticationToken(object principal, ICollection<IGrantedAuthority> authorities)
            : base(authorities)
        {
            this._principal = principal;
            // base is used so the value bypasses the override below, which would store false.
            base.IsAuthenticated = true;
        }

        public override object Principal => _principal;

        public override object Credentials => null;

        /// <summary>
        /// The IsAuthenticated property can only be set to false.
        /// </summary>
        public override bool IsAuthenticated
        {
            // Any assigned value is stored as false, while the getter is inherited unchanged.
            set => base.IsAuthenticated = false;
        }
    }
}
