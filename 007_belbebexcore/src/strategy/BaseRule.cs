/*
 * Gives every rule fluent combinators that wrap it in ThenRule, AndRule or OrRule, so subclasses
 * supply only Apply.
 */
namespace belbebex.core.strategy
{
    /// <summary>
    /// 规则基类
    /// </summary>
    public abstract class BaseRule : IRule
    {

        /// <summary>
        /// 应用守则
        /// </summary>
        /// <param name="facts"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public abstract bool Apply(IRuleContext facts, IVariant result);

        public virtual IRule Then(IRule consequence)
        {
            return new ThenRule(this, consequence);
        }

        public virtual IRule And(IRule rule)
        {
            return new AndRule(new[] { this, rule });
        }

        public virtual IRule And(IRule[] rules)
        {
            // Puts this first, then the given rules in order, so a.And(new[] { b, c }) checks a,
            // b, c.
            var all = new IRule[rules.Length + 1];
            all[0] = this;
            System.Array.Copy(rules, 0, all, 1, rules.Length);
            return new AndRule(all);
        }

        public virtual IRule Or(IRule rule)
        {
            return new OrRule(new[] { this, rule });
        }

        public virtual IRule Not(IRule rule)
        {
            // Wraps only the argument, and this rule is not part of the result.
            return new NotRule(rule);
        }

    }
}
