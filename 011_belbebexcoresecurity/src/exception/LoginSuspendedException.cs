/*
 * Authentication failure that carries a wait time. The minutes value is stored in TimeoutMinutes
 * and formatted into the message, so 5 gives "Login suspended, please wait 5 minutes".
 */
using System;
using System.Security.Authentication;

namespace belbebex.core.security.exception
{
    public class LoginSuspendedException : AuthenticationException
    {
        private readonly int _timeoutMinutes;

        public LoginSuspendedException(int timeoutMinutes, Exception inner = null) : base($"Login suspended, please wait {timeoutMinutes} minutes", inner)
        {
            this._timeoutMinutes = timeoutMinutes;
        }

        public int TimeoutMinutes => _timeoutMinutes;
    }
}
