/*
 * Collects the old, new and confirmation passwords in a borderless, themed dialog. Pressing Enter
 * runs UserLogin, which checks the fields in order and verifies the old password through
 * FrmGrantController. LoginBase then asks the server to reset the password and, only if the server
 * does not report failure, updates the local record before closing the form. The controller is
 * created in the Load handler, so UserLogin depends on Load having run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using belbebex.wpos.App.Components.PosTrade.Controller;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.ui.metro;
using belbebex.pos.ui.UserControls;
using Convert = System.Convert;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public sealed partial class FrmNewChangePwd : BaseCornerForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewChangePwd));
        private FrmGrantController _frmGrantController;
        private FrmGrantBc _frmGrantBc;
        private SampleInputDialogTheme _themeInfo;

        public FrmNewChangePwd()
        {
            InitializeComponent();
            // This property is static on Control, so setting it makes cross-thread control access
            // throw for the whole process, not just this form.
            CheckForIllegalCrossThreadCalls = true;
            // With no window border, dragging the title label is the only way to move the dialog.
            this.moveFormLabel1.MoveLoactionEvent += point => { this.Location = point; };
            BackColor = Color.FromArgb(35, 41, 57);
            // This is a fallback value; OnLoad replaces it with the theme resolved for this
            // specific form.
            _themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);//获取当前主题默认值
        }

        /// <summary>
        /// SetTheme runs before base.OnLoad, which raises Load, so the theme is already applied
        /// when FrmNewChangePwd_Load runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _themeInfo = Theme.SampleInputDialogThemeInfoOf(this); //获取当前form的主题值
            SetTheme();
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                this.ResizeForm();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 初始化主题值
        /// </summary>
        private void SetTheme()
        {
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                BackgroundImage = _themeInfo.BackImg;
                BackColor = _themeInfo.AroundColor;
                moveFormLabel1.BackColor = _themeInfo.BackColor;
                lbltitile.BackColor = _themeInfo.BackColor;
                lbltitile.ForeColor = _themeInfo.TxtTitleColor;
                txtOldPwd.ForeColor = _themeInfo.ForeColorInput;
                txtNewPwd.ForeColor = _themeInfo.ForeColorInput;
                txtpwdSencond.ForeColor = _themeInfo.ForeColorInput;
                metroPanel1.BackColor = _themeInfo.ContentBackColor;
            }
        }

        private void Alert(string messageList)
        {
            // ShowDialog does not dispose the dialog, so it is disposed explicitly once the user
            // closes it.
            FrmNewConfirmDialog f = new FrmNewConfirmDialog(true, true, false);
            f.SetInit(messageList, false, false);
            f.ShowDialog(this);
            f.Dispose();
        }

        private void FrmNewChangePwd_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());

            _frmGrantBc = new FrmGrantBc();
            _frmGrantController = new FrmGrantController(_frmGrantBc);
            Activate();
            
            txtNewPwd.Focus();
        }

        /// <summary>
        /// KeyPreview is enabled, so the form sees Escape and Enter before the focused text box
        /// does.
        /// </summary>
        private void FrmGrant_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                UserLogin();
            }
        }

        private void UserLogin()
        {
            if (string.IsNullOrEmpty(txtOldPwd.Text))
            {
                Alert("请输入旧密码");
                txtOldPwd.Focus();
                return;
            }
            // The old password is checked before the new fields, so a wrong old password is
            // reported even if the new fields are empty. A null result means no employee matches
            // that password.
            PosEmployee posEmployee = _frmGrantController.CheckUser(txtOldPwd.Text);
            if (posEmployee == null)
            {
                Alert("旧密码不正确，请重新输入");
                return;
            }
            if (string.IsNullOrEmpty(txtNewPwd.Text))
            {
                Alert("请输入新密码");
                txtNewPwd.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtpwdSencond.Text))
            {

                Alert("请输入确认密码");
                txtpwdSencond.Focus();
                return;
            }
            if (!txtNewPwd.Text.Equals(txtpwdSencond.Text))
            {

                Alert("新密码不一致，请重新输入");
                txtpwdSencond.Focus();
                return;
            }
            LoginBase(posEmployee);
        }


        private void LoginBase(PosEmployee posEmployee)
        {
            // The userid is converted to an int and then concatenated with an empty string, so the
            // server receives it as a string.
            JObject json = JsonUtil.JsonToJObject(PosApi.ResetPassword(txtOldPwd.Text,txtNewPwd.Text, Convert.ToInt32(posEmployee.userid)+""));
            // The back office answers "result"/"message"; a failed call answers "Result"/"Message"
            // (PosService.FormatErrorJson), so both are read whatever the case.
            if ("FAILURE".Equals((string)json.GetValue("result", StringComparison.OrdinalIgnoreCase)))
            {
                Alert("更新失败 ：" + (string)json.GetValue("message", StringComparison.OrdinalIgnoreCase));
                return;
            }
            try
            {
                // This runs only after the server has accepted the reset. If it fails, the server
                // password has already changed.
                _frmGrantController.ChangePwd(txtNewPwd.Text, posEmployee.localid);
            }
            catch (Exception ex)
            {
                _log.Error("本地密码更新失败", ex);
                Alert("更新失败");
                return;
            }
            Alert("修改成功");
            this.Close();
        }

        private void keyBoardWidget1_CancelButtonClicked(object sender, EventArgs e)
        {
            // Setting Cancel lets a caller using ShowDialog tell a cancel apart from a successful
            // change.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
