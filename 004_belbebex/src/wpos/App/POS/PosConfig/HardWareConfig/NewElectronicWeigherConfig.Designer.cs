namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    partial class NewElectronicWeigherConfig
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewElectronicWeigherConfig));
            this.btnSave = new belbebex.pos.ui.UserControls.BtnEx();
            this.autoClose = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.autoweight_ComboBox = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroPanel3 = new belbebex.ui.metro.Controls.MetroPanel();
            this.lblFZTips = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.cattyToKilogramCheckBox = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.metroLabel4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ComBoxBaud = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ComBoxCom = new belbebex.ui.metro.Controls.MetroComboBox();
            this.ComBoxType = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlConnTest = new System.Windows.Forms.Panel();
            this.lblWeight = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblWeightValue = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblTestTips = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnConnTest = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.pnlConnTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.pnlConnTest);
            this.cbBody.Controls.Add(this.autoClose);
            this.cbBody.Controls.Add(this.autoweight_ComboBox);
            this.cbBody.Controls.Add(this.metroLabel5);
            this.cbBody.Controls.Add(this.metroPanel3);
            this.cbBody.Controls.Add(this.metroLabel4);
            this.cbBody.Controls.Add(this.ComBoxBaud);
            this.cbBody.Controls.Add(this.metroLabel3);
            this.cbBody.Controls.Add(this.ComBoxCom);
            this.cbBody.Controls.Add(this.ComBoxType);
            this.cbBody.Controls.Add(this.metroLabel2);
            this.cbBody.Controls.Add(this.metroLabel1);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnSave);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSave.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnSave.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSave.BtnText = "保存";
            this.btnSave.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSave.ConerRadius = 10;
            this.btnSave.CtlName = null;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FillColor = System.Drawing.Color.Transparent;
            this.btnSave.ImgBtn_TransFillColor = true;
            this.btnSave.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.IsAllowCheckd = false;
            this.btnSave.IsAllowShowRect = true;
            this.btnSave.IsChecked = false;
            this.btnSave.IsChecked_Tips = false;
            this.btnSave.IsClickCancel = true;
            this.btnSave.IsRadioButton = false;
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = false;
            this.btnSave.IsShowTips = false;
            this.btnSave.IsThemeButton = true;
            this.btnSave.Location = new System.Drawing.Point(900, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.RadioButtonGroup = "";
            this.btnSave.RectColor = System.Drawing.Color.Transparent;
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(90, 55);
            this.btnSave.TabIndex = 0;
            this.btnSave.TabStop = false;
            this.btnSave.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            this.btnSave.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSave.TipsForeColor = System.Drawing.Color.White;
            this.btnSave.TipsText = "";
            // 
            // autoClose
            // 
            this.autoClose.AutoSize = true;
            this.autoClose.BackColor = System.Drawing.Color.Transparent;
            this.autoClose.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.autoClose.Location = new System.Drawing.Point(23, 256);
            this.autoClose.Name = "autoClose";
            this.autoClose.Size = new System.Drawing.Size(250, 21);
            this.autoClose.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.autoClose.TabIndex = 36;
            this.autoClose.Text = "获取到重量后自动关闭取重窗口";
            this.autoClose.UseCustomBackColor = true;
            this.autoClose.UseCustomForeColor = true;
            this.autoClose.UseSelectable = true;
            this.autoClose.Visible = false;
            // 
            // autoweight_ComboBox
            // 
            this.autoweight_ComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "原自动取重",
            "连续取重"});
            this.autoweight_ComboBox.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.autoweight_ComboBox.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.autoweight_ComboBox.FormattingEnabled = true;
            this.autoweight_ComboBox.ItemHeight = 24;
            this.autoweight_ComboBox.Items.AddRange(new object[] {
            "原自动取重",
            "连续取重"});
            this.autoweight_ComboBox.Location = new System.Drawing.Point(499, 173);
            this.autoweight_ComboBox.Name = "autoweight_ComboBox";
            this.autoweight_ComboBox.Size = new System.Drawing.Size(309, 30);
            this.autoweight_ComboBox.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.autoweight_ComboBox.TabIndex = 27;
            this.autoweight_ComboBox.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.autoweight_ComboBox.UseCustomBackColor = true;
            this.autoweight_ComboBox.UseCustomForeColor = true;
            this.autoweight_ComboBox.UseSelectable = true;
            this.autoweight_ComboBox.SelectionChangeCommitted += new System.EventHandler(this.autoweight_ComboBox_SelectedIndexChanged);
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel5.FontSize = 14;
            this.metroLabel5.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel5.IsBold = false;
            this.metroLabel5.IsThemeTxt = true;
            this.metroLabel5.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel5.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel5.Location = new System.Drawing.Point(497, 131);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(172, 35);
            this.metroLabel5.TabIndex = 26;
            this.metroLabel5.Text = "请选择取重方式：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel3.Controls.Add(this.lblFZTips);
            this.metroPanel3.Controls.Add(this.cattyToKilogramCheckBox);
            this.metroPanel3.ForeColor = System.Drawing.Color.White;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(498, 215);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(492, 100);
            this.metroPanel3.TabIndex = 35;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.UseCustomForeColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // lblFZTips
            // 
            this.lblFZTips.BackColor = System.Drawing.Color.Transparent;
            this.lblFZTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFZTips.FontSize = 12;
            this.lblFZTips.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.lblFZTips.IsBold = false;
            this.lblFZTips.IsThemeTxt = true;
            this.lblFZTips.LabelFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFZTips.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblFZTips.Location = new System.Drawing.Point(27, 36);
            this.lblFZTips.Name = "lblFZTips";
            this.lblFZTips.Size = new System.Drawing.Size(392, 30);
            this.lblFZTips.TabIndex = 43;
            this.lblFZTips.Text = "(参数开启后,称出的公斤重量将转换成市斤辅助展示)";
            this.lblFZTips.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            // 
            // cattyToKilogramCheckBox
            // 
            this.cattyToKilogramCheckBox.AutoSize = true;
            this.cattyToKilogramCheckBox.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.cattyToKilogramCheckBox.Location = new System.Drawing.Point(12, 12);
            this.cattyToKilogramCheckBox.Name = "cattyToKilogramCheckBox";
            this.cattyToKilogramCheckBox.Size = new System.Drawing.Size(186, 21);
            this.cattyToKilogramCheckBox.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.cattyToKilogramCheckBox.TabIndex = 12;
            this.cattyToKilogramCheckBox.Text = "称重区域显示辅助重量";
            this.cattyToKilogramCheckBox.UseCustomBackColor = true;
            this.cattyToKilogramCheckBox.UseCustomForeColor = true;
            this.cattyToKilogramCheckBox.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.FontSize = 12;
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.IsBold = false;
            this.metroLabel4.IsThemeTxt = true;
            this.metroLabel4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel4.Location = new System.Drawing.Point(23, 217);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(309, 30);
            this.metroLabel4.TabIndex = 34;
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            // 
            // ComBoxBaud
            // 
            this.ComBoxBaud.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.ComBoxBaud.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.ComBoxBaud.FormattingEnabled = true;
            this.ComBoxBaud.ItemHeight = 24;
            this.ComBoxBaud.Items.AddRange(new object[] {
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
            this.ComBoxBaud.Location = new System.Drawing.Point(23, 173);
            this.ComBoxBaud.Name = "ComBoxBaud";
            this.ComBoxBaud.Size = new System.Drawing.Size(309, 30);
            this.ComBoxBaud.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.ComBoxBaud.TabIndex = 33;
            this.ComBoxBaud.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.ComBoxBaud.UseCustomBackColor = true;
            this.ComBoxBaud.UseCustomForeColor = true;
            this.ComBoxBaud.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel3.FontSize = 14;
            this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel3.IsBold = false;
            this.metroLabel3.IsThemeTxt = true;
            this.metroLabel3.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel3.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel3.Location = new System.Drawing.Point(21, 134);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(172, 35);
            this.metroLabel3.TabIndex = 32;
            this.metroLabel3.Text = "请选择波特率：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            // 
            // ComBoxCom
            // 
            this.ComBoxCom.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.ComBoxCom.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.ComBoxCom.FormattingEnabled = true;
            this.ComBoxCom.ItemHeight = 24;
            this.ComBoxCom.Location = new System.Drawing.Point(499, 51);
            this.ComBoxCom.Name = "ComBoxCom";
            this.ComBoxCom.Size = new System.Drawing.Size(309, 30);
            this.ComBoxCom.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.ComBoxCom.TabIndex = 31;
            this.ComBoxCom.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.ComBoxCom.UseCustomBackColor = true;
            this.ComBoxCom.UseCustomForeColor = true;
            this.ComBoxCom.UseSelectable = true;
            // 
            // ComBoxType
            // 
            this.ComBoxType.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.ComBoxType.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.ComBoxType.FormattingEnabled = true;
            this.ComBoxType.ItemHeight = 24;
            this.ComBoxType.Items.AddRange(new object[] {
            "无电子秤",
            "顶尖OS2X",
            "大华 ACS模式1",
            "大华 ACS模式2",
            "大华ACS应答式",
            "映拓电子秤",
            "托利多FreshWay",
            "容大电子秤",
            "龙飞电子秤",
            "友声XK3100协议二",
            "海信HT618E",
            "中科英泰373",
            "中科英泰S60",
            "迪宝ACS-G310",
            "寺冈DS-782",
            "佰伦斯BRS/BPS",
            "耐克斯SH-15",
            "七华",
            "有安",
            "友中衡连续式",
            "宏斯迈连续式",
            "建宇秤",
            "麟羅秤",
            "海石HT528E",
            "XK3190-A12/A12E",
            "XK3190-A9",
            "LANTEN",
            "智崎电子秤",
            "ACS-15CW",
            "托利多ACS-SY(VIVA)",
            "顶尖-旧",
            "大华模式2-300KG",
            "寺冈Rm5800",
            "无稳定位协议"});
            this.ComBoxType.Location = new System.Drawing.Point(23, 51);
            this.ComBoxType.Name = "ComBoxType";
            this.ComBoxType.Size = new System.Drawing.Size(309, 30);
            this.ComBoxType.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.ComBoxType.TabIndex = 30;
            this.ComBoxType.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.ComBoxType.UseCustomBackColor = true;
            this.ComBoxType.UseCustomForeColor = true;
            this.ComBoxType.UseSelectable = true;
            this.ComBoxType.SelectedIndexChanged += new System.EventHandler(this.ComBoxType_SelectedIndexChanged);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel2.FontSize = 14;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel2.IsBold = false;
            this.metroLabel2.IsThemeTxt = true;
            this.metroLabel2.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel2.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel2.Location = new System.Drawing.Point(496, 13);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(194, 35);
            this.metroLabel2.TabIndex = 29;
            this.metroLabel2.Text = "请选择电子秤端口：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel1.FontSize = 14;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel1.IsBold = false;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel1.Location = new System.Drawing.Point(19, 13);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(194, 35);
            this.metroLabel1.TabIndex = 28;
            this.metroLabel1.Text = "请选择电子秤类型：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            // 
            // pnlConnTest
            // 
            this.pnlConnTest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlConnTest.Controls.Add(this.lblWeight);
            this.pnlConnTest.Controls.Add(this.lblWeightValue);
            this.pnlConnTest.Controls.Add(this.lblTestTips);
            this.pnlConnTest.Controls.Add(this.btnConnTest);
            this.pnlConnTest.Location = new System.Drawing.Point(498, 352);
            this.pnlConnTest.Name = "pnlConnTest";
            this.pnlConnTest.Size = new System.Drawing.Size(504, 166);
            this.pnlConnTest.TabIndex = 41;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.BackColor = System.Drawing.Color.Transparent;
            this.lblWeight.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblWeight.FontSize = 14;
            this.lblWeight.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.lblWeight.IsBold = false;
            this.lblWeight.IsThemeTxt = true;
            this.lblWeight.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.lblWeight.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblWeight.Location = new System.Drawing.Point(141, 19);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(69, 25);
            this.lblWeight.TabIndex = 44;
            this.lblWeight.Text = "重量：";
            this.lblWeight.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            // 
            // lblWeightValue
            // 
            this.lblWeightValue.AutoSize = true;
            this.lblWeightValue.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightValue.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblWeightValue.FontSize = 14;
            this.lblWeightValue.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.lblWeightValue.IsBold = false;
            this.lblWeightValue.IsThemeTxt = true;
            this.lblWeightValue.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.lblWeightValue.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblWeightValue.Location = new System.Drawing.Point(217, 20);
            this.lblWeightValue.Name = "lblWeightValue";
            this.lblWeightValue.Size = new System.Drawing.Size(65, 25);
            this.lblWeightValue.TabIndex = 43;
            this.lblWeightValue.Text = "---.---";
            this.lblWeightValue.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            // 
            // lblTestTips
            // 
            this.lblTestTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTestTips.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTestTips.FontSize = 14;
            this.lblTestTips.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.lblTestTips.IsBold = false;
            this.lblTestTips.IsThemeTxt = true;
            this.lblTestTips.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTestTips.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblTestTips.Location = new System.Drawing.Point(5, 66);
            this.lblTestTips.Name = "lblTestTips";
            this.lblTestTips.Size = new System.Drawing.Size(489, 85);
            this.lblTestTips.TabIndex = 42;
            this.lblTestTips.Text = "请在秤上放置物品，查看重量是否变化，如有变化则连接成功，请点右上角“保存”即可；如无变化，请重新设置。";
            this.lblTestTips.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            // 
            // btnConnTest
            // 
            this.btnConnTest.BackColor = System.Drawing.Color.Transparent;
            this.btnConnTest.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnConnTest.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnTest.BtnForeColor = System.Drawing.Color.White;
            this.btnConnTest.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnConnTest.BtnText = "连接测试";
            this.btnConnTest.BtnType = belbebex.pos.ui.themes.BtnType.Category;
            this.btnConnTest.ConerRadius = 10;
            this.btnConnTest.CtlName = null;
            this.btnConnTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnTest.FillColor = System.Drawing.Color.FromArgb(220, 0, 0, 0);
            this.btnConnTest.ImgBtn_TransFillColor = true;
            this.btnConnTest.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConnTest.IsAllowCheckd = false;
            this.btnConnTest.IsAllowShowRect = true;
            this.btnConnTest.IsChecked = false;
            this.btnConnTest.IsChecked_Tips = false;
            this.btnConnTest.IsClickCancel = true;
            this.btnConnTest.IsRadioButton = false;
            this.btnConnTest.IsRadius = false;
            this.btnConnTest.IsShowRect = true;
            this.btnConnTest.IsShowTips = false;
            this.btnConnTest.IsThemeButton = true;
            this.btnConnTest.Location = new System.Drawing.Point(10, 17);
            this.btnConnTest.Name = "btnConnTest";
            this.btnConnTest.RadioButtonGroup = "";
            this.btnConnTest.RectColor = System.Drawing.Color.FromArgb(80, 0, 0, 0);
            this.btnConnTest.RectWidth = 1;
            this.btnConnTest.Size = new System.Drawing.Size(118, 31);
            this.btnConnTest.TabIndex = 41;
            this.btnConnTest.TabStop = false;
            this.btnConnTest.ThemeColor = belbebex.pos.ui.ThemeColorEnum.黑;
            this.btnConnTest.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnConnTest.TipsForeColor = System.Drawing.Color.White;
            this.btnConnTest.TipsText = "";
            // 
            // NewElectronicWeigherConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewElectronicWeigherConfig";
            this.ShowInTaskbar = false;
            this.Text = "CustomerDisplay";
            this.Load += new System.EventHandler(this.NewElectronicWeigherConfig_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.cbBody.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel3.PerformLayout();
            this.pnlConnTest.ResumeLayout(false);
            this.pnlConnTest.PerformLayout();
            this.ResumeLayout(false);
        }

        private belbebex.pos.ui.UserControls.BtnEx btnSave;
        private belbebex.ui.metro.Controls.MetroCheckBox autoClose;
        private belbebex.ui.metro.Controls.MetroComboBox autoweight_ComboBox;
        private belbebex.pos.ui.Controls.LabelEx metroLabel5;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel3;
        private belbebex.ui.metro.Controls.MetroCheckBox cattyToKilogramCheckBox;
        private belbebex.pos.ui.Controls.LabelEx metroLabel4;
        private belbebex.ui.metro.Controls.MetroComboBox ComBoxBaud;
        private belbebex.pos.ui.Controls.LabelEx metroLabel3;
        private belbebex.ui.metro.Controls.MetroComboBox ComBoxCom;
        private belbebex.ui.metro.Controls.MetroComboBox ComBoxType;
        private belbebex.pos.ui.Controls.LabelEx metroLabel2;
        private belbebex.pos.ui.Controls.LabelEx metroLabel1;
        private System.Windows.Forms.Panel pnlConnTest;
        private belbebex.pos.ui.Controls.LabelEx lblWeight;
        private belbebex.pos.ui.Controls.LabelEx lblWeightValue;
        private belbebex.pos.ui.Controls.LabelEx lblTestTips;
        private belbebex.pos.ui.UserControls.BtnEx btnConnTest;
        private belbebex.pos.ui.Controls.LabelEx lblFZTips;
    }
}
