namespace belbebex.wpos.App.POS.PosConfig
{
    partial class FrmNewGoodsConfig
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
            this.newClassification1 = new belbebex.wpos.App.Components.PosTrade.View.NewClassification();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1004, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Location = new System.Drawing.Point(10, 0);
            this.pnlBody.Size = new System.Drawing.Size(1004, 758);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.newClassification1);
            this.cbBody.Size = new System.Drawing.Size(1004, 758);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 758);
            // 
            // cbRight
            // 
            this.cbRight.Size = new System.Drawing.Size(0, 758);
            // 
            // newClassification1
            // 
            this.newClassification1.BackColor = System.Drawing.Color.Transparent;
            this.newClassification1.CategoriesFirst = null;
            this.newClassification1.CategoriesLast = null;
            this.newClassification1.CategoryShowModeEnum = belbebex.pos.constant.CategoryShowModeEnum.MultiLevel;
            this.newClassification1.ConerRadius = 24;
            this.newClassification1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newClassification1.FillColor = System.Drawing.Color.Transparent;
            this.newClassification1.Goodses = null;
            this.newClassification1.IsRadius = true;
            this.newClassification1.IsShowPageUC = false;
            this.newClassification1.IsShowRect = false;
            this.newClassification1.Location = new System.Drawing.Point(0, 0);
            this.newClassification1.Name = "newClassification1";
            this.newClassification1.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.newClassification1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.newClassification1.RectWidth = 1;
            this.newClassification1.ShowModeEnum = belbebex.pos.constant.GoodsShowModeEnum.Normal_Img;
            this.newClassification1.Size = new System.Drawing.Size(1004, 758);
            this.newClassification1.TabIndex = 1;
            this.newClassification1.UcCreateFromEnum = belbebex.wpos.App.Components.PosTrade.View.UCCreateFromEnum.Main;
            // 
            // FrmNewGoodsConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmNewGoodsConfig";
            this.Size = new System.Drawing.Size(1024, 768);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private belbebex.wpos.App.Components.PosTrade.View.NewClassification newClassification1;
    }
}
