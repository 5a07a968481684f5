namespace belbebex.wpos.App.Components.PosStock.Model
{
    /// <summary>
    /// 审核单据时传给服务端的单据类型（用于计算库存的数据修改）
    /// </summary>
    public enum BillAuditTypeEnum
    {
        /// <summary>
        /// 采购（其它单据也按采购审核）
        /// </summary>
        Purchase = 1,
        /// <summary>
        /// 损益
        /// </summary>
        PAL = 2,
        /// <summary>
        /// 盘点
        /// </summary>
        Inventory = 3,
    }
}
