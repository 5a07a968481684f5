using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class FrmNewMemberAddLabel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private NewBackGroundPanel newBackGroundPanel1;
        private MoveFormLabel moveFormLabel1;
        private NewBackGroundPanel newBackGroundPanel3;
        public belbebex.pos.ui.Controls.ImageButton btnCancel;
        public belbebex.pos.ui.Controls.ImageButton btnOK;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.ui.metro.Controls.MetroPanel pnlButton;
        private ui.metro.Controls.MetroLabel metroLabel1;
        public pos.ui.UserControls.RadiusTextBoxEx txtName;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButton = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOK = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.pnlButton.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.AutoScroll = true;
            this.pnlButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.pnlButton.Controls.Add(this.txtName);
            this.pnlButton.Controls.Add(this.metroLabel1);
            this.pnlButton.HorizontalScrollbar = true;
            this.pnlButton.HorizontalScrollbarBarColor = true;
            this.pnlButton.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlButton.HorizontalScrollbarSize = 10;
            this.pnlButton.Location = new System.Drawing.Point(23, 55);
            this.pnlButton.Margin = new System.Windows.Forms.Padding(50);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new System.Windows.Forms.Padding(20);
            this.pnlButton.Size = new System.Drawing.Size(335, 93);
            this.pnlButton.TabIndex = 3;
            this.pnlButton.UseCustomBackColor = true;
            this.pnlButton.VerticalScrollbar = true;
            this.pnlButton.VerticalScrollbarBarColor = true;
            this.pnlButton.VerticalScrollbarHighlightOnWheel = false;
            this.pnlButton.VerticalScrollbarSize = 10;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.ConerRadius = 10;
            this.txtName.DecimalPlaces = 2;
            this.txtName.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtName.IconText = null;
            this.txtName.IsAllowShowRect = true;
            this.txtName.IsNegatice = false;
            this.txtName.IsRadius = true;
            this.txtName.IsShowIcon = false;
            this.txtName.IsShowRect = true;
            this.txtName.IsThemeTxt = true;
            this.txtName.Location = new System.Drawing.Point(94, 30);
            this.txtName.Margin = new System.Windows.Forms.Padding(4);
            this.txtName.MaxLength = 32767;
            this.txtName.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtName.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(7);
            this.txtName.PasswordChar = '\0';
            this.txtName.PromptColor = System.Drawing.Color.Gray;
            this.txtName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.PromptText = "";
            this.txtName.ReadOnly = false;
            this.txtName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtName.RectWidth = 1;
            this.txtName.SelectionStart = 0;
            this.txtName.Size = new System.Drawing.Size(214, 35);
            this.txtName.TabIndex = 3;
            this.txtName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.txtName.TxtContent = "";
            this.txtName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Medium;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.LabelTitle;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(6, 30);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(83, 32);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "标签名：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOK);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 169);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(382, 71);
            this.newBackGroundPanel3.TabIndex = 43;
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
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Medium;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(41, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(123, 62);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版确定按钮默认;
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(208, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(123, 62);
            this.btnOK.TabIndex = 6;
            this.btnOK.Tag = " ";
            this.btnOK.Text = "确定";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnOK.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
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
            this.newBackGroundPanel1.Size = new System.Drawing.Size(382, 53);
            this.newBackGroundPanel1.TabIndex = 26;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Medium;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(88, 25);
            this.lbltitile.TabIndex = 4;
            this.lbltitile.Text = "增加标签";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(382, 53);
            this.moveFormLabel1.TabIndex = 5;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewMemberAddLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(382, 240);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmNewMemberAddLabel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewMemberAddLabel";
            this.Load += new System.EventHandler(this.FrmNewMemberAddLabel_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewMemberAddLabel_KeyDown);
            this.pnlButton.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
