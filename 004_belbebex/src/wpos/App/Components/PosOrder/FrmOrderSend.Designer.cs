namespace belbebex.wpos.App.Components.PosOrder
{
    partial class FrmOrderSend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private belbebex.pos.ui.UserControls.BtnEx btnSelfdelivery;
        private belbebex.pos.ui.UserControls.BtnEx btnPlatformdelivery;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtSenderTel;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtSenderName;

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
            this.btnSelfdelivery = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPlatformdelivery = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtSenderName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtSenderTel = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(442, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(442, 50);
            this.moveLbl.Text = "配送方式选择";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(-324, 8);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-508, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 308);
            this.pnlBottom.Size = new System.Drawing.Size(442, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.txtSenderTel);
            this.pnlBody.Controls.Add(this.txtSenderName);
            this.pnlBody.Controls.Add(this.btnSelfdelivery);
            this.pnlBody.Controls.Add(this.btnPlatformdelivery);
            this.pnlBody.Size = new System.Drawing.Size(442, 258);
            // 
            // btnSelfdelivery
            // 
            this.btnSelfdelivery.BackColor = System.Drawing.Color.Transparent;
            this.btnSelfdelivery.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSelfdelivery.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelfdelivery.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnSelfdelivery.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSelfdelivery.BtnText = "自配送";
            this.btnSelfdelivery.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSelfdelivery.ConerRadius = 10;
            this.btnSelfdelivery.CtlName = null;
            this.btnSelfdelivery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelfdelivery.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(88)))));
            this.btnSelfdelivery.ImgBtn_TransFillColor = true;
            this.btnSelfdelivery.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelfdelivery.IsAllowCheckd = true;
            this.btnSelfdelivery.IsAllowShowRect = true;
            this.btnSelfdelivery.IsChecked = false;
            this.btnSelfdelivery.IsChecked_Tips = false;
            this.btnSelfdelivery.IsClickCancel = true;
            this.btnSelfdelivery.IsRadioButton = true;
            this.btnSelfdelivery.IsRadius = false;
            this.btnSelfdelivery.IsShowRect = false;
            this.btnSelfdelivery.IsShowTips = false;
            this.btnSelfdelivery.IsThemeButton = true;
            this.btnSelfdelivery.Location = new System.Drawing.Point(28, 18);
            this.btnSelfdelivery.Name = "btnSelfdelivery";
            this.btnSelfdelivery.RadioButtonGroup = "TopChooseButtonGroup";
            this.btnSelfdelivery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSelfdelivery.RectWidth = 1;
            this.btnSelfdelivery.Size = new System.Drawing.Size(181, 39);
            this.btnSelfdelivery.TabIndex = 157;
            this.btnSelfdelivery.TabStop = false;
            this.btnSelfdelivery.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSelfdelivery.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSelfdelivery.TipsForeColor = System.Drawing.Color.White;
            this.btnSelfdelivery.TipsText = "";;
            this.btnSelfdelivery.BtnClick += new System.EventHandler(this.btnSelfdelivery_BtnClick);
            // 
            // btnPlatformdelivery
            // 
            this.btnPlatformdelivery.BackColor = System.Drawing.Color.Transparent;
            this.btnPlatformdelivery.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPlatformdelivery.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPlatformdelivery.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnPlatformdelivery.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPlatformdelivery.BtnText = "平台配送";
            this.btnPlatformdelivery.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnPlatformdelivery.ConerRadius = 10;
            this.btnPlatformdelivery.CtlName = null;
            this.btnPlatformdelivery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlatformdelivery.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(88)))));
            this.btnPlatformdelivery.ImgBtn_TransFillColor = true;
            this.btnPlatformdelivery.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPlatformdelivery.IsAllowCheckd = true;
            this.btnPlatformdelivery.IsAllowShowRect = true;
            this.btnPlatformdelivery.IsChecked = false;
            this.btnPlatformdelivery.IsChecked_Tips = false;
            this.btnPlatformdelivery.IsClickCancel = true;
            this.btnPlatformdelivery.IsRadioButton = true;
            this.btnPlatformdelivery.IsRadius = false;
            this.btnPlatformdelivery.IsShowRect = false;
            this.btnPlatformdelivery.IsShowTips = false;
            this.btnPlatformdelivery.IsThemeButton = true;
            this.btnPlatformdelivery.Location = new System.Drawing.Point(228, 18);
            this.btnPlatformdelivery.Name = "btnPlatformdelivery";
            this.btnPlatformdelivery.RadioButtonGroup = "TopChooseButtonGroup";
            this.btnPlatformdelivery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPlatformdelivery.RectWidth = 1;
            this.btnPlatformdelivery.Size = new System.Drawing.Size(181, 39);
            this.btnPlatformdelivery.TabIndex = 156;
            this.btnPlatformdelivery.TabStop = false;
            this.btnPlatformdelivery.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPlatformdelivery.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPlatformdelivery.TipsForeColor = System.Drawing.Color.White;
            this.btnPlatformdelivery.TipsText = "";;
            this.btnPlatformdelivery.BtnClick += new System.EventHandler(this.btnPlatformdelivery_BtnClick);
            // 
            // txtSenderName
            // 
            this.txtSenderName.BackColor = System.Drawing.Color.Transparent;
            this.txtSenderName.ConerRadius = 10;
            this.txtSenderName.DecimalPlaces = 3;
            this.txtSenderName.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtSenderName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSenderName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtSenderName.IconText = null;
            this.txtSenderName.IsAllowShowRect = true;
            this.txtSenderName.IsGoodSearch = false;
            this.txtSenderName.IsNegatice = false;
            this.txtSenderName.IsRadius = true;
            this.txtSenderName.IsShowIcon = false;
            this.txtSenderName.IsShowRect = true;
            this.txtSenderName.IsThemeTxt = true;
            this.txtSenderName.Location = new System.Drawing.Point(28, 86);
            this.txtSenderName.MaxLength = 12;
            this.txtSenderName.MaxValue = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.txtSenderName.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.Padding = new System.Windows.Forms.Padding(5);
            this.txtSenderName.PasswordChar = '\0';
            this.txtSenderName.PromptColor = System.Drawing.Color.Gray;
            this.txtSenderName.PromptFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSenderName.PromptText = "请输入配送员姓名";
            this.txtSenderName.ReadOnly = false;
            this.txtSenderName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtSenderName.RectWidth = 1;
            this.txtSenderName.SelectionStart = 0;
            this.txtSenderName.Size = new System.Drawing.Size(380, 47);
            this.txtSenderName.TabIndex = 158;
            this.txtSenderName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtSenderName.TxtContent = "";
            this.txtSenderName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtSenderName.TxtFont = new System.Drawing.Font("微软雅黑", 18F);
            this.txtSenderName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtSenderTel
            // 
            this.txtSenderTel.BackColor = System.Drawing.Color.Transparent;
            this.txtSenderTel.ConerRadius = 10;
            this.txtSenderTel.DecimalPlaces = 3;
            this.txtSenderTel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtSenderTel.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSenderTel.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtSenderTel.IconText = null;
            this.txtSenderTel.IsAllowShowRect = true;
            this.txtSenderTel.IsGoodSearch = false;
            this.txtSenderTel.IsNegatice = false;
            this.txtSenderTel.IsRadius = true;
            this.txtSenderTel.IsShowIcon = false;
            this.txtSenderTel.IsShowRect = true;
            this.txtSenderTel.IsThemeTxt = true;
            this.txtSenderTel.Location = new System.Drawing.Point(28, 153);
            this.txtSenderTel.MaxLength = 12;
            this.txtSenderTel.MaxValue = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.txtSenderTel.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtSenderTel.Name = "txtSenderTel";
            this.txtSenderTel.Padding = new System.Windows.Forms.Padding(5);
            this.txtSenderTel.PasswordChar = '\0';
            this.txtSenderTel.PromptColor = System.Drawing.Color.Gray;
            this.txtSenderTel.PromptFont = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSenderTel.PromptText = "请输入配送员电话";
            this.txtSenderTel.ReadOnly = false;
            this.txtSenderTel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtSenderTel.RectWidth = 1;
            this.txtSenderTel.SelectionStart = 0;
            this.txtSenderTel.Size = new System.Drawing.Size(380, 47);
            this.txtSenderTel.TabIndex = 159;
            this.txtSenderTel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtSenderTel.TxtContent = "";
            this.txtSenderTel.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtSenderTel.TxtFont = new System.Drawing.Font("微软雅黑", 18F);
            this.txtSenderTel.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // FrmOrderSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 388);
            this.Name = "FrmOrderSend";
            this.Text = "FrmOrderSend";
            this.Load += new System.EventHandler(this.FrmOrderSend_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
