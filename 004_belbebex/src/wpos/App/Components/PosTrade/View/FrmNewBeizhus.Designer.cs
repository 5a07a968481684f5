namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmNewBeizhus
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
            if (disposing && (components != null))
            {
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
            this.metroPanel3 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPnlDsc = new belbebex.ui.metro.Controls.MetroPanel();
            this.txt = new belbebex.ui.metro.Controls.MetroTextBox();
            this.showSpecPnl = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPnlProm = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroTbPromtionInfo = new belbebex.ui.metro.Controls.MetroTextBox();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOKk = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.metroPanel3.SuspendLayout();
            this.metroPnlDsc.SuspendLayout();
            this.metroPnlProm.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel3.Controls.Add(this.metroPnlDsc);
            this.metroPanel3.Controls.Add(this.showSpecPnl);
            this.metroPanel3.Controls.Add(this.metroPnlProm);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(20, 52);
            this.metroPanel3.Margin = new System.Windows.Forms.Padding(50);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.metroPanel3.Size = new System.Drawing.Size(419, 308);
            this.metroPanel3.TabIndex = 28;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // metroPnlDsc
            // 
            this.metroPnlDsc.Controls.Add(this.txt);
            this.metroPnlDsc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPnlDsc.HorizontalScrollbarBarColor = true;
            this.metroPnlDsc.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlDsc.HorizontalScrollbarSize = 10;
            this.metroPnlDsc.Location = new System.Drawing.Point(0, 47);
            this.metroPnlDsc.Margin = new System.Windows.Forms.Padding(25, 20, 20, 20);
            this.metroPnlDsc.Name = "metroPnlDsc";
            this.metroPnlDsc.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.metroPnlDsc.Size = new System.Drawing.Size(419, 80);
            this.metroPnlDsc.TabIndex = 8;
            this.metroPnlDsc.UseCustomBackColor = true;
            this.metroPnlDsc.VerticalScrollbarBarColor = true;
            this.metroPnlDsc.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlDsc.VerticalScrollbarSize = 10;
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.txt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt.FontSize = belbebex.ui.metro.TextBoxFontSize.Small;
            this.txt.ForeColor = System.Drawing.Color.White;
            this.txt.Lines = new string[0];
            this.txt.Location = new System.Drawing.Point(0, 0);
            this.txt.MaxLength = 32767;
            this.txt.Multiline = true;
            this.txt.Name = "txt";
            this.txt.PasswordChar = '\0';
            this.txt.PromptText = "备注";
            this.txt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt.SelectedText = "";
            this.txt.SelectionLength = 0;
            this.txt.SelectionStart = 0;
            this.txt.Size = new System.Drawing.Size(419, 70);
            this.txt.TabIndex = 4;
            this.txt.UseCustomBackColor = true;
            this.txt.UseCustomForeColor = true;
            this.txt.UseSelectable = true;
            this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // showSpecPnl
            // 
            this.showSpecPnl.AutoScroll = true;
            this.showSpecPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.showSpecPnl.HorizontalScrollbar = true;
            this.showSpecPnl.HorizontalScrollbarBarColor = true;
            this.showSpecPnl.HorizontalScrollbarHighlightOnWheel = false;
            this.showSpecPnl.HorizontalScrollbarSize = 10;
            this.showSpecPnl.Location = new System.Drawing.Point(0, 127);
            this.showSpecPnl.Margin = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.showSpecPnl.Name = "showSpecPnl";
            this.showSpecPnl.Size = new System.Drawing.Size(419, 171);
            this.showSpecPnl.TabIndex = 7;
            this.showSpecPnl.UseCustomBackColor = true;
            this.showSpecPnl.VerticalScrollbar = true;
            this.showSpecPnl.VerticalScrollbarBarColor = true;
            this.showSpecPnl.VerticalScrollbarHighlightOnWheel = false;
            this.showSpecPnl.VerticalScrollbarSize = 10;
            // 
            // metroPnlProm
            // 
            this.metroPnlProm.Controls.Add(this.metroTbPromtionInfo);
            this.metroPnlProm.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPnlProm.HorizontalScrollbarBarColor = true;
            this.metroPnlProm.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlProm.HorizontalScrollbarSize = 10;
            this.metroPnlProm.Location = new System.Drawing.Point(0, 0);
            this.metroPnlProm.Margin = new System.Windows.Forms.Padding(20);
            this.metroPnlProm.Name = "metroPnlProm";
            this.metroPnlProm.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.metroPnlProm.Size = new System.Drawing.Size(419, 47);
            this.metroPnlProm.TabIndex = 3;
            this.metroPnlProm.UseCustomBackColor = true;
            this.metroPnlProm.VerticalScrollbarBarColor = true;
            this.metroPnlProm.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlProm.VerticalScrollbarSize = 10;
            // 
            // metroTbPromtionInfo
            // 
            this.metroTbPromtionInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroTbPromtionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTbPromtionInfo.Enabled = false;
            this.metroTbPromtionInfo.FontSize = belbebex.ui.metro.TextBoxFontSize.Small;
            this.metroTbPromtionInfo.ForeColor = System.Drawing.Color.Black;
            this.metroTbPromtionInfo.Lines = new string[0];
            this.metroTbPromtionInfo.Location = new System.Drawing.Point(0, 0);
            this.metroTbPromtionInfo.MaxLength = 32767;
            this.metroTbPromtionInfo.Multiline = true;
            this.metroTbPromtionInfo.Name = "metroTbPromtionInfo";
            this.metroTbPromtionInfo.PasswordChar = '\0';
            this.metroTbPromtionInfo.PromptText = "促销信息";
            this.metroTbPromtionInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTbPromtionInfo.SelectedText = "";
            this.metroTbPromtionInfo.SelectionLength = 0;
            this.metroTbPromtionInfo.SelectionStart = 0;
            this.metroTbPromtionInfo.Size = new System.Drawing.Size(419, 37);
            this.metroTbPromtionInfo.TabIndex = 5;
            this.metroTbPromtionInfo.UseCustomBackColor = true;
            this.metroTbPromtionInfo.UseSelectable = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOKk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(20, 360);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(419, 71);
            this.newBackGroundPanel3.TabIndex = 27;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(57, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnOKk
            // 
            this.btnOKk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOKk.BackColor = System.Drawing.Color.Transparent;
            this.btnOKk.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版确定按钮默认;
            this.btnOKk.BackgroundImageDown = null;
            this.btnOKk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKk.BackgroundImageUp = null;
            this.btnOKk.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOKk.ForeColor = System.Drawing.Color.White;
            this.btnOKk.IsChecked = false;
            this.btnOKk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOKk.IsShowBottomLine = false;
            this.btnOKk.Location = new System.Drawing.Point(218, 3);
            this.btnOKk.Name = "btnOKk";
            this.btnOKk.Size = new System.Drawing.Size(126, 62);
            this.btnOKk.TabIndex = 27;
            this.btnOKk.Tag = " ";
            this.btnOKk.Text = "确定";
            this.btnOKk.UseCustomBackColor = true;
            this.btnOKk.UseCustomForeColor = true;
            this.btnOKk.UseSelectable = true;
            this.btnOKk.Click += new System.EventHandler(this.BtnOk_Click);
            this.btnOKk.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnOKk.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(20, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(419, 52);
            this.newBackGroundPanel1.TabIndex = 26;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(18, 15);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(46, 24);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "备注";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(419, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewBeizhus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(459, 431);
            this.Controls.Add(this.metroPanel3);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewBeizhus";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewBeizhus";
            this.Load += new System.EventHandler(this.FrmNewBeizhus_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewBeizhus_KeyDown);
            this.metroPanel3.ResumeLayout(false);
            this.metroPnlDsc.ResumeLayout(false);
            this.metroPnlProm.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public belbebex.pos.ui.Controls.ImageButton btnCancel;
        public belbebex.pos.ui.Controls.ImageButton btnOKk;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel3;
        private belbebex.ui.metro.Controls.MetroPanel showSpecPnl;
        private belbebex.ui.metro.Controls.MetroPanel metroPnlProm;
        public belbebex.ui.metro.Controls.MetroTextBox metroTbPromtionInfo;
        private belbebex.ui.metro.Controls.MetroPanel metroPnlDsc;
        public belbebex.ui.metro.Controls.MetroTextBox txt;

    }
}
