/*
 * Pairs a goods id and quantity with a promotion id.
 */
namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class SearchGoodsList
    {
        public long goodsId { get; set; }

        public decimal quantity { get; set; }

        public long promotionId { get; set; }
    }
}
