/*
 * Runs a two-stage dialog, tracked by _status, that initializes a mother card. In stage 0, a timer
 * polls the IC card reader into metroTxt; confirming validates the number, keeps it in _cardId and
 * asks the server to send an SMS code. In stage 1, the same text box takes that code. Confirming
 * then fetches an AES key encrypted for the RSA public key obtained at load, decrypts it, and
 * submits the card id, code and key to initialize the card. Any stage-1 failure returns the dialog
 * to stage 0 and resumes polling. As in the reader logic below, _forceOpen blocks closing until a
 * read attempt finishes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting;
using Keys = System.Windows.Forms.Keys;
using System.Text.RegularExpressions;
using System.Threading;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting.Card;

namespace belbebex.wpos.App.POS.PosConfig.CardManager
{
    public class NewFrmMotherCard : BaseCornerDialog
    {
        readonly static ILog _log = LogManager.GetLogger(typeof(NewFrmMotherCard));
        /// <summary>
        /// Captured when stage 0 ends, because metroTxt is then cleared and reused for the SMS
        /// code.
        /// </summary>
        private string _cardId = "";
        /// <summary>
        /// _exponent and _modulus are filled by GetRsaPublicKey at load. They stay null if that
        /// request fails or throws. Both are sent with the Aes request and used to decrypt its
        /// reply.
        /// </summary>
        private string _exponent;
        private string _modulus;
        /// <summary>
        /// Set in Load when IC reading is enabled and cleared by GetNo after any read attempt.
        /// While it is true, closing is cancelled and cancel does nothing.
        /// </summary>
        private bool _forceOpen;
        private int _status;//初始化母卡状态标记 0：创建母卡 1：发送验证码 
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Disabled in InitializeComponent. Polling begins only when Load calls Start, after the
        /// key fetch.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private PictureBox pictureBox1;
        private Label metroLblmsg;
        public RadiusTextBoxEx metroTxt;

        public NewFrmMotherCard()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        private void FrmMotherCard_Load(object sender, EventArgs e)
        {
            metroLblmsg.Text = "请放上母卡";
            metroTxt.Text = "";
            // The key request runs synchronously on the UI thread, so the form finishes loading
            // only after the server answers.
            GetRsaPublicKey();
            timer1.Start();//开始读卡
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                _forceOpen = true;
                timer2.Interval = 1000;
                timer2.Tick += timer2_Tick;
                timer2.Start();
            }
        }

        private void FrmMotherCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer2.Enabled = false;
            timer1.Enabled = false;
            timer1.Dispose();
            timer2.Dispose();
            if (_forceOpen)
            {
                // Every close is refused until a read attempt clears _forceOpen, including the
                // Close() after a successful creation.
                e.Cancel = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!_forceOpen)
            {
                Close();
                timer2.Enabled = false;
                timer1.Enabled = false;
                timer1.Stop();
                timer2.Stop();
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Both timers stop so the reader cannot write into metroTxt while server calls and
            // message dialogs run.
            timer1.Enabled = false;
            timer2.Enabled = false;
            if (_status == 0)
            {
                InitMotherCard();
            }
            else
            {
                if (string.IsNullOrEmpty(metroTxt.Text))
                {
                    var needWord = "请输入短信验证码！";

                    var zdxbox = new FrmNewConfirmDialog(true, true, false);
                    zdxbox.SetInit(needWord, false, false);
                    zdxbox.ShowDialog(this);
                    zdxbox.Dispose();
                }
                else
                {
                    var authCode = metroTxt.Text;
                    // Trace: suppose stage 1 with metroTxt "123456". The Aes reply's Data is
                    // decrypted into aesKey. InitMasterCard then receives the stored _cardId,
                    // "123456" and that key.
                    var json = JsonUtil.JsonToJObject(PosApi.Aes(CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, _exponent, _modulus));
                    if ((string)json["Result"] == "SUCCESS")
                    {
                        var aesKey = RSAPrivateKeyCrypto.Decrypt((string)json["Data"], _exponent, _modulus);
                        json = JsonUtil.JsonToJObject(PosApi.InitMasterCard(_cardId, CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, authCode, aesKey));
                        if ((string)json["Result"] == "SUCCESS")
                        {
                            var needWord = "母卡创建成功！";

                            var zdxbox = new FrmNewConfirmDialog(true, true, false);
                            zdxbox.SetInit(needWord, false, false);
                            zdxbox.ShowDialog(this);
                            zdxbox.Dispose();
                            Close();
                        }
                        else
                        {
                            var needWord = "母卡初始化失败！" + (string)json["Message"];

                            var zdxbox = new FrmNewConfirmDialog(true, true, false);
                            zdxbox.SetInit(needWord, false, false);
                            zdxbox.ShowDialog(this);
                            zdxbox.Dispose();
                            // Resetting to stage 0 with an empty box lets GetNo read a card again
                            // once timer1 is re-enabled below.
                            metroLblmsg.Text = "请放上母卡";
                            metroTxt.Text = "";
                            _status = 0;
                        }
                    }
                    else
                    {
                        var needWord = "获取授权失败！";

                        var zdxbox = new FrmNewConfirmDialog(true, true, false);
                        zdxbox.SetInit(needWord, false, false);
                        zdxbox.ShowDialog(this);
                        zdxbox.Dispose();
                        metroLblmsg.Text = "请放上母卡";
                        metroTxt.Text = "";
                        _status = 0;
                    }
                }
            }
            // Polling resumes only in stage 0. In stage 1 the box is empty while it waits for the
            // SMS code, so GetNo would otherwise overwrite it with a card number.
            if (_status == 0)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Escape goes through the cancel handler, so it also has no effect while _forceOpen is
        /// true.
        /// </summary>
        private void FrmMotherCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(this, EventArgs.Empty);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            GetNo();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This method runs the stage-0 step. An empty box or a non-alphanumeric number shows a
        /// message and leaves _status at 0.
        /// </summary>
        private void InitMotherCard()
        {
            if (string.IsNullOrEmpty(metroTxt.Text))
            {
                var needWord = "请放上母卡！";

                var zdxbox = new FrmNewConfirmDialog(true, true, false);
                zdxbox.SetInit(needWord, false, false);
                zdxbox.ShowDialog(this);
                zdxbox.Dispose();
            }
            else
            {
                // The pattern allows only ASCII letters and digits, with no spaces. For example,
                // "A1B2" passes, while "A1-B2" and "A1 B2" fail.
                var partten = "^[A-Za-z0-9]+$";
                var r = Regex.Match(metroTxt.Text, partten);
                if (!r.Success)
                {
                    var needWord = "卡号只能是字母或数字，请重新输入！";

                    var zdxbox = new FrmNewConfirmDialog(true, true, false);
                    zdxbox.SetInit(needWord, false, false);
                    zdxbox.ShowDialog(this);
                    zdxbox.Dispose();
                    return;
                }
                if (_status == 1)
                {
                    btnConfirm_Click(null, null);
                    return;
                }
                // _cardId is stored before the SMS request, so it keeps the scanned number even if
                // the request fails and stage 0 repeats.
                _cardId = metroTxt.Text;
                var json = JsonUtil.JsonToJObject(PosApi.SendAuthCode());
                // This response is read under lowercase "result" and "message", while the other
                // calls in this form use capitalised keys.
                if ((string)json["result"] == "SUCCESS")
                {
                    metroLblmsg.Text = "请输入短信验证码";
                    metroTxt.Text = "";
                    // Clearing the box and setting stage 1 turns metroTxt into the SMS-code field
                    // for the next confirm.
                    _status = 1;
                }
                else
                {
                    var needWord = "发送验证码请求失败，请稍后重试" + (string)json["message"];

                    var zdxbox = new FrmNewConfirmDialog(true, true, false);
                    zdxbox.SetInit(needWord, false, false);
                    zdxbox.ShowDialog(this);
                    zdxbox.Dispose();
                }
            }
        }

        /// <summary>
        /// This method matches the reader polling in the deregistration dialog, except that a
        /// failed read never puts the reader's message in metroLblmsg.
        /// </summary>
        private void GetNo()
        {
            if (string.IsNullOrEmpty(metroTxt.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                // Polling pauses while ReadCard runs, so ticks do not overlap with the read.
                timer1.Enabled = false;
                var cardFac = new CardFactory();
                ICard icard = cardFac.GetInstance("Urf_R330");
                string cardNo = "";
                var isSucess = icard.ReadCard("", ref cardNo, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCustomConfig,
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICSector, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICPiece,
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCardLength);

                if (isSucess)
                {
                    this.InvokeAndClose((ThreadStart)(() =>
                    {
                        metroTxt.Text = cardNo;
                    }));
                    _forceOpen = false;
                }
                else
                {
                    this.InvokeAndClose((ThreadStart)(() =>
                    {
                        if (string.IsNullOrEmpty(metroTxt.Text.Trim()))
                        {
                            timer1.Enabled = true;
                            timer1.Interval = 500;
                            _forceOpen = false;
                        }
                        // This is the reader's text for a missing device. It replaces the box
                        // content with an instruction and disables OK.
                        if (cardNo == "未检测到设备")
                        {
                            metroTxt.Text = "请连接设备并关闭重启该窗口";
                            btnOK.Enabled = false;
                            _forceOpen = false;
                            timer1.Enabled = false;
                            timer2.Enabled = false;
                        }
                    }));
                }
                // Polling is re-armed after each attempt. Further reads happen only while metroTxt
                // stays empty.
                this.InvokeAndClose((ThreadStart)(() =>
                {
                    timer1.Enabled = true;
                }));
            }
        }

        //获取公钥
        private void GetRsaPublicKey()
        {
            // A thrown exception is only logged, and a non-SUCCESS reply is ignored silently. In
            // both cases the key fields stay unset, and the failure shows up later as an
            // authorization error at the Aes request.
            try
            {
                var json = JsonUtil.JsonToJObject(PosApi.Rsa());
                if ((string)json["Result"] == "SUCCESS")
                {
                    _exponent = (string)json["exponent"];
                    _modulus = (string)json["modulus"];
                    _status = 0;
                }
            }
            catch (Exception ex)
            {
                _log.Error("获取公钥失败。", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The timers belong to components, so they are disposed here together with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form-level KeyDown handler is wired here for Escape. metroTxt has no key handler in
        /// this form, so Enter does not confirm.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new PictureBox();
            this.metroLblmsg = new Label();
            this.metroTxt = new RadiusTextBoxEx();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new Size(540, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new Size(540, 50);
            this.moveLbl.Text = "母卡";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(69, 8);
            this.btnOK.BtnClick += new EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(-133, 8);
            this.btnCancel.BtnClick += new EventHandler(this.btnCancel_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new Point(20, 280);
            this.pnlBottom.Size = new Size(540, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.metroTxt);
            this.pnlBody.Controls.Add(this.metroLblmsg);
            this.pnlBody.Controls.Add(this.pictureBox1);
            this.pnlBody.Size = new Size(540, 230);
            // 
            // timer1
            // 
            this.timer1.Enabled = false;
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = global::Properties.Resources.newcardSequence;
            this.pictureBox1.Location = new Point(0, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(536, 51);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // metroLblmsg
            // 
            this.metroLblmsg.AutoSize = true;
            this.metroLblmsg.BackColor = Color.Transparent;
            this.metroLblmsg.Font = new Font("微软雅黑", 14F);
            this.metroLblmsg.ForeColor = Color.White;
            this.metroLblmsg.Location = new Point(413, 138);
            this.metroLblmsg.Name = "metroLblmsg";
            this.metroLblmsg.Size = new Size(107, 25);
            this.metroLblmsg.TabIndex = 15;
            this.metroLblmsg.Text = "请放上母卡";
            // 
            // metroTxt
            // 
            this.metroTxt.BackColor = Color.Transparent;
            this.metroTxt.ConerRadius = 24;
            this.metroTxt.DecimalPlaces = 2;
            this.metroTxt.FillColor = Color.FromArgb(51, 61, 75);
            this.metroTxt.IsAllowShowRect = true;
            this.metroTxt.IsRadius = true;
            this.metroTxt.IsShowIcon = false;
            this.metroTxt.IsShowRect = true;
            this.metroTxt.IsThemeTxt = true;
            this.metroTxt.Location = new Point(58, 124);
            this.metroTxt.Margin = new Padding(10, 11, 10, 11);
            this.metroTxt.MaxLength = 32767;
            this.metroTxt.Name = "metroTxt";
            this.metroTxt.Padding = new Padding(5);
            this.metroTxt.PasswordChar = '\0';
            this.metroTxt.PromptColor = Color.Gray;
            this.metroTxt.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.metroTxt.PromptText = "";
            this.metroTxt.ReadOnly = false;
            this.metroTxt.RectColor = Color.FromArgb(68, 80, 95);
            this.metroTxt.RectWidth = 1;
            this.metroTxt.Size = new Size(314, 51);
            this.metroTxt.TabIndex = 16;
            this.metroTxt.ThemeColor = ThemeColorEnum.Default;
            this.metroTxt.TxtContent = "";
            this.metroTxt.TxtFillColor = Color.FromArgb(61, 67, 71);
            this.metroTxt.TxtFont = new Font("微软雅黑", 18F);
            this.metroTxt.TxtType = TxtInputType.Normal;
            // 
            // NewFrmMotherCard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 360);
            this.ControlBox = false;
            this.Name = "NewFrmMotherCard";
            this.ShowInTaskbar = false;
            this.Text = "提示";
            this.FormClosing += new FormClosingEventHandler(this.FrmMotherCard_FormClosing);
            this.Load += new EventHandler(this.FrmMotherCard_Load);
            this.KeyDown += new KeyEventHandler(this.FrmMotherCard_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
