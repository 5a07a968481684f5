namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    /// <summary>
    /// 桌台相关的状态
    /// </summary>
    public class TableStatus
    {
        /// <summary>
        /// 出品单的菜品状态（PayOut 与打印出品单时的 dishStatus：0 落单，1 起菜，3 等叫）
        /// </summary>
        public enum orderStatus
        {
            /// <summary>
            /// 结账（起菜：结账与起菜按钮都以 1 保存、打印待起菜的菜品）
            /// </summary>
            Settle = 1,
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
