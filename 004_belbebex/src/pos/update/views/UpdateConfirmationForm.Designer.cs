namespace belbebex.pos.update.views
{
    partial class UpdateConfirmationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateConfirmationForm));
            this.lableX3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlMain = new belbebex.ui.metro.Controls.MetroPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lableX3
            // 
            this.lableX3.AutoSize = true;
            this.lableX3.BackColor = System.Drawing.Color.Transparent;
            this.lableX3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lableX3.FontSize = belbebex.ui.metro.LabelFontSize.ExtraLarge;
            this.lableX3.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lableX3.ForeColor = System.Drawing.Color.White;
            this.lableX3.Location = new System.Drawing.Point(152, 110);
            this.lableX3.Name = "lableX3";
            this.lableX3.Size = new System.Drawing.Size(110, 31);
            this.lableX3.TabIndex = 17;
            this.lableX3.Text = "系统升级";
            this.lableX3.UseCustomBackColor = true;
            this.lableX3.UseCustomForeColor = true;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.pnlMain.HorizontalScrollbarBarColor = true;
            this.pnlMain.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlMain.HorizontalScrollbarSize = 10;
            this.pnlMain.Location = new System.Drawing.Point(37, 169);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(621, 238);
            this.pnlMain.TabIndex = 18;
            this.pnlMain.UseCustomBackColor = true;
            this.pnlMain.VerticalScrollbarBarColor = true;
            this.pnlMain.VerticalScrollbarHighlightOnWheel = false;
            this.pnlMain.VerticalScrollbarSize = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(31, 419);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 33);
            this.label1.TabIndex = 19;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = Properties.Resources.升级软件;
            this.pictureBox1.Location = new System.Drawing.Point(37, 80);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(91, 88);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(686, 72);
            this.newBackGroundPanel1.TabIndex = 94;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(82, 24);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "系统升级";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(686, 72);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UpdateConfirmationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(686, 461);
            this.ControlBox = false;
            this.Controls.Add(this.newBackGroundPanel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lableX3);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "UpdateConfirmationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.LiveUpdateStatusForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private belbebex.ui.metro.Controls.MetroLabel lableX3;
        private belbebex.ui.metro.Controls.MetroPanel pnlMain;
        public System.Windows.Forms.Label label1;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
    }
}
