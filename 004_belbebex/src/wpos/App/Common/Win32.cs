using System.Runtime.InteropServices;
using belbebex.wpos.App.Components.PosPrintUtil;

namespace belbebex.wpos.App.Common
{
    /// <summary>
    /// Windows API 调用：设置本机时间（心跳校时）和窗口消息编号。
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// 窗口消息
        /// </summary>
        public enum Msgs
        {
            WM_ERASEBKGND = 0x0014
        }

        /// <summary>
        /// 设置本机时间（本地时区），成功返回 true
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool SetLocalTime(ref SYSTEMTIME time);
    }
}
