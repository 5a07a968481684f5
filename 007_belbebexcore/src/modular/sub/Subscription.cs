/*
 * Base for a subscription record holding an id, a subject, an effective date and an expiration
 * date, all fixed at construction.
 */
using System;

namespace belbebex.core.modular.sub
{
    /// <summary>
    /// 订阅抽象类。
    /// </summary>
    public abstract class Subscription
    {
        /// <summary>
        /// 订阅ID
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// 受众
        /// </summary>
        public string Subject { get; }

        /// <summary>
        /// 订阅期截止日
        /// </summary>
        public DateTime ExpirationDate { get; }

        /// <summary>
        /// 订阅开始日
        /// </summary>
        public DateTime EffectiveDate { get; }

        protected Subscription(string id, string subject, DateTime expirationDate = default(DateTime), DateTime effectiveDate = default(DateTime))
        {
            // Id and subject must be non-null. Omitted dates stay DateTime.MinValue, and no order
            // between the two dates is checked.
            Id = id ?? throw new ArgumentNullException(nameof(id));
            Subject = subject ?? throw new ArgumentNullException(nameof(subject));
            ExpirationDate = expirationDate;
            EffectiveDate = effectiveDate;
        }
    }
}
