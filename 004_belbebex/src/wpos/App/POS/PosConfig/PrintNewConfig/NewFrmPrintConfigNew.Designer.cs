namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    partial class NewFrmPrintConfigNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPriceTagSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPrinterSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnLabelPrintSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPrintParam = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnScheme = new belbebex.pos.ui.UserControls.BtnEx();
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
            this.tableLayoutPanel1.Controls.Add(this.btnScheme, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPrintParam, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPriceTagSetting, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnPrinterSetting, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnLabelPrintSetting, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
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
            // btnPriceTagSetting
            // 
            this.btnPriceTagSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnPriceTagSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPriceTagSetting.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnPriceTagSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnPriceTagSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPriceTagSetting.BtnText = "货价签打印";
            this.btnPriceTagSetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnPriceTagSetting.ConerRadius = 24;
            this.btnPriceTagSetting.CtlName = null;
            this.btnPriceTagSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPriceTagSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPriceTagSetting.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnPriceTagSetting.ImgBtn_TransFillColor = true;
            this.btnPriceTagSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPriceTagSetting.IsAllowCheckd = false;
            this.btnPriceTagSetting.IsAllowShowRect = true;
            this.btnPriceTagSetting.IsChecked = false;
            this.btnPriceTagSetting.IsChecked_Tips = false;
            this.btnPriceTagSetting.IsClickCancel = true;
            this.btnPriceTagSetting.IsRadioButton = false;
            this.btnPriceTagSetting.IsRadius = true;
            this.btnPriceTagSetting.IsShowRect = false;
            this.btnPriceTagSetting.IsShowTips = false;
            this.btnPriceTagSetting.IsThemeButton = true;
            this.btnPriceTagSetting.Location = new System.Drawing.Point(33, 237);
            this.btnPriceTagSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnPriceTagSetting.Name = "btnPriceTagSetting";
            this.btnPriceTagSetting.RadioButtonGroup = "";
            this.btnPriceTagSetting.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnPriceTagSetting.RectWidth = 1;
            this.btnPriceTagSetting.Size = new System.Drawing.Size(223, 168);
            this.btnPriceTagSetting.TabIndex = 8;
            this.btnPriceTagSetting.TabStop = false;
            this.btnPriceTagSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPriceTagSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPriceTagSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnPriceTagSetting.TipsText = "";
            // 
            // btnPrinterSetting
            // 
            this.btnPrinterSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnPrinterSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrinterSetting.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnPrinterSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnPrinterSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPrinterSetting.BtnText = "打印机管理";
            this.btnPrinterSetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnPrinterSetting.ConerRadius = 24;
            this.btnPrinterSetting.CtlName = null;
            this.btnPrinterSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrinterSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrinterSetting.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnPrinterSetting.ImgBtn_TransFillColor = true;
            this.btnPrinterSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrinterSetting.IsAllowCheckd = false;
            this.btnPrinterSetting.IsAllowShowRect = true;
            this.btnPrinterSetting.IsChecked = false;
            this.btnPrinterSetting.IsChecked_Tips = false;
            this.btnPrinterSetting.IsClickCancel = true;
            this.btnPrinterSetting.IsRadioButton = false;
            this.btnPrinterSetting.IsRadius = true;
            this.btnPrinterSetting.IsShowRect = false;
            this.btnPrinterSetting.IsShowTips = false;
            this.btnPrinterSetting.IsThemeButton = true;
            this.btnPrinterSetting.Location = new System.Drawing.Point(272, 53);
            this.btnPrinterSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnPrinterSetting.Name = "btnPrinterSetting";
            this.btnPrinterSetting.RadioButtonGroup = "";
            this.btnPrinterSetting.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnPrinterSetting.RectWidth = 1;
            this.btnPrinterSetting.Size = new System.Drawing.Size(223, 168);
            this.btnPrinterSetting.TabIndex = 4;
            this.btnPrinterSetting.TabStop = false;
            this.btnPrinterSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPrinterSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrinterSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnPrinterSetting.TipsText = "";
            // 
            // btnLabelPrintSetting
            // 
            this.btnLabelPrintSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnLabelPrintSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnLabelPrintSetting.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnLabelPrintSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnLabelPrintSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnLabelPrintSetting.BtnText = "标签打印";
            this.btnLabelPrintSetting.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnLabelPrintSetting.ConerRadius = 24;
            this.btnLabelPrintSetting.CtlName = null;
            this.btnLabelPrintSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLabelPrintSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLabelPrintSetting.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnLabelPrintSetting.ImgBtn_TransFillColor = true;
            this.btnLabelPrintSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLabelPrintSetting.IsAllowCheckd = false;
            this.btnLabelPrintSetting.IsAllowShowRect = true;
            this.btnLabelPrintSetting.IsChecked = false;
            this.btnLabelPrintSetting.IsChecked_Tips = false;
            this.btnLabelPrintSetting.IsClickCancel = true;
            this.btnLabelPrintSetting.IsRadioButton = false;
            this.btnLabelPrintSetting.IsRadius = true;
            this.btnLabelPrintSetting.IsShowRect = false;
            this.btnLabelPrintSetting.IsShowTips = false;
            this.btnLabelPrintSetting.IsThemeButton = true;
            this.btnLabelPrintSetting.Location = new System.Drawing.Point(750, 53);
            this.btnLabelPrintSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnLabelPrintSetting.Name = "btnLabelPrintSetting";
            this.btnLabelPrintSetting.RadioButtonGroup = "";
            this.btnLabelPrintSetting.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnLabelPrintSetting.RectWidth = 1;
            this.btnLabelPrintSetting.Size = new System.Drawing.Size(225, 168);
            this.btnLabelPrintSetting.TabIndex = 61;
            this.btnLabelPrintSetting.TabStop = false;
            this.btnLabelPrintSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnLabelPrintSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnLabelPrintSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnLabelPrintSetting.TipsText = "";
            // 
            // btnPrintParam
            // 
            this.btnPrintParam.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintParam.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrintParam.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnPrintParam.BtnForeColor = System.Drawing.Color.White;
            this.btnPrintParam.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPrintParam.BtnText = "打印参数管理";
            this.btnPrintParam.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnPrintParam.ConerRadius = 24;
            this.btnPrintParam.CtlName = null;
            this.btnPrintParam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintParam.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnPrintParam.ImgBtn_TransFillColor = true;
            this.btnPrintParam.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintParam.IsAllowCheckd = false;
            this.btnPrintParam.IsAllowShowRect = true;
            this.btnPrintParam.IsChecked = false;
            this.btnPrintParam.IsChecked_Tips = false;
            this.btnPrintParam.IsClickCancel = true;
            this.btnPrintParam.IsRadioButton = false;
            this.btnPrintParam.IsRadius = true;
            this.btnPrintParam.IsShowRect = false;
            this.btnPrintParam.IsShowTips = false;
            this.btnPrintParam.IsThemeButton = true;
            this.btnPrintParam.Location = new System.Drawing.Point(33, 53);
            this.btnPrintParam.Margin = new System.Windows.Forms.Padding(8);
            this.btnPrintParam.Name = "btnPrintParam";
            this.btnPrintParam.RadioButtonGroup = "";
            this.btnPrintParam.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnPrintParam.RectWidth = 1;
            this.btnPrintParam.Size = new System.Drawing.Size(223, 168);
            this.btnPrintParam.TabIndex = 62;
            this.btnPrintParam.TabStop = false;
            this.btnPrintParam.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPrintParam.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrintParam.TipsForeColor = System.Drawing.Color.White;
            this.btnPrintParam.TipsText = "";
            // 
            // btnScheme
            // 
            this.btnScheme.BackColor = System.Drawing.Color.Transparent;
            this.btnScheme.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnScheme.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnScheme.BtnForeColor = System.Drawing.Color.White;
            this.btnScheme.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnScheme.BtnText = "打印方案管理";
            this.btnScheme.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnScheme.ConerRadius = 24;
            this.btnScheme.CtlName = null;
            this.btnScheme.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScheme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnScheme.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnScheme.ImgBtn_TransFillColor = true;
            this.btnScheme.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnScheme.IsAllowCheckd = false;
            this.btnScheme.IsAllowShowRect = true;
            this.btnScheme.IsChecked = false;
            this.btnScheme.IsChecked_Tips = false;
            this.btnScheme.IsClickCancel = true;
            this.btnScheme.IsRadioButton = false;
            this.btnScheme.IsRadius = true;
            this.btnScheme.IsShowRect = false;
            this.btnScheme.IsShowTips = false;
            this.btnScheme.IsThemeButton = true;
            this.btnScheme.Location = new System.Drawing.Point(511, 53);
            this.btnScheme.Margin = new System.Windows.Forms.Padding(8);
            this.btnScheme.Name = "btnScheme";
            this.btnScheme.RadioButtonGroup = "";
            this.btnScheme.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnScheme.RectWidth = 1;
            this.btnScheme.Size = new System.Drawing.Size(223, 168);
            this.btnScheme.TabIndex = 63;
            this.btnScheme.TabStop = false;
            this.btnScheme.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnScheme.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnScheme.TipsForeColor = System.Drawing.Color.White;
            this.btnScheme.TipsText = "";
            // 
            // NewFrmPrintConfigNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmPrintConfigNew";
            this.ShowInTaskbar = false;
            this.Text = "FrmPrintConfig";
            this.Load += new System.EventHandler(this.NewFrmPrintConfigNew_Load);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private pos.ui.UserControls.BtnEx btnPriceTagSetting;
        private pos.ui.UserControls.BtnEx btnPrinterSetting;
        private pos.ui.UserControls.BtnEx btnLabelPrintSetting;
        private pos.ui.UserControls.BtnEx btnScheme;
        private pos.ui.UserControls.BtnEx btnPrintParam;
    }
}
