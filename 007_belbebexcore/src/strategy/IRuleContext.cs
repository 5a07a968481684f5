namespace belbebex.core.strategy
{
    /// <summary>
    /// 规则上下文（事实），规则判定时传入；规则本身不读取其成员，由具体规则按需实现
    /// </summary>
    public interface IRuleContext
    {
    }
}
