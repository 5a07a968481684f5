namespace belbebex.wpos.App.POS.PosTableView
{
    partial class FrmNewTableGoods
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewTableGoods));
            this.newPosTopView1 = new belbebex.wpos.App.Components.PosMain.NewPosTopView();
            this.frmNewMain1 = new FrmNewMain();
            this.SuspendLayout();
            // 
            // newPosTopView1
            // 
            this.newPosTopView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("newPosTopView1.BackgroundImage")));
            this.newPosTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newPosTopView1.Location = new System.Drawing.Point(0, 0);
            this.newPosTopView1.Name = "newPosTopView1";
            this.newPosTopView1.Size = new System.Drawing.Size(1024, 47);
            this.newPosTopView1.TabIndex = 0;
            // 
            // frmNewMain1
            // 
            this.frmNewMain1.BackColor = System.Drawing.Color.Transparent;
            this.frmNewMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmNewMain1.Location = new System.Drawing.Point(0, 47);
            this.frmNewMain1.Name = "frmNewMain1";
            this.frmNewMain1.Size = new System.Drawing.Size(1024, 721);
            this.frmNewMain1.TabIndex = 1;
            // 
            // FrmNewTableGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Properties.Resources.背景;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.frmNewMain1);
            this.Controls.Add(this.newPosTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewTableGoods";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewTableGoods";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmNewTableGoods_Load);
            this.Shown += new System.EventHandler(this.FrmNewTableGoods_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmNewTableGoods_KeyUp);
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.wpos.App.Components.PosMain.NewPosTopView newPosTopView1;
        public FrmNewMain frmNewMain1;
    }
}
