/*
 * Shows a device-activation screen: a QR code that encodes a download page address carrying this
 * machine's device code, next to an advert picture. On load the device code is fetched on a
 * background task; assigning it to DeviceCode draws the QR code and starts timer2. Every 3000 ms
 * timer2 asks the server for registration info for that code, and stops once the reply has result
 * "SUCCESS" and four non-empty codes. It then raises SuccessRegEvent so the host can read
 * pos_code, branch_code, tenant_code and password. Hiding the control stops the polling and
 * showing it restarts it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.pos.context;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    /// <summary>
    /// 展示设备二维码，扫描后激活设备
    /// </summary>
    public class NewShowQRCode : UserControl
    {
        /// <summary>
        /// Only used to read the device code in ShowMacAddress.
        /// </summary>
        private readonly LoginController _loginController = new LoginController();

        /// <summary>
        ///     关闭点击
        /// </summary>
        [Description("关闭点击")]
        [Category("自定义")]
        public Action<DialogResult> HandleWindowDialogResultAction;

        private static readonly ILog _log = LogManager.GetLogger(typeof(NewShowQRCode));
        /// <summary>
        /// Backing field for DeviceCode; empty until the background lookup started in the Load
        /// handler finishes.
        /// </summary>
        private string _deviceCode;

        private IContainer components;
        private LabelEx lblClose;

        private PictureBox picAdd1;
        private PictureBox picQRCode;

        /// <summary>
        ///     POSCode
        /// </summary>
        public string pos_code;

        /// <summary>
        /// These three fields and pos_code are filled from the "data" object of each successful
        /// poll, even when some of them are empty, so a partial earlier reply can leave values
        /// here.
        /// </summary>
        public string branch_code;
        public string tenant_code;
        public string password;

        private Panel pnlAPP;
        private Panel pnlClose;
        private Panel pnlDown;
        private Panel pnlLeft;
        private Panel pnlPic;
        private Panel pnlScanTip;
        private PictureBox pictureBox2;
        private Label lblMachineSN;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label lblOtherWay;
        private Label lblHard;
        /// <summary>
        /// A WinForms timer set to 3000 ms, so timer2_Tick runs on the UI thread. It is turned on
        /// by DeviceCode, by becoming visible, and off by hiding, success, an empty reply or the
        /// other-way link.
        /// </summary>
        public Timer timer2;
        private Label lblDown;
        private Label label7;
        private Label label6;
        private ThemeColorEnum _themeColor;

        /// <summary>
        ///     其他激活方式点击事件
        /// </summary>
        [Description("其他激活方式点击事件")]
        [Category("自定义")]
        public event EventHandler OtherWayEvent;

        /// <summary>
        ///     硬件设置事件
        /// </summary>
        [Description("硬件设置事件")]
        [Category("自定义")]
        public event EventHandler HardSetEvent;

        /// <summary>
        ///     激活后事件
        /// </summary>
        [Description("激活后事件")]
        [Category("自定义")]
        public event EventHandler SuccessRegEvent;

        public Image AdvertPicture
        {
            get { return picAdd1.Image; }
            // picAdd1 auto-sizes to its image, but it is only re-centred on load or when pnlPic
            // resizes, so a new image is not centred right away.
            set
            {
                // From another thread the assignment goes through InvokeAndClose instead of
                // touching the control directly.
                if (picAdd1.InvokeRequired)
                {
                    picAdd1.InvokeAndClose(() => { picAdd1.Image = value; });
                }
                else
                {
                    picAdd1.Image = value;
                }
            }
        }

        /// <summary>
        ///     设备标识
        /// </summary>
        public string DeviceCode
        {
            get { return _deviceCode; }
            // Every assignment redraws the QR code and re-enables polling, even if the value is
            // unchanged.
            set
            {
                _deviceCode = value;
                CreateCode_Simple();
            }
        }

        /// <summary>
        /// Raw text of the latest poll reply, kept whether or not it reported success.
        /// </summary>
        private string _jsonStr;

        /// <summary>
        ///     产品当前色
        /// </summary>
        public ThemeColorEnum ThemeColor
        {
            get { return _themeColor; }
            set
            {
                _themeColor = value;
                // Strong swaps only the icon. Colours set earlier by a non-Strong value stay as
                // they are, and other values switch the panels and labels to dark colours.
                if (ThemeColor == ThemeColorEnum.Strong)
                {
                    pictureBox2.Image = Properties.Resources.registerIcon;
                }
                else
                {
                    pictureBox2.Image = Properties.Resources.registerIcon_black;
                    pnlPic.BackColor = Color.FromArgb(25, 25, 26);
                    pnlLeft.BackColor = Color.FromArgb(3, 3, 3);
                    lblOtherWay.ForeColor = label6.ForeColor = label1.ForeColor = lblMachineSN.ForeColor = label7.ForeColor = Color.FromArgb(255, 255, 255);
                    label2.ForeColor = label4.ForeColor = Color.White;
                    label3.ForeColor = lblDown.ForeColor = lblHard.ForeColor = Color.FromArgb(0, 192, 188);
                }
            }
        }

        /// <summary>
        ///     激活结果信息
        /// </summary>
        public string JsonStr
        {
            get { return _jsonStr; }
        }


        public NewShowQRCode()
        {
            // Must run first, because the ThemeColor setter below writes to controls that
            // InitializeComponent creates.
            InitializeComponent();

            //设置主题色
            if (CurrUserLogin.CurrReadAllOpt != null)
            {
                // Without stored options the designer colours and the default enum value stay in
                // place.
                ThemeColor = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
        }

        private void NewShowQRCode_Load(object sender, EventArgs e)
        {
            // The device code arrives asynchronously, so the QR code and polling may start after
            // layout is done.
            ShowMacAddress();
            SetLocation();
            SetPicLocation();
        }

        private void SetLocation()
        {
            // Centres each child horizontally in pnlLeft with integer division. The QR code is
            // also centred vertically: 628-wide and 768-high panel with a 216 code gives left 206,
            // top 276.
            pnlAPP.Left = (pnlLeft.Width - pnlAPP.Width) / 2;
            pnlDown.Left = (pnlLeft.Width - pnlDown.Width) / 2;
            pnlScanTip.Left = (pnlLeft.Width - pnlScanTip.Width) / 2;
            picQRCode.Left = (pnlLeft.Width - picQRCode.Width) / 2;
            picQRCode.Top = (pnlLeft.Height - picQRCode.Height) / 2;
            lblOtherWay.Left = (pnlLeft.Width - lblOtherWay.Width) / 2;
            lblHard.Left = (pnlLeft.Width - lblHard.Width) / 2;
        }

        private void SetPicLocation()
        {
            // If the picture is wider or taller than pnlPic the offset is clamped to 0 so it stays
            // anchored at the top-left. Example: panel 738x768, picture 738x677 gives left 0, top
            // 45.
            var left = (pnlPic.Width - picAdd1.Width) / 2;
            if (left <= 0)
            {
                picAdd1.Left = 0;
            }
            else
            {
                picAdd1.Left = left;
            }

            var top = (pnlPic.Height - picAdd1.Height) / 2;
            if (top <= 0)
            {
                picAdd1.Top = 0;
            }
            else
            {
                picAdd1.Top = top;
            }
        }

        private void CreateCode_Simple()
        {
            // The device code is appended to the address as given; a null code adds nothing.
            var strUrl = PosServiceConfig.Backtracking + "/BelbebexAppDownload.html?devicecode=" + DeviceCode;
            var image = PosPrintBitmap.CreateCode_Simple(strUrl, 4, 2);
            _log.Info("二维码路径" + strUrl);
            if (picQRCode.InvokeRequired)
            {
                picQRCode.InvokeAndClose(() => { picQRCode.Image = image; });
            }
            else
            {
                picQRCode.Image = image;
            }

            // Starting the timer here ties polling to the moment a code exists.
            timer2.Enabled = true;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            string emptyPos = string.Empty;
            // If the control became visible before the device code arrived, this queries with an
            // empty code.
            emptyPos = emptyPos + "?deviceCode=" + DeviceCode;
            var result = PosService.GetRegisterInfo(emptyPos, PosServiceConfig.GetPosRegisterInfoUrl);

            _jsonStr = result;
            _log.Info("注册信息应答长度：" + (result == null ? 0 : result.Length));
            // A null or empty reply stops polling and leaves a message in Tag. Polling resumes
            // only when DeviceCode is set again or visibility turns on.
            if (string.IsNullOrEmpty(result))
            {
                this.Tag = "服务器未返回正确的应答";
                timer2.Enabled = false;
                return;
            }

            JObject jobj = JsonUtil.JsonToJObject(result);
            // Any other result, or a reply missing "data" or any of the four codes, leaves the
            // timer running, so the next tick retries in 3 seconds.
            if ("SUCCESS" == (string)jobj["result"])
            {
                if (jobj["data"] != null)
                {
                    JObject dataJobj = (JObject)jobj["data"];
                    pos_code = (string)dataJobj["posCode"];
                    branch_code = (string)dataJobj["branchCode"];
                    tenant_code = (string)dataJobj["tenantCode"];
                    password = (string)dataJobj["password"];
                    if (!string.IsNullOrEmpty(pos_code) && !string.IsNullOrEmpty(branch_code) && !string.IsNullOrEmpty(tenant_code) && !string.IsNullOrEmpty(password))
                    {
                        // Stopped before raising the event so a handler that takes time cannot be
                        // re-entered by another tick.
                        timer2.Enabled = false;
                        if (SuccessRegEvent != null)
                            SuccessRegEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        ///     初始化 激活界面数据
        /// </summary>
        private void ShowMacAddress()
        {
            // The lookup runs on a pool thread. The continuation runs on the context captured here
            // (the UI thread when called from Load), so setting DeviceCode and the label text
            // happens on the UI thread.
            Task.Factory.StartNew(() => _loginController.GetMacAddress())
                .ContinueWith(x =>
                {
                    DeviceCode = x.Result;
                    lblMachineSN.Text = "设备号：" + x.Result;
                }, TaskScheduler.FromCurrentSynchronizationContext()).LogExceptions();
        }

        private void pnlLeft_SizeChanged(object sender, EventArgs e)
        {
            SetLocation();
        }

        private void lblOtherWay_Click(object sender, EventArgs e)
        {
            // Polling stops and the event goes out with the original sender before the control
            // hides itself. Hiding also fires VisibleChanged, which keeps the timer off.
            timer2.Enabled = false;
            if (OtherWayEvent != null)
                OtherWayEvent(sender, e);
            this.Visible = false;
        }

        private void lblHard_Click(object sender, EventArgs e)
        {
            if (HardSetEvent != null)
                HardSetEvent(sender, e);
        }

        private void pnlPic_SizeChanged(object sender, EventArgs e)
        {
            SetPicLocation();
        }

        private void NewShowQRCode_VisibleChanged(object sender, EventArgs e)
        {
            // Ties polling to visibility in both directions, including re-enabling after an
            // earlier failure or success stopped it.
            timer2.Enabled = this.Visible;
        }

        private void lblDown_Click(object sender, EventArgs e)
        {
            // Errors from starting the browser are only logged, so the click never throws.
            try
            {
                var url = "http://www.vendor.example/product/MobileManage.html";

                _log.Debug(url);
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                _log.Error("点击去下载", ex);
            }
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            // Only reports Cancel to the host. It neither hides the control nor stops timer2.
            HandleWindowDialogResultAction?.Invoke(DialogResult.Cancel);
        }

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes timer2 and lblClose, which were created inside
            // that container.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        ///     设计器支持所需的方法 - 不要修改
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            timer2 = new Timer(components);
            picQRCode = new PictureBox();
            pnlLeft = new Panel();
            pnlScanTip = new Panel();
            label6 = new Label();
            pnlDown = new Panel();
            lblDown = new Label();
            label7 = new Label();
            lblHard = new Label();
            lblOtherWay = new Label();
            pnlAPP = new Panel();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            lblMachineSN = new Label();
            label1 = new Label();
            pnlClose = new Panel();
            lblClose = new LabelEx(components);
            pnlPic = new Panel();
            picAdd1 = new PictureBox();
            pictureBox2 = new PictureBox();
            ((ISupportInitialize)picQRCode).BeginInit();
            pnlLeft.SuspendLayout();
            pnlScanTip.SuspendLayout();
            pnlDown.SuspendLayout();
            pnlAPP.SuspendLayout();
            pnlClose.SuspendLayout();
            pnlPic.SuspendLayout();
            ((ISupportInitialize)picAdd1).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();
            // 
            // timer2
            // 
            timer2.Interval = 3000;
            timer2.Tick += timer2_Tick;
            // 
            // picQRCode
            // 
            picQRCode.Location = new Point(201, 276);
            picQRCode.Name = "picQRCode";
            picQRCode.Size = new Size(216, 216);
            picQRCode.SizeMode = PictureBoxSizeMode.Zoom;
            picQRCode.TabIndex = 4;
            picQRCode.TabStop = false;
            // 
            // pnlLeft
            // 
            pnlLeft.BackColor = Color.White;
            pnlLeft.Controls.Add(pnlScanTip);
            pnlLeft.Controls.Add(pnlDown);
            pnlLeft.Controls.Add(lblHard);
            pnlLeft.Controls.Add(lblOtherWay);
            pnlLeft.Controls.Add(pnlAPP);
            pnlLeft.Controls.Add(lblMachineSN);
            pnlLeft.Controls.Add(label1);
            pnlLeft.Controls.Add(pnlClose);
            pnlLeft.Controls.Add(picQRCode);
            pnlLeft.Dock = DockStyle.Right;
            pnlLeft.Location = new Point(738, 0);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new Size(628, 768);
            pnlLeft.TabIndex = 14;
            pnlLeft.SizeChanged += pnlLeft_SizeChanged;
            // 
            // pnlScanTip
            // 
            pnlScanTip.BackColor = Color.Transparent;
            pnlScanTip.Controls.Add(label6);
            pnlScanTip.Location = new Point(110, 241);
            pnlScanTip.Name = "pnlScanTip";
            pnlScanTip.Size = new Size(410, 32);
            pnlScanTip.TabIndex = 20;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label6.Font = new Font("微软雅黑", 10F);
            label6.ForeColor = Color.Black;
            label6.Location = new Point(8, 5);
            label6.Name = "label6";
            label6.Size = new Size(394, 21);
            label6.TabIndex = 0;
            label6.Text = "下载后，打开：应用→店铺设置→POS管理，扫描激活POS";
            // 
            // pnlDown
            // 
            pnlDown.BackColor = Color.Transparent;
            pnlDown.Controls.Add(lblDown);
            pnlDown.Controls.Add(label7);
            pnlDown.Location = new Point(197, 205);
            pnlDown.Name = "pnlDown";
            pnlDown.Size = new Size(220, 32);
            pnlDown.TabIndex = 19;
            // 
            // lblDown
            // 
            lblDown.AutoSize = true;
            lblDown.Cursor = Cursors.Hand;
            lblDown.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblDown.ForeColor = Color.FromArgb(25, 144, 255);
            lblDown.Location = new Point(160, 5);
            lblDown.Name = "lblDown";
            lblDown.Size = new Size(58, 21);
            lblDown.TabIndex = 1;
            lblDown.Text = "去下载";
            lblDown.Click += lblDown_Click;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label7.ForeColor = Color.Gray;
            label7.Location = new Point(4, 5);
            label7.Name = "label7";
            label7.Size = new Size(169, 21);
            label7.TabIndex = 0;
            label7.Text = "还未下载门店通APP？";
            // 
            // lblHard
            // 
            lblHard.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblHard.AutoSize = true;
            lblHard.BackColor = Color.Transparent;
            lblHard.Cursor = Cursors.Hand;
            lblHard.Font = new Font("微软雅黑", 14F);
            lblHard.ForeColor = Color.FromArgb(25, 144, 255);
            lblHard.Location = new Point(248, 695);
            lblHard.Name = "lblHard";
            lblHard.Size = new Size(145, 25);
            lblHard.TabIndex = 18;
            lblHard.Text = "硬件和参数配置";
            lblHard.Click += lblHard_Click;
            // 
            // lblOtherWay
            // 
            lblOtherWay.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblOtherWay.AutoSize = true;
            lblOtherWay.BackColor = Color.Transparent;
            lblOtherWay.Cursor = Cursors.Hand;
            lblOtherWay.Font = new Font("微软雅黑", 12F);
            lblOtherWay.ForeColor = Color.Gray;
            lblOtherWay.Location = new Point(238, 566);
            lblOtherWay.Name = "lblOtherWay";
            lblOtherWay.Size = new Size(170, 21);
            lblOtherWay.TabIndex = 17;
            lblOtherWay.Text = "选择其它方式激活设备";
            lblOtherWay.Click += lblOtherWay_Click;
            // 
            // pnlAPP
            // 
            pnlAPP.BackColor = Color.Transparent;
            pnlAPP.Controls.Add(label4);
            pnlAPP.Controls.Add(label3);
            pnlAPP.Controls.Add(label2);
            pnlAPP.Location = new Point(90, 123);
            pnlAPP.Name = "pnlAPP";
            pnlAPP.Size = new Size(448, 79);
            pnlAPP.TabIndex = 16;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("微软雅黑", 22F, FontStyle.Bold);
            label4.Location = new Point(267, 17);
            label4.Name = "label4";
            label4.Size = new Size(167, 40);
            label4.TabIndex = 2;
            label4.Text = "，扫码激活";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("微软雅黑", 22F, FontStyle.Bold);
            label3.ForeColor = Color.FromArgb(25, 144, 255);
            label3.Location = new Point(108, 17);
            label3.Name = "label3";
            label3.Size = new Size(170, 40);
            label3.TabIndex = 1;
            label3.Text = "门店通APP";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("微软雅黑", 22F, FontStyle.Bold);
            label2.Location = new Point(12, 17);
            label2.Name = "label2";
            label2.Size = new Size(107, 40);
            label2.TabIndex = 0;
            label2.Text = "请使用";
            // 
            // lblMachineSN
            // 
            lblMachineSN.BackColor = Color.Transparent;
            lblMachineSN.Dock = DockStyle.Top;
            lblMachineSN.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblMachineSN.ForeColor = Color.Gray;
            lblMachineSN.Location = new Point(0, 90);
            lblMachineSN.Name = "lblMachineSN";
            lblMachineSN.Size = new Size(628, 27);
            lblMachineSN.TabIndex = 15;
            lblMachineSN.Text = "设备号：";
            lblMachineSN.TextAlign = ContentAlignment.BottomCenter;
            // 
            // label1
            // 
            label1.BackColor = Color.Transparent;
            label1.Dock = DockStyle.Top;
            label1.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label1.Location = new Point(0, 57);
            label1.Name = "label1";
            label1.Size = new Size(628, 33);
            label1.TabIndex = 14;
            label1.Text = "当前设备未激活，请激活设备";
            label1.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlClose
            // 
            pnlClose.BackColor = Color.Transparent;
            pnlClose.Controls.Add(lblClose);
            pnlClose.Dock = DockStyle.Top;
            pnlClose.Location = new Point(0, 0);
            pnlClose.Name = "pnlClose";
            pnlClose.Size = new Size(628, 57);
            pnlClose.TabIndex = 88;
            // 
            // lblClose
            // 
            lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblClose.AutoSize = true;
            lblClose.BackColor = Color.Transparent;
            lblClose.Cursor = Cursors.Hand;
            lblClose.Font = new Font("微软雅黑", 25F);
            lblClose.FontSize = 25;
            lblClose.ForeColor = Color.FromArgb(202, 208, 215);
            lblClose.IsBold = false;
            lblClose.IsThemeTxt = true;
            lblClose.LabelFont = new Font("微软雅黑", 25F);
            lblClose.LabelType = LabelType.Label_2;
            lblClose.Location = new Point(578, 5);
            lblClose.Name = "lblClose";
            lblClose.Size = new Size(45, 45);
            lblClose.TabIndex = 88;
            lblClose.Text = "×";
            lblClose.TextAlign = ContentAlignment.MiddleCenter;
            lblClose.ThemeColor = ThemeColorEnum.Black;
            lblClose.Click += lblClose_Click;
            // 
            // pnlPic
            // 
            pnlPic.BackColor = Color.FromArgb(215, 229, 249);
            pnlPic.Controls.Add(picAdd1);
            pnlPic.Controls.Add(pictureBox2);
            pnlPic.Dock = DockStyle.Fill;
            pnlPic.Location = new Point(0, 0);
            pnlPic.Name = "pnlPic";
            pnlPic.Size = new Size(738, 768);
            pnlPic.TabIndex = 15;
            pnlPic.SizeChanged += pnlPic_SizeChanged;
            // 
            // picAdd1
            // 
            picAdd1.Location = new Point(0, 72);
            picAdd1.Name = "picAdd1";
            picAdd1.Size = new Size(738, 677);
            picAdd1.SizeMode = PictureBoxSizeMode.AutoSize;
            picAdd1.TabIndex = 1;
            picAdd1.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Location = new Point(20, 20);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(72, 38);
            pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox2.TabIndex = 0;
            pictureBox2.TabStop = false;
            // 
            // NewShowQRCode
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(pnlPic);
            Controls.Add(pnlLeft);
            Name = "NewShowQRCode";
            Size = new Size(1366, 768);
            Load += NewShowQRCode_Load;
            VisibleChanged += NewShowQRCode_VisibleChanged;
            ((ISupportInitialize)picQRCode).EndInit();
            pnlLeft.ResumeLayout(false);
            pnlLeft.PerformLayout();
            pnlScanTip.ResumeLayout(false);
            pnlDown.ResumeLayout(false);
            pnlDown.PerformLayout();
            pnlAPP.ResumeLayout(false);
            pnlAPP.PerformLayout();
            pnlClose.ResumeLayout(false);
            pnlClose.PerformLayout();
            pnlPic.ResumeLayout(false);
            pnlPic.PerformLayout();
            ((ISupportInitialize)picAdd1).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
