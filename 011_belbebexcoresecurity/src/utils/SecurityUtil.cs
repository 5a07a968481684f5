/*
 * Read-only views of the current authentication held in SecurityContextHolder.Context. There are
 * flags for authenticated and anonymous states, plus accessors for the current user, username,
 * role names, tenant and suite. Accessors that need an authentication throw UnauthorizedException
 * when none is set. The flag properties answer for a missing authentication without throwing.
 */
using log4net;

using belbebex.core.security.authentication;
using belbebex.core.security.authority;
using belbebex.core.security.context;
using belbebex.core.security.exception;
using belbebex.core.security.user;

using System;
using System.Collections.Generic;

namespace belbebex.core.security.utils
{
    public static class SecurityUtil
    {
        public static IAuthentication Authentication => SecurityContextHolder.Context.Authentication;

        public static bool IsAuthenticated
        {
            get
            {
                var authentication = SecurityContextHolder.Context.Authentication;
                return authentication != null && authentication.IsAuthenticated;
            }
        }

        public static bool IsAnonymous
        {
            get
            {
                var authentication = SecurityContextHolder.Context.Authentication;
                // Anonymous means an authenticated AnonymousAuthenticationToken; an
                // unauthenticated anonymous token yields false.
                return authentication != null && authentication.IsAuthenticated && authentication is AnonymousAuthenticationToken;
            }
        }

        public static bool IsAuthenticatedAndNotAnonymous
        {
            get
            {
                var authentication = SecurityContextHolder.Context.Authentication;
                return authentication != null && authentication.IsAuthenticated && !(authentication is AnonymousAuthenticationToken);
            }
        }

        /// <summary>
        /// True when no authentication is set or when it is anonymous. An authentication that is
        /// present but neither authenticated nor an anonymous token gives false here, and false
        /// from IsAuthenticated too.
        /// </summary>
        public static bool NotAuthenticatedOrAnonymous => SecurityContextHolder.Context.Authentication == null || IsAnonymous;

        public static SecurityUser CurrentUser
        {
            get
            {
                var authentication = Authentication;
                if (authentication == null)
                {
                    throw new UnauthorizedException("No authenticated user available");
                }
                // A present authentication without a principal returns null rather than throwing.
                if (authentication.Principal == null)
                {
                    return null;
                }

                var principalType = authentication.Principal.GetType();
                if (typeof(SecurityUser).IsAssignableFrom(principalType))
                {
                    // The stored principal is returned itself, not a copy, so setting its
                    // properties changes the user held by the context.
                    return (SecurityUser)authentication.Principal;
                }
                else
                {
                    if (typeof(IUserDetails).IsAssignableFrom(principalType))
                    {
                        string username;
                        string password;
                        ICollection<IGrantedAuthority> authorities;

                        // Any other IUserDetails principal becomes a new SecurityUser with its
                        // username and password but the authentication's authorities. The new user
                        // has state Enabled and all profile fields unset.
                        username = ((IUserDetails)authentication.Principal).Username;
                        password = ((IUserDetails)authentication.Principal).Password;
                        authorities = authentication.Authorities;
                        return new SecurityUser(
                            username,
                            password,
                            authorities
                        );
                    }
                    else
                    {
                        ICollection<IGrantedAuthority> authorities;

                        authorities = authentication.Authorities;
                        // For any other principal type, the authentication's name is used and the
                        // password becomes an empty string.
                        return new SecurityUser(
                            authentication.Name,
                            null,
                            authorities
                        );
                    }
                }
            }
        }

        public static string CurrentUsername
        {
            get
            {
                var authentication = Authentication;
                if (authentication == null)
                {
                    throw new UnauthorizedException("No authenticated user available");
                }
                return authentication.Name;
            }
        }

        public static HashSet<string> CurrentRoles
        {
            get
            {
                var authentication = Authentication;
                if (authentication == null)
                {
                    throw new UnauthorizedException("No authenticated user available");
                }
                ICollection<IGrantedAuthority> authorities = authentication.Authorities;

                HashSet<string> roleSet = new HashSet<string>();
                foreach (var authority in authorities)
                {
                    // Only authorities with the case-sensitive "ROLE_" prefix count, and the
                    // prefix is stripped: "ROLE_ADMIN" adds "ADMIN", while a plain "READ" is
                    // skipped.
                    if (authority.Authority.StartsWith("ROLE_"))
                    {
                        string role = authority.Authority.Substring("ROLE_".Length);
                        roleSet.Add(role);
                    }
                }
                return roleSet;
            }
        }

        public static long? CurrentTenantId
        {
            get
            {
                var authentication = Authentication;
                if (authentication == null)
                {
                    throw new UnauthorizedException("No authenticated user available");
                }
                // Only a SecurityUser principal carries a tenant; any other principal type gives
                // null.
                if (typeof(SecurityUser).IsAssignableFrom(authentication.Principal.GetType()))
                {
                    return ((SecurityUser)authentication.Principal).TenantId;
                }
                return null;
            }
        }

        public static string CurrentSuite
        {
            get
            {
                // Inherits CurrentUser's behavior: it throws without an authentication and yields
                // null when the user or its Suite is null.
                return CurrentUser?.Suite;
            }
        }
    }
}
