using belbebex.pos.ui;

namespace belbebex.wpos.App.Components.PosLogin.View {
    partial class UCLogin {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnNormalLogin = new belbebex.pos.ui.UserControls.LabelBtn();
            this.btnQuickLogin = new belbebex.pos.ui.UserControls.LabelBtn();
            this.ucNormalLogin = new UCNormalLogin();
            this.ucQuickLogin = new UCQuickLogin();
            this.btnLogin = new belbebex.pos.ui.UserControls.BtnEx();
            this.ucScanLogin1 = new UCScanLogin();
            this.btnScanLogin = new belbebex.pos.ui.UserControls.LabelBtn();
            this.SuspendLayout();
            // 
            // btnNormalLogin
            // 
            this.btnNormalLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnNormalLogin.BtnForeColor = System.Drawing.Color.White;
            this.btnNormalLogin.BtnForeColor_Move = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnNormalLogin.ConerRadius = 24;
            this.btnNormalLogin.FillColor = System.Drawing.Color.Transparent;
            this.btnNormalLogin.FontSize = 12;
            this.btnNormalLogin.IsAllowClickCancel = false;
            this.btnNormalLogin.IsAllowShowRect = true;
            this.btnNormalLogin.IsChecked = false;
            this.btnNormalLogin.IsRadius = false;
            this.btnNormalLogin.IsShowRect = false;
            this.btnNormalLogin.LabelText = "普通登录";
            this.btnNormalLogin.Location = new System.Drawing.Point(189, 2);
            this.btnNormalLogin.Name = "btnNormalLogin";
            this.btnNormalLogin.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnNormalLogin.RectWidth = 1;
            this.btnNormalLogin.Size = new System.Drawing.Size(91, 40);
            this.btnNormalLogin.TabIndex = 92;
            this.btnNormalLogin.ThemeColor = default(ThemeColorEnum);
            this.btnNormalLogin.BtnClick += new System.EventHandler(this.btnNormalLogin_BtnClick);
            // 
            // btnQuickLogin
            // 
            this.btnQuickLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnQuickLogin.BtnForeColor = System.Drawing.Color.White;
            this.btnQuickLogin.BtnForeColor_Move = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnQuickLogin.ConerRadius = 24;
            this.btnQuickLogin.FillColor = System.Drawing.Color.Transparent;
            this.btnQuickLogin.FontSize = 12;
            this.btnQuickLogin.IsAllowClickCancel = false;
            this.btnQuickLogin.IsAllowShowRect = true;
            this.btnQuickLogin.IsChecked = true;
            this.btnQuickLogin.IsRadius = false;
            this.btnQuickLogin.IsShowRect = false;
            this.btnQuickLogin.LabelText = "快捷登录";
            this.btnQuickLogin.Location = new System.Drawing.Point(47, 2);
            this.btnQuickLogin.Name = "btnQuickLogin";
            this.btnQuickLogin.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnQuickLogin.RectWidth = 1;
            this.btnQuickLogin.Size = new System.Drawing.Size(91, 40);
            this.btnQuickLogin.TabIndex = 91;
            this.btnQuickLogin.ThemeColor = default(ThemeColorEnum);
            this.btnQuickLogin.BtnClick += new System.EventHandler(this.btnQuickLogin_BtnClick);
            // 
            // ucNormalLogin
            // 
            this.ucNormalLogin.BackColor = System.Drawing.Color.Transparent;
            this.ucNormalLogin.EmpNumber = "";
            this.ucNormalLogin.EmpNumberPromptText = "门店员工号";
            this.ucNormalLogin.FirstLoginVisible = false;
            this.ucNormalLogin.Location = new System.Drawing.Point(40, 47);
            this.ucNormalLogin.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.ucNormalLogin.Name = "ucNormalLogin";
            this.ucNormalLogin.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ucNormalLogin.Pwd = "";
            this.ucNormalLogin.PwdPromptText = "员工密码";
            this.ucNormalLogin.Size = new System.Drawing.Size(390, 190);
            this.ucNormalLogin.TabIndex = 88;
            this.ucNormalLogin.TenantCode = "";
            this.ucNormalLogin.TenantCodeReadOnly = false;
            this.ucNormalLogin.Visible = false;
            // 
            // ucQuickLogin
            // 
            this.ucQuickLogin.BackColor = System.Drawing.Color.Transparent;
            this.ucQuickLogin.Location = new System.Drawing.Point(37, 47);
            this.ucQuickLogin.Name = "ucQuickLogin";
            this.ucQuickLogin.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ucQuickLogin.PhoneNumberOr = "";
            this.ucQuickLogin.Pwd = "";
            this.ucQuickLogin.ShowMode = ShowMode.Mode2;
            this.ucQuickLogin.Size = new System.Drawing.Size(390, 120);
            this.ucQuickLogin.TabIndex = 90;
            this.ucQuickLogin.TenantCode = "";
            this.ucQuickLogin.TenantCodeReadOnly = false;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogin.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnLogin.BtnForeColor = System.Drawing.Color.White;
            this.btnLogin.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnLogin.BtnText = "开始使用";
            this.btnLogin.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnLogin.ConerRadius = 8;
            this.btnLogin.CtlName = null;
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.FillColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnLogin.ImgBtn_TransFillColor = true;
            this.btnLogin.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogin.IsAllowCheckd = false;
            this.btnLogin.IsAllowShowRect = true;
            this.btnLogin.IsChecked = false;
            this.btnLogin.IsChecked_Tips = false;
            this.btnLogin.IsClickCancel = true;
            this.btnLogin.IsRadioButton = false;
            this.btnLogin.IsRadius = true;
            this.btnLogin.IsShowRect = false;
            this.btnLogin.IsShowTips = false;
            this.btnLogin.IsThemeButton = true;
            this.btnLogin.Location = new System.Drawing.Point(43, 245);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.RadioButtonGroup = "";
            this.btnLogin.RectColor = System.Drawing.Color.Transparent;
            this.btnLogin.RectWidth = 1;
            this.btnLogin.Size = new System.Drawing.Size(380, 50);
            this.btnLogin.TabIndex = 84;
            this.btnLogin.TabStop = false;
            this.btnLogin.ThemeColor = default(ThemeColorEnum);
            this.btnLogin.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.TipsForeColor = System.Drawing.Color.White;
            this.btnLogin.TipsText = "";
            this.btnLogin.BtnClick += new System.EventHandler(this.btnLogin_BtnClick);
            // 
            // ucScanLogin1
            // 
            this.ucScanLogin1.BackColor = System.Drawing.Color.Transparent;
            this.ucScanLogin1.Location = new System.Drawing.Point(35, 46);
            this.ucScanLogin1.Name = "ucScanLogin1";
            this.ucScanLogin1.Size = new System.Drawing.Size(390, 298);
            this.ucScanLogin1.StartQRLogin = false;
            this.ucScanLogin1.TabIndex = 94;
            this.ucScanLogin1.Visible = false;
            // 
            // btnScanLogin
            // 
            this.btnScanLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnScanLogin.BtnForeColor = System.Drawing.Color.White;
            this.btnScanLogin.BtnForeColor_Move = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnScanLogin.ConerRadius = 24;
            this.btnScanLogin.FillColor = System.Drawing.Color.Transparent;
            this.btnScanLogin.FontSize = 12;
            this.btnScanLogin.IsAllowClickCancel = false;
            this.btnScanLogin.IsAllowShowRect = true;
            this.btnScanLogin.IsChecked = false;
            this.btnScanLogin.IsRadius = false;
            this.btnScanLogin.IsShowRect = false;
            this.btnScanLogin.LabelText = "扫码登录";
            this.btnScanLogin.Location = new System.Drawing.Point(328, 2);
            this.btnScanLogin.Name = "btnScanLogin";
            this.btnScanLogin.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnScanLogin.RectWidth = 1;
            this.btnScanLogin.Size = new System.Drawing.Size(91, 40);
            this.btnScanLogin.TabIndex = 95;
            this.btnScanLogin.ThemeColor = default(ThemeColorEnum);
            this.btnScanLogin.BtnClick += new System.EventHandler(this.btnScanLogin_BtnClick);
            // 
            // UCLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnScanLogin);
            this.Controls.Add(this.btnNormalLogin);
            this.Controls.Add(this.btnQuickLogin);
            this.Controls.Add(this.ucNormalLogin);
            this.Controls.Add(this.ucQuickLogin);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.ucScanLogin1);
            this.Name = "UCLogin";
            this.Size = new System.Drawing.Size(460, 380);
            this.Load += new System.EventHandler(this.UCLogin_Load);
            this.ResumeLayout(false);
        }

        private UCNormalLogin ucNormalLogin;
        private UCQuickLogin ucQuickLogin;
        private belbebex.pos.ui.UserControls.BtnEx btnLogin;
        private belbebex.pos.ui.UserControls.LabelBtn btnQuickLogin;
        private belbebex.pos.ui.UserControls.LabelBtn btnNormalLogin;
        private belbebex.pos.ui.UserControls.LabelBtn btnScanLogin;
        public UCScanLogin ucScanLogin1;
    }
}
