namespace belbebex.pos.constant
{
    /// <summary>
    /// 线上订单打印类型（传给 PosPrintController.ChudaOrder 的 sign 和 OrderPrint 的 Distribution，存数值）。
    /// 数值取自 OrderAutoPrint 里同样分支的字面量：堂食厨打 2，餐厅外卖厨打 3，平台及其他订单 1，
    /// 堂食/餐厅外卖的顾客联 0。
    /// </summary>
    public enum OrderPrintType
    {
        /// <summary>
        /// 顾客联（结账单）
        /// </summary>
        KehuDan = 0,
        /// <summary>
        /// 平台外卖及其他订单
        /// </summary>
        TakeAway = 1,
        /// <summary>
        /// 堂食厨打
        /// </summary>
        KitchenTakeaway = 2,
        /// <summary>
        /// 餐厅外卖厨打
        /// </summary>
        KitchenTakeout = 3,
    }
}
