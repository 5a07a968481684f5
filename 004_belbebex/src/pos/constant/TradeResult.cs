namespace belbebex.pos.constant
{
    /// <summary>
    /// 商品搜索结果
    /// </summary>
    public enum TradeResult
    {
        /// <summary>
        /// 未找到（未选中）商品，与 TradeProdBC.GetProdID 未找到时留下的商品Id -999 相同
        /// </summary>
        Failure = -999,
    }
}
