using System.Windows.Forms;
using log4net;

namespace belbebex.pos.ui.Forms
{
    /// <summary>
    /// 弹出提示的公共入口：用只有“确定”按钮的确认框(FrmNewConfirmDialog)显示一段文字
    /// </summary>
    public static class WindowsControl
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(WindowsControl));

        /// <summary>
        /// 主窗体：没有指定所属窗体时提示框挂在它上面，后台线程也通过它回到界面线程
        /// </summary>
        public static Form Main { get; set; }

        /// <summary>
        /// 为 true 时每条提示都写日志
        /// </summary>
        public static bool Trace { get; set; }

        /// <summary>
        /// 以主窗体为所属窗体显示提示
        /// </summary>
        public static void ShowTextWindows(string message)
        {
            ShowTextWindows(Main, message);
        }

        /// <summary>
        /// 显示提示，等收银员点“确定”后返回；所属窗体在别的线程创建时切到它的线程显示
        /// </summary>
        public static void ShowTextWindows(this IWin32Window owner, string message)
        {
            Control ownerControl = owner as Control;
            if (ownerControl != null && !ownerControl.IsDisposed && ownerControl.InvokeRequired)
            {
                ownerControl.Invoke(new MethodInvoker(() => ShowTextWindows(owner, message)));
                return;
            }
            if (Trace)
            {
                _log.InfoFormat("提示：{0}", message);
            }
            using (FrmNewConfirmDialog dialog = new FrmNewConfirmDialog())
            {
                dialog.SetInit(message, false);
                if (ownerControl != null && !ownerControl.IsDisposed && ownerControl.IsHandleCreated)
                {
                    dialog.ShowDialog(owner);
                }
                else
                {
                    dialog.ShowDialog();
                }
            }
        }
    }
}
