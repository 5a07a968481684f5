namespace belbebex.wpos.App.POS.POSMain
{
    partial class FrmCloseMenu
    {
        private System.ComponentModel.IContainer components;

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
            this.newBackGroundPanel1 = new global::belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lbltitile = new global::belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new global::belbebex.pos.ui.Controls.MoveFormLabel();
            this.pnlBtm = new System.Windows.Forms.Panel();
            this.lblYichang = new System.Windows.Forms.Label();
            this.pnlClient = new System.Windows.Forms.Panel();
            this.newBackGroundPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlBtm.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.picClose);
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(440, 58);
            this.newBackGroundPanel1.TabIndex = 54;
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = Properties.Resources.新版结账信息删除;
            this.picClose.Location = new System.Drawing.Point(393, 15);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(30, 30);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClose.TabIndex = 57;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = global::belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(21, 17);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(88, 25);
            this.lbltitile.TabIndex = 11;
            this.lbltitile.Text = "退出提醒";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(440, 58);
            this.moveFormLabel1.TabIndex = 10;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBtm
            // 
            this.pnlBtm.BackColor = System.Drawing.Color.Transparent;
            this.pnlBtm.Controls.Add(this.lblYichang);
            this.pnlBtm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBtm.Location = new System.Drawing.Point(0, 295);
            this.pnlBtm.Name = "pnlBtm";
            this.pnlBtm.Size = new System.Drawing.Size(440, 53);
            this.pnlBtm.TabIndex = 55;
            // 
            // lblYichang
            // 
            this.lblYichang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblYichang.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYichang.ForeColor = System.Drawing.Color.Red;
            this.lblYichang.Location = new System.Drawing.Point(0, 0);
            this.lblYichang.Name = "lblYichang";
            this.lblYichang.Size = new System.Drawing.Size(440, 53);
            this.lblYichang.TabIndex = 0;
            this.lblYichang.Text = "异常单号：";
            this.lblYichang.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlClient
            // 
            this.pnlClient.BackColor = System.Drawing.Color.Transparent;
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(0, 58);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(440, 237);
            this.pnlClient.TabIndex = 56;
            // 
            // FrmCloseMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(440, 348);
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.pnlBtm);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCloseMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmCloseMenu";
            this.Load += new System.EventHandler(this.FrmCloseMenu_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCloseMenu_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlBtm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private global::belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private System.Windows.Forms.PictureBox picClose;
        public global::belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private global::belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private System.Windows.Forms.Panel pnlBtm;
        private System.Windows.Forms.Label lblYichang;
        private System.Windows.Forms.Panel pnlClient;
    }
}
