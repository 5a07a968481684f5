using log4net;

using belbebex.core.security.context;

namespace belbebex.core.security.authentication.logout
{
    /// <summary>
    /// 登出时清除 <see cref="SecurityContextHolder"/> 中的安全上下文
    /// </summary>
    public class SecurityContextLogoutHandler : ILogoutHandler
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SecurityContextLogoutHandler));

        public void Logout(IAuthentication authentication)
        {
            SecurityContextHolder.ClearContext();
            if (_logger.IsDebugEnabled)
            {
                _logger.DebugFormat("已清除安全上下文：{0}", authentication);
            }
        }
    }
}
