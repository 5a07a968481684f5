namespace belbebex.wpos.App.POS.PosMember
{
    partial class NewFrmMemberMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmMemberMain));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnVipInfos = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnVipGrade = new belbebex.pos.ui.UserControls.BtnEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btnVipSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.btnVipGrade.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1004, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.tableLayoutPanel1);
            this.pnlBody.Location = new System.Drawing.Point(10, 0);
            this.pnlBody.Size = new System.Drawing.Size(1004, 758);
            this.pnlBody.Controls.SetChildIndex(this.cbRight, 0);
            this.pnlBody.Controls.SetChildIndex(this.splitLine_V1, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbBody, 0);
            this.pnlBody.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            // 
            // cbBody
            // 
            this.cbBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbBody.Location = new System.Drawing.Point(0, 758);
            this.cbBody.Size = new System.Drawing.Size(1004, 0);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 758);
            // 
            // cbRight
            // 
            this.cbRight.Size = new System.Drawing.Size(0, 758);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnVipInfos, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnVipGrade, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnVipSetting, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(25, 45, 25, 45);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1004, 758);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // btnVipInfos
            // 
            this.btnVipInfos.BackColor = System.Drawing.Color.Transparent;
            this.btnVipInfos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVipInfos.BackgroundImage")));
            this.btnVipInfos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnVipInfos.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnVipInfos.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnVipInfos.BtnForeColor = System.Drawing.Color.White;
            this.btnVipInfos.BtnImgType = belbebex.pos.ui.themes.BtnImgType.VipInfo;
            this.btnVipInfos.BtnText = "\r\n\r\n\r\n\r\n会员档案";
            this.btnVipInfos.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnVipInfos.ConerRadius = 25;
            this.btnVipInfos.CtlName = null;
            this.btnVipInfos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVipInfos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVipInfos.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnVipInfos.ImgBtn_TransFillColor = false;
            this.btnVipInfos.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnVipInfos.IsAllowCheckd = false;
            this.btnVipInfos.IsAllowShowRect = true;
            this.btnVipInfos.IsChecked = false;
            this.btnVipInfos.IsChecked_Tips = false;
            this.btnVipInfos.IsClickCancel = true;
            this.btnVipInfos.IsRadioButton = false;
            this.btnVipInfos.IsRadius = true;
            this.btnVipInfos.IsShowRect = false;
            this.btnVipInfos.IsShowTips = false;
            this.btnVipInfos.IsThemeButton = true;
            this.btnVipInfos.Location = new System.Drawing.Point(33, 53);
            this.btnVipInfos.Margin = new System.Windows.Forms.Padding(8);
            this.btnVipInfos.Name = "btnVipInfos";
            this.btnVipInfos.RadioButtonGroup = "";
            this.btnVipInfos.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnVipInfos.RectWidth = 1;
            this.btnVipInfos.Size = new System.Drawing.Size(222, 181);
            this.btnVipInfos.TabIndex = 0;
            this.btnVipInfos.TabStop = false;
            this.btnVipInfos.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnVipInfos.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnVipInfos.TipsForeColor = System.Drawing.Color.White;
            this.btnVipInfos.TipsText = "";
            this.btnVipInfos.BtnClick += new System.EventHandler(this.memTitle_Click);
            // 
            // btnVipGrade
            // 
            this.btnVipGrade.BackColor = System.Drawing.Color.Transparent;
            this.btnVipGrade.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVipGrade.BackgroundImage")));
            this.btnVipGrade.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnVipGrade.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnVipGrade.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnVipGrade.BtnForeColor = System.Drawing.Color.White;
            this.btnVipGrade.BtnImgType = belbebex.pos.ui.themes.BtnImgType.VipType;
            this.btnVipGrade.BtnText = "\r\n\r\n\r\n\r\n会员类型";
            this.btnVipGrade.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnVipGrade.ConerRadius = 25;
            this.btnVipGrade.Controls.Add(this.label1);
            this.btnVipGrade.CtlName = null;
            this.btnVipGrade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVipGrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVipGrade.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnVipGrade.ImgBtn_TransFillColor = false;
            this.btnVipGrade.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnVipGrade.IsAllowCheckd = false;
            this.btnVipGrade.IsAllowShowRect = true;
            this.btnVipGrade.IsChecked = false;
            this.btnVipGrade.IsChecked_Tips = false;
            this.btnVipGrade.IsClickCancel = true;
            this.btnVipGrade.IsRadioButton = false;
            this.btnVipGrade.IsRadius = true;
            this.btnVipGrade.IsShowRect = false;
            this.btnVipGrade.IsShowTips = false;
            this.btnVipGrade.IsThemeButton = true;
            this.btnVipGrade.Location = new System.Drawing.Point(271, 53);
            this.btnVipGrade.Margin = new System.Windows.Forms.Padding(8);
            this.btnVipGrade.Name = "btnVipGrade";
            this.btnVipGrade.RadioButtonGroup = "";
            this.btnVipGrade.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnVipGrade.RectWidth = 1;
            this.btnVipGrade.Size = new System.Drawing.Size(222, 181);
            this.btnVipGrade.TabIndex = 1;
            this.btnVipGrade.TabStop = false;
            this.btnVipGrade.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnVipGrade.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnVipGrade.TipsForeColor = System.Drawing.Color.White;
            this.btnVipGrade.TipsText = "";
            this.btnVipGrade.BtnClick += new System.EventHandler(this.memGradeTitle_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 27);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            // 
            // btnVipSetting
            // 
            this.btnVipSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnVipSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVipSetting.BackgroundImage")));
            this.btnVipSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnVipSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnVipSetting.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnVipSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnVipSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.VipSetting;
            this.btnVipSetting.BtnText = "\r\n\r\n\r\n\r\n会员设置";
            this.btnVipSetting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnVipSetting.ConerRadius = 24;
            this.btnVipSetting.CtlName = null;
            this.btnVipSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVipSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVipSetting.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnVipSetting.ImgBtn_TransFillColor = false;
            this.btnVipSetting.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnVipSetting.IsAllowCheckd = false;
            this.btnVipSetting.IsAllowShowRect = true;
            this.btnVipSetting.IsChecked = false;
            this.btnVipSetting.IsChecked_Tips = false;
            this.btnVipSetting.IsClickCancel = true;
            this.btnVipSetting.IsRadioButton = false;
            this.btnVipSetting.IsRadius = true;
            this.btnVipSetting.IsShowRect = false;
            this.btnVipSetting.IsShowTips = false;
            this.btnVipSetting.IsThemeButton = true;
            this.btnVipSetting.Location = new System.Drawing.Point(509, 53);
            this.btnVipSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnVipSetting.Name = "btnVipSetting";
            this.btnVipSetting.RadioButtonGroup = "";
            this.btnVipSetting.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnVipSetting.RectWidth = 1;
            this.btnVipSetting.Size = new System.Drawing.Size(222, 181);
            this.btnVipSetting.TabIndex = 1;
            this.btnVipSetting.TabStop = false;
            this.btnVipSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnVipSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnVipSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnVipSetting.TipsText = "";
            this.btnVipSetting.Visible = false;
            this.btnVipSetting.BtnClick += new System.EventHandler(this.memSetting_Click);
            // 
            // NewFrmMemberMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NewFrmMemberMain";
            this.Size = new System.Drawing.Size(1024, 768);
            this.Load += new System.EventHandler(this.NewFrmMemberMain_Load);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.btnVipGrade.ResumeLayout(false);
            this.btnVipGrade.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private belbebex.pos.ui.UserControls.BtnEx btnVipInfos;
        private belbebex.pos.ui.UserControls.BtnEx btnVipGrade;
        private belbebex.pos.ui.UserControls.BtnEx btnVipSetting;
        private System.Windows.Forms.Label label1;
    }
}
