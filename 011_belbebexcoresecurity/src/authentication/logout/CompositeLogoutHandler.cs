/*
 * Passes one logout to several handlers, calling each in list order with the same authentication.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;

namespace belbebex.core.security.authentication.logout
{
	public class CompositeLogoutHandler : ILogoutHandler
	{
		private readonly List<ILogoutHandler> _logoutHandlers;
		
		public CompositeLogoutHandler(params ILogoutHandler[] logoutHandlers)
		{
			// The params array is copied into a new list, whereas the list constructor keeps the
			// caller's list by reference.
			this._logoutHandlers = logoutHandlers.ToList();
		}
		
		public CompositeLogoutHandler(List<ILogoutHandler> logoutHandlers)
		{
			this._logoutHandlers = logoutHandlers;
		}

		public void Logout(IAuthentication authentication)
		{
			foreach (var logoutHandler in this._logoutHandlers)
			{
				logoutHandler.Logout(authentication);
			}
		}
	}
}
