namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    /// <summary>
    /// 桌台相关的状态
    /// </summary>
    public class TableStatus
    {
        /// <summary>
        /// 出品单的菜品状态（打印出品单时的 dishStatus，默认 0）
        /// </summary>
        public enum orderStatus
        {
            /// <summary>
            /// 结账
            /// </summary>
            Settle = 0,
        }

        /// <summary>
        /// 桌台占用状态（PosTableControl.TableStatus 为 1 时占用）
        /// </summary>
        public enum tableStatus
        {
            /// <summary>
            /// 占用
            /// </summary>
            Occupied = 1,
        }
    }
}
