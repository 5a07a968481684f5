/*
 * Installs an anonymous authentication in the global security context when nothing is
 * authenticated yet. Commit looks at the current context and acts only if its Authentication is
 * null. It then builds an AnonymousAuthenticationToken from the configured principal and
 * authorities, stores it in a fresh context and reports it to the success callback. Otherwise it
 * only logs.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using log4net;
using belbebex.core.security.authority;
using belbebex.core.security.context;
using belbebex.core.security.utils;

namespace belbebex.core.security.authentication
{
    public class AnonymousAuthenticationProcessor : IProcessor
    {
        private readonly object _principal;
        private readonly ICollection<IGrantedAuthority> _authorities;

        protected readonly ILog logger = LogManager.GetLogger(typeof(UsernamePasswordAuthenticationProcessor));
        
        /// <summary>
        /// By default the principal is "anonymousUser" with the single authority ROLE_ANONYMOUS.
        /// </summary>
        public AnonymousAuthenticationProcessor() : this("anonymousUser",
            AuthorityUtil.CreateAuthorityList("ROLE_ANONYMOUS"))
        {
        }

        public AnonymousAuthenticationProcessor(object principal, ICollection<IGrantedAuthority> authorities)
        {
            _principal = principal;
            _authorities = authorities;
        }

        public object Principal => _principal;

        public ICollection<IGrantedAuthority> Authorities => _authorities;


        public void Commit(Dictionary<string, object> parameters, Action<IAuthentication> success = null, Action<AuthenticationException> failure = null)
        {
            // The call parameters are not read and the failure callback is never invoked. An
            // existing authentication, anonymous or not, is left untouched.
            if (SecurityContextHolder.Context.Authentication == null)
            {
                IAuthentication authentication = CreateAuthentication();
                // A new context is created and assigned rather than changing the current one.
                ISecurityContext context = SecurityContextHolder.CreateEmptyContext();
                context.Authentication = authentication;
                SecurityContextHolder.Context = context;
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("Set SecurityContextHolder to " + SecurityContextHolder.Context.Authentication);
                }

                success?.Invoke(authentication);
            }
            else
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("Did not set SecurityContextHolder since already authenticated " + SecurityContextHolder.Context.Authentication);
                }
            }

        }

        protected IAuthentication CreateAuthentication()
        {
            return new AnonymousAuthenticationToken(_principal, Authorities);
        }
    }
}
