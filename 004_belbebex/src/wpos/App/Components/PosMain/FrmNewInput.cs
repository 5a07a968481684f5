/*
 * Runs a borderless dialog that takes a sale price and, when weighing is on, a weight for the
 * goods row whose code is "00000000", and shows their product as a total. A 100 ms timer copies
 * the latest scale reading and status flags from the shared option object into the weight box and
 * the three lamps. Price and weight edits recompute the total, and the check box shows or hides
 * the weight panel while resizing the form. Enter runs CheckSaveData, then DoPosMenuGoods writes
 * the price to the database row and to the in-memory copies, and the form closes with OK. Escape
 * or the keypad's cancel button closes it with Cancel.
 */
using log4net;
using System;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using System.Drawing;
using belbebex.wpos.App.Components.PosTrade;
using System.Linq;
using System.Globalization;
using belbebex.pos.ui.themes;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.FrmCommonUtil;
using Timer = System.Windows.Forms.Timer;
using System.Threading;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class FrmNewInput : BaseCornerForm
    {
        /// <summary>
        /// Set first from the current theme in the constructor, then replaced in OnLoad by the
        /// per-form lookup; null or a default theme makes SetTheme and the resize in OnLoad do
        /// nothing.
        /// </summary>
        private SampleInputDialogTheme _themeInfo = null;

        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewInput));
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            // Write-only; there is no getter, so callers can set the heading but cannot read it
            // back.
            set
            {
                if (lblTitle == null) return;
                lblTitle.Text = value;
            }
        }
        /// <summary>
        /// Raw text of the price box; callers must parse it themselves, and it is null if the box
        /// is gone.
        /// </summary>
        public string Price => txtPrice?.Text;

        public string Weight
        {
            get => txtWeight?.Text;
            // Private because only Timer_Tick writes it, with either a scale reading or "1".
            private set
            {
                if (txtWeight == null) return;
                txtWeight.Text = value;
            }
        }

        public string TotalAmount => txtTotalAmount?.Text;

        /// <summary>
        /// Multiplies price by weight, or by 1 when weighing is off or the weight does not parse,
        /// and rounds half away from zero to two places. Example: price 12.5 and weight 0.347 give
        /// 4.3375, shown as "4.34"; an unparsable price clears the total instead of showing 0.00.
        /// </summary>
        private void UpdateTotalAmount()
        {
            if (txtTotalAmount == null) return;
            decimal weight = 1;
            if (cboxIsWeight.Checked && decimal.TryParse(Weight, out var w))
            {
                weight = w;
            }
            if (decimal.TryParse(Price, out var p))
            {
                txtTotalAmount.Text = Math.Round((p * weight), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            }
            else
            {
                txtTotalAmount.Text = string.Empty;
            }
        }
        public string GoodsName
        {
            get => txtName?.Text;
            set
            {
                if (txtName == null)
                {
                    return;
                }
                txtName.Text = value;
            }
        }

        /// <summary>
        /// Polls the scale values; it is stopped, disposed and nulled in OnClosing.
        /// </summary>
        Timer _timer;
        /// <summary>
        /// Set in OnClosing so a Tick already queued before the timer stopped returns without
        /// touching controls.
        /// </summary>
        bool _formClosing;

        public FrmNewInput(decimal price, bool isWeight)
        {
            this.InitializeComponent();
            // This is a static Control property, so it turns on cross-thread access checks for
            // every control in the process, not just this form.
            CheckForIllegalCrossThreadCalls = true;
            this.BackColor = Color.FromArgb(35, 41, 57);
            #region Form移动
            moveFormLabel1.MoveLoactionEvent += (x) =>
            {
                this.Location = x;
            };
            #endregion
            // The designer starts the box checked, so passing false changes the state and runs
            // cboxIsWeight_CheckedChanged, which hides the weight panel and shrinks the form
            // before it is first shown.
            cboxIsWeight.Checked = isWeight;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                txtName.Text = "临时菜品";
            }
            // Formatted with the current culture so that the later decimal.TryParse calls, which
            // also use the current culture, read it back.
            txtPrice.Text = price.ToString(CultureInfo.CurrentCulture);
            // Both boxes are capped at 13 characters; the range checks in the TextBoxExChanged
            // handlers set the tighter numeric limits.
            txtPrice.MaxLength = 13;
            txtPrice.TextBoxExChanged += Txt_TextChanged;
            txtWeight.Text = string.Empty;
            txtWeight.MaxLength = 13;
            // Price and weight share one handler, so editing either box refreshes the total.
            txtWeight.TextBoxExChanged += Txt_TextChanged;
            _timer = new Timer();
            _timer.Interval = 100;
            _timer.Tick += Timer_Tick;
            // Ticks are raised on the UI thread, so Timer_Tick can write to the controls directly.
            _timer.Start();
            _formClosing = false;
            _themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, (IsHandleCreated ? Handle.ToString() : "0"));
        }

        protected override void OnLoad(EventArgs e)
        {
            // Overrides the theme picked in the constructor with the one resolved for this form
            // instance.
            _themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            SetTheme();
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            if (!Theme.IsDesignMode(this))
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    txtName.Text = "临时菜品";
                }
                else
                {
                    // Without table mode the name row is removed and the price row moves up into
                    // its place. The button panel goes from 106 to 59 pixels, and that 47-pixel
                    // difference is also taken off the weight panel's top and the form's height.
                    lblName.Visible = false;
                    txtName.Visible = false;
                    lblPrice.Top = lblName.Top;
                    txtPrice.Top = txtName.Top;
                    lblUnit.Top = lblName.Top;
                    pnlButton.Height = 59;
                    pnlWeight.Top -= 47;
                    Height -= 47;
                }
            }
            // Lets the total label grow to fit long amounts instead of clipping at its designer
            // width.
            txtTotalAmount.AutoSize = true;
            base.OnLoad(e);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnLoad, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), (Owner == null ? "NULL" : Owner.GetType().ToString()));
        }

        private void FrmNewInput_Shown(object sender, EventArgs e)
        {
            // Making the form topmost and activating it keeps it in front of the owner window, so
            // the price box can take focus and receive typing.
            TopMost = true;
            Activate();
            BringToFront();
            txtPrice.Focus();
            _log.Debug("Form shown");
        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            var ce = e as FormClosingEventArgs;
            if (ce != null)
            {
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，reason={1}, handle={2}", DateTime.Now, ce.CloseReason.ToString(), Handle.ToString());
            }
            else
            {
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，cancel_event={1}, handle={2}", DateTime.Now, e.Cancel, Handle.ToString());
            }
            // The timer is stopped before base.OnClosing, so no new Tick can start while the form
            // is closing.
            _timer?.Stop();
            _timer?.Dispose();
            _timer = null;
            _formClosing = true;
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosed, Handle={1}, Owner={2}", DateTime.Now, (IsHandleCreated ? Handle.ToInt32() : 0), (Owner == null ? "NULL" : Owner.GetType().ToString()));
        }

        #region 主题设置
        /// <summary>
        /// Does nothing for a null or default theme; otherwise it recolors the header, both content
        /// panels and the labels inside pnlButton.
        /// </summary>
        private void SetTheme()
        {
            if (_themeInfo == null || _themeInfo.IsDefaultTheme)
            {
                return;
            }
            BackgroundImage = _themeInfo.BackImg;
            BackColor = _themeInfo.AroundColor;
            moveFormLabel1.BackColor = _themeInfo.BackColor;
            lblTitle.BackColor = _themeInfo.BackColor;
            lblTitle.ForeColor = _themeInfo.TxtTitleColor;
            pnlButton.BackColor = _themeInfo.ContentBackColor;
            pnlWeight.BackColor = _themeInfo.ContentBackColor;
            moveFormLabel1.BackColor = _themeInfo.BackColor;
            foreach (Control c in pnlButton.Controls)
            {
                if (c is MetroLabel)
                {
                    c.ForeColor = _themeInfo.ForeColorLabel;
                }
                else if (c is MetroPanel && c.HasChildren)//通过判断控件类型来确定背景图片
                {
                    c.BackgroundImage = _themeInfo.ImgInputPanel;
                    c.BackgroundImageLayout = ImageLayout.Stretch;
                    c.Height -= 10;
                    c.Top += 5;
                    foreach (Control cX in c.Controls)
                    {
                        if (cX is MetroTextBox)
                        {
                            cX.ForeColor = _themeInfo.ForeColorInput;
                            cX.BackColor = _themeInfo.BackColorInput;
                        }
                    }
                }
            }
        }
        #endregion

        #region 重量计时器处理
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Guards against a Tick arriving after close or disposal, or before the window handle
            // exists.
            if (_formClosing || this.IsDisposed || this.Disposing || !this.IsHandleCreated)
            {
                _log.Debug("Form was closed or disposed early");
                return;
            }
            // With weighing off the weight is pinned to "1", so any weight text typed earlier is
            // overwritten on the next tick.
            if (!cboxIsWeight.Checked)
            {
                Weight = "1";
                return;
            }

            // In these configurations the timer leaves the weight box alone and the user types the
            // weight by hand; the lamps also keep their current colors.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "无电子秤" || CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 2)
            {
                return;
            }
            // An empty reading leaves the last weight in place rather than clearing it.
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight))
            {
                Weight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight;
            }
            // Each lamp is lime only when its flag is exactly true; false or null shows silver.
            lalStable.ForeColor = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable == true ? Color.Lime : Color.Silver;
            lalZero.ForeColor = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero == true ? Color.Lime : Color.Silver;
            labShelling.ForeColor = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling == true ? Color.Lime : Color.Silver;
        }
        #endregion

        /// <summary>
        /// Same result as Escape in OnKeyDown, but triggered from the on-screen keypad.
        /// </summary>
        private void keyBoardWidget1_CancelButtonClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// KeyPreview is on in the designer, so this override receives keys before the focused box
        /// does.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Handled)
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                        // A failed check returns before base.OnKeyDown and leaves the dialog open
                        // with the prompt shown.
                        if (!CheckSaveData()) return;
                        // Catches text that is non-empty but does not parse, since CheckSaveData
                        // only rejects an empty price.
                        if (!decimal.TryParse(txtPrice.Text, out var price))
                        {
                            WindowsControl.ShowTextWindows(this, "请输入售价！");
                            Focus();
                            return;
                        }
                        // The dialog closes with OK even if the database write fails, because
                        // DoPosMenuGoods only logs its exceptions.
                        DoPosMenuGoods(price);
                        DialogResult = DialogResult.OK;
                        Close();
                        e.Handled = true;
                        break;
                    case Keys.Escape:
                        DialogResult = DialogResult.Cancel;
                        Close();
                        e.Handled = true;
                        break;
                    default:
                        // Every other key is marked handled before base.OnKeyDown runs.
                        e.Handled = true;
                        break;
                }
            }
            base.OnKeyDown(e);
        }

        private void cboxIsWeight_CheckedChanged(object sender, EventArgs e)
        {
            // The handler works only when the sender is a MetroCheckBox.
            if (!(sender is MetroCheckBox c))
            {
                return;
            }

            if (c.Checked)
            {
                pnlWeight.Visible = true;
                // The form grows or shrinks by the weight panel's height, 134 pixels as designed,
                // so the keypad panel anchored to the bottom moves with it.
                Height += pnlWeight.Height;
            }
            else
            {
                pnlWeight.Visible = false;
                Height -= pnlWeight.Height;
            }
            ResizeForm();
            txtPrice.Focus();
        }


        //读取计算框数据变化事件
        private void Txt_TextChanged(object sender, EventArgs e)
        {
            UpdateTotalAmount();
        }

        private void txtPrice_TextBoxExChanged_1(object sender, EventArgs e)
        {
            if (txtPrice.Text == ".")
            {
                txtPrice.Text = "0.";
                txtPrice.SelectionStart = txtPrice.Text.Length;
            }
            if (string.IsNullOrEmpty(txtPrice.Text))
            {
                return;
            }
            decimal.TryParse(txtPrice.Text, out var dec);
            if (dec > 9999999.99m)//最大价格9999999.99
            {
                string msg = "请输入0.00~9999999.99范围内的价格数字！";
                FrmHelper.ShowOkDialog(this, msg, false);
                txtPrice.Text = txtPrice.Text.Substring(0, txtPrice.Text.Length - 1);
                txtPrice.Focus();
                txtPrice.Select(txtPrice.Text.Length, 0);
            }
        }

        /// <summary>
        /// Turns a lone "." into "0." and moves the caret to the end. A value above 9999 shows a
        /// message and drops the last character, so typing "10000" leaves "1000".
        /// </summary>
        private void txtWeight_TextBoxExChanged(object sender, EventArgs e)
        {
            if (txtWeight.Text == ".")
            {
                txtWeight.Text = "0.";
                txtWeight.SelectionStart = txtWeight.Text.Length;
            }
            if (string.IsNullOrEmpty(txtWeight.Text))
            {
                return;
            }
            decimal.TryParse(txtWeight.Text, out var dec);
            if (dec > 9999.000m)//最大重量 9999.000
            {
                string msg = "请输入0.001~9999范围内的重量数字！";
                FrmHelper.ShowOkDialog(this, msg, false);
                txtWeight.Text = txtWeight.Text.Substring(0, txtWeight.Text.Length - 1);
                txtWeight.Focus();
                txtWeight.Select(txtWeight.Text.Length, 0);
            }
        }

        /// <summary>
        /// 滑入称菜
        /// </summary>
        /// <param name="price"></param>
        private void DoPosMenuGoods(decimal price)
        {
            // The shared database lock is held for the whole read-update-submit, so other users of
            // ReadAllOpt._dbLock wait until it finishes.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    //商品档
                    using (var cashierConnection = ReadAllOpt.GetConnectionNew(0))
                    using (var cashierDb = new belbebex.pos.model.cashierdb.CashierDataContext(cashierConnection))
                    {
                        // The connection is opened only if it is closed, because the data context
                        // is built on a connection that may already be open.
                        if (cashierDb.Connection.State == System.Data.ConnectionState.Closed)
                            cashierDb.Connection.Open();
                        // Only the row with code "00000000" is changed; if it does not exist,
                        // nothing is updated and SubmitChanges has no pending changes.
                        var local = cashierDb.Goods.Where(oo => oo.goodscode == "00000000").FirstOrDefault();
                        if (local != null)
                        {
                            // The same goods entry also lives in the GoodsInfo list, in CurrCache
                            // and as UncodedGoods, so the price is copied into each one that
                            // exists to keep them matching the database.
                            var w = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                .FirstOrDefault(p => p.goodscode == "00000000");
                            if (w != null)
                            {
                                w.saleprice = price;
                            }
                            var c = belbebex.wpos.Service.melnolia.Cache.CurrCache.Goodses.FirstOrDefault(p => p.goodscode == "00000000");
                            if (c != null)
                            {
                                c.saleprice = price;
                                // The weighing flag becomes 1 or 0 from the check box, on the
                                // cache entry and on UncodedGoods.
                                c.toweigh = cboxIsWeight.Checked ? 1 : 0;
                            }
                            if (local.goodscode == "00000000" && CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
                            {
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.saleprice = price;
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.toweigh = cboxIsWeight.Checked ? 1 : 0;
                            }
                            local.saleprice = price;
                        }
                        cashierDb.SubmitChanges();
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged at debug level and swallowed, so the caller cannot tell
                    // whether the update was saved.
                    _log.Debug("DoPosMenuGoods 错误", ex);
                }
            }
        }

        /// <summary>
        /// Returns true only when a price is present and, with weighing on, the weight parses, is
        /// above zero and passes the stability rule. Each failure shows a prompt, focuses the form
        /// and returns false, and any exception also returns false.
        /// </summary>
        private bool CheckSaveData()
        {
            try
            {
                if (string.IsNullOrEmpty(txtPrice.Text))
                {
                    WindowsControl.ShowTextWindows(this, "请输入售价");
                    Focus();
                    return false;
                }

                if (cboxIsWeight.Checked)
                {
                    if (string.IsNullOrEmpty(txtWeight.Text) || !decimal.TryParse(txtWeight.Text, out var w))
                    {
                        WindowsControl.ShowTextWindows(this, "请输入重量");
                        Focus();
                        return false;
                    }
                    // Rejects zero and negative weights, such as "0" or "0.000", which do parse.
                    if (w <= 0)
                    {
                        WindowsControl.ShowTextWindows(this, "称重商品重量不可小于等于零！");
                        Focus();
                        return false;
                    }
                    // With a scale in use and none of the listed exemptions, an unstable reading
                    // blocks saving. The user must wait until IsLibraIstable becomes true, which
                    // the timer also shows on the stable lamp.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤"
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea != 2
                        && CurrUserLogin.CurrReadAllOpt.isShowHandWeight != 2
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable != true
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "BIZERBA ACS-ECO ASIA")
                    {
                        using (var winform = new FrmNewConfirmDialog(true, true, false))
                        {
                            winform.SetInit("重量不稳定，请稳定后称重", false, false);
                            winform.ShowDialog(this);
                            winform.Dispose();
                        }
                        Focus();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                _log.Debug("CheckSaveData 错误", ex);
                return false;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Makes Windows paint the whole window, child controls included, through one
                // off-screen buffer, which cuts flicker from the transparent overlapping controls.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
    }
}
