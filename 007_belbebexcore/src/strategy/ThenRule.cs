/*
 * Runs a consequence rule only when a condition rule succeeds, both on the same result.
 */
namespace belbebex.core.strategy
{
    public class ThenRule : BaseRule
    {
        private readonly IRule _condition;
        private readonly IRule _consequence;

        /// <summary>
        /// 结果/目标
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="consequence"></param>
        public ThenRule(IRule condition, IRule consequence)
        {
            _condition = condition;
            _consequence = consequence;
        }

        /// <summary>
        /// 应用守则
        /// </summary>
        /// <param name="facts"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public override bool Apply(IRuleContext facts, IVariant result)
        {
            // The && short-circuits, so a failing condition skips the consequence and returns
            // false. The result is true only when both succeed.
            return _condition.Apply(facts, result) && _consequence.Apply(facts, result);
        }
    }
}
