/*
 * Hosts three login forms (normal, quick, scan) behind a row of tab-like buttons and one shared
 * submit button, and raises SubmitEvent when either the button or a child form submits. The active
 * form is driven by the integer option IsQuickLoginMode (0 normal, 1 quick, 2 scan): SetInit reads
 * it on Load, and each Switch method rewrites it and passes it to ReadAllOpt.SetOptValue. OnLoad
 * applies the theme before base.OnLoad raises Load, so theming precedes SetInit. Property setters
 * that touch buttons marshal to the UI thread because the constructor turns cross-thread checking
 * on. The Pwd accessors pick the child form by the current mode.
 */
using belbebex.core.extension;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosLogin.View {
    public partial class UCLogin : UserControl {
        /// <summary>
        /// Backing value for BtnSubmitText; its initial text matches the designer text of btnLogin,
        /// so the getter is correct before any set.
        /// </summary>
        private string btnSubmitText = "开始使用";
        /// <summary>
        /// Backing value for BtnSubmitEnabled; the getter returns this field rather than reading
        /// btnLogin.Enabled.
        /// </summary>
        private bool btnSubmitEnabled = true;

        /// <summary>
        /// Lays out the mode buttons by registration state: registered shows three 91-pixel buttons
        /// at x 47, 189 and 327; otherwise only quick and normal show, widened to 165 pixels at x
        /// 66 and 237 with font 14, and scan is hidden.
        /// </summary>
        public UCLogin() {
            InitializeComponent();
            if (CurrUserLogin.IsRegistered) {
                this.btnQuickLogin.Location = new System.Drawing.Point(47, 2);
                this.btnQuickLogin.Size = new System.Drawing.Size(91, 40);
                this.btnQuickLogin.FontSize = 12;
                this.btnNormalLogin.Location = new System.Drawing.Point(189, 2);
                this.btnNormalLogin.Size = new System.Drawing.Size(91, 40);
                this.btnNormalLogin.FontSize = 12;
                this.btnScanLogin.Location = new System.Drawing.Point(327, 2);
                this.btnScanLogin.Size = new System.Drawing.Size(91, 40);
                this.btnScanLogin.FontSize = 12;
                this.btnScanLogin.Visible = true;
            } else {
                this.btnQuickLogin.Location = new System.Drawing.Point(66, 2);
                this.btnQuickLogin.Size = new System.Drawing.Size(165, 40);
                this.btnQuickLogin.FontSize = 14;
                this.btnNormalLogin.Location = new System.Drawing.Point(237, 2);
                this.btnNormalLogin.Size = new System.Drawing.Size(165, 40);
                this.btnNormalLogin.FontSize = 14;
                this.btnScanLogin.Location = new System.Drawing.Point(327, 2);
                this.btnScanLogin.Size = new System.Drawing.Size(165, 40);
                this.btnScanLogin.FontSize = 14;
                this.btnScanLogin.Visible = false;
            }
            // Static setting for all controls: touching a control off its creating thread now
            // throws, which is why the public setters below check InvokeRequired.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        protected override void OnLoad(EventArgs e) {
            SetTheme();
            base.OnLoad(e);
        }

        /// <summary>
        /// Skipped in the designer because CurrUserLogin options are not available there; the same
        /// theme string is converted once per call below.
        /// </summary>
        private void SetTheme() {
            if (Theme.IsDesignMode(this)) {
                return;
            }
            // Only the orange theme is pushed onto the three mode buttons; any other value leaves
            // their designer theme as is.
            if (ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.orange) {
                this.btnNormalLogin.ThemeColor = this.btnQuickLogin.ThemeColor = this.btnScanLogin.ThemeColor = ThemeColorEnum.orange;
            }
            this.ucNormalLogin.SetTheme(ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect));
            this.ucQuickLogin.SetTheme(ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect));
        }

        public event EventHandler SubmitEvent;

        /// <summary>
        /// 首次登录设备的按钮和文字显示
        /// </summary>
        public bool FirstLoginVisible {
            // Read from ucNormalLogin only.
            get {
                return this.ucNormalLogin.FirstLoginVisible;
            }
            set {
                this.ucNormalLogin.FirstLoginVisible = value;
            }
        }

        /// <summary>
        /// 门店帐套号
        /// </summary>
        public string TenantCode {
            // Getter reads ucNormalLogin only, while the setter writes both children so they stay
            // in step.
            get {
                return this.ucNormalLogin.TenantCode;
            }
            set {
                this.ucNormalLogin.TenantCode = value;
                this.ucQuickLogin.TenantCode = value;
            }
        }

        /// <summary>
        /// 员工号
        /// </summary>
        public string EmpNumber {
            get {
                return this.ucNormalLogin.EmpNumber;
            }
            set {
                this.ucNormalLogin.EmpNumber = value;
            }
        }

        /// <summary>
        /// 密码【员工密码或服务密码】
        /// </summary>
        public string Pwd {
            // Returns the password of the form for the current mode; mode 2 (scan) or any other
            // value gives an empty string, and the designer always gets an empty string.
            get {
                if (Theme.IsDesignMode(this)) {
                    return "";
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1) {
                    return this.ucQuickLogin.Pwd;
                } else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 0) {
                    return this.ucNormalLogin.Pwd;
                }
                return "";
            }
            // Writes only to the form for the current mode, so the value is dropped in scan mode;
            // set the mode first if the target form matters.
            set {
                if (Theme.IsDesignMode(this)) {
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1) {
                    this.ucQuickLogin.Pwd = value;
                } else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 0) {
                    this.ucNormalLogin.Pwd = value;
                }
            }
        }

        /// <summary>
        /// 服务开通者服务手机号码【可通过此手机登录】
        /// </summary>
        public string UserName {
            // Maps to the quick-login phone field; ucNormalLogin has no counterpart here.
            get {
                return this.ucQuickLogin.PhoneNumberOr;
            }
            set {
                this.ucQuickLogin.PhoneNumberOr = value;
            }
        }

        /// <summary>
        /// 提交按钮的文本
        /// </summary>
        public string BtnSubmitText {
            get {
                return this.btnSubmitText;
            }
            // The field is updated on the calling thread at once, while the button text may be
            // applied through InvokeAndClose when called off the UI thread.
            set {
                this.btnSubmitText = value;
                if (this.btnLogin.InvokeRequired) {
                    this.btnLogin.InvokeAndClose(new Action(() => {
                        this.btnLogin.BtnText = value;
                    }));
                } else {
                    this.btnLogin.BtnText = value;
                }
            }
        }

        /// <summary>
        /// 提交按钮是否可用
        /// </summary>
        public bool BtnSubmitEnabled {
            get {
                return this.btnSubmitEnabled;
            }
            // Same pattern as BtnSubmitText: field first, then btnLogin.Enabled on the UI thread.
            set {
                this.btnSubmitEnabled = value;
                if (this.btnLogin.InvokeRequired) {
                    this.btnLogin.InvokeAndClose(new Action(() => {
                        this.btnLogin.Enabled = value;
                    }));
                } else {
                    this.btnLogin.Enabled = value;
                }
            }
        }

        /// <summary>
        /// 快捷登录按钮是否可用
        /// </summary>
        public bool BtnQuickLoginEnabled {
            // No backing field: the getter reads the button directly, unlike BtnSubmitEnabled.
            get {
                return this.btnQuickLogin.Enabled;
            }
            set {
                if (this.btnQuickLogin.InvokeRequired) {
                    this.btnQuickLogin.InvokeAndClose(new Action(() => {
                        this.btnQuickLogin.Enabled = value;
                    }));
                } else {
                    this.btnQuickLogin.Enabled = value;
                }
            }
        }

        /// <summary>
        /// 普通登录按钮是否可用
        /// </summary>
        public bool BtnNormalLoginEnabled {
            get {
                return this.btnNormalLogin.Enabled;
            }
            set {
                if (this.btnNormalLogin.InvokeRequired) {
                    this.btnNormalLogin.InvokeAndClose(new Action(() => {
                        this.btnNormalLogin.Enabled = value;
                    }));
                } else {
                    this.btnNormalLogin.Enabled = value;
                }
            }
        }

        private void btnNormalLogin_BtnClick(object sender, EventArgs e) {
            SwitchNormalMode();
        }

        private void btnQuickLogin_BtnClick(object sender, EventArgs e) {
            SwitchQuickLogin();
        }

        private void btnScanLogin_BtnClick(object sender, EventArgs e) {
            SwitchScanLogin();
        }

        /// <summary>
        /// Shared handler: also subscribed to both child forms' SubmitEvent in UCLogin_Load, so the
        /// sender seen by SubmitEvent subscribers may be a child form rather than btnLogin.
        /// </summary>
        private void btnLogin_BtnClick(object sender, EventArgs e) {
            this.SubmitEvent?.Invoke(sender, e);
        }

        /// <summary>
        /// Stops the QR polling before hiding the scan form, then places btnLogin 10 pixels below
        /// the normal form, e.g. 47 + 190 + 10 = 247.
        /// </summary>
        private void SwitchNormalMode() {
            if (ucScanLogin1.Visible) {
                ucScanLogin1.StartQRLogin = false;
            }
            this.btnQuickLogin.IsChecked = false;
            this.ucQuickLogin.Visible = false;
            this.btnNormalLogin.IsChecked = true;
            this.ucNormalLogin.Visible = true;
            this.btnScanLogin.IsChecked = false;
            this.ucScanLogin1.Visible = false;
            this.btnLogin.Visible = true;
            this.btnLogin.Top = this.ucNormalLogin.Top + this.ucNormalLogin.Height + 10;
            // Registered devices get the branch name only when the tenant code is empty, and focus
            // moves to the employee number; unregistered devices start at the tenant code.
            if (CurrUserLogin.IsRegistered) {
                if (string.IsNullOrEmpty(this.ucNormalLogin.TenantCode)) {
                    this.ucNormalLogin.TenantCode = CurrUserLogin.BranchName;
                }
                ucNormalLogin.GetFocusEmpNumber();
            } else {
                ucNormalLogin.GetFocusTenantCode();
                this.ucNormalLogin.FirstLoginVisible = false;
            }
            // Updates the in-memory option first so Pwd and GetFocusDefault see the new mode
            // immediately.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode = 0;
            ReadAllOpt.SetOptValue("IsQuickLoginMode", "0");
        }

        /// <summary>
        /// Focus goes to the phone field when it is blank or whitespace, otherwise straight to the
        /// password.
        /// </summary>
        private void SwitchQuickLogin() {
            if (ucScanLogin1.Visible) {
                ucScanLogin1.StartQRLogin = false;
            }
            this.btnNormalLogin.IsChecked = false;
            this.btnQuickLogin.IsChecked = true;
            this.ucNormalLogin.Visible = false;
            this.ucQuickLogin.Visible = true;
            this.btnScanLogin.IsChecked = false;
            this.ucScanLogin1.Visible = false;
            this.btnLogin.Visible = true;
            if (string.IsNullOrWhiteSpace(this.ucQuickLogin.PhoneNumberOr)) {
                this.ucQuickLogin.GetFocusPhone();
            } else {
                this.ucQuickLogin.GetFocusPwd();
            }
            QuickLoginShowIsRegistered();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode = 1;
            ReadAllOpt.SetOptValue("IsQuickLoginMode", "1");
        }

        /// <summary>
        /// btnLogin is hidden in scan mode; StartQRLogin is set last, after the mode has been
        /// recorded.
        /// </summary>
        private void SwitchScanLogin() {
            this.btnNormalLogin.IsChecked = false;
            this.btnQuickLogin.IsChecked = false;
            this.ucNormalLogin.Visible = false;
            this.ucQuickLogin.Visible = false;
            this.btnScanLogin.IsChecked = true;
            this.ucScanLogin1.Visible = true;
            this.btnLogin.Visible = false;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode = 2;
            ReadAllOpt.SetOptValue("IsQuickLoginMode", "2");
            ucScanLogin1.StartQRLogin = true;
        }

        /// <summary>
        /// For registered devices the quick form shows a read-only tenant code and grows to 190
        /// pixels in Mode1; btnLogin then sits 10 pixels below, e.g. 47 + 190 + 10 = 247, or 47 +
        /// 120 + 10 = 177 at the designer height.
        /// </summary>
        private void QuickLoginShowIsRegistered() {
            if (CurrUserLogin.IsRegistered) {
                this.ucQuickLogin.TenantCode = CurrUserLogin.BranchName;
                this.ucQuickLogin.TenantCodeReadOnly = true;
                this.ucQuickLogin.Height = 190;
                this.ucQuickLogin.ShowMode = ShowMode.Mode1;
            }
            this.btnLogin.Top = this.ucQuickLogin.Top + this.ucQuickLogin.Height + 10;
        }

        /// <summary>
        /// Any LoginMode value other than the three handled leaves the view unchanged.
        /// </summary>
        public void SwitchLoginMode(LoginMode loginMode) {
            switch (loginMode) {
                case LoginMode.Normal: SwitchNormalMode(); break;
                case LoginMode.Quickly: SwitchQuickLogin(); break;
                case LoginMode.Scan: SwitchScanLogin(); break;
            }
        }

        /// <summary>
        /// Restores the view for the stored mode without writing the option back; unlike the Switch
        /// methods it does not touch StartQRLogin.
        /// </summary>
        private void SetInit() {
            if (Theme.IsDesignMode(this)) {
                return;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 0) {
                this.btnQuickLogin.IsChecked = false;
                this.btnNormalLogin.IsChecked = true;
                this.btnScanLogin.IsChecked = false;
                this.ucQuickLogin.Visible = false;
                this.ucScanLogin1.Visible = false;
                // A registered device gets a read-only tenant code, the first-login row and the
                // last employee number (trimmed); an unregistered one gets an editable tenant
                // code.
                if (CurrUserLogin.IsRegistered) { //已开通配置
                    this.ucNormalLogin.TenantCodeReadOnly = true;
                    this.ucNormalLogin.PwdPromptText = "员工密码";
                    this.ucNormalLogin.FirstLoginVisible = true;
                    this.ucNormalLogin.EmpNumber = CurrUserLogin.CurrReadAllOpt.PosOptPrm.LastLoginName.Trim();
                } else {
                    this.ucNormalLogin.TenantCodeReadOnly = false;
                    this.ucNormalLogin.FirstLoginVisible = false;
                }
                this.ucNormalLogin.TenantCode = CurrUserLogin.BranchName;
                this.btnLogin.Top = this.ucNormalLogin.Top + this.ucNormalLogin.Height + 10;
                this.ucNormalLogin.Visible = true;
            } else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1) {
                QuickLoginShowIsRegistered();
                this.ucNormalLogin.Visible = false;
                this.ucQuickLogin.Visible = true;
                this.ucScanLogin1.Visible = false;
                this.btnNormalLogin.IsChecked = false;
                this.btnQuickLogin.IsChecked = true;
                this.btnScanLogin.IsChecked = false;
            } else {
                this.btnNormalLogin.IsChecked = false;
                this.btnQuickLogin.IsChecked = false;
                this.ucNormalLogin.Visible = false;
                this.ucQuickLogin.Visible = false;
                this.btnScanLogin.IsChecked = true;
                this.ucScanLogin1.Visible = true;
                this.btnLogin.Visible = false;
            }
            this.GetFocusDefault();
        }

        internal void GetFocusEmpNumber() {
            this.ucNormalLogin.GetFocusEmpNumber();
        }

        public void GetFocusTenantCode() {
            this.ucNormalLogin.GetFocusTenantCode();
        }

        public void GetFocusUserName() {
            this.ucQuickLogin.GetFocusPhone();
        }

        /// <summary>
        /// Chooses by visibility rather than by mode, so in scan mode the call goes to
        /// ucQuickLogin.
        /// </summary>
        internal void GetFocusPwd() {
            if (ucNormalLogin.Visible) {
                this.ucNormalLogin.GetFocusPwd();
            } else {
                this.ucQuickLogin.GetFocusPwd();
            }
        }

        internal void SelectAllEmpNumber() {
            this.ucNormalLogin.SelectAllEmpNumber();
        }

        /// <summary>
        /// Quick mode always focuses the phone field here, even if it is filled; mode 2 sets no
        /// focus.
        /// </summary>
        internal void GetFocusDefault() {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1) {
                this.ucQuickLogin.GetFocusPhone();
            } else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 0) {
                if (CurrUserLogin.IsRegistered) {
                    ucNormalLogin.GetFocusEmpNumber();
                } else {
                    ucNormalLogin.GetFocusTenantCode();
                }
            }
        }

        /// <summary>
        /// Child submits are wired here rather than in the designer, and SetInit runs after
        /// SetTheme because OnLoad calls SetTheme before base.OnLoad raises this event.
        /// </summary>
        private void UCLogin_Load(object sender, EventArgs e) {
            this.ucNormalLogin.SubmitEvent += new System.EventHandler(this.btnLogin_BtnClick);
            this.ucQuickLogin.SubmitEvent += new System.EventHandler(this.btnLogin_BtnClick);
            this.SetInit();
        }
    }
}
