namespace belbebex.pos.constant
{
    /// <summary>
    /// 整单/数量促销的商品范围（PosPromotion.goodsscope：0 不限）
    /// 1 参与商品、2 不参与商品的数值按顺序取。
    /// </summary>
    public enum PromotionGoodsScope
    {
        /// <summary>
        /// 只有指定商品参与
        /// </summary>
        Goods = 1,
        /// <summary>
        /// 指定商品不参与
        /// </summary>
        NotGoods = 2,
    }
}
