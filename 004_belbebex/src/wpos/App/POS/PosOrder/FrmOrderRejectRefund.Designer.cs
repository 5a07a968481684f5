namespace belbebex.wpos.App.POS.PosOrder
{
    partial class FrmOrderRejectRefund
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private belbebex.ui.metro.Controls.MetroTextBox metroTbReason;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.metroTbReason = new belbebex.ui.metro.Controls.MetroTextBox();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(459, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(459, 50);
            this.moveLbl.Text = "拒绝退款原因";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(-305, 8);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-489, 8);
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_BtnClick_1);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 245);
            this.pnlBottom.Size = new System.Drawing.Size(459, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.metroTbReason);
            this.pnlBody.Size = new System.Drawing.Size(459, 195);
            // 
            // metroTbReason
            // 
            this.metroTbReason.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroTbReason.ForeColor = System.Drawing.Color.Black;
            this.metroTbReason.IsShowBorder = true;
            this.metroTbReason.Lines = new string[0];
            this.metroTbReason.Location = new System.Drawing.Point(8, 6);
            this.metroTbReason.MaxLength = 20;
            this.metroTbReason.Multiline = true;
            this.metroTbReason.Name = "metroTbReason";
            this.metroTbReason.PasswordChar = '\0';
            this.metroTbReason.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTbReason.SelectedText = "";
            this.metroTbReason.SelectionLength = 0;
            this.metroTbReason.SelectionStart = 0;
            this.metroTbReason.Size = new System.Drawing.Size(427, 171);
            this.metroTbReason.TabIndex = 1;
            this.metroTbReason.UseCustomBackColor = true;
            this.metroTbReason.UseCustomForeColor = true;
            this.metroTbReason.UseSelectable = true;
            // 
            // FrmOrderRejectRefund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 325);
            this.Name = "FrmOrderRejectRefund";
            this.Text = "FrmOrderRejectRefund";
            this.Shown += new System.EventHandler(this.FrmOrderRejectRefund_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
