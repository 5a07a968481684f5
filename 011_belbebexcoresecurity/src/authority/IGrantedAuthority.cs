namespace belbebex.core.security.authority
{
    /// <summary>
    /// 授予认证主体的一项权限（角色或许可）
    /// </summary>
    public interface IGrantedAuthority
    {
        /// <summary>
        /// 权限名称
        /// </summary>
        string Authority { get; }
    }
}
