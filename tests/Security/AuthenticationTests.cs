/*
 * Exercises form login from end to end. The constructor clears the global security context, wires
 * an in-test user directory and one recorder for both the success and failure callbacks into
 * SecurityManager, then applies the configuration. Each test then commits a login form and
 * inspects the recorder and SecurityUtil. One test instead builds a ProviderManager directly to
 * watch its success event. xunit creates a new instance for each test, so the constructor resets
 * the shared context before every test.
 */
using System.Collections.Generic;
using System.Security.Authentication;
using belbebex.core.security;
using belbebex.core.security.authentication;
using belbebex.core.security.authentication.dao;
using belbebex.core.security.authority;
using belbebex.core.security.context;
using belbebex.core.security.crypto.password;
using belbebex.core.security.exception;
using belbebex.core.security.user;
using belbebex.core.security.utils;
using belbebex.pos.security;
using Xunit;

namespace belbebex.tests.Security
{
    /// <summary>
    /// Form login as SecurityManager joins it: UsernamePasswordAuthenticationProcessor, ProviderManager,
    /// DaoAuthenticationProvider and the default NoPrefixMd5PasswordEncoder. The security context is global,
    /// so all of these run in one class (one xunit collection, one at a time).
    /// </summary>
    public class AuthenticationTests
    {
        // The program has no IUserDetailsService of its own (the till logs in through its LoginController).
        private class CashierDirectory : IUserDetailsService
        {
            /// <summary>
            /// Every known user has the same stored digest, so the tests differ only by user state
            /// and user type. An unknown name throws UsernameNotFoundException, which the
            /// refused-login test expects to find in the failure handler.
            /// </summary>
            public IUserDetails LoadUserByUsername(string username)
            {
                // The unprefixed MD5 digest that NoPrefixMd5PasswordEncoder compares against;
                // PasswordEncoderTests checks that "123456" encodes to it.
                const string md5Of123456 = "e10adc3949ba59abbe56e057f20f883e";
                switch (username)
                {
                    case "cashier01":
                        return new CashierUser("cashier01", md5Of123456, UserState.Enabled, new[] { "CASHIER" });
                    case "cashier02":
                        // Blocked with the right digest: the tests expect LockedException, not a
                        // password error.
                        return new CashierUser("cashier02", md5Of123456, UserState.Blocked, new[] { "CASHIER" });
                    case "boss01":
                        // TenantUser and EmployeeUser take authority objects rather than role
                        // strings.
                        return new TenantUser("boss01", md5Of123456, new List<IGrantedAuthority> { new RoleGrantedAuthority("TENANT") });
                    case "clerk01":
                        return new EmployeeUser("clerk01", md5Of123456, new List<IGrantedAuthority> { new RoleGrantedAuthority("CLERK") });
                    default:
                        throw new UsernameNotFoundException("用户不存在：" + username);
                }
            }
        }

        /// <summary>
        /// One object serves as both handlers. Each field keeps only the latest callback and is
        /// never cleared between logins within a test.
        /// </summary>
        private class Recorder : IAuthenticationSuccessHandler, IAuthenticationFailureHandler
        {
            public IAuthentication Succeeded;
            public AuthenticationException Failed;
            public void OnAuthenticationSuccess(IAuthentication authentication) { Succeeded = authentication; }
            public void OnAuthenticationFailure(AuthenticationException exception) { Failed = exception; }
        }

        private readonly Recorder _handlers = new Recorder();

        public AuthenticationTests()
        {
            // Clears first, so a user signed in by an earlier test cannot make IsAuthenticated
            // true here.
            SecurityContextHolder.ClearContext();
            SecurityManager.FormLoginConfigure(new CashierDirectory(), _handlers, _handlers);
            SecurityManager.LogoutConfigure();
            SecurityManager.Apply();
        }

        private static void Login(string username, string password)
        {
            // The keys "username" and "password" are the form fields the login reads.
            SecurityManager.FormLogin.Commit(new Dictionary<string, object> { { "username", username }, { "password", password } });
        }

        [Fact]
        public void RightPasswordSignsInTheCashier()
        {
            // The spaces around the name are deliberate: the test expects a successful login with
            // CurrentUsername equal to "cashier01", so the name must be trimmed.
            Login(" cashier01 ", "123456");

            Assert.Null(_handlers.Failed);
            Assert.NotNull(_handlers.Succeeded);
            // The successful authentication no longer carries the password.
            Assert.Null(_handlers.Succeeded.Credentials);
            Assert.True(SecurityUtil.IsAuthenticatedAndNotAnonymous);
            Assert.IsType<CashierUser>(SecurityUtil.CurrentUser);
            Assert.Equal("cashier01", SecurityUtil.CurrentUsername);
            // Roles given to CashierUser as strings come back as a set.
            Assert.Equal(new HashSet<string> { "CASHIER" }, SecurityUtil.CurrentRoles);
        }

        [Fact]
        public void TenantAndEmployeeSignInAsTheirOwnUserType()
        {
            Login("boss01", "123456");
            Assert.Null(_handlers.Failed);
            // The user type comes from which IUserDetails class the directory returned.
            Assert.Equal(UserType.Tenant, ((PosUser)SecurityUtil.CurrentUser).UserType);

            Login("clerk01", "123456");
            Assert.Null(_handlers.Failed);
            Assert.Equal(UserType.Employee, ((PosUser)SecurityUtil.CurrentUser).UserType);
        }

        [Fact]
        public void WrongPasswordOrUnknownUserIsRefused()
        {
            Login("cashier01", "654321");
            Assert.Null(_handlers.Succeeded);
            Assert.IsType<BadCredentialsException>(_handlers.Failed);
            // A refused login leaves no authentication in the context.
            Assert.Null(SecurityUtil.Authentication);

            Login("nobody", "123456");
            Assert.IsType<UsernameNotFoundException>(_handlers.Failed);
            Assert.Null(_handlers.Succeeded);
        }

        [Fact]
        public void BlockedCashierIsRefusedEvenWithRightPassword()
        {
            Login("cashier02", "123456");
            Assert.Null(_handlers.Succeeded);
            Assert.IsType<LockedException>(_handlers.Failed);
        }

        [Fact]
        public void SuccessEventCarriesTheResultWithoutThePassword()
        {
            // Bypasses SecurityManager and its handlers, so only the manager's own event reports
            // the result.
            var manager = new ProviderManager(new DaoAuthenticationProvider { UserDetailsService = new CashierDirectory(), PasswordEncoder = new NoPrefixMd5PasswordEncoder() });
            IAuthentication published = null;
            manager.AuthenticationSuccess += (sender, e) => published = e.Authentication;

            manager.Authenticate(new UsernamePasswordAuthenticationToken("cashier01", "123456"));
            Assert.True(published.IsAuthenticated);
            Assert.Null(published.Credentials);
        }

        [Fact]
        public void LogoutClearsTheSignedInUser()
        {
            Login("cashier01", "123456");
            Assert.True(SecurityUtil.IsAuthenticated);

            // The logout form needs no fields.
            SecurityManager.Logout.Commit(new Dictionary<string, object>());
            Assert.Null(SecurityUtil.Authentication);
        }
    }
}
