namespace belbebex.wpos.App.Components.PosStock.Model
{
    /// <summary>
    /// One row of stock search results. Price and amount are strings and quantity is a decimal.
    /// </summary>
    public class StockInfoModel
    {
        /// <summary>
        /// 条形码
        /// </summary>
        public string BarCode { get; set; }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal StockQuantity { get; set; }

        /// <summary>
        /// 成本价
        /// </summary>
        public string CostPrice { get; set; }

        /// <summary>
        /// 库存金额
        /// </summary>
        public string StockAmount { get; set; }

        /// <summary>
        /// 商品分类id
        /// </summary>
        public int CatId { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        public string CatName { get; set; }

        /// <summary>
        /// 单位id
        /// </summary>
        public int unitId { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string unitName { get; set; }
    }
}
