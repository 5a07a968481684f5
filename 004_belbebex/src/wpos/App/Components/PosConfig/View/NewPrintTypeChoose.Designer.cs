namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class NewPrintTypeChoose
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.pnlBtm = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnOK = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTest = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.pageType = new System.Windows.Forms.TabPage();
            this.pnlChooseType = new System.Windows.Forms.Panel();
            this.pageNet1 = new System.Windows.Forms.TabPage();
            this.pnlNetStep1 = new System.Windows.Forms.Panel();
            this.edtip4 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.edtip3 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.edtip2 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.edtip1 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lblNetTip2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picNet1 = new System.Windows.Forms.PictureBox();
            this.lblNetTip1 = new System.Windows.Forms.Label();
            this.pageUSB1 = new System.Windows.Forms.TabPage();
            this.pnlUsbStep1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.picUSB = new System.Windows.Forms.PictureBox();
            this.pageCom1 = new System.Windows.Forms.TabPage();
            this.pnlComStep1 = new System.Windows.Forms.Panel();
            this.pageDeiver1 = new System.Windows.Forms.TabPage();
            this.pnlDriverStep1 = new System.Windows.Forms.Panel();
            this.pageParallel1 = new System.Windows.Forms.TabPage();
            this.pnlParaStep1 = new System.Windows.Forms.Panel();
            this.pageStep2 = new System.Windows.Forms.TabPage();
            this.pnlStep2 = new System.Windows.Forms.Panel();
            this.cbxUSB = new belbebex.ui.metro.Controls.MetroComboBox();
            this.cbxBaudRate = new belbebex.ui.metro.Controls.MetroComboBox();
            this.pnlIP = new System.Windows.Forms.Panel();
            this.edtip21 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.edtip22 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.edtip23 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.edtip24 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlPublic = new System.Windows.Forms.Panel();
            this.subaddLeft = new belbebex.wpos.App.Components.PosCashier.UCMiniSubAdd();
            this.subaddBtm = new belbebex.wpos.App.Components.PosCashier.UCMiniSubAdd();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btn58 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btn80 = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblParam = new System.Windows.Forms.Label();
            this.edtPrinterName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lblPrinterName = new System.Windows.Forms.Label();
            this.newBackGroundPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlBtm.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.pageType.SuspendLayout();
            this.pageNet1.SuspendLayout();
            this.pnlNetStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNet1)).BeginInit();
            this.pageUSB1.SuspendLayout();
            this.pnlUsbStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUSB)).BeginInit();
            this.pageCom1.SuspendLayout();
            this.pageDeiver1.SuspendLayout();
            this.pageParallel1.SuspendLayout();
            this.pageStep2.SuspendLayout();
            this.pnlStep2.SuspendLayout();
            this.pnlIP.SuspendLayout();
            this.pnlPublic.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.picBack);
            this.newBackGroundPanel1.Controls.Add(this.picClose);
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(918, 52);
            this.newBackGroundPanel1.TabIndex = 53;
            // 
            // picBack
            // 
            this.picBack.Image = global::belbebex.wpos.Properties.Resources.新版报表返回;
            this.picBack.Location = new System.Drawing.Point(24, 15);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(28, 29);
            this.picBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBack.TabIndex = 58;
            this.picBack.TabStop = false;
            this.picBack.Click += new System.EventHandler(this.PicBack_Click);
            // 
            // picClose
            // 
            this.picClose.Image = global::belbebex.wpos.Properties.Resources.新版结账信息删除;
            this.picClose.Location = new System.Drawing.Point(864, 15);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(30, 30);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClose.TabIndex = 57;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.PicClose_Click);
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(53, 17);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(107, 25);
            this.lbltitile.TabIndex = 11;
            this.lbltitile.Text = "添加打印机";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(918, 52);
            this.moveFormLabel1.TabIndex = 10;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBtm
            // 
            this.pnlBtm.BackColor = System.Drawing.Color.Transparent;
            this.pnlBtm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBtm.Controls.Add(this.btnOK);
            this.pnlBtm.Controls.Add(this.btnTest);
            this.pnlBtm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBtm.Location = new System.Drawing.Point(0, 568);
            this.pnlBtm.Name = "pnlBtm";
            this.pnlBtm.Size = new System.Drawing.Size(918, 74);
            this.pnlBtm.TabIndex = 54;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOK.BtnText = "下一步";
            this.btnOK.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnOK.ConerRadius = 10;
            this.btnOK.CtlName = null;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(24, 144, 255);
            this.btnOK.ImgBtn_TransFillColor = true;
            this.btnOK.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.IsAllowCheckd = false;
            this.btnOK.IsAllowShowRect = false;
            this.btnOK.IsChecked = false;
            this.btnOK.IsChecked_Tips = false;
            this.btnOK.IsClickCancel = false;
            this.btnOK.IsRadioButton = false;
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = false;
            this.btnOK.IsShowTips = false;
            this.btnOK.IsThemeButton = false;
            this.btnOK.Location = new System.Drawing.Point(321, 3);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.RadioButtonGroup = "";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(180, 52);
            this.btnOK.TabIndex = 37;
            this.btnOK.TabStop = false;
            this.btnOK.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.btnOK.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOK.TipsForeColor = System.Drawing.Color.White;
            this.btnOK.TipsText = "";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOk_Click);
            // 
            // btnTest
            // 
            this.btnTest.BackColor = System.Drawing.Color.Transparent;
            this.btnTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTest.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTest.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTest.BtnForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnTest.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTest.BtnText = "打印测试单";
            this.btnTest.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnTest.ConerRadius = 10;
            this.btnTest.CtlName = null;
            this.btnTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTest.FillColor = System.Drawing.Color.White;
            this.btnTest.ImgBtn_TransFillColor = true;
            this.btnTest.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTest.IsAllowCheckd = false;
            this.btnTest.IsAllowShowRect = false;
            this.btnTest.IsChecked = false;
            this.btnTest.IsChecked_Tips = false;
            this.btnTest.IsClickCancel = false;
            this.btnTest.IsRadioButton = false;
            this.btnTest.IsRadius = true;
            this.btnTest.IsShowRect = false;
            this.btnTest.IsShowTips = false;
            this.btnTest.IsThemeButton = false;
            this.btnTest.Location = new System.Drawing.Point(101, 3);
            this.btnTest.Margin = new System.Windows.Forms.Padding(0);
            this.btnTest.Name = "btnTest";
            this.btnTest.RadioButtonGroup = "";
            this.btnTest.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnTest.RectWidth = 1;
            this.btnTest.Size = new System.Drawing.Size(180, 52);
            this.btnTest.TabIndex = 36;
            this.btnTest.TabStop = false;
            this.btnTest.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.btnTest.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTest.TipsForeColor = System.Drawing.Color.White;
            this.btnTest.TipsText = "";
            this.btnTest.BtnClick += new System.EventHandler(this.btnTest_BtnClick);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.pnlMain.Controls.Add(this.tabCtrl);
            this.pnlMain.Location = new System.Drawing.Point(20, 79);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(878, 484);
            this.pnlMain.TabIndex = 55;
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.pageType);
            this.tabCtrl.Controls.Add(this.pageNet1);
            this.tabCtrl.Controls.Add(this.pageUSB1);
            this.tabCtrl.Controls.Add(this.pageCom1);
            this.tabCtrl.Controls.Add(this.pageDeiver1);
            this.tabCtrl.Controls.Add(this.pageParallel1);
            this.tabCtrl.Controls.Add(this.pageStep2);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(878, 484);
            this.tabCtrl.TabIndex = 0;
            // 
            // pageType
            // 
            this.pageType.Controls.Add(this.pnlChooseType);
            this.pageType.Location = new System.Drawing.Point(4, 22);
            this.pageType.Name = "pageType";
            this.pageType.Padding = new System.Windows.Forms.Padding(3);
            this.pageType.Size = new System.Drawing.Size(870, 458);
            this.pageType.TabIndex = 0;
            this.pageType.Text = "pageType";
            this.pageType.UseVisualStyleBackColor = true;
            // 
            // pnlChooseType
            // 
            this.pnlChooseType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChooseType.ForeColor = System.Drawing.Color.Transparent;
            this.pnlChooseType.Location = new System.Drawing.Point(3, 3);
            this.pnlChooseType.Name = "pnlChooseType";
            this.pnlChooseType.Size = new System.Drawing.Size(864, 452);
            this.pnlChooseType.TabIndex = 0;
            this.pnlChooseType.Tag = "0";
            // 
            // pageNet1
            // 
            this.pageNet1.Controls.Add(this.pnlNetStep1);
            this.pageNet1.Location = new System.Drawing.Point(4, 22);
            this.pageNet1.Name = "pageNet1";
            this.pageNet1.Padding = new System.Windows.Forms.Padding(3);
            this.pageNet1.Size = new System.Drawing.Size(870, 458);
            this.pageNet1.TabIndex = 1;
            this.pageNet1.Text = "pageNet1";
            this.pageNet1.UseVisualStyleBackColor = true;
            // 
            // pnlNetStep1
            // 
            this.pnlNetStep1.Controls.Add(this.edtip4);
            this.pnlNetStep1.Controls.Add(this.edtip3);
            this.pnlNetStep1.Controls.Add(this.edtip2);
            this.pnlNetStep1.Controls.Add(this.edtip1);
            this.pnlNetStep1.Controls.Add(this.lblNetTip2);
            this.pnlNetStep1.Controls.Add(this.label1);
            this.pnlNetStep1.Controls.Add(this.picNet1);
            this.pnlNetStep1.Controls.Add(this.lblNetTip1);
            this.pnlNetStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNetStep1.Location = new System.Drawing.Point(3, 3);
            this.pnlNetStep1.Name = "pnlNetStep1";
            this.pnlNetStep1.Size = new System.Drawing.Size(864, 452);
            this.pnlNetStep1.TabIndex = 0;
            this.pnlNetStep1.Tag = 1;
            // 
            // edtip4
            // 
            this.edtip4.BackColor = System.Drawing.Color.Transparent;
            this.edtip4.ConerRadius = 5;
            this.edtip4.DecimalPlaces = 2;
            this.edtip4.FillColor = System.Drawing.Color.White;
            this.edtip4.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtip4.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.edtip4.IconText = null;
            this.edtip4.IsAllowShowRect = true;
            this.edtip4.IsGoodSearch = false;
            this.edtip4.IsNegatice = false;
            this.edtip4.IsRadius = true;
            this.edtip4.IsShowIcon = false;
            this.edtip4.IsShowRect = true;
            this.edtip4.IsThemeTxt = true;
            this.edtip4.Location = new System.Drawing.Point(316, 322);
            this.edtip4.MaxLength = 3;
            this.edtip4.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
            this.edtip4.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtip4.Name = "edtip4";
            this.edtip4.Padding = new System.Windows.Forms.Padding(5);
            this.edtip4.PasswordChar = '\0';
            this.edtip4.PromptColor = System.Drawing.Color.Gray;
            this.edtip4.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtip4.PromptText = "";
            this.edtip4.ReadOnly = false;
            this.edtip4.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.edtip4.RectWidth = 1;
            this.edtip4.SelectionStart = 0;
            this.edtip4.Size = new System.Drawing.Size(85, 36);
            this.edtip4.TabIndex = 141;
            this.edtip4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.edtip4.TxtContent = "";
            this.edtip4.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.edtip4.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtip4.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            this.edtip4.TextBoxExChanged += new System.EventHandler(this.edtip_TextBoxExChanged);
            // 
            // edtip3
            // 
            this.edtip3.BackColor = System.Drawing.Color.Transparent;
            this.edtip3.ConerRadius = 5;
            this.edtip3.DecimalPlaces = 2;
            this.edtip3.FillColor = System.Drawing.Color.White;
            this.edtip3.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtip3.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.edtip3.IconText = null;
            this.edtip3.IsAllowShowRect = true;
            this.edtip3.IsGoodSearch = false;
            this.edtip3.IsNegatice = false;
            this.edtip3.IsRadius = true;
            this.edtip3.IsShowIcon = false;
            this.edtip3.IsShowRect = true;
            this.edtip3.IsThemeTxt = true;
            this.edtip3.Location = new System.Drawing.Point(222, 322);
            this.edtip3.MaxLength = 3;
            this.edtip3.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
            this.edtip3.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtip3.Name = "edtip3";
            this.edtip3.Padding = new System.Windows.Forms.Padding(5);
            this.edtip3.PasswordChar = '\0';
            this.edtip3.PromptColor = System.Drawing.Color.Gray;
            this.edtip3.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtip3.PromptText = "";
            this.edtip3.ReadOnly = false;
            this.edtip3.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.edtip3.RectWidth = 1;
            this.edtip3.SelectionStart = 0;
            this.edtip3.Size = new System.Drawing.Size(85, 36);
            this.edtip3.TabIndex = 140;
            this.edtip3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.edtip3.TxtContent = "";
            this.edtip3.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.edtip3.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtip3.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            this.edtip3.TextBoxExChanged += new System.EventHandler(this.edtip_TextBoxExChanged);
            // 
            // edtip2
            // 
            this.edtip2.BackColor = System.Drawing.Color.Transparent;
            this.edtip2.ConerRadius = 5;
            this.edtip2.DecimalPlaces = 2;
            this.edtip2.FillColor = System.Drawing.Color.White;
            this.edtip2.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtip2.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.edtip2.IconText = null;
            this.edtip2.IsAllowShowRect = true;
            this.edtip2.IsGoodSearch = false;
            this.edtip2.IsNegatice = false;
            this.edtip2.IsRadius = true;
            this.edtip2.IsShowIcon = false;
            this.edtip2.IsShowRect = true;
            this.edtip2.IsThemeTxt = true;
            this.edtip2.Location = new System.Drawing.Point(128, 322);
            this.edtip2.MaxLength = 3;
            this.edtip2.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
            this.edtip2.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtip2.Name = "edtip2";
            this.edtip2.Padding = new System.Windows.Forms.Padding(5);
            this.edtip2.PasswordChar = '\0';
            this.edtip2.PromptColor = System.Drawing.Color.Gray;
            this.edtip2.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtip2.PromptText = "";
            this.edtip2.ReadOnly = false;
            this.edtip2.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.edtip2.RectWidth = 1;
            this.edtip2.SelectionStart = 0;
            this.edtip2.Size = new System.Drawing.Size(85, 36);
            this.edtip2.TabIndex = 139;
            this.edtip2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.edtip2.TxtContent = "";
            this.edtip2.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.edtip2.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtip2.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            this.edtip2.TextBoxExChanged += new System.EventHandler(this.edtip_TextBoxExChanged);
            // 
            // edtip1
            // 
            this.edtip1.BackColor = System.Drawing.Color.Transparent;
            this.edtip1.ConerRadius = 5;
            this.edtip1.DecimalPlaces = 2;
            this.edtip1.FillColor = System.Drawing.Color.White;
            this.edtip1.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtip1.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.edtip1.IconText = null;
            this.edtip1.IsAllowShowRect = true;
            this.edtip1.IsGoodSearch = false;
            this.edtip1.IsNegatice = false;
            this.edtip1.IsRadius = true;
            this.edtip1.IsShowIcon = false;
            this.edtip1.IsShowRect = true;
            this.edtip1.IsThemeTxt = true;
            this.edtip1.Location = new System.Drawing.Point(34, 322);
            this.edtip1.MaxLength = 3;
            this.edtip1.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
            this.edtip1.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtip1.Name = "edtip1";
            this.edtip1.Padding = new System.Windows.Forms.Padding(5);
            this.edtip1.PasswordChar = '\0';
            this.edtip1.PromptColor = System.Drawing.Color.Gray;
            this.edtip1.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtip1.PromptText = "";
            this.edtip1.ReadOnly = false;
            this.edtip1.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.edtip1.RectWidth = 1;
            this.edtip1.SelectionStart = 0;
            this.edtip1.Size = new System.Drawing.Size(85, 36);
            this.edtip1.TabIndex = 138;
            this.edtip1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.edtip1.TxtContent = "";
            this.edtip1.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.edtip1.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtip1.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            this.edtip1.TextBoxExChanged += new System.EventHandler(this.edtip_TextBoxExChanged);
            // 
            // lblNetTip2
            // 
            this.lblNetTip2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNetTip2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblNetTip2.Location = new System.Drawing.Point(20, 233);
            this.lblNetTip2.Name = "lblNetTip2";
            this.lblNetTip2.Size = new System.Drawing.Size(829, 86);
            this.lblNetTip2.TabIndex = 3;
            this.lblNetTip2.Tag = "themeColor";
            this.lblNetTip2.Text = "5.打印机出小票，在小票上找到IP地址,请按指示在下方输入IP，系统将自动修复问题；若测试纸没有出现IP，请到打\r\n   印机管理页修改IP\r\n\r\n6.输入IP地址";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(468, 207);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(368, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "注意事项：请确保打印机电源开启，打印纸安装正常连接线没有松动";
            // 
            // picNet1
            // 
            this.picNet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picNet1.Image = global::belbebex.wpos.Properties.Resources.网口打印连接流程;
            this.picNet1.Location = new System.Drawing.Point(445, 20);
            this.picNet1.Name = "picNet1";
            this.picNet1.Size = new System.Drawing.Size(404, 183);
            this.picNet1.TabIndex = 1;
            this.picNet1.TabStop = false;
            // 
            // lblNetTip1
            // 
            this.lblNetTip1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNetTip1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblNetTip1.Location = new System.Drawing.Point(20, 20);
            this.lblNetTip1.Name = "lblNetTip1";
            this.lblNetTip1.Size = new System.Drawing.Size(414, 204);
            this.lblNetTip1.TabIndex = 0;
            this.lblNetTip1.Tag = "themeColor";
            this.lblNetTip1.Text = "1.将第一根网线连接打印机与路由器\r\n\r\n2.将第二根网线连接路由器与收银POS（或收银POS连接\r\n   此路由的WIFI，确认在同一局域网内）\r\n\r\n3.打印机关机\r\n\r\n4.长按feed（进纸）键后开机，保持长按feed键3-5秒松\r\n   手";
            // 
            // pageUSB1
            // 
            this.pageUSB1.Controls.Add(this.pnlUsbStep1);
            this.pageUSB1.Location = new System.Drawing.Point(4, 22);
            this.pageUSB1.Name = "pageUSB1";
            this.pageUSB1.Padding = new System.Windows.Forms.Padding(3);
            this.pageUSB1.Size = new System.Drawing.Size(870, 458);
            this.pageUSB1.TabIndex = 3;
            this.pageUSB1.Text = "pageUSB1";
            this.pageUSB1.UseVisualStyleBackColor = true;
            // 
            // pnlUsbStep1
            // 
            this.pnlUsbStep1.Controls.Add(this.label3);
            this.pnlUsbStep1.Controls.Add(this.label2);
            this.pnlUsbStep1.Controls.Add(this.picUSB);
            this.pnlUsbStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUsbStep1.Location = new System.Drawing.Point(3, 3);
            this.pnlUsbStep1.Name = "pnlUsbStep1";
            this.pnlUsbStep1.Size = new System.Drawing.Size(864, 452);
            this.pnlUsbStep1.TabIndex = 0;
            this.pnlUsbStep1.Tag = "2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(260, 385);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(362, 21);
            this.label3.TabIndex = 5;
            this.label3.Tag = "themeColor";
            this.label3.Text = "将打印机连接上收银POS机器（或重新拔插一次）";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(255, 344);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(368, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "注意事项：请确保打印机电源开启，打印纸安装正确，连接线未松动";
            // 
            // picUSB
            // 
            this.picUSB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picUSB.Image = global::belbebex.wpos.Properties.Resources.显示屏U口演示;
            this.picUSB.Location = new System.Drawing.Point(292, 57);
            this.picUSB.Name = "picUSB";
            this.picUSB.Size = new System.Drawing.Size(293, 280);
            this.picUSB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picUSB.TabIndex = 2;
            this.picUSB.TabStop = false;
            // 
            // pageCom1
            // 
            this.pageCom1.Controls.Add(this.pnlComStep1);
            this.pageCom1.Location = new System.Drawing.Point(4, 22);
            this.pageCom1.Name = "pageCom1";
            this.pageCom1.Size = new System.Drawing.Size(870, 458);
            this.pageCom1.TabIndex = 4;
            this.pageCom1.Text = "pageCom1";
            this.pageCom1.UseVisualStyleBackColor = true;
            // 
            // pnlComStep1
            // 
            this.pnlComStep1.AutoScroll = true;
            this.pnlComStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComStep1.Location = new System.Drawing.Point(0, 0);
            this.pnlComStep1.Name = "pnlComStep1";
            this.pnlComStep1.Size = new System.Drawing.Size(870, 458);
            this.pnlComStep1.TabIndex = 1;
            this.pnlComStep1.Tag = "5";
            // 
            // pageDeiver1
            // 
            this.pageDeiver1.Controls.Add(this.pnlDriverStep1);
            this.pageDeiver1.Location = new System.Drawing.Point(4, 22);
            this.pageDeiver1.Name = "pageDeiver1";
            this.pageDeiver1.Size = new System.Drawing.Size(870, 458);
            this.pageDeiver1.TabIndex = 5;
            this.pageDeiver1.Text = "pageDeiver1";
            this.pageDeiver1.UseVisualStyleBackColor = true;
            // 
            // pnlDriverStep1
            // 
            this.pnlDriverStep1.AutoScroll = true;
            this.pnlDriverStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDriverStep1.Location = new System.Drawing.Point(0, 0);
            this.pnlDriverStep1.Name = "pnlDriverStep1";
            this.pnlDriverStep1.Size = new System.Drawing.Size(870, 458);
            this.pnlDriverStep1.TabIndex = 1;
            this.pnlDriverStep1.Tag = "3";
            // 
            // pageParallel1
            // 
            this.pageParallel1.Controls.Add(this.pnlParaStep1);
            this.pageParallel1.Location = new System.Drawing.Point(4, 22);
            this.pageParallel1.Name = "pageParallel1";
            this.pageParallel1.Size = new System.Drawing.Size(870, 458);
            this.pageParallel1.TabIndex = 6;
            this.pageParallel1.Text = "pageParallel1";
            this.pageParallel1.UseVisualStyleBackColor = true;
            // 
            // pnlParaStep1
            // 
            this.pnlParaStep1.AutoScroll = true;
            this.pnlParaStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParaStep1.Location = new System.Drawing.Point(0, 0);
            this.pnlParaStep1.Name = "pnlParaStep1";
            this.pnlParaStep1.Size = new System.Drawing.Size(870, 458);
            this.pnlParaStep1.TabIndex = 1;
            this.pnlParaStep1.Tag = "4";
            // 
            // pageStep2
            // 
            this.pageStep2.Controls.Add(this.pnlStep2);
            this.pageStep2.Location = new System.Drawing.Point(4, 22);
            this.pageStep2.Name = "pageStep2";
            this.pageStep2.Padding = new System.Windows.Forms.Padding(3);
            this.pageStep2.Size = new System.Drawing.Size(870, 458);
            this.pageStep2.TabIndex = 2;
            this.pageStep2.Text = "pageStep2";
            this.pageStep2.UseVisualStyleBackColor = true;
            // 
            // pnlStep2
            // 
            this.pnlStep2.Controls.Add(this.cbxUSB);
            this.pnlStep2.Controls.Add(this.cbxBaudRate);
            this.pnlStep2.Controls.Add(this.pnlIP);
            this.pnlStep2.Controls.Add(this.pnlPublic);
            this.pnlStep2.Controls.Add(this.lblParam);
            this.pnlStep2.Controls.Add(this.edtPrinterName);
            this.pnlStep2.Controls.Add(this.lblPrinterName);
            this.pnlStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep2.Location = new System.Drawing.Point(3, 3);
            this.pnlStep2.Name = "pnlStep2";
            this.pnlStep2.Size = new System.Drawing.Size(864, 452);
            this.pnlStep2.TabIndex = 0;
            this.pnlStep2.Tag = "6";
            // 
            // cbxUSB
            // 
            this.cbxUSB.AutoCompleteCustomSource.AddRange(new string[] { "是", "否" });
            this.cbxUSB.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cbxUSB.ForeColor = System.Drawing.Color.White;
            this.cbxUSB.FormattingEnabled = true;
            this.cbxUSB.ItemHeight = 24;
            this.cbxUSB.Location = new System.Drawing.Point(26, 85);
            this.cbxUSB.Name = "cbxUSB";
            this.cbxUSB.Size = new System.Drawing.Size(121, 30);
            this.cbxUSB.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.cbxUSB.TabIndex = 140;
            this.cbxUSB.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbxUSB.UseCustomBackColor = true;
            this.cbxUSB.UseCustomForeColor = true;
            this.cbxUSB.UseSelectable = true;
            // 
            // cbxBaudRate
            // 
            this.cbxBaudRate.AutoCompleteCustomSource.AddRange(new string[] { "是", "否" });
            this.cbxBaudRate.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cbxBaudRate.ForeColor = System.Drawing.Color.White;
            this.cbxBaudRate.FormattingEnabled = true;
            this.cbxBaudRate.ItemHeight = 24;
            this.cbxBaudRate.Items.AddRange(new object[] {
            "256000",
            "128000",
            "115200",
            "57600",
            "38400",
            "19200",
            "14400",
            "9600",
            "4800",
            "2400",
            "1200"});
            this.cbxBaudRate.Location = new System.Drawing.Point(27, 212);
            this.cbxBaudRate.Name = "cbxBaudRate";
            this.cbxBaudRate.Size = new System.Drawing.Size(121, 30);
            this.cbxBaudRate.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.cbxBaudRate.TabIndex = 146;
            this.cbxBaudRate.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbxBaudRate.UseCustomBackColor = true;
            this.cbxBaudRate.UseCustomForeColor = true;
            this.cbxBaudRate.UseSelectable = true;
            // 
            // pnlIP
            // 
            this.pnlIP.Controls.Add(this.edtip21);
            this.pnlIP.Controls.Add(this.edtip22);
            this.pnlIP.Controls.Add(this.edtip23);
            this.pnlIP.Controls.Add(this.edtip24);
            this.pnlIP.Location = new System.Drawing.Point(26, 146);
            this.pnlIP.Name = "pnlIP";
            this.pnlIP.Size = new System.Drawing.Size(122, 40);
            this.pnlIP.TabIndex = 141;
            this.pnlIP.Visible = false;
            // 
            // edtip21
            // 
            this.edtip21.BackColor = System.Drawing.Color.Transparent;
            this.edtip21.ConerRadius = 5;
            this.edtip21.DecimalPlaces = 2;
            this.edtip21.FillColor = System.Drawing.Color.White;
            this.edtip21.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtip21.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.edtip21.IconText = null;
            this.edtip21.IsAllowShowRect = true;
            this.edtip21.IsGoodSearch = false;
            this.edtip21.IsNegatice = false;
            this.edtip21.IsRadius = true;
            this.edtip21.IsShowIcon = false;
            this.edtip21.IsShowRect = true;
            this.edtip21.IsThemeTxt = true;
            this.edtip21.Location = new System.Drawing.Point(1, 2);
            this.edtip21.MaxLength = 3;
            this.edtip21.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
            this.edtip21.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtip21.Name = "edtip21";
            this.edtip21.Padding = new System.Windows.Forms.Padding(5);
            this.edtip21.PasswordChar = '\0';
            this.edtip21.PromptColor = System.Drawing.Color.Gray;
            this.edtip21.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtip21.PromptText = "";
            this.edtip21.ReadOnly = false;
            this.edtip21.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.edtip21.RectWidth = 1;
            this.edtip21.SelectionStart = 0;
            this.edtip21.Size = new System.Drawing.Size(85, 36);
            this.edtip21.TabIndex = 142;
            this.edtip21.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.edtip21.TxtContent = "";
            this.edtip21.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.edtip21.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtip21.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // edtip22
            // 
            this.edtip22.BackColor = System.Drawing.Color.Transparent;
            this.edtip22.ConerRadius = 5;
            this.edtip22.DecimalPlaces = 2;
            this.edtip22.FillColor = System.Drawing.Color.White;
            this.edtip22.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtip22.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.edtip22.IconText = null;
            this.edtip22.IsAllowShowRect = true;
            this.edtip22.IsGoodSearch = false;
            this.edtip22.IsNegatice = false;
            this.edtip22.IsRadius = true;
            this.edtip22.IsShowIcon = false;
            this.edtip22.IsShowRect = true;
            this.edtip22.IsThemeTxt = true;
            this.edtip22.Location = new System.Drawing.Point(95, 2);
            this.edtip22.MaxLength = 3;
            this.edtip22.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
            this.edtip22.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtip22.Name = "edtip22";
            this.edtip22.Padding = new System.Windows.Forms.Padding(5);
            this.edtip22.PasswordChar = '\0';
            this.edtip22.PromptColor = System.Drawing.Color.Gray;
            this.edtip22.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtip22.PromptText = "";
            this.edtip22.ReadOnly = false;
            this.edtip22.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.edtip22.RectWidth = 1;
            this.edtip22.SelectionStart = 0;
            this.edtip22.Size = new System.Drawing.Size(85, 36);
            this.edtip22.TabIndex = 143;
            this.edtip22.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.edtip22.TxtContent = "";
            this.edtip22.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.edtip22.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtip22.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // edtip23
            // 
            this.edtip23.BackColor = System.Drawing.Color.Transparent;
            this.edtip23.ConerRadius = 5;
            this.edtip23.DecimalPlaces = 2;
            this.edtip23.FillColor = System.Drawing.Color.White;
            this.edtip23.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtip23.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.edtip23.IconText = null;
            this.edtip23.IsAllowShowRect = true;
            this.edtip23.IsGoodSearch = false;
            this.edtip23.IsNegatice = false;
            this.edtip23.IsRadius = true;
            this.edtip23.IsShowIcon = false;
            this.edtip23.IsShowRect = true;
            this.edtip23.IsThemeTxt = true;
            this.edtip23.Location = new System.Drawing.Point(189, 2);
            this.edtip23.MaxLength = 3;
            this.edtip23.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
            this.edtip23.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtip23.Name = "edtip23";
            this.edtip23.Padding = new System.Windows.Forms.Padding(5);
            this.edtip23.PasswordChar = '\0';
            this.edtip23.PromptColor = System.Drawing.Color.Gray;
            this.edtip23.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtip23.PromptText = "";
            this.edtip23.ReadOnly = false;
            this.edtip23.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.edtip23.RectWidth = 1;
            this.edtip23.SelectionStart = 0;
            this.edtip23.Size = new System.Drawing.Size(85, 36);
            this.edtip23.TabIndex = 144;
            this.edtip23.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.edtip23.TxtContent = "";
            this.edtip23.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.edtip23.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtip23.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // edtip24
            // 
            this.edtip24.BackColor = System.Drawing.Color.Transparent;
            this.edtip24.ConerRadius = 5;
            this.edtip24.DecimalPlaces = 2;
            this.edtip24.FillColor = System.Drawing.Color.White;
            this.edtip24.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtip24.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.edtip24.IconText = null;
            this.edtip24.IsAllowShowRect = true;
            this.edtip24.IsGoodSearch = false;
            this.edtip24.IsNegatice = false;
            this.edtip24.IsRadius = true;
            this.edtip24.IsShowIcon = false;
            this.edtip24.IsShowRect = true;
            this.edtip24.IsThemeTxt = true;
            this.edtip24.Location = new System.Drawing.Point(283, 2);
            this.edtip24.MaxLength = 3;
            this.edtip24.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
            this.edtip24.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtip24.Name = "edtip24";
            this.edtip24.Padding = new System.Windows.Forms.Padding(5);
            this.edtip24.PasswordChar = '\0';
            this.edtip24.PromptColor = System.Drawing.Color.Gray;
            this.edtip24.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtip24.PromptText = "";
            this.edtip24.ReadOnly = false;
            this.edtip24.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.edtip24.RectWidth = 1;
            this.edtip24.SelectionStart = 0;
            this.edtip24.Size = new System.Drawing.Size(85, 36);
            this.edtip24.TabIndex = 145;
            this.edtip24.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.edtip24.TxtContent = "";
            this.edtip24.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.edtip24.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtip24.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // pnlPublic
            // 
            this.pnlPublic.Controls.Add(this.subaddLeft);
            this.pnlPublic.Controls.Add(this.subaddBtm);
            this.pnlPublic.Controls.Add(this.label4);
            this.pnlPublic.Controls.Add(this.label5);
            this.pnlPublic.Controls.Add(this.label6);
            this.pnlPublic.Controls.Add(this.btn58);
            this.pnlPublic.Controls.Add(this.btn80);
            this.pnlPublic.Location = new System.Drawing.Point(180, 161);
            this.pnlPublic.Name = "pnlPublic";
            this.pnlPublic.Size = new System.Drawing.Size(526, 163);
            this.pnlPublic.TabIndex = 143;
            // 
            // subaddLeft
            // 
            this.subaddLeft.BackColor = System.Drawing.Color.Transparent;
            this.subaddLeft.ChangeValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.subaddLeft.ConerRadius = 24;
            this.subaddLeft.DecimalPlaces = 0;
            this.subaddLeft.FillColor = System.Drawing.Color.Transparent;
            this.subaddLeft.InputValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.subaddLeft.IsAllowShowRect = true;
            this.subaddLeft.IsNegative = true;
            this.subaddLeft.IsRadius = false;
            this.subaddLeft.IsShowRect = false;
            this.subaddLeft.Location = new System.Drawing.Point(153, 58);
            this.subaddLeft.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.subaddLeft.MinimumSize = new System.Drawing.Size(85, 26);
            this.subaddLeft.Name = "subaddLeft";
            this.subaddLeft.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.subaddLeft.RectWidth = 1;
            this.subaddLeft.Size = new System.Drawing.Size(112, 27);
            this.subaddLeft.TabIndex = 149;
            this.subaddLeft.txtEnabled = true;
            // 
            // subaddBtm
            // 
            this.subaddBtm.BackColor = System.Drawing.Color.Transparent;
            this.subaddBtm.ChangeValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.subaddBtm.ConerRadius = 24;
            this.subaddBtm.DecimalPlaces = 0;
            this.subaddBtm.FillColor = System.Drawing.Color.Transparent;
            this.subaddBtm.InputValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.subaddBtm.IsAllowShowRect = true;
            this.subaddBtm.IsNegative = false;
            this.subaddBtm.IsRadius = false;
            this.subaddBtm.IsShowRect = false;
            this.subaddBtm.Location = new System.Drawing.Point(153, 110);
            this.subaddBtm.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.subaddBtm.MinimumSize = new System.Drawing.Size(85, 26);
            this.subaddBtm.Name = "subaddBtm";
            this.subaddBtm.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.subaddBtm.RectWidth = 1;
            this.subaddBtm.Size = new System.Drawing.Size(112, 27);
            this.subaddBtm.TabIndex = 150;
            this.subaddBtm.txtEnabled = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(-2, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 21);
            this.label4.TabIndex = 6;
            this.label4.Tag = "themeColor";
            this.label4.Text = "纸张宽度：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(-3, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 21);
            this.label5.TabIndex = 7;
            this.label5.Tag = "themeColor";
            this.label5.Text = "左边距：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(-2, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 21);
            this.label6.TabIndex = 8;
            this.label6.Tag = "themeColor";
            this.label6.Text = "底部空行：";
            // 
            // btn58
            // 
            this.btn58.BackColor = System.Drawing.Color.Transparent;
            this.btn58.BtnBackColor = System.Drawing.Color.Transparent;
            this.btn58.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn58.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btn58.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btn58.BtnText = "58mm";
            this.btn58.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btn58.ConerRadius = 10;
            this.btn58.CtlName = null;
            this.btn58.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn58.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btn58.ImgBtn_TransFillColor = true;
            this.btn58.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn58.IsAllowCheckd = true;
            this.btn58.IsAllowShowRect = true;
            this.btn58.IsChecked = true;
            this.btn58.IsChecked_Tips = false;
            this.btn58.IsClickCancel = true;
            this.btn58.IsRadioButton = false;
            this.btn58.IsRadius = false;
            this.btn58.IsShowRect = true;
            this.btn58.IsShowTips = false;
            this.btn58.IsThemeButton = true;
            this.btn58.Location = new System.Drawing.Point(152, 2);
            this.btn58.Name = "btn58";
            this.btn58.RadioButtonGroup = "";
            this.btn58.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btn58.RectWidth = 1;
            this.btn58.Size = new System.Drawing.Size(183, 36);
            this.btn58.TabIndex = 147;
            this.btn58.TabStop = false;
            this.btn58.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.btn58.TipsBackColor = System.Drawing.Color.Transparent;
            this.btn58.TipsForeColor = System.Drawing.Color.White;
            this.btn58.TipsText = "";
            this.btn58.MouseEffecting += new System.EventHandler(this.btnEx_MouseEnter);
            this.btn58.MouseEffected += new System.EventHandler(this.btnEx_MouseLeave);
            this.btn58.BtnClick += new System.EventHandler(this.btnEx_BtnClick);
            // 
            // btn80
            // 
            this.btn80.BackColor = System.Drawing.Color.Transparent;
            this.btn80.BtnBackColor = System.Drawing.Color.Transparent;
            this.btn80.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn80.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btn80.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btn80.BtnText = "80mm";
            this.btn80.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btn80.ConerRadius = 10;
            this.btn80.CtlName = null;
            this.btn80.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn80.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btn80.ImgBtn_TransFillColor = true;
            this.btn80.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn80.IsAllowCheckd = true;
            this.btn80.IsAllowShowRect = true;
            this.btn80.IsChecked = false;
            this.btn80.IsChecked_Tips = false;
            this.btn80.IsClickCancel = true;
            this.btn80.IsRadioButton = false;
            this.btn80.IsRadius = false;
            this.btn80.IsShowRect = false;
            this.btn80.IsShowTips = false;
            this.btn80.IsThemeButton = true;
            this.btn80.Location = new System.Drawing.Point(336, 2);
            this.btn80.Name = "btn80";
            this.btn80.RadioButtonGroup = "";
            this.btn80.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btn80.RectWidth = 1;
            this.btn80.Size = new System.Drawing.Size(183, 36);
            this.btn80.TabIndex = 148;
            this.btn80.TabStop = false;
            this.btn80.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.btn80.TipsBackColor = System.Drawing.Color.Transparent;
            this.btn80.TipsForeColor = System.Drawing.Color.White;
            this.btn80.TipsText = "";
            this.btn80.MouseEffecting += new System.EventHandler(this.btnEx_MouseEnter);
            this.btn80.MouseEffected += new System.EventHandler(this.btnEx_MouseLeave);
            this.btn80.BtnClick += new System.EventHandler(this.btnEx_BtnClick);
            // 
            // lblParam
            // 
            this.lblParam.AutoSize = true;
            this.lblParam.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblParam.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblParam.Location = new System.Drawing.Point(179, 107);
            this.lblParam.Name = "lblParam";
            this.lblParam.Size = new System.Drawing.Size(86, 21);
            this.lblParam.TabIndex = 150;
            this.lblParam.Tag = "themeColor";
            this.lblParam.Text = "U口设备：";
            this.lblParam.Visible = false;
            // 
            // edtPrinterName
            // 
            this.edtPrinterName.BackColor = System.Drawing.Color.Transparent;
            this.edtPrinterName.ConerRadius = 5;
            this.edtPrinterName.DecimalPlaces = 2;
            this.edtPrinterName.FillColor = System.Drawing.Color.White;
            this.edtPrinterName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtPrinterName.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.edtPrinterName.IconText = null;
            this.edtPrinterName.IsAllowShowRect = true;
            this.edtPrinterName.IsGoodSearch = false;
            this.edtPrinterName.IsNegatice = false;
            this.edtPrinterName.IsRadius = true;
            this.edtPrinterName.IsShowIcon = false;
            this.edtPrinterName.IsShowRect = true;
            this.edtPrinterName.IsThemeTxt = true;
            this.edtPrinterName.Location = new System.Drawing.Point(333, 49);
            this.edtPrinterName.MaxLength = 3;
            this.edtPrinterName.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
            this.edtPrinterName.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtPrinterName.Name = "edtPrinterName";
            this.edtPrinterName.Padding = new System.Windows.Forms.Padding(5);
            this.edtPrinterName.PasswordChar = '\0';
            this.edtPrinterName.PromptColor = System.Drawing.Color.Gray;
            this.edtPrinterName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtPrinterName.PromptText = "";
            this.edtPrinterName.ReadOnly = false;
            this.edtPrinterName.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.edtPrinterName.RectWidth = 1;
            this.edtPrinterName.SelectionStart = 0;
            this.edtPrinterName.Size = new System.Drawing.Size(366, 36);
            this.edtPrinterName.TabIndex = 139;
            this.edtPrinterName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.edtPrinterName.TxtContent = "";
            this.edtPrinterName.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.edtPrinterName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtPrinterName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // lblPrinterName
            // 
            this.lblPrinterName.AutoSize = true;
            this.lblPrinterName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrinterName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPrinterName.Location = new System.Drawing.Point(178, 58);
            this.lblPrinterName.Name = "lblPrinterName";
            this.lblPrinterName.Size = new System.Drawing.Size(106, 21);
            this.lblPrinterName.TabIndex = 4;
            this.lblPrinterName.Tag = "themeColor";
            this.lblPrinterName.Text = "打印机名称：";
            // 
            // NewPrintTypeChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(918, 642);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBtm);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewPrintTypeChoose";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加打印机";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintTypeChoose_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlBtm.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tabCtrl.ResumeLayout(false);
            this.pageType.ResumeLayout(false);
            this.pageNet1.ResumeLayout(false);
            this.pnlNetStep1.ResumeLayout(false);
            this.pnlNetStep1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNet1)).EndInit();
            this.pageUSB1.ResumeLayout(false);
            this.pnlUsbStep1.ResumeLayout(false);
            this.pnlUsbStep1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUSB)).EndInit();
            this.pageCom1.ResumeLayout(false);
            this.pageDeiver1.ResumeLayout(false);
            this.pageParallel1.ResumeLayout(false);
            this.pageStep2.ResumeLayout(false);
            this.pnlStep2.ResumeLayout(false);
            this.pnlStep2.PerformLayout();
            this.pnlIP.ResumeLayout(false);
            this.pnlPublic.ResumeLayout(false);
            this.pnlPublic.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.Controls.NewBackGroundPanel pnlBtm;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage pageType;
        private System.Windows.Forms.TabPage pageNet1;
        private System.Windows.Forms.Panel pnlChooseType;
        private System.Windows.Forms.Panel pnlNetStep1;
        private System.Windows.Forms.Label lblNetTip1;
        private System.Windows.Forms.PictureBox picNet1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNetTip2;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx edtip4;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx edtip3;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx edtip2;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx edtip1;
        private System.Windows.Forms.TabPage pageStep2;
        private System.Windows.Forms.Panel pnlStep2;
        private System.Windows.Forms.Label lblPrinterName;
        public belbebex.pos.ui.UserControls.BtnEx btnTest;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx edtPrinterName;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx edtip24;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx edtip23;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx edtip22;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx edtip21;
        private belbebex.pos.ui.UserControls.BtnEx btn80;
        private belbebex.pos.ui.UserControls.BtnEx btn58;
        public belbebex.pos.ui.UserControls.BtnEx btnOK;
        private System.Windows.Forms.Label lblParam;
        private System.Windows.Forms.Panel pnlPublic;
        private System.Windows.Forms.Panel pnlIP;
        private System.Windows.Forms.TabPage pageUSB1;
        private System.Windows.Forms.TabPage pageCom1;
        private System.Windows.Forms.TabPage pageDeiver1;
        private System.Windows.Forms.TabPage pageParallel1;
        private System.Windows.Forms.Panel pnlUsbStep1;
        private System.Windows.Forms.Panel pnlComStep1;
        private System.Windows.Forms.Panel pnlDriverStep1;
        private System.Windows.Forms.Panel pnlParaStep1;
        private System.Windows.Forms.PictureBox picUSB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private belbebex.wpos.App.Components.PosCashier.UCMiniSubAdd subaddBtm;
        private belbebex.wpos.App.Components.PosCashier.UCMiniSubAdd subaddLeft;
        private belbebex.ui.metro.Controls.MetroComboBox cbxBaudRate;
        private belbebex.ui.metro.Controls.MetroComboBox cbxUSB;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picBack;
    }
}
