namespace belbebex.wpos.App.Components.PosPayOut.View
{
    partial class FrmChkCoupon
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
            this.components = new System.ComponentModel.Container();
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.txtbox = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.lblTitle = new belbebex.ui.metro.Controls.MetroLabel();
            this.labHoist = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.SuspendLayout();
            // 
            // keyBoardWidget1
            // 
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.EnabledCancelAndOKButton = true;
            this.keyBoardWidget1.EnabledDecimalPoint = false;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Location = new System.Drawing.Point(18, 163);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(344, 280);
            this.keyBoardWidget1.TabIndex = 157;
            this.keyBoardWidget1.TabStop = false;
            this.keyBoardWidget1.CancelButtonClicked += new System.EventHandler<System.EventArgs>(this.keyBoardWidget1_CancelButtonClicked);
            // 
            // txtbox
            // 
            this.txtbox.BackColor = System.Drawing.Color.Transparent;
            this.txtbox.ConerRadius = 10;
            this.txtbox.DecimalPlaces = 3;
            this.txtbox.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtbox.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtbox.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtbox.IconText = null;
            this.txtbox.IsAllowShowRect = true;
            this.txtbox.IsNegatice = false;
            this.txtbox.IsRadius = true;
            this.txtbox.IsShowIcon = false;
            this.txtbox.IsShowRect = true;
            this.txtbox.IsThemeTxt = true;
            this.txtbox.Location = new System.Drawing.Point(20, 66);
            this.txtbox.MaxLength = 14;
            this.txtbox.MaxValue = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.txtbox.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtbox.Name = "txtbox";
            this.txtbox.Padding = new System.Windows.Forms.Padding(5);
            this.txtbox.PasswordChar = '\0';
            this.txtbox.PromptColor = System.Drawing.Color.Gray;
            this.txtbox.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtbox.PromptText = "请输入团购验证码";
            this.txtbox.ReadOnly = false;
            this.txtbox.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtbox.RectWidth = 1;
            this.txtbox.SelectionStart = 0;
            this.txtbox.Size = new System.Drawing.Size(342, 46);
            this.txtbox.TabIndex = 158;
            this.txtbox.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtbox.TxtContent = "";
            this.txtbox.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtbox.TxtFont = new System.Drawing.Font("微软雅黑", 18F);
            this.txtbox.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtbox.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbox_TextBoxKeyDown);
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(389, 52);
            this.moveFormLabel1.TabIndex = 159;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblTitle.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(18, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(145, 25);
            this.lblTitle.TabIndex = 160;
            this.lblTitle.Text = "美团团购券核销";
            this.lblTitle.UseCustomBackColor = true;
            this.lblTitle.UseCustomForeColor = true;
            // 
            // labHoist
            // 
            this.labHoist.BackColor = System.Drawing.Color.Transparent;
            this.labHoist.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labHoist.FontSize = 10;
            this.labHoist.ForeColor = System.Drawing.Color.White;
            this.labHoist.IsBold = false;
            this.labHoist.IsThemeTxt = true;
            this.labHoist.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labHoist.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labHoist.Location = new System.Drawing.Point(18, 116);
            this.labHoist.Name = "labHoist";
            this.labHoist.Size = new System.Drawing.Size(347, 44);
            this.labHoist.TabIndex = 161;
            this.labHoist.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // FrmChkCoupon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(389, 473);
            this.Controls.Add(this.labHoist);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.moveFormLabel1);
            this.Controls.Add(this.keyBoardWidget1);
            this.Controls.Add(this.txtbox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmChkCoupon";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmChkCoupon";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmChkCoupon_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget keyBoardWidget1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtbox;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        public belbebex.ui.metro.Controls.MetroLabel lblTitle;
        private belbebex.pos.ui.Controls.LabelEx labHoist;
    }
}
