namespace belbebex.core.security.authentication.logout
{
    /// <summary>
    /// 登出成功后的处理
    /// </summary>
    public interface ILogoutSuccessHandler
    {
        void OnLogoutSuccess(IAuthentication authentication);
    }
}
