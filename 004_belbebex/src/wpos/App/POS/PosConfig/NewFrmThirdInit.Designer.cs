namespace belbebex.wpos.App.POS.PosConfig
{
    partial class NewFrmThirdInit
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnEleMeWaiMai = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMeiTuanWaiMai = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnGroupbuying = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTakeOut = new belbebex.pos.ui.UserControls.BtnEx();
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
            this.tableLayoutPanel1.Controls.Add(this.btnEleMeWaiMai, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnMeiTuanWaiMai, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnGroupbuying, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnTakeOut, 3, 0);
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
            // btnEleMeWaiMai
            // 
            this.btnEleMeWaiMai.BackColor = System.Drawing.Color.Transparent;
            this.btnEleMeWaiMai.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnEleMeWaiMai.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnEleMeWaiMai.BtnForeColor = System.Drawing.Color.White;
            this.btnEleMeWaiMai.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnEleMeWaiMai.BtnText = "饿了么外卖";
            this.btnEleMeWaiMai.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnEleMeWaiMai.ConerRadius = 24;
            this.btnEleMeWaiMai.CtlName = null;
            this.btnEleMeWaiMai.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEleMeWaiMai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEleMeWaiMai.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnEleMeWaiMai.ImgBtn_TransFillColor = true;
            this.btnEleMeWaiMai.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEleMeWaiMai.IsAllowCheckd = false;
            this.btnEleMeWaiMai.IsAllowShowRect = true;
            this.btnEleMeWaiMai.IsChecked = false;
            this.btnEleMeWaiMai.IsChecked_Tips = false;
            this.btnEleMeWaiMai.IsClickCancel = true;
            this.btnEleMeWaiMai.IsRadioButton = false;
            this.btnEleMeWaiMai.IsRadius = true;
            this.btnEleMeWaiMai.IsShowRect = false;
            this.btnEleMeWaiMai.IsShowTips = false;
            this.btnEleMeWaiMai.IsThemeButton = true;
            this.btnEleMeWaiMai.Location = new System.Drawing.Point(272, 53);
            this.btnEleMeWaiMai.Margin = new System.Windows.Forms.Padding(8);
            this.btnEleMeWaiMai.Name = "btnEleMeWaiMai";
            this.btnEleMeWaiMai.RadioButtonGroup = "";
            this.btnEleMeWaiMai.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnEleMeWaiMai.RectWidth = 1;
            this.btnEleMeWaiMai.Size = new System.Drawing.Size(223, 168);
            this.btnEleMeWaiMai.TabIndex = 1;
            this.btnEleMeWaiMai.TabStop = false;
            this.btnEleMeWaiMai.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnEleMeWaiMai.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnEleMeWaiMai.TipsForeColor = System.Drawing.Color.White;
            this.btnEleMeWaiMai.TipsText = "";
            // 
            // btnMeiTuanWaiMai
            // 
            this.btnMeiTuanWaiMai.BackColor = System.Drawing.Color.Transparent;
            this.btnMeiTuanWaiMai.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMeiTuanWaiMai.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnMeiTuanWaiMai.BtnForeColor = System.Drawing.Color.White;
            this.btnMeiTuanWaiMai.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMeiTuanWaiMai.BtnText = "美团外卖";
            this.btnMeiTuanWaiMai.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnMeiTuanWaiMai.ConerRadius = 24;
            this.btnMeiTuanWaiMai.CtlName = null;
            this.btnMeiTuanWaiMai.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMeiTuanWaiMai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMeiTuanWaiMai.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnMeiTuanWaiMai.ImgBtn_TransFillColor = true;
            this.btnMeiTuanWaiMai.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMeiTuanWaiMai.IsAllowCheckd = false;
            this.btnMeiTuanWaiMai.IsAllowShowRect = true;
            this.btnMeiTuanWaiMai.IsChecked = false;
            this.btnMeiTuanWaiMai.IsChecked_Tips = false;
            this.btnMeiTuanWaiMai.IsClickCancel = true;
            this.btnMeiTuanWaiMai.IsRadioButton = false;
            this.btnMeiTuanWaiMai.IsRadius = true;
            this.btnMeiTuanWaiMai.IsShowRect = false;
            this.btnMeiTuanWaiMai.IsShowTips = false;
            this.btnMeiTuanWaiMai.IsThemeButton = true;
            this.btnMeiTuanWaiMai.Location = new System.Drawing.Point(33, 53);
            this.btnMeiTuanWaiMai.Margin = new System.Windows.Forms.Padding(8);
            this.btnMeiTuanWaiMai.Name = "btnMeiTuanWaiMai";
            this.btnMeiTuanWaiMai.RadioButtonGroup = "";
            this.btnMeiTuanWaiMai.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnMeiTuanWaiMai.RectWidth = 1;
            this.btnMeiTuanWaiMai.Size = new System.Drawing.Size(223, 168);
            this.btnMeiTuanWaiMai.TabIndex = 0;
            this.btnMeiTuanWaiMai.TabStop = false;
            this.btnMeiTuanWaiMai.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMeiTuanWaiMai.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMeiTuanWaiMai.TipsForeColor = System.Drawing.Color.White;
            this.btnMeiTuanWaiMai.TipsText = "";
            // 
            // btnGroupbuying
            // 
            this.btnGroupbuying.BackColor = System.Drawing.Color.Transparent;
            this.btnGroupbuying.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnGroupbuying.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnGroupbuying.BtnForeColor = System.Drawing.Color.White;
            this.btnGroupbuying.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnGroupbuying.BtnText = "美团团购绑定";
            this.btnGroupbuying.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnGroupbuying.ConerRadius = 24;
            this.btnGroupbuying.CtlName = null;
            this.btnGroupbuying.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGroupbuying.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGroupbuying.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnGroupbuying.ImgBtn_TransFillColor = true;
            this.btnGroupbuying.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGroupbuying.IsAllowCheckd = false;
            this.btnGroupbuying.IsAllowShowRect = true;
            this.btnGroupbuying.IsChecked = false;
            this.btnGroupbuying.IsChecked_Tips = false;
            this.btnGroupbuying.IsClickCancel = true;
            this.btnGroupbuying.IsRadioButton = false;
            this.btnGroupbuying.IsRadius = true;
            this.btnGroupbuying.IsShowRect = false;
            this.btnGroupbuying.IsShowTips = false;
            this.btnGroupbuying.IsThemeButton = true;
            this.btnGroupbuying.Location = new System.Drawing.Point(511, 53);
            this.btnGroupbuying.Margin = new System.Windows.Forms.Padding(8);
            this.btnGroupbuying.Name = "btnGroupbuying";
            this.btnGroupbuying.RadioButtonGroup = "";
            this.btnGroupbuying.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnGroupbuying.RectWidth = 1;
            this.btnGroupbuying.Size = new System.Drawing.Size(223, 168);
            this.btnGroupbuying.TabIndex = 2;
            this.btnGroupbuying.TabStop = false;
            this.btnGroupbuying.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnGroupbuying.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnGroupbuying.TipsForeColor = System.Drawing.Color.White;
            this.btnGroupbuying.TipsText = "";
            // 
            // btnTakeOut
            // 
            this.btnTakeOut.BackColor = System.Drawing.Color.Transparent;
            this.btnTakeOut.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTakeOut.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnTakeOut.BtnForeColor = System.Drawing.Color.White;
            this.btnTakeOut.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTakeOut.BtnText = "";
            this.btnTakeOut.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnTakeOut.ConerRadius = 24;
            this.btnTakeOut.CtlName = null;
            this.btnTakeOut.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnTakeOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTakeOut.FillColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.btnTakeOut.ImgBtn_TransFillColor = true;
            this.btnTakeOut.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTakeOut.IsAllowCheckd = false;
            this.btnTakeOut.IsAllowShowRect = true;
            this.btnTakeOut.IsChecked = false;
            this.btnTakeOut.IsChecked_Tips = false;
            this.btnTakeOut.IsClickCancel = true;
            this.btnTakeOut.IsRadioButton = false;
            this.btnTakeOut.IsRadius = true;
            this.btnTakeOut.IsShowRect = false;
            this.btnTakeOut.IsShowTips = false;
            this.btnTakeOut.IsThemeButton = true;
            this.btnTakeOut.Location = new System.Drawing.Point(750, 53);
            this.btnTakeOut.Margin = new System.Windows.Forms.Padding(8);
            this.btnTakeOut.Name = "btnTakeOut";
            this.btnTakeOut.RadioButtonGroup = "";
            this.btnTakeOut.RectColor = System.Drawing.Color.FromArgb(100, 56, 206, 203);
            this.btnTakeOut.RectWidth = 1;
            this.btnTakeOut.Size = new System.Drawing.Size(225, 168);
            this.btnTakeOut.TabIndex = 3;
            this.btnTakeOut.TabStop = false;
            this.btnTakeOut.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnTakeOut.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTakeOut.TipsForeColor = System.Drawing.Color.White;
            this.btnTakeOut.TipsText = "";
            this.btnTakeOut.Visible = false;
            // 
            // NewFrmThirdInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmThirdInit";
            this.ShowInTaskbar = false;
            this.Text = "FrmThirdInit";
            this.Load += new System.EventHandler(this.FrmThirdInit_Load);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private belbebex.pos.ui.UserControls.BtnEx btnGroupbuying;
        private belbebex.pos.ui.UserControls.BtnEx btnTakeOut;
        private belbebex.pos.ui.UserControls.BtnEx btnEleMeWaiMai;
        private belbebex.pos.ui.UserControls.BtnEx btnMeiTuanWaiMai;
    }
}
