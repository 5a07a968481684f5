/*
 * A login panel with three input boxes (merchant code, store employee number and password). Its
 * properties read straight from the boxes, and their setters pass writes from other threads to
 * InvokeAndClose. On load each box gets the same KeyDown handler, so Enter moves focus from
 * merchant code to employee number to password, then raises SubmitEvent. GetFocusNext gives a host
 * the same walk for its own key handling. SetTheme recolours the rounded ControlBase containers
 * and the TextBoxEx boxes inside them. When a host makes the first-login label visible, clicking
 * it offers the lowest-id employee's code as a starting login.
 */
using belbebex.core.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.product;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    public partial class UCNormalLogin : UserControl
    {
        private string tenantCode;

        /// <summary>
        ///    商户号
        /// </summary>
        public string TenantCode
        {
            // Returns the live text box value rather than the tenantCode field, so callers see
            // what the user has typed since the last set.
            get
            {
                return txtTenantCode.Text;
            }
            set
            {
                tenantCode = value;
                // InvokeRequired is true when the caller is not on the thread that created the
                // box. The write is then handed to InvokeAndClose instead of being done directly.
                if (txtTenantCode.InvokeRequired)
                {
                    txtTenantCode.InvokeAndClose(new Action(() =>
                    {
                        txtTenantCode.Text = value;
                    }));
                }
                else
                {
                    txtTenantCode.Text = value;
                }
            }
        }

        private bool tenantCodeReadOnly;

        /// <summary>
        ///    商户号是否只读
        /// </summary>
        public bool TenantCodeReadOnly
        {
            // Reads the stored flag, not txtTenantCode.ReadOnly, so it reports the last value
            // assigned through this property.
            get
            {
                return tenantCodeReadOnly;
            }
            set
            {
                tenantCodeReadOnly = value;
                if (txtTenantCode.InvokeRequired)
                {
                    txtTenantCode.InvokeAndClose(new Action(() =>
                    {
                        txtTenantCode.ReadOnly = value;
                    }));
                }
                else
                {
                    txtTenantCode.ReadOnly = value;
                }
            }
        }

        private string empNumber;

        /// <summary>
        /// 门店工号
        /// </summary>
        public string EmpNumber
        {
            get
            {
                return txtEmpNumber.Text;
            }
            set
            {
                empNumber = value;
                if (txtEmpNumber.InvokeRequired)
                {
                    txtEmpNumber.InvokeAndClose(new Action(() =>
                    {
                        txtEmpNumber.Text = value;
                    }));
                }
                else
                {
                    txtEmpNumber.Text = value;
                }
            }
        }

        /// <summary>
        /// 是否显示员工首次登录
        /// </summary>
        public bool FirstLoginVisible
        {
            // Reads lblFirstLogin.Visible directly. In WinForms this getter also returns false
            // while a parent is hidden, even after true was assigned.
            get
            {
                return lblFirstLogin.Visible;
            }
            set
            {
                if (lblFirstLogin.InvokeRequired)
                {
                    lblFirstLogin.InvokeAndClose(new Action(() =>
                    {
                        lblFirstLogin.Visible = value;
                    }));
                }
                else
                {
                    lblFirstLogin.Visible = value;
                }
            }
        }

        private string pwd;

        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd
        {
            get
            {
                return txtPwd.Text;
            }
            set
            {
                pwd = value;
                if (txtPwd.InvokeRequired)
                {
                    txtPwd.InvokeAndClose(new Action(() =>
                    {
                        txtPwd.Text = value;
                    }));
                }
                else
                {
                    txtPwd.Text = value;
                }
            }
        }
        /// <summary>
        /// Changes only the placeholder shown in the empty password box. Unlike the value setters,
        /// it does no thread check.
        /// </summary>
        public string PwdPromptText
        {
            get
            {
                return txtPwd.PromptText;
            }
            set
            {
                txtPwd.PromptText = value;
            }
        }
        public string EmpNumberPromptText
        {
            get
            {
                return txtEmpNumber.PromptText;
            }
            set
            {
                txtEmpNumber.PromptText = value;
            }
        }
        /// <summary>
        /// 设置焦点到 商户号输入框
        /// </summary>
        public void GetFocusTenantCode()
        {
            // Focus requests always go through InvokeAndClose, even when called on the UI thread,
            // unlike the property setters, which branch on InvokeRequired.
            txtTenantCode.InvokeAndClose(new Action(() =>
            {
                txtTenantCode.Focus();
            }));
        }

        /// <summary>
        /// 设置焦点到 工号输入框
        /// </summary>
        public void GetFocusEmpNumber()
        {
            txtEmpNumber.InvokeAndClose(new Action(() =>
            {
                txtEmpNumber.Focus();
            }));
        }
        /// <summary>
        /// 选中输入框全部内容
        /// </summary>
        public void SelectAllEmpNumber()
        {
            txtEmpNumber.InvokeAndClose(new Action(() =>
            {
                txtEmpNumber.SelectAll();
            }));
        }
        /// <summary>
        /// 设置焦点到 密码输入框
        /// </summary>
        public void GetFocusPwd()
        {
            txtPwd.InvokeAndClose(new Action(() =>
            {
                txtPwd.Focus();
            }));
        }

        public UCNormalLogin()
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is static, so this makes WinForms throw on
            // off-thread control access across the whole process, not just in this control.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// 设置主题颜色
        /// </summary>
        /// <param name="themeColorEnum"></param>
        internal void SetTheme(ThemeColorEnum themeColorEnum)
        {
            // The defaults are the light theme. Only ThemeColorEnum.Black replaces all four
            // colours; any other value keeps the light set.
            var _rectColor = Color.FromArgb(221, 221, 221);
            var _fillColor = Color.White;
            var _foreColor = Color.FromArgb(51, 51, 51);
            var _promptColor = Color.FromArgb(0xDA, 0xDA, 0xDA);
            // 黑色主题
            if (themeColorEnum == ThemeColorEnum.Black)
            {
                _rectColor = Color.FromArgb(3, 3, 3);
                _fillColor = Color.FromArgb(24, 24, 24);
                _foreColor = Color.FromArgb(0x99, 0x99, 0x99);
                _promptColor = Color.FromArgb(0x99, 0x99, 0x99);
            }
            // Only direct children that are ControlBase, and the TextBoxEx boxes inside them, are
            // recoloured. lblFirstLogin sits in controlBase4 but is not a TextBoxEx, so it keeps
            // its designer colours.
            foreach (Control item in Controls)
            {
                if (item is ControlBase)
                {
                    (item as ControlBase).IsShowRect = true;
                    (item as ControlBase).RectColor = _rectColor;
                    (item as ControlBase).FillColor = _fillColor;
                    foreach (Control c in (item as ControlBase).Controls)
                    {
                        if (c is TextBoxEx)
                        {
                            c.BackColor = _fillColor;
                            c.ForeColor = _foreColor;
                            (c as TextBoxEx).PromptColor = _promptColor;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     回车 不处理事件，返回 false
        /// </summary>
        /// <returns></returns>
        internal bool GetFocusNext()
        {
            // True means focus was moved; false comes back only when the password box already has
            // focus, telling the caller to treat Enter as a submit. Example: with txtEmpNumber
            // focused, focus goes to txtPwd and the method returns true. With no box focused,
            // focus goes to the merchant code box.
            var flag = true;
            if (this.txtTenantCode.Focused)
            {
                txtEmpNumber.Focus();
            }
            else if (this.txtEmpNumber.Focused)
            {
                txtPwd.Focus();
            }
            else if (this.txtPwd.Focused)
            {
                flag = false;
            }
            else
            {
                txtTenantCode.Focus();
            }

            return flag;
        }
        private void UCNormalLogin_Load(object sender, EventArgs e)
        {
            // All three boxes share one handler, which decides the next step from the sender.
            txtTenantCode.KeyDown += new KeyEventHandler(txtKeyDown);
            txtEmpNumber.KeyDown += new KeyEventHandler(txtKeyDown);
            txtPwd.KeyDown += new KeyEventHandler(txtKeyDown);
        }

        public event EventHandler SubmitEvent;
        private void txtKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                var txt = sender as TextBoxEx;
                // Dispatch uses the Name strings set in the designer. A box whose Name matches
                // none of them falls to the last branch, which focuses the merchant code box.
                if (txt.Name == "txtTenantCode")
                {
                    txtEmpNumber.Focus();
                }
                else if (txt.Name == "txtEmpNumber")
                {
                    txtPwd.Focus();
                }
                else if (txt.Name == "txtPwd")
                {
                    if (SubmitEvent != null)
                    {
                        // Raised with a null sender and null args, so subscribers read the values
                        // through TenantCode, EmpNumber and Pwd.
                        SubmitEvent.Invoke(null, null);
                    }
                }
                else
                {
                    txtTenantCode.Focus();
                }
            }
        }

        private void lblFirstLogin_Click(object sender, EventArgs e)
        {
            var dialog = new FrmNewConfirmDialog(true, true, false);
            // With an empty employee list the click does nothing and no dialog is shown.
            if (CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Count > 0)
            {
                // OrderBy id then FirstOrDefault picks the lowest id. For example, ids 7, 2 and 5
                // give employee 2, whose code appears in the prompt.
                PosEmployee adminEmp = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.OrderBy(x => x.id).FirstOrDefault();
                dialog.SetInit("首次登录可用默认工号：" + adminEmp.code + "，默认密码：888888，请首次登录后及时到云端后台修改工号密码！", "首次登录提示", "确定", "前往后台", true, false, false, false, 10);
                // OK fills the employee number and password boxes with the values named in the
                // prompt. Any other result, including closing the dialog, starts
                // POSInformation.ManagementLinks through Process.Start.
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    txtEmpNumber.Text = adminEmp.code;
                    txtPwd.Text = "888888";
                }
                else
                {
                    Process.Start(POSInformation.ManagementLinks);
                }
            }
        }
    }
}
