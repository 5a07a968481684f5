namespace belbebex.core.security.user
{
    /// <summary>
    /// 按用户名加载用户信息
    /// </summary>
    public interface IUserDetailsService
    {
        /// <summary>
        /// 按用户名加载用户，找不到时抛出 UsernameNotFoundException
        /// </summary>
        IUserDetails LoadUserByUsername(string username);
    }
}
