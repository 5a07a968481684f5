namespace belbebex.wpos.App.Components.PosStock.Model
{
    /// <summary>
    /// 库存单据类型（存入 PosStockBill.billtype）。
    /// 6 损益单、7 盘点单、9 配送出库单（下载的出库单）、10 要货单为各服务写入的数值；其余的数值未见于代码。
    /// </summary>
    public enum StockBillType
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
        /// 损益单
        /// </summary>
        PAL = 6,
        /// <summary>
        /// 盘点单
        /// </summary>
        Inventory = 7,
        /// <summary>
        /// 配送入库单
        /// </summary>
        Deliver_In_Storage = 8,
        /// <summary>
        /// 配送出库单
        /// </summary>
        Deliver_Ex_Warehouse = 9,
        /// <summary>
        /// 要货单
        /// </summary>
        YH = 10,
    }
}
