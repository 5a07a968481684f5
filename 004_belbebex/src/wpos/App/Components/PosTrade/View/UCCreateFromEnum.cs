namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 商品分类控件由哪个界面创建（决定是否显示价格、取哪种价格）
    /// </summary>
    public enum UCCreateFromEnum
    {
        /// <summary>
        /// 收银主界面
        /// </summary>
        Main,
        /// <summary>
        /// 采购单
        /// </summary>
        Purchase_Bill,
        /// <summary>
        /// 库存盘点单（不显示价格）
        /// </summary>
        Inventory_Bill,
        /// <summary>
        /// 商品损益单（不显示价格）
        /// </summary>
        PALBill,
        /// <summary>
        /// 要货单
        /// </summary>
        YHBill,
        /// <summary>
        /// 配送出库单
        /// </summary>
        Deliver_Ex_Warehouse,
        /// <summary>
        /// 价签打印
        /// </summary>
        PriceTag,
        /// <summary>
        /// 沽清
        /// </summary>
        SellClear,
        /// <summary>
        /// 商品设置
        /// </summary>
        GoodsConfig,
    }
}
