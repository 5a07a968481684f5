namespace belbebex.pos.security
{
    /// <summary>
    /// 用户类别
    /// </summary>
    public enum UserType
    {
        /// <summary>
        /// 系统授权管理员
        /// </summary>
        Admin = 0,
        /// <summary>
        /// 租户 - 顾客
        /// </summary>
        Tenant = 1,
        /// <summary>
        /// 租户 - 员工
        /// </summary>
        Employee = 3,
        /// <summary>
        /// 租户 - 会员
        /// </summary>
        Member = 5,
    }
}
