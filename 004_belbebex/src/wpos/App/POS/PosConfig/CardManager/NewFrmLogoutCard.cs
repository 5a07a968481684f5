/*
 * Runs a dialog that deregisters a member card. A WinForms timer polls an IC card reader and puts
 * the card number into metroTxt. Confirming, with the OK button or Enter in the text box, sends
 * that text to the server to verify the card, check the member's status and delete the card, then
 * records the deregistration locally. The _forceOpen flag links the reader to closing: while IC
 * reading is enabled and no read attempt has finished, the FormClosing handler cancels every
 * close.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting;
using Keys = System.Windows.Forms.Keys;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting.Card;

namespace belbebex.wpos.App.POS.PosConfig.CardManager
{
    //会员卡模块中使用，用于注销指定会员
    public class NewFrmLogoutCard : BaseCornerDialog
    {
        readonly static ILog _log = LogManager.GetLogger(typeof(NewFrmLogoutCard));
        /// <summary>
        /// Set in Load when IC card reading is enabled, and cleared by GetNo after any read
        /// attempt, successful or not. While it is true, closing is cancelled and the cancel button
        /// does nothing.
        /// </summary>
        private bool _forceOpen;
        private PosConfigBC _posConfigBc;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent enables this timer at 500 ms, so polling starts as soon as the form
        /// processes messages and needs no Start call in Load.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        public RadiusTextBoxEx metroTxt;
        private Label metroLblmsg;
        private PictureBox pictureBox1;

        public NewFrmLogoutCard()
        {
            InitializeComponent();
            // This static setting applies to the whole process, so it turns on cross-thread checks
            // for every control, not only for this dialog.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        private void FrmLogoutCard_Load(object sender, EventArgs e)
        {
            _posConfigBc = new PosConfigBC();
            metroLblmsg.Text = "请放上要注销的卡片";
            metroTxt.Text = "";
            // Without the IC card option, _forceOpen stays false and the dialog can be closed at
            // once.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                _forceOpen = true;
                timer2.Interval = 1000;
                timer2.Tick += timer2_Tick;
                timer2.Start();
            }
        }

        private void FrmLogoutCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Dispose();
            timer2.Dispose();
            // Every Close() call is also vetoed here, including the ones in LogoutCard, until a
            // read attempt clears the flag.
            if (_forceOpen)
            {
                e.Cancel = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!_forceOpen)
            {
                Close();
                timer1.Enabled = false;
                timer2.Enabled = false;
                timer1.Stop();
                timer2.Stop();
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The connectivity check runs only on the button path, because metroTxt_KeyDown calls
            // LogoutCard directly.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var needWord = "服务器连接异常，请稍后再试";

                var zdxbox = new FrmNewConfirmDialog(true, true, false);
                zdxbox.SetInit(needWord, false, false);
                zdxbox.ShowDialog(this);
                zdxbox.Dispose();
                return;
            }
            LogoutCard();
            Close();
        }

        private void metroTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LogoutCard();
            }
        }

        /// <summary>
        /// Checks run in order: authorization, a non-empty card number, server verification, member
        /// status, then deletion. Each failed check shows a message dialog and returns early,
        /// except a failed delete, which falls through to Close().
        /// </summary>
        private void LogoutCard()
        {
            // GetSecretKey receives this form as its owner. When it returns false, nothing is sent
            // to the server.
            if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, this))
            {
                var needWord = "请先获得授权后再操作！";

                var zdxbox = new FrmNewConfirmDialog(true, true, false);
                zdxbox.SetInit(needWord, false, false);
                zdxbox.ShowDialog(this);
                zdxbox.Dispose();
                return;
            }
            if (string.IsNullOrEmpty(metroTxt.Text))
            {
                var needWord = "请放上卡片";

                var zdxbox = new FrmNewConfirmDialog(true, true, false);
                zdxbox.SetInit(needWord, false, false);
                zdxbox.ShowDialog(this);
                zdxbox.Dispose();
                return;
            }
            var vipMobile = "";
            var cardno = metroTxt.Text;
            // The verify response is accepted under either "Result" or "result". Its "Vip" field
            // becomes the id for the member lookup.
            var json = JsonUtil.JsonToJObject(PosApi.VerifyUserCard(cardno, CurrUserLogin.SecretKey));
            // The status starts empty; "0" is the value treated as active. It changes only when both
            // server lookups succeed. Status stays empty on any failed lookup, so the dialog stops
            // before the delete call.
            string status = null;
            if ("SUCCESS".Equals((string)json["Result"]) || "SUCCESS".Equals((string)json["result"]))
            {
                var jsonout = JsonUtil.JsonToJObject(PosApi.QryVipById((string)json["Vip"]));
                if ("SUCCESS".Equals((string)jsonout["result"]))
                {
                    status = (string)jsonout["data"]?["status"];
                    // vipMobile stays empty when a lookup fails. It becomes null when the data or
                    // phone field is missing.
                    vipMobile = ((JObject)jsonout["data"])?["phone"]?.ToString();
                }
            }
            if (status != "0")
            {
                var needWord = "该会员已停用！";

                var zdxbox = new FrmNewConfirmDialog(true, true, false);
                zdxbox.SetInit(needWord, false, false);
                zdxbox.ShowDialog(this);
                zdxbox.Dispose();
                return;
            }
            // The delete result is read only from the capitalised "Result" key.
            var output = JsonUtil.JsonToJObject(PosApi.DeleCard(cardno, CurrUserLogin.AuthCard,CurrUserLogin.SecretKey));
            if ((string)output["Result"] == "SUCCESS")
            {
                var needWord = "卡注销成功！";

                var zdxbox = new FrmNewConfirmDialog(true, true, false);
                zdxbox.SetInit(needWord, false, false);
                zdxbox.ShowDialog(this);
                zdxbox.Dispose();
                Close();
                // The local record is written after the success dialog. A failed write is only
                // logged and does not change the outcome shown to the user.
                if (_posConfigBc.SaveLogoutCardInfo(vipMobile, cardno))
                {
                    _log.Debug("卡号：" + cardno + " 的注销记录写入成功");
                }
                else
                {
                    _log.Debug("卡号：" + cardno + " 的注销记录写入失败");
                }
                Close();
                return;
            }
            else
            {
                var needWord = "卡注销失败：" + (string)output["Message"];

                var zdxbox = new FrmNewConfirmDialog(true, true, false);
                zdxbox.SetInit(needWord, false, false);
                zdxbox.ShowDialog(this);
                zdxbox.Dispose();
            }
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            GetNo();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            
        }

        private void GetNo()
        {
            // A read happens only while the box is empty. Once a number is placed or typed, later
            // ticks do nothing.
            if (string.IsNullOrEmpty(metroTxt.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                // The timer is paused during the read so that ticks cannot pile up while ReadCard
                // runs.
                timer1.Enabled = false;
                var cardFac = new CardFactory();
                // A new reader instance is created on every tick.
                ICard icard = cardFac.GetInstance("Urf_R330");
                string cardNo = "";
                // On failure, cardNo holds the reader's message instead of a number, and the
                // failure branch shows it in metroLblmsg.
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
                        metroLblmsg.Text = cardNo;
                        if (string.IsNullOrEmpty(metroTxt.Text.Trim()))
                        {
                            timer1.Enabled = true;
                            timer1.Interval = 500;
                            _forceOpen = false;
                        }
                        // This is the reader's text for a missing device. The box is replaced with
                        // an instruction to connect the reader and reopen the window, and OK is
                        // disabled.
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
                // Polling is re-armed after the attempt. The next tick reads again only if
                // metroTxt is still empty.
                this.InvokeAndClose((ThreadStart)(() =>
                {
                    timer1.Enabled = true;
                }));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timers were created inside components, so they are disposed here together with
            // the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOK and btnCancel are wired to this form's handlers. The Enter-to-deregister path
        /// comes from metroTxt's TextBoxKeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.metroTxt = new RadiusTextBoxEx();
            this.metroLblmsg = new Label();
            this.pictureBox1 = new PictureBox();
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
            this.moveLbl.Text = "卡注销";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(70, 8);
            this.btnOK.BtnClick += new EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(-132, 8);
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
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            // 
            // metroTxt
            // 
            this.metroTxt.BackColor = Color.Transparent;
            this.metroTxt.ConerRadius = 20;
            this.metroTxt.DecimalPlaces = 2;
            this.metroTxt.FillColor = Color.FromArgb(51, 61, 75);
            this.metroTxt.IsAllowShowRect = true;
            this.metroTxt.IsRadius = true;
            this.metroTxt.IsShowIcon = false;
            this.metroTxt.IsShowRect = true;
            this.metroTxt.IsThemeTxt = true;
            this.metroTxt.Location = new Point(61, 127);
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
            this.metroTxt.TabIndex = 22;
            this.metroTxt.ThemeColor = ThemeColorEnum.Default;
            this.metroTxt.TxtContent = "";
            this.metroTxt.TxtFillColor = Color.FromArgb(61, 67, 71);
            this.metroTxt.TxtFont = new Font("微软雅黑", 18F);
            this.metroTxt.TxtType = TxtInputType.Normal;
            this.metroTxt.TextBoxKeyDown += new KeyEventHandler(this.metroTxt_KeyDown);
            // 
            // metroLblmsg
            // 
            this.metroLblmsg.AutoSize = true;
            this.metroLblmsg.BackColor = Color.Transparent;
            this.metroLblmsg.Font = new Font("微软雅黑", 12F);
            this.metroLblmsg.ForeColor = Color.White;
            this.metroLblmsg.Location = new Point(379, 141);
            this.metroLblmsg.Name = "metroLblmsg";
            this.metroLblmsg.Size = new Size(90, 21);
            this.metroLblmsg.TabIndex = 21;
            this.metroLblmsg.Text = "请放上母卡";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = global::Properties.Resources.newcardSequence;
            this.pictureBox1.Location = new Point(3, 35);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(536, 51);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // NewFrmLogoutCard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 360);
            this.ControlBox = false;
            this.Name = "NewFrmLogoutCard";
            this.ShowInTaskbar = false;
            this.Text = "提示";
            this.FormClosing += new FormClosingEventHandler(this.FrmLogoutCard_FormClosing);
            this.Load += new EventHandler(this.FrmLogoutCard_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
