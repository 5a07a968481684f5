namespace belbebex.wpos.App.POS.PosTableView
{
    partial class FrmNewTableSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private belbebex.pos.ui.UserControls.BtnEx btnIsPrintCalled;
        private belbebex.pos.ui.Controls.LabelEx lblIsPrintCalled;
        private belbebex.pos.ui.UserControls.BtnEx btnIsPrintWaitCall;
        private belbebex.pos.ui.Controls.LabelEx lblIsPrintWaitCall;
        private belbebex.pos.ui.UserControls.BtnEx btnIsAutoClearTable;
        private belbebex.pos.ui.Controls.LabelEx lblIsAutoClearTable;
        private belbebex.pos.ui.UserControls.BtnEx btnIsShowTableAmount;
        private belbebex.pos.ui.Controls.LabelEx lblIsShowTableAmount;
        private belbebex.pos.ui.Controls.LabelEx lblTableStyle;
        private ui.metro.Controls.MetroComboBox mcbTableStyle;
        private belbebex.ui.metro.Controls.MetroComboBox cbxVoiceTableType;
        private belbebex.pos.ui.Controls.LabelEx lblVoiceTableType;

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

        #region Windows 窗体设计器生成的代码



        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewTableSet));
            this.btnIsPrintCalled = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblIsPrintCalled = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnIsPrintWaitCall = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblIsPrintWaitCall = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnIsAutoClearTable = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblIsAutoClearTable = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnIsShowTableAmount = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblIsShowTableAmount = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblTableStyle = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.mcbTableStyle = new belbebex.ui.metro.Controls.MetroComboBox();
            this.cbxVoiceTableType = new belbebex.ui.metro.Controls.MetroComboBox();
            this.lblVoiceTableType = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.SuspendLayout();
            // 
            // btnIsPrintCalled
            // 
            this.btnIsPrintCalled.BackColor = System.Drawing.Color.Transparent;
            this.btnIsPrintCalled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIsPrintCalled.BackgroundImage")));
            this.btnIsPrintCalled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsPrintCalled.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIsPrintCalled.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIsPrintCalled.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnIsPrintCalled.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Icon_Switch;
            this.btnIsPrintCalled.BtnText = "";
            this.btnIsPrintCalled.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnIsPrintCalled.ConerRadius = 10;
            this.btnIsPrintCalled.CtlName = null;
            this.btnIsPrintCalled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsPrintCalled.FillColor = System.Drawing.Color.Transparent;
            this.btnIsPrintCalled.ImgBtn_TransFillColor = true;
            this.btnIsPrintCalled.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsPrintCalled.IsAllowCheckd = true;
            this.btnIsPrintCalled.IsAllowShowRect = true;
            this.btnIsPrintCalled.IsChecked = false;
            this.btnIsPrintCalled.IsChecked_Tips = false;
            this.btnIsPrintCalled.IsClickCancel = true;
            this.btnIsPrintCalled.IsRadioButton = false;
            this.btnIsPrintCalled.IsRadius = false;
            this.btnIsPrintCalled.IsShowRect = false;
            this.btnIsPrintCalled.IsShowTips = false;
            this.btnIsPrintCalled.IsThemeButton = true;
            this.btnIsPrintCalled.Location = new System.Drawing.Point(200, 210);
            this.btnIsPrintCalled.Name = "btnIsPrintCalled";
            this.btnIsPrintCalled.RadioButtonGroup = "";
            this.btnIsPrintCalled.RectColor = System.Drawing.Color.Transparent;
            this.btnIsPrintCalled.RectWidth = 1;
            this.btnIsPrintCalled.Size = new System.Drawing.Size(52, 28);
            this.btnIsPrintCalled.TabIndex = 59;
            this.btnIsPrintCalled.TabStop = false;
            this.btnIsPrintCalled.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnIsPrintCalled.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnIsPrintCalled.TipsForeColor = System.Drawing.Color.White;
            this.btnIsPrintCalled.TipsText = "";
            this.btnIsPrintCalled.BtnClick += new System.EventHandler(this.btnIsPrintCalled_BtnClick);
            // 
            // lblIsPrintCalled
            // 
            this.lblIsPrintCalled.BackColor = System.Drawing.Color.Transparent;
            this.lblIsPrintCalled.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsPrintCalled.FontSize = 12;
            this.lblIsPrintCalled.ForeColor = System.Drawing.Color.White;
            this.lblIsPrintCalled.IsBold = false;
            this.lblIsPrintCalled.IsThemeTxt = true;
            this.lblIsPrintCalled.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsPrintCalled.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblIsPrintCalled.Location = new System.Drawing.Point(22, 210);
            this.lblIsPrintCalled.Name = "lblIsPrintCalled";
            this.lblIsPrintCalled.Size = new System.Drawing.Size(158, 21);
            this.lblIsPrintCalled.TabIndex = 58;
            this.lblIsPrintCalled.Text = "起菜厨打单打印明细";
            this.lblIsPrintCalled.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // btnIsPrintWaitCall
            // 
            this.btnIsPrintWaitCall.BackColor = System.Drawing.Color.Transparent;
            this.btnIsPrintWaitCall.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIsPrintWaitCall.BackgroundImage")));
            this.btnIsPrintWaitCall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsPrintWaitCall.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIsPrintWaitCall.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIsPrintWaitCall.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnIsPrintWaitCall.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Icon_Switch;
            this.btnIsPrintWaitCall.BtnText = "";
            this.btnIsPrintWaitCall.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnIsPrintWaitCall.ConerRadius = 10;
            this.btnIsPrintWaitCall.CtlName = null;
            this.btnIsPrintWaitCall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsPrintWaitCall.FillColor = System.Drawing.Color.Transparent;
            this.btnIsPrintWaitCall.ImgBtn_TransFillColor = true;
            this.btnIsPrintWaitCall.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsPrintWaitCall.IsAllowCheckd = true;
            this.btnIsPrintWaitCall.IsAllowShowRect = true;
            this.btnIsPrintWaitCall.IsChecked = false;
            this.btnIsPrintWaitCall.IsChecked_Tips = false;
            this.btnIsPrintWaitCall.IsClickCancel = true;
            this.btnIsPrintWaitCall.IsRadioButton = false;
            this.btnIsPrintWaitCall.IsRadius = false;
            this.btnIsPrintWaitCall.IsShowRect = false;
            this.btnIsPrintWaitCall.IsShowTips = false;
            this.btnIsPrintWaitCall.IsThemeButton = true;
            this.btnIsPrintWaitCall.Location = new System.Drawing.Point(200, 167);
            this.btnIsPrintWaitCall.Name = "btnIsPrintWaitCall";
            this.btnIsPrintWaitCall.RadioButtonGroup = "";
            this.btnIsPrintWaitCall.RectColor = System.Drawing.Color.Transparent;
            this.btnIsPrintWaitCall.RectWidth = 1;
            this.btnIsPrintWaitCall.Size = new System.Drawing.Size(52, 28);
            this.btnIsPrintWaitCall.TabIndex = 57;
            this.btnIsPrintWaitCall.TabStop = false;
            this.btnIsPrintWaitCall.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnIsPrintWaitCall.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnIsPrintWaitCall.TipsForeColor = System.Drawing.Color.White;
            this.btnIsPrintWaitCall.TipsText = "";
            this.btnIsPrintWaitCall.BtnClick += new System.EventHandler(this.btnIsPrintWaitCall_BtnClick);
            // 
            // lblIsPrintWaitCall
            // 
            this.lblIsPrintWaitCall.BackColor = System.Drawing.Color.Transparent;
            this.lblIsPrintWaitCall.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsPrintWaitCall.FontSize = 12;
            this.lblIsPrintWaitCall.ForeColor = System.Drawing.Color.White;
            this.lblIsPrintWaitCall.IsBold = false;
            this.lblIsPrintWaitCall.IsThemeTxt = true;
            this.lblIsPrintWaitCall.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsPrintWaitCall.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblIsPrintWaitCall.Location = new System.Drawing.Point(22, 167);
            this.lblIsPrintWaitCall.Name = "lblIsPrintWaitCall";
            this.lblIsPrintWaitCall.Size = new System.Drawing.Size(158, 21);
            this.lblIsPrintWaitCall.TabIndex = 56;
            this.lblIsPrintWaitCall.Text = "等叫厨打单打印明细";
            this.lblIsPrintWaitCall.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // btnIsAutoClearTable
            // 
            this.btnIsAutoClearTable.BackColor = System.Drawing.Color.Transparent;
            this.btnIsAutoClearTable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIsAutoClearTable.BackgroundImage")));
            this.btnIsAutoClearTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsAutoClearTable.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIsAutoClearTable.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIsAutoClearTable.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnIsAutoClearTable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Icon_Switch;
            this.btnIsAutoClearTable.BtnText = "";
            this.btnIsAutoClearTable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnIsAutoClearTable.ConerRadius = 10;
            this.btnIsAutoClearTable.CtlName = null;
            this.btnIsAutoClearTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsAutoClearTable.FillColor = System.Drawing.Color.Transparent;
            this.btnIsAutoClearTable.ImgBtn_TransFillColor = true;
            this.btnIsAutoClearTable.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsAutoClearTable.IsAllowCheckd = true;
            this.btnIsAutoClearTable.IsAllowShowRect = true;
            this.btnIsAutoClearTable.IsChecked = false;
            this.btnIsAutoClearTable.IsChecked_Tips = false;
            this.btnIsAutoClearTable.IsClickCancel = true;
            this.btnIsAutoClearTable.IsRadioButton = false;
            this.btnIsAutoClearTable.IsRadius = false;
            this.btnIsAutoClearTable.IsShowRect = false;
            this.btnIsAutoClearTable.IsShowTips = false;
            this.btnIsAutoClearTable.IsThemeButton = true;
            this.btnIsAutoClearTable.Location = new System.Drawing.Point(200, 119);
            this.btnIsAutoClearTable.Name = "btnIsAutoClearTable";
            this.btnIsAutoClearTable.RadioButtonGroup = "";
            this.btnIsAutoClearTable.RectColor = System.Drawing.Color.Transparent;
            this.btnIsAutoClearTable.RectWidth = 1;
            this.btnIsAutoClearTable.Size = new System.Drawing.Size(52, 28);
            this.btnIsAutoClearTable.TabIndex = 55;
            this.btnIsAutoClearTable.TabStop = false;
            this.btnIsAutoClearTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnIsAutoClearTable.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnIsAutoClearTable.TipsForeColor = System.Drawing.Color.White;
            this.btnIsAutoClearTable.TipsText = "";
            this.btnIsAutoClearTable.BtnClick += new System.EventHandler(this.btnIsAutoClearTable_BtnClick);
            // 
            // lblIsAutoClearTable
            // 
            this.lblIsAutoClearTable.BackColor = System.Drawing.Color.Transparent;
            this.lblIsAutoClearTable.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsAutoClearTable.FontSize = 12;
            this.lblIsAutoClearTable.ForeColor = System.Drawing.Color.White;
            this.lblIsAutoClearTable.IsBold = false;
            this.lblIsAutoClearTable.IsThemeTxt = true;
            this.lblIsAutoClearTable.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsAutoClearTable.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblIsAutoClearTable.Location = new System.Drawing.Point(22, 119);
            this.lblIsAutoClearTable.Name = "lblIsAutoClearTable";
            this.lblIsAutoClearTable.Size = new System.Drawing.Size(138, 21);
            this.lblIsAutoClearTable.TabIndex = 54;
            this.lblIsAutoClearTable.Text = "结账自动清台";
            this.lblIsAutoClearTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // btnIsShowTableAmount
            // 
            this.btnIsShowTableAmount.BackColor = System.Drawing.Color.Transparent;
            this.btnIsShowTableAmount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIsShowTableAmount.BackgroundImage")));
            this.btnIsShowTableAmount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsShowTableAmount.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIsShowTableAmount.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIsShowTableAmount.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnIsShowTableAmount.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Icon_Switch;
            this.btnIsShowTableAmount.BtnText = "";
            this.btnIsShowTableAmount.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnIsShowTableAmount.ConerRadius = 10;
            this.btnIsShowTableAmount.CtlName = null;
            this.btnIsShowTableAmount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsShowTableAmount.FillColor = System.Drawing.Color.Transparent;
            this.btnIsShowTableAmount.ImgBtn_TransFillColor = true;
            this.btnIsShowTableAmount.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsShowTableAmount.IsAllowCheckd = true;
            this.btnIsShowTableAmount.IsAllowShowRect = true;
            this.btnIsShowTableAmount.IsChecked = false;
            this.btnIsShowTableAmount.IsChecked_Tips = false;
            this.btnIsShowTableAmount.IsClickCancel = true;
            this.btnIsShowTableAmount.IsRadioButton = false;
            this.btnIsShowTableAmount.IsRadius = false;
            this.btnIsShowTableAmount.IsShowRect = false;
            this.btnIsShowTableAmount.IsShowTips = false;
            this.btnIsShowTableAmount.IsThemeButton = true;
            this.btnIsShowTableAmount.Location = new System.Drawing.Point(200, 71);
            this.btnIsShowTableAmount.Name = "btnIsShowTableAmount";
            this.btnIsShowTableAmount.RadioButtonGroup = "";
            this.btnIsShowTableAmount.RectColor = System.Drawing.Color.Transparent;
            this.btnIsShowTableAmount.RectWidth = 1;
            this.btnIsShowTableAmount.Size = new System.Drawing.Size(52, 28);
            this.btnIsShowTableAmount.TabIndex = 53;
            this.btnIsShowTableAmount.TabStop = false;
            this.btnIsShowTableAmount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnIsShowTableAmount.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnIsShowTableAmount.TipsForeColor = System.Drawing.Color.White;
            this.btnIsShowTableAmount.TipsText = "";
            this.btnIsShowTableAmount.BtnClick += new System.EventHandler(this.BtnIsShowTableAmount_BtnClick);
            // 
            // lblIsShowTableAmount
            // 
            this.lblIsShowTableAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblIsShowTableAmount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsShowTableAmount.FontSize = 12;
            this.lblIsShowTableAmount.ForeColor = System.Drawing.Color.White;
            this.lblIsShowTableAmount.IsBold = false;
            this.lblIsShowTableAmount.IsThemeTxt = true;
            this.lblIsShowTableAmount.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsShowTableAmount.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblIsShowTableAmount.Location = new System.Drawing.Point(20, 71);
            this.lblIsShowTableAmount.Name = "lblIsShowTableAmount";
            this.lblIsShowTableAmount.Size = new System.Drawing.Size(138, 21);
            this.lblIsShowTableAmount.TabIndex = 52;
            this.lblIsShowTableAmount.Text = "开台输入就餐人数";
            this.lblIsShowTableAmount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // lblTableStyle
            // 
            this.lblTableStyle.BackColor = System.Drawing.Color.Transparent;
            this.lblTableStyle.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTableStyle.FontSize = 12;
            this.lblTableStyle.ForeColor = System.Drawing.Color.White;
            this.lblTableStyle.IsBold = false;
            this.lblTableStyle.IsThemeTxt = true;
            this.lblTableStyle.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTableStyle.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblTableStyle.Location = new System.Drawing.Point(20, 23);
            this.lblTableStyle.Name = "lblTableStyle";
            this.lblTableStyle.Size = new System.Drawing.Size(138, 21);
            this.lblTableStyle.TabIndex = 60;
            this.lblTableStyle.Text = "桌台卡片样式";
            this.lblTableStyle.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // mcbTableStyle
            // 
            this.mcbTableStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mcbTableStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.mcbTableStyle.FormattingEnabled = true;
            this.mcbTableStyle.ItemHeight = 24;
            this.mcbTableStyle.Items.AddRange(new object[] {
            "桌台名称+桌台号",
            "桌台名称",
            "桌台号"});
            this.mcbTableStyle.Location = new System.Drawing.Point(127, 18);
            this.mcbTableStyle.Name = "mcbTableStyle";
            this.mcbTableStyle.Size = new System.Drawing.Size(133, 30);
            this.mcbTableStyle.Style = ui.metro.MetroColorStyle.White;
            this.mcbTableStyle.TabIndex = 61;
            this.mcbTableStyle.Theme = ui.metro.MetroThemeStyle.White;
            this.mcbTableStyle.UseCustomBackColor = true;
            this.mcbTableStyle.UseCustomForeColor = true;
            this.mcbTableStyle.UseSelectable = true;
            this.mcbTableStyle.SelectedIndexChanged += new System.EventHandler(this.mcbTableStyle_SelectedIndexChanged);
            // 
            // cbxVoiceTableType
            // 
            this.cbxVoiceTableType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbxVoiceTableType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cbxVoiceTableType.FormattingEnabled = true;
            this.cbxVoiceTableType.ItemHeight = 24;
            this.cbxVoiceTableType.Items.AddRange(new object[] {
            "桌台名称",
            "桌台号"});
            this.cbxVoiceTableType.Location = new System.Drawing.Point(127, 252);
            this.cbxVoiceTableType.Name = "cbxVoiceTableType";
            this.cbxVoiceTableType.Size = new System.Drawing.Size(133, 30);
            this.cbxVoiceTableType.Style = ui.metro.MetroColorStyle.White;
            this.cbxVoiceTableType.TabIndex = 63;
            this.cbxVoiceTableType.Theme = ui.metro.MetroThemeStyle.White;
            this.cbxVoiceTableType.UseCustomBackColor = true;
            this.cbxVoiceTableType.UseCustomForeColor = true;
            this.cbxVoiceTableType.UseSelectable = true;
            this.cbxVoiceTableType.SelectedIndexChanged += new System.EventHandler(this.cbxVoiceTableType_SelectedIndexChanged);
            // 
            // lblVoiceTableType
            // 
            this.lblVoiceTableType.BackColor = System.Drawing.Color.Transparent;
            this.lblVoiceTableType.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVoiceTableType.FontSize = 12;
            this.lblVoiceTableType.ForeColor = System.Drawing.Color.White;
            this.lblVoiceTableType.IsBold = false;
            this.lblVoiceTableType.IsThemeTxt = true;
            this.lblVoiceTableType.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVoiceTableType.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblVoiceTableType.Location = new System.Drawing.Point(20, 255);
            this.lblVoiceTableType.Name = "lblVoiceTableType";
            this.lblVoiceTableType.Size = new System.Drawing.Size(138, 21);
            this.lblVoiceTableType.TabIndex = 62;
            this.lblVoiceTableType.Text = "桌台语音播报";
            this.lblVoiceTableType.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // FrmNewTableSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(38)))), ((int)(((byte)(44)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(272, 288);
            this.ControlBox = false;
            this.Controls.Add(this.cbxVoiceTableType);
            this.Controls.Add(this.lblVoiceTableType);
            this.Controls.Add(this.mcbTableStyle);
            this.Controls.Add(this.lblTableStyle);
            this.Controls.Add(this.btnIsPrintCalled);
            this.Controls.Add(this.lblIsPrintCalled);
            this.Controls.Add(this.btnIsPrintWaitCall);
            this.Controls.Add(this.lblIsPrintWaitCall);
            this.Controls.Add(this.btnIsAutoClearTable);
            this.Controls.Add(this.lblIsAutoClearTable);
            this.Controls.Add(this.btnIsShowTableAmount);
            this.Controls.Add(this.lblIsShowTableAmount);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmNewTableSet";
            this.Padding = new System.Windows.Forms.Padding(10, 17, 10, 15);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TransparencyKey = System.Drawing.Color.Black;
            this.Deactivate += new System.EventHandler(this.FrmNewBottomControlMore_Deactivate);
            this.Load += new System.EventHandler(this.FrmNewTableSet_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
