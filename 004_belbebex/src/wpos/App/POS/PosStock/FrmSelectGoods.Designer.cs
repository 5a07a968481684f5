namespace belbebex.wpos.App.POS.PosStock
{
    partial class FrmSelectGoods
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
            this.pnlGoods = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(527, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(527, 50);
            this.moveLbl.Text = "选择商品";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(-653, 8);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-837, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 575);
            this.pnlBottom.Size = new System.Drawing.Size(527, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlGoods);
            this.pnlBody.Size = new System.Drawing.Size(527, 525);
            // 
            // pnlGoods
            // 
            this.pnlGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGoods.Location = new System.Drawing.Point(0, 0);
            this.pnlGoods.Name = "pnlGoods";
            this.pnlGoods.Padding = new System.Windows.Forms.Padding(10);
            this.pnlGoods.Size = new System.Drawing.Size(527, 525);
            this.pnlGoods.TabIndex = 0;
            // 
            // FrmSelectGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 655);
            this.Name = "FrmSelectGoods";
            this.Text = "FrmSelectGoods";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel pnlGoods;
    }
}
