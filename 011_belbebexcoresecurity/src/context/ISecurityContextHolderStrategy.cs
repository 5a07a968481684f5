namespace belbebex.core.security.context
{
    /// <summary>
    /// <see cref="SecurityContextHolder"/> 保存安全上下文的策略
    /// </summary>
    public interface ISecurityContextHolderStrategy
    {
        /// <summary>
        /// 当前的安全上下文
        /// </summary>
        ISecurityContext Context { get; set; }

        /// <summary>
        /// 清除当前的安全上下文
        /// </summary>
        void ClearContext();

        /// <summary>
        /// 创建一个空的安全上下文
        /// </summary>
        ISecurityContext CreateEmptyContext();
    }
}
