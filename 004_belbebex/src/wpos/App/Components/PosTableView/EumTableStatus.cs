namespace belbebex.wpos.App.Components.PosTableView
{
    /// <summary>
    /// 桌台状态（tablestatus：0 空位，1 有人用餐，2 已点单待支付）
    /// </summary>
    public enum EumTableStatus
    {
        /// <summary>
        /// 空位
        /// </summary>
        空位 = 0,
        /// <summary>
        /// 有人
        /// </summary>
        有人 = 1,
        /// <summary>
        /// 占位（待支付）
        /// </summary>
        占位 = 2,
    }
}
