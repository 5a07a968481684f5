namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    partial class NewFrmParameterConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public belbebex.pos.ui.UserControls.BtnEx btnSaleParameter;
        public belbebex.pos.ui.UserControls.BtnEx btnMoreParameter;
        private pos.ui.UserControls.SplitLine_H splitLine_H5;
        public belbebex.pos.ui.UserControls.BtnEx btnOtherParameter;
        private pos.ui.UserControls.SplitLine_H splitLine_H4;
        public belbebex.pos.ui.UserControls.BtnEx btnSystemParameter;
        private pos.ui.UserControls.SplitLine_H splitLine_H3;
        public belbebex.pos.ui.UserControls.BtnEx btnOrderParameter;
        private pos.ui.UserControls.SplitLine_H splitLine_H2;
        public belbebex.pos.ui.UserControls.BtnEx btnPrintParameter;
        private pos.ui.UserControls.SplitLine_H splitLine_H1;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSaleParameter = new belbebex.pos.ui.UserControls.BtnEx();
            this.splitLine_H1 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.btnPrintParameter = new belbebex.pos.ui.UserControls.BtnEx();
            this.splitLine_H2 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.btnOrderParameter = new belbebex.pos.ui.UserControls.BtnEx();
            this.splitLine_H3 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.btnSystemParameter = new belbebex.pos.ui.UserControls.BtnEx();
            this.splitLine_H4 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.btnOtherParameter = new belbebex.pos.ui.UserControls.BtnEx();
            this.splitLine_H5 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.btnMoreParameter = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.cbLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            this.pnlBody.Padding = new System.Windows.Forms.Padding(15);
            this.pnlBody.Size = new System.Drawing.Size(1904, 733);
            // 
            // cbBody
            // 
            this.cbBody.Location = new System.Drawing.Point(275, 15);
            this.cbBody.Size = new System.Drawing.Size(1614, 703);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Location = new System.Drawing.Point(265, 15);
            this.splitLine_V1.Size = new System.Drawing.Size(10, 703);
            // 
            // cbLeft
            // 
            this.cbLeft.Controls.Add(this.btnMoreParameter);
            this.cbLeft.Controls.Add(this.splitLine_H5);
            this.cbLeft.Controls.Add(this.btnOtherParameter);
            this.cbLeft.Controls.Add(this.splitLine_H4);
            this.cbLeft.Controls.Add(this.btnSystemParameter);
            this.cbLeft.Controls.Add(this.splitLine_H3);
            this.cbLeft.Controls.Add(this.btnOrderParameter);
            this.cbLeft.Controls.Add(this.splitLine_H2);
            this.cbLeft.Controls.Add(this.btnPrintParameter);
            this.cbLeft.Controls.Add(this.splitLine_H1);
            this.cbLeft.Controls.Add(this.btnSaleParameter);
            this.cbLeft.Location = new System.Drawing.Point(15, 15);
            this.cbLeft.Size = new System.Drawing.Size(250, 703);
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1904, 0);
            // 
            // posTopView1
            // 
            this.posTopView1.Size = new System.Drawing.Size(1920, 47);
            // 
            // btnSaleParameter
            // 
            this.btnSaleParameter.BackColor = System.Drawing.Color.Transparent;
            this.btnSaleParameter.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSaleParameter.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnSaleParameter.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.btnSaleParameter.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSaleParameter.BtnText = "销售参数";
            this.btnSaleParameter.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSaleParameter.ConerRadius = 10;
            this.btnSaleParameter.CtlName = null;
            this.btnSaleParameter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaleParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSaleParameter.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSaleParameter.ImgBtn_TransFillColor = true;
            this.btnSaleParameter.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaleParameter.IsAllowCheckd = true;
            this.btnSaleParameter.IsAllowShowRect = true;
            this.btnSaleParameter.IsChecked = false;
            this.btnSaleParameter.IsChecked_Tips = false;
            this.btnSaleParameter.IsClickCancel = true;
            this.btnSaleParameter.IsRadioButton = false;
            this.btnSaleParameter.IsRadius = false;
            this.btnSaleParameter.IsShowRect = false;
            this.btnSaleParameter.IsShowTips = false;
            this.btnSaleParameter.IsThemeButton = false;
            this.btnSaleParameter.Location = new System.Drawing.Point(0, 0);
            this.btnSaleParameter.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaleParameter.Name = "btnSaleParameter";
            this.btnSaleParameter.RadioButtonGroup = "";
            this.btnSaleParameter.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSaleParameter.RectWidth = 1;
            this.btnSaleParameter.Size = new System.Drawing.Size(250, 52);
            this.btnSaleParameter.TabIndex = 46;
            this.btnSaleParameter.TabStop = false;
            this.btnSaleParameter.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnSaleParameter.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSaleParameter.TipsForeColor = System.Drawing.Color.White;
            this.btnSaleParameter.TipsText = "";
            // 
            // splitLine_H1
            // 
            this.splitLine_H1.BackColor = System.Drawing.Color.Transparent;
            this.splitLine_H1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitLine_H1.Location = new System.Drawing.Point(0, 52);
            this.splitLine_H1.Name = "splitLine_H1";
            this.splitLine_H1.Size = new System.Drawing.Size(250, 5);
            this.splitLine_H1.TabIndex = 0;
            this.splitLine_H1.TabStop = false;
            this.splitLine_H1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // btnPrintParameter
            // 
            this.btnPrintParameter.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintParameter.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrintParameter.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnPrintParameter.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.btnPrintParameter.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPrintParameter.BtnText = "打印参数";
            this.btnPrintParameter.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnPrintParameter.ConerRadius = 10;
            this.btnPrintParameter.CtlName = null;
            this.btnPrintParameter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPrintParameter.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPrintParameter.ImgBtn_TransFillColor = true;
            this.btnPrintParameter.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintParameter.IsAllowCheckd = true;
            this.btnPrintParameter.IsAllowShowRect = true;
            this.btnPrintParameter.IsChecked = false;
            this.btnPrintParameter.IsChecked_Tips = false;
            this.btnPrintParameter.IsClickCancel = true;
            this.btnPrintParameter.IsRadioButton = false;
            this.btnPrintParameter.IsRadius = false;
            this.btnPrintParameter.IsShowRect = false;
            this.btnPrintParameter.IsShowTips = false;
            this.btnPrintParameter.IsThemeButton = false;
            this.btnPrintParameter.Location = new System.Drawing.Point(0, 57);
            this.btnPrintParameter.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrintParameter.Name = "btnPrintParameter";
            this.btnPrintParameter.RadioButtonGroup = "";
            this.btnPrintParameter.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPrintParameter.RectWidth = 1;
            this.btnPrintParameter.Size = new System.Drawing.Size(250, 52);
            this.btnPrintParameter.TabIndex = 57;
            this.btnPrintParameter.TabStop = false;
            this.btnPrintParameter.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnPrintParameter.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrintParameter.TipsForeColor = System.Drawing.Color.White;
            this.btnPrintParameter.TipsText = "";
            // 
            // splitLine_H2
            // 
            this.splitLine_H2.BackColor = System.Drawing.Color.Transparent;
            this.splitLine_H2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitLine_H2.Location = new System.Drawing.Point(0, 109);
            this.splitLine_H2.Name = "splitLine_H2";
            this.splitLine_H2.Size = new System.Drawing.Size(250, 5);
            this.splitLine_H2.TabIndex = 62;
            this.splitLine_H2.TabStop = false;
            this.splitLine_H2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // btnOrderParameter
            // 
            this.btnOrderParameter.BackColor = System.Drawing.Color.Transparent;
            this.btnOrderParameter.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOrderParameter.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnOrderParameter.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.btnOrderParameter.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOrderParameter.BtnText = "订单参数";
            this.btnOrderParameter.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnOrderParameter.ConerRadius = 10;
            this.btnOrderParameter.CtlName = null;
            this.btnOrderParameter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrderParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnOrderParameter.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnOrderParameter.ImgBtn_TransFillColor = true;
            this.btnOrderParameter.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOrderParameter.IsAllowCheckd = true;
            this.btnOrderParameter.IsAllowShowRect = true;
            this.btnOrderParameter.IsChecked = false;
            this.btnOrderParameter.IsChecked_Tips = false;
            this.btnOrderParameter.IsClickCancel = true;
            this.btnOrderParameter.IsRadioButton = false;
            this.btnOrderParameter.IsRadius = false;
            this.btnOrderParameter.IsShowRect = false;
            this.btnOrderParameter.IsShowTips = false;
            this.btnOrderParameter.IsThemeButton = false;
            this.btnOrderParameter.Location = new System.Drawing.Point(0, 114);
            this.btnOrderParameter.Margin = new System.Windows.Forms.Padding(0);
            this.btnOrderParameter.Name = "btnOrderParameter";
            this.btnOrderParameter.RadioButtonGroup = "";
            this.btnOrderParameter.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnOrderParameter.RectWidth = 1;
            this.btnOrderParameter.Size = new System.Drawing.Size(250, 52);
            this.btnOrderParameter.TabIndex = 66;
            this.btnOrderParameter.TabStop = false;
            this.btnOrderParameter.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnOrderParameter.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOrderParameter.TipsForeColor = System.Drawing.Color.White;
            this.btnOrderParameter.TipsText = "";
            // 
            // splitLine_H3
            // 
            this.splitLine_H3.BackColor = System.Drawing.Color.Transparent;
            this.splitLine_H3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitLine_H3.Location = new System.Drawing.Point(0, 166);
            this.splitLine_H3.Name = "splitLine_H3";
            this.splitLine_H3.Size = new System.Drawing.Size(250, 5);
            this.splitLine_H3.TabIndex = 70;
            this.splitLine_H3.TabStop = false;
            this.splitLine_H3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // btnSystemParameter
            // 
            this.btnSystemParameter.BackColor = System.Drawing.Color.Transparent;
            this.btnSystemParameter.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSystemParameter.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnSystemParameter.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.btnSystemParameter.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSystemParameter.BtnText = "系统参数";
            this.btnSystemParameter.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSystemParameter.ConerRadius = 10;
            this.btnSystemParameter.CtlName = null;
            this.btnSystemParameter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSystemParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSystemParameter.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSystemParameter.ImgBtn_TransFillColor = true;
            this.btnSystemParameter.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSystemParameter.IsAllowCheckd = true;
            this.btnSystemParameter.IsAllowShowRect = true;
            this.btnSystemParameter.IsChecked = false;
            this.btnSystemParameter.IsChecked_Tips = false;
            this.btnSystemParameter.IsClickCancel = true;
            this.btnSystemParameter.IsRadioButton = false;
            this.btnSystemParameter.IsRadius = false;
            this.btnSystemParameter.IsShowRect = false;
            this.btnSystemParameter.IsShowTips = false;
            this.btnSystemParameter.IsThemeButton = false;
            this.btnSystemParameter.Location = new System.Drawing.Point(0, 171);
            this.btnSystemParameter.Margin = new System.Windows.Forms.Padding(0);
            this.btnSystemParameter.Name = "btnSystemParameter";
            this.btnSystemParameter.RadioButtonGroup = "";
            this.btnSystemParameter.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSystemParameter.RectWidth = 1;
            this.btnSystemParameter.Size = new System.Drawing.Size(250, 52);
            this.btnSystemParameter.TabIndex = 73;
            this.btnSystemParameter.TabStop = false;
            this.btnSystemParameter.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnSystemParameter.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSystemParameter.TipsForeColor = System.Drawing.Color.White;
            this.btnSystemParameter.TipsText = "";
            // 
            // splitLine_H4
            // 
            this.splitLine_H4.BackColor = System.Drawing.Color.Transparent;
            this.splitLine_H4.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitLine_H4.Location = new System.Drawing.Point(0, 223);
            this.splitLine_H4.Name = "splitLine_H4";
            this.splitLine_H4.Size = new System.Drawing.Size(250, 5);
            this.splitLine_H4.TabIndex = 76;
            this.splitLine_H4.TabStop = false;
            this.splitLine_H4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // btnOtherParameter
            // 
            this.btnOtherParameter.BackColor = System.Drawing.Color.Transparent;
            this.btnOtherParameter.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOtherParameter.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnOtherParameter.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.btnOtherParameter.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOtherParameter.BtnText = "其它设置";
            this.btnOtherParameter.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnOtherParameter.ConerRadius = 10;
            this.btnOtherParameter.CtlName = null;
            this.btnOtherParameter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOtherParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnOtherParameter.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnOtherParameter.ImgBtn_TransFillColor = true;
            this.btnOtherParameter.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOtherParameter.IsAllowCheckd = true;
            this.btnOtherParameter.IsAllowShowRect = true;
            this.btnOtherParameter.IsChecked = false;
            this.btnOtherParameter.IsChecked_Tips = false;
            this.btnOtherParameter.IsClickCancel = true;
            this.btnOtherParameter.IsRadioButton = false;
            this.btnOtherParameter.IsRadius = false;
            this.btnOtherParameter.IsShowRect = false;
            this.btnOtherParameter.IsShowTips = false;
            this.btnOtherParameter.IsThemeButton = false;
            this.btnOtherParameter.Location = new System.Drawing.Point(0, 228);
            this.btnOtherParameter.Margin = new System.Windows.Forms.Padding(0);
            this.btnOtherParameter.Name = "btnOtherParameter";
            this.btnOtherParameter.RadioButtonGroup = "";
            this.btnOtherParameter.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnOtherParameter.RectWidth = 1;
            this.btnOtherParameter.Size = new System.Drawing.Size(250, 52);
            this.btnOtherParameter.TabIndex = 78;
            this.btnOtherParameter.TabStop = false;
            this.btnOtherParameter.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnOtherParameter.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOtherParameter.TipsForeColor = System.Drawing.Color.White;
            this.btnOtherParameter.TipsText = "";
            this.btnOtherParameter.Visible = false;
            // 
            // splitLine_H5
            // 
            this.splitLine_H5.BackColor = System.Drawing.Color.Transparent;
            this.splitLine_H5.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitLine_H5.Location = new System.Drawing.Point(0, 280);
            this.splitLine_H5.Name = "splitLine_H5";
            this.splitLine_H5.Size = new System.Drawing.Size(250, 5);
            this.splitLine_H5.TabIndex = 80;
            this.splitLine_H5.TabStop = false;
            this.splitLine_H5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // btnMoreParameter
            // 
            this.btnMoreParameter.BackColor = System.Drawing.Color.Transparent;
            this.btnMoreParameter.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMoreParameter.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnMoreParameter.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.btnMoreParameter.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMoreParameter.BtnText = "更多设置·进入云后台";
            this.btnMoreParameter.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnMoreParameter.ConerRadius = 10;
            this.btnMoreParameter.CtlName = null;
            this.btnMoreParameter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoreParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMoreParameter.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMoreParameter.ImgBtn_TransFillColor = true;
            this.btnMoreParameter.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoreParameter.IsAllowCheckd = false;
            this.btnMoreParameter.IsAllowShowRect = true;
            this.btnMoreParameter.IsChecked = false;
            this.btnMoreParameter.IsChecked_Tips = false;
            this.btnMoreParameter.IsClickCancel = true;
            this.btnMoreParameter.IsRadioButton = false;
            this.btnMoreParameter.IsRadius = false;
            this.btnMoreParameter.IsShowRect = false;
            this.btnMoreParameter.IsShowTips = false;
            this.btnMoreParameter.IsThemeButton = false;
            this.btnMoreParameter.Location = new System.Drawing.Point(0, 285);
            this.btnMoreParameter.Margin = new System.Windows.Forms.Padding(0);
            this.btnMoreParameter.Name = "btnMoreParameter";
            this.btnMoreParameter.RadioButtonGroup = "";
            this.btnMoreParameter.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnMoreParameter.RectWidth = 1;
            this.btnMoreParameter.Size = new System.Drawing.Size(250, 52);
            this.btnMoreParameter.TabIndex = 81;
            this.btnMoreParameter.TabStop = false;
            this.btnMoreParameter.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnMoreParameter.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMoreParameter.TipsForeColor = System.Drawing.Color.White;
            this.btnMoreParameter.TipsText = "";
            // 
            // NewFrmParameterConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1920, 788);
            this.DoubleBuffered = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmParameterConfig";
            this.ShowInTaskbar = false;
            this.Text = "FrmParameterConfig";
            this.Load += new System.EventHandler(this.NewFrmParameterConfig_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
