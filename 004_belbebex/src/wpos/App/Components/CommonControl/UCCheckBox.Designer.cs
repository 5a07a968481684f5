namespace belbebex.wpos.App.Components.CommonControl
{
    partial class UCCheckBox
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
            this.btn = new belbebex.pos.ui.UserControls.BtnEx();
            this.SuspendLayout();
            // 
            // btn
            // 
            this.btn.BackColor = System.Drawing.Color.Transparent;
            this.btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn.BtnBackColor = System.Drawing.Color.Transparent;
            this.btn.BtnFont = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btn.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btn.BtnText = "";
            this.btn.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btn.ConerRadius = 5;
            this.btn.CtlName = null;
            this.btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn.FillColor = System.Drawing.Color.FromArgb(68, 77, 88);
            this.btn.ImgBtn_TransFillColor = true;
            this.btn.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn.IsAllowCheckd = true;
            this.btn.IsAllowShowRect = true;
            this.btn.IsChecked = true;
            this.btn.IsChecked_Tips = false;
            this.btn.IsClickCancel = true;
            this.btn.IsRadioButton = false;
            this.btn.IsRadius = true;
            this.btn.IsShowRect = true;
            this.btn.IsShowTips = false;
            this.btn.IsThemeButton = true;
            this.btn.Location = new System.Drawing.Point(0, 0);
            this.btn.Margin = new System.Windows.Forms.Padding(0);
            this.btn.Name = "btn";
            this.btn.RadioButtonGroup = "";
            this.btn.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btn.RectWidth = 1;
            this.btn.Size = new System.Drawing.Size(22, 22);
            this.btn.TabIndex = 176;
            this.btn.TabStop = false;
            this.btn.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btn.TipsBackColor = System.Drawing.Color.Transparent;
            this.btn.TipsForeColor = System.Drawing.Color.White;
            this.btn.TipsText = "";
            // 
            // UCCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btn);
            this.FillColor = System.Drawing.Color.Transparent;
            this.MinimumSize = new System.Drawing.Size(22, 22);
            this.Name = "UCCheckBox";
            this.Size = new System.Drawing.Size(22, 22);
            this.ResumeLayout(false);

        }

        public belbebex.pos.ui.UserControls.BtnEx btn;
    }
}
