namespace belbebex.wpos.App.Components.PosCashier
{
    partial class UCTastePnl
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pic = new System.Windows.Forms.PictureBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.pnlTaste = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pic);
            this.pnlTop.Controls.Add(this.lblGroupName);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(292, 27);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            // 
            // pic
            // 
            this.pic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic.Image = global::belbebex.wpos.App.Properties.Resources.tasteClose;
            this.pic.Location = new System.Drawing.Point(268, 9);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(10, 10);
            this.pic.TabIndex = 1;
            this.pic.TabStop = false;
            this.pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_MouseDown);
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGroupName.Location = new System.Drawing.Point(4, 3);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(58, 21);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Text = "组名称";
            this.lblGroupName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblGroupName_MouseDown);
            // 
            // pnlTaste
            // 
            this.pnlTaste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaste.Location = new System.Drawing.Point(0, 27);
            this.pnlTaste.Name = "pnlTaste";
            this.pnlTaste.Padding = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.pnlTaste.Size = new System.Drawing.Size(292, 67);
            this.pnlTaste.TabIndex = 1;
            // 
            // UCTastePnl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlTaste);
            this.Controls.Add(this.pnlTop);
            this.FillColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(186, 40);
            this.Name = "UCTastePnl";
            this.Size = new System.Drawing.Size(292, 94);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.FlowLayoutPanel pnlTaste;
        private System.Windows.Forms.PictureBox pic;
    }
}
