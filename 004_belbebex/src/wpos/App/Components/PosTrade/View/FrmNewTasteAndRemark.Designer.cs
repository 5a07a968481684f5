namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmNewTasteAndRemark
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel2 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.pgPnlfill = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnAlltastedisplay = new belbebex.pos.ui.Controls.ImageButton();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.nbpnoprice = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.nbpPrice = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.npanlTastegroup = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOk = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.labTitle = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.pgPnlfill.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Quick;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(15, 474);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(88, 25);
            this.metroLabel1.TabIndex = 115;
            this.metroLabel1.Text = "已选中：";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // newBackGroundPanel2
            // 
            this.newBackGroundPanel2.AutoScroll = true;
            this.newBackGroundPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.newBackGroundPanel2.Location = new System.Drawing.Point(12, 501);
            this.newBackGroundPanel2.Name = "newBackGroundPanel2";
            this.newBackGroundPanel2.Size = new System.Drawing.Size(984, 153);
            this.newBackGroundPanel2.TabIndex = 114;
            // 
            // pgPnlfill
            // 
            this.pgPnlfill.AutoScroll = true;
            this.pgPnlfill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.pgPnlfill.Controls.Add(this.btnAlltastedisplay);
            this.pgPnlfill.Controls.Add(this.metroLabel2);
            this.pgPnlfill.Controls.Add(this.nbpnoprice);
            this.pgPnlfill.Controls.Add(this.nbpPrice);
            this.pgPnlfill.Controls.Add(this.npanlTastegroup);
            this.pgPnlfill.Controls.Add(this.metroLabel3);
            this.pgPnlfill.Location = new System.Drawing.Point(15, 63);
            this.pgPnlfill.Name = "pgPnlfill";
            this.pgPnlfill.Size = new System.Drawing.Size(981, 408);
            this.pgPnlfill.TabIndex = 113;
            // 
            // btnAlltastedisplay
            // 
            this.btnAlltastedisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(89)))));
            this.btnAlltastedisplay.BackgroundImageDown = null;
            this.btnAlltastedisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAlltastedisplay.BackgroundImageUp = null;
            this.btnAlltastedisplay.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnAlltastedisplay.FontSize = belbebex.ui.metro.ButtonFontSize.Big;
            this.btnAlltastedisplay.FontWeight = belbebex.ui.metro.ButtonFontShape.Quick;
            this.btnAlltastedisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.btnAlltastedisplay.IsChecked = false;
            this.btnAlltastedisplay.IsNewButton = true;
            this.btnAlltastedisplay.IsShowBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAlltastedisplay.IsShowBottomLine = false;
            this.btnAlltastedisplay.Location = new System.Drawing.Point(3, 5);
            this.btnAlltastedisplay.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnAlltastedisplay.Name = "btnAlltastedisplay";
            this.btnAlltastedisplay.Size = new System.Drawing.Size(154, 52);
            this.btnAlltastedisplay.TabIndex = 155;
            this.btnAlltastedisplay.Text = "全部口味展示";
            this.btnAlltastedisplay.Theme = belbebex.ui.metro.MetroThemeStyle.Light;
            this.btnAlltastedisplay.UseCustomBackColor = true;
            this.btnAlltastedisplay.UseCustomForeColor = true;
            this.btnAlltastedisplay.UseCustomMouseDownForeColor = true;
            this.btnAlltastedisplay.UseVisualStyleBackColor = false;
            this.btnAlltastedisplay.MouseEnter += new System.EventHandler(this.Btn_AllMouseMove);
            this.btnAlltastedisplay.MouseLeave += new System.EventHandler(this.Btn_AllMouseLeave);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Quick;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(165, 6);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(69, 25);
            this.metroLabel2.TabIndex = 117;
            this.metroLabel2.Text = "加价：";
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // nbpnoprice
            // 
            this.nbpnoprice.AutoScroll = true;
            this.nbpnoprice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.nbpnoprice.Location = new System.Drawing.Point(231, 206);
            this.nbpnoprice.Name = "nbpnoprice";
            this.nbpnoprice.Size = new System.Drawing.Size(742, 200);
            this.nbpnoprice.TabIndex = 116;
            // 
            // nbpPrice
            // 
            this.nbpPrice.AutoScroll = true;
            this.nbpPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.nbpPrice.Location = new System.Drawing.Point(231, 1);
            this.nbpPrice.Name = "nbpPrice";
            this.nbpPrice.Size = new System.Drawing.Size(742, 200);
            this.nbpPrice.TabIndex = 115;
            // 
            // npanlTastegroup
            // 
            this.npanlTastegroup.AutoScroll = true;
            this.npanlTastegroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.npanlTastegroup.Location = new System.Drawing.Point(3, 63);
            this.npanlTastegroup.Name = "npanlTastegroup";
            this.npanlTastegroup.Size = new System.Drawing.Size(168, 342);
            this.npanlTastegroup.TabIndex = 116;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Quick;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(182, 208);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(50, 50);
            this.metroLabel3.TabIndex = 118;
            this.metroLabel3.Text = "不加\r\n价：";
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 644);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(1024, 86);
            this.newBackGroundPanel3.TabIndex = 112;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Quick;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(316, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "清空全部";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版确定按钮默认;
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOk.FontWeight = belbebex.ui.metro.ButtonFontShape.Quick;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(568, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(117, 62);
            this.btnOk.TabIndex = 27;
            this.btnOk.Tag = " ";
            this.btnOk.Text = "确定";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnSure_Click);
            this.btnOk.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnOk.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.labTitle);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(1024, 96);
            this.newBackGroundPanel1.TabIndex = 1;
            // 
            // lbltitile
            // 
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Quick;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(658, 25);
            this.lbltitile.TabIndex = 21;
            this.lbltitile.Text = "单品备注";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // labTitle
            // 
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTitle.Font = new System.Drawing.Font("新宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(1024, 96);
            this.labTitle.TabIndex = 0;
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewTasteAndRemark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 730);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.newBackGroundPanel2);
            this.Controls.Add(this.pgPnlfill);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewTasteAndRemark";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewTasteAndRemark";
            this.Load += new System.EventHandler(this.FrmNewTeasAndRemark_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTeasAndRemark_KeyDown);
            this.pgPnlfill.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.MoveFormLabel labTitle;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public belbebex.pos.ui.Controls.ImageButton btnOk;
        public belbebex.pos.ui.Controls.NewBackGroundPanel pgPnlfill;
        public belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel2;
        public belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        public belbebex.pos.ui.Controls.NewBackGroundPanel nbpnoprice;
        public belbebex.pos.ui.Controls.NewBackGroundPanel nbpPrice;
        public belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        public belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        public belbebex.pos.ui.Controls.ImageButton btnCancel;
        public belbebex.pos.ui.Controls.NewBackGroundPanel npanlTastegroup;
        public belbebex.pos.ui.Controls.ImageButton btnAlltastedisplay;
    }
}
