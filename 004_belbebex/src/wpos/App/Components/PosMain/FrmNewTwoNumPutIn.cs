/*
 * A weighing dialog that takes the weight of one item, from the electronic scale or typed in, and
 * shows the price for that weight. The caller must call SetInit with price, goods id and unit
 * before showing the form. On Load it subscribes to ComPortHelper.Instance.ReceiveWeightChanged.
 * Each reading is converted to the goods' unit and written into txt, whose change handler
 * recomputes the amount. Enter, or a stable positive reading when auto-close is on, runs Success;
 * it validates the weight, puts it in Tag, saves a scale record in the background and closes with
 * OK.
 */
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.@extension;
using belbebex.ui.metro;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.core.extension;

namespace belbebex.wpos.App.Components.PosMain
{
    /// <summary>
    /// 商品称重界面
    /// </summary>
    public partial class FrmNewTwoNumPutIn : BaseCornerForm
    {
        /// <summary>
        /// One logger shared by every instance of the form; handler failures are logged here rather
        /// than rethrown.
        /// </summary>
        private readonly static ILog _log = LogManager.GetLogger(typeof(FrmNewTwoNumPutIn));

        /// <summary>
        /// Scale record filled field by field in Success just before it is handed to
        /// PosCalculate.SaveScaleData.
        /// </summary>
        PosScaledata mPosScaledata = new PosScaledata();

        /// <summary>
        /// 商品价格
        /// </summary>
        private decimal _salePrice;

        /// <summary>
        /// 商品单位
        /// </summary>
        private string _unit;

        /// <summary>
        /// 商品ID
        /// </summary>
        private int Goodsid;

        /// <summary>
        /// 当前窗体的主题信息
        /// </summary>
        private ComplexDialogTheme1 themeInfo;

        /// <summary>
        /// 上一次是否是稳定的
        /// </summary>
        bool LastLibralstable = false;

        /// <summary>
        /// 上一次的过磅值
        /// </summary>
        private string LastWeight = "0";

        /// <summary>
        /// 封装获取输入框输入内容
        /// </summary>
        private string TxtInputTxt
        {
            // Raw text of the weight box, read by LimitDecimalPlace and stored as Scaledata.
            get { return txt.Text; }
        }
        public FrmNewTwoNumPutIn()
        {
            InitializeComponent();
            // This static switch makes WinForms throw on any cross-thread control access in the
            // application, which is why the scale handler wraps its control updates in
            // InvokeAndClose.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The form has no border, so dragging the title label is the only way to move it.
            this.moveFormLabel1.MoveLoactionEvent += delegate (Point x) { this.Location = x; };
            this.BackColor = Color.FromArgb(35, 41, 57);
            SetEvent();
            // Provisional theme from the global setting; OnLoad replaces it with the theme
            // resolved for this form.
            themeInfo = ThemeHelper.GetComplexDialogTheme1(Theme.CurrentTheme);
        }


        /// <summary>
        /// 绑定事件
        /// </summary>
        private void SetEvent()
        {
            // Load is raised from base.OnLoad, so the scale subscription in FrmNewTwoNumPutIn_Load
            // happens after the theme has been applied.
            this.Load += FrmNewTwoNumPutIn_Load;
            this.KeyDown += FrmNewTwoNumPutIn_KeyDown;
            this.FormClosing += FrmNewTwoNumPutIn_FormClosing;
            this.txt.TextBoxExChanged += txt_TextChanged;
            this.txt.TextBoxKeyDown += txt_KeyDown;
            this.txt.TextBoxKeyPress += txt_TextBoxKeyPress;


            // Keypad wiring: digits inject keystrokes, the clear key is relabelled "." and the
            // undefined key "置零" in SetInit, and cancel closes the dialog.
            this.newKeyCodeSaleNewViewPlus1.Btn0Click += keyCodeSaleNewView1_Btn0Click;
            this.newKeyCodeSaleNewViewPlus1.btnClearClick += keyCodeSaleNewView1_btnClearClick;
            this.newKeyCodeSaleNewViewPlus1.btnCancelClick += keyCodeSaleNewView1_btnCancelClick;
            this.newKeyCodeSaleNewViewPlus1.btnCaptureChanged += keyCodeSaleNewView1_btnCaptureChanged;
            this.newKeyCodeSaleNewViewPlus1.btnUndefined += keyCodeSaleNewView1_btnUndefined;

        }

        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            SetTheme();
            // Only a non-default theme resizes the form; the default theme keeps the Designer
            // layout.
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            // Called last so the Load event sees the themed form.
            base.OnLoad(e);
        }
        /// <summary>
        /// 返回电子秤过磅值处理（读线程）
        /// </summary>
        /// <param name="weight"></param>
        void Instance_ReceiveWeightChanged(string weight)
        {
            // Skips a reading identical to the last one when the stability flag has not changed.
            // For example, "1.25" twice while stable is ignored the second time, but "1.25" going
            // from unstable to stable is processed so the lamp and auto-confirm react.
            if (this.LastWeight == weight && this.LastLibralstable == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable) return;
            // Remembered before the UI work is queued, so later frames compare against this
            // reading.
            this.LastWeight = weight;
            this.LastLibralstable = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable;
            this.InvokeAndClose(new System.Threading.ThreadStart(() =>
            {
                decimal weightpsm;
                // A reading that does not parse leaves weightpsm at 0, so the box shows "0".
                decimal.TryParse(weight, out weightpsm);
                #region 计算商品称出的重量
                // The scale reading is taken as kilograms and converted to the goods' unit. For
                // example, a reading of 1.25 shows as 2.50 for 斤, 1250 for g and 25 for 两. Any other
                // unit shows the reading unchanged. _unit must be set by SetInit before the first
                // reading, or Equals throws on null.
                if (_unit.Equals("斤"))
                    weightpsm = weightpsm * 2;
                else if (_unit.Equals("g"))
                    weightpsm = weightpsm * 1000;
                else if (_unit.Equals("两"))
                    weightpsm = weightpsm * 20;
                #endregion

                // Setting Text raises txt_TextChanged, which recomputes the amount. A converted
                // value above 9999 is clamped there to 9999.
                txt.Text = weightpsm.ToString();

                // The three lamps reflect global scale flags, not anything computed here: lime
                // when set, silver when not.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                    lalStable.ForeColor = Color.Lime;
                else
                    lalStable.ForeColor = Color.Silver;

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero)
                    lalZero.ForeColor = Color.Lime;
                else
                    lalZero.ForeColor = Color.Silver;

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling)
                    labShelling.ForeColor = Color.Lime;
                else
                    labShelling.ForeColor = Color.Silver;
                //当称重自动确认为开启，并且过磅值是稳定的时候那么自动关闭并确认；
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose == 1 
                    && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable 
                    && Convert.ToDecimal(weight)>0)
                {
                    // Auto-confirm checks the raw reading, not the converted one. Success still
                    // runs every check and may show a message instead of closing.
                    Success();
                }
            }));
        }
        /// <summary>
        /// 初始化商品金额和单位
        /// </summary>
        /// <param name="prices"></param>
        /// <param name="Unit"></param>
        public void SetInit(decimal prices, int Id, string Unit)
        {
            try
            {
                // The unit drives the reading conversion in Instance_ReceiveWeightChanged; it must
                // be set before the first reading arrives.
                _unit = Unit;
                Goodsid = Id;
                newKeyCodeSaleNewViewPlus1.btnClear.Text = ".";
                newKeyCodeSaleNewViewPlus1.btnClear.FontWeight = ButtonFontShape.Bold;
                newKeyCodeSaleNewViewPlus1.BtnUndefined.Text = "置零";
                _salePrice = prices;
            }
            catch (Exception err)
            {
                // Failures are only logged, so the form can still open with fields left at their
                // defaults.
                _log.Error("SetInit", err);
            }
        }


        /// <summary>
        /// 键盘鼠标点击 事件 问题修改
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            // Returns focus to the weight box so that keystrokes injected by the keypad land
            // there.
            txt.Focus();
        }
        /// <summary>
        /// 数字按键点击
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (obj is ImageButton)
            {
                txt.Focus();
                // A digit button's Tag holds a virtual-key code as text; a non-numeric Tag makes
                // Convert throw.
                int keyValue = Convert.ToInt32((obj as ImageButton).Tag.ToString());

                // Flag 0 presses the key and flag 2 (key up) releases it, so the focused txt
                // receives a normal keystroke.
                PosPub.keybd_event((byte)keyValue, 0, 0, 0);

                PosPub.keybd_event((byte)keyValue, 0, 2, 0);
            }

        }
        /// <summary>
        /// 取消按键
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            // Closes with Cancel, so the caller sees no weight in Tag.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// 清除按钮点击
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            // An empty box becomes "0" with the caret after it before the point is passed to
            // PosCalculate.OnKeyValue, so the point follows a leading zero.
            if (string.IsNullOrEmpty(txt.Text))
            {
                txt.Text = "0";
                txt.SelectionStart = 1;
            }
            PosCalculate.OnKeyValue(txt, '.');
        }
        private void FrmNewTwoNumPutIn_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed on the form sends focus back to the weight box.
            txt.Focus();
        }


        /// <summary>
        /// 限制最大值及小数位数
        /// </summary>
        private bool LimitDecimalPlace(decimal maxValue, int numShow)
        {
            decimal weight = TxtInputTxt.Obj2Decimal(0);
            // The message and the clamp use the literal 9999 whatever maxValue is passed; Success
            // passes 9999.
            if (weight > maxValue)
            {
                // 极大值 最大9999
                WindowsControl.ShowTextWindows(this, $"请输入0~{9999M.ToString()}之间的数");
                txt.Text = 9999M.ToString();
                return false;
            }

            decimal numtm = decimal.Floor(weight);
            decimal num = weight - numtm;
            // Compares the length of the fractional part's string with numShow + 2, the 2 being
            // the "0." prefix. For 1.234 with numShow 2, "0.234" has length 5 > 4, so it fails;
            // 1.20 gives "0.20", length 4, and passes.
            if (num.ToString().Length > numShow + 2)
            {
                WindowsControl.ShowTextWindows(this, "请输入" + numShow.ToString() + "位以内小数");
                string[] weightArr = txt.Text.Trim().Split(new[] { '.' });
                if (weightArr != null && weightArr.Length == 2)
                {
                    string deci = weightArr[1];
                    // Truncates rather than rounds: "1.236" with numShow 2 becomes "1.23".
                    txt.Text = weightArr[0] + "."+ deci.Substring(0, numShow);
                }
                    
                return false;
            }

            return true;
        }
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // 27 is Escape, which closes the form without Success.
                if (e.KeyValue == 27)
                {
                    this.Close();
                }
                // 110 is the numpad decimal key, 190 the main-keyboard period and 229 the IME
                // process key; each is routed through the same "." insertion as the keypad's "."
                // button.
                if (e.KeyValue == 110 || e.KeyValue == 190 || e.KeyValue == 229)
                {
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        txt.Text = "0";
                        txt.SelectionStart = 1;
                    }
                    PosCalculate.OnKeyValue(txt, '.');
                }
                if (e.KeyCode == Keys.Return)
                {
                    Success();
                }

            }
            catch (Exception err)
            {
                _log.Error("txt_KeyDown 发生错误", err);
            }
        }

        /// <summary>
        /// 输入验证
        /// </summary>
        private void Success()
        {
            // Checks run in order: empty text, range and decimal places, positive value, then
            // scale stability; the first failure shows a message and keeps the dialog open.
            if (string.IsNullOrEmpty(txt.Text))
            {
                string title = "请输入重量";
                FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                confirmDialog.SetInit(title, false, false);
                confirmDialog.ShowDialog(this);
                return;
            }

            // NumShow from the POS options sets how many decimal places are allowed.
            if (!LimitDecimalPlace(9999M, CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow))
            {
                return;
            }
            try
            {
                if (Convert.ToDecimal(txt.Text) <= 0)
                {
                    WindowsControl.ShowTextWindows(this, "称重商品重量不可小于等于零！");
                    return;
                }
                // Tag carries the accepted weight as a decimal for the caller to read after
                // DialogResult.OK.
                this.Tag = Convert.ToDecimal(txt.Text);
            }
            catch (Exception err)
            {
                string title = "请输入正确的数据";
                FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                confirmDialog.SetInit(title, false, false);
                confirmDialog.ShowDialog(this);
                _log.Error("称重商品重量异常", err);
                return;
            }

            //电子秤为有且 不属于手填重量、过磅值不稳定时提示
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.isShowHandWeight != 2
                && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable
                && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "BIZERBA ACS-ECO ASIA")
            {
                // An unstable reading blocks confirmation unless there is no scale, manual weight
                // is enabled (isShowHandWeight 2) or the BIZERBA ACS-ECO ASIA model is configured;
                // Load uses the same exemptions for read-only.
                using (FrmNewConfirmDialog dlgConfirm = new FrmNewConfirmDialog(true, true, false))
                {
                    dlgConfirm.SetInit("重量不稳定，请稳定后称重", false, false);
                    dlgConfirm.ShowDialog(this);
                    dlgConfirm.Dispose();
                }
                return;
            }

            // The format-and-parse round trip drops fractions of a second, so 12:00:05.678 is
            // stored as 12:00:05.
            mPosScaledata.datetime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            mPosScaledata.goodsid = Goodsid;
            mPosScaledata.updatedBy = CurrUserLogin.CurrentUserRight.CashierID.ToString();
            // Stores the text as it stands after LimitDecimalPlace, which may already have been
            // truncated.
            mPosScaledata.Scaledata = TxtInputTxt;

            // Delegate BeginInvoke runs the save on a thread-pool thread; the form closes without
            // waiting for it or reading its result.
            new Action<PosScaledata>(PosCalculate.SaveScaleData).BeginInvoke(mPosScaledata, null, null);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 重量计算的总金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txt.Text))
            {
                // Empty or whitespace text shows a zero amount instead of parsing.
                txtMoney.Text = "0.00元";
                return;
            }
            else
            {
                decimal weight = 0.00M;
                // Text that does not parse, such as a lone ".", leaves the previous amount shown.
                if (decimal.TryParse(txt.Text, out weight))
                {
                    // Weights above 9999 are clamped to 9999, the same maximum that Success
                    // enforces.
                    if (weight > 9999M)
                    {
                        // Assigning Text here raises this handler again with 9999, which takes the
                        // normal branch.
                        txt.Text = 9999M.ToString();
                        txtMoney.Text = (_salePrice * 9999M).ToString("0.00元");
                        return;
                    }
                    else

                    {
                        // Amount is weight times unit price, e.g. 2.5 × 12.80 shows "32.00元".
                        txtMoney.Text = (weight * _salePrice).ToString("0.00元");
                    }

                }
            }
        }
        private void FrmNewTwoNumPutIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Stops the shared ComPortHelper.Instance from calling into this form after it
                // closes.
                ComPortHelper.Instance.ReceiveWeightChanged -= Instance_ReceiveWeightChanged;
            }
            catch (Exception err)
            {
                _log.Error("FrmNewTwoNumPutIn_FormClosing", err);
            }
        }

        /// <summary>
        /// 去皮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSkinWeight_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【" + ((System.Windows.Forms.Button)sender).Text + "】按钮");
            // Sends the tare command to the scale; the tare lamp changes only when a later reading
            // reports IsPeeling.
            ComPortHelper.Instance.PeelOff();
        }

        /// <summary>
        /// 置零
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_btnUndefined(object obj)
        {
            _log.Debug("点击了置零按钮");
            // Sends the zero command; the zero lamp follows the IsZero flag of the next reading.
            ComPortHelper.Instance.ToZero();
        }

        /// <summary>
        /// 窗体Load初始化事件，订阅电子秤过磅值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNewTwoNumPutIn_Load(object sender, EventArgs e)
        {
            // Removing before adding keeps a single subscription even if Load runs more than once.
            ComPortHelper.Instance.ReceiveWeightChanged -= Instance_ReceiveWeightChanged;
            ComPortHelper.Instance.ReceiveWeightChanged += Instance_ReceiveWeightChanged;

            //电子秤为有且 不属于手填重量禁用重量输入框
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.isShowHandWeight != 2
                && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "BIZERBA ACS-ECO ASIA")
            {
                // With a connected scale and manual entry off, the weight comes from scale
                // readings only, so typing is disabled.
                txt.ReadOnly = true;
            }
        }
        /// <summary>
        /// 设置主题
        /// </summary>
        private void SetTheme()
        {
            // The default theme keeps the Designer colours.
            if (!themeInfo.IsDefaultTheme)
            {
                GetThemeOfSelf(themeInfo);
                newKeyCodeSaleNewViewPlus1.themeInfo = ThemeHelper.GetDigitalKeyboardTheme(themeInfo.ThemeColor);

                #region 面板设置
                this.BackgroundImage = themeInfo.BackImg;
                this.BackColor = themeInfo.AroundColor;
                this.moveFormLabel1.BackColor = themeInfo.BackColor;
                this.lbltitile.BackColor = themeInfo.BackColor;
                this.lbltitile.ForeColor = themeInfo.TxtTitleColor;
                this.pnlButton.BackColor = themeInfo.ContentBackColor;
                foreach (Control cl in this.pnlButton.Controls)
                {

                    // The lamp dots are plain Labels too, so they take the theme colour until the
                    // next reading recolours them.
                    if (cl is Label)
                    {
                        cl.ForeColor = themeInfo.TxtTheme.ForeColorLabel;
                        continue;
                    }
                    if (cl is belbebex.ui.metro.Controls.MetroPanel)
                    {
                        continue;
                    }
                    if (cl is ImageButton)
                    {
                        ImageButton bt = cl as ImageButton;
                        if (bt != null)
                        {
                            bt.ForeColor = themeInfo.ButtonTheme.ForeColorBtn;
                            bt.BackgroundImage = themeInfo.ButtonTheme.BackImgBtn;
                        }
                    }
                }
                this.txt.ForeColor = themeInfo.TxtTheme.ForeColorInput;
                // Keypad buttons: btnEnter gets the OK-key look, and every other button gets the
                // digit look with a 4-pixel margin.
                var allControl = newKeyCodeSaleNewViewPlus1.tableLayoutPanel1.Controls;
                if (allControl != null && allControl.Count > 0)
                {
                    for (int i = 0; i < allControl.Count; i++)
                    {
                        if (allControl[i] is ImageButton)
                        {
                            if (allControl[i].Name == "btnEnter")
                            {
                                allControl[i].BackgroundImage = newKeyCodeSaleNewViewPlus1.themeInfo.OkKeyBackImg;
                                allControl[i].ForeColor = newKeyCodeSaleNewViewPlus1.themeInfo.OkKeyForecolor;
                            }
                            else
                            {
                                allControl[i].BackgroundImage = newKeyCodeSaleNewViewPlus1.themeInfo.DigitalKeyBackImg;
                                allControl[i].BackColor = newKeyCodeSaleNewViewPlus1.themeInfo.DigitalBackcolor;
                                allControl[i].ForeColor = newKeyCodeSaleNewViewPlus1.themeInfo.DigitalForecolor;
                                allControl[i].Margin = new Padding(4, 4, 4, 4);
                            }
                        }
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// 设置主题
        /// </summary>
        private void GetThemeOfSelf(ComplexDialogTheme1 themeInfo)
        {
            // Loads the button images for the theme colour before SetTheme reads
            // ButtonTheme.BackImgBtn.
            themeInfo.ButtonTheme.GetImgButtonOfTheme(themeInfo.ButtonTheme, themeInfo.ThemeColor);

        }

        /// <summary>
        /// 限制小数点后两位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks a character when the caret is past the index of the last '.' plus 3;
            // backspace always passes, and text without a point is not limited. For "1.234" with
            // the caret at 5, 5 > 4, so the key is swallowed.
            if ((e.KeyChar != '\b') && (this.txt.SelectionStart > this.txt.Text.LastIndexOf('.') + 3) && (this.txt.Text.IndexOf(".") >= 0))
            {
                e.Handled = true;
            }
        }
    }
}
