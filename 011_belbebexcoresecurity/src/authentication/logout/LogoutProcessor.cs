/*
 * Logs out whatever authentication the global security context currently holds, which may be null.
 * The authentication goes first to the composed handlers, then to the optional success handler,
 * then to the success callback. The parameters and the failure callback are unused, and the
 * processor does not clear the context itself.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using log4net;
using belbebex.core.security.context;

namespace belbebex.core.security.authentication.logout
{
	public class LogoutProcessor : IProcessor
    {
		private readonly ILogoutHandler _handler;
		private readonly ILogoutSuccessHandler _logoutSuccessHandler;

		public LogoutProcessor(ILogoutSuccessHandler logoutSuccessHandler, params ILogoutHandler[] handlers)
		{
			this._handler = new CompositeLogoutHandler(handlers);
			this._logoutSuccessHandler = logoutSuccessHandler;
		}

		public void Commit(Dictionary<string, object> parameters, Action<IAuthentication> success = null, Action<AuthenticationException> failure = null)
		{
			var authentication = SecurityContextHolder.Context.Authentication;
			if (_logger.IsDebugEnabled)
			{
				_logger.DebugFormat("Logging out {0}", authentication);
			}
			this._handler.Logout(authentication);
			_logoutSuccessHandler?.OnLogoutSuccess(authentication);
			success?.Invoke(authentication);
		}

		private static readonly ILog _logger = LogManager.GetLogger(typeof(LogoutProcessor));
	}
}
