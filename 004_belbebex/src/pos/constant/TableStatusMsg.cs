namespace belbebex.pos.constant
{
    /// <summary>
    /// 桌台占用状态（PosTableControl.TableStatus，int 常量）。1 占用，同 TableStatus.tableStatus.Occupied。
    /// </summary>
    public static class TableStatusMsg
    {
        /// <summary>
        /// 占用
        /// </summary>
        public const int Used = 1;
    }
}
