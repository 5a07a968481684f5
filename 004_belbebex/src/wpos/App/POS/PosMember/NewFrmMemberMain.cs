/*
 * Hosts the member menu page, a grid of image buttons whose clicks open member archive or member
 * type dialogs. Both working handlers check the current login's options in the same order. Offline
 * mode shows a text notice, and a missing cloud connection shows a confirm dialog. Only when both
 * checks pass does the handler open its dialog maximized and modal over the containing form. Any
 * exception in a handler is logged, not rethrown. Construction and Load only log diagnostic
 * details.
 */
using System;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosMember
{
    public partial class NewFrmMemberMain : BaseUC
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmMemberMain));

        public NewFrmMemberMain()
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is a static Control property, so setting it makes
            // cross-thread access throw InvalidOperationException for every control, not just this
            // one.
            CheckForIllegalCrossThreadCalls = true;
            // Logs "0" when no window handle exists yet, because reading Handle would force one to
            // be created.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        private void NewFrmMemberMain_Load(object sender, EventArgs e)
        {
            _log.Debug("Form Load, Parent=" + (Parent == null ? "NULL" : Parent.GetType().ToString()));
        }

        //会员档案
        private void memTitle_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "离线模式无法进行此操作");
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    var tips = "不能查看会员档案，云服务访问异常，请检查！";
                    var confirm = new FrmNewConfirmDialog(true, true, false);
                    confirm.SetInit(tips, false, false);
                    confirm.ShowDialog(FindForm());
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed explicitly once the user dismisses it.
                    confirm.Dispose();
                    return;
                }
                using (var form = new NewFrmMemberListView())
                {
                    form.WindowState = FormWindowState.Maximized;
                    form.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击会员档案页面失败", ex);
            }
        }

        //会员类型
        private void memGradeTitle_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "离线模式无法进行此操作");
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    var tips = "不能查看会员类型，云服务访问异常，请检查！";
                    var confirm = new FrmNewConfirmDialog(true, true, false);
                    confirm.SetInit(tips, false, false);
                    confirm.ShowDialog(FindForm());
                    confirm.Dispose();
                    return;
                }
                using (var form = new NewFrmMemberGradeListView())
                {
                    // SetInit runs before ShowDialog so the dialog is prepared before it appears
                    // and blocks this handler.
                    form.SetInit();
                    form.WindowState = FormWindowState.Maximized;
                    form.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击会员类型页面失败", ex);
            }
        }

        private void memSetting_Click(object sender, EventArgs e)
        {

        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which makes Windows paint this control and its
                // children double-buffered, bottom to top, to reduce flicker among the image
                // buttons.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
