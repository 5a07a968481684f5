/*
 * Negates another rule's outcome over a shared result.
 */
namespace belbebex.core.strategy
{
    public class NotRule : BaseRule
    {
        private readonly IRule _rule;

        public NotRule(IRule rule)
        {
            _rule = rule;
        }

        /// <summary>
        /// 应用守则
        /// </summary>
        /// <param name="facts"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public override bool Apply(IRuleContext facts, IVariant result)
        {
            // If the inner rule fails, returns true without touching result. If it succeeds, flips
            // result's boolean and returns false.
            if (!_rule.Apply(facts, result))
                return true;

            result.SetBoolean(!result.GetBoolean());
            return false;
        }
    }
}
