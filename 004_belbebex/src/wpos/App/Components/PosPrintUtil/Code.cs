namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 打印设备用到的取值
    /// </summary>
    public static class Code
    {
        /// <summary>
        /// 打印机连接状态(Printer.connect_state)
        /// </summary>
        public enum PrintState
        {
            /// <summary>
            /// 未连接
            /// </summary>
            Offline = 0,
            /// <summary>
            /// 已连接
            /// </summary>
            Online = 1,
        }

        /// <summary>
        /// 收银端本地库
        /// </summary>
        public static class Terminal
        {
            /// <summary>
            /// 打印机等基础资料所在的收银库(ReadAllOpt.GetConnectionNew 的库类型 0)
            /// </summary>
            public const int DBConnect = 0;
        }
    }
}
