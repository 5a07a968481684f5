/*
 * Shows a full-screen, topmost password prompt that returns control only after the current
 * cashier's password is re-entered. The constructor copies the logged-in cashier's code, name and
 * stored password, builds the controls, wires the key and button handlers, then lays the screen
 * out for lock mode (1) or handover mode (2). Load centres the panel, applies the theme and fills
 * in the tenant and cashier codes. Both the Enter key and the unlock button run UserCheck, which
 * closes with DialogResult.OK on a match. The return button, shown only in mode 2, closes with
 * Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.core.oem;

namespace belbebex.wpos.App.POS.PosTrade
{
    public partial class FrmNewTLeave : Form
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmNewTLeave));

        /// <summary>
        /// Captured once at construction, so a later change to the logged-in user does not reach an
        /// open prompt.
        /// </summary>
        private string _userCode;
        private string _userName;
        /// <summary>
        /// Stored password value that UserCheck compares against the encoded input.
        /// </summary>
        private string _userPwd;

        /// <summary>
        /// 1锁屏，2交接班
        /// </summary>
        /// <param name="type"></param>
        public FrmNewTLeave(int type = 1)
        {
            _userCode = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrentUserRight.CashierCode;
            _userName = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrentUserRight.CashierName;
            _userPwd = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrentUserRight.CashierPwd;
            // The fields are read before InitializeComponent, but SetPageShow must run after it
            // because it resizes controls that InitializeComponent creates.
            InitializeComponent();
            this.txtPass.KeyPress += new KeyPressEventHandler(txtUser_KeyPress);
            this.txtPass.KeyDown += TxtPassKeyDown;
            btnLogin.BtnClick += BtnLogin_Click;
            SetPageShow(type);
        }

        private void SetTheme()
        {
            // Skips theme lookups when the form is opened in the designer, where no user settings
            // exist.
            if (Theme.IsDesignMode(this))
            {
                return;
            }
            if (ThemeHelper.Str2ThemeColorEnum<string>(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) != ThemeColorEnum.White)
            {
                panel1.BackgroundImage = global::Properties.Resources.注册登录背景;
                // Any theme other than White gets the background image and a translucent black
                // card (alpha 80).
                controlBase1.FillColor = Color.FromArgb(80, 0, 0, 0);
            }
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            UserCheck();
        }

        private void TxtPassKeyDown(object sender, KeyEventArgs e)
        {
            // Any key clears the previous error message.
            labpass.Text = "";
            if (e.KeyCode == Keys.Enter)
            {
                UserCheck();
            }
        }

        void UserCheck()
        {
            try
            {
                // An empty password is rejected before encoding, and the message asks for input.
                if (txtPass.Text == "")
                {                    
                    labpass.Text = "请输入密码";
                    txtPass.Focus();
                    return;
                }
                // The input goes through UseMD5.EncryMd5 and is compared as a string with the
                // stored value. On a mismatch the field is cleared so the next attempt starts
                // empty.
                if (belbebex.wpos.App.Components.PosWeb.UseMD5.EncryMd5(txtPass.Text) != _userPwd)
                {
                    labpass.Text = "输入的密码不正确，请重新输入！";
                    txtPass.Text = "";
                    txtPass.Focus();
                    return;
                }
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On an exception it only logs, so the form stays open and DialogResult is not
                // set.
                _log.Error("解锁操作验证密码错误。", ex);
            }
        }

        public void txtUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                char keyChar = e.KeyChar;
                // Enter ('\r') is checked along with printable characters, while other control
                // keys such as Backspace pass through untouched.
                if (!char.IsControl(keyChar) || keyChar == '\r')
                {
                    if (keyChar.ToString() == " ")
                    {
                        e.Handled = true;
                        return;
                    }
                    // Builds the text as it would be after this key. For example, with "abcd",
                    // SelectionStart 2, SelectionLength 1 and key 'x', the result is "ab" + "x" +
                    // "d" = "abxd".
                    string strTxt = "";
                    belbebex.pos.ui.Controls.TextBoxEx txt = sender as belbebex.pos.ui.Controls.TextBoxEx;
                    //光标位置为0时，直接为文本赋值，避免当光标选中文字后，在最前面按一下，执行切割文本并赋值，会引起异常
                    if (txt.SelectionStart > 0)
                    {
                        strTxt = txt.Text.Substring(0, txt.SelectionStart) + keyChar;
                        //当光标选中的文字大于总长度时，substring会报异常
                        try
                        {
                            strTxt = strTxt + txt.Text.Substring(txt.SelectionStart + txt.SelectionLength);
                        }
                        catch (Exception ex)
                        {
                            _log.Error("解锁操作输入密码错误。", ex);
                        }
                    }
                    else
                    {
                        strTxt = txt.Text.Trim() + keyChar;
                    }
                    // Dots are stripped before PosPub.CanLuru checks the candidate, and setting
                    // Handled discards the key when the check fails.
                    if (!PosPub.CanLuru(strTxt.Replace(".", "")))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception e1)
            {
                _log.Error("解锁", e1);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                // Adds an extended window style bit to the parameters the base form produces.
                Params.ExStyle |= 0x02000000;
                return Params;
            }
        }

        private void FrmNewTLeave_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F4 is swallowed here because KeyPreview lets the form see keys before its child
            // controls do.
            if (e.KeyCode == Keys.F4 && e.Alt) e.Handled = true;
        }

        private void FrmNewTLeave_Load(object sender, EventArgs e)
        {
            if (OemConfigHolder.IsOem())
            {
                this.metroTile1.BackgroundImage = OemConfigHolder.GetImage(OemConfigHolder.OemConfig.AppLogo);
            }
            Rectangle rect;
            rect = new Rectangle();
            rect = Screen.GetBounds(this);
            int iWidth = rect.Width;
            int iHeight = rect.Height;
            // Centres horizontally using metroPanel2's width and places the panel an eighth of the
            // way down. For example, on a 1920×1080 screen Left = (1920−534)/2 = 693 and Top =
            // (1080−218)/8 = 107.
            this.metroPanel1.Left = (iWidth - this.metroPanel2.Width) / 2;
            this.metroPanel1.Top = (iHeight - this.metroPanel2.Height) / 8;
            SetTheme();
            this.labPosTenantCode.Text = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.PosTenantCode;
            labcode.Text = _userCode;
            this.txtPass.Focus();
        }

        private void SetPageShow(int type)
        {
            // Any type other than 1 or 2 leaves the designer layout unchanged.
            switch (type)
            {
                case 1:   //此界面作为锁屏操作
                    this.btnLogin.Size = new Size(380, 50);
                    this.btnLogin.Location = new System.Drawing.Point(39, 193);
                    this.btnCancel.Visible = false;
                    this.labDeliverTime.Size = new Size(315, 30);
                    this.labDeliverTime.Text = "系统已锁定，请输入登录密码解锁";
                    this.labDeliverTime.Location = new System.Drawing.Point(142, 168);
                    break;
                // Mode 2 narrows the unlock button to make room for the return button on its left.
                case 2:   //此界面作为交接班操作
                    this.btnLogin.Size = new Size(180, 50);
                    this.btnLogin.Location = new System.Drawing.Point(239, 193);
                    this.btnCancel.Visible = true;
                    this.labDeliverTime.Size = new Size(389, 30);
                    this.labDeliverTime.Text = "输入员工登录密码退出当前业务，点击返回继续收银";
                    this.labDeliverTime.Location = new System.Drawing.Point(72, 168);
                    break;
            }
        }

        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
