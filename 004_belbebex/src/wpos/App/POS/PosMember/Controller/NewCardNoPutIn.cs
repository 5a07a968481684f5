/*
 * Shows a borderless dialog that gets a member card number, either from a card reader polled on a
 * 500 ms timer or from text typed and confirmed with Enter. The Load handler switches the input
 * language to a layout whose name contains 美式键盘, focuses the text box and starts the timer. Each
 * tick reads a card while the box is empty and IC cards are enabled in the POS options. A
 * successful read, or typed text that passes validation, is put in Tag and the dialog ends with
 * DialogResult OK. Closing puts back the earlier input language, and while _forceOpen is true both
 * closing and Cancel are blocked.
 */
using log4net;
using belbebex.core.extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.Card;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosMember.Controller
{
    public sealed class NewCardNoPutIn : BaseCornerForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewCardNoPutIn));
        /// <summary>
        /// While true, FormClosing cancels the close and the Cancel handler does nothing; GetNo
        /// sets it to false after each read.
        /// </summary>
        private bool _forceOpen;

        private SampleInputDialogTheme _themeInfo;
        /// <summary>
        /// Captured when the form is constructed, so FormClosing can put it back later.
        /// </summary>
        private readonly InputLanguage _previousInputLanguage = InputLanguage.CurrentInputLanguage;
        /// <summary>
        /// Starts equal to the previous language and is replaced only if Load finds a matching
        /// layout; FormClosing compares it by layout name.
        /// </summary>
        private InputLanguage _newInputLanguage = InputLanguage.CurrentInputLanguage;

        private IContainer components;
        private NewBackGroundPanel newBackGroundPanel1;
        private MoveFormLabel moveFormLabel1;
        private System.Windows.Forms.Timer timer1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private KeyBoardWidget keyBoardWidget1;
        private RadiusTextBoxEx metroTextBox1;

        public NewCardNoPutIn()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            moveFormLabel1.MoveLoactionEvent += x => Location = x;
            BackColor = Color.FromArgb(35, 41, 57);
            // In scan-only mode the box is read-only, so only reader results can fill it and typed
            // entry is blocked.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SearchMemberOnlyScan)
            {
                lbltitile.Text = "请刷卡(注：仅支持刷卡录入会员)";
                lbltitile.ForeColor = Color.Red;
                metroTextBox1.ReadOnly = true;
            }
            else
            {
                lbltitile.Text = "请刷卡";
                lbltitile.ForeColor = Color.White;
                metroTextBox1.ReadOnly = false;
            }
            // The designer code enables the timer, so it is turned off here and started again by
            // the Load handler once the form is shown.
            timer1.Enabled = false;
            _themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        #region 系统主题
        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Replaces the theme chosen in the constructor with one resolved for this form;
            // resizing happens only for a theme that is not the default.
            _themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            SetTheme();
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 设置主题
        /// </summary>
        private void SetTheme()
        {
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                BackgroundImage = _themeInfo.BackImg;
                BackColor = _themeInfo.BackColor;
                // Moves the text box up 5 pixels when a themed background is used.
                metroTextBox1.Top -= 5;
                metroTextBox1.ForeColor = _themeInfo.ForeColorInput;
            }
        }
        #endregion

        private void NewCardNoPutIn_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
            try
            {
                // The first installed layout whose name contains 美式键盘 becomes current; if none
                // matches, the language stays unchanged and _newInputLanguage still equals the
                // previous one.
                foreach (InputLanguage item in InputLanguage.InstalledInputLanguages)
                {
                    if (item.LayoutName != null && item.LayoutName.Contains("美式键盘"))
                    {
                        _log.Debug("键盘名称：" + item.LayoutName);
                        _newInputLanguage = item;
                        InputLanguage.CurrentInputLanguage = item;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("获取输入法：", ex);
            }
            ActiveControl = metroTextBox1;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            GetNo();
        }

        private void GetNo()
        {
            // The reader is polled only while the box is empty or blank, so any typed text makes
            // every tick do nothing.
            if (string.IsNullOrEmpty(metroTextBox1.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                //停止扫描线程
                this.InvokeAndClose(new ThreadStart(delegate ()
                {
                    // Stops further ticks while the synchronous reader call below runs.
                    timer1.Enabled = false;
                }));
                CardFactory cardFactory = new CardFactory();
                ICard iCard = cardFactory.GetInstance("Urf_R330");

                string cardNo = "";

                // ReadCard returns success and fills cardNo by ref; sector, block, length and
                // custom config all come from the POS options.
                bool isOk = iCard.ReadCard("", ref cardNo, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCustomConfig, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICSector, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICPiece, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCardLength);

                if (isOk)
                {
                    char[] nums = cardNo.ToCharArray();
                    int i = 0;

                    // Counts leading characters that are not ASCII letters or digits, e.g.
                    // "\0\0AB12" gives i = 2 and cardNo "AB12"; if no character qualifies, i
                    // equals the length and the result is empty.
                    for (int j = 0; j < nums.Length; j++)
                    {
                        if ((nums[j] >= '0' && nums[j] <= '9') || (nums[j] >= 'A' && nums[j] <= 'Z') || (nums[j] >= 'a' && nums[j] <= 'z'))
                            break;
                        else
                            i++;
                    }
                    cardNo = cardNo.Substring(i, cardNo.Length - i);
                    this.InvokeAndClose(new ThreadStart(delegate ()
                    {
                        metroTextBox1.Text = cardNo;
                        // Tag holds the card number that goes back with DialogResult OK.
                        this.Tag = metroTextBox1.Text;
                        DialogResult = DialogResult.OK;
                    })); ;
                    _forceOpen = false;
                }
                else
                {
                    this.InvokeAndClose(new ThreadStart(delegate ()
                    {
                        // After a failed read the box is cleared and polling resumes at 500 ms.
                        metroTextBox1.Text = null;
                        //清空卡号区域后，启动扫码线程
                        if (metroTextBox1.Text != null && string.IsNullOrEmpty(metroTextBox1.Text.Trim()))
                        {
                            timer1.Enabled = true;
                            timer1.Interval = 500;
                            _forceOpen = false;
                        }
                        // When the reader reports no device in cardNo, a restart hint is shown in
                        // the box and the timer is stopped.
                        if (cardNo == "未检测到设备")
                        {
                            metroTextBox1.Text = "请关闭重启该窗口";
                            _forceOpen = false;
                            timer1.Enabled = false;
                        }
                    }));

                }

                //启动继续扫描
                this.InvokeAndClose(new ThreadStart(delegate ()
                {
                    // Runs after either outcome, so the timer is enabled again after every read.
                    timer1.Enabled = true;
                }));
            }

        }

        private void metroTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs three checks in turn; each failure shows a message dialog and returns
            // with the form still open.
            if (e.KeyCode == Keys.Return)
            {
                if (string.IsNullOrWhiteSpace(metroTextBox1.Text))
                {
                    string msg1 = "未获取到卡号，请重试";
                    FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                    frm.SetInit(msg1, false, false);
                    frm.ShowDialog(this);
                    frm.Dispose();
                    return;
                }

                // Blank text was rejected above, so the trimmed array has at least one element;
                // its first character must be an ASCII letter or digit.
                char[] nums = metroTextBox1.Text.Trim().ToCharArray();
                if ((nums[0] < '0' || nums[0] > '9') && (nums[0] < 'A' || nums[0] > 'Z') && (nums[0] < 'a' || nums[0] > 'z'))
                {
                    string msg2 = "当前录入实体卡卡号前存在非法字符，请重新输入";
                    FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                    frm.SetInit(msg2, false, false);
                    frm.ShowDialog(this);
                    frm.Dispose();
                    // Only this check clears the box; the other two keep the typed text.
                    metroTextBox1.Text = "";
                    return;
                }

                Regex rex = new Regex(@"[\u4e00-\u9fa5]");
                if (rex.Match(metroTextBox1.Text).Success)
                {
                    string msg3 = "不允许输入汉字！";
                    FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                    frm.SetInit(msg3, false, false);
                    frm.ShowDialog(this);
                    frm.Dispose();
                    return;
                }
                // The typed text is stored untrimmed, unlike the reader path, which strips leading
                // characters.
                Tag = metroTextBox1.Text;
                DialogResult = DialogResult.OK;
            }
        }

        private void NewCardNoPutIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape uses the Cancel handler, so _forceOpen blocks it too.
                timer1.Stop();
                keyBoardWidget1_CancelButtonClicked(this, EventArgs.Empty);
            }
        }

        private void NewCardNoPutIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is disposed at the start of every close attempt, before the cancel
            // decision below.
            timer1.Dispose();

            if (_forceOpen)
            {
                e.Cancel = true;
            }

            // Restores the old language only if the layout chosen in Load is still current, so a
            // language the user picked in the meantime stays.
            if (InputLanguage.CurrentInputLanguage.LayoutName == _newInputLanguage.LayoutName)
            {
                InputLanguage.CurrentInputLanguage = _previousInputLanguage;
            }
        }

        private void keyBoardWidget1_CancelButtonClicked(object sender, EventArgs e)
        {
            if (!_forceOpen)
            {
                // Set before Close so ShowDialog returns Cancel.
                DialogResult = DialogResult.Cancel;
                this.Close();
                timer1.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns timer1, so disposing it here also releases the timer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 404x417 form with a header panel holding the title and drag label, the input
        /// box and an on-screen keyboard; KeyPreview lets the form's KeyDown see Escape before the
        /// focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            newBackGroundPanel1 = new NewBackGroundPanel();
            lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            moveFormLabel1 = new MoveFormLabel();
            timer1 = new System.Windows.Forms.Timer(components);
            keyBoardWidget1 = new KeyBoardWidget();
            metroTextBox1 = new RadiusTextBoxEx();
            newBackGroundPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // newBackGroundPanel1
            // 
            newBackGroundPanel1.BackColor = Color.Transparent;
            newBackGroundPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            newBackGroundPanel1.Controls.Add(lbltitile);
            newBackGroundPanel1.Controls.Add(moveFormLabel1);
            newBackGroundPanel1.Dock = DockStyle.Top;
            newBackGroundPanel1.Location = new Point(0, 0);
            newBackGroundPanel1.Name = "newBackGroundPanel1";
            newBackGroundPanel1.Size = new Size(404, 52);
            newBackGroundPanel1.TabIndex = 25;
            // 
            // lbltitile
            // 
            lbltitile.AutoSize = true;
            lbltitile.BackColor = Color.Transparent;
            lbltitile.BorderColor = Color.FromArgb(224, 224, 224);
            lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Transparent;
            lbltitile.ForeColor = Color.White;
            lbltitile.Location = new Point(15, 18);
            lbltitile.Name = "lbltitile";
            lbltitile.Size = new Size(69, 25);
            lbltitile.TabIndex = 3;
            lbltitile.Text = "请刷卡";
            lbltitile.UseCustomBackColor = true;
            lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            moveFormLabel1.BackColor = Color.Transparent;
            moveFormLabel1.Dock = DockStyle.Fill;
            moveFormLabel1.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, 134);
            moveFormLabel1.ForeColor = Color.White;
            moveFormLabel1.Location = new Point(0, 0);
            moveFormLabel1.Name = "moveFormLabel1";
            moveFormLabel1.Size = new Size(404, 52);
            moveFormLabel1.TabIndex = 4;
            moveFormLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 500;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // keyBoardWidget1
            // 
            keyBoardWidget1.BackColor = Color.Transparent;
            keyBoardWidget1.EnabledCancelAndOKButton = true;
            keyBoardWidget1.EnabledDecimalPoint = true;
            keyBoardWidget1.EnterButtonText = "确定";
            keyBoardWidget1.Location = new Point(24, 105);
            keyBoardWidget1.Name = "keyBoardWidget1";
            keyBoardWidget1.Size = new Size(352, 291);
            keyBoardWidget1.TabIndex = 26;
            keyBoardWidget1.TabStop = false;
            keyBoardWidget1.CancelButtonClicked += new EventHandler<EventArgs>(keyBoardWidget1_CancelButtonClicked);
            // 
            // metroTextBox1
            // 
            metroTextBox1.BackColor = Color.Transparent;
            metroTextBox1.ConerRadius = 15;
            metroTextBox1.DecimalPlaces = 2;
            metroTextBox1.FillColor = Color.FromArgb(51, 61, 75);
            metroTextBox1.IconFont = new Font("微软雅黑", 10F);
            metroTextBox1.IconForeColor = Color.FromArgb(2, 190, 187);
            metroTextBox1.IconText = null;
            metroTextBox1.IsAllowShowRect = true;
            metroTextBox1.IsNegatice = false;
            metroTextBox1.IsRadius = true;
            metroTextBox1.IsShowIcon = false;
            metroTextBox1.IsShowRect = true;
            metroTextBox1.IsThemeTxt = true;
            metroTextBox1.Location = new Point(29, 54);
            metroTextBox1.MaxLength = 32767;
            metroTextBox1.MaxValue = 0m;
            metroTextBox1.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            metroTextBox1.Name = "metroTextBox1";
            metroTextBox1.Padding = new Padding(5);
            metroTextBox1.PasswordChar = '\0';
            metroTextBox1.PromptColor = Color.Gray;
            metroTextBox1.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            metroTextBox1.PromptText = "";
            metroTextBox1.ReadOnly = false;
            metroTextBox1.RectColor = Color.FromArgb(68, 80, 95);
            metroTextBox1.RectWidth = 1;
            metroTextBox1.SelectionStart = 0;
            metroTextBox1.Size = new Size(342, 46);
            metroTextBox1.TabIndex = 1;
            metroTextBox1.ThemeColor = ThemeColorEnum.Default;
            metroTextBox1.TxtContent = "";
            metroTextBox1.TxtFillColor = Color.FromArgb(61, 67, 71);
            metroTextBox1.TxtFont = new Font("微软雅黑", 12F);
            metroTextBox1.TxtType = TxtInputType.Normal;
            metroTextBox1.TextBoxKeyDown += new KeyEventHandler(metroTextBox1_KeyDown);
            // 
            // NewCardNoPutIn
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImage = global::Properties.Resources.新版系统弹窗背景图;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(404, 417);
            Controls.Add(metroTextBox1);
            Controls.Add(keyBoardWidget1);
            Controls.Add(newBackGroundPanel1);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "NewCardNoPutIn";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "NewCardNoPutIn";
            FormClosing += new FormClosingEventHandler(NewCardNoPutIn_FormClosing);
            Load += new EventHandler(NewCardNoPutIn_Load);
            KeyDown += new KeyEventHandler(NewCardNoPutIn_KeyDown);
            newBackGroundPanel1.ResumeLayout(false);
            newBackGroundPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
