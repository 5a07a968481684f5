/*
 * Succeeds when any one of its rules succeeds.
 */
namespace belbebex.core.strategy
{
    public class OrRule : BaseRule
    {
        private readonly IRule[] _rules;

        /// <summary>
        /// 或规则
        /// </summary>
        /// <param name="rules"></param>
        public OrRule(IRule[] rules)
        {
            _rules = rules;
        }

        /// <summary>
        /// 应用守则
        /// </summary>
        /// <param name="facts"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public override bool Apply(IRuleContext facts, IVariant result)
        {
            // Rules run in order on the same result and stop at the first success. An empty array
            // returns false, and rules that failed earlier may already have changed result.
            foreach (var rule in _rules)
                if (rule.Apply(facts, result))
                    return true;
            return false;
        }
    }
}
