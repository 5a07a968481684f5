/*
 * Builds small rules over a set of known facts and checks how BaseRule's And, Or, Not and Then
 * combine them, along with NotRule and AndRule used directly. Facts holds the known strings,
 * FactRule holds when its string is among them, and SetResultRule writes true into the result and
 * holds. Each Apply receives the facts and an IVariant result, so a test can check both whether
 * the rule held and what ended up in the result.
 */
using System.Collections.Generic;
using belbebex.core.strategy;
using Xunit;

namespace belbebex.tests.Core
{
    /// <summary>
    /// The rules of belbebex.core.strategy combined through BaseRule (And, Or, Not, Then) and
    /// deciding on a set of facts.
    /// </summary>
    public class StrategyRuleTests
    {
        /// <summary>
        /// This is the rule context, and FactRule casts it back to read Known.
        /// </summary>
        private sealed class Facts : IRuleContext
        {
            public readonly HashSet<string> Known = new HashSet<string>();

            public Facts(params string[] facts)
            {
                Known.UnionWith(facts);
            }
        }

        /// <summary>
        /// A boolean result. Copy returns a new instance with the same value, so later writes to
        /// the copy leave the original unchanged.
        /// </summary>
        private sealed class Variant : IVariant
        {
            private bool _value;

            public void SetBoolean(bool flag) => _value = flag;

            public bool GetBoolean() => _value;

            public IVariant Copy()
            {
                var copy = new Variant();
                copy.SetBoolean(_value);
                return copy;
            }
        }

        /// <summary>Holds when the fact is known.</summary>
        private sealed class FactRule : BaseRule
        {
            private readonly string _fact;

            public FactRule(string fact)
            {
                _fact = fact;
            }

            /// <summary>
            /// Casts the context to Facts, so this rule works only with that context type.
            /// </summary>
            public override bool Apply(IRuleContext facts, IVariant result) => ((Facts)facts).Known.Contains(_fact);
        }

        /// <summary>Sets the result to true and holds.</summary>
        private sealed class SetResultRule : BaseRule
        {
            public override bool Apply(IRuleContext facts, IVariant result)
            {
                result.SetBoolean(true);
                return true;
            }
        }

        /// <summary>
        /// Applies the rule to a fresh false result and returns only whether the rule held.
        /// </summary>
        private static bool Decide(IRule rule, params string[] facts) => rule.Apply(new Facts(facts), new Variant());

        [Fact]
        public void AndOrNotDecideOnTheFacts()
        {
            var member = new FactRule("member");
            var weekend = new FactRule("weekend");

            var both = member.And(weekend);
            Assert.True(Decide(both, "member", "weekend"));
            // With only member known, the combined rule fails.
            Assert.False(Decide(both, "member"));

            var either = member.Or(weekend);
            Assert.True(Decide(either, "weekend"));
            // With no facts at all, neither side holds.
            Assert.False(Decide(either));

            var notMember = member.Not(member);
            Assert.True(Decide(notMember, "weekend"));
            Assert.False(Decide(notMember, "member"));
        }

        [Fact]
        public void ThenAppliesTheConsequenceOnlyWhenTheConditionHolds()
        {
            // The member condition guards SetResultRule, so the result is written only when member
            // is known.
            var discount = new FactRule("member").Then(new SetResultRule());

            var result = new Variant();
            Assert.True(discount.Apply(new Facts("member"), result));
            Assert.True(result.GetBoolean());

            result = new Variant();
            // Without member the consequence never runs, and the fresh result stays false.
            Assert.False(discount.Apply(new Facts(), result));
            Assert.False(result.GetBoolean());
        }

        [Fact]
        public void NotFlipsTheResultOfAHoldingRule()
        {
            var rule = new NotRule(new SetResultRule());
            var result = new Variant();

            Assert.False(rule.Apply(new Facts(), result));
            // SetResultRule set it to true, the NotRule flipped it back.
            Assert.False(result.GetBoolean());
        }

        [Fact]
        public void AndWithALeadingRuleKeepsTheResultOnlyWhenAllHold()
        {
            // member leads, and SetResultRule and the weekend rule follow, so the whole rule needs
            // both facts.
            var rule = new AndRule(new FactRule("member"), new IRule[] { new SetResultRule(), new FactRule("weekend") });

            var result = new Variant();
            Assert.True(rule.Apply(new Facts("member", "weekend"), result));
            Assert.True(result.GetBoolean());

            // The consequence ran on a copy; a later failing rule leaves the caller's result as it was.
            result = new Variant();
            Assert.False(rule.Apply(new Facts("member"), result));
            Assert.False(result.GetBoolean());
        }
    }
}
