namespace belbebex.pos.constant
{
    /// <summary>
    /// 商品按钮显示模式（参数 ImageShow，存数值；设置下拉框“有图模式/无图模式/大图模式”依次为 1/2/3）
    /// </summary>
    public enum GoodsShowModeEnum
    {
        /// <summary>
        /// 图文模式（生鲜业态新增参数存 "0"）
        /// </summary>
        TEXT_IMAGE = 0,
        /// <summary>
        /// 有图模式
        /// </summary>
        Normal_Img = 1,
        /// <summary>
        /// 无图模式
        /// </summary>
        Normal_No_Img = 2,
        /// <summary>
        /// 大图模式
        /// </summary>
        Big_Img = 3,
    }
}
