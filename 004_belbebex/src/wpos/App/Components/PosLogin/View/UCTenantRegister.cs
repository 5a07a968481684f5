/*
 * Hosts the tenant registration form: it collects the typed fields into a shared view model,
 * checks them, and on success sends them to the registration service and hands the response to a
 * callback. The view model also holds the current picture verification code (set on load, on image
 * click and after a wrong entry) and the business and industry values, which only the business
 * picker sets. SetViewModelInfo must run before CheckForm, because CheckForm reads only the view
 * model. A System.Timers.Timer, together with currSeconds, drives the SMS button countdown;
 * StartCountDown creates it, timer_Elapsed ends it, and DoBeforeClose stops it early.
 */
using log4net;
using belbebex.core.extension;
using belbebex.pos;
using belbebex.pos.extension;
using belbebex.pos.models;
using belbebex.pos.product;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosLogin.Model;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    public partial class UCTenantRegister : ControlBase
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(UCTenantRegister));
        private readonly TenantRegisterService service;
        private readonly TenantRegisterViewModel viewModel;
        /// <summary>
        /// Holds the last registration response so that it can be handed to
        /// AfterRegisterTenantAction.
        /// </summary>
        private RegisterTenantResponseModel registerResponseModel;

        /// <summary>
        /// Invoked only after a successful registration; if nothing is subscribed, the success
        /// branch is skipped and an error window shows ErrMsg instead.
        /// </summary>
        public Action<RegisterTenantResponseModel> AfterRegisterTenantAction;

        /// <summary>
        /// Number of timer ticks before the SMS button is enabled again; with the one-second
        /// interval used by StartCountDown this is 120 seconds.
        /// </summary>
        private readonly int stopSeconds = 120;//表示2分钟
        private System.Timers.Timer timer;
        /// <summary>
        /// Ticks counted in the current countdown; it is set back to 0 only when it reaches
        /// stopSeconds inside timer_Elapsed.
        /// </summary>
        private int currSeconds;

        #region 构造方法
        public UCTenantRegister()
        {
            InitializeComponent();
            // With this set, touching a control from a non-UI thread throws, so the timer callback
            // updates the button through InvokeAndClose.
            CheckForIllegalCrossThreadCalls = true;

            // In the designer, service and viewModel stay null; the Load handler makes the same
            // check, so it never touches them there.
            if (Theme.IsDesignMode(this))
            {
                return;
            }
            service = new TenantRegisterService();
            viewModel = new TenantRegisterViewModel();
            lblUserAgreement.Text = "《" + POSInformation.ApplicationName + "用户协议》";

            // A configured OEM code is put into the invitation box and locked, so SetViewModelInfo
            // later sends it as InviteCode.
            if (!string.IsNullOrWhiteSpace(POSInformation.OEMCode))
            {
                this.txtInvitationCode.Text = POSInformation.OEMCode;
                this.txtInvitationCode.ReadOnly = true;
            }
        }
        #endregion

        private void lblSelect_Click(object sender, EventArgs e)
        {
            // The list is fetched again on every click; a null or empty result shows a notice
            // dialog instead of the picker.
            List<BusinessViewModel> businessList = service.GetBusinessData();
            if (businessList != null && businessList.Count > 0)
            {
                FrmSelectBusiness selectFrm = new FrmSelectBusiness(businessList);
                // Preselects the current choice in the picker; on the first open Business and
                // Industry have not yet been set.
                selectFrm.NeedSelectedBusinessInfoModel = new BusinessInfo()
                {
                    Business = viewModel.Business.Obj2Int(),
                    Value = viewModel.Industry
                };
                // The view model changes only on OK with a non-null result, so cancelling keeps
                // the earlier choice; CheckForm needs both Business (the parent value) and
                // Industry.
                if (selectFrm.ShowDialog(this.FindForm()) == DialogResult.OK && selectFrm.ReturnModel != null)
                {
                    this.txtBusinessName.Text = selectFrm.ReturnModel.Name;
                    viewModel.Business = selectFrm.ReturnModel.ParentValue;
                    viewModel.Industry = selectFrm.ReturnModel.Value;
                }
            }
            else
            {
                FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                confirmDialog.SetInit("未查询到业态信息", false, false);
                confirmDialog.ShowDialog(this.FindForm());
            }
        }

        private void lblUserAgreement_Click(object sender, EventArgs e)
        {
            // The configured link is the fallback; when it is blank nothing opens, even if server
            // content exists.
            string link = POSInformation.UserProtocolLinks;
            if (string.IsNullOrWhiteSpace(link))
            {
                return;
            }

            var contents = GetUserProtocol();

            if (contents != null)
            {
                // Takes the first protocol entry whose title contains the service agreement text;
                // its non-blank ContentContent replaces the fallback link.
                var model = contents.FirstOrDefault(upc => upc.Title.Contains("用户服务协议"));

                if (!string.IsNullOrWhiteSpace(model?.ContentContent))
                {
                    link = model.ContentContent;
                }
            }

            // The resulting string is handed to the shell to open.
            Process.Start(link);
        }

        private UserProtocol.Content[] GetUserProtocol()
        {
            // Returns content only when the call succeeds, data is present and the two version
            // fields differ; in every other case it returns null, and the caller keeps the
            // configured link.
            var res = PosApi.GetUserProtocol();
            if (res.IsSuccess && res.Data != null)
            {
                var data = res.Data;
                if (data.UserProtocolVersion != data.ProtocolVersion && data.Content != null)
                {
                    return data?.Content;
                }
            }

            return null;
        }

        #region 注册功能
        private void btnRegister_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击了注册商户按钮");
                // Copies the text boxes into the view model first, because CheckForm and
                // RegisterTenant read only the view model.
                SetViewModelInfo();
                string checkResult = CheckForm();
                if (string.IsNullOrEmpty(checkResult))
                {
                    registerResponseModel = service.RegisterTenant(viewModel);
                    // Success needs IsSuccess, an empty ErrMsg and a subscriber; if any one is
                    // missing, ErrMsg is shown.
                    if (registerResponseModel.IsSuccess && string.IsNullOrEmpty(registerResponseModel.ErrMsg) && this.AfterRegisterTenantAction != null)
                    {
                        // Stops any running countdown and restores the SMS button before the
                        // control hides itself.
                        this.DoBeforeClose();
                        this.Visible = false;
                        _log.Info("商户注册成功！");
                        this.AfterRegisterTenantAction(registerResponseModel);
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), registerResponseModel.ErrMsg);
                    }
                }
                else
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), checkResult);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the user sees no message.
                _log.Error("注册商户异常", ex);
            }
        }

        private void DoBeforeClose()
        {
            // Without a timer there is nothing to stop, and the button text is left unchanged.
            // currSeconds is not reset here.
            if (this.timer != null)
            {
                this.timer.Enabled = false;
                this.timer.Stop();
                SetControlEnabled(btnSendShortMsgVerificationCode, true);
                this.btnSendShortMsgVerificationCode.Text = "发送验证码";
            }
        }

        /// <summary>
        /// 检查输入信息是否符合注册规则
        /// </summary>
        /// <returns></returns>
        private string CheckForm()
        {
            string checkResult = string.Empty;
            // The checks run in a fixed order; the first failure returns its message and usually
            // focuses its field; an empty string means every check passed.
            if (!viewModel.ConsentAgreement)
            {
                checkResult = "请阅读并同意《" + POSInformation.ApplicationName + "用户协议》";
                return checkResult;
            }
            if (string.IsNullOrEmpty(viewModel.PhoneNumber))
            {
                checkResult = "请输入手机号";
                this.txtPhoneNumber.Focus();
                return checkResult;
            }
            if (!service.IsMatchPhoneNumber(viewModel.PhoneNumber))
            {
                checkResult = "请输入正确的手机号";
                this.txtPhoneNumber.Focus();
                this.txtPhoneNumber.SelectAll();
                return checkResult;
            }
            if (string.IsNullOrEmpty(viewModel.Linkman))
            {
                checkResult = "请输入联系人";
                this.txtUserName.Focus();
                return checkResult;
            }
            if (viewModel.Linkman.Contains("&"))
            {
                checkResult = "禁止输入非法字符&&";
                this.txtUserName.Focus();
                return checkResult;
            }
            // Allows 8 to 20 letters and digits, but not all digits or all letters: "abc12345"
            // passes, "12345678" and "abcdefgh" fail, and "abc123" is too short.
            Regex regex = new Regex(@"^(?![0-9]+$)(?![a-zA-Z]+$)[0-9A-Za-z]{8,20}$");
            if (!regex.IsMatch(viewModel.Password))
            {
                checkResult = "请输入正确格式的密码(包含数字和字母的8~20位密码)";
                this.txtPassword.Focus();
                return checkResult;
            }
            if (viewModel.ConfirmPassword != viewModel.Password)
            {
                checkResult = "两次密码输入不一致";
                this.txtPasswordAgain.Focus();
                return checkResult;
            }
            if (string.IsNullOrEmpty(viewModel.Name))
            {
                checkResult = "请输入店名";
                this.txtTenantName.Focus();
                return checkResult;
            }
            // The business box is read-only, so these values come only from the picker in
            // lblSelect_Click.
            if (string.IsNullOrEmpty(viewModel.Business) || string.IsNullOrEmpty(viewModel.Industry))
            {
                checkResult = "请选择行业";
                return checkResult;
            }
            if (string.IsNullOrEmpty(viewModel.InputPicVerificationCode))
            {
                checkResult = "请输入图片验证码";
                this.txtPicVerificationCode.Focus();
                return checkResult;
            }
            // A wrong entry draws a new code and image, so the next attempt must match the new
            // picture.
            if (viewModel.InputPicVerificationCode != viewModel.GeneratePicVerificationCode)
            {
                checkResult = "验证码输入错误";
                List<int> randomList = service.GenerateRandomList();
                this.picBoxVerificationCode.Image = service.GeneratePicVerificationCode(randomList, picBoxVerificationCode.Size);
                viewModel.GeneratePicVerificationCode = string.Join("", randomList);
                this.txtPicVerificationCode.Focus();
                this.txtPicVerificationCode.SelectAll();
                return checkResult;
            }
            // The SMS code is checked only for being non-empty; it is sent to the service as
            // AuthCode.
            if (string.IsNullOrEmpty(viewModel.AuthCode))
            {
                checkResult = "请输入短信验证码";
                this.txtShortMsgVerificationCode.Focus();
                return checkResult;
            }

            return checkResult;
        }

        /// <summary>
        /// 将界面填写的数据放到ViewModel中
        /// </summary>
        private void SetViewModelInfo()
        {
            viewModel.PhoneNumber = this.txtPhoneNumber.Text;
            viewModel.Linkman = this.txtUserName.Text;
            viewModel.Password = this.txtPassword.Text;
            viewModel.InviteCode = this.txtInvitationCode.Text;
            viewModel.ConfirmPassword = this.txtPasswordAgain.Text;
            viewModel.InputPicVerificationCode = this.txtPicVerificationCode.Text;
            viewModel.Name = this.txtTenantName.Text;
            viewModel.AuthCode = this.txtShortMsgVerificationCode.Text;
            viewModel.ConsentAgreement = this.radioBoxConsentAgreement.IsChecked;
        }
        #endregion

        internal void GetFocusPhoneNumber()
        {
            this.txtPhoneNumber.Focus();
        }

        private void btnGetShortMsgVerificationCode_BtnClick(object sender, EventArgs e)
        {
            // Reads the trimmed text box directly, so this works before any registration attempt
            // has filled the view model.
            if (string.IsNullOrEmpty(this.txtPhoneNumber.Text.Trim()))
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "请输入手机号");
                this.txtPhoneNumber.Focus();
                return;
            }
            if (service.IsMatchPhoneNumber(this.txtPhoneNumber.Text.Trim()))
            {
                // An empty result means the message was sent; any other text is shown as the
                // error.
                string resultMsg = service.SendShortMsgVerificationCode(this.txtPhoneNumber.Text.Trim());
                if (!string.IsNullOrEmpty(resultMsg))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), resultMsg);
                }
                else
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "验证码已发送");
                    this.txtShortMsgVerificationCode.Focus();
                    // An interval of 1 gives a 1000 ms timer, one tick per countdown second.
                    StartCountDown(1);
                }
            }
            else
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "请输入正确格式的手机号");
                this.txtPhoneNumber.Focus();
                this.txtPhoneNumber.SelectAll();
            }

        }

        #region 发送验证码相关
        private void StartCountDown(int interval)
        {
            // Any earlier timer is unhooked and disposed first, so only one countdown ticks at a
            // time.
            if (timer != null)
            {
                timer.Stop();
                timer.Elapsed -= timer_Elapsed;
                timer.Dispose();
                timer = null;
            }
            SetControlEnabled(btnSendShortMsgVerificationCode, false);
            // The interval is given in milliseconds, hence the multiplication by 1000.
            timer = new System.Timers.Timer(interval * 1000);
            timer.AutoReset = true;
            timer.Enabled = true;
            timer.Elapsed += timer_Elapsed;
            timer.Start();
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Example: ticks 1 to 120 raise currSeconds to 120 and show 119 down to 0 seconds;
                // the 121st tick finds 120, resets to 0, re-enables the button and disposes the
                // timer.
                if (currSeconds == stopSeconds)
                {
                    currSeconds = 0;
                    this.btnSendShortMsgVerificationCode.InvokeAndClose(new Action(() =>
                    {
                        SetControlEnabled(btnSendShortMsgVerificationCode, true);
                        btnSendShortMsgVerificationCode.Text = "发送验证码";
                    }));

                    if (timer != null)
                    {
                        timer.Stop();
                        timer.Elapsed -= timer_Elapsed;
                        timer.Dispose();
                        timer = null;
                    }
                    return;
                }

                ++currSeconds;
                this.btnSendShortMsgVerificationCode.InvokeAndClose(new Action(() =>
                {
                    // stopSeconds minus currSeconds gives the seconds left, e.g. 120 - 1 = 119
                    // after the first tick.
                    this.btnSendShortMsgVerificationCode.Text = $"({stopSeconds - currSeconds}秒)";
                }));
            }
            catch (Exception ex)
            {
                _log.Error("timer_Elapsed 错误", ex);
            }
        }
        #endregion

        private void UCTenantRegister_Load(object sender, EventArgs e)
        {
            if (Theme.IsDesignMode(this))
            {
                return;
            }
            // The random digits are joined with no separator, e.g. 3, 0, 7, 1 gives "3071", which
            // is what CheckForm compares against the typed code.
            List<int> randomList = service.GenerateRandomList();
            this.picBoxVerificationCode.Image = service.GeneratePicVerificationCode(randomList, picBoxVerificationCode.Size);
            viewModel.GeneratePicVerificationCode = string.Join("", randomList);

            Bitmap iconBitMap = GetQRCodeIcon();
            // Builds the QR code from the promotion link with the drawn icon in it and shows it as
            // the picture box's background.
            Bitmap bitMap = PosPrintUtil.PosPrintClassApi.PosPrintBitmap.CreateQRCode_Advanced(POSInformation.PromotionLinks, Color.Black, Color.White, 5, iconBitMap, 30);
            this.picQRCode.BackgroundImage = bitMap;

            // The theme color is taken from CurrReadAllOpt only when it has been read.
            if (CurrUserLogin.CurrReadAllOpt != null)
            {
                radioBoxConsentAgreement.ThemeColor = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum();
            }
            // Non-black themes get white text on the consent box.
            if (CurrUserLogin.CurrReadAllOpt != null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() != ThemeColorEnum.Black)
            {
                radioBoxConsentAgreement.ForeColor = Color.White;
            }
        }

        private Bitmap GetQRCodeIcon()
        {
            // The canvas is disposed when the using block ends, so a copy made with new
            // Bitmap(img) is returned instead.
            using (Image img = new Bitmap(50, 50))
            {
                using (Graphics g = Graphics.FromImage(img))
                {
                    // The rectangle starts 5 pixels down but keeps the full height, so its bottom
                    // part lies outside the 50 by 50 canvas.
                    Rectangle rec = new Rectangle(0, 5, img.Width, img.Height);
                    //填充成白色背景颜色
                    g.FillRectangle(new SolidBrush(Color.White), rec);
                    //画边框
                    g.DrawRectangle(new Pen(Color.Black, 2), rec);

                    //绘字符串
                    g.DrawString(
                     "扫码注册", new System.Drawing.Font("宋体", 14f),
                     new System.Drawing.SolidBrush(Color.Black),
                     rec,
                     new StringFormat()
                     {
                         Alignment = StringAlignment.Center,
                         LineAlignment = StringAlignment.Center
                     });
                    return new Bitmap(img);
                }
            }
        }

        /// <summary>
        /// 刷新一次验证码图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBoxVerificationCode_Click(object sender, EventArgs e)
        {
            // Uses the same steps as the Load handler: new digits, a new image, and the joined
            // code stored for CheckForm.
            List<int> randomList = service.GenerateRandomList();
            picBoxVerificationCode.Image = service.GeneratePicVerificationCode(randomList, picBoxVerificationCode.Size);
            viewModel.GeneratePicVerificationCode = string.Join("", randomList);
            this.txtPicVerificationCode.Focus();
            this.txtPicVerificationCode.SelectAll();
        }

        /// <summary>
        /// 设置控件是否启用
        /// </summary>
        /// <param name="c">要设置的控件</param>
        /// <param name="enabled">是否启用</param>
        static void SetControlEnabled(Control c, bool enabled)
        {
            // Works on the Win32 window style: enabling clears the WS_DISABLED bit, e.g.
            // 0x18000000 becomes 0x10000000, and disabling adds it, e.g. 0x10000000 becomes
            // 0x18000000.
            if (enabled)
            {
                SetWindowLong(c.Handle, GWL_STYLE, ~WS_DISABLED & GetWindowLong(c.Handle, GWL_STYLE));
            }
            else
            {
                SetWindowLong(c.Handle, GWL_STYLE, WS_DISABLED + GetWindowLong(c.Handle, GWL_STYLE));
            }
        }

        [DllImport("user32.dll ")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int wndProc);
        [DllImport("user32.dll ")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        /// <summary>
        /// GWL_STYLE is the Win32 index for the window style value, and WS_DISABLED is the Win32
        /// disabled style bit.
        /// </summary>
        const int GWL_STYLE = (-16);
        const int WS_DISABLED = 0x08000000;

        private void txtPassword_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // 55 is Keys.D7; with Shift this is the key combination this warning is about. The
            // warning is only shown; the text change handler below removes the character.
            if (e.Shift && e.KeyValue == 55)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "不支持输入符号&&");
            }
        }

        private void txtPassword_TextBoxExChanged(object sender, EventArgs e)
        {
            // Shared by the phone-free text boxes wired in the designer; it removes every '&' from
            // the sender's text and warns, so no '&' can reach the view model from these boxes.
            if (sender is RadiusTextBoxEx rtb && rtb.Text.Contains("&"))
            {
                rtb.Text = rtb.Text.Replace("&", "");
                WindowsControl.ShowTextWindows(this.FindForm(), "不支持输入符号&&");
            }
        }
    }
}
