namespace belbebex.wpos.App.Components.PosLogin.View
{
    partial class UCTenantRegister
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picBoxVerificationCode = new System.Windows.Forms.PictureBox();
            this.btnRegister = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblUserAgreement = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.radioBoxConsentAgreement = new belbebex.pos.ui.UserControls.RadioBoxEx();
            this.txtBusinessName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lblSelect = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnSendShortMsgVerificationCode = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtShortMsgVerificationCode = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtPasswordAgain = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtTenantName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtInvitationCode = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtUserName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtPicVerificationCode = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtPassword = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtPhoneNumber = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxVerificationCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // picBoxVerificationCode
            // 
            this.picBoxVerificationCode.Location = new System.Drawing.Point(549, 103);
            this.picBoxVerificationCode.Name = "picBoxVerificationCode";
            this.picBoxVerificationCode.Size = new System.Drawing.Size(125, 40);
            this.picBoxVerificationCode.TabIndex = 13;
            this.picBoxVerificationCode.TabStop = false;
            this.picBoxVerificationCode.Click += new System.EventHandler(this.picBoxVerificationCode_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRegister.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRegister.BtnForeColor = System.Drawing.Color.White;
            this.btnRegister.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRegister.BtnText = "立即注册";
            this.btnRegister.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnRegister.ConerRadius = 10;
            this.btnRegister.CtlName = null;
            this.btnRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegister.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnRegister.ImgBtn_TransFillColor = true;
            this.btnRegister.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRegister.IsAllowCheckd = false;
            this.btnRegister.IsAllowShowRect = true;
            this.btnRegister.IsChecked = false;
            this.btnRegister.IsChecked_Tips = false;
            this.btnRegister.IsClickCancel = true;
            this.btnRegister.IsRadioButton = false;
            this.btnRegister.IsRadius = true;
            this.btnRegister.IsShowRect = false;
            this.btnRegister.IsShowTips = false;
            this.btnRegister.IsThemeButton = true;
            this.btnRegister.Location = new System.Drawing.Point(186, 251);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.RadioButtonGroup = "";
            this.btnRegister.RectColor = System.Drawing.Color.Transparent;
            this.btnRegister.RectWidth = 1;
            this.btnRegister.Size = new System.Drawing.Size(320, 40);
            this.btnRegister.TabIndex = 12;
            this.btnRegister.TabStop = false;
            this.btnRegister.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnRegister.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRegister.TipsForeColor = System.Drawing.Color.White;
            this.btnRegister.TipsText = "";
            this.btnRegister.BtnClick += new System.EventHandler(this.btnRegister_BtnClick);
            // 
            // lblUserAgreement
            // 
            this.lblUserAgreement.AutoSize = true;
            this.lblUserAgreement.BackColor = System.Drawing.Color.Transparent;
            this.lblUserAgreement.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblUserAgreement.FontSize = 12;
            this.lblUserAgreement.ForeColor = System.Drawing.Color.White;
            this.lblUserAgreement.IsBold = false;
            this.lblUserAgreement.IsThemeTxt = true;
            this.lblUserAgreement.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblUserAgreement.LabelType = belbebex.pos.ui.themes.LabelType.Label_3;
            this.lblUserAgreement.Location = new System.Drawing.Point(312, 301);
            this.lblUserAgreement.Name = "lblUserAgreement";
            this.lblUserAgreement.Size = new System.Drawing.Size(154, 21);
            this.lblUserAgreement.TabIndex = 11;
            this.lblUserAgreement.Text = "《惠管家用户协议》";
            this.lblUserAgreement.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.lblUserAgreement.Click += new System.EventHandler(this.lblUserAgreement_Click);
            // 
            // radioBoxConsentAgreement
            // 
            this.radioBoxConsentAgreement.ColorBigRound = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(117)))), ((int)(((byte)(120)))));
            this.radioBoxConsentAgreement.ColorBigRound_Move = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.radioBoxConsentAgreement.ColorSmallRound = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(214)))), ((int)(((byte)(215)))));
            this.radioBoxConsentAgreement.ColorSmallRound_Move = System.Drawing.Color.White;
            this.radioBoxConsentAgreement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioBoxConsentAgreement.IsChecked = true;
            this.radioBoxConsentAgreement.LblTips = "同意";
            this.radioBoxConsentAgreement.Location = new System.Drawing.Point(245, 298);
            this.radioBoxConsentAgreement.Name = "radioBoxConsentAgreement";
            this.radioBoxConsentAgreement.Size = new System.Drawing.Size(62, 28);
            this.radioBoxConsentAgreement.TabIndex = 10;
            this.radioBoxConsentAgreement.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // txtBusinessName
            // 
            this.txtBusinessName.BackColor = System.Drawing.Color.Transparent;
            this.txtBusinessName.ConerRadius = 8;
            this.txtBusinessName.DecimalPlaces = 2;
            this.txtBusinessName.FillColor = System.Drawing.Color.White;
            this.txtBusinessName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtBusinessName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtBusinessName.IconText = null;
            this.txtBusinessName.IsAllowShowRect = true;
            this.txtBusinessName.IsGoodSearch = false;
            this.txtBusinessName.IsNegatice = false;
            this.txtBusinessName.IsRadius = true;
            this.txtBusinessName.IsShowIcon = false;
            this.txtBusinessName.IsShowRect = true;
            this.txtBusinessName.IsThemeTxt = true;
            this.txtBusinessName.Location = new System.Drawing.Point(13, 202);
            this.txtBusinessName.MaxLength = 50;
            this.txtBusinessName.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtBusinessName.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtBusinessName.Name = "txtBusinessName";
            this.txtBusinessName.Padding = new System.Windows.Forms.Padding(5);
            this.txtBusinessName.PasswordChar = '\0';
            this.txtBusinessName.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtBusinessName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBusinessName.PromptText = "请选择行业";
            this.txtBusinessName.ReadOnly = true;
            this.txtBusinessName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtBusinessName.RectWidth = 1;
            this.txtBusinessName.SelectionStart = 0;
            this.txtBusinessName.Size = new System.Drawing.Size(320, 40);
            this.txtBusinessName.TabIndex = 8;
            this.txtBusinessName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.txtBusinessName.TxtContent = "";
            this.txtBusinessName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtBusinessName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtBusinessName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // lblSelect
            // 
            this.lblSelect.BackColor = System.Drawing.Color.Transparent;
            this.lblSelect.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblSelect.FontSize = 16;
            this.lblSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblSelect.IsBold = true;
            this.lblSelect.IsThemeTxt = true;
            this.lblSelect.LabelFont = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblSelect.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblSelect.Location = new System.Drawing.Point(220, 207);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(109, 30);
            this.lblSelect.TabIndex = 15;
            this.lblSelect.Text = ">";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSelect.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.lblSelect.Click += new System.EventHandler(this.lblSelect_Click);
            // 
            // btnSendShortMsgVerificationCode
            // 
            this.btnSendShortMsgVerificationCode.BackColor = System.Drawing.Color.Transparent;
            this.btnSendShortMsgVerificationCode.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSendShortMsgVerificationCode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSendShortMsgVerificationCode.BtnForeColor = System.Drawing.Color.White;
            this.btnSendShortMsgVerificationCode.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSendShortMsgVerificationCode.BtnText = "发送验证码";
            this.btnSendShortMsgVerificationCode.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnSendShortMsgVerificationCode.ConerRadius = 10;
            this.btnSendShortMsgVerificationCode.CtlName = null;
            this.btnSendShortMsgVerificationCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendShortMsgVerificationCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSendShortMsgVerificationCode.ImgBtn_TransFillColor = true;
            this.btnSendShortMsgVerificationCode.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendShortMsgVerificationCode.IsAllowCheckd = false;
            this.btnSendShortMsgVerificationCode.IsAllowShowRect = true;
            this.btnSendShortMsgVerificationCode.IsChecked = false;
            this.btnSendShortMsgVerificationCode.IsChecked_Tips = false;
            this.btnSendShortMsgVerificationCode.IsClickCancel = true;
            this.btnSendShortMsgVerificationCode.IsRadioButton = false;
            this.btnSendShortMsgVerificationCode.IsRadius = true;
            this.btnSendShortMsgVerificationCode.IsShowRect = false;
            this.btnSendShortMsgVerificationCode.IsShowTips = false;
            this.btnSendShortMsgVerificationCode.IsThemeButton = true;
            this.btnSendShortMsgVerificationCode.Location = new System.Drawing.Point(554, 152);
            this.btnSendShortMsgVerificationCode.Name = "btnSendShortMsgVerificationCode";
            this.btnSendShortMsgVerificationCode.RadioButtonGroup = "";
            this.btnSendShortMsgVerificationCode.RectColor = System.Drawing.Color.Transparent;
            this.btnSendShortMsgVerificationCode.RectWidth = 1;
            this.btnSendShortMsgVerificationCode.Size = new System.Drawing.Size(120, 40);
            this.btnSendShortMsgVerificationCode.TabIndex = 8;
            this.btnSendShortMsgVerificationCode.TabStop = false;
            this.btnSendShortMsgVerificationCode.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnSendShortMsgVerificationCode.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSendShortMsgVerificationCode.TipsForeColor = System.Drawing.Color.White;
            this.btnSendShortMsgVerificationCode.TipsText = "";
            this.btnSendShortMsgVerificationCode.BtnClick += new System.EventHandler(this.btnGetShortMsgVerificationCode_BtnClick);
            // 
            // txtShortMsgVerificationCode
            // 
            this.txtShortMsgVerificationCode.BackColor = System.Drawing.Color.Transparent;
            this.txtShortMsgVerificationCode.ConerRadius = 8;
            this.txtShortMsgVerificationCode.DecimalPlaces = 2;
            this.txtShortMsgVerificationCode.FillColor = System.Drawing.Color.White;
            this.txtShortMsgVerificationCode.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtShortMsgVerificationCode.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtShortMsgVerificationCode.IconText = null;
            this.txtShortMsgVerificationCode.IsAllowShowRect = true;
            this.txtShortMsgVerificationCode.IsGoodSearch = false;
            this.txtShortMsgVerificationCode.IsNegatice = false;
            this.txtShortMsgVerificationCode.IsRadius = true;
            this.txtShortMsgVerificationCode.IsShowIcon = false;
            this.txtShortMsgVerificationCode.IsShowRect = true;
            this.txtShortMsgVerificationCode.IsThemeTxt = true;
            this.txtShortMsgVerificationCode.Location = new System.Drawing.Point(354, 152);
            this.txtShortMsgVerificationCode.MaxLength = 6;
            this.txtShortMsgVerificationCode.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtShortMsgVerificationCode.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtShortMsgVerificationCode.Name = "txtShortMsgVerificationCode";
            this.txtShortMsgVerificationCode.Padding = new System.Windows.Forms.Padding(5);
            this.txtShortMsgVerificationCode.PasswordChar = '\0';
            this.txtShortMsgVerificationCode.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtShortMsgVerificationCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtShortMsgVerificationCode.PromptText = "短信验证码";
            this.txtShortMsgVerificationCode.ReadOnly = false;
            this.txtShortMsgVerificationCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtShortMsgVerificationCode.RectWidth = 1;
            this.txtShortMsgVerificationCode.SelectionStart = 0;
            this.txtShortMsgVerificationCode.Size = new System.Drawing.Size(188, 40);
            this.txtShortMsgVerificationCode.TabIndex = 7;
            this.txtShortMsgVerificationCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.txtShortMsgVerificationCode.TxtContent = "";
            this.txtShortMsgVerificationCode.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtShortMsgVerificationCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtShortMsgVerificationCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtPasswordAgain
            // 
            this.txtPasswordAgain.BackColor = System.Drawing.Color.Transparent;
            this.txtPasswordAgain.ConerRadius = 8;
            this.txtPasswordAgain.DecimalPlaces = 2;
            this.txtPasswordAgain.FillColor = System.Drawing.Color.White;
            this.txtPasswordAgain.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPasswordAgain.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtPasswordAgain.IconText = null;
            this.txtPasswordAgain.IsAllowShowRect = true;
            this.txtPasswordAgain.IsGoodSearch = false;
            this.txtPasswordAgain.IsNegatice = false;
            this.txtPasswordAgain.IsRadius = true;
            this.txtPasswordAgain.IsShowIcon = false;
            this.txtPasswordAgain.IsShowRect = true;
            this.txtPasswordAgain.IsThemeTxt = true;
            this.txtPasswordAgain.Location = new System.Drawing.Point(13, 103);
            this.txtPasswordAgain.MaxLength = 20;
            this.txtPasswordAgain.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPasswordAgain.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtPasswordAgain.Name = "txtPasswordAgain";
            this.txtPasswordAgain.Padding = new System.Windows.Forms.Padding(5);
            this.txtPasswordAgain.PasswordChar = '*';
            this.txtPasswordAgain.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtPasswordAgain.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPasswordAgain.PromptText = "请再次输入密码";
            this.txtPasswordAgain.ReadOnly = false;
            this.txtPasswordAgain.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtPasswordAgain.RectWidth = 1;
            this.txtPasswordAgain.SelectionStart = 0;
            this.txtPasswordAgain.Size = new System.Drawing.Size(320, 40);
            this.txtPasswordAgain.TabIndex = 4;
            this.txtPasswordAgain.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.txtPasswordAgain.TxtContent = "";
            this.txtPasswordAgain.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtPasswordAgain.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPasswordAgain.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtPasswordAgain.TextBoxExChanged += new System.EventHandler(this.txtPassword_TextBoxExChanged);
            this.txtPasswordAgain.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_TextBoxKeyDown);
            // 
            // txtTenantName
            // 
            this.txtTenantName.BackColor = System.Drawing.Color.Transparent;
            this.txtTenantName.ConerRadius = 8;
            this.txtTenantName.DecimalPlaces = 2;
            this.txtTenantName.FillColor = System.Drawing.Color.White;
            this.txtTenantName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtTenantName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtTenantName.IconText = null;
            this.txtTenantName.IsAllowShowRect = true;
            this.txtTenantName.IsGoodSearch = false;
            this.txtTenantName.IsNegatice = false;
            this.txtTenantName.IsRadius = true;
            this.txtTenantName.IsShowIcon = false;
            this.txtTenantName.IsShowRect = true;
            this.txtTenantName.IsThemeTxt = true;
            this.txtTenantName.Location = new System.Drawing.Point(13, 152);
            this.txtTenantName.MaxLength = 50;
            this.txtTenantName.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTenantName.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtTenantName.Name = "txtTenantName";
            this.txtTenantName.Padding = new System.Windows.Forms.Padding(5);
            this.txtTenantName.PasswordChar = '\0';
            this.txtTenantName.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtTenantName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenantName.PromptText = "请输入店名";
            this.txtTenantName.ReadOnly = false;
            this.txtTenantName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtTenantName.RectWidth = 1;
            this.txtTenantName.SelectionStart = 0;
            this.txtTenantName.Size = new System.Drawing.Size(320, 40);
            this.txtTenantName.TabIndex = 6;
            this.txtTenantName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.txtTenantName.TxtContent = "";
            this.txtTenantName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtTenantName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtTenantName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtTenantName.TextBoxExChanged += new System.EventHandler(this.txtPassword_TextBoxExChanged);
            this.txtTenantName.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_TextBoxKeyDown);
            // 
            // txtInvitationCode
            // 
            this.txtInvitationCode.BackColor = System.Drawing.Color.Transparent;
            this.txtInvitationCode.ConerRadius = 8;
            this.txtInvitationCode.DecimalPlaces = 2;
            this.txtInvitationCode.FillColor = System.Drawing.Color.White;
            this.txtInvitationCode.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtInvitationCode.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtInvitationCode.IconText = null;
            this.txtInvitationCode.IsAllowShowRect = true;
            this.txtInvitationCode.IsGoodSearch = false;
            this.txtInvitationCode.IsNegatice = false;
            this.txtInvitationCode.IsRadius = true;
            this.txtInvitationCode.IsShowIcon = false;
            this.txtInvitationCode.IsShowRect = true;
            this.txtInvitationCode.IsThemeTxt = true;
            this.txtInvitationCode.Location = new System.Drawing.Point(354, 54);
            this.txtInvitationCode.MaxLength = 8;
            this.txtInvitationCode.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtInvitationCode.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtInvitationCode.Name = "txtInvitationCode";
            this.txtInvitationCode.Padding = new System.Windows.Forms.Padding(5);
            this.txtInvitationCode.PasswordChar = '\0';
            this.txtInvitationCode.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtInvitationCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtInvitationCode.PromptText = "请输入邀请码(非必填)";
            this.txtInvitationCode.ReadOnly = false;
            this.txtInvitationCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtInvitationCode.RectWidth = 1;
            this.txtInvitationCode.SelectionStart = 0;
            this.txtInvitationCode.Size = new System.Drawing.Size(320, 40);
            this.txtInvitationCode.TabIndex = 3;
            this.txtInvitationCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.txtInvitationCode.TxtContent = "";
            this.txtInvitationCode.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtInvitationCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtInvitationCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtInvitationCode.TextBoxExChanged += new System.EventHandler(this.txtPassword_TextBoxExChanged);
            this.txtInvitationCode.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_TextBoxKeyDown);
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.Color.Transparent;
            this.txtUserName.ConerRadius = 8;
            this.txtUserName.DecimalPlaces = 2;
            this.txtUserName.FillColor = System.Drawing.Color.White;
            this.txtUserName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtUserName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtUserName.IconText = null;
            this.txtUserName.IsAllowShowRect = true;
            this.txtUserName.IsGoodSearch = false;
            this.txtUserName.IsNegatice = false;
            this.txtUserName.IsRadius = true;
            this.txtUserName.IsShowIcon = false;
            this.txtUserName.IsShowRect = true;
            this.txtUserName.IsThemeTxt = true;
            this.txtUserName.Location = new System.Drawing.Point(354, 5);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtUserName.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Padding = new System.Windows.Forms.Padding(5);
            this.txtUserName.PasswordChar = '\0';
            this.txtUserName.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtUserName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtUserName.PromptText = "请输入联系人";
            this.txtUserName.ReadOnly = false;
            this.txtUserName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtUserName.RectWidth = 1;
            this.txtUserName.SelectionStart = 0;
            this.txtUserName.Size = new System.Drawing.Size(320, 40);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.txtUserName.TxtContent = "";
            this.txtUserName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtUserName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtUserName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtUserName.TextBoxExChanged += new System.EventHandler(this.txtPassword_TextBoxExChanged);
            this.txtUserName.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_TextBoxKeyDown);
            // 
            // txtPicVerificationCode
            // 
            this.txtPicVerificationCode.BackColor = System.Drawing.Color.Transparent;
            this.txtPicVerificationCode.ConerRadius = 8;
            this.txtPicVerificationCode.DecimalPlaces = 2;
            this.txtPicVerificationCode.FillColor = System.Drawing.Color.White;
            this.txtPicVerificationCode.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPicVerificationCode.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtPicVerificationCode.IconText = null;
            this.txtPicVerificationCode.IsAllowShowRect = true;
            this.txtPicVerificationCode.IsGoodSearch = false;
            this.txtPicVerificationCode.IsNegatice = false;
            this.txtPicVerificationCode.IsRadius = true;
            this.txtPicVerificationCode.IsShowIcon = false;
            this.txtPicVerificationCode.IsShowRect = true;
            this.txtPicVerificationCode.IsThemeTxt = true;
            this.txtPicVerificationCode.Location = new System.Drawing.Point(354, 103);
            this.txtPicVerificationCode.MaxLength = 4;
            this.txtPicVerificationCode.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPicVerificationCode.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtPicVerificationCode.Name = "txtPicVerificationCode";
            this.txtPicVerificationCode.Padding = new System.Windows.Forms.Padding(5);
            this.txtPicVerificationCode.PasswordChar = '\0';
            this.txtPicVerificationCode.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtPicVerificationCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPicVerificationCode.PromptText = "图片验证码";
            this.txtPicVerificationCode.ReadOnly = false;
            this.txtPicVerificationCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtPicVerificationCode.RectWidth = 1;
            this.txtPicVerificationCode.SelectionStart = 0;
            this.txtPicVerificationCode.Size = new System.Drawing.Size(188, 40);
            this.txtPicVerificationCode.TabIndex = 5;
            this.txtPicVerificationCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.txtPicVerificationCode.TxtContent = "";
            this.txtPicVerificationCode.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtPicVerificationCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPicVerificationCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword.ConerRadius = 8;
            this.txtPassword.DecimalPlaces = 2;
            this.txtPassword.FillColor = System.Drawing.Color.White;
            this.txtPassword.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPassword.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtPassword.IconText = null;
            this.txtPassword.IsAllowShowRect = true;
            this.txtPassword.IsGoodSearch = false;
            this.txtPassword.IsNegatice = false;
            this.txtPassword.IsRadius = true;
            this.txtPassword.IsShowIcon = false;
            this.txtPassword.IsShowRect = true;
            this.txtPassword.IsThemeTxt = true;
            this.txtPassword.Location = new System.Drawing.Point(13, 54);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPassword.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Padding = new System.Windows.Forms.Padding(5);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtPassword.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPassword.PromptText = "请输入密码(8~20位数字字母组合)";
            this.txtPassword.ReadOnly = false;
            this.txtPassword.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtPassword.RectWidth = 1;
            this.txtPassword.SelectionStart = 0;
            this.txtPassword.Size = new System.Drawing.Size(320, 40);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.txtPassword.TxtContent = "";
            this.txtPassword.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtPassword.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPassword.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtPassword.TextBoxExChanged += new System.EventHandler(this.txtPassword_TextBoxExChanged);
            this.txtPassword.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_TextBoxKeyDown);
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.txtPhoneNumber.ConerRadius = 8;
            this.txtPhoneNumber.DecimalPlaces = 2;
            this.txtPhoneNumber.FillColor = System.Drawing.Color.White;
            this.txtPhoneNumber.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPhoneNumber.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtPhoneNumber.IconText = null;
            this.txtPhoneNumber.IsAllowShowRect = true;
            this.txtPhoneNumber.IsGoodSearch = false;
            this.txtPhoneNumber.IsNegatice = false;
            this.txtPhoneNumber.IsRadius = true;
            this.txtPhoneNumber.IsShowIcon = false;
            this.txtPhoneNumber.IsShowRect = true;
            this.txtPhoneNumber.IsThemeTxt = true;
            this.txtPhoneNumber.Location = new System.Drawing.Point(13, 5);
            this.txtPhoneNumber.MaxLength = 11;
            this.txtPhoneNumber.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPhoneNumber.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Padding = new System.Windows.Forms.Padding(5);
            this.txtPhoneNumber.PasswordChar = '\0';
            this.txtPhoneNumber.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtPhoneNumber.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPhoneNumber.PromptText = "手机号码";
            this.txtPhoneNumber.ReadOnly = false;
            this.txtPhoneNumber.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtPhoneNumber.RectWidth = 1;
            this.txtPhoneNumber.SelectionStart = 0;
            this.txtPhoneNumber.Size = new System.Drawing.Size(320, 40);
            this.txtPhoneNumber.TabIndex = 0;
            this.txtPhoneNumber.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.txtPhoneNumber.TxtContent = "";
            this.txtPhoneNumber.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtPhoneNumber.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPhoneNumber.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // picQRCode
            // 
            this.picQRCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picQRCode.Location = new System.Drawing.Point(562, 201);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(110, 110);
            this.picQRCode.TabIndex = 14;
            this.picQRCode.TabStop = false;
            // 
            // UCTenantRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ConerRadius = 12;
            this.Controls.Add(this.picQRCode);
            this.Controls.Add(this.picBoxVerificationCode);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblUserAgreement);
            this.Controls.Add(this.radioBoxConsentAgreement);
            this.Controls.Add(this.btnSendShortMsgVerificationCode);
            this.Controls.Add(this.txtShortMsgVerificationCode);
            this.Controls.Add(this.txtPasswordAgain);
            this.Controls.Add(this.txtTenantName);
            this.Controls.Add(this.txtInvitationCode);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.txtPicVerificationCode);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.txtBusinessName);
            this.FillColor = System.Drawing.Color.Transparent;
            this.IsRadius = true;
            this.Name = "UCTenantRegister";
            this.Size = new System.Drawing.Size(720, 340);
            this.Load += new System.EventHandler(this.UCTenantRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxVerificationCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPhoneNumber;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPassword;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPicVerificationCode;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtUserName;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtInvitationCode;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtTenantName;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPasswordAgain;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtShortMsgVerificationCode;
        private belbebex.pos.ui.UserControls.BtnEx btnSendShortMsgVerificationCode;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtBusinessName;
        private belbebex.pos.ui.UserControls.RadioBoxEx radioBoxConsentAgreement;
        private belbebex.pos.ui.Controls.LabelEx lblUserAgreement;
        private belbebex.pos.ui.UserControls.BtnEx btnRegister;
        private System.Windows.Forms.PictureBox picBoxVerificationCode;
        private System.Windows.Forms.PictureBox picQRCode;
        private belbebex.pos.ui.Controls.LabelEx lblSelect;
    }
}
