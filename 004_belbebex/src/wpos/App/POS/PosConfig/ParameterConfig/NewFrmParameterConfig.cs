/*
 * Shows a column of category buttons on the left and one settings panel at a time in cbBody. A
 * click hides every panel created so far, shows the chosen one (creating it and adding it to
 * cbBody on first use), then unchecks the other buttons. On Load the button handlers and top bar
 * are wired, and the panel picked by the constructor's index is created with its button checked.
 * Panels are cached in fields, so each is built at most once per form and keeps its state while
 * the user switches between categories.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    public partial class NewFrmParameterConfig : BaseForm
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().ReflectedType);
        /// <summary>
        /// Panel shown on load: 0 sale, 1 print, 2 order, 3 system. Any other value matches no case
        /// in UpdateUcpsAction, so the body starts empty and no button is checked.
        /// </summary>
        private int btnParam = 0;
        /// <summary>
        /// Button most recently chosen; UnSelected leaves it alone and clears the rest.
        /// </summary>
        private BtnEx _currButton;
        /// <summary>
        /// Cached panels, null until first shown; the null checks in the click handlers and
        /// UpdateUcpsAction depend on this.
        /// </summary>
        private UCParameterSale _ucps;
        private UCParameterOrder _ucpo;
        private UCParameterPrint _ucpp;
        private UCParameterSystem _ucpss;

        public NewFrmParameterConfig()
        {
            InitializeComponent();
            // This static flag affects every control in the process: touching a control from a
            // non-UI thread throws instead of silently working.
            CheckForIllegalCrossThreadCalls = true;
            btnParam = 0;
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor, so this one runs only
        /// when an index is passed; both start with btnParam 0 in that case.
        /// </summary>
        public NewFrmParameterConfig(int param = 0)
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            btnParam = param;
        }

        private void btnSaleParameter_Click(object sender, EventArgs e)
        {
            try
            {
                _currButton = sender as BtnEx;
                // The argument is written straight to Visible, so passing false hides every
                // created panel before the chosen one is shown.
                HideAllUc(false);
                if (_ucps != null)
                {
                    _ucps.Visible = true;
                }
                else
                {
                    // All panels dock Fill in the same container; only the one left visible takes
                    // the space.
                    _ucps = new UCParameterSale();
                    _ucps.BackColor = Color.Transparent;
                    _ucps.Dock = DockStyle.Fill;
                    cbBody.Controls.Add(_ucps);
                }

                // If sender is not a BtnEx, _currButton is null and every button in cbLeft is
                // unchecked.
                UnSelected(_currButton);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        private void HideAllUc(bool isHide)
        {
            if (_ucpo != null)
            {
                _ucpo.Visible = isHide;
            }

            if (_ucpp != null)
            {
                _ucpp.Visible = isHide;
            }

            if (_ucpss != null)
            {
                _ucpss.Visible = isHide;
            }

            if (_ucps != null)
            {
                _ucps.Visible = isHide;
            }
        }

        private void btnPrintParameter_Click(object sender, EventArgs e)
        {
            try
            {
                _currButton = sender as BtnEx;
                HideAllUc(false);
                if (_ucpp != null)
                {
                    _ucpp.Visible = true;
                }
                else
                {
                    _ucpp = new UCParameterPrint();
                    _ucpp.Dock = DockStyle.Fill;
                    _ucpp.BackColor = Color.Transparent;
                    cbBody.Controls.Add(_ucpp);
                }

                UnSelected(_currButton);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        private void btnOrderParameter_Click(object sender, EventArgs e)
        {
            try
            {
                _currButton = sender as BtnEx;
                HideAllUc(false);
                if (_ucpo != null)
                {
                    _ucpo.Visible = true;
                }
                else
                {
                    _ucpo = new UCParameterOrder();
                    _ucpo.Dock = DockStyle.Fill;
                    _ucpo.BackColor = Color.Transparent;
                    cbBody.Controls.Add(_ucpo);
                }

                UnSelected(_currButton);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        private void btnSystemParameter_Click(object sender, EventArgs e)
        {
            try
            {
                _currButton = sender as BtnEx;
                HideAllUc(false);
                if (_ucpss != null)
                {
                    _ucpss.Visible = true;
                }
                else
                {
                    _ucpss = new UCParameterSystem();
                    _ucpss.Dock = DockStyle.Fill;
                    _ucpss.BackColor = Color.Transparent;
                    cbBody.Controls.Add(_ucpss);
                }

                UnSelected(_currButton);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        /// <summary>
        /// The designer hides this button, and the handler only updates selection, so the
        /// previously shown panel stays visible.
        /// </summary>
        private void btnOtherParameter_Click(object sender, EventArgs e)
        {
            try
            {
                _currButton = sender as BtnEx;
                UnSelected(_currButton);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        private void btnMoreParameter_Click(object sender, EventArgs e)
        {
            // The external back office is reached only in online mode; offline, a message is shown
            // and nothing opens.
            if (!Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }
            var frm = new FrmNewConfirmDialog(true, true, false) { StartPosition = FormStartPosition.CenterScreen };
            frm.SetInit(@"为保证您的体验，网页版后台要求设备默认浏览器为chrome或者IE11及以上版本，设备分辨率1366x768及以上分辨率！", "提示", "确定", "取消");
            // The result is kept before Dispose because a modal form is not disposed on close and
            // must be released here.
            var result = frm.ShowDialog(this);
            frm.Dispose();
            if (result == DialogResult.OK)
            {
                // Process.Start with a link opens it in the system's default handler.
                System.Diagnostics.Process.Start(pos.product.POSInformation.ManagementLinks);
            }
        }
        private void NewFrmParameterConfig_Load(object sender, EventArgs e)
        {
            _log.Debug("营业参数页面 NewFrmParameterConfig_Load 方法");
            // Handlers are attached here rather than in the designer; Load runs once per form, so
            // each is attached once.
            btnSaleParameter.BtnClick += btnSaleParameter_Click;
            btnPrintParameter.BtnClick += btnPrintParameter_Click;
            btnOrderParameter.BtnClick += btnOrderParameter_Click;
            btnSystemParameter.BtnClick += btnSystemParameter_Click;
            btnOtherParameter.BtnClick += btnOtherParameter_Click;
            btnMoreParameter.BtnClick += btnMoreParameter_Click;
            // The top bar is set up first, then the initial panel chosen by btnParam is created.
            UpdatePosTopView1Action();
            UpdateUcpsAction();
        }

        private void UpdateUcpsAction()
        {
            // Load runs on the UI thread, so this normally runs directly; from another thread it
            // re-posts itself to the UI thread and returns.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdateUcpsAction));
                return;
            }
            switch (btnParam)
            {
                case 0:
                    // The null check stops a second call from adding a duplicate panel. The button
                    // is checked without UnSelected because all buttons start unchecked.
                    if (_ucps == null)
                    {
                        btnSaleParameter.IsChecked = true;
                        _currButton = btnSaleParameter;
                        _ucps = new UCParameterSale
                        {
                            BackColor = Color.Transparent,
                            Dock = DockStyle.Fill
                        };
                        cbBody.Controls.Add(_ucps);
                    }
                    break;

                case 1:
                    if (_ucpp == null)
                    {
                        btnPrintParameter.IsChecked = true;
                        _currButton = btnPrintParameter;
                        _ucpp = new UCParameterPrint
                        {
                            BackColor = Color.Transparent,
                            Dock = DockStyle.Fill
                        };
                        cbBody.Controls.Add(_ucpp);
                    }
                    break;

                case 2:
                    if (_ucpo == null)
                    {
                        btnOrderParameter.IsChecked = true;
                        _currButton = btnOrderParameter;
                        _ucpo = new UCParameterOrder
                        {
                            BackColor = Color.Transparent,
                            Dock = DockStyle.Fill
                        };
                        cbBody.Controls.Add(_ucpo);
                    }
                    break;

                case 3:
                    if (_ucpss == null)
                    {
                        btnSystemParameter.IsChecked = true;
                        _currButton = btnSystemParameter;
                        _ucpss = new UCParameterSystem
                        {
                            BackColor = Color.Transparent,
                            Dock = DockStyle.Fill
                        };
                        cbBody.Controls.Add(_ucpss);
                    }
                    break;
            }
        }

        private void UpdatePosTopView1Action()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdatePosTopView1Action));
                return;
            }
            posTopView1.toptitle.Text = "营业参数";
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回; 
            // Attached on each call, so calling this method twice would close the form through two
            // handlers.
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.HiddenControl();
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Includes hidden buttons such as btnOtherParameter, since OfType filters by type, not
        /// visibility.
        /// </summary>
        private void UnSelected(BtnEx btnEx)
        {
            cbLeft.Controls.OfType<BtnEx>().Where(x => x != btnEx).ToList().ForEach(x => { x.IsChecked = false; });
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Painting the form and all child controls as one composited pass reduces flicker
                // when panels are swapped.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED  
                return cp;
            }
        }
    }
}
