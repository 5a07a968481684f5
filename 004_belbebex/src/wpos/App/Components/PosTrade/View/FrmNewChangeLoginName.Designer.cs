namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmNewChangeLoginName
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtname = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labLoginName = new belbebex.ui.metro.Controls.MetroLabel();
            this.labLoginNumber = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOk = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.metroPanel2.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroPanel2.Controls.Add(this.txtname);
            this.metroPanel2.Controls.Add(this.labLoginName);
            this.metroPanel2.Controls.Add(this.labLoginNumber);
            this.metroPanel2.Controls.Add(this.metroLabel3);
            this.metroPanel2.Controls.Add(this.metroLabel2);
            this.metroPanel2.Controls.Add(this.metroLabel1);
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(23, 50);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(390, 172);
            this.metroPanel2.TabIndex = 112;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // txtname
            // 
            this.txtname.BackColor = System.Drawing.Color.Transparent;
            this.txtname.ConerRadius = 10;
            this.txtname.DecimalPlaces = 2;
            this.txtname.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtname.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtname.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtname.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtname.IconText = null;
            this.txtname.IsAllowShowRect = true;
            this.txtname.IsNegatice = false;
            this.txtname.IsRadius = true;
            this.txtname.IsShowIcon = false;
            this.txtname.IsShowRect = true;
            this.txtname.IsThemeTxt = true;
            this.txtname.Location = new System.Drawing.Point(125, 102);
            this.txtname.Margin = new System.Windows.Forms.Padding(4);
            this.txtname.MaxLength = 32767;
            this.txtname.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtname.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtname.Name = "txtname";
            this.txtname.Padding = new System.Windows.Forms.Padding(7);
            this.txtname.PasswordChar = '\0';
            this.txtname.PromptColor = System.Drawing.Color.Gray;
            this.txtname.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtname.PromptText = "";
            this.txtname.ReadOnly = false;
            this.txtname.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtname.RectWidth = 1;
            this.txtname.SelectionStart = 0;
            this.txtname.Size = new System.Drawing.Size(195, 35);
            this.txtname.TabIndex = 1;
            this.txtname.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtname.TxtContent = "";
            this.txtname.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtname.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtname.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // labLoginName
            // 
            this.labLoginName.BackColor = System.Drawing.Color.Transparent;
            this.labLoginName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labLoginName.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labLoginName.ForeColor = System.Drawing.Color.White;
            this.labLoginName.Location = new System.Drawing.Point(143, 58);
            this.labLoginName.Name = "labLoginName";
            this.labLoginName.Size = new System.Drawing.Size(237, 24);
            this.labLoginName.TabIndex = 115;
            this.labLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labLoginName.UseCustomBackColor = true;
            this.labLoginName.UseCustomForeColor = true;
            // 
            // labLoginNumber
            // 
            this.labLoginNumber.BackColor = System.Drawing.Color.Transparent;
            this.labLoginNumber.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labLoginNumber.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labLoginNumber.ForeColor = System.Drawing.Color.White;
            this.labLoginNumber.Location = new System.Drawing.Point(144, 15);
            this.labLoginNumber.Name = "labLoginNumber";
            this.labLoginNumber.Size = new System.Drawing.Size(237, 24);
            this.labLoginNumber.TabIndex = 114;
            this.labLoginNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labLoginNumber.UseCustomBackColor = true;
            this.labLoginNumber.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(13, 104);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(111, 24);
            this.metroLabel3.TabIndex = 113;
            this.metroLabel3.Text = "修改姓名：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(13, 57);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(111, 24);
            this.metroLabel2.TabIndex = 112;
            this.metroLabel2.Text = "姓名：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(11, 17);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(111, 24);
            this.metroLabel1.TabIndex = 111;
            this.metroLabel1.Text = "工号：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 234);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(436, 86);
            this.newBackGroundPanel3.TabIndex = 111;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(86, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版确定按钮默认;
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOk.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(225, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(117, 62);
            this.btnOk.TabIndex = 27;
            this.btnOk.Tag = " ";
            this.btnOk.Text = "确定";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            this.btnOk.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnOk.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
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
            this.newBackGroundPanel1.Size = new System.Drawing.Size(436, 52);
            this.newBackGroundPanel1.TabIndex = 26;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(18, 15);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(88, 25);
            this.lbltitile.TabIndex = 21;
            this.lbltitile.Text = "修改姓名";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(436, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewChangeLoginName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(436, 320);
            this.Controls.Add(this.metroPanel2);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewChangeLoginName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewChangeLoginName";
            this.Load += new System.EventHandler(this.FrmNewChangeLoginName_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewChangeLoginName_KeyDown);
            this.metroPanel2.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public belbebex.pos.ui.Controls.ImageButton btnCancel;
        public belbebex.pos.ui.Controls.ImageButton btnOk;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel2;
        private belbebex.ui.metro.Controls.MetroLabel labLoginName;
        private belbebex.ui.metro.Controls.MetroLabel labLoginNumber;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtname;
    }
}
