namespace belbebex.wpos.App.Components.PosLogin.View
{
    partial class NewloginView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new System.Windows.Forms.Panel();
            this.pnlPic = new System.Windows.Forms.Panel();
            this.pnlMenu = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlTips = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnlUpdateContent = new System.Windows.Forms.TableLayoutPanel();
            this.picAdd1 = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlTopBtn = new System.Windows.Forms.Panel();
            this.picWiFi = new System.Windows.Forms.PictureBox();
            this.scanPicTips = new System.Windows.Forms.PictureBox();
            this.lblMachNoTips = new System.Windows.Forms.Label();
            this.lblNoRegTips = new System.Windows.Forms.Label();
            this.btnMenu = new belbebex.pos.ui.Controls.ImageButton();
            this.picReg = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.loginLeftView1 = new LoginLeftView();
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labTips = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblMinisize = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblClose = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblCreateDesktopShortcut = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ucTenantRegister = new UCTenantRegister();
            this.lblTips1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblSwitchMode = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnHardwareAndParamsConfig = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ucLogin = new UCLogin();
            this.panelEx1.SuspendLayout();
            this.pnlPic.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.pnlTips.SuspendLayout();
            this.pnlUpdateContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.pnlTopBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWiFi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanPicTips)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReg)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            this.panelEx1.Controls.Add(this.pnlPic);
            this.panelEx1.Controls.Add(this.pnlLeft);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1366, 514);
            this.panelEx1.TabIndex = 0;
            // 
            // pnlPic
            // 
            this.pnlPic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(229)))), ((int)(((byte)(249)))));
            this.pnlPic.Controls.Add(this.pnlMenu);
            this.pnlPic.Controls.Add(this.pnlTips);
            this.pnlPic.Controls.Add(this.picAdd1);
            this.pnlPic.Controls.Add(this.picIcon);
            this.pnlPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPic.Location = new System.Drawing.Point(0, 0);
            this.pnlPic.Name = "pnlPic";
            this.pnlPic.Size = new System.Drawing.Size(738, 514);
            this.pnlPic.TabIndex = 90;
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.loginLeftView1);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMenu.HorizontalScrollbarBarColor = true;
            this.pnlMenu.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlMenu.HorizontalScrollbarSize = 10;
            this.pnlMenu.Location = new System.Drawing.Point(116, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(334, 514);
            this.pnlMenu.TabIndex = 88;
            this.pnlMenu.UseCustomBackColor = true;
            this.pnlMenu.VerticalScrollbarBarColor = true;
            this.pnlMenu.VerticalScrollbarHighlightOnWheel = false;
            this.pnlMenu.VerticalScrollbarSize = 10;
            this.pnlMenu.Visible = false;
            // 
            // pnlTips
            // 
            this.pnlTips.BackColor = System.Drawing.Color.Transparent;
            this.pnlTips.ConerRadius = 12;
            this.pnlTips.Controls.Add(this.pnlUpdateContent);
            this.pnlTips.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTips.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.pnlTips.IsAllowShowRect = true;
            this.pnlTips.IsRadius = true;
            this.pnlTips.IsShowRect = false;
            this.pnlTips.Location = new System.Drawing.Point(450, 0);
            this.pnlTips.Name = "pnlTips";
            this.pnlTips.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.pnlTips.RectWidth = 1;
            this.pnlTips.Size = new System.Drawing.Size(288, 514);
            this.pnlTips.TabIndex = 87;
            this.pnlTips.Visible = false;
            // 
            // pnlUpdateContent
            // 
            this.pnlUpdateContent.ColumnCount = 1;
            this.pnlUpdateContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlUpdateContent.Controls.Add(this.labelEx1, 0, 0);
            this.pnlUpdateContent.Controls.Add(this.labTips, 0, 1);
            this.pnlUpdateContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUpdateContent.Location = new System.Drawing.Point(0, 0);
            this.pnlUpdateContent.Name = "pnlUpdateContent";
            this.pnlUpdateContent.RowCount = 2;
            this.pnlUpdateContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.pnlUpdateContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88F));
            this.pnlUpdateContent.Size = new System.Drawing.Size(288, 514);
            this.pnlUpdateContent.TabIndex = 0;
            // 
            // picAdd1
            // 
            this.picAdd1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picAdd1.Location = new System.Drawing.Point(14, 70);
            this.picAdd1.Name = "picAdd1";
            this.picAdd1.Size = new System.Drawing.Size(711, 431);
            this.picAdd1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAdd1.TabIndex = 1;
            this.picAdd1.TabStop = false;
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(20, 20);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(72, 38);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlTopBtn);
            this.pnlLeft.Controls.Add(this.lblCreateDesktopShortcut);
            this.pnlLeft.Controls.Add(this.ucTenantRegister);
            this.pnlLeft.Controls.Add(this.lblTips1);
            this.pnlLeft.Controls.Add(this.lblSwitchMode);
            this.pnlLeft.Controls.Add(this.btnHardwareAndParamsConfig);
            this.pnlLeft.Controls.Add(this.ucLogin);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLeft.Location = new System.Drawing.Point(738, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(628, 514);
            this.pnlLeft.TabIndex = 89;
            // 
            // pnlTopBtn
            // 
            this.pnlTopBtn.Controls.Add(this.picWiFi);
            this.pnlTopBtn.Controls.Add(this.scanPicTips);
            this.pnlTopBtn.Controls.Add(this.lblMachNoTips);
            this.pnlTopBtn.Controls.Add(this.lblNoRegTips);
            this.pnlTopBtn.Controls.Add(this.btnMenu);
            this.pnlTopBtn.Controls.Add(this.lblMinisize);
            this.pnlTopBtn.Controls.Add(this.lblClose);
            this.pnlTopBtn.Controls.Add(this.picReg);
            this.pnlTopBtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopBtn.Location = new System.Drawing.Point(0, 0);
            this.pnlTopBtn.Name = "pnlTopBtn";
            this.pnlTopBtn.Size = new System.Drawing.Size(628, 110);
            this.pnlTopBtn.TabIndex = 7;
            this.pnlTopBtn.SizeChanged += new System.EventHandler(this.pnlTopBtn_SizeChanged);
            // 
            // picWiFi
            // 
            this.picWiFi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picWiFi.Location = new System.Drawing.Point(506, 8);
            this.picWiFi.Name = "picWiFi";
            this.picWiFi.Size = new System.Drawing.Size(30, 30);
            this.picWiFi.TabIndex = 90;
            this.picWiFi.TabStop = false;
            this.picWiFi.Visible = false;
            this.picWiFi.Click += new System.EventHandler(this.picWiFi_Click);
            this.picWiFi.MouseLeave += new System.EventHandler(this.picWiFi_MouseLeave);
            this.picWiFi.MouseHover += new System.EventHandler(this.picWiFi_MouseHover);
            this.picWiFi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picWiFi_MouseMove);
            // 
            // scanPicTips
            // 
            this.scanPicTips.Location = new System.Drawing.Point(80, 2);
            this.scanPicTips.Name = "scanPicTips";
            this.scanPicTips.Size = new System.Drawing.Size(117, 34);
            this.scanPicTips.TabIndex = 89;
            this.scanPicTips.TabStop = false;
            this.scanPicTips.Visible = false;
            // 
            // lblMachNoTips
            // 
            this.lblMachNoTips.AutoSize = true;
            this.lblMachNoTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMachNoTips.ForeColor = System.Drawing.Color.Gray;
            this.lblMachNoTips.Location = new System.Drawing.Point(209, 80);
            this.lblMachNoTips.Name = "lblMachNoTips";
            this.lblMachNoTips.Size = new System.Drawing.Size(74, 21);
            this.lblMachNoTips.TabIndex = 88;
            this.lblMachNoTips.Text = "设备号：";
            // 
            // lblNoRegTips
            // 
            this.lblNoRegTips.AutoSize = true;
            this.lblNoRegTips.Font = new System.Drawing.Font("微软雅黑", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNoRegTips.Location = new System.Drawing.Point(138, 37);
            this.lblNoRegTips.Name = "lblNoRegTips";
            this.lblNoRegTips.Size = new System.Drawing.Size(366, 36);
            this.lblNoRegTips.TabIndex = 87;
            this.lblNoRegTips.Text = "当前设备未激活，请激活设备";
            // 
            // btnMenu
            // 
            this.btnMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu.BackgroundImage = Properties.Resources.新版登录导航栏图标;
            this.btnMenu.BackgroundImageDown = null;
            this.btnMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMenu.BackgroundImageUp = null;
            this.btnMenu.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnMenu.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnMenu.ForeColor = System.Drawing.Color.White;
            this.btnMenu.IsChecked = false;
            this.btnMenu.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnMenu.IsShowBottomLine = false;
            this.btnMenu.Location = new System.Drawing.Point(4, 7);
            this.btnMenu.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(50, 40);
            this.btnMenu.TabIndex = 50;
            this.btnMenu.Theme = belbebex.ui.metro.MetroThemeStyle.Light;
            this.btnMenu.UseCustomBackColor = true;
            this.btnMenu.UseCustomForeColor = true;
            this.btnMenu.UseVisualStyleBackColor = false;
            // 
            // picReg
            // 
            this.picReg.BackColor = System.Drawing.Color.Transparent;
            this.picReg.Location = new System.Drawing.Point(0, 0);
            this.picReg.Name = "picReg";
            this.picReg.Size = new System.Drawing.Size(80, 80);
            this.picReg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picReg.TabIndex = 6;
            this.picReg.TabStop = false;
            this.picReg.Visible = false;
            this.picReg.Click += new System.EventHandler(this.picReg_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // loginLeftView1
            // 
            this.loginLeftView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(243)))));
            this.loginLeftView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loginLeftView1.Location = new System.Drawing.Point(0, 0);
            this.loginLeftView1.Name = "loginLeftView1";
            this.loginLeftView1.Size = new System.Drawing.Size(334, 514);
            this.loginLeftView1.TabIndex = 2;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.labelEx1.FontSize = 18;
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.IsBold = false;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 18F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_3;
            this.labelEx1.Location = new System.Drawing.Point(3, 0);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(282, 61);
            this.labelEx1.TabIndex = 66;
            this.labelEx1.Text = "版本更新内容";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labTips
            // 
            this.labTips.BackColor = System.Drawing.Color.Transparent;
            this.labTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTips.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labTips.FontSize = 12;
            this.labTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labTips.IsBold = false;
            this.labTips.IsThemeTxt = true;
            this.labTips.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labTips.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labTips.Location = new System.Drawing.Point(3, 61);
            this.labTips.Name = "labTips";
            this.labTips.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.labTips.Size = new System.Drawing.Size(282, 453);
            this.labTips.TabIndex = 67;
            this.labTips.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // lblMinisize
            // 
            this.lblMinisize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMinisize.BackColor = System.Drawing.Color.Transparent;
            this.lblMinisize.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.lblMinisize.FontSize = 13;
            this.lblMinisize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblMinisize.IsBold = true;
            this.lblMinisize.IsThemeTxt = true;
            this.lblMinisize.LabelFont = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.lblMinisize.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblMinisize.Location = new System.Drawing.Point(547, 8);
            this.lblMinisize.Name = "lblMinisize";
            this.lblMinisize.Size = new System.Drawing.Size(30, 30);
            this.lblMinisize.TabIndex = 85;
            this.lblMinisize.Text = "—";
            this.lblMinisize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMinisize.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.lblMinisize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lblClose.FontSize = 25;
            this.lblClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblClose.IsBold = false;
            this.lblClose.IsThemeTxt = true;
            this.lblClose.LabelFont = new System.Drawing.Font("微软雅黑", 25F);
            this.lblClose.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblClose.Location = new System.Drawing.Point(589, -1);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(30, 43);
            this.lblClose.TabIndex = 86;
            this.lblClose.Text = "×";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.lblClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblCreateDesktopShortcut
            // 
            this.lblCreateDesktopShortcut.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblCreateDesktopShortcut.AutoSize = true;
            this.lblCreateDesktopShortcut.BackColor = System.Drawing.Color.Transparent;
            this.lblCreateDesktopShortcut.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblCreateDesktopShortcut.FontSize = 12;
            this.lblCreateDesktopShortcut.ForeColor = System.Drawing.Color.White;
            this.lblCreateDesktopShortcut.IsBold = false;
            this.lblCreateDesktopShortcut.IsThemeTxt = true;
            this.lblCreateDesktopShortcut.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblCreateDesktopShortcut.LabelType = belbebex.pos.ui.themes.LabelType.Label_3;
            this.lblCreateDesktopShortcut.Location = new System.Drawing.Point(224, 489);
            this.lblCreateDesktopShortcut.Name = "lblCreateDesktopShortcut";
            this.lblCreateDesktopShortcut.Size = new System.Drawing.Size(186, 21);
            this.lblCreateDesktopShortcut.TabIndex = 5;
            this.lblCreateDesktopShortcut.Text = "添加后台快捷方式到桌面";
            this.lblCreateDesktopShortcut.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.lblCreateDesktopShortcut.Click += new System.EventHandler(this.lblCreateDesktopShortcut_Click);
            // 
            // ucTenantRegister
            // 
            this.ucTenantRegister.BackColor = System.Drawing.Color.Transparent;
            this.ucTenantRegister.ConerRadius = 12;
            this.ucTenantRegister.FillColor = System.Drawing.Color.Transparent;
            this.ucTenantRegister.IsAllowShowRect = true;
            this.ucTenantRegister.IsRadius = true;
            this.ucTenantRegister.IsShowRect = false;
            this.ucTenantRegister.Location = new System.Drawing.Point(519, 424);
            this.ucTenantRegister.Name = "ucTenantRegister";
            this.ucTenantRegister.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.ucTenantRegister.RectWidth = 1;
            this.ucTenantRegister.Size = new System.Drawing.Size(324, 329);
            this.ucTenantRegister.TabIndex = 83;
            this.ucTenantRegister.Visible = false;
            // 
            // lblTips1
            // 
            this.lblTips1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblTips1.AutoSize = true;
            this.lblTips1.BackColor = System.Drawing.Color.Transparent;
            this.lblTips1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTips1.FontSize = 12;
            this.lblTips1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblTips1.IsBold = false;
            this.lblTips1.IsThemeTxt = true;
            this.lblTips1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTips1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblTips1.Location = new System.Drawing.Point(131, 489);
            this.lblTips1.Name = "lblTips1";
            this.lblTips1.Size = new System.Drawing.Size(90, 21);
            this.lblTips1.TabIndex = 1;
            this.lblTips1.Text = "没有账号？";
            this.lblTips1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // lblSwitchMode
            // 
            this.lblSwitchMode.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSwitchMode.AutoSize = true;
            this.lblSwitchMode.BackColor = System.Drawing.Color.Transparent;
            this.lblSwitchMode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSwitchMode.FontSize = 12;
            this.lblSwitchMode.ForeColor = System.Drawing.Color.White;
            this.lblSwitchMode.IsBold = false;
            this.lblSwitchMode.IsThemeTxt = true;
            this.lblSwitchMode.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSwitchMode.LabelType = belbebex.pos.ui.themes.LabelType.Label_3;
            this.lblSwitchMode.Location = new System.Drawing.Point(224, 489);
            this.lblSwitchMode.Name = "lblSwitchMode";
            this.lblSwitchMode.Size = new System.Drawing.Size(74, 21);
            this.lblSwitchMode.TabIndex = 2;
            this.lblSwitchMode.Text = "立即注册";
            this.lblSwitchMode.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.lblSwitchMode.Click += new System.EventHandler(this.lblSwitchMode_Click);
            // 
            // btnHardwareAndParamsConfig
            // 
            this.btnHardwareAndParamsConfig.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnHardwareAndParamsConfig.AutoSize = true;
            this.btnHardwareAndParamsConfig.BackColor = System.Drawing.Color.Transparent;
            this.btnHardwareAndParamsConfig.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnHardwareAndParamsConfig.FontSize = 12;
            this.btnHardwareAndParamsConfig.ForeColor = System.Drawing.Color.White;
            this.btnHardwareAndParamsConfig.IsBold = false;
            this.btnHardwareAndParamsConfig.IsThemeTxt = true;
            this.btnHardwareAndParamsConfig.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnHardwareAndParamsConfig.LabelType = belbebex.pos.ui.themes.LabelType.Label_3;
            this.btnHardwareAndParamsConfig.Location = new System.Drawing.Point(382, 489);
            this.btnHardwareAndParamsConfig.Name = "btnHardwareAndParamsConfig";
            this.btnHardwareAndParamsConfig.Size = new System.Drawing.Size(122, 21);
            this.btnHardwareAndParamsConfig.TabIndex = 4;
            this.btnHardwareAndParamsConfig.Text = "硬件和参数配置";
            this.btnHardwareAndParamsConfig.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnHardwareAndParamsConfig.Click += new System.EventHandler(this.btnHardwareAndParamsConfig_Click);
            // 
            // ucLogin
            // 
            this.ucLogin.BackColor = System.Drawing.Color.Transparent;
            this.ucLogin.BtnNormalLoginEnabled = true;
            this.ucLogin.BtnQuickLoginEnabled = true;
            this.ucLogin.BtnSubmitEnabled = true;
            this.ucLogin.BtnSubmitText = "开始使用";
            this.ucLogin.FirstLoginVisible = false;
            this.ucLogin.Location = new System.Drawing.Point(89, 113);
            this.ucLogin.Name = "ucLogin";
            this.ucLogin.Size = new System.Drawing.Size(460, 345);
            this.ucLogin.TabIndex = 84;
            // 
            // NewloginView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(248)))));
            this.Controls.Add(this.panelEx1);
            this.Name = "NewloginView";
            this.Size = new System.Drawing.Size(1366, 514);
            this.panelEx1.ResumeLayout(false);
            this.pnlPic.ResumeLayout(false);
            this.pnlPic.PerformLayout();
            this.pnlMenu.ResumeLayout(false);
            this.pnlTips.ResumeLayout(false);
            this.pnlUpdateContent.ResumeLayout(false);
            this.pnlUpdateContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlTopBtn.ResumeLayout(false);
            this.pnlTopBtn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWiFi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanPicTips)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelEx1;
        private belbebex.pos.ui.Controls.ImageButton btnMenu;
        private belbebex.pos.ui.Controls.LabelEx lblSwitchMode;
        private belbebex.pos.ui.Controls.LabelEx lblTips1;
        private UCTenantRegister ucTenantRegister;
        private UCLogin ucLogin;
        private belbebex.pos.ui.Controls.LabelEx lblClose;
        private belbebex.pos.ui.Controls.LabelEx lblMinisize;
        private belbebex.pos.ui.UserControls.ControlBase pnlTips;
        private belbebex.pos.ui.Controls.LabelEx labelEx1;
        private System.Windows.Forms.TableLayoutPanel pnlUpdateContent;
        private belbebex.pos.ui.Controls.LabelEx labTips;
        private belbebex.pos.ui.Controls.LabelEx btnHardwareAndParamsConfig;
        private belbebex.pos.ui.Controls.LabelEx lblCreateDesktopShortcut;
        public System.Windows.Forms.PictureBox picReg;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlTopBtn;
        private System.Windows.Forms.Panel pnlPic;
        private System.Windows.Forms.PictureBox picIcon;
        private belbebex.ui.metro.Controls.MetroPanel pnlMenu;
        public LoginLeftView loginLeftView1;
        public System.Windows.Forms.Label lblNoRegTips;
        public System.Windows.Forms.Label lblMachNoTips;
        public System.Windows.Forms.PictureBox scanPicTips;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox picAdd1;
        public System.Windows.Forms.PictureBox picWiFi;
    }
}
