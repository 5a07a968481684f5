namespace belbebex.pos.update.views
{
    partial class LiveUpdateDialogView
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlMain = new belbebex.ui.metro.Controls.MetroPanel();
            this.btnOk = new belbebex.pos.ui.Controls.ImageButton();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.lblMessage = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.pnlMain.Controls.Add(this.btnOk);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.lblMessage);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.HorizontalScrollbarBarColor = true;
            this.pnlMain.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlMain.HorizontalScrollbarSize = 10;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(621, 238);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.UseCustomBackColor = true;
            this.pnlMain.VerticalScrollbarBarColor = true;
            this.pnlMain.VerticalScrollbarHighlightOnWheel = false;
            this.pnlMain.VerticalScrollbarSize = 10;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnOk.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.btnOk.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(463, 185);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 29);
            this.btnOk.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.Theme = belbebex.ui.metro.MetroThemeStyle.Light;
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancel.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(369, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 29);
            this.btnCancel.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Theme = belbebex.ui.metro.MetroThemeStyle.Light;
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.UseStyleColors = true;
            this.btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(75, 28);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(463, 135);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "测试";
            this.lblMessage.UseCustomBackColor = true;
            this.lblMessage.UseCustomForeColor = true;
            this.lblMessage.WrapToLine = true;
            // 
            // LiveUpdateDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "LiveUpdateDialogView";
            this.Size = new System.Drawing.Size(621, 238);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private belbebex.ui.metro.Controls.MetroPanel pnlMain;
        private belbebex.ui.metro.Controls.MetroLabel lblMessage;
        private belbebex.pos.ui.Controls.ImageButton btnCancel;
        private belbebex.pos.ui.Controls.ImageButton btnOk;
    }
}
