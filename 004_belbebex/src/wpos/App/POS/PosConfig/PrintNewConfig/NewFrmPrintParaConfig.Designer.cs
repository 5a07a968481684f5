namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    partial class NewFrmPrintParaConfig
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
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            this.pnlBody.Size = new System.Drawing.Size(1008, 713);
            // 
            // cbBody
            // 
            this.cbBody.AutoScroll = true;
            this.cbBody.Size = new System.Drawing.Size(1008, 713);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 713);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 713);
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1008, 0);
            // 
            // NewFrmPrintParaConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmPrintParaConfig";
            this.ShowInTaskbar = false;
            this.Text = "FrmComPrintConfig";
            this.Load += new System.EventHandler(this.NewFrmPrintParaConfig_Load);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
