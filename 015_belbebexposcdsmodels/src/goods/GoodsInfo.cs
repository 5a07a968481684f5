namespace belbebex.pos.cds.models.goods
{
    /// <summary>
    /// 商品字典更新数据类别
    /// </summary>
    public enum GoodsUpdateType
    {
        /// <summary>
        /// Add is zero, so a GoodsInfo built without setting UpdateType is treated as an Add.
        /// </summary>
        Add = 0,
        ClearChoose,
        ClearAll
    }
    /// <summary>
    /// 商品信息
    /// </summary>
    public class GoodsInfo
    {
        /// <summary>
        /// 商品字典更新类型
        /// </summary>
        public GoodsUpdateType UpdateType { get; set; }
        /// <summary>
        /// 货品Id
        /// </summary>
        public string GoodsId { get; set; }
        /// <summary>
        /// 货品图片路径
        /// </summary>
        public string GoodsImagePath { get; set; }
    }
}
