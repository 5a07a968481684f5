namespace belbebex.wpos.App.Components.PosMain
{
    partial class NewTopControView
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
            this.newBackGroundPanel2 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.labYun = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.labWifi = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnExchange = new belbebex.pos.ui.Controls.BtnExchange();
            this.labIsOnline = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel2.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel2
            // 
            this.newBackGroundPanel2.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel2.Controls.Add(this.labYun);
            this.newBackGroundPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel2.Location = new System.Drawing.Point(0, 50);
            this.newBackGroundPanel2.Name = "newBackGroundPanel2";
            this.newBackGroundPanel2.Size = new System.Drawing.Size(265, 50);
            this.newBackGroundPanel2.TabIndex = 1;
            // 
            // labYun
            // 
            this.labYun.BackColor = System.Drawing.Color.Transparent;
            this.labYun.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labYun.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labYun.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labYun.ForeColor = System.Drawing.Color.White;
            this.labYun.Location = new System.Drawing.Point(3, 6);
            this.labYun.Name = "labYun";
            this.labYun.Size = new System.Drawing.Size(259, 37);
            this.labYun.TabIndex = 0;
            this.labYun.Text = "秤体";
            this.labYun.UseCustomBackColor = true;
            this.labYun.UseCustomForeColor = true;
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.Controls.Add(this.labWifi);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(265, 50);
            this.newBackGroundPanel1.TabIndex = 0;
            // 
            // labWifi
            // 
            this.labWifi.BackColor = System.Drawing.Color.Transparent;
            this.labWifi.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labWifi.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labWifi.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labWifi.ForeColor = System.Drawing.Color.White;
            this.labWifi.Location = new System.Drawing.Point(2, 6);
            this.labWifi.Name = "labWifi";
            this.labWifi.Size = new System.Drawing.Size(260, 38);
            this.labWifi.TabIndex = 0;
            this.labWifi.Text = "打印机";
            this.labWifi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labWifi.UseCustomBackColor = true;
            this.labWifi.UseCustomForeColor = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.Controls.Add(this.btnExchange);
            this.newBackGroundPanel3.Controls.Add(this.labIsOnline);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 100);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(265, 50);
            this.newBackGroundPanel3.TabIndex = 0;
            // 
            // btnExchange
            // 
            this.btnExchange.BackColorDefault = System.Drawing.Color.FromArgb(140, 149, 159);
            this.btnExchange.BackColorSelected = System.Drawing.Color.FromArgb(50, 218, 215);
            this.btnExchange.BorderColor = System.Drawing.Color.FromArgb(140, 149, 159);
            this.btnExchange.BorderWidth = 1;
            this.btnExchange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExchange.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnExchange.ForeColor = System.Drawing.Color.White;
            this.btnExchange.ForeColorSelected = System.Drawing.Color.White;
            this.btnExchange.IsApplyTheme = false;
            this.btnExchange.IsShowArc = true;
            this.btnExchange.IsShowBorder = false;
            this.btnExchange.LeftSelected = true;
            this.btnExchange.LeftText = "离线";
            this.btnExchange.Location = new System.Drawing.Point(87, 10);
            this.btnExchange.Name = "btnExchange";
            this.btnExchange.RadiusWidth = 25;
            this.btnExchange.RightText = "在线";
            this.btnExchange.RightSelected = false;
            this.btnExchange.SelectedBtn = belbebex.pos.ui.Controls.SelectedBtnEnum.Left;
            this.btnExchange.Size = new System.Drawing.Size(100, 30);
            this.btnExchange.TabIndex = 15;
            this.btnExchange.Text = "btnExchange1";
            this.btnExchange.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnExchange.SelectedChangedEvent += new System.EventHandler(this.btnExchange_SelectedChangedEvent);
            // 
            // labIsOnline
            // 
            this.labIsOnline.BackColor = System.Drawing.Color.Transparent;
            this.labIsOnline.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labIsOnline.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labIsOnline.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labIsOnline.ForeColor = System.Drawing.Color.White;
            this.labIsOnline.Location = new System.Drawing.Point(4, 13);
            this.labIsOnline.Name = "labIsOnline";
            this.labIsOnline.Size = new System.Drawing.Size(77, 20);
            this.labIsOnline.TabIndex = 1;
            this.labIsOnline.Text = "网络连接";
            this.labIsOnline.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labIsOnline.UseCustomBackColor = true;
            this.labIsOnline.UseCustomForeColor = true;
            // 
            // NewTopControView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(265, 150);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel2);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NewTopControView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NewTopControView";
            this.Deactivate += new System.EventHandler(this.NewTopControView_Deactivate);
            this.Load += new System.EventHandler(this.NewTopControView_Load);
            this.newBackGroundPanel2.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel2;
        public belbebex.ui.metro.Controls.MetroLabel labWifi;
        public belbebex.ui.metro.Controls.MetroLabel labYun;
        public belbebex.ui.metro.Controls.MetroLabel labIsOnline;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public belbebex.pos.ui.Controls.BtnExchange btnExchange;
    }
}
