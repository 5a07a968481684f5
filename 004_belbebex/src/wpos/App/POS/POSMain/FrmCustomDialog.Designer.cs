namespace belbebex.wpos.App.POS.POSMain
{
    partial class FrmCustomDialog
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.newBackGroundPanel3 = new global::belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new global::belbebex.pos.ui.Controls.ImageButton();
            this.btnOk = new global::belbebex.pos.ui.Controls.ImageButton();
            this.lblTitile = new global::belbebex.ui.metro.Controls.MetroLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.newBackGroundPanel1 = new global::belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lblText = new global::belbebex.ui.metro.Controls.MetroLabel();
            this.lblText2 = new global::belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 266);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(446, 86);
            this.newBackGroundPanel3.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = global::belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(94, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "自定义";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = Properties.Resources.新版确定按钮默认;
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnOk.FontWeight = global::belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(233, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(117, 62);
            this.btnOk.TabIndex = 27;
            this.btnOk.Tag = " ";
            this.btnOk.Text = "自定义";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.MouseEnter += new System.EventHandler(this.btnOk_MouseMove);
            this.btnOk.MouseLeave += new System.EventHandler(this.btnOk_MouseLeave);
            // 
            // lblTitile
            // 
            this.lblTitile.BackColor = System.Drawing.Color.Transparent;
            this.lblTitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblTitile.FontShape = global::belbebex.ui.metro.LabelFontShape.Regular;
            this.lblTitile.ForeColor = System.Drawing.Color.White;
            this.lblTitile.Location = new System.Drawing.Point(18, 9);
            this.lblTitile.Name = "lblTitile";
            this.lblTitile.Size = new System.Drawing.Size(88, 25);
            this.lblTitile.TabIndex = 5;
            this.lblTitile.Text = "温馨提示";
            this.lblTitile.UseCustomBackColor = true;
            this.lblTitile.UseCustomForeColor = true;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(10, 255, 255, 255);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(361, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 45);
            this.btnClose.TabIndex = 125;
            this.btnClose.Text = "×";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.White;
            this.newBackGroundPanel1.Controls.Add(this.lblText);
            this.newBackGroundPanel1.Controls.Add(this.lblText2);
            this.newBackGroundPanel1.ForeColor = System.Drawing.Color.White;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(19, 53);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(408, 197);
            this.newBackGroundPanel1.TabIndex = 126;
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.lblText.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.FontShape = global::belbebex.ui.metro.LabelFontShape.Regular;
            this.lblText.ForeColor = System.Drawing.Color.White;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(408, 132);
            this.lblText.TabIndex = 6;
            this.lblText.Text = "自定义提示内容";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.UseCustomBackColor = true;
            this.lblText.UseCustomForeColor = true;
            this.lblText.WrapToLine = true;
            // 
            // lblText2
            // 
            this.lblText2.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.lblText2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblText2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblText2.FontShape = global::belbebex.ui.metro.LabelFontShape.Regular;
            this.lblText2.ForeColor = System.Drawing.Color.Red;
            this.lblText2.Location = new System.Drawing.Point(0, 132);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(408, 65);
            this.lblText2.TabIndex = 7;
            this.lblText2.Text = "自定义提示内容";
            this.lblText2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblText2.UseCustomBackColor = true;
            this.lblText2.UseCustomForeColor = true;
            this.lblText2.WrapToLine = true;
            // 
            // FrmCustomDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(446, 352);
            this.Controls.Add(this.newBackGroundPanel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitile);
            this.Controls.Add(this.newBackGroundPanel3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmCustomDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmHandOver";
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private global::belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public global::belbebex.pos.ui.Controls.ImageButton btnCancel;
        public global::belbebex.pos.ui.Controls.ImageButton btnOk;
        public global::belbebex.ui.metro.Controls.MetroLabel lblTitile;
        private System.Windows.Forms.Button btnClose;
        private global::belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        public global::belbebex.ui.metro.Controls.MetroLabel lblText;
        public global::belbebex.ui.metro.Controls.MetroLabel lblText2;
    }
}
