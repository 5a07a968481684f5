/*
 * Carries promotion limit data for one goods item: the goods and promotion identity, availability
 * and quantity. It also holds the optional per-order, member-per-day and per-member limits with
 * the day and member totals, and a message.
 */
namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class GoodsPromotionLimit
    {
        public long goodsId { get; set; }

        public string goodsName { get; set; }

        public long promotionId { get; set; }

        public string promotionName { get; set; }

        public bool available { get; set; }

        /// <summary>
        /// Limits and totals are nullable, so a missing value can be told apart from zero.
        /// </summary>
        public decimal? orderLimit { get; set; }

        public decimal quantity { get; set; }

        public decimal? memberDayLimit { get; set; }

        public decimal? dayTotal { get; set; }

        public decimal? memberLimit { get; set; }

        public decimal? memberTotal { get; set; }

        public string msg { get; set; }
    }
}
