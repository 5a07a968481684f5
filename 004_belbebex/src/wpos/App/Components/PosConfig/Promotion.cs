using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosConfig
{
    /// <summary>
    /// 促销查看的一行：促销主表、该促销的一条满减设置和它对应的商品名称
    /// </summary>
    public class Promotion
    {
        /// <summary>
        /// 促销主表
        /// </summary>
        public PosPromotion PosPromotion { get; set; }

        /// <summary>
        /// 满减设置(满金额、减金额)
        /// </summary>
        public PosDietPromotionSatisfyReduce PosDietPromotionSatisfy { get; set; }

        /// <summary>
        /// 满减设置对应的商品名称，没有对应商品时为空
        /// </summary>
        public string GoodsName { get; set; }
    }
}
