namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class NewClassification
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (System.Windows.Forms.Control c in this.pnlBig.Controls)
                {
                    c.Dispose();
                }
                foreach (System.Windows.Forms.Control c in this.pnlSmall.Controls)
                {
                    c.Dispose();
                }
                foreach (System.Windows.Forms.Control c in this.pnlBody.Controls)
                {
                    c.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewClassification));
            this.pnlBody = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSmallCls = new System.Windows.Forms.Panel();
            this.pnlSmall = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSmallD = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSmallU = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlbigCls = new System.Windows.Forms.Panel();
            this.pnlBig = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBigD = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnBigU = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlSmallCls.SuspendLayout();
            this.pnlbigCls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 131);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlBody.Size = new System.Drawing.Size(783, 504);
            this.pnlBody.TabIndex = 35;
            // 
            // pnlSmallCls
            // 
            this.pnlSmallCls.BackColor = System.Drawing.Color.Transparent;
            this.pnlSmallCls.Controls.Add(this.pnlSmall);
            this.pnlSmallCls.Controls.Add(this.btnSmallD);
            this.pnlSmallCls.Controls.Add(this.btnSmallU);
            this.pnlSmallCls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSmallCls.Location = new System.Drawing.Point(0, 67);
            this.pnlSmallCls.Name = "pnlSmallCls";
            this.pnlSmallCls.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlSmallCls.Size = new System.Drawing.Size(783, 64);
            this.pnlSmallCls.TabIndex = 32;
            this.pnlSmallCls.Visible = false;
            // 
            // pnlSmall
            // 
            this.pnlSmall.BackColor = System.Drawing.Color.Transparent;
            this.pnlSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSmall.Location = new System.Drawing.Point(61, 0);
            this.pnlSmall.Name = "pnlSmall";
            this.pnlSmall.Size = new System.Drawing.Size(661, 64);
            this.pnlSmall.TabIndex = 27;
            // 
            // btnSmallD
            // 
            this.btnSmallD.BackColor = System.Drawing.Color.Transparent;
            this.btnSmallD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSmallD.BackgroundImage")));
            this.btnSmallD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSmallD.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSmallD.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSmallD.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnSmallD.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PageNext_Big;
            this.btnSmallD.BtnText = "";
            this.btnSmallD.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSmallD.ConerRadius = 10;
            this.btnSmallD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSmallD.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSmallD.FillColor = System.Drawing.Color.Transparent;
            this.btnSmallD.ImgBtn_TransFillColor = true;
            this.btnSmallD.ImgLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSmallD.IsAllowCheckd = false;
            this.btnSmallD.IsChecked = false;
            this.btnSmallD.IsChecked_Tips = false;
            this.btnSmallD.IsClickCancel = true;
            this.btnSmallD.IsRadius = false;
            this.btnSmallD.IsShowRect = false;
            this.btnSmallD.IsShowTips = false;
            this.btnSmallD.IsThemeButton = true;
            this.btnSmallD.Location = new System.Drawing.Point(722, 0);
            this.btnSmallD.Name = "btnSmallD";
            this.btnSmallD.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSmallD.RectWidth = 1;
            this.btnSmallD.Size = new System.Drawing.Size(60, 64);
            this.btnSmallD.TabIndex = 29;
            this.btnSmallD.TabStop = false;
            this.btnSmallD.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
            this.btnSmallD.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSmallD.TipsForeColor = System.Drawing.Color.White;
            this.btnSmallD.TipsText = "";
            // 
            // btnSmallU
            // 
            this.btnSmallU.BackColor = System.Drawing.Color.Transparent;
            this.btnSmallU.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSmallU.BackgroundImage")));
            this.btnSmallU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSmallU.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSmallU.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSmallU.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnSmallU.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PagePre_Big;
            this.btnSmallU.BtnText = "";
            this.btnSmallU.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSmallU.ConerRadius = 10;
            this.btnSmallU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSmallU.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSmallU.FillColor = System.Drawing.Color.Transparent;
            this.btnSmallU.ImgBtn_TransFillColor = true;
            this.btnSmallU.ImgLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSmallU.IsAllowCheckd = false;
            this.btnSmallU.IsChecked = false;
            this.btnSmallU.IsChecked_Tips = false;
            this.btnSmallU.IsClickCancel = true;
            this.btnSmallU.IsRadius = false;
            this.btnSmallU.IsShowRect = false;
            this.btnSmallU.IsShowTips = false;
            this.btnSmallU.IsThemeButton = true;
            this.btnSmallU.Location = new System.Drawing.Point(1, 0);
            this.btnSmallU.Name = "btnSmallU";
            this.btnSmallU.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSmallU.RectWidth = 1;
            this.btnSmallU.Size = new System.Drawing.Size(60, 64);
            this.btnSmallU.TabIndex = 28;
            this.btnSmallU.TabStop = false;
            this.btnSmallU.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
            this.btnSmallU.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSmallU.TipsForeColor = System.Drawing.Color.White;
            this.btnSmallU.TipsText = "";
            // 
            // pnlbigCls
            // 
            this.pnlbigCls.BackColor = System.Drawing.Color.Transparent;
            this.pnlbigCls.Controls.Add(this.pnlBig);
            this.pnlbigCls.Controls.Add(this.btnBigD);
            this.pnlbigCls.Controls.Add(this.btnBigU);
            this.pnlbigCls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlbigCls.Location = new System.Drawing.Point(0, 0);
            this.pnlbigCls.Name = "pnlbigCls";
            this.pnlbigCls.Padding = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.pnlbigCls.Size = new System.Drawing.Size(783, 67);
            this.pnlbigCls.TabIndex = 30;
            // 
            // pnlBig
            // 
            this.pnlBig.BackColor = System.Drawing.Color.Transparent;
            this.pnlBig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBig.Location = new System.Drawing.Point(61, 0);
            this.pnlBig.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBig.Name = "pnlBig";
            this.pnlBig.Size = new System.Drawing.Size(661, 64);
            this.pnlBig.TabIndex = 26;
            // 
            // btnBigD
            // 
            this.btnBigD.BackColor = System.Drawing.Color.Transparent;
            this.btnBigD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBigD.BackgroundImage")));
            this.btnBigD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBigD.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBigD.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBigD.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnBigD.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PageNext_Big;
            this.btnBigD.BtnText = "";
            this.btnBigD.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnBigD.ConerRadius = 10;
            this.btnBigD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBigD.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBigD.Enabled = false;
            this.btnBigD.FillColor = System.Drawing.Color.Transparent;
            this.btnBigD.ImgBtn_TransFillColor = true;
            this.btnBigD.ImgLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBigD.IsAllowCheckd = false;
            this.btnBigD.IsChecked = false;
            this.btnBigD.IsChecked_Tips = false;
            this.btnBigD.IsClickCancel = true;
            this.btnBigD.IsRadius = true;
            this.btnBigD.IsShowRect = false;
            this.btnBigD.IsShowTips = false;
            this.btnBigD.IsThemeButton = true;
            this.btnBigD.Location = new System.Drawing.Point(722, 0);
            this.btnBigD.Name = "btnBigD";
            this.btnBigD.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnBigD.RectWidth = 1;
            this.btnBigD.Size = new System.Drawing.Size(60, 64);
            this.btnBigD.TabIndex = 28;
            this.btnBigD.TabStop = false;
            this.btnBigD.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
            this.btnBigD.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBigD.TipsForeColor = System.Drawing.Color.White;
            this.btnBigD.TipsText = "";
            // 
            // btnBigU
            // 
            this.btnBigU.BackColor = System.Drawing.Color.Transparent;
            this.btnBigU.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBigU.BackgroundImage")));
            this.btnBigU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBigU.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBigU.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBigU.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnBigU.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PagePre_Big;
            this.btnBigU.BtnText = "";
            this.btnBigU.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnBigU.ConerRadius = 20;
            this.btnBigU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBigU.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBigU.Enabled = false;
            this.btnBigU.FillColor = System.Drawing.Color.Transparent;
            this.btnBigU.ImgBtn_TransFillColor = true;
            this.btnBigU.ImgLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBigU.IsAllowCheckd = false;
            this.btnBigU.IsChecked = false;
            this.btnBigU.IsChecked_Tips = false;
            this.btnBigU.IsClickCancel = true;
            this.btnBigU.IsRadius = true;
            this.btnBigU.IsShowRect = false;
            this.btnBigU.IsShowTips = false;
            this.btnBigU.IsThemeButton = true;
            this.btnBigU.Location = new System.Drawing.Point(1, 0);
            this.btnBigU.Name = "btnBigU";
            this.btnBigU.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnBigU.RectWidth = 1;
            this.btnBigU.Size = new System.Drawing.Size(60, 64);
            this.btnBigU.TabIndex = 27;
            this.btnBigU.TabStop = false;
            this.btnBigU.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
            this.btnBigU.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBigU.TipsForeColor = System.Drawing.Color.Black;
            this.btnBigU.TipsText = "";
            // 
            // NewClassification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ConerRadius = 20;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlSmallCls);
            this.Controls.Add(this.pnlbigCls);
            this.FillColor = System.Drawing.Color.Transparent;
            this.IsRadius = true;
            this.Name = "NewClassification";
            this.Size = new System.Drawing.Size(783, 635);
            this.Load += new System.EventHandler(this.NewClassification_Load);
            this.pnlSmallCls.ResumeLayout(false);
            this.pnlbigCls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel pnlBig;
        private System.Windows.Forms.FlowLayoutPanel pnlSmall;
        private System.Windows.Forms.Panel pnlbigCls;
        private System.Windows.Forms.Panel pnlSmallCls;
        private belbebex.pos.ui.UserControls.BtnEx btnBigD;
        private belbebex.pos.ui.UserControls.BtnEx btnBigU;
        private belbebex.pos.ui.UserControls.BtnEx btnSmallD;
        private belbebex.pos.ui.UserControls.BtnEx btnSmallU;
        private System.Windows.Forms.FlowLayoutPanel pnlBody;
    }
}
