namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 收银操作类型：清空订单（作为异常销售记录类型 7 写入），以及自动更新时不需要再确认的操作
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// 清空订单（SaveDelete_Detail 的 abnormalType 7，按整单撤单记录）
        /// </summary>
        clear = 7,
        /// <summary>
        /// 门店信息更新后重启
        /// </summary>
        BranchUpdatedRestart = 100,
    }
}
