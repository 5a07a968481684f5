namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class NewHeadRowContext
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.txtFirst = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.textSecond = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel1 = new belbebex.pos.ui.Controls.LabelEx(components);
            this.SuspendLayout();
            // 
            // txtFirst
            // 
            this.txtFirst.BackColor = System.Drawing.Color.Transparent;
            this.txtFirst.ConerRadius = 10;
            this.txtFirst.DecimalPlaces = 2;
            this.txtFirst.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtFirst.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtFirst.IsRadius = true;
            this.txtFirst.IsShowIcon = false;
            this.txtFirst.IsShowRect = true;
            this.txtFirst.IsThemeTxt = true;
            this.txtFirst.Location = new System.Drawing.Point(22, 51);
            this.txtFirst.Margin = new System.Windows.Forms.Padding(5);
            this.txtFirst.MaxLength = 32767;
            this.txtFirst.Name = "txtFirst";
            this.txtFirst.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.txtFirst.PromptColor = System.Drawing.Color.Gray;
            this.txtFirst.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtFirst.PromptText = "";
            this.txtFirst.ReadOnly = false;
            this.txtFirst.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtFirst.RectWidth = 1;
            this.txtFirst.Size = new System.Drawing.Size(351, 40);
            this.txtFirst.TabIndex = 56;
            this.txtFirst.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.txtFirst.TxtContent = "";
            this.txtFirst.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtFirst.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtFirst.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // textSecond
            // 
            this.textSecond.BackColor = System.Drawing.Color.Transparent;
            this.textSecond.ConerRadius = 10;
            this.textSecond.DecimalPlaces = 2;
            this.textSecond.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.textSecond.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.textSecond.IsRadius = true;
            this.textSecond.IsShowIcon = false;
            this.textSecond.IsShowRect = true;
            this.textSecond.IsThemeTxt = true;
            this.textSecond.Location = new System.Drawing.Point(22, 98);
            this.textSecond.Margin = new System.Windows.Forms.Padding(5);
            this.textSecond.MaxLength = 32767;
            this.textSecond.Name = "textSecond";
            this.textSecond.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.textSecond.PromptColor = System.Drawing.Color.Gray;
            this.textSecond.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textSecond.PromptText = "";
            this.textSecond.ReadOnly = false;
            this.textSecond.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.textSecond.RectWidth = 1;
            this.textSecond.Size = new System.Drawing.Size(351, 40);
            this.textSecond.TabIndex = 57;
            this.textSecond.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.textSecond.TxtContent = "";
            this.textSecond.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.textSecond.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.textSecond.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel1.Location = new System.Drawing.Point(22, 14);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(182, 27);
            this.metroLabel1.TabIndex = 55;
            this.metroLabel1.Text = "门店打印名称：";
            this.metroLabel1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // NewHeadRowContext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textSecond);
            this.Controls.Add(this.txtFirst);
            this.Controls.Add(this.metroLabel1);
            this.Name = "NewHeadRowContext";
            this.Size = new System.Drawing.Size(404, 141);
            this.ResumeLayout(false);

        }

        #endregion

        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtFirst;
        private belbebex.pos.ui.Controls.LabelEx metroLabel1;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx textSecond;
    }
}
