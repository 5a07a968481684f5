namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    partial class ZFBsnSetting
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.metroPanel2 = new System.Windows.Forms.Panel();
            this.panlBody = new System.Windows.Forms.Panel();
            this.btnJieBang = new belbebex.pos.ui.UserControls.BtnEx();
            this.ptbAI = new System.Windows.Forms.PictureBox();
            this.labActivationCode = new System.Windows.Forms.Label();
            this.btnClickActivate = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.panlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbAI)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            this.pnlBody.Size = new System.Drawing.Size(1008, 713);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroPanel2);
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
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))));
            this.metroPanel2.Controls.Add(this.panlBody);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(1008, 713);
            this.metroPanel2.TabIndex = 16;
            // 
            // panlBody
            // 
            this.panlBody.Controls.Add(this.btnJieBang);
            this.panlBody.Controls.Add(this.ptbAI);
            this.panlBody.Controls.Add(this.labActivationCode);
            this.panlBody.Controls.Add(this.btnClickActivate);
            this.panlBody.Location = new System.Drawing.Point(115, 2);
            this.panlBody.Name = "panlBody";
            this.panlBody.Size = new System.Drawing.Size(820, 690);
            this.panlBody.TabIndex = 90;
            // 
            // btnJieBang
            // 
            this.btnJieBang.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnJieBang.BackColor = System.Drawing.Color.Transparent;
            this.btnJieBang.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJieBang.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnJieBang.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnJieBang.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnJieBang.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnJieBang.BtnText = "解绑";
            this.btnJieBang.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnJieBang.ConerRadius = 45;
            this.btnJieBang.CtlName = null;
            this.btnJieBang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJieBang.FillColor = System.Drawing.Color.White;
            this.btnJieBang.ImgBtn_TransFillColor = true;
            this.btnJieBang.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJieBang.IsAllowCheckd = false;
            this.btnJieBang.IsAllowShowRect = true;
            this.btnJieBang.IsChecked = false;
            this.btnJieBang.IsChecked_Tips = false;
            this.btnJieBang.IsClickCancel = true;
            this.btnJieBang.IsRadioButton = false;
            this.btnJieBang.IsRadius = true;
            this.btnJieBang.IsShowRect = true;
            this.btnJieBang.IsShowTips = false;
            this.btnJieBang.IsThemeButton = false;
            this.btnJieBang.Location = new System.Drawing.Point(183, 230);
            this.btnJieBang.Name = "btnJieBang";
            this.btnJieBang.RadioButtonGroup = "";
            this.btnJieBang.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(105)))), ((int)(((byte)(248)))));
            this.btnJieBang.RectWidth = 1;
            this.btnJieBang.Size = new System.Drawing.Size(224, 48);
            this.btnJieBang.TabIndex = 91;
            this.btnJieBang.TabStop = false;
            this.btnJieBang.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnJieBang.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnJieBang.TipsForeColor = System.Drawing.Color.White;
            this.btnJieBang.TipsText = "";
            this.btnJieBang.Visible = false;
            // 
            // ptbAI
            // 
            this.ptbAI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ptbAI.BackColor = System.Drawing.Color.Transparent;
            this.ptbAI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbAI.Image = global::Properties.Resources.ZFB;
            this.ptbAI.Location = new System.Drawing.Point(333, 5);
            this.ptbAI.Name = "ptbAI";
            this.ptbAI.Size = new System.Drawing.Size(178, 178);
            this.ptbAI.TabIndex = 2;
            this.ptbAI.TabStop = false;
            // 
            // labActivationCode
            // 
            this.labActivationCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labActivationCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labActivationCode.Location = new System.Drawing.Point(215, 191);
            this.labActivationCode.Name = "labActivationCode";
            this.labActivationCode.Size = new System.Drawing.Size(400, 21);
            this.labActivationCode.TabIndex = 89;
            this.labActivationCode.Text = "未激活";
            this.labActivationCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClickActivate
            // 
            this.btnClickActivate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClickActivate.BackColor = System.Drawing.Color.Transparent;
            this.btnClickActivate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClickActivate.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClickActivate.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnClickActivate.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnClickActivate.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClickActivate.BtnText = "点击激活";
            this.btnClickActivate.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnClickActivate.ConerRadius = 45;
            this.btnClickActivate.CtlName = null;
            this.btnClickActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClickActivate.FillColor = System.Drawing.Color.FromArgb(49, 105, 248);
            this.btnClickActivate.ImgBtn_TransFillColor = true;
            this.btnClickActivate.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClickActivate.IsAllowCheckd = false;
            this.btnClickActivate.IsAllowShowRect = true;
            this.btnClickActivate.IsChecked = false;
            this.btnClickActivate.IsChecked_Tips = false;
            this.btnClickActivate.IsClickCancel = true;
            this.btnClickActivate.IsRadioButton = false;
            this.btnClickActivate.IsRadius = true;
            this.btnClickActivate.IsShowRect = true;
            this.btnClickActivate.IsShowTips = false;
            this.btnClickActivate.IsThemeButton = false;
            this.btnClickActivate.Location = new System.Drawing.Point(436, 230);
            this.btnClickActivate.Name = "btnClickActivate";
            this.btnClickActivate.RadioButtonGroup = "";
            this.btnClickActivate.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(105)))), ((int)(((byte)(248)))));
            this.btnClickActivate.RectWidth = 2;
            this.btnClickActivate.Size = new System.Drawing.Size(224, 48);
            this.btnClickActivate.TabIndex = 85;
            this.btnClickActivate.TabStop = false;
            this.btnClickActivate.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnClickActivate.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClickActivate.TipsForeColor = System.Drawing.Color.White;
            this.btnClickActivate.TipsText = "";
            // 
            // ZFBsnSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ZFBsnSetting";
            this.ShowInTaskbar = false;
            this.Text = "ALiSNSetting";
            this.Load += new System.EventHandler(this.ZFBsnSetting_Load);
            this.BindingContextChanged += new System.EventHandler(this.ZFBsnSetting_BindingContextChanged);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.panlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbAI)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel metroPanel2;
        private System.Windows.Forms.Label labActivationCode;
        private pos.ui.UserControls.BtnEx btnClickActivate;
        private System.Windows.Forms.PictureBox ptbAI;
        private System.Windows.Forms.Panel panlBody;
        private pos.ui.UserControls.BtnEx btnJieBang;
    }
}
