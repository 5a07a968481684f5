namespace belbebex.core.strategy
{
    /// <summary>
    /// 规则接口
    /// </summary>
    public interface IRule
    {
        /// <summary>
        /// 应用守则
        /// </summary>
        /// <param name="facts"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        bool Apply(IRuleContext facts, IVariant result);

        /// <summary>
        /// 然后
        /// </summary>
        /// <param name="consequence"></param>
        /// <returns></returns>
        IRule Then(IRule consequence);

        /// <summary>
        /// 与
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        IRule And(IRule rule);

        /// <summary>
        /// 与
        /// </summary>
        /// <param name="rules"></param>
        /// <returns></returns>
        IRule And(IRule[] rules);

        /// <summary>
        /// 或
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        IRule Or(IRule rule);

        /// <summary>
        /// 非
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        IRule Not(IRule rule);
    }
}
