namespace belbebex.wpos.App.Components.PosStock.Model
{
    /// <summary>
    /// 取下一个单据编号时传给服务端的单据类型（配送入库单取号传 7）
    /// </summary>
    public enum BillCodeTypeEnum
    {
        /// <summary>
        /// 采购单
        /// </summary>
        Purchase = 1,
        /// <summary>
        /// 采购退货单
        /// </summary>
        Purchase_Return = 2,
        /// <summary>
        /// 配送出库单
        /// </summary>
        Deliver_Ex_Warehouse = 3,
        /// <summary>
        /// 损益单
        /// </summary>
        PAL = 4,
        /// <summary>
        /// 盘点单
        /// </summary>
        Inventory = 5,
        /// <summary>
        /// 要货单
        /// </summary>
        YH = 6,
        /// <summary>
        /// 配送入库单
        /// </summary>
        Deliver_In_Storage = 7,
    }
}
