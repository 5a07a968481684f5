namespace belbebex.wpos.App.POS.PosTableView
{
    /// <summary>
    /// 查询扫码点餐订单时传的数值（PosTableBc.QueryTableOrderDetail 的第二个参数，即查询次数，int 常量）。
    /// 账单处取 3，同桌台界面里同一查询传的字面量 3。
    /// </summary>
    public static class TypeServices
    {
        /// <summary>
        /// 账单
        /// </summary>
        public const int Bill = 3;
    }
}
