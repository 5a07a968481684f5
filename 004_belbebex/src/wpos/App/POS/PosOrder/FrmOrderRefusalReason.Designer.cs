namespace belbebex.wpos.App.POS.PosOrder
{
    partial class FrmOrderRefusalReason
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private belbebex.ui.metro.Controls.MetroTextBox metroReason;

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
            this.metroReason = new belbebex.ui.metro.Controls.MetroTextBox();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(593, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(593, 50);
            this.moveLbl.Text = "选择原因";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(-710, 6);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-910, 6);
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_BtnClick_1);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 529);
            this.pnlBottom.Size = new System.Drawing.Size(593, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.AutoScroll = true;
            this.pnlBody.Controls.Add(this.metroReason);
            this.pnlBody.Size = new System.Drawing.Size(593, 479);
            // 
            // metroReason
            // 
            this.metroReason.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroReason.ForeColor = System.Drawing.Color.Black;
            this.metroReason.IsShowBorder = true;
            this.metroReason.Lines = new string[0];
            this.metroReason.Location = new System.Drawing.Point(18, 363);
            this.metroReason.MaxLength = 20;
            this.metroReason.Multiline = true;
            this.metroReason.Name = "metroReason";
            this.metroReason.PasswordChar = '\0';
            this.metroReason.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroReason.SelectedText = "";
            this.metroReason.SelectionLength = 0;
            this.metroReason.SelectionStart = 0;
            this.metroReason.Size = new System.Drawing.Size(534, 98);
            this.metroReason.TabIndex = 2;
            this.metroReason.UseCustomBackColor = true;
            this.metroReason.UseCustomForeColor = true;
            this.metroReason.UseSelectable = true;
            // 
            // FrmOrderRefusalReason
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 609);
            this.Name = "FrmOrderRefusalReason";
            this.Text = "FrmOrderRefusalReason";
            this.Shown += new System.EventHandler(this.FrmOrderRefusalReason_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
