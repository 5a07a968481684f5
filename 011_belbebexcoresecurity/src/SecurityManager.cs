/*
 * Holds one process-wide security configuration behind static members, built in two phases. Setup
 * code first calls the configure methods, which create and store an anonymous-login processor, a
 * form-login processor wired to a DAO-backed provider, and a logout processor with its handlers.
 * Apply then checks that at least one login processor and the logout processor exist, and marks
 * the configuration as built. The AnonymousLogin, FormLogin and Logout properties throw until
 * Apply has succeeded, and afterwards return the stored processor. All of this state lives in a
 * single lazily created instance reached through GetInstance.
 */
using log4net;

using belbebex.core.security.authentication;
using belbebex.core.security.authentication.dao;
using belbebex.core.security.authentication.logout;
using belbebex.core.security.common;
using belbebex.core.security.crypto.password;
using belbebex.core.security.user;

using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.core.security
{
    public sealed class SecurityManager
    {
        /// <summary>
        /// Lock object used only by GetInstance to serialize creation of the single instance.
        /// </summary>
        private static readonly object _internalSingletonLocker = new object();

        private AnonymousAuthenticationProcessor _anonymousLoginProcessor;
        private UsernamePasswordAuthenticationProcessor _formLoginProcessor;

        private IUserDetailsService _userDetailsService = null;
        private IPasswordEncoder _passwordEncoder = null;

        private IAuthenticationSuccessHandler _authenticationSuccessHandler = null;
        private IAuthenticationFailureHandler _authenticationFailureHandler = null;

        private LogoutProcessor _logoutProcessor = null;

        private List<ILogoutHandler> _logoutHandlers;
        private ILogoutSuccessHandler _logoutSuccessHandler = null;

        /// <summary>
        /// Set to true only by Apply and never reset here. Every public processor property checks
        /// it first.
        /// </summary>
        private bool _built;

        private static SecurityManager _instance;

        private SecurityManager()
        {
        }

        /// <summary>
        /// Fails first when Apply has not run and then when AnonymousLoginConfigure was never
        /// called, so the message tells which setup step is missing.
        /// </summary>
        public static IProcessor AnonymousLogin
        {
            get
            {
                if (!GetInstance()._built)
                {
                    throw new InvalidOperationException("Security configurations has not been applied");
                }
                if (GetInstance()._anonymousLoginProcessor == null)
                {
                    throw new InvalidOperationException("AnonymousLogin has not been configured.");
                }
                return GetInstance()._anonymousLoginProcessor;
            }
        }

        public static IProcessor FormLogin
        {
            get
            {
                if (!GetInstance()._built)
                {
                    throw new InvalidOperationException("Security configurations has not been applied");
                }
                if (GetInstance()._formLoginProcessor == null)
                {
                    throw new InvalidOperationException("FormLogin has not been configured.");
                }
                return GetInstance()._formLoginProcessor;
            }
        }

        public static IProcessor Logout
        {
            get
            {
                if (!GetInstance()._built)
                {
                    throw new InvalidOperationException("Security configurations has not been applied");
                }
                if (GetInstance()._logoutProcessor == null)
                {
                    throw new InvalidOperationException("Logout has not been configured.");
                }
                return GetInstance()._logoutProcessor;
            }
        }

        /// <summary>
        /// Each call replaces the stored anonymous processor with a fresh one. The getters read the
        /// field every time, so calling this after Apply changes what AnonymousLogin returns.
        /// </summary>
        public static AnonymousAuthenticationProcessor AnonymousLoginConfigure()
        {
            GetInstance()._anonymousLoginProcessor = new AnonymousAuthenticationProcessor();
            return GetInstance()._anonymousLoginProcessor;
        }

        /// <summary>
        /// The three shorter overloads fall back to NoPrefixMd5PasswordEncoder and pass null for
        /// any handler they omit. The four-argument overload then replaces those nulls with the
        /// default handlers.
        /// </summary>
        public static UsernamePasswordAuthenticationProcessor FormLoginConfigure(IUserDetailsService userDetailsService)
        {
            return FormLoginConfigure(userDetailsService, new NoPrefixMd5PasswordEncoder(), null, null);
        }

        public static UsernamePasswordAuthenticationProcessor FormLoginConfigure(IUserDetailsService userDetailsService, IAuthenticationSuccessHandler authenticationSuccessHandler)
        {
            return FormLoginConfigure(userDetailsService, new NoPrefixMd5PasswordEncoder(), authenticationSuccessHandler, null);
        }

        public static UsernamePasswordAuthenticationProcessor FormLoginConfigure(IUserDetailsService userDetailsService, IAuthenticationSuccessHandler authenticationSuccessHandler, IAuthenticationFailureHandler authenticationFailureHandler)
        {
            return FormLoginConfigure(userDetailsService, new NoPrefixMd5PasswordEncoder(), authenticationSuccessHandler, authenticationFailureHandler);
        }

        public static UsernamePasswordAuthenticationProcessor FormLoginConfigure(IUserDetailsService userDetailsService, IPasswordEncoder passwordEncoder, IAuthenticationSuccessHandler authenticationSuccessHandler, IAuthenticationFailureHandler authenticationFailureHandler)
        {
            // The user details service and the encoder are mandatory and throw
            // InvalidOperationException when null, whereas a missing success or failure handler
            // falls back to a default. The fields are assigned one by one, so a valid service with
            // a null encoder leaves the new service stored but the form processor unchanged.
            GetInstance()._userDetailsService = userDetailsService ?? throw new InvalidOperationException("Need provide a IUserDetailsService instance");
            GetInstance()._passwordEncoder = passwordEncoder ?? throw new InvalidOperationException("Need provide a IPasswordEncoder instance");
            GetInstance()._authenticationSuccessHandler = authenticationSuccessHandler ?? new DefaultAuthenticationSuccessHandler();
            GetInstance()._authenticationFailureHandler = authenticationFailureHandler ?? new DefaultAuthenticationFailureHandler();
            // Builds a provider manager holding exactly one DaoAuthenticationProvider that uses
            // the stored service and encoder. The manager goes to the form processor together with
            // the resolved handlers.
            IAuthenticationProvider authenticationProvider = new DaoAuthenticationProvider()
            {
                UserDetailsService = GetInstance()._userDetailsService,
                PasswordEncoder = GetInstance()._passwordEncoder
            };
            ProviderManager authenticationManager = new ProviderManager(new IAuthenticationProvider[] { authenticationProvider });
            GetInstance()._formLoginProcessor = new UsernamePasswordAuthenticationProcessor(authenticationManager)
            {
                AuthenticationManager = authenticationManager,
                SuccessHandler = GetInstance()._authenticationSuccessHandler,
                FailureHandler = GetInstance()._authenticationFailureHandler
            };
            return GetInstance()._formLoginProcessor;
        }

        /// <summary>
        /// Both shorter overloads build a one-element handler list holding
        /// SecurityContextLogoutHandler. This parameterless one also supplies
        /// NoOpLogoutSuccessHandler.
        /// </summary>
        public static LogoutProcessor LogoutConfigure()
        {
            List<ILogoutHandler> logoutHandlers = new List<ILogoutHandler>();
            logoutHandlers.Add(new SecurityContextLogoutHandler());
            ILogoutSuccessHandler logoutSuccessHandler = new NoOpLogoutSuccessHandler();
            return LogoutConfigure(logoutHandlers, logoutSuccessHandler);
        }

        public static LogoutProcessor LogoutConfigure(ILogoutSuccessHandler logoutSuccessHandler)
        {
            List<ILogoutHandler> logoutHandlers = new List<ILogoutHandler>()
            {
                new SecurityContextLogoutHandler()
            };
            return LogoutConfigure(logoutHandlers, logoutSuccessHandler);
        }

        public static LogoutProcessor LogoutConfigure(List<ILogoutHandler> logoutHandlers, ILogoutSuccessHandler logoutSuccessHandler)
        {
            // A null list is replaced by the single default handler, but an empty list is
            // rejected. The handlers are copied to an array for the processor, so later changes to
            // the caller's list do not reach the processor, even though the field keeps the list
            // itself.
            GetInstance()._logoutHandlers = logoutHandlers ?? new List<ILogoutHandler>() { new SecurityContextLogoutHandler() };
            if (GetInstance()._logoutHandlers.Count == 0)
            {
                throw new InvalidOperationException("Need provide at least one ILogoutHandler");
            }
            GetInstance()._logoutSuccessHandler = logoutSuccessHandler ?? new NoOpLogoutSuccessHandler();
            GetInstance()._logoutProcessor = new LogoutProcessor(GetInstance()._logoutSuccessHandler, GetInstance()._logoutHandlers.ToArray());
            return GetInstance()._logoutProcessor;
        }

        /// <summary>
        /// Idempotent: once built, later calls return at once without re-checking, so configure
        /// calls made afterwards are not validated again. Either login processor is enough, but the
        /// logout processor is always required.
        /// </summary>
        public static void Apply()
        {
            if (GetInstance()._built)
            {
                return;
            }
            if (GetInstance()._anonymousLoginProcessor == null && GetInstance()._formLoginProcessor == null)
            {
                throw new InvalidOperationException("Login processor does not present");
            }
            if (GetInstance()._logoutProcessor == null)
            {
                throw new InvalidOperationException("Logout processor does not present");
            }
            GetInstance()._built = true;
        }

        /// <summary>
        /// Double-checked lazy creation. The unlocked read returns the common case quickly, and the
        /// second null check inside the lock stops two racing threads from both creating an
        /// instance.
        /// </summary>
        private static SecurityManager GetInstance()
        {
            if (_instance != null)
            {
                return _instance;
            }
            lock (_internalSingletonLocker)
            {
                if (_instance == null)
                {
                    SecurityManager instance = new SecurityManager();
                    // The full barrier keeps the constructor's writes from being reordered after
                    // the assignment that publishes the reference to _instance.
                    System.Threading.Thread.MemoryBarrier();
                    _instance = instance;
                }
            }
            return _instance;
        }
    }
}
