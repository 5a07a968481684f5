namespace belbebex.wpos.App.Components.PosWeb.Util.PosInventory
{
    /// <summary>
    /// One stock-count entry, pairing a goods id with its counted quantity.
    /// </summary>
    public class SaveCheckOrder
    {
        /// <summary>
        /// 盘点数量
        /// </summary>
        public decimal reallyQuantity { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public int goodsId { get; set; }
    }
}
