namespace belbebex.pos.ui.Forms
{
    partial class FrmUpdateInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.messagePanel = new System.Windows.Forms.Panel();
            this.lblText = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblTitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.messagePanel.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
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
            this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.lblText.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lblText.FontShape = belbebex.ui.metro.LabelFontShape.字体大小_大;
            this.lblText.ForeColor = System.Drawing.Color.White;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(405, 161);
            this.lblText.TabIndex = 5;
            this.lblText.Text = "正在下载新的安装包，请等待...";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.UseCustomBackColor = true;
            this.lblText.UseCustomForeColor = true;
            this.lblText.WrapToLine = true;
            // 
            // lblTitile
            // 
            this.lblTitile.BackColor = System.Drawing.Color.Transparent;
            this.lblTitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTitile.FontShape = belbebex.ui.metro.LabelFontShape.字体大小_大;
            this.lblTitile.Location = new System.Drawing.Point(18, 15);
            this.lblTitile.Name = "lblTitile";
            this.lblTitile.Size = new System.Drawing.Size(88, 25);
            this.lblTitile.TabIndex = 4;
            this.lblTitile.Text = "提示";
            this.lblTitile.UseCustomBackColor = true;
            this.lblTitile.UseCustomForeColor = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 225);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(446, 86);
            this.newBackGroundPanel3.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::belbebex.pos.ui.Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.字体大小_小;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(164, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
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
            // FrmUpdateInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.BackgroundImage = global::belbebex.pos.ui.Properties.Resources.新版系统弹窗背景图;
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
            this.Name = "FrmUpdateInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewConfimDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUpdateInfo_FormClosing);
            this.Shown += new System.EventHandler(this.FrmUpdateInfo_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmConfirmDialog_KeyDown);
            this.messagePanel.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public Controls.ImageButton btnCancel;
        private Controls.NewBackGroundPanel newBackGroundPanel3;
        private System.Windows.Forms.Panel messagePanel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RichTextBox richTextBox1;
        public belbebex.ui.metro.Controls.MetroLabel lblTitile;
        public belbebex.ui.metro.Controls.MetroLabel lblText;

    }
}
