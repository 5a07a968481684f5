namespace belbebex.core.security.authentication.logout
{
    /// <summary>
    /// 登出时执行的处理
    /// </summary>
    public interface ILogoutHandler
    {
        void Logout(IAuthentication authentication);
    }
}
