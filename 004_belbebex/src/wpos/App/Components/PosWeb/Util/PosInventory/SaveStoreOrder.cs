namespace belbebex.wpos.App.Components.PosWeb.Util.PosInventory
{
    /// <summary>
    /// One purchase entry; all three fields are strings, so parse before use.
    /// </summary>
    public class SaveStoreOrder
    {
        /// <summary>
        /// 采购金额
        /// </summary>
        public string purchaseAmount { get; set; }
        /// <summary>
        /// 采购数量
        /// </summary>
        public string quantity { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary> 
        public string goodsId { get; set; }
    }
}
