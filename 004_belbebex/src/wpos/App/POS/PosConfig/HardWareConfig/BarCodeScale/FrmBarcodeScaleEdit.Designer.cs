namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig.BarCodeScale
{
    partial class FrmBarcodeScaleEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBarcodeScaleEdit));
            this.txtName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtIp = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnCatType = new belbebex.pos.ui.Controls.BtnExchange();
            this.pnlCategory = new System.Windows.Forms.Panel();
            this.pnlCategory2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlCategory1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblScaleCode = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtScaleCode = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnFinish = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSetHotkeys = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAllCategory = new belbebex.pos.ui.UserControls.BtnEx();
            this.newClassification1 = new belbebex.wpos.App.Components.PosTrade.View.NewClassification();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlCategory.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.btnCatType);
            this.pnlBody.Controls.Add(this.labelEx4);
            this.pnlBody.Controls.Add(this.pnlCategory);
            this.pnlBody.Location = new System.Drawing.Point(8, 50);
            this.pnlBody.Size = new System.Drawing.Size(1008, 663);
            this.pnlBody.Controls.SetChildIndex(this.pnlCategory, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbBody, 0);
            this.pnlBody.Controls.SetChildIndex(this.labelEx4, 0);
            this.pnlBody.Controls.SetChildIndex(this.btnCatType, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbLeft, 0);
            this.pnlBody.Controls.SetChildIndex(this.splitLine_V1, 0);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.newClassification1);
            this.cbBody.Size = new System.Drawing.Size(1008, 663);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 663);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 663);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnAllCategory);
            this.pnlTop.Controls.Add(this.btnSetHotkeys);
            this.pnlTop.Controls.Add(this.lblScaleCode);
            this.pnlTop.Controls.Add(this.btnFinish);
            this.pnlTop.Controls.Add(this.txtScaleCode);
            this.pnlTop.Controls.Add(this.txtName);
            this.pnlTop.Controls.Add(this.labelEx2);
            this.pnlTop.Controls.Add(this.comboBox1);
            this.pnlTop.Controls.Add(this.labelEx1);
            this.pnlTop.Controls.Add(this.txtIp);
            this.pnlTop.Controls.Add(this.labelEx3);
            this.pnlTop.Size = new System.Drawing.Size(1008, 50);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.ConerRadius = 8;
            this.txtName.DecimalPlaces = 2;
            this.txtName.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtName.IconText = null;
            this.txtName.IsAllowShowRect = true;
            this.txtName.IsNegatice = false;
            this.txtName.IsRadius = true;
            this.txtName.IsShowIcon = false;
            this.txtName.IsShowRect = true;
            this.txtName.IsThemeTxt = true;
            this.txtName.Location = new System.Drawing.Point(50, 6);
            this.txtName.MaxLength = 20;
            this.txtName.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtName.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(5);
            this.txtName.PasswordChar = '\0';
            this.txtName.PromptColor = System.Drawing.Color.Gray;
            this.txtName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.PromptText = "";
            this.txtName.ReadOnly = false;
            this.txtName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtName.RectWidth = 1;
            this.txtName.SelectionStart = 0;
            this.txtName.Size = new System.Drawing.Size(130, 36);
            this.txtName.TabIndex = 94;
            this.txtName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtName.TxtContent = "";
            this.txtName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.FontSize = 12;
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.IsBold = false;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx1.Location = new System.Drawing.Point(186, 13);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(42, 21);
            this.labelEx1.TabIndex = 96;
            this.labelEx1.Text = "类型";
            this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.FontSize = 12;
            this.labelEx2.ForeColor = System.Drawing.Color.White;
            this.labelEx2.IsBold = false;
            this.labelEx2.IsThemeTxt = true;
            this.labelEx2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx2.Location = new System.Drawing.Point(4, 13);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(42, 21);
            this.labelEx2.TabIndex = 97;
            this.labelEx2.Text = "名称";
            this.labelEx2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx4
            // 
            this.labelEx4.AutoSize = true;
            this.labelEx4.BackColor = System.Drawing.Color.Transparent;
            this.labelEx4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx4.FontSize = 12;
            this.labelEx4.ForeColor = System.Drawing.Color.White;
            this.labelEx4.IsBold = false;
            this.labelEx4.IsThemeTxt = true;
            this.labelEx4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx4.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx4.Location = new System.Drawing.Point(31, 202);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(74, 21);
            this.labelEx4.TabIndex = 99;
            this.labelEx4.Text = "下发方式";
            this.labelEx4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.labelEx4.Visible = false;
            // 
            // txtIp
            // 
            this.txtIp.BackColor = System.Drawing.Color.Transparent;
            this.txtIp.ConerRadius = 8;
            this.txtIp.DecimalPlaces = 2;
            this.txtIp.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtIp.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtIp.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtIp.IconText = null;
            this.txtIp.IsAllowShowRect = true;
            this.txtIp.IsNegatice = false;
            this.txtIp.IsRadius = true;
            this.txtIp.IsShowIcon = false;
            this.txtIp.IsShowRect = true;
            this.txtIp.IsThemeTxt = true;
            this.txtIp.Location = new System.Drawing.Point(455, 6);
            this.txtIp.MaxLength = 32767;
            this.txtIp.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtIp.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtIp.Name = "txtIp";
            this.txtIp.Padding = new System.Windows.Forms.Padding(5);
            this.txtIp.PasswordChar = '\0';
            this.txtIp.PromptColor = System.Drawing.Color.Gray;
            this.txtIp.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtIp.PromptText = "";
            this.txtIp.ReadOnly = false;
            this.txtIp.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtIp.RectWidth = 1;
            this.txtIp.SelectionStart = 0;
            this.txtIp.Size = new System.Drawing.Size(120, 36);
            this.txtIp.TabIndex = 100;
            this.txtIp.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtIp.TxtContent = "";
            this.txtIp.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtIp.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtIp.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // labelEx3
            // 
            this.labelEx3.AutoSize = true;
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.FontSize = 12;
            this.labelEx3.ForeColor = System.Drawing.Color.White;
            this.labelEx3.IsBold = false;
            this.labelEx3.IsThemeTxt = true;
            this.labelEx3.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx3.Location = new System.Drawing.Point(433, 13);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(25, 21);
            this.labelEx3.TabIndex = 101;
            this.labelEx3.Text = "IP";
            this.labelEx3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(231, 10);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(196, 29);
            this.comboBox1.TabIndex = 102;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // btnCatType
            // 
            this.btnCatType.BackColorDefault = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.btnCatType.BackColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCatType.BorderColor = System.Drawing.Color.Empty;
            this.btnCatType.BorderWidth = 1;
            this.btnCatType.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCatType.ForeColor = System.Drawing.Color.DarkGray;
            this.btnCatType.ForeColorSelected = System.Drawing.Color.White;
            this.btnCatType.IsApplyTheme = true;
            this.btnCatType.IsShowArc = false;
            this.btnCatType.IsShowBorder = false;
            this.btnCatType.LeftSelected = true;
            this.btnCatType.LeftText = "全部分类";
            this.btnCatType.Location = new System.Drawing.Point(113, 202);
            this.btnCatType.Name = "btnCatType";
            this.btnCatType.RadiusWidth = 10;
            this.btnCatType.RightText = "自选分类";
            this.btnCatType.RightSelected = false;
            this.btnCatType.SelectedBtn = belbebex.pos.ui.Controls.SelectedBtnEnum.Left;
            this.btnCatType.Size = new System.Drawing.Size(175, 23);
            this.btnCatType.TabIndex = 103;
            this.btnCatType.Text = "btnDownType";
            this.btnCatType.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCatType.Visible = false;
            // 
            // pnlCategory
            // 
            this.pnlCategory.Controls.Add(this.pnlCategory2);
            this.pnlCategory.Controls.Add(this.pnlCategory1);
            this.pnlCategory.Location = new System.Drawing.Point(351, 0);
            this.pnlCategory.Name = "pnlCategory";
            this.pnlCategory.Size = new System.Drawing.Size(657, 663);
            this.pnlCategory.TabIndex = 104;
            // 
            // pnlCategory2
            // 
            this.pnlCategory2.AutoScroll = true;
            this.pnlCategory2.Location = new System.Drawing.Point(300, 0);
            this.pnlCategory2.Name = "pnlCategory2";
            this.pnlCategory2.Size = new System.Drawing.Size(328, 344);
            this.pnlCategory2.TabIndex = 1;
            this.pnlCategory2.Visible = false;
            // 
            // pnlCategory1
            // 
            this.pnlCategory1.AutoScroll = true;
            this.pnlCategory1.Location = new System.Drawing.Point(0, 0);
            this.pnlCategory1.Name = "pnlCategory1";
            this.pnlCategory1.Size = new System.Drawing.Size(300, 344);
            this.pnlCategory1.TabIndex = 0;
            this.pnlCategory1.Visible = false;
            // 
            // lblScaleCode
            // 
            this.lblScaleCode.AutoSize = true;
            this.lblScaleCode.BackColor = System.Drawing.Color.Transparent;
            this.lblScaleCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblScaleCode.FontSize = 12;
            this.lblScaleCode.ForeColor = System.Drawing.Color.White;
            this.lblScaleCode.IsBold = false;
            this.lblScaleCode.IsThemeTxt = true;
            this.lblScaleCode.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblScaleCode.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblScaleCode.Location = new System.Drawing.Point(574, 13);
            this.lblScaleCode.Name = "lblScaleCode";
            this.lblScaleCode.Size = new System.Drawing.Size(74, 21);
            this.lblScaleCode.TabIndex = 106;
            this.lblScaleCode.Text = "标签编号";
            this.lblScaleCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // txtScaleCode
            // 
            this.txtScaleCode.BackColor = System.Drawing.Color.Transparent;
            this.txtScaleCode.ConerRadius = 8;
            this.txtScaleCode.DecimalPlaces = 2;
            this.txtScaleCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtScaleCode.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtScaleCode.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtScaleCode.IconText = null;
            this.txtScaleCode.IsAllowShowRect = true;
            this.txtScaleCode.IsNegatice = false;
            this.txtScaleCode.IsRadius = true;
            this.txtScaleCode.IsShowIcon = false;
            this.txtScaleCode.IsShowRect = true;
            this.txtScaleCode.IsThemeTxt = true;
            this.txtScaleCode.Location = new System.Drawing.Point(651, 6);
            this.txtScaleCode.MaxLength = 32767;
            this.txtScaleCode.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtScaleCode.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtScaleCode.Name = "txtScaleCode";
            this.txtScaleCode.Padding = new System.Windows.Forms.Padding(5);
            this.txtScaleCode.PasswordChar = '\0';
            this.txtScaleCode.PromptColor = System.Drawing.Color.Gray;
            this.txtScaleCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtScaleCode.PromptText = "";
            this.txtScaleCode.ReadOnly = false;
            this.txtScaleCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtScaleCode.RectWidth = 1;
            this.txtScaleCode.SelectionStart = 0;
            this.txtScaleCode.Size = new System.Drawing.Size(75, 36);
            this.txtScaleCode.TabIndex = 105;
            this.txtScaleCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtScaleCode.TxtContent = "";
            this.txtScaleCode.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtScaleCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtScaleCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.Transparent;
            this.btnFinish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFinish.BackgroundImage")));
            this.btnFinish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFinish.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnFinish.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFinish.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnFinish.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnFinish.BtnText = "完成";
            this.btnFinish.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnFinish.ConerRadius = 10;
            this.btnFinish.CtlName = null;
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFinish.FillColor = System.Drawing.Color.Transparent;
            this.btnFinish.ImgBtn_TransFillColor = true;
            this.btnFinish.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFinish.IsAllowCheckd = false;
            this.btnFinish.IsAllowShowRect = true;
            this.btnFinish.IsChecked = false;
            this.btnFinish.IsChecked_Tips = false;
            this.btnFinish.IsClickCancel = true;
            this.btnFinish.IsRadioButton = false;
            this.btnFinish.IsRadius = true;
            this.btnFinish.IsShowRect = false;
            this.btnFinish.IsShowTips = false;
            this.btnFinish.IsThemeButton = true;
            this.btnFinish.Location = new System.Drawing.Point(916, 0);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.RadioButtonGroup = "";
            this.btnFinish.RectColor = System.Drawing.Color.Transparent;
            this.btnFinish.RectWidth = 1;
            this.btnFinish.Size = new System.Drawing.Size(92, 50);
            this.btnFinish.TabIndex = 103;
            this.btnFinish.TabStop = false;
            this.btnFinish.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnFinish.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnFinish.TipsForeColor = System.Drawing.Color.White;
            this.btnFinish.TipsText = "";
            this.btnFinish.BtnClick += new System.EventHandler(this.btnFinish_BtnClick);
            // 
            // btnSetHotkeys
            // 
            this.btnSetHotkeys.BackColor = System.Drawing.Color.Transparent;
            this.btnSetHotkeys.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetHotkeys.BackgroundImage")));
            this.btnSetHotkeys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetHotkeys.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSetHotkeys.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetHotkeys.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSetHotkeys.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSetHotkeys.BtnText = "配置热键";
            this.btnSetHotkeys.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSetHotkeys.ConerRadius = 10;
            this.btnSetHotkeys.CtlName = null;
            this.btnSetHotkeys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetHotkeys.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSetHotkeys.FillColor = System.Drawing.Color.Transparent;
            this.btnSetHotkeys.ImgBtn_TransFillColor = true;
            this.btnSetHotkeys.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetHotkeys.IsAllowCheckd = false;
            this.btnSetHotkeys.IsAllowShowRect = true;
            this.btnSetHotkeys.IsChecked = false;
            this.btnSetHotkeys.IsChecked_Tips = false;
            this.btnSetHotkeys.IsClickCancel = true;
            this.btnSetHotkeys.IsRadioButton = false;
            this.btnSetHotkeys.IsRadius = true;
            this.btnSetHotkeys.IsShowRect = false;
            this.btnSetHotkeys.IsShowTips = false;
            this.btnSetHotkeys.IsThemeButton = true;
            this.btnSetHotkeys.Location = new System.Drawing.Point(824, 0);
            this.btnSetHotkeys.Name = "btnSetHotkeys";
            this.btnSetHotkeys.RadioButtonGroup = "";
            this.btnSetHotkeys.RectColor = System.Drawing.Color.Transparent;
            this.btnSetHotkeys.RectWidth = 1;
            this.btnSetHotkeys.Size = new System.Drawing.Size(92, 50);
            this.btnSetHotkeys.TabIndex = 104;
            this.btnSetHotkeys.TabStop = false;
            this.btnSetHotkeys.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSetHotkeys.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSetHotkeys.TipsForeColor = System.Drawing.Color.White;
            this.btnSetHotkeys.TipsText = "";
            this.btnSetHotkeys.BtnClick += new System.EventHandler(this.btnSetHotkeys_BtnClick);
            // 
            // btnAllCategory
            // 
            this.btnAllCategory.BackColor = System.Drawing.Color.Transparent;
            this.btnAllCategory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllCategory.BackgroundImage")));
            this.btnAllCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllCategory.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAllCategory.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAllCategory.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAllCategory.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAllCategory.BtnText = "全部商品";
            this.btnAllCategory.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAllCategory.ConerRadius = 10;
            this.btnAllCategory.CtlName = null;
            this.btnAllCategory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAllCategory.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAllCategory.FillColor = System.Drawing.Color.Transparent;
            this.btnAllCategory.ImgBtn_TransFillColor = true;
            this.btnAllCategory.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllCategory.IsAllowCheckd = false;
            this.btnAllCategory.IsAllowShowRect = true;
            this.btnAllCategory.IsChecked = false;
            this.btnAllCategory.IsChecked_Tips = false;
            this.btnAllCategory.IsClickCancel = true;
            this.btnAllCategory.IsRadioButton = false;
            this.btnAllCategory.IsRadius = true;
            this.btnAllCategory.IsShowRect = false;
            this.btnAllCategory.IsShowTips = false;
            this.btnAllCategory.IsThemeButton = true;
            this.btnAllCategory.Location = new System.Drawing.Point(732, 0);
            this.btnAllCategory.Name = "btnAllCategory";
            this.btnAllCategory.RadioButtonGroup = "";
            this.btnAllCategory.RectColor = System.Drawing.Color.Transparent;
            this.btnAllCategory.RectWidth = 1;
            this.btnAllCategory.Size = new System.Drawing.Size(92, 50);
            this.btnAllCategory.TabIndex = 105;
            this.btnAllCategory.TabStop = false;
            this.btnAllCategory.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnAllCategory.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAllCategory.TipsForeColor = System.Drawing.Color.White;
            this.btnAllCategory.TipsText = "";
            this.btnAllCategory.BtnClick += new System.EventHandler(this.btnAllCategory_BtnClick);
            // 
            // newClassification1
            // 
            this.newClassification1.BackColor = System.Drawing.Color.Transparent;
            this.newClassification1.CategoriesFirst = null;
            this.newClassification1.CategoriesLast = null;
            this.newClassification1.CategoryShowModeEnum = belbebex.pos.constant.CategoryShowModeEnum.MultiLevel;
            this.newClassification1.ColCountBtnGoods = 5;
            this.newClassification1.ConerRadius = 20;
            this.newClassification1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newClassification1.FillColor = System.Drawing.Color.Transparent;
            this.newClassification1.FontSize = 14;
            this.newClassification1.Goodses = null;
            this.newClassification1.GoodsSearchModeEnum = belbebex.pos.constant.GoodsSearchModeEnum.Normal;
            this.newClassification1.IsAllowShowRect = true;
            this.newClassification1.IsRadius = true;
            this.newClassification1.IsShowPageUC = false;
            this.newClassification1.IsShowRect = false;
            this.newClassification1.Location = new System.Drawing.Point(0, 0);
            this.newClassification1.Name = "newClassification1";
            this.newClassification1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.newClassification1.RectWidth = 1;
            this.newClassification1.RowCountBtnGoods = 5;
            this.newClassification1.ShowModeEnum = belbebex.pos.constant.GoodsShowModeEnum.Normal_Img;
            this.newClassification1.Size = new System.Drawing.Size(1008, 663);
            this.newClassification1.TabIndex = 0;
            this.newClassification1.UcCreateFromEnum = belbebex.wpos.App.Components.PosTrade.View.UCCreateFromEnum.Main;
            // 
            // FrmBarcodeScaleEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmBarcodeScaleEdit";
            this.ShowInTaskbar = false;
            this.Text = "FrmBarcodeScaleEdit";
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlCategory.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtName;
        private System.Windows.Forms.ComboBox comboBox1;
        private belbebex.pos.ui.Controls.LabelEx labelEx3;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtIp;
        private belbebex.pos.ui.Controls.LabelEx labelEx4;
        private belbebex.pos.ui.Controls.LabelEx labelEx2;
        private belbebex.pos.ui.Controls.LabelEx labelEx1;
        private belbebex.pos.ui.Controls.BtnExchange btnCatType;
        private System.Windows.Forms.Panel pnlCategory;
        private System.Windows.Forms.FlowLayoutPanel pnlCategory2;
        private System.Windows.Forms.FlowLayoutPanel pnlCategory1;
        private belbebex.pos.ui.Controls.LabelEx lblScaleCode;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtScaleCode;
        private belbebex.pos.ui.UserControls.BtnEx btnFinish;
        private belbebex.pos.ui.UserControls.BtnEx btnSetHotkeys;
        private belbebex.pos.ui.UserControls.BtnEx btnAllCategory;
        private belbebex.wpos.App.Components.PosTrade.View.NewClassification newClassification1;
    }
}
