namespace belbebex.pos.ui.Forms
{
    partial class FrmNewConfirmDialog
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
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.messagePanel = new System.Windows.Forms.Panel();
            this.lblText = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblTitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOk = new belbebex.pos.ui.Controls.ImageButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.messagePanel.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.ForeColor = System.Drawing.Color.White;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(405, 161);
            this.richTextBox1.TabIndex = 6;
            this.richTextBox1.Text = "";
            this.richTextBox1.Visible = false;
            // 
            // messagePanel
            // 
            this.messagePanel.AutoScroll = true;
            this.messagePanel.BackColor = System.Drawing.Color.Transparent;
            this.messagePanel.Controls.Add(this.lblText);
            this.messagePanel.Controls.Add(this.richTextBox1);
            this.messagePanel.Location = new System.Drawing.Point(23, 50);
            this.messagePanel.Name = "messagePanel";
            this.messagePanel.Size = new System.Drawing.Size(408, 164);
            this.messagePanel.TabIndex = 7;
            // 
            // lblText
            // 
            this.lblText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblText.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.lblText.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblText.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblText.ForeColor = System.Drawing.Color.White;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(405, 161);
            this.lblText.TabIndex = 5;
            this.lblText.Text = "请问现在需要录入顾客信息吗？您也可以稍后录入。";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.UseCustomBackColor = true;
            this.lblText.UseCustomForeColor = true;
            this.lblText.WrapToLine = true;
            // 
            // lblTitile
            // 
            this.lblTitile.BackColor = System.Drawing.Color.Transparent;
            this.lblTitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblTitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblTitile.Location = new System.Drawing.Point(18, 15);
            this.lblTitile.Name = "lblTitile";
            this.lblTitile.Size = new System.Drawing.Size(88, 25);
            this.lblTitile.TabIndex = 4;
            this.lblTitile.Text = "温馨提示";
            this.lblTitile.UseCustomBackColor = true;
            this.lblTitile.UseCustomForeColor = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 225);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(446, 86);
            this.newBackGroundPanel3.TabIndex = 3;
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
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(94, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "稍后录入";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.UseVisualStyleBackColor = false;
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
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(233, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(117, 62);
            this.btnOk.TabIndex = 27;
            this.btnOk.Tag = " ";
            this.btnOk.Text = "确定";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.MouseEnter += new System.EventHandler(this.btnOk_MouseMove);
            this.btnOk.MouseLeave += new System.EventHandler(this.btnOk_MouseLeave);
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
            this.btnClose.Location = new System.Drawing.Point(366, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 45);
            this.btnClose.TabIndex = 125;
            this.btnClose.Text = "×";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            // 
            // FrmNewConfirmDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(446, 311);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.messagePanel);
            this.Controls.Add(this.lblTitile);
            this.Controls.Add(this.newBackGroundPanel3);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewConfirmDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewConfimDialog";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmConfirmDialog_KeyDown);
            this.messagePanel.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public belbebex.pos.ui.Controls.ImageButton btnOk;
        public belbebex.pos.ui.Controls.ImageButton btnCancel;
        public belbebex.ui.metro.Controls.MetroLabel lblTitile;
        public belbebex.ui.metro.Controls.MetroLabel lblText;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Panel messagePanel;
        private System.Windows.Forms.Button btnClose;
    }
}
