namespace belbebex.core.security.user
{
    /// <summary>
    /// 用户状态
    /// </summary>
    public enum UserState
    {
        /// <summary>
        /// 正常可用
        /// </summary>
        Enabled,
        /// <summary>
        /// 账号已过期
        /// </summary>
        Expired,
        /// <summary>
        /// 账号已锁定
        /// </summary>
        Blocked,
        /// <summary>
        /// 密码已过期
        /// </summary>
        CredentialsExpired
    }
}
