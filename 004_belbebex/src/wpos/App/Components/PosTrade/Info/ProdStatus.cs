namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// 餐桌模式下已点商品行的状态（RetailProdInfo.Status，存数值）。
    /// 数值取自同一字段上的字面量比较：0 未落单（新加的行），1 起菜，2 已结账，3 等叫（待起菜）。
    /// SingerUpdateOrder 取 2 是推断：结账窗体关闭后只刷新它以外的行，而 Status 2 的行本就不参加促销
    /// （RetailProdInfo.IsCanPromotion）。同一组数值在快餐界面里写作 ReturnStatus（N/Y/Q）。
    /// </summary>
    public enum ProdStatus
    {
        /// <summary>
        /// 未落单（新加入购物车、尚未保存的行）
        /// </summary>
        UnSavedMultiOrder = 0,
        /// <summary>
        /// 已起菜（结账前 0 的行置为 1，取消后再回到 0）
        /// </summary>
        NoSavedSingelOrder = 1,
        /// <summary>
        /// 已结账（不再随会员等变化重算）
        /// </summary>
        SingerUpdateOrder = 2,
        /// <summary>
        /// 等叫（起菜时保存的行）
        /// </summary>
        PendSaveMuitOrder = 3,
    }
}
