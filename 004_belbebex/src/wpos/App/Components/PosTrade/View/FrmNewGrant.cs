/*
 * Shows a POS authorization dialog that lets a right, identified by _rightCode, be granted in one
 * of two ways: typing an employee code and password, or scanning a QR code from the server. On the
 * keypad path, _sign records whether the code box or the password box is the target of the
 * on-screen keypad and the Enter key, and UserLogin moves through the two boxes in turn. On the QR
 * path, RefreshQRCode requests an auth code, draws the QR image and starts a background loop that
 * calls QueryAuthCode every 4 seconds while isContinue stays true. Both paths report their outcome
 * through DialogResult, and on success they can also set txtCodeText.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class FrmNewGrant : BaseCornerForm
    {
        /// <summary>
        /// 0 makes the code box the target of the keypad, Clear and Enter; 1 makes the password box
        /// the target. The boxes' Enter events and the Shown handler for type 1 set it.
        /// </summary>
        private int _sign = 0;
        private string _rightCode;
        private FrmGrantController _frmGrantController;
        private FrmGrantBc _frmGrantBc;
        /// <summary>
        /// Holds the employee code that granted the right. LginBase sets it on success, and so does
        /// a successful QR scan (empty if the employee is not found).
        /// </summary>
        public string txtCodeText;

        private SampleInputDialogTheme themeInfo;

        /// <summary>
        /// 1 asks the current cashier to re-enter their own password; any other value checks
        /// another account through the grant controller.
        /// </summary>
        private int _type = 0;

        /// <summary>
        /// Used when an operation exceeds the user's discount or reduction limit; only this
        /// constructor calls setInit, which creates the grant controller.
        /// </summary>
        public FrmNewGrant(string rightCode, decimal dscMax, bool isZHeKou)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
            moveFormLabel1.MoveLoactionEvent += (a) =>
            {
                this.Location = a;
            };
            _sign = 0;
            _rightCode = rightCode;
            this.BackColor = Color.FromArgb(35, 41, 57);

            themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);

            string header = isZHeKou ? "折扣" : "优惠";
            // For a discount the limit is shown divided by ten with trailing zeros dropped: 85
            // gives "8.5" and 90 gives "9". For a reduction the amount is shown unchanged.
            string sdate = isZHeKou ? (dscMax / 10m).ToString("0.##") : dscMax.ToString();
            string trail = isZHeKou ? "折" : "元";
            string footer = isZHeKou ? "权限" : "优惠";
            this.metroLabel1.Text = string.Format("您的{0}上限：【{1}】{2}，本次操作，超过您的{3}上限，\r\n如需操作，请输入其它账号进行授权。", header, sdate, trail, footer);
            this.metroLabel1.ForeColor = Color.Red;
            //改变TEXT 上下两边距 2020/5/14
            this.metroLabel1.Top -= 5;
            this.metroLabel1.Height += 10;
            // Runs after the message text is set, so the preferred height is measured against the
            // final text.
            FitPromptOnMono();

            this.lblShowQRCode.Visible = false;
            setInit();
        }

        public FrmNewGrant(string rightCode, int type = 0)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
            moveFormLabel1.MoveLoactionEvent += (a) =>
            {
                this.Location = a;
            };
            _sign = 0;
            _rightCode = rightCode;
            this.BackColor = Color.FromArgb(35, 41, 57);

            themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);

            _type = type;
            FitPromptOnMono();
        }

        /// <summary>
        /// Mono 下提示按 14 px 字体折行，设计器的提示框放不下（权限提示右边被截、第二行看不到）：提示取面板全宽，高到工号框为止；
        /// 折出的行多于这个高度（如“您的折扣上限：【10】折，……”第一句折成两行，共三行），工号、密码两行随之下移
        /// </summary>
        private void FitPromptOnMono()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return;
            }
            // The prompt spans the panel's full client width and reaches down to the top of the
            // code box.
            this.metroLabel1.Bounds = new Rectangle(0, 0, this.metroPanel1.ClientSize.Width, this.txtCode.Top);
            // Extra height the wrapped text needs. For example, a preferred height of 60 against a
            // label height of 40 gives 20, so the four controls move down 20 px and the label
            // grows by 20 px.
            int more = this.metroLabel1.GetPreferredSize(new Size(this.metroLabel1.Width, 0)).Height - this.metroLabel1.Height;
            if (more > 0)
            {
                foreach (Control control in new Control[] { this.txtCode, this.metroLabel2, this.txtpwd, this.metroLabel3 })
                {
                    control.Top += more;
                }
                this.metroLabel1.Height += more;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Reads the theme again at load, replacing the constructor's value, before SetTheme
            // and ResizeForm use it; ResizeForm runs only for a non-default theme.
            themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            SetTheme();
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            base.OnLoad(e);
        }

        public void setInit()
        {
            _frmGrantBc = new FrmGrantBc();
            _frmGrantController = new FrmGrantController(_frmGrantBc);
            pnlQRCode.Visible = false;
            pnlClose.Visible = false;
        }

        /// <summary>
        /// For type 1 the code box is prefilled with the current cashier code, _sign is set to 1
        /// and focus goes to the password box, so Enter goes straight to the password check.
        /// </summary>
        private void FrmNewGrant_Shown(object sender, EventArgs e)
        {
            if (_type == 1)
            {
                this.metroLabel1.Text = "您当前没有权限进行本操作，请输入当前账号密码进行授权";
                this.txtCode.Text = CurrUserLogin.CurrentUserRight.CashierCode;
                _sign = 1;
                this.lblShowQRCode.Visible = false;
                txtpwd.Focus();
            }
            else
            {
                txtCode.Focus();
            }
        }

        /// <summary>
        /// Focusing the target box first makes the synthetic keystroke land in it. The button's Tag
        /// holds the virtual key code, and the two keybd_event calls send a key press and then a
        /// key release (flag 2).
        /// </summary>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (obj is ImageButton)
            {
                if (_sign == 0)
                {
                    txtCode.Focus();
                }
                else
                {
                    txtpwd.Focus();
                }
                int keyBoard = Convert.ToInt32((obj as ImageButton).Tag.ToString());
                PosPub.keybd_event((byte)keyBoard, 0, 0, 0);
                PosPub.keybd_event((byte)keyBoard, 0, 2, 0);
            }
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Clears only the box the keypad currently targets.
        /// </summary>
        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            if (_sign == 0)
            {
                txtCode.Focus();
                this.txtCode.Text = "";
            }
            else
            {
                txtpwd.Focus();
                this.txtpwd.Text = "";
            }
        }

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            if (_sign == 0)
            {
                txtCode.Focus();
            }
            else
            {
                txtpwd.Focus();
            }
        }

        /// <summary>
        /// Setting isContinue to false makes any running QR polling loop exit at its next wake.
        /// </summary>
        private void FrmNewGrant_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                isContinue = false;
                this.Close();
            }
        }

        /// <summary>
        /// Shows a modal message owned by this form and returns once it is dismissed.
        /// </summary>
        private void alert(string messageList)
        {
            string temp = messageList;
            FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
            frm.SetInit(temp, false, false);
            frm.ShowDialog(this);
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                UserLogin();
            }
        }

        private void txtpwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                UserLogin();
            }
        }

        /// <summary>
        /// Enter is a two-step action. In the code box, a non-empty code only moves focus to the
        /// password box, whose Enter event sets _sign to 1. In the password box, both fields must
        /// be non-empty before the check runs.
        /// </summary>
        private void UserLogin()
        {
            if (_sign == 0)
            {
                if (string.IsNullOrEmpty(txtCode.Text))
                {
                    alert("请输入用户名");
                    this.txtCode.Focus();
                    return;
                }
                txtpwd.Focus();
            }
            else
            {
                if (string.IsNullOrEmpty(txtCode.Text))
                {
                    alert("请输入用户名");
                    this.txtCode.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txtpwd.Text))
                {
                    alert("请输入密码");
                    this.txtpwd.Focus();
                    return;
                }

                if (_type == 1)
                {
                    // Compares the MD5 of the typed password with the stored password of the
                    // current cashier. On a mismatch the dialog stays open with focus in the
                    // password box.
                    if (PosWeb.UseMD5.EncryMd5(txtpwd.Text) != CurrUserLogin.CurrentUserRight.CashierPwd)
                    {
                        FrmHelper.ShowOkDialog(this, "输入的密码不正确，请重新输入！", false);
                        txtpwd.Focus();
                        return;
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    LginBase();
                }
            }
        }

        private void LginBase()
        {
            string WorkCode;

            // The controller checks the code, the password and _rightCode. On success the code is
            // copied to txtCodeText before the dialog closes with OK.
            if (_frmGrantController.GetGrant(txtCode.Text, txtpwd.Text, _rightCode))
            {
                WorkCode = txtCode.Text;
                this.txtCodeText = WorkCode;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // A failed check shows the message and then closes the dialog with Cancel, so one
                // wrong attempt ends it.
                FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                frm.SetInit("工号、密码输入有误，或该员工无此权限", false, false);
                frm.ShowDialog(this);
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// This handler and txtpwd_Enter keep _sign matched to the focused box, so the keypad,
        /// Clear and Enter act on that box.
        /// </summary>
        private void txtCode_Enter(object sender, EventArgs e)
        {
            _sign = 0;
        }

        private void txtpwd_Enter(object sender, EventArgs e)
        {
            _sign = 1;
        }

        /// <summary>
        /// Applies only to a non-default theme. The keypad button named btnEnter gets the OK-key
        /// image and text colour; every other ImageButton gets the digital-key image and colours
        /// and a 4 px margin.
        /// </summary>
        private void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.BackgroundImage = themeInfo.BackImg;
                this.BackColor = themeInfo.BackColor;
                metroPanel1.BackColor = themeInfo.ContentBackColor;

                newKeyCodeSaleNewView1.themeInfo = ThemeHelper.GetDigitalKeyboardTheme(themeInfo.ThemeColor);
                var btnCollection = newKeyCodeSaleNewView1.tableLayoutPanel1.Controls;
                if (btnCollection != null && btnCollection.Count > 0)
                {
                    for (int i = 0; i < btnCollection.Count; i++)
                    {
                        if (btnCollection[i] is ImageButton)
                        {
                            if (btnCollection[i].Name == "btnEnter")
                            {
                                btnCollection[i].BackgroundImage = newKeyCodeSaleNewView1.themeInfo.OkKeyBackImg;
                                btnCollection[i].ForeColor = newKeyCodeSaleNewView1.themeInfo.OkKeyForecolor;
                            }
                            else
                            {
                                btnCollection[i].BackgroundImage = newKeyCodeSaleNewView1.themeInfo.DigitalKeyBackImg;
                                btnCollection[i].BackColor = newKeyCodeSaleNewView1.themeInfo.DigitalBackcolor;
                                btnCollection[i].ForeColor = newKeyCodeSaleNewView1.themeInfo.DigitalForecolor;
                                btnCollection[i].Margin = new Padding(4, 4, 4, 4);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Shared by the UI thread and the polling task. Setting it to false ends the loop at its
        /// next 4-second wake; Escape, Close and the end of a QR query set it to false.
        /// </summary>
        private bool isContinue = true;

        /// <summary>
        /// Auth code of the QR image on display; the polling loop sends it to QueryAuthCode.
        /// </summary>
        private string _authCode = string.Empty;

        /// <summary>
        /// Leaving the QR page stops polling and brings back the code/password page.
        /// </summary>
        private void btnClose_BtnClick(object sender, EventArgs e)
        {
            isContinue = false;
            changePageShow(true);
        }

        /// <summary>
        /// true shows the keypad page with its title; false shows the QR page and its close panel.
        /// Either way, focus goes back to the code box.
        /// </summary>
        private void changePageShow(bool setValue)
        {
            metroPanel1.Visible = setValue;
            newKeyCodeSaleNewView1.Visible = setValue;
            lblShowQRCode.Visible = setValue;
            pnlQRCode.Visible = !setValue;
            pnlClose.Visible = !setValue;
            if (setValue)
            {
                this.lbltitile.Text = "授权";
            }
            else
            {
                this.lbltitile.Text = "授权二维码";
            }
            txtCode.Focus();
        }

        /// <summary>
        /// isContinue is set before the fetch so the new polling loop can run; the QR picture is
        /// disabled once loaded.
        /// </summary>
        private void lblShowQRCode_Click(object sender, EventArgs e)
        {
            isContinue = true;
            changePageShow(false);

            this.RefreshQRCode();
            picQRCode.Enabled = false;
        }

        /// <summary>
        /// The server reply must have isSuccess plus data.qrcode and data.authCode. On failure only
        /// a message appears, the QR page stays, and no polling starts.
        /// </summary>
        private void RefreshQRCode()
        {
            var main = PosApi.GetAuthCode(_rightCode);
            var mainJObj = JsonUtil.JsonToJObject(main);
            string qrCode = string.Empty;
            // isSuccess is compared as upper-cased text, so "True" and "true" both pass.
            if (mainJObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                //授权码 ：二维码 取Data
                qrCode = mainJObj["data"]["qrcode"].ToString();
            }
            else
            {
                FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                frm.SetInit("获取二维码内容失败!", false, false);
                frm.ShowDialog(this);
                frm.Dispose();
                return;
            }

            // Hides the expiry tip and refresh overlay left by an earlier expired code.
            lblTips.Visible = false;

            pnlRefresh.Visible = false;

            IsShowRefreshBtn(false);

            isContinue = true;
            _authCode = mainJObj["data"]["authCode"].ToString();
            if (!string.IsNullOrEmpty(qrCode))
            {
                //将生成的字符串转换成订单二维码（图片）
                var mapQRCode = PosPrintBitmap.CreateQRCode_Advanced(qrCode, System.Drawing.Color.Black, System.Drawing.Color.White, 7, null, 15, 6, true);
                picQRCode.BackgroundImage = mapQRCode;
            }
            // Each pass sleeps first, so the first query runs about 4 seconds after the code is
            // shown. LogExceptions records any exception the task throws.
            Task.Factory.StartNew(new Action(() =>
            {
                if (!string.IsNullOrEmpty(_authCode))
                {
                    while (true)
                    {
                        Thread.Sleep(4000);
                        if (isContinue == false)
                        {
                            break;
                        }
                        QueryAuthCode(_authCode);
                    }
                }
            })).LogExceptions();
        }

        /// <summary>
        /// Calls from the polling task are passed to the UI thread through InvokeAndClose, so the
        /// server query and every control change below run on the UI thread.
        /// </summary>
        private void QueryAuthCode(string authCode)
        {
            if (this.InvokeRequired)
            {
                this.InvokeAndClose(new Action<string>(QueryAuthCode), authCode);
                return;
            }
            var result = PosApi.QueryAuthCode(authCode);

            var resJObj = JsonUtil.JsonToJObject(result);
            JObject dataObj = new JObject();
            if (resJObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                // A successful reply with empty data is handled as an expired code: the refresh
                // overlay is placed on the QR image, the tip turns red and bold, polling stops and
                // the refresh button appears.
                if (string.IsNullOrEmpty(resJObj["data"].ToString()))
                {
                    pnlRefresh.Visible = true;
                    pnlRefresh.Parent = picQRCode;
                    lblTips.Visible = true;
                    lblTips.ForeColor = Color.Red;
                    lblTips.FontShape = belbebex.ui.metro.LabelFontShape.Thick;
                    isContinue = false;
                    IsShowRefreshBtn(true);
                    return;
                }
                dataObj = (JObject)resJObj["data"];
            }
            // If isSuccess is not true, dataObj stays an empty JObject and the status is null, so
            // nothing happens and polling goes on. Any status other than "success" also keeps
            // polling.
            if (dataObj["status"]?.ToString().ToLower() == "success")
            {
                isContinue = false;
                FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                frm.SetInit("POS当前授权成功!", false, false);
                frm.ShowDialog(this);
                frm.Dispose();

                // An empId that does not parse becomes 0. txtCodeText gets the code of the
                // non-deleted employee with that id, or "" if there is none.
                int empId = int.TryParse(dataObj["empId"].ToString(), out int result1) ? result1 : 0;
                txtCodeText = (CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Find(v => v.id == empId && !v.isdeleted.GetValueOrDefault()) != null ?
                    CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Find(v => v.id == empId && !v.isdeleted.GetValueOrDefault()).code : "");
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// With the refresh button shown, the close button shrinks to 120x50 and moves to x=211 to
        /// share the row; otherwise it is 184x60 at x=90.
        /// </summary>
        private void IsShowRefreshBtn(bool value)
        {
            btnRefresh.Visible = value;
            if (value)
            {
                btnClose.Left = 211;
                btnClose.Top = 47;
                btnClose.Width = 120;
                btnClose.Height = 50;
            }
            else
            {
                btnClose.Left = 90;
                btnClose.Top = 45;
                btnClose.Width = 184;
                btnClose.Height = 60;
            }
        }

        /// <summary>
        /// Fetches a new code and starts a new polling loop.
        /// </summary>
        private void btnRefresh_BtnClick(object sender, EventArgs e)
        {
            RefreshQRCode();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which makes Windows paint the form and its child
                // controls double-buffered, cutting flicker when panels are switched.
                handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }
    }
}
