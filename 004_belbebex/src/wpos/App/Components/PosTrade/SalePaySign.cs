namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 快餐界面 FrmNewFreshMain 的 _sign（存数值），同 TradeSign：0 结账，2 外带，1 落单（此处未用）；
    /// 3 为快餐界面另有的结账模式（SetmyControl 里按钮为“结账”）。
    /// </summary>
    public enum SalePaySign
    {
        /// <summary>
        /// 结账
        /// </summary>
        STOP = 0,
        /// <summary>
        /// 外带（完成后关闭本界面）
        /// </summary>
        WAIMAI = 2,
        /// <summary>
        /// 结账（_sign 3）
        /// </summary>
        WAIMAIST = 3,
    }
}
