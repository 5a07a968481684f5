namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    partial class NewHardWareConfigMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private belbebex.pos.ui.UserControls.BtnEx btnBarCodeSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnGuestShowSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnDirectScaleSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnDoubleScreenSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnCardreaderSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnCashDrawer;
        private belbebex.pos.ui.UserControls.BtnEx btnAISetting;
        private belbebex.pos.ui.UserControls.BtnEx btnALiSN;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnBarCodeSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnGuestShowSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnDirectScaleSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnDoubleScreenSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCardreaderSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCashDrawer = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAISetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnALiSN = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.tableLayoutPanel1);
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            this.pnlBody.Size = new System.Drawing.Size(1008, 713);
            this.pnlBody.Controls.SetChildIndex(this.cbLeft, 0);
            this.pnlBody.Controls.SetChildIndex(this.splitLine_V1, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbBody, 0);
            this.pnlBody.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            // 
            // cbBody
            // 
            this.cbBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbBody.Location = new System.Drawing.Point(0, 713);
            this.cbBody.Size = new System.Drawing.Size(1008, 0);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 713);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 713);
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1008, 0);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnALiSN, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnAISetting, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnBarCodeSetting, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnGuestShowSetting, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDirectScaleSetting, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDoubleScreenSetting, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCardreaderSetting, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCashDrawer, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(25, 45, 25, 45);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 713);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // btnAISetting
            // 
            this.btnAISetting.BackColor = System.Drawing.Color.Transparent;
            this.btnAISetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAISetting.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnAISetting.BtnForeColor = System.Drawing.Color.White;
            this.btnAISetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAISetting.BtnText = "AI设置";
            this.btnAISetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnAISetting.ConerRadius = 24;
            this.btnAISetting.CtlName = null;
            this.btnAISetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAISetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAISetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAISetting.ImgBtn_TransFillColor = true;
            this.btnAISetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAISetting.IsAllowCheckd = false;
            this.btnAISetting.IsAllowShowRect = true;
            this.btnAISetting.IsChecked = false;
            this.btnAISetting.IsChecked_Tips = false;
            this.btnAISetting.IsClickCancel = true;
            this.btnAISetting.IsRadioButton = false;
            this.btnAISetting.IsRadius = true;
            this.btnAISetting.IsShowRect = false;
            this.btnAISetting.IsShowTips = false;
            this.btnAISetting.IsThemeButton = true;
            this.btnAISetting.Location = new System.Drawing.Point(511, 237);
            this.btnAISetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnAISetting.Name = "btnAISetting";
            this.btnAISetting.RadioButtonGroup = "";
            this.btnAISetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAISetting.RectWidth = 1;
            this.btnAISetting.Size = new System.Drawing.Size(223, 168);
            this.btnAISetting.TabIndex = 6;
            this.btnAISetting.TabStop = false;
            this.btnAISetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnAISetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAISetting.TipsForeColor = System.Drawing.Color.White;
            this.btnAISetting.TipsText = "";
            // 
            // btnBarCodeSetting
            // 
            this.btnBarCodeSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnBarCodeSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBarCodeSetting.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnBarCodeSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnBarCodeSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnBarCodeSetting.BtnText = "条码秤设置";
            this.btnBarCodeSetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnBarCodeSetting.ConerRadius = 24;
            this.btnBarCodeSetting.CtlName = null;
            this.btnBarCodeSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBarCodeSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBarCodeSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBarCodeSetting.ImgBtn_TransFillColor = true;
            this.btnBarCodeSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBarCodeSetting.IsAllowCheckd = false;
            this.btnBarCodeSetting.IsAllowShowRect = true;
            this.btnBarCodeSetting.IsChecked = false;
            this.btnBarCodeSetting.IsChecked_Tips = false;
            this.btnBarCodeSetting.IsClickCancel = true;
            this.btnBarCodeSetting.IsRadioButton = false;
            this.btnBarCodeSetting.IsRadius = true;
            this.btnBarCodeSetting.IsShowRect = false;
            this.btnBarCodeSetting.IsShowTips = false;
            this.btnBarCodeSetting.IsThemeButton = true;
            this.btnBarCodeSetting.Location = new System.Drawing.Point(33, 237);
            this.btnBarCodeSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnBarCodeSetting.Name = "btnBarCodeSetting";
            this.btnBarCodeSetting.RadioButtonGroup = "";
            this.btnBarCodeSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnBarCodeSetting.RectWidth = 1;
            this.btnBarCodeSetting.Size = new System.Drawing.Size(223, 168);
            this.btnBarCodeSetting.TabIndex = 4;
            this.btnBarCodeSetting.TabStop = false;
            this.btnBarCodeSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnBarCodeSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBarCodeSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnBarCodeSetting.TipsText = "";
            // 
            // btnGuestShowSetting
            // 
            this.btnGuestShowSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnGuestShowSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnGuestShowSetting.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnGuestShowSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnGuestShowSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnGuestShowSetting.BtnText = "客显设置";
            this.btnGuestShowSetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnGuestShowSetting.ConerRadius = 24;
            this.btnGuestShowSetting.CtlName = null;
            this.btnGuestShowSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuestShowSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGuestShowSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnGuestShowSetting.ImgBtn_TransFillColor = true;
            this.btnGuestShowSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGuestShowSetting.IsAllowCheckd = false;
            this.btnGuestShowSetting.IsAllowShowRect = true;
            this.btnGuestShowSetting.IsChecked = false;
            this.btnGuestShowSetting.IsChecked_Tips = false;
            this.btnGuestShowSetting.IsClickCancel = true;
            this.btnGuestShowSetting.IsRadioButton = false;
            this.btnGuestShowSetting.IsRadius = true;
            this.btnGuestShowSetting.IsShowRect = false;
            this.btnGuestShowSetting.IsShowTips = false;
            this.btnGuestShowSetting.IsThemeButton = true;
            this.btnGuestShowSetting.Location = new System.Drawing.Point(33, 53);
            this.btnGuestShowSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnGuestShowSetting.Name = "btnGuestShowSetting";
            this.btnGuestShowSetting.RadioButtonGroup = "";
            this.btnGuestShowSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnGuestShowSetting.RectWidth = 1;
            this.btnGuestShowSetting.Size = new System.Drawing.Size(223, 168);
            this.btnGuestShowSetting.TabIndex = 0;
            this.btnGuestShowSetting.TabStop = false;
            this.btnGuestShowSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnGuestShowSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnGuestShowSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnGuestShowSetting.TipsText = "";
            // 
            // btnDirectScaleSetting
            // 
            this.btnDirectScaleSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnDirectScaleSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDirectScaleSetting.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnDirectScaleSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnDirectScaleSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDirectScaleSetting.BtnText = "直连秤设置";
            this.btnDirectScaleSetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnDirectScaleSetting.ConerRadius = 24;
            this.btnDirectScaleSetting.CtlName = null;
            this.btnDirectScaleSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDirectScaleSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDirectScaleSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDirectScaleSetting.ImgBtn_TransFillColor = true;
            this.btnDirectScaleSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDirectScaleSetting.IsAllowCheckd = false;
            this.btnDirectScaleSetting.IsAllowShowRect = true;
            this.btnDirectScaleSetting.IsChecked = false;
            this.btnDirectScaleSetting.IsChecked_Tips = false;
            this.btnDirectScaleSetting.IsClickCancel = true;
            this.btnDirectScaleSetting.IsRadioButton = false;
            this.btnDirectScaleSetting.IsRadius = true;
            this.btnDirectScaleSetting.IsShowRect = false;
            this.btnDirectScaleSetting.IsShowTips = false;
            this.btnDirectScaleSetting.IsThemeButton = true;
            this.btnDirectScaleSetting.Location = new System.Drawing.Point(272, 53);
            this.btnDirectScaleSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnDirectScaleSetting.Name = "btnDirectScaleSetting";
            this.btnDirectScaleSetting.RadioButtonGroup = "";
            this.btnDirectScaleSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnDirectScaleSetting.RectWidth = 1;
            this.btnDirectScaleSetting.Size = new System.Drawing.Size(223, 168);
            this.btnDirectScaleSetting.TabIndex = 1;
            this.btnDirectScaleSetting.TabStop = false;
            this.btnDirectScaleSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnDirectScaleSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDirectScaleSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnDirectScaleSetting.TipsText = "";
            // 
            // btnDoubleScreenSetting
            // 
            this.btnDoubleScreenSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnDoubleScreenSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDoubleScreenSetting.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnDoubleScreenSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnDoubleScreenSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDoubleScreenSetting.BtnText = "双屏设置";
            this.btnDoubleScreenSetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnDoubleScreenSetting.ConerRadius = 24;
            this.btnDoubleScreenSetting.CtlName = null;
            this.btnDoubleScreenSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDoubleScreenSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDoubleScreenSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDoubleScreenSetting.ImgBtn_TransFillColor = true;
            this.btnDoubleScreenSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDoubleScreenSetting.IsAllowCheckd = false;
            this.btnDoubleScreenSetting.IsAllowShowRect = true;
            this.btnDoubleScreenSetting.IsChecked = false;
            this.btnDoubleScreenSetting.IsChecked_Tips = false;
            this.btnDoubleScreenSetting.IsClickCancel = true;
            this.btnDoubleScreenSetting.IsRadioButton = false;
            this.btnDoubleScreenSetting.IsRadius = true;
            this.btnDoubleScreenSetting.IsShowRect = false;
            this.btnDoubleScreenSetting.IsShowTips = false;
            this.btnDoubleScreenSetting.IsThemeButton = true;
            this.btnDoubleScreenSetting.Location = new System.Drawing.Point(511, 53);
            this.btnDoubleScreenSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnDoubleScreenSetting.Name = "btnDoubleScreenSetting";
            this.btnDoubleScreenSetting.RadioButtonGroup = "";
            this.btnDoubleScreenSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnDoubleScreenSetting.RectWidth = 1;
            this.btnDoubleScreenSetting.Size = new System.Drawing.Size(223, 168);
            this.btnDoubleScreenSetting.TabIndex = 3;
            this.btnDoubleScreenSetting.TabStop = false;
            this.btnDoubleScreenSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnDoubleScreenSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDoubleScreenSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnDoubleScreenSetting.TipsText = "";
            // 
            // btnCardreaderSetting
            // 
            this.btnCardreaderSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnCardreaderSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCardreaderSetting.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnCardreaderSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnCardreaderSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCardreaderSetting.BtnText = "读卡器设置";
            this.btnCardreaderSetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnCardreaderSetting.ConerRadius = 24;
            this.btnCardreaderSetting.CtlName = null;
            this.btnCardreaderSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardreaderSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCardreaderSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCardreaderSetting.ImgBtn_TransFillColor = true;
            this.btnCardreaderSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCardreaderSetting.IsAllowCheckd = false;
            this.btnCardreaderSetting.IsAllowShowRect = true;
            this.btnCardreaderSetting.IsChecked = false;
            this.btnCardreaderSetting.IsChecked_Tips = false;
            this.btnCardreaderSetting.IsClickCancel = true;
            this.btnCardreaderSetting.IsRadioButton = false;
            this.btnCardreaderSetting.IsRadius = true;
            this.btnCardreaderSetting.IsShowRect = false;
            this.btnCardreaderSetting.IsShowTips = false;
            this.btnCardreaderSetting.IsThemeButton = true;
            this.btnCardreaderSetting.Location = new System.Drawing.Point(750, 53);
            this.btnCardreaderSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnCardreaderSetting.Name = "btnCardreaderSetting";
            this.btnCardreaderSetting.RadioButtonGroup = "";
            this.btnCardreaderSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCardreaderSetting.RectWidth = 1;
            this.btnCardreaderSetting.Size = new System.Drawing.Size(225, 168);
            this.btnCardreaderSetting.TabIndex = 2;
            this.btnCardreaderSetting.TabStop = false;
            this.btnCardreaderSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCardreaderSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCardreaderSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnCardreaderSetting.TipsText = "";
            // 
            // btnCashDrawer
            // 
            this.btnCashDrawer.BackColor = System.Drawing.Color.Transparent;
            this.btnCashDrawer.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCashDrawer.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnCashDrawer.BtnForeColor = System.Drawing.Color.White;
            this.btnCashDrawer.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCashDrawer.BtnText = "开钱箱设置";
            this.btnCashDrawer.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnCashDrawer.ConerRadius = 24;
            this.btnCashDrawer.CtlName = null;
            this.btnCashDrawer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCashDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCashDrawer.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCashDrawer.ImgBtn_TransFillColor = true;
            this.btnCashDrawer.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCashDrawer.IsAllowCheckd = false;
            this.btnCashDrawer.IsAllowShowRect = true;
            this.btnCashDrawer.IsChecked = false;
            this.btnCashDrawer.IsChecked_Tips = false;
            this.btnCashDrawer.IsClickCancel = true;
            this.btnCashDrawer.IsRadioButton = false;
            this.btnCashDrawer.IsRadius = true;
            this.btnCashDrawer.IsShowRect = false;
            this.btnCashDrawer.IsShowTips = false;
            this.btnCashDrawer.IsThemeButton = true;
            this.btnCashDrawer.Location = new System.Drawing.Point(272, 237);
            this.btnCashDrawer.Margin = new System.Windows.Forms.Padding(8);
            this.btnCashDrawer.Name = "btnCashDrawer";
            this.btnCashDrawer.RadioButtonGroup = "";
            this.btnCashDrawer.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCashDrawer.RectWidth = 1;
            this.btnCashDrawer.Size = new System.Drawing.Size(223, 168);
            this.btnCashDrawer.TabIndex = 5;
            this.btnCashDrawer.TabStop = false;
            this.btnCashDrawer.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCashDrawer.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCashDrawer.TipsForeColor = System.Drawing.Color.White;
            this.btnCashDrawer.TipsText = "";
            // 
            // btnALiSN
            // 
            this.btnALiSN.BackColor = System.Drawing.Color.Transparent;
            this.btnALiSN.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnALiSN.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnALiSN.BtnForeColor = System.Drawing.Color.White;
            this.btnALiSN.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnALiSN.BtnText = "支付宝SN设置";
            this.btnALiSN.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnALiSN.ConerRadius = 24;
            this.btnALiSN.CtlName = null;
            this.btnALiSN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnALiSN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnALiSN.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnALiSN.ImgBtn_TransFillColor = true;
            this.btnALiSN.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnALiSN.IsAllowCheckd = false;
            this.btnALiSN.IsAllowShowRect = true;
            this.btnALiSN.IsChecked = false;
            this.btnALiSN.IsChecked_Tips = false;
            this.btnALiSN.IsClickCancel = true;
            this.btnALiSN.IsRadioButton = false;
            this.btnALiSN.IsRadius = true;
            this.btnALiSN.IsShowRect = false;
            this.btnALiSN.IsShowTips = false;
            this.btnALiSN.IsThemeButton = true;
            this.btnALiSN.Location = new System.Drawing.Point(750, 237);
            this.btnALiSN.Margin = new System.Windows.Forms.Padding(8);
            this.btnALiSN.Name = "btnALiSN";
            this.btnALiSN.RadioButtonGroup = "";
            this.btnALiSN.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnALiSN.RectWidth = 1;
            this.btnALiSN.Size = new System.Drawing.Size(225, 168);
            this.btnALiSN.TabIndex = 7;
            this.btnALiSN.TabStop = false;
            this.btnALiSN.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnALiSN.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnALiSN.TipsForeColor = System.Drawing.Color.White;
            this.btnALiSN.TipsText = "";
            // 
            // NewHardWareConfigMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewHardWareConfigMain";
            this.ShowInTaskbar = false;
            this.Text = "FrmMemberMain";
            this.Load += new System.EventHandler(this.FrmMemberMain_Load);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
