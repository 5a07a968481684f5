namespace belbebex.pos.ui.UserControls
{
    partial class CloseFormBtn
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
            this.lblTypeName = new System.Windows.Forms.Label();
            this.picType = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTypeName
            // 
            this.lblTypeName.BackColor = System.Drawing.Color.Transparent;
            this.lblTypeName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTypeName.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTypeName.ForeColor = System.Drawing.Color.White;
            this.lblTypeName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTypeName.Location = new System.Drawing.Point(0, 123);
            this.lblTypeName.Name = "lblTypeName";
            this.lblTypeName.Size = new System.Drawing.Size(120, 98);
            this.lblTypeName.TabIndex = 0;
            this.lblTypeName.Text = "名称";
            this.lblTypeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTypeName.SizeChanged += new System.EventHandler(this.lblTypeName_SizeChanged);
            this.lblTypeName.Click += new System.EventHandler(this.PrinterInfoCard_Click);
            this.lblTypeName.MouseEnter += new System.EventHandler(this.PrinterTypeCard_MouseEnter);
            this.lblTypeName.MouseLeave += new System.EventHandler(this.PrinterTypeCard_MouseLeave);
            // 
            // picType
            // 
            this.picType.Location = new System.Drawing.Point(20, 40);
            this.picType.Name = "picType";
            this.picType.Size = new System.Drawing.Size(80, 80);
            this.picType.TabIndex = 4;
            this.picType.TabStop = false;
            this.picType.Click += new System.EventHandler(this.PrinterInfoCard_Click);
            this.picType.MouseEnter += new System.EventHandler(this.PrinterTypeCard_MouseEnter);
            this.picType.MouseLeave += new System.EventHandler(this.PrinterTypeCard_MouseLeave);
            // 
            // CloseFormBtn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ConerRadius = 10;
            this.Controls.Add(this.picType);
            this.Controls.Add(this.lblTypeName);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FillColor = System.Drawing.Color.White;
            this.IsRadius = true;
            this.Name = "CloseFormBtn";
            this.RectColor = System.Drawing.Color.Silver;
            this.Size = new System.Drawing.Size(120, 221);
            this.Click += new System.EventHandler(this.PrinterInfoCard_Click);
            this.MouseEnter += new System.EventHandler(this.PrinterTypeCard_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.PrinterTypeCard_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.picType)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lblTypeName;
        private System.Windows.Forms.PictureBox picType;
    }
}
