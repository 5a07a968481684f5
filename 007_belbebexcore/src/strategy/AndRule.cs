/*
 * Combines rules so that all must succeed, optionally behind a leading rule, sharing one result
 * variant.
 */
namespace belbebex.core.strategy
{
    public class AndRule : BaseRule
    {
        private readonly IRule[] _rules;
        private readonly IRule _ruleA;

        /// <summary>
        /// 与规则
        /// </summary>
        /// <param name="rules"></param>
        public AndRule(IRule[] rules)
        {
            _ruleA = null;
            _rules = rules;
        }

        /// <summary>
        /// 与规则
        /// </summary>
        /// <param name="ruleA"></param>
        /// <param name="rules"></param>
        public AndRule(IRule ruleA, IRule[] rules)
        {
            _ruleA = ruleA;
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
            // Without a leading rule, the rules run in order on the caller's result and stop at
            // the first failure. An empty array succeeds, and changes made by rules before a
            // failure stay in result.
            if (_ruleA == null)
            {
                return AllRulesIsTrue(facts, result);
            }

            // With a leading rule, all rules work on a copy, and only its boolean is written back
            // when every rule succeeds. On failure, result is left as it was.
            var tempResult = result.Copy();
            if (_ruleA.Apply(facts, tempResult) && AllRulesIsTrue(facts, tempResult))
            {
                result.SetBoolean(tempResult.GetBoolean());
                return true;
            }
            return false;
        }

        private bool AllRulesIsTrue(IRuleContext facts, IVariant result)
        {
            foreach (var rule in _rules)
                if (!rule.Apply(facts, result)) return false;
            return true;
        }
    }
}
