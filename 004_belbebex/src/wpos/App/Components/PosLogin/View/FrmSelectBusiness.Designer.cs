namespace belbebex.wpos.App.Components.PosLogin.View
{
    partial class FrmSelectBusiness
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
            this.flPnl = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(583, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(583, 50);
            this.moveLbl.Text = "行业选择";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(291, 8);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(107, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 386);
            this.pnlBottom.Size = new System.Drawing.Size(583, 80);
            // 
            // flPnl
            // 
            this.flPnl.AutoScroll = true;
            this.flPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flPnl.Location = new System.Drawing.Point(0, 0);
            this.flPnl.Name = "flPnl";
            this.flPnl.Size = new System.Drawing.Size(583, 336);
            this.flPnl.TabIndex = 0;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.flPnl);
            this.pnlBody.Size = new System.Drawing.Size(583, 336);
            // 
            // FrmSelectBusiness
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 466);
            this.Name = "FrmSelectBusiness";
            this.ShowInTaskbar = false;
            this.Text = "FrmSelectBusiness";
            this.Load += new System.EventHandler(this.FrmSelectBusiness_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flPnl;
    }
}
