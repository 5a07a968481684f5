namespace belbebex.wpos.App.Components.PosLogin.View
{
    partial class UCScanLogin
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblAppV = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Controls.Add(this.lblTip);
            this.pnlMain.Controls.Add(this.lblAppV);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(390, 298);
            this.pnlMain.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.picQRCode);
            this.panel1.Location = new System.Drawing.Point(85, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 220);
            this.panel1.TabIndex = 20;
            // 
            // picQRCode
            // 
            this.picQRCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picQRCode.Location = new System.Drawing.Point(2, 2);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(216, 216);
            this.picQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picQRCode.TabIndex = 5;
            this.picQRCode.TabStop = false;
            this.picQRCode.Click += new System.EventHandler(this.picQRCode_Click);
            // 
            // lblTip
            // 
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTip.ForeColor = System.Drawing.Color.Gray;
            this.lblTip.Location = new System.Drawing.Point(0, 0);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(390, 30);
            this.lblTip.TabIndex = 19;
            this.lblTip.Text = "打开门店通APP扫描二维码登录";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAppV
            // 
            this.lblAppV.BackColor = System.Drawing.Color.Transparent;
            this.lblAppV.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAppV.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblAppV.ForeColor = System.Drawing.Color.Gray;
            this.lblAppV.Location = new System.Drawing.Point(0, 259);
            this.lblAppV.Name = "lblAppV";
            this.lblAppV.Size = new System.Drawing.Size(390, 35);
            this.lblAppV.TabIndex = 18;
            this.lblAppV.Text = "仅支持门店通 {0}及以上版本";
            this.lblAppV.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // UCScanLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.Name = "UCScanLogin";
            this.Size = new System.Drawing.Size(390, 298);
            this.Load += new System.EventHandler(this.UCScanLogin_Load);
            this.pnlMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Label lblAppV;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Panel panel1;
    }
}
