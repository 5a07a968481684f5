namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class NumberUpDownPages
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberUpDownPages));
            this.pnl = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPageInfo = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnNext = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPre = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.panel1);
            this.pnl.Controls.Add(this.btnNext);
            this.pnl.Controls.Add(this.btnPre);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(170, 60);
            this.pnl.TabIndex = 39;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPageInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(65, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(40, 60);
            this.panel1.TabIndex = 2;
            // 
            // lblPageInfo
            // 
            this.lblPageInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblPageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPageInfo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPageInfo.ForeColor = System.Drawing.Color.White;
            this.lblPageInfo.IsThemeTxt = true;
            this.lblPageInfo.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPageInfo.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblPageInfo.Location = new System.Drawing.Point(0, 0);
            this.lblPageInfo.Name = "lblPageInfo";
            this.lblPageInfo.Size = new System.Drawing.Size(40, 60);
            this.lblPageInfo.TabIndex = 0;
            this.lblPageInfo.Text = "99/99";
            this.lblPageInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPageInfo.ThemeColor = belbebex.pos.ui.ThemeColorEnum.WhiteTheme_Dark;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnNext.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNext.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnNext.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PageNext_Big;
            this.btnNext.BtnText = "";
            this.btnNext.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnNext.ConerRadius = 10;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNext.FillColor = System.Drawing.Color.Transparent;
            this.btnNext.ImgBtn_TransFillColor = true;
            this.btnNext.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.IsAllowCheckd = false;
            this.btnNext.IsChecked = false;
            this.btnNext.IsChecked_Tips = false;
            this.btnNext.IsClickCancel = true;
            this.btnNext.IsRadius = false;
            this.btnNext.IsShowRect = false;
            this.btnNext.IsShowTips = false;
            this.btnNext.IsThemeButton = true;
            this.btnNext.Location = new System.Drawing.Point(105, 0);
            this.btnNext.Name = "btnNext";
            this.btnNext.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnNext.RectWidth = 1;
            this.btnNext.Size = new System.Drawing.Size(65, 60);
            this.btnNext.TabIndex = 1;
            this.btnNext.TabStop = false;
            this.btnNext.ThemeColor = belbebex.pos.ui.ThemeColorEnum.WhiteTheme_Dark;
            this.btnNext.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnNext.TipsForeColor = System.Drawing.Color.White;
            this.btnNext.TipsText = "";
            this.btnNext.BtnClick += new System.EventHandler(this.btnNext_BtnClick);
            // 
            // btnPre
            // 
            this.btnPre.BackColor = System.Drawing.Color.Transparent;
            this.btnPre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPre.BackgroundImage")));
            this.btnPre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPre.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPre.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPre.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnPre.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PagePre_Big;
            this.btnPre.BtnText = "";
            this.btnPre.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPre.ConerRadius = 10;
            this.btnPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPre.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPre.FillColor = System.Drawing.Color.Transparent;
            this.btnPre.ImgBtn_TransFillColor = true;
            this.btnPre.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPre.IsAllowCheckd = false;
            this.btnPre.IsChecked = false;
            this.btnPre.IsChecked_Tips = false;
            this.btnPre.IsClickCancel = true;
            this.btnPre.IsRadius = false;
            this.btnPre.IsShowRect = false;
            this.btnPre.IsShowTips = false;
            this.btnPre.IsThemeButton = true;
            this.btnPre.Location = new System.Drawing.Point(0, 0);
            this.btnPre.Name = "btnPre";
            this.btnPre.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPre.RectWidth = 1;
            this.btnPre.Size = new System.Drawing.Size(65, 60);
            this.btnPre.TabIndex = 0;
            this.btnPre.TabStop = false;
            this.btnPre.ThemeColor = belbebex.pos.ui.ThemeColorEnum.WhiteTheme_Dark;
            this.btnPre.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPre.TipsForeColor = System.Drawing.Color.White;
            this.btnPre.TipsText = "";
            this.btnPre.BtnClick += new System.EventHandler(this.btnPre_BtnClick);
            // 
            // NumberUpDownPages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl);
            this.MaximumSize = new System.Drawing.Size(600, 300);
            this.MinimumSize = new System.Drawing.Size(0, 60);
            this.Name = "NumberUpDownPages";
            this.Size = new System.Drawing.Size(170, 60);
            this.SizeChanged += new System.EventHandler(this.NumberUpDownPages_SizeChanged);
            this.pnl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.UserControls.BtnEx btnNext;
        private belbebex.pos.ui.UserControls.BtnEx btnPre;                
        private belbebex.pos.ui.Controls.LabelEx lblPageInfo;
        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Panel panel1;       
    }
}
