namespace belbebex.wpos.App.Components.PosStock.Model
{
    /// <summary>
    /// 单据列表下拉框的数据源：配送单和要货单选机构，采购单选供应商
    /// </summary>
    public enum ComboBoxDataType
    {
        /// <summary>
        /// 机构
        /// </summary>
        Branch,
        /// <summary>
        /// 供应商
        /// </summary>
        Supplier,
    }
}
