namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    /// <summary>
    /// 桌台按钮的显示状态（与 PosTableControl.TableStatus 对应：0 空闲、1 已开台、2 待清台）
    /// </summary>
    public enum TableShowModeEnum
    {
        /// <summary>
        /// 待开台
        /// </summary>
        Unopened_table = 0,
        /// <summary>
        /// 已开台
        /// </summary>
        Opened_table = 1,
        /// <summary>
        /// 待清台
        /// </summary>
        WaitClean_table = 2,
    }
}
