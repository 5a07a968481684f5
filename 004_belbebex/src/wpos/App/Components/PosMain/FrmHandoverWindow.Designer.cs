namespace belbebex.wpos.App.Components.PosMain
{
    partial class FrmHandoverWindow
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHandoverWindow));
            this.pnlPrintPlan = new System.Windows.Forms.Panel();
            this.cboxPrintReport = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.cboxPrintReportDetail = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.metroPanel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnOk = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flpCenter = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblUser = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblTime = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.cBaseLoading = new belbebex.pos.ui.UserControls.ControlBase();
            this.lblLoading = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlPrintPlan.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flpCenter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cBaseLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            // 
            // cbBody
            // 
            this.cbBody.AutoScroll = true;
            this.cbBody.Controls.Add(this.panel1);
            this.cbBody.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbBody_KeyDown);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlPrintPlan);
            this.pnlTop.Controls.Add(this.metroPanel1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTop.Location = new System.Drawing.Point(8, 643);
            // 
            // pnlPrintPlan
            // 
            this.pnlPrintPlan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlPrintPlan.BackColor = System.Drawing.Color.Transparent;
            this.pnlPrintPlan.Controls.Add(this.cboxPrintReport);
            this.pnlPrintPlan.Controls.Add(this.cboxPrintReportDetail);
            this.pnlPrintPlan.Location = new System.Drawing.Point(0, 0);
            this.pnlPrintPlan.Name = "pnlPrintPlan";
            this.pnlPrintPlan.Size = new System.Drawing.Size(796, 70);
            this.pnlPrintPlan.TabIndex = 10;
            // 
            // cboxPrintReport
            // 
            this.cboxPrintReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cboxPrintReport.AutoSize = true;
            this.cboxPrintReport.BackColor = System.Drawing.Color.Transparent;
            this.cboxPrintReport.FontSize = belbebex.ui.metro.CheckBoxFontSize.Medium;
            this.cboxPrintReport.ForeColor = System.Drawing.Color.DarkGray;
            this.cboxPrintReport.Location = new System.Drawing.Point(30, 23);
            this.cboxPrintReport.Name = "cboxPrintReport";
            this.cboxPrintReport.Size = new System.Drawing.Size(161, 25);
            this.cboxPrintReport.TabIndex = 194;
            this.cboxPrintReport.Text = "交班后打印报表";
            this.cboxPrintReport.UseCustomBackColor = true;
            this.cboxPrintReport.UseCustomForeColor = true;
            this.cboxPrintReport.UseSelectable = true;
            // 
            // cboxPrintReportDetail
            // 
            this.cboxPrintReportDetail.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cboxPrintReportDetail.AutoSize = true;
            this.cboxPrintReportDetail.BackColor = System.Drawing.Color.Transparent;
            this.cboxPrintReportDetail.FontSize = belbebex.ui.metro.CheckBoxFontSize.Medium;
            this.cboxPrintReportDetail.ForeColor = System.Drawing.Color.DarkGray;
            this.cboxPrintReportDetail.Location = new System.Drawing.Point(205, 23);
            this.cboxPrintReportDetail.Name = "cboxPrintReportDetail";
            this.cboxPrintReportDetail.Size = new System.Drawing.Size(104, 25);
            this.cboxPrintReportDetail.TabIndex = 193;
            this.cboxPrintReportDetail.Text = "打印明细";
            this.cboxPrintReportDetail.UseCustomBackColor = true;
            this.cboxPrintReportDetail.UseCustomForeColor = true;
            this.cboxPrintReportDetail.UseSelectable = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Controls.Add(this.btnOk);
            this.metroPanel1.Location = new System.Drawing.Point(796, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(212, 70);
            this.metroPanel1.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnCancel.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCancel.BtnText = "取消";
            this.btnCancel.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCancel.ConerRadius = 10;
            this.btnCancel.CtlName = null;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FillColor = System.Drawing.Color.Transparent;
            this.btnCancel.ImgBtn_TransFillColor = true;
            this.btnCancel.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.IsAllowCheckd = false;
            this.btnCancel.IsAllowShowRect = true;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsChecked_Tips = false;
            this.btnCancel.IsClickCancel = true;
            this.btnCancel.IsRadioButton = false;
            this.btnCancel.IsRadius = true;
            this.btnCancel.IsShowRect = false;
            this.btnCancel.IsShowTips = false;
            this.btnCancel.IsThemeButton = true;
            this.btnCancel.Location = new System.Drawing.Point(13, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RadioButtonGroup = "";
            this.btnCancel.RectColor = System.Drawing.Color.Transparent;
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(90, 55);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.TabStop = false;
            this.btnCancel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
            this.btnCancel.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.TipsForeColor = System.Drawing.Color.White;
            this.btnCancel.TipsText = "";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOk.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnOk.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOk.BtnText = "交班";
            this.btnOk.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnOk.ConerRadius = 10;
            this.btnOk.CtlName = null;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.FillColor = System.Drawing.Color.Transparent;
            this.btnOk.ImgBtn_TransFillColor = true;
            this.btnOk.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.IsAllowCheckd = false;
            this.btnOk.IsAllowShowRect = true;
            this.btnOk.IsChecked = false;
            this.btnOk.IsChecked_Tips = false;
            this.btnOk.IsClickCancel = true;
            this.btnOk.IsRadioButton = false;
            this.btnOk.IsRadius = true;
            this.btnOk.IsShowRect = false;
            this.btnOk.IsShowTips = false;
            this.btnOk.IsThemeButton = true;
            this.btnOk.Location = new System.Drawing.Point(109, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.RadioButtonGroup = "";
            this.btnOk.RectColor = System.Drawing.Color.Transparent;
            this.btnOk.RectWidth = 1;
            this.btnOk.Size = new System.Drawing.Size(90, 55);
            this.btnOk.TabIndex = 14;
            this.btnOk.TabStop = false;
            this.btnOk.Tag = " ";
            this.btnOk.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
            this.btnOk.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOk.TipsForeColor = System.Drawing.Color.White;
            this.btnOk.TipsText = "";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.flpCenter);
            this.panel1.Location = new System.Drawing.Point(34, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(946, 646);
            this.panel1.TabIndex = 0;
            // 
            // flpCenter
            // 
            this.flpCenter.AutoSize = true;
            this.flpCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.flpCenter.Controls.Add(this.panel2);
            this.flpCenter.Controls.Add(this.cBaseLoading);
            this.flpCenter.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpCenter.Location = new System.Drawing.Point(0, 0);
            this.flpCenter.Margin = new System.Windows.Forms.Padding(0);
            this.flpCenter.Name = "flpCenter";
            this.flpCenter.Size = new System.Drawing.Size(920, 643);
            this.flpCenter.TabIndex = 3;
            this.flpCenter.WrapContents = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel2.Controls.Add(this.lblUser);
            this.panel2.Controls.Add(this.lblTime);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(920, 100);
            this.panel2.TabIndex = 0;
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.lblUser.FontSize = 20;
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.IsBold = false;
            this.lblUser.IsThemeTxt = true;
            this.lblUser.LabelFont = new System.Drawing.Font("微软雅黑", 20F);
            this.lblUser.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblUser.Location = new System.Drawing.Point(0, 12);
            this.lblUser.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(920, 35);
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "labelEx2";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUser.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.lblTime.FontSize = 20;
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.IsBold = false;
            this.lblTime.IsThemeTxt = true;
            this.lblTime.LabelFont = new System.Drawing.Font("微软雅黑", 20F);
            this.lblTime.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblTime.Location = new System.Drawing.Point(-10, 53);
            this.lblTime.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(940, 35);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "labelEx1";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
            // 
            // cBaseLoading
            // 
            this.cBaseLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cBaseLoading.BackColor = System.Drawing.Color.Transparent;
            this.cBaseLoading.ConerRadius = 15;
            this.cBaseLoading.Controls.Add(this.lblLoading);
            this.cBaseLoading.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(93)))), ((int)(((byte)(106)))));
            this.cBaseLoading.IsAllowShowRect = true;
            this.cBaseLoading.IsRadius = true;
            this.cBaseLoading.IsShowRect = false;
            this.cBaseLoading.Location = new System.Drawing.Point(310, 250);
            this.cBaseLoading.Margin = new System.Windows.Forms.Padding(3, 150, 3, 3);
            this.cBaseLoading.Name = "cBaseLoading";
            this.cBaseLoading.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.cBaseLoading.RectWidth = 1;
            this.cBaseLoading.Size = new System.Drawing.Size(300, 90);
            this.cBaseLoading.TabIndex = 38;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblLoading.FontSize = 15;
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.IsBold = false;
            this.lblLoading.IsThemeTxt = true;
            this.lblLoading.LabelFont = new System.Drawing.Font("微软雅黑", 15F);
            this.lblLoading.LabelType = belbebex.pos.ui.themes.LabelType.Label_4;
            this.lblLoading.Location = new System.Drawing.Point(64, 32);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(157, 27);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "正在加载中 ●●●";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoading.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
            // 
            // FrmHandoverWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmHandoverWindow";
            this.Load += new System.EventHandler(this.FrmHandoverWindow_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlPrintPlan.ResumeLayout(false);
            this.pnlPrintPlan.PerformLayout();
            this.metroPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flpCenter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.cBaseLoading.ResumeLayout(false);
            this.cBaseLoading.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlPrintPlan;
        private System.Windows.Forms.Panel metroPanel1;
        private belbebex.pos.ui.UserControls.BtnEx btnCancel;
        private belbebex.pos.ui.UserControls.BtnEx btnOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flpCenter;
        private System.Windows.Forms.Panel panel2;
        private belbebex.pos.ui.Controls.LabelEx lblUser;
        private belbebex.pos.ui.Controls.LabelEx lblTime;
        public belbebex.ui.metro.Controls.MetroCheckBox cboxPrintReport;
        public belbebex.ui.metro.Controls.MetroCheckBox cboxPrintReportDetail;
        private belbebex.pos.ui.UserControls.ControlBase cBaseLoading;
        private belbebex.pos.ui.Controls.LabelEx lblLoading;
    }
}
