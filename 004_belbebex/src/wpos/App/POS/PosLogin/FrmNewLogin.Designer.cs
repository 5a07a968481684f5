namespace belbebex.wpos.App.POS.PosLogin
{
    partial class FrmNewLogin
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmNewLogin));
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlFill = new belbebex.ui.metro.Controls.MetroPanel();
            this.newLoginView1 = new belbebex.wpos.App.Components.PosLogin.View.NewloginView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.keyBoardAll1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.pnlBtm = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblVersion = new belbebex.ui.metro.Controls.MetroLink();
            this.metroLink1 = new belbebex.ui.metro.Controls.MetroLink();
            this.lblAddress = new System.Windows.Forms.Label();
            this.pnlShouQianBa = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlCenter = new belbebex.pos.ui.UserControls.ControlBase();
            this.ucLoginShouQianBa1 = new belbebex.wpos.App.Components.PosLogin.View.UCLoginShouQianBa();
            this.metroPanel1.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBtm.SuspendLayout();
            this.pnlShouQianBa.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.Controls.Add(this.pnlFill);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(1024, 768);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // pnlFill
            // 
            this.pnlFill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlFill.Controls.Add(this.newLoginView1);
            this.pnlFill.Controls.Add(this.panel1);
            this.pnlFill.Controls.Add(this.pnlBtm);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.HorizontalScrollbarBarColor = true;
            this.pnlFill.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlFill.HorizontalScrollbarSize = 10;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1024, 768);
            this.pnlFill.TabIndex = 4;
            this.pnlFill.UseCustomBackColor = true;
            this.pnlFill.VerticalScrollbarBarColor = true;
            this.pnlFill.VerticalScrollbarHighlightOnWheel = false;
            this.pnlFill.VerticalScrollbarSize = 10;
            // 
            // newLoginView1
            // 
            this.newLoginView1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (244)))),
                ((int) (((byte) (245)))), ((int) (((byte) (248)))));
            this.newLoginView1.BtnSubmitEnabled = true;
            this.newLoginView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newLoginView1.IsPosRegistered = false;
            this.newLoginView1.Location = new System.Drawing.Point(0, 0);
            this.newLoginView1.Name = "newLoginView1";
            this.newLoginView1.Size = new System.Drawing.Size(1024, 481);
            this.newLoginView1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.keyBoardAll1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 481);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 256);
            this.panel1.TabIndex = 3;
            // 
            // keyBoardAll1
            // 
            this.keyBoardAll1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (35)))),
                ((int) (((byte) (41)))), ((int) (((byte) (57)))));
            this.keyBoardAll1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardAll1.ForeColor = System.Drawing.Color.White;
            this.keyBoardAll1.IsAllowFoldUp = true;
            this.keyBoardAll1.IsSearch = false;
            this.keyBoardAll1.LblFoldupEnale = true;
            this.keyBoardAll1.Location = new System.Drawing.Point(0, 0);
            this.keyBoardAll1.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAll1.Name = "keyBoardAll1";
            this.keyBoardAll1.Size = new System.Drawing.Size(1024, 256);
            this.keyBoardAll1.TabIndex = 0;
            this.keyBoardAll1.ThemeColor =
                ((belbebex.pos.ui.ThemeColorEnum) (belbebex.pos.ui.ThemeColorEnum.ThemeColorWhite));
            this.keyBoardAll1.UnCodeGoods = "无码商品";
            // 
            // pnlBtm
            // 
            this.pnlBtm.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (35)))),
                ((int) (((byte) (41)))), ((int) (((byte) (57)))));
            this.pnlBtm.Controls.Add(this.label1);
            this.pnlBtm.Controls.Add(this.lblVersion);
            this.pnlBtm.Controls.Add(this.metroLink1);
            this.pnlBtm.Controls.Add(this.lblAddress);
            this.pnlBtm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBtm.Location = new System.Drawing.Point(0, 737);
            this.pnlBtm.Name = "pnlBtm";
            this.pnlBtm.Size = new System.Drawing.Size(1024, 31);
            this.pnlBtm.TabIndex = 89;
            // 
            // label1
            // 
            this.label1.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (135)))),
                ((int) (((byte) (146)))), ((int) (((byte) (159)))));
            this.label1.Location = new System.Drawing.Point(817, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 20);
            this.label1.TabIndex = 87;
            this.label1.Text = "设备号:";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.FontShape = belbebex.ui.metro.LinkFontShape.Bold;
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (135)))),
                ((int) (((byte) (146)))), ((int) (((byte) (159)))));
            this.lblVersion.Location = new System.Drawing.Point(3, 3);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(113, 23);
            this.lblVersion.TabIndex = 85;
            this.lblVersion.Text = "Ver.3.0.0.0";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblVersion.UseCustomBackColor = true;
            this.lblVersion.UseCustomForeColor = true;
            this.lblVersion.UseSelectable = true;
            // 
            // metroLink1
            // 
            this.metroLink1.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.metroLink1.BackColor = System.Drawing.Color.Transparent;
            this.metroLink1.FontShape = belbebex.ui.metro.LinkFontShape.Bold;
            this.metroLink1.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (135)))),
                ((int) (((byte) (146)))), ((int) (((byte) (159)))));
            this.metroLink1.Location = new System.Drawing.Point(198, 3);
            this.metroLink1.Name = "metroLink1";
            this.metroLink1.Size = new System.Drawing.Size(326, 23);
            this.metroLink1.TabIndex = 86;
            this.metroLink1.Text = "Copyright  2015-2024 Example Corp.";
            this.metroLink1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.metroLink1.UseCustomBackColor = true;
            this.metroLink1.UseCustomForeColor = true;
            this.metroLink1.UseSelectable = true;
            // 
            // lblAddress
            // 
            this.lblAddress.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblAddress.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (135)))),
                ((int) (((byte) (146)))), ((int) (((byte) (159)))));
            this.lblAddress.Location = new System.Drawing.Point(873, 6);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(0, 20);
            this.lblAddress.TabIndex = 64;
            // 
            // pnlShouQianBa
            // 
            this.pnlShouQianBa.BackgroundImage = global::Properties.Resources.收钱吧登录页背景图;
            this.pnlShouQianBa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlShouQianBa.Controls.Add(this.pnlCenter);
            this.pnlShouQianBa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShouQianBa.HorizontalScrollbarBarColor = true;
            this.pnlShouQianBa.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlShouQianBa.HorizontalScrollbarSize = 10;
            this.pnlShouQianBa.Location = new System.Drawing.Point(0, 0);
            this.pnlShouQianBa.Name = "pnlShouQianBa";
            this.pnlShouQianBa.Size = new System.Drawing.Size(1024, 768);
            this.pnlShouQianBa.TabIndex = 5;
            this.pnlShouQianBa.UseCustomBackColor = true;
            this.pnlShouQianBa.VerticalScrollbarBarColor = true;
            this.pnlShouQianBa.VerticalScrollbarHighlightOnWheel = false;
            this.pnlShouQianBa.VerticalScrollbarSize = 10;
            // 
            // pnlCenter
            // 
            this.pnlCenter.BackColor = System.Drawing.Color.Transparent;
            this.pnlCenter.ConerRadius = 12;
            this.pnlCenter.Controls.Add(this.ucLoginShouQianBa1);
            this.pnlCenter.FillColor = System.Drawing.Color.White;
            this.pnlCenter.IsAllowShowRect = true;
            this.pnlCenter.IsRadius = true;
            this.pnlCenter.IsShowRect = false;
            this.pnlCenter.Location = new System.Drawing.Point(164, 181);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.RectColor = System.Drawing.Color.FromArgb(((int) (((byte) (56)))),
                ((int) (((byte) (206)))), ((int) (((byte) (203)))));
            this.pnlCenter.RectWidth = 1;
            this.pnlCenter.Size = new System.Drawing.Size(696, 454);
            this.pnlCenter.TabIndex = 56;
            // 
            // ucLoginShouQianBa1
            // 
            this.ucLoginShouQianBa1.BackColor = System.Drawing.Color.Transparent;
            this.ucLoginShouQianBa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLoginShouQianBa1.Location = new System.Drawing.Point(0, 0);
            this.ucLoginShouQianBa1.Name = "ucLoginShouQianBa1";
            this.ucLoginShouQianBa1.Size = new System.Drawing.Size(696, 454);
            this.ucLoginShouQianBa1.TabIndex = 0;
            // 
            // FrmNewLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlShouQianBa);
            this.Controls.Add(this.metroPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmNewLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.FrmNewLogin_Shown);
            this.metroPanel1.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlBtm.ResumeLayout(false);
            this.pnlBtm.PerformLayout();
            this.pnlShouQianBa.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private belbebex.ui.metro.Controls.MetroPanel pnlFill;
        private belbebex.wpos.App.Components.PosLogin.View.NewloginView newLoginView1;
        private System.Windows.Forms.Panel panel1;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll keyBoardAll1;
        private belbebex.wpos.App.Components.PosLogin.View.NewShowQRCode newShowQRCode1;
        private belbebex.ui.metro.Controls.MetroPanel pnlShouQianBa;
        private belbebex.wpos.App.Components.PosLogin.View.UCLoginShouQianBa ucLoginShouQianBa1;
        private belbebex.pos.ui.UserControls.ControlBase pnlCenter;
        private System.Windows.Forms.Panel pnlBtm;
        private System.Windows.Forms.Label label1;
        private belbebex.ui.metro.Controls.MetroLink lblVersion;
        private belbebex.ui.metro.Controls.MetroLink metroLink1;
        private System.Windows.Forms.Label lblAddress;
    }
}
