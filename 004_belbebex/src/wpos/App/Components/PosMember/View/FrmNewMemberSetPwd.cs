/*
 * Runs a touch-keypad password dialog in one of three modes chosen at construction: set a
 * six-digit password by entering it twice, check input against a supplied code, or confirm the
 * logged-in cashier's password by MD5 hash. Keypad digit buttons fake hardware keystrokes into the
 * focused text box, and every confirm path, from the keypad or the Enter key, goes through
 * keyCodeSaleNewView1_Btn0Click. The outcome is reported through DialogResult, and in set mode the
 * confirmed password is left in FirstPwd. OnLoad applies the theme before the Load handler sets
 * focus.
 */
using log4net;
using belbebex.pos.context;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMember.View
{
    /// <summary>
    /// 会员新密码设置
    /// </summary>
    public partial class FrmNewMemberSetPwd : BaseCornerForm
    {
        /// <summary>
        /// Is checked in the confirm test but only ever set to false here, so confirmation in
        /// practice comes from the button text.
        /// </summary>
        bool enterKey = false;

        /// <summary>
        ///true检查密码  false 设置密码
        /// </summary>
        private readonly bool isCheck;
        /// <summary>
        /// 密码校验
        /// </summary>
        private readonly string _code;
        /// <summary>
        /// Holds the first entry in set mode; after DialogResult.OK it equals the confirmed
        /// six-digit password, so the caller can read it from here.
        /// </summary>
        public string FirstPwd = string.Empty;
        /// <summary>
        /// Is true while waiting for the first entry and false while waiting for the repeat; a
        /// mismatch sets it back to true.
        /// </summary>
        private bool firstFlag = true;

        private SampleInputDialogTheme themeInfo = null;
        /// <summary>
        /// Only takes effect when isCheck is also true, because it is assigned only inside the
        /// check branch.
        /// </summary>
        private bool _isUnbing = false;
        /// <summary>
        /// value selects check (true) or set (false) mode; code is the expected plain text in check
        /// mode, and isUnbing switches check mode to the cashier-password comparison.
        /// </summary>
        public FrmNewMemberSetPwd(bool value, string code = null, bool isUnbing = false)
        {
            InitializeComponent();
            // This is a static WinForms setting, so it applies to every control in the process,
            // not only this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The borderless form is dragged by relaying the label's reported point to Location.
            this.moveFormLabel1.MoveLoactionEvent += (p) => { Location = p; };
            isCheck = value;
            BackColor = Color.FromArgb(35, 41, 57);
            //     如果是检查密码
            if (isCheck)
            {
                // Passing isUnbing with value false changes nothing, since the title, prompt and
                // flag are set only here.
                if (isUnbing)
                {
                    lbltitile.Text = "AI解绑确认";
                    txtShowPwd.PromptText = "请输入当前登录收银员密码解绑";
                    _isUnbing = isUnbing;
                }
                else
                {
                    lbltitile.Text = "请输入消费密码";
                }
            }
            // Is stored even when null; the check branch of the confirm handler calls Equals on
            // it.
            _code = code;   //验证消费密码
            this.themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }


        protected override void OnLoad(EventArgs e)
        {
            // Replaces the theme fetched in the constructor with one resolved for this form
            // instance, so SetTheme uses the later value.
            this.themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            this.SetTheme();
            if ((this.themeInfo != null) && !this.themeInfo.IsDefaultTheme)
            {
                base.ResizeForm();
            }
            // The Load event, and so FrmNewMemberSetPwd_Load, is raised inside base.OnLoad, after
            // theming and resizing are done.
            base.OnLoad(e);
        }

        private void SetTheme()
        {
            if ((this.themeInfo != null) && !this.themeInfo.IsDefaultTheme)
            {
                // The keypad's own theme must be set first, because the button loop below reads
                // its images and colors.
                this.newKeyCodeSaleNewView1.themeInfo = ThemeHelper.GetDigitalKeyboardTheme(this.themeInfo.ThemeColor);
                this.BackgroundImage = this.themeInfo.BackImg;
                this.BackColor = this.themeInfo.AroundColor;

                this.moveFormLabel1.BackColor = this.themeInfo.BackColor;

                this.lbltitile.BackColor = this.themeInfo.BackColor;
                this.lbltitile.ForeColor = this.themeInfo.TxtTitleColor;
                var buttons = newKeyCodeSaleNewView1.tableLayoutPanel1.Controls;
                if (buttons.Count > 0)
                {
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        if (buttons[i] is ImageButton)
                        {
                            // The Enter key gets the OK styling and every other ImageButton gets
                            // the digit styling plus a 4-pixel margin; controls that are not
                            // ImageButton keep their look.
                            if (buttons[i].Name == "btnEnter")
                            {
                                buttons[i].BackgroundImage = this.newKeyCodeSaleNewView1.themeInfo.OkKeyBackImg;
                                buttons[i].ForeColor = this.newKeyCodeSaleNewView1.themeInfo.OkKeyForecolor;
                            }
                            else
                            {
                                buttons[i].BackgroundImage = this.newKeyCodeSaleNewView1.themeInfo.DigitalKeyBackImg;
                                buttons[i].BackColor = this.newKeyCodeSaleNewView1.themeInfo.DigitalBackcolor;
                                buttons[i].ForeColor = this.newKeyCodeSaleNewView1.themeInfo.DigitalForecolor;
                                buttons[i].Margin = new Padding(4, 4, 4, 4);
                            }
                        }
                    }
                }
            }

        }
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMemberSetPwd));

        private void FrmNewMemberSetPwd_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
            // Focus must sit on the text box, because digit keys reach it as simulated keystrokes
            // to whatever control has focus.
            this.ActiveControl = txtShowPwd;    //    设置显示的初始焦点
        }

        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            ImageButton imgbtn = obj as ImageButton;    // 将触发事件对象， 强制转成 图片按钮
            if (imgbtn == null)
            {
                return; // 如果对象非法，则 返回
            }

            if (enterKey || imgbtn.ToString().Contains("确定") == true)
            {
                if (_isUnbing)  //收银员密码解綁
                {
                    // The trimmed input is hashed with MD5 and compared with the stored hash; in
                    // quick-login mode a match on OriginalPassword also passes.
                    string txtPwd = txtShowPwd.Text.Trim();
                    txtPwd = UseMD5.EncryMd5(txtPwd);
                    if (ServiceLocator.CurrentUser.Password == txtPwd)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Dispose();
                        this.Close();
                        return;
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1 && ServiceLocator.CurrentUser.OriginalPassword == txtPwd)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Dispose();
                        this.Close();
                        return;
                    }
                    else
                    {
                        ShowDialog("密码错误，请输入当前收银员密码！");
                        return;
                    }
                }

                // Set mode is a two-round flow; for example, "123456" followed by "123456" returns
                // OK, and "123456" followed by "123457" warns and restarts at round one.
                if (!isCheck)
                {
                    enterKey = false;
                    // A first entry of "12345" fails the regex, falls through to the else branch
                    // and gets the six-digit warning with the box cleared, while firstFlag stays
                    // true.
                    if (firstFlag && txtShowPwd.Text.Trim() != "" && System.Text.RegularExpressions.Regex.Match(txtShowPwd.Text.Trim(), "^\\d{6}$").Success)
                    {
                        firstFlag = false;
                        FirstPwd = txtShowPwd.Text.Trim();
                        txtShowPwd.Text = "";
                        txtShowPwd.PromptText = "请用户再输入一次密码进行确认！";
                        return;
                    }
                    else
                    {
                        if (!firstFlag && FirstPwd.Equals(txtShowPwd.Text.Trim()) && System.Text.RegularExpressions.Regex.Match(txtShowPwd.Text.Trim(), "^\\d{6}$").Success)
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                            return;
                        }
                        else
                        {
                            // These checks run in order, so an empty box reports empty before the
                            // mismatch or format messages.
                            if (txtShowPwd.Text.Trim() == "")
                            {
                                FrmHelper.ShowOkDialog(this, "密码不能为空！", false);
                                return;
                            }
                            if (!firstFlag && FirstPwd != txtShowPwd.Text.Trim())
                            {
                                FrmHelper.ShowOkDialog(this, "两次输入的密码不一致，请新输入！", false);
                                txtShowPwd.PromptText = "请输入六位数字密码！";
                                this.txtShowPwd.Text = "";
                                // Sets the mask character to the null char before the user
                                // re-enters from round one.
                                txtShowPwd.PasswordChar = Convert.ToChar(0);
                                firstFlag = true;
                                return;
                            }
                            if (!System.Text.RegularExpressions.Regex.Match(txtShowPwd.Text.Trim(), "^\\d{6}$").Success)
                            {
                                FrmHelper.ShowOkDialog(this, "密码必须为六位数字！", false);
                                this.txtShowPwd.Text = "";
                                return;
                            }
                        }
                    }
                }
                else
                {
                    enterKey = false;
                    string txt = txtShowPwd.Text.Trim();
                    // Plain-text comparison against the supplied code with no format check; on a
                    // miss the box is cleared and the dialog stays open.
                    if (this._code.Equals(txt))
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    }
                    else
                    {
                        FrmHelper.ShowOkDialog(this, "密码错误，请新输入！", false);
                        this.txtShowPwd.Text = "";
                        return;
                    }
                }
            }
            else
            {
                txtShowPwd.Focus();    //硬件键盘强制获取光标焦点-由于焦点问题不能直接编辑
                // A non-confirm button's Tag must hold an integer key code; it is cast to byte for
                // the simulated keystroke.
                int keyCode = Convert.ToInt32(imgbtn.Tag.ToString());
                // A key-down call (flag 0) followed by a key-up call (flag 2) types a single
                // character into the focused text box.
                PosPub.keybd_event((byte)keyCode, 0, 0, 0);   //模拟硬键盘对应键入:由于焦点问题不能直接编辑
                PosPub.keybd_event((byte)keyCode, 0, 2, 0);
            }
        }

        /// <summary>
        /// 弹窗
        /// </summary>
        private void ShowDialog(string message)
        {
            // Shows a modal message owned by this form and disposes it once closed; the password
            // dialog stays open.
            FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true);
            frmNewConfirmDialog.SetInit(message, false);
            frmNewConfirmDialog.ShowDialog(this);
            frmNewConfirmDialog.Dispose();
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            txtShowPwd.Text = "";
        }

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            txtShowPwd.Focus();
        }

        /// <summary>
        /// On a modal form, assigning DialogResult is enough to close it.
        /// </summary>
        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FrmNewMemberSetPwd_KeyDown(object sender, KeyEventArgs e)
        {
            // The button exists only to carry the text "确定", so Enter follows the same path as the
            // keypad's confirm button.
            ImageButton btn = new ImageButton();
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            // This is an if rather than else if, but only one key code can match per event.
            if (e.KeyCode == Keys.Enter)
            {
                btn.Text = "确定";
                keyCodeSaleNewView1_Btn0Click(btn);
            }
        }
    }
}
