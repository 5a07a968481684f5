namespace belbebex.core.security.common
{
    /// <summary>
    /// 具有名称的主体
    /// </summary>
    public interface IPrincipal
    {
        /// <summary>
        /// 主体名称
        /// </summary>
        string Name { get; }
    }
}
