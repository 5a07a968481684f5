/*
 * Lays out a login panel of three rounded frames holding tenant-code, account and password boxes,
 * with the tenant frame hidden at first. Each text property reads its box directly. Each setter
 * hands the write to InvokeAndClose when called off the box's thread, and otherwise assigns it.
 * Key handlers are attached on Load, so Enter does nothing before then. After that, Enter in the
 * account box moves focus to the password box, and Enter in the password box raises SubmitEvent.
 * Callers can recolour the frames with SetTheme and step focus with GetFocusNext.
 */
using belbebex.core.extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    public partial class UCQuickLogin : UserControl
    {
        public event EventHandler SubmitEvent;
        public UCQuickLogin()
        {
            InitializeComponent();
            // This static Control property applies to every control in the process, not just this
            // one, so wrong-thread access anywhere can throw while debugging.
            CheckForIllegalCrossThreadCalls = true;
            
        }
        public string PhoneNumberOr
        {
            get
            {
                return this.txtPhoneOr.Text;
            }
            set
            {
                // The check is on the text box itself; when it is true, the method returns after
                // dispatching, so the direct assignment below runs only on the box's own thread.
                if (txtPhoneOr.InvokeRequired)
                {
                    this.txtPhoneOr.InvokeAndClose(() => { this.txtPhoneOr.Text = value; });
                    return;
                }
                this.txtPhoneOr.Text = value;
            }
        }

        public string Pwd
        {
            get
            {
                return this.txtPwd.Text;
            }
            set
            {
                if (this.txtPwd.InvokeRequired)
                {
                    this.txtPwd.InvokeAndClose(() => { this.txtPwd.Text = value; });
                    return;
                }
                this.txtPwd.Text = value;
            }
        }
        /// <summary>
        /// Mode2 matches the designer state, where the tenant frame starts with Visible set to
        /// false.
        /// </summary>
        ShowMode showMode = ShowMode.Mode2;
        public ShowMode ShowMode
        {
            get
            {
                return showMode;
            }
            set
            {
                showMode = value;
                // Only Mode1 changes the layout. Setting Mode2 afterwards stores the value but
                // leaves the tenant frame visible.
                switch (showMode)
                {
                    case ShowMode.Mode1:
                        if (this.InvokeRequired)
                        {
                            this.InvokeAndClose(() => { cbTenant.Visible = true; });
                            return;
                        }
                        this.cbTenant.Visible = true;
                        break;
                    default:
                        break;
                }
            }
        }

        public string TenantCode
        {
            get
            {
                return this.txtTenantCode.Text;
            }
            set
            {
                if (txtTenantCode.InvokeRequired)
                {
                    this.txtTenantCode.InvokeAndClose(() => { this.txtTenantCode.Text = value; });
                    return;
                }
                this.txtTenantCode.Text = value;
            }
        }

        /// <summary>
        /// The getter reads ReadOnly without a thread check, unlike the setter, which dispatches
        /// when needed.
        /// </summary>
        public bool TenantCodeReadOnly {
            get
            {
                return this.txtTenantCode.ReadOnly;
            }
            set
            {
                if (txtTenantCode.InvokeRequired)
                {
                    this.txtTenantCode.InvokeAndClose(() => { this.txtTenantCode.ReadOnly=value; });
                    return;
                }
                this.txtTenantCode.ReadOnly = value;
            }
        }
        #region 供本类调用
        /// <summary>
        /// Starts from the light palette and swaps in all four dark values when the theme is Black.
        /// It only touches ControlBase children of the flow panel and the TextBoxEx children inside
        /// them, and it turns the frame border on for each one.
        /// </summary>
        internal void SetTheme(ThemeColorEnum themeColorEnum)
        {
            Color rectColor = Color.FromArgb(221, 221, 221);
            Color fillColor = Color.White;
            Color foreColor = Color.FromArgb(51, 51, 51);
            Color promptColor = Color.FromArgb(218, 218, 218);
            if (themeColorEnum == ThemeColorEnum.Black)
            {
                rectColor = Color.FromArgb(3, 3, 3);
                fillColor = Color.FromArgb(24, 24, 24);
                foreColor = Color.FromArgb(153, 153, 153);
                promptColor = Color.FromArgb(153, 153, 153);
            }
            foreach (Control item in this.flowLayoutPanel1.Controls)
            {
                if(item is ControlBase cbControlBase)
                {
                    cbControlBase.IsShowRect = true;
                    cbControlBase.RectColor = rectColor;
                    cbControlBase.FillColor = fillColor;
                    foreach (Control conrol in cbControlBase.Controls)
                    {
                        if(conrol is TextBoxEx textBoxEx)
                        {
                            conrol.BackColor = fillColor;
                            conrol.ForeColor = foreColor;
                            textBoxEx.PromptColor = promptColor;
                        }
                    }
                }
            }
        }

        internal void GetFocusPhone()
        {
            if (this.txtPhoneOr.InvokeRequired)
            {
                this.txtPhoneOr.InvokeAndClose(() =>{ this.txtPhoneOr.Focus(); });
                return;
            }
            this.txtPhoneOr.Focus();
        }
        internal void GetFocusPwd()
        {
            if (this.txtPwd.InvokeRequired)
            {
                this.txtPwd.InvokeAndClose(() => { this.txtPwd.Focus(); });
                return;
            }
            this.txtPwd.Focus();
        }
        /// <summary>
        /// Returns true when focus was placed somewhere. If the account box has focus, focus moves
        /// to the password box and the result is true. If the password box has focus, nothing moves
        /// and the result is false. From any other control, including the tenant box, focus goes to
        /// the account box and the result is true.
        /// </summary>
        internal bool GetFocusNext()
        {
            bool isMoveNext = true;
            if (this.txtPhoneOr.Focused)
            {
                GetFocusPwd();
                return isMoveNext;
            }
            if (this.txtPwd.Focused)
            {
                isMoveNext = false;
                return isMoveNext;
            }
            GetFocusPhone();
            return isMoveNext;
        }
        #endregion
        #region 本类事件
        private void UCQuickLogin_Load(object sender, EventArgs e)
        {
            // Only the account and password boxes are wired, so Enter in the tenant box is not
            // handled here.
            this.txtPhoneOr.KeyDown += txt_KeyDown;
            this.txtPwd.KeyDown += txt_KeyDown;
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TextBoxEx txtTemp = (sender as TextBoxEx);
                // The match relies on the designer's Name strings equalling the field names
                // returned by nameof; renaming one without the other breaks Enter handling.
                if (txtTemp?.Name == nameof(txtPhoneOr))
                {
                    GetFocusPwd();
                    return;
                }
                if (txtTemp?.Name == nameof(txtPwd))
                {
                    // The event is raised with a null sender and null args, so subscribers must
                    // not read either.
                    SubmitEvent?.Invoke(null, null);
                    return;
                }
                GetFocusPhone();
            }
        }
        #endregion
    }
    /// <summary>
    /// Mode1 shows the tenant-code frame; Mode2 leaves the layout as the designer built it.
    /// </summary>
    public enum ShowMode
    {
        Mode1,
        Mode2
    }
}
