using log4net;

using belbebex.core.security.crypto.password;
using belbebex.core.security.exception;
using belbebex.core.security.user;

using System;
using System.Security.Authentication;

namespace belbebex.core.security.authentication.dao
{
    /// <summary>
    /// 用 <see cref="IUserDetailsService"/> 加载用户、用 <see cref="IPasswordEncoder"/> 校验密码的认证提供者，
    /// 处理 <see cref="UsernamePasswordAuthenticationToken"/>
    /// </summary>
    public class DaoAuthenticationProvider : IAuthenticationProvider
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(DaoAuthenticationProvider));

        public IUserDetailsService UserDetailsService { get; set; }

        public IPasswordEncoder PasswordEncoder { get; set; }

        public bool Supports(Type authentication)
        {
            // IsAssignableFrom also accepts subclasses of the token type.
            return typeof(UsernamePasswordAuthenticationToken).IsAssignableFrom(authentication);
        }

        public IAuthentication Authenticate(IAuthentication authentication)
        {
            string username = authentication.Name;
            IUserDetails user = RetrieveUser(username);

            // Account state is checked before the password, so a locked, disabled or expired
            // account fails even with a wrong password.
            if (!user.IsAccountNonLocked)
            {
                throw new LockedException("账号已锁定");
            }
            if (!user.IsEnabled)
            {
                throw new DisabledException("账号已停用");
            }
            if (!user.IsAccountNonExpired)
            {
                throw new AccountExpiredException("账号已过期");
            }

            // Non-string credentials count as a wrong password.
            string presentedPassword = authentication.Credentials as string;
            if (presentedPassword == null || !PasswordEncoder.Matches(presentedPassword, user.Password))
            {
                _logger.DebugFormat("用户 {0} 密码校验失败", username);
                throw new BadCredentialsException("用户名或密码错误");
            }

            // Password expiry is reported only after the password has matched.
            if (!user.IsCredentialsNonExpired)
            {
                throw new CredentialsExpiredException("密码已过期");
            }

            // The result carries the loaded user as principal, plus the presented credentials and
            // the user's authorities.
            return UsernamePasswordAuthenticationToken.Authenticated(user, authentication.Credentials, user.Authorities);
        }

        private IUserDetails RetrieveUser(string username)
        {
            IUserDetails user;
            try
            {
                user = UserDetailsService.LoadUserByUsername(username);
            }
            catch (AuthenticationException)
            {
                // Authentication errors from the service pass through unchanged; any other error
                // is wrapped.
                throw;
            }
            catch (Exception e)
            {
                throw new InternalAuthenticationServiceException("加载用户 " + username + " 失败：" + e.Message, e);
            }
            // A null user is treated as a service fault, not as bad credentials.
            if (user == null)
            {
                throw new InternalAuthenticationServiceException("IUserDetailsService 未返回用户 " + username);
            }
            return user;
        }
    }
}
