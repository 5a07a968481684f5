namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    partial class UCParameterPrint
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
            this.metroPanel33 = new System.Windows.Forms.Panel();
            this.mcbisPrintHangticket = new belbebex.pos.ui.UserControls.BtnSwitchNew();
            this.metroLabel39 = new System.Windows.Forms.Label();
            this.metroPanel13 = new System.Windows.Forms.Panel();
            this.metroComboBox_PrintLabel = new belbebex.pos.ui.UserControls.BtnSwitchNew();
            this.metroLabel13 = new System.Windows.Forms.Label();
            this.metroPanel11 = new System.Windows.Forms.Panel();
            this.PrintPrefix = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.PrintNoDigitComboBox = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel7 = new System.Windows.Forms.Label();
            this.metroLabel5 = new System.Windows.Forms.Label();
            this.PrintPrefixComboBox = new belbebex.ui.metro.Controls.MetroComboBox();
            this.pnlCld = new System.Windows.Forms.Panel();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.btnRemarkPrint = new belbebex.pos.ui.UserControls.BtnSwitchNew();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlParent = new System.Windows.Forms.Panel();
            this.metroPanel33.SuspendLayout();
            this.metroPanel13.SuspendLayout();
            this.metroPanel11.SuspendLayout();
            this.pnlCld.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlParent.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel33
            // 
            this.metroPanel33.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel33.Controls.Add(this.mcbisPrintHangticket);
            this.metroPanel33.Controls.Add(this.metroLabel39);
            this.metroPanel33.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel33.Location = new System.Drawing.Point(0, 129);
            this.metroPanel33.Name = "metroPanel33";
            this.metroPanel33.Size = new System.Drawing.Size(716, 43);
            this.metroPanel33.TabIndex = 28;
            // 
            // mcbisPrintHangticket
            // 
            this.mcbisPrintHangticket.BackColor = System.Drawing.Color.Transparent;
            this.mcbisPrintHangticket.Checked = false;
            this.mcbisPrintHangticket.FalseColor = System.Drawing.Color.FromArgb(188, 193, 199);
            this.mcbisPrintHangticket.Location = new System.Drawing.Point(262, 11);
            this.mcbisPrintHangticket.Name = "mcbisPrintHangticket";
            this.mcbisPrintHangticket.Size = new System.Drawing.Size(42, 22);
            this.mcbisPrintHangticket.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
            this.mcbisPrintHangticket.TabIndex = 85;
            this.mcbisPrintHangticket.Texts = null;
            this.mcbisPrintHangticket.TrueColor = System.Drawing.Color.FromArgb(0, 192, 188);
            // 
            // metroLabel39
            // 
            this.metroLabel39.AutoSize = true;
            this.metroLabel39.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel39.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.metroLabel39.Location = new System.Drawing.Point(7, 10);
            this.metroLabel39.Name = "metroLabel39";
            this.metroLabel39.Size = new System.Drawing.Size(183, 25);
            this.metroLabel39.TabIndex = 5;
            this.metroLabel39.Text = "挂单是否打印小票：";
            // 
            // metroPanel13
            // 
            this.metroPanel13.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel13.Controls.Add(this.metroComboBox_PrintLabel);
            this.metroPanel13.Controls.Add(this.metroLabel13);
            this.metroPanel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel13.Location = new System.Drawing.Point(0, 43);
            this.metroPanel13.Name = "metroPanel13";
            this.metroPanel13.Size = new System.Drawing.Size(716, 43);
            this.metroPanel13.TabIndex = 25;
            // 
            // metroComboBox_PrintLabel
            // 
            this.metroComboBox_PrintLabel.BackColor = System.Drawing.Color.Transparent;
            this.metroComboBox_PrintLabel.Checked = false;
            this.metroComboBox_PrintLabel.FalseColor = System.Drawing.Color.FromArgb(188, 193, 199);
            this.metroComboBox_PrintLabel.Location = new System.Drawing.Point(262, 11);
            this.metroComboBox_PrintLabel.Name = "metroComboBox_PrintLabel";
            this.metroComboBox_PrintLabel.Size = new System.Drawing.Size(42, 22);
            this.metroComboBox_PrintLabel.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
            this.metroComboBox_PrintLabel.TabIndex = 85;
            this.metroComboBox_PrintLabel.Texts = null;
            this.metroComboBox_PrintLabel.TrueColor = System.Drawing.Color.FromArgb(0, 192, 188);
            // 
            // metroLabel13
            // 
            this.metroLabel13.AutoSize = true;
            this.metroLabel13.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel13.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.metroLabel13.Location = new System.Drawing.Point(7, 10);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(240, 25);
            this.metroLabel13.TabIndex = 5;
            this.metroLabel13.Text = "外卖未映射商品打印标签：";
            // 
            // metroPanel11
            // 
            this.metroPanel11.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel11.Controls.Add(this.PrintPrefix);
            this.metroPanel11.Controls.Add(this.PrintNoDigitComboBox);
            this.metroPanel11.Controls.Add(this.metroLabel7);
            this.metroPanel11.Controls.Add(this.metroLabel5);
            this.metroPanel11.Controls.Add(this.PrintPrefixComboBox);
            this.metroPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel11.Location = new System.Drawing.Point(0, 0);
            this.metroPanel11.Name = "metroPanel11";
            this.metroPanel11.Size = new System.Drawing.Size(716, 43);
            this.metroPanel11.TabIndex = 24;
            // 
            // PrintPrefix
            // 
            this.PrintPrefix.BackColor = System.Drawing.Color.Transparent;
            this.PrintPrefix.ConerRadius = 15;
            this.PrintPrefix.DecimalPlaces = 2;
            this.PrintPrefix.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.PrintPrefix.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.PrintPrefix.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.PrintPrefix.IconText = null;
            this.PrintPrefix.IsAllowShowRect = true;
            this.PrintPrefix.IsGoodSearch = false;
            this.PrintPrefix.IsNegatice = false;
            this.PrintPrefix.IsRadius = true;
            this.PrintPrefix.IsShowIcon = false;
            this.PrintPrefix.IsShowRect = true;
            this.PrintPrefix.IsThemeTxt = true;
            this.PrintPrefix.Location = new System.Drawing.Point(433, 6);
            this.PrintPrefix.MaxLength = 2;
            this.PrintPrefix.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PrintPrefix.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.PrintPrefix.Name = "PrintPrefix";
            this.PrintPrefix.Padding = new System.Windows.Forms.Padding(5);
            this.PrintPrefix.PasswordChar = '\0';
            this.PrintPrefix.PromptColor = System.Drawing.Color.Gray;
            this.PrintPrefix.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PrintPrefix.PromptText = "";
            this.PrintPrefix.ReadOnly = false;
            this.PrintPrefix.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.PrintPrefix.RectWidth = 1;
            this.PrintPrefix.SelectionStart = 0;
            this.PrintPrefix.Size = new System.Drawing.Size(124, 34);
            this.PrintPrefix.TabIndex = 29;
            this.PrintPrefix.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.PrintPrefix.TxtContent = "";
            this.PrintPrefix.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.PrintPrefix.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.PrintPrefix.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.PrintPrefix.TextBoxExChanged += new System.EventHandler(this.PrintPrefix_TextChanged);
            // 
            // PrintNoDigitComboBox
            // 
            this.PrintNoDigitComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "是",
            "否"});
            this.PrintNoDigitComboBox.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.PrintNoDigitComboBox.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.PrintNoDigitComboBox.FormattingEnabled = true;
            this.PrintNoDigitComboBox.ItemHeight = 24;
            this.PrintNoDigitComboBox.Items.AddRange(new object[] {
            "两位序号",
            "三位序号",
            "四位序号"});
            this.PrintNoDigitComboBox.Location = new System.Drawing.Point(586, 7);
            this.PrintNoDigitComboBox.Name = "PrintNoDigitComboBox";
            this.PrintNoDigitComboBox.Size = new System.Drawing.Size(121, 30);
            this.PrintNoDigitComboBox.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.PrintNoDigitComboBox.TabIndex = 47;
            this.PrintNoDigitComboBox.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.PrintNoDigitComboBox.UseCustomBackColor = true;
            this.PrintNoDigitComboBox.UseCustomForeColor = true;
            this.PrintNoDigitComboBox.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel7.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.metroLabel7.Location = new System.Drawing.Point(559, 10);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(26, 25);
            this.metroLabel7.TabIndex = 46;
            this.metroLabel7.Text = "+";
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel5.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.metroLabel5.Location = new System.Drawing.Point(7, 10);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(145, 25);
            this.metroLabel5.TabIndex = 5;
            this.metroLabel5.Text = "序号打印格式：";
            // 
            // PrintPrefixComboBox
            // 
            this.PrintPrefixComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "是",
            "否"});
            this.PrintPrefixComboBox.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.PrintPrefixComboBox.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.PrintPrefixComboBox.FormattingEnabled = true;
            this.PrintPrefixComboBox.ItemHeight = 24;
            this.PrintPrefixComboBox.Items.AddRange(new object[] {
            "无前缀",
            "自定义前缀"});
            this.PrintPrefixComboBox.Location = new System.Drawing.Point(262, 8);
            this.PrintPrefixComboBox.Name = "PrintPrefixComboBox";
            this.PrintPrefixComboBox.Size = new System.Drawing.Size(166, 30);
            this.PrintPrefixComboBox.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.PrintPrefixComboBox.TabIndex = 2;
            this.PrintPrefixComboBox.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.PrintPrefixComboBox.UseCustomBackColor = true;
            this.PrintPrefixComboBox.UseCustomForeColor = true;
            this.PrintPrefixComboBox.UseSelectable = true;
            // 
            // pnlCld
            // 
            this.pnlCld.BackColor = System.Drawing.Color.Transparent;
            this.pnlCld.Controls.Add(this.metroPanel33);
            this.pnlCld.Controls.Add(this.pnlRemark);
            this.pnlCld.Controls.Add(this.metroPanel13);
            this.pnlCld.Controls.Add(this.metroPanel11);
            this.pnlCld.Location = new System.Drawing.Point(15, 9);
            this.pnlCld.Name = "pnlCld";
            this.pnlCld.Size = new System.Drawing.Size(716, 353);
            this.pnlCld.TabIndex = 30;
            // 
            // pnlRemark
            // 
            this.pnlRemark.BackColor = System.Drawing.Color.Transparent;
            this.pnlRemark.Controls.Add(this.btnRemarkPrint);
            this.pnlRemark.Controls.Add(this.label2);
            this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRemark.Location = new System.Drawing.Point(0, 86);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new System.Drawing.Size(716, 43);
            this.pnlRemark.TabIndex = 30;
            // 
            // btnRemarkPrint
            // 
            this.btnRemarkPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnRemarkPrint.Checked = false;
            this.btnRemarkPrint.FalseColor = System.Drawing.Color.FromArgb(188, 193, 199);
            this.btnRemarkPrint.Location = new System.Drawing.Point(262, 11);
            this.btnRemarkPrint.Name = "btnRemarkPrint";
            this.btnRemarkPrint.Size = new System.Drawing.Size(42, 22);
            this.btnRemarkPrint.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
            this.btnRemarkPrint.TabIndex = 85;
            this.btnRemarkPrint.Texts = null;
            this.btnRemarkPrint.TrueColor = System.Drawing.Color.FromArgb(0, 192, 188);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.label2.Location = new System.Drawing.Point(7, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(221, 25);
            this.label2.TabIndex = 5;
            this.label2.Text = "标签整单备注单独打印：";
            // 
            // pnlParent
            // 
            this.pnlParent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlParent.BackColor = System.Drawing.Color.FromArgb(76, 0, 0, 0);
            this.pnlParent.Controls.Add(this.pnlCld);
            this.pnlParent.Location = new System.Drawing.Point(10, 16);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new System.Drawing.Size(751, 380);
            this.pnlParent.TabIndex = 31;
            // 
            // UCParameterPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.pnlParent);
            this.Name = "UCParameterPrint";
            this.Size = new System.Drawing.Size(764, 900);
            this.Load += new System.EventHandler(this.UCParameterPrint_Load);
            this.metroPanel33.ResumeLayout(false);
            this.metroPanel33.PerformLayout();
            this.metroPanel13.ResumeLayout(false);
            this.metroPanel13.PerformLayout();
            this.metroPanel11.ResumeLayout(false);
            this.metroPanel11.PerformLayout();
            this.pnlCld.ResumeLayout(false);
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlParent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel metroPanel33;
        private System.Windows.Forms.Label metroLabel39;
        private System.Windows.Forms.Panel metroPanel13;
        private System.Windows.Forms.Label metroLabel13;
        private System.Windows.Forms.Panel metroPanel11;
        private belbebex.ui.metro.Controls.MetroComboBox PrintNoDigitComboBox;
        private System.Windows.Forms.Label metroLabel7;
        private System.Windows.Forms.Label metroLabel5;
        private belbebex.ui.metro.Controls.MetroComboBox PrintPrefixComboBox;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx PrintPrefix;
        private belbebex.pos.ui.UserControls.BtnSwitchNew mcbisPrintHangticket;
        private belbebex.pos.ui.UserControls.BtnSwitchNew metroComboBox_PrintLabel;
        private System.Windows.Forms.Panel pnlCld;
        private System.Windows.Forms.Panel pnlParent;
        private System.Windows.Forms.Panel pnlRemark;
        private belbebex.pos.ui.UserControls.BtnSwitchNew btnRemarkPrint;
        private System.Windows.Forms.Label label2;
    }
}
