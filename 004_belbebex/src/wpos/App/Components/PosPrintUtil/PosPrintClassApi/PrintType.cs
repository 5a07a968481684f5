namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 按格式打印的单据种类
    /// </summary>
    public enum PrintType
    {
        /// <summary>
        /// 小票
        /// </summary>
        BillPrint,
        /// <summary>
        /// 前台单
        /// </summary>
        FrontType,
        /// <summary>
        /// 交班单
        /// </summary>
        TransferPrint,
        /// <summary>
        /// 支付方式统计
        /// </summary>
        PaymentPrint,
        /// <summary>
        /// 畅销商品
        /// </summary>
        BestSelling,
        /// <summary>
        /// 退菜统计
        /// </summary>
        TuiCaiTongJi,
        /// <summary>
        /// 转台/转菜
        /// </summary>
        TurnGoods,
        /// <summary>
        /// 库存单据
        /// </summary>
        StockBill,
        /// <summary>
        /// 取货单
        /// </summary>
        TakeGoodPrint,
        /// <summary>
        /// 价签/标签
        /// </summary>
        TagPrint,
        /// <summary>
        /// 挂单
        /// </summary>
        RemainProdPrint,
        /// <summary>
        /// 订单
        /// </summary>
        OrderPrint,
    }
}
