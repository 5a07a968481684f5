/*
 * Shows WinForms confirmation dialogs and manages one shared loading window. The static dialog
 * helpers build a FrmNewConfirmDialog, copy TopMost from an owner Form, show it modally and
 * dispose it on return. The lazily created singleton keeps at most one FrmLoading in _loadingForm,
 * guarded by _loadingLocker. LoadingShow reuses that window for the same owner and refuses a
 * different owner while it is open. LoadingClose disposes the window and clears the field so the
 * next show starts fresh. The active-form lookups map the Win32 active window handle onto
 * Application.OpenForms.
 */
using log4net;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.FrmCommonUtil
{
    public class FrmHelper
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmHelper));
        /// <summary>
        /// _locker guards only the creation of the singleton; _loadingLocker serializes every read
        /// and write of _loadingForm.
        /// </summary>
        private static readonly object _locker = new object();
        private static readonly object _loadingLocker = new object();
        /// <summary>
        /// Returns the active window attached to the calling thread's message queue, or zero when
        /// there is none.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetActiveWindow", CharSet = CharSet.Auto)]
        private static extern IntPtr GetActiveWindow();

        /// <summary>
        /// TopMost is inherited only when the owner is a Form; any other IWin32Window leaves the
        /// dialog at normal z-order.
        /// </summary>
        public static void ShowOkDialog(IWin32Window owner, String message = "", bool autoScroll = false)
        {
            using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false))
            {
                var frm = owner as Form;
                if (frm != null && frm.TopMost)
                {
                    //当原始窗口处于bTopMost时，将Frm设为TopMost
                    dlg.TopMost = true;
                }
                dlg.SetInit(message, false, autoScroll);
                dlg.ShowDialog(owner);
            }
        }


        /// <summary>
        /// The DialogResult is read before the using block disposes the dialog.
        /// </summary>
        public static DialogResult ShowCancelOkDialog(IWin32Window owner, String message = "")
        {
            using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false))
            {
                var frm = owner as Form;
                if (frm != null && frm.TopMost)
                {
                    //当原始窗口处于bTopMost时，将Frm设为TopMost
                    dlg.TopMost = true;
                }
                dlg.SetInit(message, "提示", "确定", "取消", true, false, false, false, 10); //倒计时长度强制转到初始化值
                dlg.ShowCancelAndOk("取消", "确认");
                return dlg.ShowDialog(owner);
            }
        }
        public static DialogResult ShowGoCloseDialog(IWin32Window owner, String message, int top = 0, int left = 0)
        {
            using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false))
            {
                var frm = owner as Form;
                if (frm != null && frm.TopMost)
                {
                    //当原始窗口处于bTopMost时，将Frm设为TopMost
                    dlg.TopMost = true;
                }
                dlg.SetInit(message, "库存预警", "去处理", "关闭", true, false, false, false, 10); //倒计时长度强制转到初始化值
                // The location is assigned only when a coordinate is nonzero, so (0,0) keeps the
                // default position; top=0, left=200 gives x=200, y=0.
                if (top != 0 || left != 0)
                {
                    dlg.Location = new System.Drawing.Point(left, top);
                }
                return dlg.ShowDialog(owner);
            }
        }
        /// <summary>
        /// 请使用 GetInstance
        /// </summary>
        private FrmHelper() { }
        /// <summary>
        /// 获取 FrmHelper 对象
        /// </summary>
        public static FrmHelper GetInstance()
        {
            // Double-checked locking: once set, the instance is returned without locking, and the
            // second check under the lock stops two racing threads from building two objects.
            if (_instance != null) return _instance;
            lock (_locker)
            {
                if (_instance == null)
                {
                    FrmHelper tmpObject = new FrmHelper();
                    // The barrier keeps construction complete before the reference is published,
                    // so an unlocked reader never sees a half-built object.
                    Thread.MemoryBarrier();//确保指令顺序
                    _instance = tmpObject;
                }
            }
            return _instance;
        }
        /// <summary>
        /// FrmHelper 实例对象（单例模式）
        /// </summary>
        private static FrmHelper _instance;

        /// <summary>
        /// 正在使用的 FrmLoading 窗体
        /// </summary>
        private FrmLoading _loadingForm;
        /// <summary>
        /// 打开 Loading 窗体，并设置文字
        /// </summary>
        /// <param name="text">要设置的文字</param>
        public void LoadingShow(Form ownerForm, String text, bool showCancelButton = false, Action cancelAction = null)
        {
            lock (_loadingLocker)
            {
                if (ownerForm == null)
                {
                    _log.Error("Owner cannot be null");
                    return;
                }

                if (ownerForm.IsDisposed || !ownerForm.IsHandleCreated)
                {
                    _log.Error($"Owner with type of {ownerForm.GetType()} is disposed, or has no handle");
                    return;
                }

                // The call must come from the owner's UI thread; a call from another thread is
                // logged and dropped rather than marshalled.
                if (ownerForm.InvokeRequired)
                {
                    _log.Error("发现在线程中调用 LoadingShow");
                    return;
                }

                //loadingForm 已存在：
                if (_loadingForm?.Owner != null && _loadingForm.Owner.IsHandleCreated)
                {
                    // A loading window still owned by a different live form blocks the request
                    // with a desktop-only error box and leaves the old window shown; the same
                    // owner handle falls through and reuses it.
                    if (!ownerForm.Handle.Equals(_loadingForm.Owner.Handle))
                    {
                        _log.Error($"{ownerForm.GetType()} 要求显示 loading，但是上一个 loading 窗体未关闭，其 owner handle 是 {_loadingForm.Owner.Handle}");
                        MessageBox.Show("程序执行异常，上一个 loading 窗体未关闭！", "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                        return;
                    }
                }
                //loadingForm 不存在：
                if (_loadingForm == null)
                {
                    // The form is created only when none exists, so an existing one keeps its
                    // first owner and only its text and cancel settings change.
                    _loadingForm = new FrmLoading();
                    _loadingForm.Owner = ownerForm;
                }
                _loadingForm.LoadingText = text;
                _loadingForm.Show(showCancelButton, cancelAction);
            }
        }

        /// <summary>
        /// 关闭已经显示出来的 FrmLoading，若当前没有显示出来的 Loading，则什么也不做
        /// </summary>
        public void LoadingClose()
        {
            lock (_loadingLocker)
            {
                if (_loadingForm == null) return;

                //当前 loading 窗体允许关闭，那么关闭它
                if (!_loadingForm.IsDisposed)
                {
                    // A cross-thread call is only logged here; Close and Dispose still run on the
                    // calling thread.
                    if (_loadingForm.InvokeRequired)
                    {
                        _log.Error("发现在线程中调用 LoadingClose");
                    }

                    _loadingForm.Close();
                    _loadingForm.Dispose();
                }

                // The field is cleared even if the form was already disposed, so the next
                // LoadingShow builds a new one.
                _loadingForm = null;
            }
        }

        public static Form GetActiveTopLevelForm()
        {
            Form form = GetActiveForm();
            // Climbs ParentForm links from the active form to the first top-level form; the result
            // is null if no open form is active.
            while (form != null && !form.TopLevel)
                form = form.ParentForm;
            return form;
        }

        public static Form GetActiveForm()
        {
            return GetFormFromHandle(GetActiveWindow());
        }

        public static Form GetActiveDialog()
        {
            // Returns the first open form in OpenForms order that is visible and modal and has a
            // handle, or null if none.
            return Application.OpenForms.OfType<Form>().FirstOrDefault(form => !form.IsDisposed && form.IsHandleCreated && form.Visible && form.Modal);
        }

        private static Form GetFormFromHandle(IntPtr hWnd)
        {
            // Reading Handle creates a handle for any open form that has none; a zero or unknown
            // hWnd gives null.
            return Application.OpenForms.OfType<Form>().FirstOrDefault(form => form.Handle == hWnd);
        }

        public static DialogResult ShowDialog(Form dialog)
        {
            // The method takes ownership: the passed form is disposed on return, so callers must
            // not reuse it.
            using (dialog)
            {
                // With no active top-level form the owner is null and the dialog shows unowned,
                // without inheriting TopMost.
                dialog.Owner = GetActiveTopLevelForm();
                if (dialog.Owner != null && dialog.Owner.TopMost)
                {
                    //当原始窗口处于bTopMost时，将Frm设为TopMost
                    dialog.TopMost = true;
                }
                dialog.ShowInTaskbar = false;
                return dialog.ShowDialog();
            }
        }
    }

    /// <summary>
    /// 以窗体为所属窗体弹出提示框的写法（owner.ShowOkDialog(...)），转到 FrmHelper 的同名方法
    /// </summary>
    public static class FrmHelperExtensions
    {
        public static void ShowOkDialog(this IWin32Window owner, String message = "", bool autoScroll = false)
        {
            FrmHelper.ShowOkDialog(owner, message, autoScroll);
        }

        public static DialogResult ShowCancelOkDialog(this IWin32Window owner, String message = "")
        {
            return FrmHelper.ShowCancelOkDialog(owner, message);
        }
    }
}
