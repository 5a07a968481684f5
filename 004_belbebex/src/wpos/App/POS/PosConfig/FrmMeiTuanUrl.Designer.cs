namespace belbebex.wpos.App.POS.PosConfig
{
    partial class FrmMeiTuanUrl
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
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(520, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(520, 50);
            this.moveLbl.Text = "美团开通";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(260, 8);
            this.btnOK.Size = new System.Drawing.Size(188, 60);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(76, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 300);
            this.pnlBottom.Size = new System.Drawing.Size(520, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.metroLabel1);
            this.pnlBody.Size = new System.Drawing.Size(520, 250);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = (belbebex.ui.metro.LabelFontSize)6;
            this.metroLabel1.ForeColor = System.Drawing.Color.Red;
            this.metroLabel1.Location = new System.Drawing.Point(87, 99);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(303, 32);
            this.metroLabel1.TabIndex = 6;
            this.metroLabel1.Text = "请在网页上绑定美团信息！";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // FrmMeiTuanUrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMeiTuanUrl";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMeiTuanUrl_FormClosed);
            this.Shown += new System.EventHandler(this.FrmMeiTuanUrl_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(false);

        }

        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
    }
}
