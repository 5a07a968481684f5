using belbebex.ui.metro.Controls;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class SchemeToPrinter
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.pnlBtm = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnOK = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSchemeSet = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.newBackGroundPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlBtm.SuspendLayout();
            this.pnlMain.SuspendLayout();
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
            this.newBackGroundPanel1.Size = new System.Drawing.Size(918, 52);
            this.newBackGroundPanel1.TabIndex = 53;
            // 
            // picClose
            // 
            this.picClose.Image = global::Properties.Resources.新版结账信息删除;
            this.picClose.Location = new System.Drawing.Point(864, 15);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(30, 30);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClose.TabIndex = 57;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.PicClose_Click);
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(29, 17);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(183, 25);
            this.lbltitile.TabIndex = 11;
            this.lbltitile.Text = "设置打印机关联方案";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(918, 52);
            this.moveFormLabel1.TabIndex = 10;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBtm
            // 
            this.pnlBtm.BackColor = System.Drawing.Color.Transparent;
            this.pnlBtm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBtm.Controls.Add(this.btnOK);
            this.pnlBtm.Controls.Add(this.btnSchemeSet);
            this.pnlBtm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBtm.Location = new System.Drawing.Point(0, 568);
            this.pnlBtm.Name = "pnlBtm";
            this.pnlBtm.Size = new System.Drawing.Size(918, 74);
            this.pnlBtm.TabIndex = 54;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOK.BtnText = "完成";
            this.btnOK.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnOK.ConerRadius = 10;
            this.btnOK.CtlName = null;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(24, 144, 255);
            this.btnOK.ImgBtn_TransFillColor = true;
            this.btnOK.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.IsAllowCheckd = false;
            this.btnOK.IsAllowShowRect = false;
            this.btnOK.IsChecked = false;
            this.btnOK.IsChecked_Tips = false;
            this.btnOK.IsClickCancel = false;
            this.btnOK.IsRadioButton = false;
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = false;
            this.btnOK.IsShowTips = false;
            this.btnOK.IsThemeButton = false;
            this.btnOK.Location = new System.Drawing.Point(321, 3);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.RadioButtonGroup = "";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(180, 52);
            this.btnOK.TabIndex = 37;
            this.btnOK.TabStop = false;
            this.btnOK.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BLUE;
            this.btnOK.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOK.TipsForeColor = System.Drawing.Color.White;
            this.btnOK.TipsText = "";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnSchemeSet
            // 
            this.btnSchemeSet.BackColor = System.Drawing.Color.Transparent;
            this.btnSchemeSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSchemeSet.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSchemeSet.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSchemeSet.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnSchemeSet.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSchemeSet.BtnText = "方案管理";
            this.btnSchemeSet.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSchemeSet.ConerRadius = 10;
            this.btnSchemeSet.CtlName = null;
            this.btnSchemeSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSchemeSet.FillColor = System.Drawing.Color.White;
            this.btnSchemeSet.ImgBtn_TransFillColor = true;
            this.btnSchemeSet.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSchemeSet.IsAllowCheckd = false;
            this.btnSchemeSet.IsAllowShowRect = false;
            this.btnSchemeSet.IsChecked = false;
            this.btnSchemeSet.IsChecked_Tips = false;
            this.btnSchemeSet.IsClickCancel = false;
            this.btnSchemeSet.IsRadioButton = false;
            this.btnSchemeSet.IsRadius = true;
            this.btnSchemeSet.IsShowRect = false;
            this.btnSchemeSet.IsShowTips = false;
            this.btnSchemeSet.IsThemeButton = false;
            this.btnSchemeSet.Location = new System.Drawing.Point(101, 3);
            this.btnSchemeSet.Margin = new System.Windows.Forms.Padding(0);
            this.btnSchemeSet.Name = "btnSchemeSet";
            this.btnSchemeSet.RadioButtonGroup = "";
            this.btnSchemeSet.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSchemeSet.RectWidth = 1;
            this.btnSchemeSet.Size = new System.Drawing.Size(180, 52);
            this.btnSchemeSet.TabIndex = 36;
            this.btnSchemeSet.TabStop = false;
            this.btnSchemeSet.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BLUE;
            this.btnSchemeSet.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSchemeSet.TipsForeColor = System.Drawing.Color.White;
            this.btnSchemeSet.TipsText = "";
            this.btnSchemeSet.BtnClick += new System.EventHandler(this.btnSchemeSet_BtnClick);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.pnlMain.Controls.Add(this.lblTip);
            this.pnlMain.Location = new System.Drawing.Point(20, 58);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(878, 505);
            this.pnlMain.TabIndex = 55;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTip.Location = new System.Drawing.Point(219, 221);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(458, 21);
            this.lblTip.TabIndex = 6;
            this.lblTip.Tag = "themeColor";
            this.lblTip.Text = "当前无可用打印方案，请使用方案管理功能添加或调整打印方案";
            this.lblTip.Visible = false;
            // 
            // SchemeToPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.BackgroundImage = global::Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(918, 642);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBtm);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SchemeToPrinter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加打印机";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SchemeToPrinter_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlBtm.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private NewBackGroundPanel newBackGroundPanel1;
        public MetroLabel lbltitile;
        private MoveFormLabel moveFormLabel1;
        private NewBackGroundPanel pnlBtm;
        private System.Windows.Forms.Panel pnlMain;
        public BtnEx btnSchemeSet;
        public BtnEx btnOK;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTip;
    }
}
