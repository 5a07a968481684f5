namespace belbebex.core.security.context
{
    /// <summary>
    /// 认证成功后保存安全上下文的仓库
    /// </summary>
    public interface ISecurityContextRepository
    {
        /// <summary>
        /// 保存安全上下文
        /// </summary>
        void SaveContext(ISecurityContext context);
    }
}
