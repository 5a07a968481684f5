namespace belbebex.core.security.context
{
    /// <summary>
    /// 安全上下文，保存当前的认证信息
    /// </summary>
    public interface ISecurityContext
    {
        /// <summary>
        /// 当前的认证信息，未认证时为 null
        /// </summary>
        IAuthentication Authentication { get; set; }
    }
}
