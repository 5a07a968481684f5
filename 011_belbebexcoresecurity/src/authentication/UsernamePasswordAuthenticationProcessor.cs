using System;
using System.Collections.Generic;
using log4net;
using belbebex.core.security.common;
using belbebex.core.security.context;
using belbebex.core.security.exception;
using AuthenticationException = System.Security.Authentication.AuthenticationException;

namespace belbebex.core.security.authentication
{
    /// <summary>
    /// Processes an authentication when the User-Name and Password call parameters is present in the call parameters
    /// </summary>
    /// <remarks>
    /// The <see cref="AuthenticationManager"/> is required dependency.
    ///
    /// </remarks>
    public class UsernamePasswordAuthenticationProcessor : IProcessor
    {
        // ~ Static fields/initializers
        // =====================================================================================

        /// <summary>
        /// Gets the username key.
        /// </summary>
        /// <value>
        /// The username key.
        /// </value>
        public const string USERNAME_KEY = "username";

        /// <summary>
        /// Gets the password key.
        /// </summary>
        /// <value>
        /// The password key.
        /// </value>
        public const string PASSWORD_KEY = "password";

        // ~ Instance fields
        // ================================================================================================

        private IAuthenticationManager _authenticationManager;
        protected readonly ILog logger = LogManager.GetLogger(typeof(UsernamePasswordAuthenticationProcessor));

        /// <summary>
        /// By default the context is stored nowhere, so a login lives only in SecurityContextHolder
        /// unless another repository is set.
        /// </summary>
        private ISecurityContextRepository _securityContextRepository = new NullSecurityContextRepository();

        // ~ Constructors ===================================================================================================

        public UsernamePasswordAuthenticationProcessor(IAuthenticationManager authenticationManager)
        {
            // A null manager fails at construction, not at the first Commit.
            this._authenticationManager = authenticationManager ??
                                          throw new ArgumentNullException(nameof(authenticationManager));
        }

        public IAuthenticationManager AuthenticationManager
        {
            get => _authenticationManager;
            set => _authenticationManager = value;
        }

        public IAuthenticationSuccessHandler SuccessHandler { get; set; }

        public IAuthenticationFailureHandler FailureHandler { get; set; }

        public ISecurityContextRepository SecurityContextRepository 
        {
            get => _securityContextRepository;
            set => _securityContextRepository = value;
        }

        // ~ Methods ========================================================================================================

        public void Commit(Dictionary<string,object> parameters, Action<IAuthentication> success = null, Action<AuthenticationException> failure = null)
        {
            // Only AuthenticationException and its subclasses are caught. Any other exception
            // propagates, and neither the failure handler nor the callback runs.
            try
            {
                var authResult = AttemptAuthentication(parameters);
                if (authResult == null)
                {
                    // return immediately as subclass has indicated that it hasn't completed authentication
                    return;
                }

                // The context is installed before the success callback runs, so the callback can
                // read SecurityContextHolder.
                SuccessfulAuthentication(authResult);
                success?.Invoke(authResult);
            }
            catch (InternalAuthenticationServiceException failed)
            {
                // This case is caught first so it is logged as an error. The common failure
                // handling follows in both branches.
                logger.Error("An internal error occurred while trying to authenticate the user.", failed);
                UnsuccessfulAuthentication(failed);
                failure?.Invoke(failed);
            }
            catch (AuthenticationException failed)
            {
                // Authentication failed
                UnsuccessfulAuthentication(failed);
                failure?.Invoke(failed);
            }

           
        } 

        /// <summary>
        /// Performs actual authentication.
        /// <para>
        /// The implementation should do one of the following:
        /// <list type="bullet">
        /// <item><description>Return a populated authentication token for the authenticated user, indicating successful authentication</description></item>
        /// <item><description>Return null, indicating that the authentication process is still in progress. Before returning, the implementation should perform any additional work required to complete the process.</description></item>
        /// <item><description>Throw an <see cref="AuthenticationException"/> if the authentication fails</description></item>
        /// </list>
        /// </para>
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns>the authenticated principal, or null if the authentication process is still in progress.</returns>
        /// <exception cref="AuthenticationException">if authentication fails.</exception>
        protected IAuthentication AttemptAuthentication(Dictionary<string, object> parameters)
        {
            // A missing or non-string username becomes an empty string and is trimmed, so " bob "
            // becomes "bob".
            var username = ObtainUsername(parameters)?.Trim() ?? "";
            // The password is not trimmed, so surrounding spaces stay part of it.
            var password = ObtainPassword(parameters) ?? "";
            UsernamePasswordAuthenticationToken authenticate = UsernamePasswordAuthenticationToken.Unauthenticated(username, password);
            if (authenticate == null)
                throw new AuthenticationServiceException("Invalid username/password authentication request");
            // Exceptions from the manager reach Commit, which turns them into failure handling.
            return _authenticationManager.Authenticate(authenticate);
        }

        /// <summary>
        /// Successful authentication.
        /// </summary>
        /// <param name="authResult">The authentication result.</param>
        protected void SuccessfulAuthentication(IAuthentication authResult)
        {
            // A new context replaces the current one instead of setting Authentication on the
            // shared instance.
            ISecurityContext context = SecurityContextHolder.CreateEmptyContext();
            context.Authentication = authResult;
            SecurityContextHolder.Context = context;
            // The repository receives the same instance that was just put into the holder.
            _securityContextRepository.SaveContext(context);

            if (logger.IsDebugEnabled)
            {
                logger.DebugFormat("Set SecurityContextHolder to {0}", authResult);
            }

            SuccessHandler?.OnAuthenticationSuccess(authResult);
        }

        /// <summary>
        /// Unsuccessful authentication.
        /// </summary>
        /// <param name="failed">The failed.</param>
        protected void UnsuccessfulAuthentication(AuthenticationException failed)
        {
            // The whole context is cleared, so a failed attempt also removes any earlier
            // authentication.
            SecurityContextHolder.ClearContext();

            if (logger.IsDebugEnabled)
            {
                logger.Debug("Failed to process authentication request", failed);
                logger.Debug("Cleared SecurityContextHolder");
                logger.Debug("Handling authentication failure");
            }

            // The handler runs only after the context has been cleared.
            FailureHandler?.OnAuthenticationFailure(failed);
        }

        #region Obtain User & Password

        /// <summary>
        /// Obtains the username from the call parameters parameters. Can be overridden to customize the way the username is obtained
        /// </summary>
        /// <param name="parameters">The call parameters parameters.</param>
        /// <returns></returns>
        protected string ObtainUsername(Dictionary<string, object> parameters)
        {
            // A value that is not a string counts as missing and yields null.
            return parameters.ContainsKey(USERNAME_KEY) ? parameters[USERNAME_KEY] as string : null;
        }

        /// <summary>
        /// Obtains the password from the call parameters parameters. Can be overridden to customize the way the username is obtained.
        /// </summary>
        /// <param name="parameters">The call parameters parameters.</param>
        /// <returns></returns>
        protected string ObtainPassword(Dictionary<string, object> parameters)
        {
            // A value that is not a string counts as missing and yields null.
            return parameters.ContainsKey(PASSWORD_KEY) ? parameters[PASSWORD_KEY] as string : null;
        }

        #endregion
    }
}
