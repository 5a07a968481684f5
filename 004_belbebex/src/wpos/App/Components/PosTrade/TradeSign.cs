namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 收银界面 FrmNewMain 的 _sign（结账按钮的用途，存数值）。
    /// 数值取自同一字段的字面量：0 结账，1 落单，2 外带（SetmyControl 里置 IsTakeAway）。
    /// </summary>
    public enum TradeSign
    {
        /// <summary>
        /// 结账
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 落单
        /// </summary>
        LuoDan = 1,
        /// <summary>
        /// 外带（完成后关闭本界面）
        /// </summary>
        VlueSelected = 2,
    }
}
