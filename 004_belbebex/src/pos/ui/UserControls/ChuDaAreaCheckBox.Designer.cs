namespace belbebex.pos.ui.UserControls
{
    partial class ChuDaAreaCheckBox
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
            this.splitLine_V1 = new SplitLine_V();
            this.splitLine_V2 = new SplitLine_V();
            this.chkBox = new belbebex.wpos.App.Components.CommonControl.UCCheckBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.BackColor = System.Drawing.Color.FromArgb(188, 193, 199);
            this.splitLine_V1.Location = new System.Drawing.Point(79, 0);
            this.splitLine_V1.Name = "splitLine_V1";
            this.splitLine_V1.Size = new System.Drawing.Size(2, 39);
            this.splitLine_V1.TabIndex = 0;
            this.splitLine_V1.TabStop = false;
            this.splitLine_V1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            // 
            // splitLine_V2
            // 
            this.splitLine_V2.BackColor = System.Drawing.Color.FromArgb(188, 193, 199);
            this.splitLine_V2.Location = new System.Drawing.Point(252, 0);
            this.splitLine_V2.Name = "splitLine_V2";
            this.splitLine_V2.Size = new System.Drawing.Size(2, 39);
            this.splitLine_V2.TabIndex = 1;
            this.splitLine_V2.TabStop = false;
            this.splitLine_V2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            // 
            // chkBox
            // 
            this.chkBox.BackColor = System.Drawing.Color.Transparent;
            this.chkBox.ConerRadius = 24;
            this.chkBox.FillColor = System.Drawing.Color.Transparent;
            this.chkBox.IsAllowShowRect = true;
            this.chkBox.IsChecked = false;
            this.chkBox.IsRadius = false;
            this.chkBox.IsShowRect = false;
            this.chkBox.Location = new System.Drawing.Point(30, 8);
            this.chkBox.MinimumSize = new System.Drawing.Size(22, 22);
            this.chkBox.Name = "chkBox";
            this.chkBox.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.chkBox.RectWidth = 1;
            this.chkBox.Size = new System.Drawing.Size(22, 22);
            this.chkBox.TabIndex = 2;
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.ForeColor = System.Drawing.Color.White;
            this.lblCode.Location = new System.Drawing.Point(101, 8);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(143, 23);
            this.lblCode.TabIndex = 3;
            this.lblCode.Text = "编码";
            this.lblCode.Click += new System.EventHandler(this.lblCode_Click);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(274, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(289, 23);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "区域名称";
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // ChuDaAreaCheckBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ConerRadius = 10;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.chkBox);
            this.Controls.Add(this.splitLine_V2);
            this.Controls.Add(this.splitLine_V1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FillColor = System.Drawing.Color.Transparent;
            this.IsShowRect = true;
            this.Name = "ChuDaAreaCheckBox";
            this.RectColor = System.Drawing.Color.FromArgb(188, 193, 199);
            this.RectWidth = 2;
            this.Size = new System.Drawing.Size(587, 39);
            this.Click += new System.EventHandler(this.ChuDaAreaCheckBox_Click);
            this.ResumeLayout(false);
        }

        private SplitLine_V splitLine_V1;
        private SplitLine_V splitLine_V2;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblName;
        public belbebex.wpos.App.Components.CommonControl.UCCheckBox chkBox;
    }
}
