namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmNewChangePwd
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

        private void InitializeComponent()
        {
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtpwdSencond = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtNewPwd = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtOldPwd = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.metroPanel1.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.metroPanel1.Controls.Add(this.txtpwdSencond);
            this.metroPanel1.Controls.Add(this.txtNewPwd);
            this.metroPanel1.Controls.Add(this.txtOldPwd);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(23, 55);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.metroPanel1.Size = new System.Drawing.Size(352, 187);
            this.metroPanel1.TabIndex = 28;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // txtpwdSencond
            // 
            this.txtpwdSencond.BackColor = System.Drawing.Color.Transparent;
            this.txtpwdSencond.ConerRadius = 10;
            this.txtpwdSencond.DecimalPlaces = 2;
            this.txtpwdSencond.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtpwdSencond.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtpwdSencond.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtpwdSencond.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtpwdSencond.IconText = null;
            this.txtpwdSencond.IsAllowShowRect = true;
            this.txtpwdSencond.IsNegatice = false;
            this.txtpwdSencond.IsRadius = true;
            this.txtpwdSencond.IsShowIcon = false;
            this.txtpwdSencond.IsShowRect = true;
            this.txtpwdSencond.IsThemeTxt = true;
            this.txtpwdSencond.Location = new System.Drawing.Point(119, 138);
            this.txtpwdSencond.Margin = new System.Windows.Forms.Padding(4);
            this.txtpwdSencond.MaxLength = 32767;
            this.txtpwdSencond.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtpwdSencond.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtpwdSencond.Name = "txtpwdSencond";
            this.txtpwdSencond.Padding = new System.Windows.Forms.Padding(7);
            this.txtpwdSencond.PasswordChar = '*';
            this.txtpwdSencond.PromptColor = System.Drawing.Color.Gray;
            this.txtpwdSencond.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtpwdSencond.PromptText = "";
            this.txtpwdSencond.ReadOnly = false;
            this.txtpwdSencond.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtpwdSencond.RectWidth = 1;
            this.txtpwdSencond.SelectionStart = 0;
            this.txtpwdSencond.Size = new System.Drawing.Size(195, 35);
            this.txtpwdSencond.TabIndex = 3;
            this.txtpwdSencond.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtpwdSencond.TxtContent = "";
            this.txtpwdSencond.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtpwdSencond.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtpwdSencond.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.BackColor = System.Drawing.Color.Transparent;
            this.txtNewPwd.ConerRadius = 10;
            this.txtNewPwd.DecimalPlaces = 2;
            this.txtNewPwd.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtNewPwd.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtNewPwd.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtNewPwd.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtNewPwd.IconText = null;
            this.txtNewPwd.IsAllowShowRect = true;
            this.txtNewPwd.IsNegatice = false;
            this.txtNewPwd.IsRadius = true;
            this.txtNewPwd.IsShowIcon = false;
            this.txtNewPwd.IsShowRect = true;
            this.txtNewPwd.IsThemeTxt = true;
            this.txtNewPwd.Location = new System.Drawing.Point(119, 75);
            this.txtNewPwd.Margin = new System.Windows.Forms.Padding(4);
            this.txtNewPwd.MaxLength = 32767;
            this.txtNewPwd.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNewPwd.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.Padding = new System.Windows.Forms.Padding(7);
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.PromptColor = System.Drawing.Color.Gray;
            this.txtNewPwd.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNewPwd.PromptText = "";
            this.txtNewPwd.ReadOnly = false;
            this.txtNewPwd.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtNewPwd.RectWidth = 1;
            this.txtNewPwd.SelectionStart = 0;
            this.txtNewPwd.Size = new System.Drawing.Size(195, 35);
            this.txtNewPwd.TabIndex = 2;
            this.txtNewPwd.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtNewPwd.TxtContent = "";
            this.txtNewPwd.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtNewPwd.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtNewPwd.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.BackColor = System.Drawing.Color.Transparent;
            this.txtOldPwd.ConerRadius = 10;
            this.txtOldPwd.DecimalPlaces = 2;
            this.txtOldPwd.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtOldPwd.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtOldPwd.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtOldPwd.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtOldPwd.IconText = null;
            this.txtOldPwd.IsAllowShowRect = true;
            this.txtOldPwd.IsNegatice = false;
            this.txtOldPwd.IsRadius = true;
            this.txtOldPwd.IsShowIcon = false;
            this.txtOldPwd.IsShowRect = true;
            this.txtOldPwd.IsThemeTxt = true;
            this.txtOldPwd.Location = new System.Drawing.Point(119, 12);
            this.txtOldPwd.Margin = new System.Windows.Forms.Padding(4);
            this.txtOldPwd.MaxLength = 32767;
            this.txtOldPwd.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtOldPwd.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.Padding = new System.Windows.Forms.Padding(7);
            this.txtOldPwd.PasswordChar = '*';
            this.txtOldPwd.PromptColor = System.Drawing.Color.Gray;
            this.txtOldPwd.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtOldPwd.PromptText = "";
            this.txtOldPwd.ReadOnly = false;
            this.txtOldPwd.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtOldPwd.RectWidth = 1;
            this.txtOldPwd.SelectionStart = 0;
            this.txtOldPwd.Size = new System.Drawing.Size(195, 35);
            this.txtOldPwd.TabIndex = 0;
            this.txtOldPwd.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtOldPwd.TxtContent = "";
            this.txtOldPwd.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtOldPwd.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtOldPwd.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(38, 18);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(74, 21);
            this.metroLabel1.TabIndex = 10;
            this.metroLabel1.Text = "旧密码：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(39, 144);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(73, 21);
            this.metroLabel3.TabIndex = 8;
            this.metroLabel3.Text = "确   认：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(37, 82);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(74, 21);
            this.metroLabel2.TabIndex = 7;
            this.metroLabel2.Text = "新密码：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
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
            this.newBackGroundPanel1.Size = new System.Drawing.Size(402, 52);
            this.newBackGroundPanel1.TabIndex = 25;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(18, 15);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(88, 25);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "修改密码";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(402, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // keyBoardWidget1
            // 
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.EnabledCancelAndOKButton = true;
            this.keyBoardWidget1.EnabledDecimalPoint = true;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Location = new System.Drawing.Point(18, 248);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(357, 291);
            this.keyBoardWidget1.TabIndex = 29;
            this.keyBoardWidget1.TabStop = false;
            this.keyBoardWidget1.CancelButtonClicked += new System.EventHandler<System.EventArgs>(this.keyBoardWidget1_CancelButtonClicked);
            // 
            // FrmNewChangePwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(402, 556);
            this.Controls.Add(this.keyBoardWidget1);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewChangePwd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewChangePwd";
            this.Load += new System.EventHandler(this.FrmNewChangePwd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGrant_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtpwdSencond;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtNewPwd;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtOldPwd;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget keyBoardWidget1;
    }
}
