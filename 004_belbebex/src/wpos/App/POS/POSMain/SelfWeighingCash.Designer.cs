namespace belbebex.wpos.App.POS.POSMain
{
    partial class SelfWeighingCash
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
            this.pnlBody = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.pnlCenter = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.ctlWeight = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnlTop = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.ctlPrompt = new belbebex.pos.ui.UserControls.ControlBase();
            this.lblScalePrompt = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.pnlPrice = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.panelEx4 = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.panelEx1 = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.panelEx2 = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblJin = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.pnlBody.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.ctlWeight.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.ctlPrompt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.pnlPrice.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.FromArgb(165, 0, 0, 0);
            this.pnlBody.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBody.Controls.Add(this.pnlCenter);
            this.pnlBody.Controls.Add(this.btnExit);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1024, 768);
            this.pnlBody.TabIndex = 10;
            // 
            // pnlCenter
            // 
            this.pnlCenter.BackColor = System.Drawing.Color.Transparent;
            this.pnlCenter.Controls.Add(this.ctlWeight);
            this.pnlCenter.Controls.Add(this.lblWarning);
            this.pnlCenter.Controls.Add(this.lblTitle);
            this.pnlCenter.Controls.Add(this.lblPrompt);
            this.pnlCenter.Location = new System.Drawing.Point(194, 195);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(636, 426);
            this.pnlCenter.TabIndex = 11;
            // 
            // ctlWeight
            // 
            this.ctlWeight.BackColor = System.Drawing.Color.Transparent;
            this.ctlWeight.ConerRadius = 6;
            this.ctlWeight.Controls.Add(this.pnlTop);
            this.ctlWeight.Controls.Add(this.pnlPrice);
            this.ctlWeight.Controls.Add(this.panelEx1);
            this.ctlWeight.FillColor = System.Drawing.Color.White;
            this.ctlWeight.IsAllowShowRect = true;
            this.ctlWeight.IsRadius = true;
            this.ctlWeight.IsShowRect = false;
            this.ctlWeight.Location = new System.Drawing.Point(18, 230);
            this.ctlWeight.Margin = new System.Windows.Forms.Padding(0);
            this.ctlWeight.Name = "ctlWeight";
            this.ctlWeight.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ctlWeight.RectWidth = 1;
            this.ctlWeight.Size = new System.Drawing.Size(600, 196);
            this.ctlWeight.TabIndex = 9;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.ctlPrompt);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(1, 2, 1, 0);
            this.pnlTop.Size = new System.Drawing.Size(600, 56);
            this.pnlTop.TabIndex = 19;
            // 
            // ctlPrompt
            // 
            this.ctlPrompt.BackColor = System.Drawing.Color.FromArgb(253, 245, 233);
            this.ctlPrompt.ConerRadius = 6;
            this.ctlPrompt.Controls.Add(this.lblScalePrompt);
            this.ctlPrompt.Controls.Add(this.picStatus);
            this.ctlPrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlPrompt.FillColor = System.Drawing.Color.Transparent;
            this.ctlPrompt.IsAllowShowRect = true;
            this.ctlPrompt.IsRadius = true;
            this.ctlPrompt.IsShowRect = true;
            this.ctlPrompt.Location = new System.Drawing.Point(1, 2);
            this.ctlPrompt.Name = "ctlPrompt";
            this.ctlPrompt.RectColor = System.Drawing.Color.FromArgb(255, 233, 167);
            this.ctlPrompt.RectWidth = 1;
            this.ctlPrompt.Size = new System.Drawing.Size(598, 54);
            this.ctlPrompt.TabIndex = 13;
            // 
            // lblScalePrompt
            // 
            this.lblScalePrompt.BackColor = System.Drawing.Color.Transparent;
            this.lblScalePrompt.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblScalePrompt.ForeColor = System.Drawing.Color.FromArgb(238, 144, 0);
            this.lblScalePrompt.Location = new System.Drawing.Point(197, 15);
            this.lblScalePrompt.Margin = new System.Windows.Forms.Padding(0);
            this.lblScalePrompt.Name = "lblScalePrompt";
            this.lblScalePrompt.Size = new System.Drawing.Size(265, 26);
            this.lblScalePrompt.TabIndex = 67;
            this.lblScalePrompt.Text = "重量小于等于0，请重新取重";
            this.lblScalePrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picStatus
            // 
            this.picStatus.ErrorImage = null;
            this.picStatus.Image = global::Properties.Resources.自助称重_称_初始;
            this.picStatus.Location = new System.Drawing.Point(151, 15);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(26, 26);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStatus.TabIndex = 66;
            this.picStatus.TabStop = false;
            // 
            // pnlPrice
            // 
            this.pnlPrice.Controls.Add(this.panelEx4);
            this.pnlPrice.Controls.Add(this.lblUnit);
            this.pnlPrice.Location = new System.Drawing.Point(300, 86);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(300, 79);
            this.pnlPrice.TabIndex = 17;
            // 
            // panelEx4
            // 
            this.panelEx4.Controls.Add(this.lblPrice);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx4.Location = new System.Drawing.Point(0, 31);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(300, 48);
            this.panelEx4.TabIndex = 0;
            // 
            // lblPrice
            // 
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPrice.Location = new System.Drawing.Point(0, 0);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(300, 48);
            this.lblPrice.TabIndex = 16;
            this.lblPrice.Text = "00.00";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnit
            // 
            this.lblUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.Color.Black;
            this.lblUnit.Location = new System.Drawing.Point(0, 0);
            this.lblUnit.Margin = new System.Windows.Forms.Padding(0);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(300, 21);
            this.lblUnit.TabIndex = 14;
            this.lblUnit.Text = "单价（元/千克）";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Location = new System.Drawing.Point(0, 86);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(300, 79);
            this.panelEx1.TabIndex = 16;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.tableLayoutPanel1);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 31);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(300, 48);
            this.panelEx2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblWeight, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblJin, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 48);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblWeight
            // 
            this.lblWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeight.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblWeight.ForeColor = System.Drawing.Color.FromArgb(238, 144, 0);
            this.lblWeight.Location = new System.Drawing.Point(0, 0);
            this.lblWeight.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(150, 48);
            this.lblWeight.TabIndex = 14;
            this.lblWeight.Text = "0.00";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJin
            // 
            this.lblJin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblJin.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJin.ForeColor = System.Drawing.Color.Gray;
            this.lblJin.Location = new System.Drawing.Point(150, 0);
            this.lblJin.Margin = new System.Windows.Forms.Padding(0);
            this.lblJin.Name = "lblJin";
            this.lblJin.Size = new System.Drawing.Size(150, 48);
            this.lblJin.TabIndex = 14;
            this.lblJin.Text = "0.00(斤)";
            this.lblJin.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(300, 21);
            this.label3.TabIndex = 12;
            this.label3.Text = "称重重量（kg）";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWarning
            // 
            this.lblWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWarning.ForeColor = System.Drawing.Color.White;
            this.lblWarning.Location = new System.Drawing.Point(41, 46);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(554, 37);
            this.lblWarning.TabIndex = 10;
            this.lblWarning.Text = "未检测到自助称重方案，请进入云平台配置";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 44F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(30, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(576, 58);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "欢迎光临就餐";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrompt
            // 
            this.lblPrompt.BackColor = System.Drawing.Color.Transparent;
            this.lblPrompt.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrompt.ForeColor = System.Drawing.Color.White;
            this.lblPrompt.Location = new System.Drawing.Point(19, 88);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(598, 32);
            this.lblPrompt.TabIndex = 8;
            this.lblPrompt.Text = "请将菜品放到秤盘上，按份售卖主食、饮料请点选计数";
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(76, 255, 255, 255);
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(908, 40);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(76, 44);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // SelfWeighingCash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(244, 245, 248);
            this.BackgroundImage = global::Properties.Resources.自助称重首页背景图_1024;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlBody);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "SelfWeighingCash";
            this.ShowInTaskbar = false;
            this.Text = "惠管家自助称重收银";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SelfWeighingCash_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.ctlWeight.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ctlPrompt.ResumeLayout(false);
            this.ctlPrompt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.pnlPrice.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public belbebex.pos.ui.Controls.PanelEx pnlBody;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnExit;
        private belbebex.pos.ui.UserControls.ControlBase ctlWeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblWarning;
        private belbebex.pos.ui.Controls.PanelEx pnlCenter;
        private belbebex.pos.ui.Controls.PanelEx panelEx1;
        private belbebex.pos.ui.Controls.PanelEx panelEx2;
        private System.Windows.Forms.Label lblWeight;
        private belbebex.pos.ui.Controls.PanelEx pnlPrice;
        private belbebex.pos.ui.Controls.PanelEx panelEx4;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblJin;
        private belbebex.pos.ui.Controls.PanelEx pnlTop;
        private belbebex.pos.ui.UserControls.ControlBase ctlPrompt;
        public System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblScalePrompt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
