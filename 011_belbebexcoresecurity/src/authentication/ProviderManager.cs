/*
 * Authenticates a request by trying a list of providers in order until one returns a token.
 * Providers whose Supports rejects the request's runtime type are skipped, and a null result
 * passes to the next provider. Ordinary AuthenticationException failures are remembered while the
 * loop continues. On success the request's Details are copied to the result if it has none,
 * credentials are erased and AuthenticationSuccess is raised. On failure AuthenticationFailure is
 * raised before the exception propagates.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Security.Authentication;

namespace belbebex.core.security.authentication
{
    public class ProviderManager : IAuthenticationManager
    {
        static readonly ILog _logger = LogManager.GetLogger(typeof(ProviderManager));
        
        // ~ Instance fields
        // ================================================================================================

        private bool IsEraseCredentialsAfterAuthentication { get; set; } = true;

        // ~ Constructors ===================================================================================================

        public ProviderManager(params IAuthenticationProvider[] providers) : this(new List<IAuthenticationProvider>(providers))
        {
        }

        /// <summary>
        /// The list is kept by reference, so later changes to it change which providers are tried.
        /// </summary>
        public ProviderManager(List<IAuthenticationProvider> providers)
        {
            Providers = providers;
        }
        
        
        public event EventHandler<AuthenticationSuccessEventArgs> AuthenticationSuccess; 
        public event EventHandler<AuthenticationFailureEventArgs> AuthenticationFailure; 
        public List<IAuthenticationProvider> Providers { get; }

        // ~ Methods ========================================================================================================
        public IAuthentication Authenticate(IAuthentication authRequest)
        {
            // authRequest must not be null, because its runtime type is what each provider's
            // Supports is asked about.
            Type toTest = authRequest.GetType();

            AuthenticationException lastException = null;
            IAuthentication result = null;

            // This counter advances only inside the debug branch and is used only in that log
            // message.
            int currentPosition = 0;
            int size = Providers.Count;

            foreach (IAuthenticationProvider provider in Providers)
            {
                if (!provider.Supports(toTest))
                {
                    continue;
                }

                if (_logger.IsDebugEnabled)
                {
                    _logger.DebugFormat("Authenticating request with {0} ({1}/{2})", provider.GetType().Name, ++currentPosition, size);
                }

                try
                {
                    result = provider.Authenticate(authRequest);

                    if (result != null)
                    {
                        CopyDetails(authRequest, result);
                        break;
                    }
                }
                catch (exception.AccountStatusException e)
                {
                    PrepareException(e, authRequest);
                    // Avoid polling additional providers if auth failure is due to
                    // invalid account status
                    throw;
                }
                catch (exception.InternalAuthenticationServiceException e)
                {
                    // Internal service failures stop the loop just like account status failures
                    // do. Both clauses come before the general clause below, which would otherwise
                    // absorb them.
                    PrepareException(e, authRequest);
                    throw;
                }
                catch (AuthenticationException e)
                {
                    // Only the last failure is kept. For example, if provider A throws and
                    // provider B returns a token, B's token is returned and A's exception is
                    // dropped. If both throw, B's exception is the one rethrown.
                    lastException = e;
                }
            }

            if (result != null)
            {
                // The flag defaults to true. Erasure runs after CopyDetails, so copied details
                // that are ICredentialsContainer are wiped as well.
                if (IsEraseCredentialsAfterAuthentication && result is ICredentialsContainer)
                {
                    // Authentication is complete. Remove credentials and other secret data
                    // from authentication
                    ((ICredentialsContainer) result).EraseCredentials();
                }
                AuthenticationSuccess?.Invoke(this, new AuthenticationSuccessEventArgs(result));
                return result;
            }

            if (lastException == null)
            {
                // This is reached when no provider supported the type, or when every supported
                // provider returned null.
                lastException = new exception.ProviderNotFoundException("No AuthenticationProvider found for " + toTest.FullName);
            }

            PrepareException(lastException, authRequest);

            throw lastException;
        }

        private void PrepareException(AuthenticationException ex, IAuthentication auth)
        {
            AuthenticationFailure?.Invoke(this, new AuthenticationFailureEventArgs(ex, auth));
        }

        private void CopyDetails(IAuthentication source, IAuthentication dest)
        {
            // Details are copied only into AbstractAuthenticationToken results that have none, so
            // a provider's own details win.
            if (dest is AbstractAuthenticationToken token && dest.Details == null)
            {
                token.Details = source.Details;
            }
        }
    }
}
