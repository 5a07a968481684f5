/*
 * Pairs a mother card with a new authorization card and registers the pair with the server. On
 * load the form gets an RSA exponent and modulus from the server, asks for an AES key encrypted
 * with them, and decrypts that key into _secretKey. The step held in _status decides what Enter or
 * OK does with the textbox. In step 0 the text is recorded as the mother card; in step 1 it is
 * submitted as the authorization card. The number can be typed, or filled in by timer1, which
 * polls an IC card reader every 500 ms while the box is empty.
 */
namespace belbebex.wpos.App.POS.PosConfig.CardManager
{

    using log4net;
    using Newtonsoft.Json.Linq;
    using belbebex.core.extension;
    using belbebex.pos.ui.Controls;
    using belbebex.pos.ui.Forms;
    using belbebex.pos.utils;
    using belbebex.wpos.App;
    using belbebex.wpos.App.Components;
    using belbebex.wpos.App.Components.PosTrade;
    using belbebex.wpos.App.Components.PosWeb;
    using belbebex.wpos.App.Components.SystemSetting;
    using belbebex.wpos.App.Components.SystemSetting.Card;
    using belbebex.pos.ui;
    using belbebex.pos.ui.UserControls;
    using Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class NewFrmAuthCard : BaseCornerDialog
    {
        /// <summary>
        /// Mother card number captured in step one, sent together with the authorization card by
        /// InitAuthCard.
        /// </summary>
        private string _cardId = "";
        private string _authCard = "";
        public RadiusTextBoxEx metroTxt;
        private Label metroLblmsg;
        private PictureBox pictureBox1;
        /// <summary>
        /// RSA exponent and modulus returned by PosApi.Rsa; they are passed to PosApi.Aes and
        /// reused to decrypt the key it returns.
        /// </summary>
        private string _exponent;
        private string _modulus;
        /// <summary>
        /// Stays null if either key call fails or throws, and InitAuthCard sends whatever value it
        /// holds.
        /// </summary>
        private string _secretKey;
        /// <summary>
        /// 0 while waiting for the mother card, 1 once GetMotherCard has accepted one; it picks
        /// both the prompt text and the action of Enter and OK.
        /// </summary>
        private int _status;
        /// <summary>
        /// While true, FrmAuthCard_FormClosing cancels every close and btnCancel_Click does
        /// nothing. It is set in Load only when IC card reading is enabled, and GetNo clears it
        /// after a read attempt or when no device is found.
        /// </summary>
        private bool _forceOpen;
        private IContainer components;
        private Timer timer1;
        private Timer timer2;
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmAuthCard));

        public NewFrmAuthCard()
        {
            this.InitializeComponent();
            // This is a static setting, so it applies to every control in the process and not just
            // this form.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// Load runs before the form is first shown, so both key requests finish or fail before the
        /// operator can submit anything.
        /// </summary>
        private void FrmAuthCard_Load(object sender, EventArgs e)
        {
            this.metroLblmsg.Text = "请放上母卡";
            this.metroTxt.Text = "";
            this._status = 0;
            this.GetAesSecretKey();
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                this._forceOpen = true;
                // 0x3e8 is 1000 ms; timer2_Tick has an empty body, so these ticks change nothing.
                this.timer2.Interval = 0x3e8;
                this.timer2.Tick += new EventHandler(this.timer2_Tick);
                this.timer2.Start();
            }
        }

        private void FrmAuthCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer1.Dispose();
            this.timer2.Dispose();
            // This check also covers the Close call InitAuthCard makes after a successful
            // registration.
            if (this._forceOpen)
            {
                e.Cancel = true;
            }
        }

        private void FrmAuthCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel_Click(this, EventArgs.Empty);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both timers are stopped before closing so that GetNo does not poll again.
            if (!this._forceOpen)
            {
                this.timer1.Enabled = false;
                this.timer2.Enabled = false;
                this.timer1.Stop();
                this.timer2.Stop();
                base.Close();
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Only the OK button checks the cloud connection; pressing Enter in the textbox goes
            // straight to the same steps.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string text = "服务器连接异常，请稍后再试";
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit(text, false, false);
                dialog.ShowDialog(this);
                dialog.Dispose();
            }
            else if (this._status == 0)
            {
                this.GetMotherCard();
            }
            else
            {
                this.InitAuthCard();
            }
        }

        private void metroTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this._status == 0)
                {
                    this.GetMotherCard();
                }
                else
                {
                    this.InitAuthCard();
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.GetNo();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// An empty box leaves the step unchanged. Otherwise the box is cleared and _status becomes
        /// 1, so the next submit and GetNo's prompt both target the authorization card.
        /// </summary>
        private void GetMotherCard()
        {
            if (string.IsNullOrEmpty(this.metroTxt.Text))
            {
                string text = "请放上母卡！";
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit(text, false, false);
                dialog.ShowDialog(this);
                dialog.Dispose();
            }
            else
            {
                this._cardId = this.metroTxt.Text;
                this.metroLblmsg.Text = "请放上授权卡";
                this.metroTxt.Text = "";
                this._status = 1;
            }
        }

        /// <summary>
        /// A Result of "SUCCESS" shows a confirmation and closes the form. Any other result shows
        /// the server's Message and leaves _status at 1 with the text still in the box, so the
        /// operator can retry or replace it.
        /// </summary>
        private void InitAuthCard()
        {
            JObject initResponse;
            string placeCardMessage;
            if (string.IsNullOrEmpty(this.metroTxt.Text))
            {
                placeCardMessage = "请放上授权卡";
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit(placeCardMessage, false, false);
                dialog.ShowDialog(this);
                dialog.Dispose();
            }
            else
            {
                this._authCard = this.metroTxt.Text;
                initResponse = JsonUtil.JsonToJObject(PosApi.InitAuthCard(this._authCard, this._cardId, CurrUserLogin.CurrentUserRight.CashierCode, CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, this._secretKey));
                if ((string) initResponse["Result"] == "SUCCESS")
                {
                    string successMessage = "授权卡创建成功！";
                    FrmNewConfirmDialog dialog2 = new FrmNewConfirmDialog(true, true, false);
                    dialog2.SetInit(successMessage, false, false);
                    dialog2.ShowDialog(this);
                    dialog2.Dispose();
                    this.Close();
                }
                else
                {
                    string failureMessage = "授权卡创建失败：" + ((string) initResponse["Message"]);
                    FrmNewConfirmDialog dialog3 = new FrmNewConfirmDialog(true, true, false);
                    dialog3.SetInit(failureMessage, false, false);
                    dialog3.ShowDialog(this);
                    dialog3.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads only while the box is empty, so once a number is placed in it nothing more is read
        /// until GetMotherCard clears it. timer1 is disabled during the blocking read so that ticks
        /// cannot overlap.
        /// </summary>
        private void GetNo()
        {
            this.metroLblmsg.Text = (this._status == 0) ? "请放上母卡" : "请放上授权卡";
            if (string.IsNullOrEmpty(this.metroTxt.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                this.timer1.Enabled = false;
                CardFactory factory = new CardFactory();
                // The reader type is fixed by name; the custom config, sector, block and card
                // length come from the POS options.
                ICard card = factory.GetInstance("Urf_R330");
                string cardNo = "";
                // ReadCard returns cardNo by reference; on failure cardNo may hold a status text,
                // which is checked below.
                if (card.ReadCard("", ref cardNo, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCustomConfig, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICSector, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICPiece, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCardLength))
                {
                    this.InvokeAndClose(new System.Threading.ThreadStart(delegate
                    {
                        this.metroTxt.Text = cardNo;
                    }));
                    this._forceOpen = false;
                }
                else
                {
                    this.InvokeAndClose(new System.Threading.ThreadStart(delegate
                    {
                        if (string.IsNullOrEmpty(this.metroTxt.Text.Trim()))
                        {
                            this.metroLblmsg.Text = (this._status == 0) ? "请放上母卡" : "请放上授权卡";
                            this.timer1.Enabled = true;
                            this.timer1.Interval = 500;
                            this._forceOpen = false;
                        }
                        // The reader reports a missing device through cardNo. The box then shows a
                        // request to reconnect and reopen the window, OK is disabled and both
                        // timers are stopped.
                        if (cardNo == "未检测到设备")
                        {
                            this.metroTxt.Text = "请连接设备并关闭重启该窗口";
                            this.btnOK.Enabled = false;
                            this._forceOpen = false;
                            this.timer1.Enabled = false;
                            this.timer2.Enabled = false;
                        }
                    }));
                }
                // Runs after both branches, so timer1 is re-enabled after each read attempt.
                this.InvokeAndClose(new System.Threading.ThreadStart(delegate
                {
                    this.timer1.Enabled = true;
                }));
            }
        }

        /// <summary>
        /// A non-SUCCESS reply from Rsa shows and logs nothing, a failed Aes reply shows a message,
        /// and an exception is only logged; in every failure case _secretKey keeps its previous
        /// value.
        /// </summary>
        private void GetAesSecretKey()
        {
            try
            {
                JObject keyResponse = JsonUtil.JsonToJObject(PosApi.Rsa());
                if ((string) keyResponse["Result"] == "SUCCESS")
                {
                    this._exponent = (string) keyResponse["exponent"];
                    this._modulus = (string) keyResponse["modulus"];
                    keyResponse = JsonUtil.JsonToJObject(PosApi.Aes(CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, this._exponent, this._modulus));
                    if ((string) keyResponse["Result"] == "SUCCESS")
                    {
                        string text = (string) keyResponse["Data"];
                        this._secretKey = RSAPrivateKeyCrypto.Decrypt(text, this._exponent, this._modulus);
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows(this, "获取密钥失败！");
                    }
                }
            }
            catch (Exception exception)
            {
                _log.Error("获取密钥时发生错误。", exception);
            }
        }

        /// <summary>
        /// The components container was passed to both Timer constructors in InitializeComponent,
        /// so it disposes them here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer1 is enabled here with a 500 ms interval, so polling is armed from construction
        /// rather than from Load. timer2_Tick is subscribed here and again in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.metroTxt = new RadiusTextBoxEx();
            this.metroLblmsg = new Label();
            this.pictureBox1 = new PictureBox();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            base.pnlTop.SuspendLayout();
            base.pnlBottom.SuspendLayout();
            base.pnlBody.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            base.pnlTop.Size = new Size(540, 50);
            base.moveLbl.Size = new Size(540, 50);
            base.moveLbl.Text = "授权";
            base.btnOK.Location = new Point(270, 8);
            base.btnOK.BtnClick += (this.btnConfirm_Click);
            base.btnCancel.Location = new Point(0x56, 8);
            base.btnCancel.BtnClick += (this.btnCancel_Click);
            base.pnlBottom.Location = new Point(20, 280);
            base.pnlBottom.Size = new Size(540, 80);
            base.pnlBody.Controls.Add(this.metroTxt);
            base.pnlBody.Controls.Add(this.metroLblmsg);
            base.pnlBody.Controls.Add(this.pictureBox1);
            base.pnlBody.Size = new Size(540, 230);
            this.metroTxt.BackColor = Color.Transparent;
            this.metroTxt.ConerRadius = 20;
            this.metroTxt.DecimalPlaces = 2;
            this.metroTxt.FillColor = Color.FromArgb(0x33, 0x3d, 0x4b);
            this.metroTxt.IconFont = new Font("微软雅黑", 10f);
            this.metroTxt.IconForeColor = Color.FromArgb(2, 190, 0xbb);
            this.metroTxt.IconText = null;
            this.metroTxt.IsAllowShowRect = true;
            this.metroTxt.IsNegatice = false;
            this.metroTxt.IsRadius = true;
            this.metroTxt.IsShowIcon = false;
            this.metroTxt.IsShowRect = true;
            this.metroTxt.IsThemeTxt = true;
            this.metroTxt.Location = new Point(0x39, 0x8f);
            this.metroTxt.Margin = new Padding(10, 11, 10, 11);
            this.metroTxt.MaxLength = 0x7fff;
            this.metroTxt.MaxValue = 0;
            this.metroTxt.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.metroTxt.Name = "metroTxt";
            this.metroTxt.Padding = new Padding(5);
            this.metroTxt.PasswordChar = '\0';
            this.metroTxt.PromptColor = Color.Gray;
            this.metroTxt.PromptFont = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.metroTxt.PromptText = "";
            this.metroTxt.ReadOnly = false;
            this.metroTxt.RectColor = Color.FromArgb(0x44, 80, 0x5f);
            this.metroTxt.RectWidth = 1;
            this.metroTxt.SelectionStart = 0;
            this.metroTxt.Size = new Size(0x13a, 0x33);
            this.metroTxt.TabIndex = 0x13;
            this.metroTxt.ThemeColor = ThemeColorEnum.Blue;
            this.metroTxt.TxtContent = "";
            this.metroTxt.TxtFillColor = Color.FromArgb(0x3d, 0x43, 0x47);
            this.metroTxt.TxtFont = new Font("微软雅黑", 18f);
            this.metroTxt.TxtType = TxtInputType.Normal;
            this.metroTxt.TextBoxKeyDown += new KeyEventHandler(this.metroTxt_KeyDown);
            this.metroLblmsg.AutoSize = true;
            this.metroLblmsg.BackColor = Color.Transparent;
            this.metroLblmsg.Font = new Font("微软雅黑", 14f);
            this.metroLblmsg.ForeColor = Color.White;
            this.metroLblmsg.Location = new Point(0x19c, 0x9d);
            this.metroLblmsg.Name = "metroLblmsg";
            this.metroLblmsg.Size = new Size(0x6b, 0x19);
            this.metroLblmsg.TabIndex = 0x12;
            this.metroLblmsg.Text = "请放上母卡";
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = Resources.newcardSequence;
            this.pictureBox1.Location = new Point(-1, 0x33);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x218, 0x33);
            this.pictureBox1.TabIndex = 0x11;
            this.pictureBox1.TabStop = false;
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += (this.timer1_Tick);
            this.timer2.Tick += (this.timer2_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(580, 360);
            base.ControlBox = false;
            base.ForeColor = Color.White;
            base.Name = "NewFrmAuthCard";
            base.ShowInTaskbar = false;
            this.Text = "提示";
            base.FormClosing += new FormClosingEventHandler(this.FrmAuthCard_FormClosing);
            base.Load += new EventHandler(this.FrmAuthCard_Load);
            this.KeyDown += new KeyEventHandler(this.FrmAuthCard_KeyDown);
            base.pnlTop.ResumeLayout(false);
            base.pnlBottom.ResumeLayout(false);
            base.pnlBody.ResumeLayout(false);
            base.pnlBody.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
