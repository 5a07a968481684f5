namespace belbebex.wpos.App.POS.PosTrade.Controller
{
    /// <summary>
    /// 商品排序时的移动方式
    /// </summary>
    public enum MoveHandleEnum
    {
        /// <summary>
        /// 不移动
        /// </summary>
        None,
        /// <summary>
        /// 移到最前
        /// </summary>
        To_Top,
        /// <summary>
        /// 前移一位
        /// </summary>
        To_Pre,
        /// <summary>
        /// 后移一位
        /// </summary>
        To_Next,
        /// <summary>
        /// 移到最后
        /// </summary>
        To_Bottom,
    }
}
