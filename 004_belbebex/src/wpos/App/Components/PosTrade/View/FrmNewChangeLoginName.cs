/*
 * Lets the logged-in cashier change their own name in a borderless dialog. On load it shows the
 * session's cashier code and name; on confirm it checks the typed name, looks up the employee,
 * asks the server to reset the login name, then updates the local record and the in-memory
 * session. Theme data resolved in OnLoad sets the initial look and the hover images of both
 * buttons.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    ///  修改登陆姓名
    /// </summary>
    public sealed partial class FrmNewChangeLoginName : pos.ui.Forms.BaseCornerForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewChangeLoginName));
        FrmGrantController _frmGrantController;
        FrmGrantBc _frmGrantBc;
        public FrmNewChangeLoginName()
        {
            InitializeComponent();
            // This is a static setting, so it governs cross-thread checks for every control in the
            // process, not just this form.
            CheckForIllegalCrossThreadCalls = true;
            // The form has no border, so it is moved by dragging the title label, which reports
            // the new location for the form to adopt.
            moveFormLabel1.MoveLoactionEvent += (Point x) => Location = x;

            BackColor = Color.FromArgb(35, 41, 57);
            _themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
        }

        SampleInputDialogTheme _themeInfo;
        protected override void OnLoad(EventArgs e)
        {
            // Replaces the theme fetched in the constructor. It is applied before base.OnLoad, so
            // the Load handler already sees themed controls; with a default theme the designer
            // images and colours stay.
            _themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            SetTheme();
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
                ResizeForm();
            base.OnLoad(e);
        }

        /// <summary>
        /// 主题设置
        /// </summary>
        void SetTheme()
        {
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                BackgroundImage = _themeInfo.BackImg;
                BackColor = _themeInfo.AroundColor;
                moveFormLabel1.BackColor = _themeInfo.BackColor;
                lbltitile.BackColor = _themeInfo.BackColor;
                lbltitile.ForeColor = _themeInfo.TxtTitleColor;
                metroPanel2.BackColor = _themeInfo.ContentBackColor;
                btnCancel.BackgroundImage = _themeInfo.ImgCancel;
                btnOk.BackgroundImage = _themeInfo.ImgOk;
            }
        }
        private void FrmNewChangeLoginName_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, this.Handle.ToString(),
                this.Owner == null ? "NULL" : this.Owner.GetType().ToString());

            // The cashier code shown here is also the key used to look up the employee on confirm.
            labLoginNumber.Text = CurrUserLogin.CurrentUserRight.CashierCode;
            labLoginName.Text = CurrUserLogin.CurrentUserRight.CashierName;

            // The controller is created here rather than in the constructor, so BtnOk_Click,
            // whether clicked or reached through Enter, relies on Load having run.
            _frmGrantBc = new FrmGrantBc();
            _frmGrantController = new FrmGrantController(_frmGrantBc);           
            Activate();
            txtname.Focus();
        }

        
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Only null or empty text is rejected, so a name made of spaces still goes to the
            // server.
            if (string.IsNullOrEmpty(txtname.Text))
            {
                Alert("姓名不能为空");
                return;
            }

            PosEmployee EMP = _frmGrantController.QueryUser(CurrUserLogin.CurrentUserRight.CashierCode);

            if (EMP == null)
            {
                Alert("员工不可为空");
                return;
            }

            // The server is keyed by the employee id converted to an integer, not by the cashier
            // code; only a "result" of "FAILURE" stops the flow (read whatever the case, so that a
            // failed call's "Result" from PosService.FormatErrorJson counts), so any other reply
            // counts as success.
            var Result = JsonUtil.JsonToJObject(PosApi.ResetLoginName(Convert.ToInt32(EMP.id).ToString(), this.txtname.Text));
            
            if ("FAILURE".Equals((string)Result.GetValue("result", StringComparison.OrdinalIgnoreCase)))
            {
                Alert("更新失败 ：" + (string)Result.GetValue("message", StringComparison.OrdinalIgnoreCase));
                return;
            }

            // The local record changes only after the server has not reported FAILURE, and it is
            // keyed by the employee's localid rather than its id.
            _frmGrantController.ChangeUserName(this.txtname.Text, EMP.localid);
            
            //弹出提示框
            Alert("修改成功");
            // This runs after the modal success alert is dismissed, so the session name is updated
            // just before the form closes.
            CurrUserLogin.CurrentUserRight.CashierName = this.txtname.Text;
            Close();
        }

        private void Alert(String messageList)
        {
            string Message = messageList;
            // The dialog is modal over this form and disposed once dismissed, so each alert pauses
            // the calling handler until the user closes it.
            FrmNewConfirmDialog f = new FrmNewConfirmDialog(true,true,false);
            f.SetInit(Message, false, false);
            f.ShowDialog(this);
            f.Dispose();
        }

        private void Btn_MouseMove(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            // Only btnCancel is wired to this handler, so it always uses the cancel images.
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
                btn.BackgroundImage = _themeInfo.ImgCancel_Move;
            else
                btn.BackgroundImage = Properties.Resources.新版取消按钮点击;
        }
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
                btn.BackgroundImage = _themeInfo.ImgCancel;
            else
                btn.BackgroundImage = Properties.Resources.新版取消按钮默认;
        }
        /// <summary>
        /// This swaps the image only when a non-default theme has been resolved; otherwise the
        /// button keeps its designer image.
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
                (sender as ImageButton).BackgroundImage = _themeInfo.ImgOk_Move;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
                (sender as ImageButton).BackgroundImage = _themeInfo.ImgOk;
        }

        private void FrmNewChangeLoginName_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while the name box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                BtnOk_Click(this, EventArgs.Empty);
            }
        }
    }
}
