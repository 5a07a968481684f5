/*
 * Runs the checkout panel of a self-weighing till. It shows totals and member details, lets the
 * shopper pick stored-value (HYQB), scan (HZF) or cash (CSH) payment, takes a scanned payment
 * code, and shows how the payment turned out. Amounts and sale lines are read live from the shared
 * CurrUserLogin trade state. Every completed path ends in PaySuccess, which gives the pay detail
 * and the sale to FrmSelfWeighingController and then raises FrmClose. A new payment may start only
 * while payStatus is WaitingPayment and none of the three _isPaying flags is set; SetPanelVisable
 * reopens that gate by returning to the chooser or scan panel. When the scan service answers with
 * code 0002 or an unparsable reply, AutoCheck polls on a worker thread and sends its UI work back
 * through InvokeAndClose.
 */
using BarcodeLib;
using log4net;
using Newtonsoft.Json.Linq;
using Properties;
using belbebex.core.extension;
using belbebex.core.oem;
using belbebex.pos.cds.master;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.POS.POSMain;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace belbebex.wpos.App.POS.POSMain
{
    /// <summary>
    /// The host works with this control through SetBindingSource, PaymentRound, SetVipInfo and
    /// ScanCodePay. It hears back through FrmClose and the three callback fields, which it assigns
    /// itself.
    /// </summary>
    public class SelfPayment : UserControl
    {
        /// <summary>
        /// Pay-detail template for the most recent quick scan payment. It stays null until a scan
        /// reaches the HZF service call. btnUpdateState, btnRepay and AutoCheck all read it to
        /// finish or record that same payment.
        /// </summary>
        private HistLsPayDetailEntityInfo _scanCodePayInfo = null;
        /// <summary>
        /// Deposit held back on the member's grade. pnlVip_Click and ScanCodePay overwrite it, and
        /// MemberPay subtracts it from the balance. MemberPay therefore uses whatever value was
        /// stored last.
        /// </summary>
        private decimal deposit;
        /// <summary>
        /// The member attached to the trade. Both null and an empty PosMemberUtil (posMember null)
        /// mean no member, which is the state pnlExitVip_Click leaves behind.
        /// </summary>
        private PosMemberUtil posMemberUtil;
        /// <summary>
        /// A fresh copy of the account that MemberPay actually charges, queried just before paying.
        /// When a different member's code was scanned, it can differ from posMemberUtil.
        /// </summary>
        private PosMemberUtil posPayMemberUtil = null;
        private FrmSelfWeighingController _selfWeighingController = new FrmSelfWeighingController();
        /// <summary>
        /// Read live on each access, so rounding applied by PaymentRound is already in the amount
        /// charged.
        /// </summary>
        private decimal _payTotal => CurrUserLogin.CurrSaleTradeInfo.Total;
        private static readonly ILog _log = LogManager.GetLogger(typeof(SelfWeighingCash));
        /// <summary>
        /// Raised with null sender and args once SetPaymentProcess reaches PaySuccess.
        /// </summary>
        public event System.EventHandler FrmClose;
        /// <summary>
        /// Tile colours used by ChoosePayment. The values here are for the dark theme, and
        /// ThemeColor replaces all four when the white theme is chosen.
        /// </summary>
        private Color _defaultFillColor = Color.Transparent;
        private Color _defaultRectColor = Color.FromArgb(83, 98, 117);
        private Color _selectedFillColor = Color.FromArgb(42, 86, 94);
        private Color _selectedRectColor = Color.FromArgb(0, 192, 188);
        private Image _payingImage = Resources.自助称重_暗_支付中;
        private Image _paySuccessImage = Resources.自助称重_暗_支付成功;
        /// <summary>
        /// Merchant order number for the current HZF payment, built in ScanCodePay. HZFPaySuccess,
        /// btnUpdateState, btnRepay and AutoCheck all send the same value so their queries match
        /// the original charge.
        /// </summary>
        public string tradeNo;//快捷支付会订单号

        /// <summary>
        /// Pay states shown by SetPaymentProcess. WaitingPayment is the start state and the only
        /// one in which btnOk_BtnClick and ScanCodePay will begin a payment.
        /// </summary>
        public enum PayStatus
        {
            [Description("支付中")]
            Paying = 0,
            [Description("支付成功")]
            PaySuccess = 1,
            [Description("支付失败")]
            PaymentFailed = 2,
            [Description("支付未知")]
            PaymentUnknown = 3,
            [Description("等待支付")]
            WaitingPayment = 4,
        }
        /// <summary>
        /// Every assignment, including one that repeats the same value, also calls DisabledAreas so
        /// the host can lock or unlock its own areas while paying.
        /// </summary>
        public PayStatus payStatus
        {
            get { return _paystatus; }
            set
            {
                _paystatus = value;
                DisabledAreas?.Invoke(value);
            }
        }
        public string LabTotalConsumption { get => labTotalConsumption.Text; set => labTotalConsumption.Text = value; }
        /// <summary>
        /// Writes the combined discount text and shows the discount row for zero or positive
        /// amounts. A negative amount, such as "-1.00", hides the row.
        /// </summary>
        public string LabTotalPreferences
        {
            get => labTotalPreferences.Text;
            set
            {
                //优惠信息隐藏显示逻辑调整（与"收银-结算"保持一致）
                tableLayoutPanel2.Visible = value.Obj2Decimal(Decimal.Zero) >= 0 ? true : false;
                _log.DebugFormat("当前订单：{0}，优惠金额：{1}，优惠信息可见：{2}", CurrUserLogin.CurrSaleTradeInfo.LsNo, value, tableLayoutPanel2.Visible);
                labTotalPreferences.Text = value;
            }
        }
        public string LabReceivable { get => labReceivable.Text; set => labReceivable.Text = value; }
        /// <summary>
        /// Host callbacks. RefreshBodyData and RefreshWeighingInformation are called after a member
        /// is added or removed. DisabledAreas follows every payStatus change.
        /// </summary>
        public System.Action RefreshBodyData;
        public System.Action<bool> RefreshWeighingInformation;
        public System.Action<PayStatus> DisabledAreas;

        /// <summary>
        /// Selected payment method: "HZF", "HYQB" or "CSH". It is the key PaymentRound uses for
        /// rounding and that GetPayInfo uses to build a pay detail, so change it only together with
        /// ChoosePayment and PaymentRound.
        /// </summary>
        private string paymentCode = "HZF";
        /// <summary>
        /// Cancelled when a payment succeeds, which stops an AutoCheck loop still sleeping.
        /// SelfPayment_Load replaces it with a fresh source.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        private PosPayOutNewBC _posPayOutNewBc = new PosPayOutNewBC();
        private PayStatus _paystatus = PayStatus.WaitingPayment;

        /// <summary>
        /// 是否取消惠支付中
        /// </summary>
        private bool isCancelHZF = false; //是否取消惠支付中
        /// <summary>
        /// One busy flag per payment path. Each path checks all three, sets its own flag, and
        /// clears it in a finally block, so a second tap or scan during a synchronous payment is
        /// logged and dropped.
        /// </summary>
        private bool _isPayingScanPay = false;
        private bool _isPayingHYQB = false;
        private bool _isPayingCashPay = false;

        /// <summary>
        /// The cash setting decides the first screen. With cash enabled, the chooser opens with HZF
        /// highlighted. Without it, the chooser is hidden and the scan prompt shows straight away.
        /// Theme and layout code is skipped in the designer.
        /// </summary>
        public SelfPayment()
        {
            InitializeComponent();
            // This is a static WinForms switch, so from here on any control touched off its
            // creating thread in this process throws. AutoCheck's UI work must therefore go
            // through InvokeAndClose.
            CheckForIllegalCrossThreadCalls = true;
            if (!Theme.IsDesignMode(this))
            {
                ThemeColor();
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SelfWeighingCashPay)
                {
                    pnlScanPay.Visible = false;
                    ChoosePayment(paymentCode);
                    SetPanelVisable(pnlPayment);
                }
                else
                {
                    pnlPayment.Visible = false;
                }
                ctlCash.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.SelfWeighingCashPay;
            }
        }

        /// <summary>
        /// Only the "WhiteTheme" value changes anything; any other value keeps the dark designer
        /// colours. Exceptions, such as a missing resource, are swallowed so the control still
        /// opens in the dark look.
        /// </summary>
        private void ThemeColor()
        {
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
                {
                    this.BackColor = Color.FromArgb(234, 238, 246);
                    metroLabel1.ForeColor = Color.FromArgb(51, 51, 51);
                    labTotalConsumption.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel3.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel5.ForeColor = Color.FromArgb(51, 51, 51);
                    labTotalPreferences.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel2.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel8.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel6.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel7.ForeColor = Color.FromArgb(128, 128, 128);
                    lblHYQB.ForeColor = lblHZF.ForeColor = lblCash.ForeColor = Color.FromArgb(51, 51, 51);
                    metroLabel10.ForeColor = Color.FromArgb(51, 51, 51);
                    btnCancel.ForeColor = Color.FromArgb(24, 144, 255);
                    lblPayStatus.ForeColor = Color.FromArgb(51, 51, 51);
                    lblPrompt.ForeColor = Color.FromArgb(51, 51, 51);
                    // These four colours are picked up by ChoosePayment, so they must be set
                    // before ChoosePayment runs in the constructor.
                    _defaultFillColor = Color.FromArgb(220, 226, 236);
                    _defaultRectColor = Color.FromArgb(209, 210, 213);
                    _selectedFillColor = Color.FromArgb(192, 219, 248);
                    _selectedRectColor = Color.FromArgb(24, 144, 255);
                    pnlDivider.BackgroundImage = Resources.自助称重_亮_分割线;
                    _payingImage = Resources.自助称重_亮_支付中;
                    _paySuccessImage = Resources.自助称重_亮_支付成功;
                    pnlScanPayImage.BackgroundImage = Resources.自助称重收银_亮_扫码支付;
                    pnlHYQB.BackgroundImage = Resources.自助称重收银_亮_储值付款;
                    pnlHZF.BackgroundImage = Resources.自助称重收银_亮_扫码付款;
                    pnlCash.BackgroundImage = Resources.自助称重收银_亮_现金付款;
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Resets the screen each time the control loads. The cancel link is hidden, member labels
        /// are refreshed without recomputing totals, a fresh cancellation source is created, and
        /// the status returns to WaitingPayment, which also notifies DisabledAreas. It also
        /// connects the payment business object's member hook to the controller.
        /// </summary>
        private void SelfPayment_Load(object sender, EventArgs e)
        {
            this.btnCancel.Visible = false;
            SetVipInfo(false);
            _cts = new CancellationTokenSource();
            payStatus = PayStatus.WaitingPayment;
            // This subscription is added on every Load.
            _posPayOutNewBc.SelfWeighingAfterVIPMember += _selfWeighingController.AfterVIPMember;
        }

        /// <summary>
        /// 根据会员信息修改会员及卡券按钮显示
        /// </summary>
        /// <param name="RefreshLbl">是否需要在这个方法中重新计算应收优惠信息</param>
        public void SetVipInfo(bool RefreshLbl = true)
        {
            // Shows the member's masked phone, name, balance and points when a member is set;
            // otherwise it shows the "enter member" icon and label. Points are shown as a whole
            // number, so 120.7 becomes "121" through Convert.ToInt32 rounding.
            if (posMemberUtil != null && posMemberUtil.posMember != null)
            {
                labBalance.Visible = true;
                labIntegration.Visible = true;
                labIntegrationshow.Visible = true;
                labBalanceshow.Visible = true;
                pnlExitVip.Visible = true;
                string phone = PosFuncPub.GetVipEncryptPhone(posMemberUtil.posMember.phone1);
                labVip.Text = PosMemberBC.GetVipName(posMemberUtil.posMember.vipname, 6) + "   " + phone;
                labBalance.Text = posMemberUtil.posMember == null ? "0.00" : posMemberUtil.posMember.vipstore.ToString();
                labIntegration.Text = posMemberUtil.posMember == null ? "0.00" : Convert.ToInt32(posMemberUtil.posMember.remainingscore).ToString();
                picVipIcon.Visible = false;
                lblLuRuVip.Visible = false;
                labVip.Visible = true;
            }
            else
            {
                labBalance.Visible = false;
                labIntegration.Visible = false;
                labIntegrationshow.Visible = false;
                pnlExitVip.Visible = false;
                labVip.Visible = false;
                labBalanceshow.Visible = false;
                picVipIcon.Visible = true;
                lblLuRuVip.Visible = true;
            }
            // Callers that will run PaymentRound themselves pass false to avoid refreshing the
            // labels twice.
            if (RefreshLbl)
            {
                RefreshLblAfterChangeVip();
            }
        }
        #region 选择支付方式
        /// <summary>
        /// Highlights the tile for the given code and returns the other tiles to the default
        /// colours. The cash tile is reset only when cash pay is enabled, and the HYQB tile only
        /// when it is visible. An unknown code changes nothing.
        /// </summary>
        private void ChoosePayment(string paymentCode)
        {
            switch (paymentCode)
            {
                case "HYQB":
                    ctlHYQB.FillColor = _selectedFillColor;
                    ctlHYQB.RectColor = _selectedRectColor;
                    ctlHZF.FillColor = _defaultFillColor;
                    ctlHZF.RectColor = _defaultRectColor;
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SelfWeighingCashPay)
                    {
                        ctlCash.FillColor = _defaultFillColor;
                        ctlCash.RectColor = _defaultRectColor;
                    }
                    break;
                case "HZF":
                    ctlHZF.FillColor = _selectedFillColor;
                    ctlHZF.RectColor = _selectedRectColor;
                    ctlHYQB.FillColor = _defaultFillColor;
                    ctlHYQB.RectColor = _defaultRectColor;
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SelfWeighingCashPay)
                    {
                        ctlCash.FillColor = _defaultFillColor;
                        ctlCash.RectColor = _defaultRectColor;
                    }
                    break;
                case "CSH":
                    ctlCash.FillColor = _selectedFillColor;
                    ctlCash.RectColor = _selectedRectColor;
                    ctlHZF.FillColor = _defaultFillColor;
                    ctlHZF.RectColor = _defaultRectColor;
                    if (ctlHYQB.Visible)
                    {
                        ctlHYQB.FillColor = _defaultFillColor;
                        ctlHYQB.RectColor = _defaultRectColor;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Records the status (which notifies DisabledAreas), moves to the progress panel and sets
        /// its icon, text and buttons. The prompt and detail labels are hidden at the end, and
        /// AutoCheck makes them visible again while it polls.
        /// </summary>
        private void SetPaymentProcess(PayStatus status)
        {
            payStatus = status;
            SetPanelVisable(pnlPaymentProcess);
            switch (status)
            {
                case PayStatus.Paying:
                    lblPayStatus.Text = "正在支付中... ...";
                    picPayStatus.Image = _payingImage;
                    picPayStatus.Location = new Point(152, 112);
                    btnRepay.Visible = false;
                    btnUpdateState.Visible = false;
                    break;
                case PayStatus.PaySuccess:
                    lblPayStatus.Text = "支付成功";
                    picPayStatus.Image = _paySuccessImage;
                    picPayStatus.Location = new Point(136, 96);
                    btnRepay.Visible = false;
                    btnUpdateState.Visible = false;
                    // Success stops any polling loop and then closes the screen through FrmClose.
                    // Nothing on this control should run after this case.
                    _cts?.Cancel();
                    _log.Debug("支付成功当前页面关闭");
                    FrmClose?.Invoke(null, null);
                    break;
                case PayStatus.PaymentFailed:
                    lblPayStatus.Text = "支付失败";
                    picPayStatus.Image = Resources.自助称重_支付失败;
                    picPayStatus.Location = new Point(136, 89);
                    btnRepay.Text = "重新支付";
                    // After a failure, one full-width retry button is shown (352 px, the panel
                    // width).
                    btnRepay.Location = new Point(0, 232);
                    btnRepay.Width = 352;
                    btnRepay.Visible = true;
                    btnUpdateState.Visible = false;
                    _selfWeighingController.VoicePrompt("支付失败", "/Data/Sounds/支付失败.MP3",FindForm());
                    break;
                case PayStatus.PaymentUnknown:
                    lblPayStatus.Text = "支付结果未知";
                    picPayStatus.Image = Resources.自助称重_支付未知;
                    picPayStatus.Location = new Point(136, 89);
                    btnRepay.Text = "重新支付";
                    btnRepay.Location = new Point(0, 232);
                    // When the result is unknown, retry and "update state" sit side by side: retry
                    // is 166 px wide at x 0 and btnUpdateState is at x 186.
                    btnRepay.Width = 166;
                    btnRepay.Visible = true;
                    btnUpdateState.Visible = true;
                    break;
                default:
                    break;
            }
            lblPrompt.Visible = false;
            labDetails.Visible = false;
        }

        /// <summary>
        /// Shows one of the three stacked, fill-docked panels by its Name and hides the other two.
        /// The chooser and scan panels set the status back to WaitingPayment, which reopens the
        /// payment gate. The progress panel leaves the status to SetPaymentProcess.
        /// </summary>
        private void SetPanelVisable(PanelEx panel)
        {
            switch (panel.Name)
            {
                case "pnlPayment":
                    payStatus = PayStatus.WaitingPayment;
                    pnlPayment.Visible = true;
                    pnlScanPay.Visible = false;
                    pnlPaymentProcess.Visible = false;
                    SetPnlPayment();
                    break;
                case "pnlScanPay":
                    payStatus = PayStatus.WaitingPayment;
                    pnlScanPay.Visible = true;
                    pnlPayment.Visible = false;
                    pnlPaymentProcess.Visible = false;
                    break;
                case "pnlPaymentProcess":
                    pnlPaymentProcess.Visible = true;
                    pnlScanPay.Visible = false;
                    pnlPayment.Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lays out the method tiles. With cash enabled, the HYQB tile appears when HYQB is chosen
        /// or a member with id &gt; 0 is set, giving three 104-px tiles at x 0, 124 and 248;
        /// otherwise two 166-px tiles sit at x 0 and 186. The width and visibility tests skip work
        /// when the layout already matches.
        /// </summary>
        private void SetPnlPayment()
        {
            pnlPayment.SuspendLayout();
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SelfWeighingCashPay)
            {
                // ctlHZF.Width != 104 means the three-tile layout is not yet in place.
                if ((paymentCode == "HYQB" || (posMemberUtil != null && posMemberUtil.posMember != null && posMemberUtil.posMember.id > 0)) && ctlHZF.Width != 104)
                {
                    ctlHYQB.Visible = true;
                    ctlCash.Size = ctlHZF.Size = ctlHYQB.Size = new Size(104, 108);
                    pnlCash.Location = pnlHZF.Location = pnlHYQB.Location = new Point(32, 20);
                    lblCash.Location = lblHZF.Location = lblHYQB.Location = new Point(18, 70);
                    ctlHZF.Location = new Point(124, 94);
                    ctlCash.Location = new Point(248, 94);
                }
                else if (!(paymentCode == "HYQB" || (posMemberUtil != null && posMemberUtil.posMember != null && posMemberUtil.posMember.id > 0)) && ctlHYQB.Visible)
                {

                    ctlHYQB.Visible = false;
                    ctlCash.Size = ctlHZF.Size = new Size(166, 108);
                    ctlHZF.Location = new Point(0, 94);
                    pnlCash.Location = pnlHZF.Location = new Point(63, 20);
                    lblCash.Location = lblHZF.Location = new Point(49, 70);
                    ctlCash.Location = new Point(186, 94);
                }
            }
            else if (ctlHZF.Width != 166)
            {
                ctlHYQB.Size = ctlHZF.Size = new Size(166, 108);
                pnlHYQB.Location = pnlHZF.Location = new Point(63, 20);
                lblHYQB.Location = lblHZF.Location = new Point(49, 70);
                ctlHZF.Location = new Point(186, 94);
            }
            pnlPayment.ResumeLayout();
        }
        #endregion

        #region 公用方法
        /// <summary>
        /// Recomputes the trade total for the selected method. Rounding is reset first, then
        /// applied with the first non-deleted pay setup whose code matches paymentCode, and the
        /// discount and receivable labels are refreshed. Every method switch calls it because
        /// rounding depends on the method.
        /// </summary>
        public void PaymentRound()
        {
            PosCalculate.PaymentRoundReset();
            PosCalculate.PaymentRound(CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(pay => !pay.isdeleted && pay.paymentcode == paymentCode).FirstOrDefault());
            // Discount shown is manual plus automatic discount; for example 1.50 + 0.30 gives
            // "1.80".
            LabTotalPreferences = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
            labReceivable.Text = CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
        }
        /// <summary>
        /// Can be called from any thread: off the UI thread it sends itself back through
        /// InvokeAndClose and returns.
        /// </summary>
        public void SetBindingSource()
        {
            if (this.InvokeRequired)
            {
                this.InvokeAndClose(new Action(() =>
                {
                    SetBindingSource();
                }));
                return;
            }
            // Gross total is the sum over non-deleted lines of quantity × (base price + flavour
            // price), with each line rounded to 2 places away from zero before adding. For
            // example, 0.333 × 3.00 = 0.999 becomes 1.00.
            labTotalConsumption.Text = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsDel == false).Sum(p => Math.Round(p.Quantity * (p.PrimeSalePrice + p.flavor_price), 2, MidpointRounding.AwayFromZero)).ToString("0.00");
            LabTotalPreferences = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
            labReceivable.Text = CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
        }
        #endregion
        //刷新应收与优惠价格，供当前窗体与会员刷新处理使用
        private void RefreshLblAfterChangeVip()
        {
            // Math.Abs means a negative TotalPay also counts as already paid.
            bool hasPaied = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.TotalPay) > 0;
            LabTotalPreferences = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
            labReceivable.Text = CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
            // Cart data goes to the second screen only when IsDoubleScreen is exactly 1 and no
            // payment exists yet.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && !hasPaied)
            {
                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo, CurrUserLogin.CurrSaleTradeInfo.Total, null, null);
                // The second screen shows the last line that is neither deleted nor part of a
                // package. With no such line, an empty info object is sent.
                var posFilePrds = (from item in CurrUserLogin.CurrRetailProdInfo where item.IsDel == false && !item.IsPackageRetail select item);
                if (posFilePrds != null && posFilePrds.Count() > 0)
                {
                    var goodsInfo = posFilePrds.Last();
                    // Weight uses NumShow optional decimals; with NumShow 3 the format is "0.###",
                    // so 1.250 shows as "1.25". Amount is price × quantity without rounding.
                    CdsMaster.SendLastGoodsSalesInfo(new belbebex.pos.cds.models.cart.GoodsSalesInfo { Amount = goodsInfo.SalePriceActual * goodsInfo.Quantity, UnitPrice = goodsInfo.SalePriceActual.ToString("F2"), Weight = goodsInfo.Quantity.ToString("0." + new string('#', CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)) }, null);
                }
                else
                {
                    CdsMaster.SendLastGoodsSalesInfo(new belbebex.pos.cds.models.cart.GoodsSalesInfo(), null);
                }
            }
            CustomerDisplay.CustomDisplayClear();
            CustomerDisplay.CustomDisplayOrderTotal(CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount.ToString("0.00"));
        }
        #region 事件
        /// <summary>
        /// 退出会员
        /// </summary>
        private void pnlExitVip_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, then swaps in an empty PosMemberUtil instead of null, tells
            // the controller and host that the member left, and returns to HZF with totals
            // recomputed.
            _log.Debug("点击了【退出会员】");
            try
            {
                if (posMemberUtil != null && posMemberUtil.posMember != null)
                {
                    DialogResult result = FrmHelper.ShowCancelOkDialog(this.FindForm(), "是否退出当前会员？");
                    if (DialogResult.OK == result)
                    {
                        if (posMemberUtil != null && posMemberUtil.posMember != null)
                        {
                            posMemberUtil = new PosMemberUtil();
                            _selfWeighingController.AfterVIPMember(posMemberUtil, false, this.FindForm());
                            RefreshBodyData?.Invoke();
                            RefreshWeighingInformation?.Invoke(true);
                        }
                        SetVipInfo();
                        // HYQB needs a member, so leaving the member always falls back to HZF.
                        paymentCode = "HZF";
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SelfWeighingCashPay)
                        {
                            ChoosePayment(paymentCode);
                            SetPanelVisable(pnlPayment);
                        }
                        else
                        {
                            SetPanelVisable(pnlScanPay);
                        }
                        btnCancel.Visible = false;
                        PaymentRound();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击【退出会员】后发生异常", ex);
            }
        }

        /// <summary>
        /// 会员录入
        /// </summary>
        private void pnlVip_Click(object sender, EventArgs e)
        {
            // Adds a member only while none is set. It refuses when offline, when the cloud is
            // unreachable, after any payment, or when a line has Status 2 while IsLaunchTable is
            // on.
            _log.Debug("点击了【点击录入会员】");
            try
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行此操作");
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "云平台链接异常，暂无法操作会员");
                    return;
                }
                if (posMemberUtil == null || posMemberUtil.posMember == null)
                {
                    if (picVipIcon.Visible)//如果是录入会员
                    {
                        // Repeats the cloud check made above.
                        if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                        {
                            WindowsControl.ShowTextWindows(this.FindForm(), "当前云平台不通无法使用会员！");
                            return;
                        }
                        // Once money has been taken the trade total is fixed, so a member, and
                        // with it member prices, can no longer be added.
                        if (CurrUserLogin.CurrSaleTradeInfo.TotalPay > 0)
                        {
                            WindowsControl.ShowTextWindows(this.FindForm(), "已经支付不允许再录入会员");
                            return;
                        }

                        // Lines with Status 2 are treated as already settled; the block applies
                        // only when IsLaunchTable is on.
                        var posFileProdInfo = CurrUserLogin.CurrRetailProdInfo.FirstOrDefault(p => p.Status == 2); //检测商品是否结算，存在的话提示
                        if (posFileProdInfo != null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            var _msg = "已结算状态下无法录入会员信息";
                            var frmConfirm = new FrmNewConfirmDialog(true, true, false);
                            frmConfirm.SetInit(_msg, false, false);
                            frmConfirm.ShowDialog(this.FindForm());
                            frmConfirm.Dispose();
                            return;
                        }

                        // The entry dialog returns the chosen member through its Tag.
                        using (FrmNewMemberPutIn frmNewMemberPutIn = new FrmNewMemberPutIn(CurrUserLogin.CurrReadAllOpt.PosOptPrm))
                        {
                            if (frmNewMemberPutIn.ShowDialog(FindForm()) == DialogResult.OK)
                            {
                                posMemberUtil = frmNewMemberPutIn.Tag as PosMemberUtil;
                                if (posMemberUtil != null && posMemberUtil.posMember != null)
                                {
                                    _selfWeighingController.AfterVIPMember(posMemberUtil, true, this.FindForm());
                                    RefreshBodyData?.Invoke();
                                    RefreshWeighingInformation?.Invoke(true);

                                    #region 大于0 余额支付
                                    // When the member has a positive balance, HYQB becomes the
                                    // default method if the balance minus the grade deposit covers
                                    // the total.
                                    if (posMemberUtil.posMember != null && posMemberUtil.posMember.vipstore > 0)
                                    {
                                        deposit = 0;
                                        JObject checkvipjson, datajson;
                                        try
                                        {
                                            checkvipjson = JsonUtil.JsonToJObject(PosApi.checkVipType(posMemberUtil.posMember.gradeid)); 
                                            if ("0".Equals((string)checkvipjson["success"]))
                                            {
                                                // An "object" that is missing or an empty string
                                                // leaves datajson null, so the deposit stays 0.
                                                datajson = checkvipjson["object"] != null && checkvipjson["object"].ToString() != "" ? (JObject)checkvipjson["object"] : null;
                                                if (datajson != null)
                                                {
                                                    try
                                                    {
                                                        // Any lookup or conversion failure also leaves
                                                        // deposit at 0, so the full balance is treated as
                                                        // spendable.
                                                        deposit = datajson["deposit"] != null && datajson["deposit"].ToString() != "" ? (decimal)datajson["deposit"] : 0;
                                                    }
                                                    catch
                                                    {
                                                        deposit = 0;
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            deposit = 0;
                                        }
                                        // For example, balance 50 and deposit 20 leave 30. A total
                                        // of 25 switches to HYQB; a total of 35 keeps the current
                                        // method.
                                        if ((posMemberUtil.posMember.vipstore - deposit) >= CurrUserLogin.CurrSaleTradeInfo.Total)
                                        {
                                            paymentCode = "HYQB";
                                            ChoosePayment(paymentCode);
                                            SetPanelVisable(pnlPayment);
                                            PaymentRound();
                                        }
                                    }
                                    #endregion

                                    SetVipInfo();
                                }
                            }
                        }

                        // GetTotalMemory(true) forces a full collection before it returns, and its
                        // result is discarded.
                        GC.GetTotalMemory(true);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("【点击录入会员】后发生异常", ex);
            }
        }

        /// <summary>
        /// 选择储值付款
        /// </summary>
        private void ctlHYQB_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【储值付款】");
            try
            {
                if (paymentCode != "HYQB")
                {
                    paymentCode = "HYQB";
                    ChoosePayment(paymentCode);
                    PaymentRound();
                }
            }
            catch (Exception ex)
            {
                _log.Error("【储值付款】后发生异常", ex);
            }
        }

        /// <summary>
        /// 选择扫码付款
        /// </summary>
        private void ctlHZF_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【扫码付款】");
            try
            {
                if (paymentCode != "HZF")
                {
                    paymentCode = "HZF";
                    ChoosePayment(paymentCode);
                    PaymentRound();
                }
            }
            catch (Exception ex)
            {
                _log.Error("【扫码付款】后发生异常", ex);
            }
        }

        /// <summary>
        /// 选择现金付款
        /// </summary>
        private void ctlCash_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【现金付款】");
            try
            {
                if (paymentCode != "CSH")
                {
                    paymentCode = "CSH";
                    ChoosePayment(paymentCode);
                    PaymentRound();
                }
            }
            catch (Exception ex)
            {
                _log.Error("【扫码付款】后发生异常", ex);
            }
        }

        /// <summary>
        /// 确认选择的支付方式
        /// </summary>
        private void btnOk_BtnClick(object sender, EventArgs e)
        {
            if (paymentCode == "HYQB")
            {
                if (_isPayingScanPay || _isPayingHYQB || _isPayingCashPay || payStatus != PayStatus.WaitingPayment)
                {
                    _log.Debug("自助称重正在支付无需响应储值支付;_isPayingScanPay：" + _isPayingScanPay + ";_isPayingHYQB：" + _isPayingHYQB + ";_isPayingCashPay：" + _isPayingCashPay + ";payStatus：" + payStatus);
                    return;
                }
                _isPayingHYQB = true;
                pnlPayment.Enabled = false;
                try
                {
                    MemberPay(_payTotal, this.FindForm());
                }
                catch (Exception ex)
                {
                    _log.Error("储值支付异常", ex);
                }
                finally
                {
                    _isPayingHYQB = false;
                    pnlPayment.Enabled = true;
                }
            }
            else if (paymentCode == "CSH")
            {
                if (_isPayingScanPay || _isPayingHYQB || _isPayingCashPay || payStatus != PayStatus.WaitingPayment)
                {
                    _log.Debug("自助称重正在支付无需响应现金支付;_isPayingScanPay：" + _isPayingScanPay + ";_isPayingHYQB：" + _isPayingHYQB + ";_isPayingCashPay：" + _isPayingCashPay + ";payStatus：" + payStatus);
                    return;
                }
                _isPayingCashPay = true;
                pnlPayment.Enabled = false;
                try
                {
                    // Cash needs a permission dialog first. If it is cancelled, nothing is paid
                    // and the gate reopens in finally.
                    FrmNewGrant confirmDialog = new FrmNewGrant("", 1);
                    confirmDialog.setInit();
                    if (confirmDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        CashPay(_payTotal, this.FindForm());
                    }

                }
                catch (Exception ex)
                {
                    _log.Error("现金支付异常", ex);
                }
                finally
                {
                    _isPayingCashPay = false;
                    pnlPayment.Enabled = true;
                }
            }
            else
            {
                SetPanelVisable(pnlScanPay);
                btnCancel.Visible = true;
            }
        }

        /// <summary>
        /// 取消支付
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns to the chooser, which also sets the status back to WaitingPayment.
            SetPanelVisable(pnlPayment);
        }
        #endregion
        #region 支付类
        /// <summary>
        /// 会员等级卡支付
        /// </summary>
        /// <param name="paytotal"></param>
        /// <param name="ownerForm"></param>
        /// <param name="payVipId">指定会员者ID</param>
        public void MemberPay(decimal paytotal, Form ownerForm,long payVipId = 0)
        {
            HistLsPayDetailEntityInfo tmpPayInfo = _selfWeighingController.GetPayInfo(paymentCode);
            if (tmpPayInfo != null)
            {
                bool ispwd = false;
                posPayMemberUtil = new PosMemberUtil();
                // The account query and the password dialog run on the UI thread. ispwd and
                // posPayMemberUtil are filled inside the delegate and read right after it.
                this.InvokeAndClose(new ThreadStart(() =>
                {
                    JObject json = JsonUtil.JsonToJObject(PosApi.QryVipById((payVipId > 0 ? payVipId : posMemberUtil.posMember.id).ToString()));
                    if ("SUCCESS".Equals((string)json["result"]))
                    {
                        JObject data = (JObject)json["data"];
                        if (data != null)
                        {
                            if (DowloadBaseData.JsonToPosMember(data) != null)
                            {
                                posPayMemberUtil.posMember = DowloadBaseData.JsonToPosMember(data);
                                posPayMemberUtil.posMemberGrade = DowloadBaseData.JsonToMemberType(data);
                            }
                            string pwd = (string)data["passwordForTrading"];
                            // With no trading password, the payment goes ahead without a prompt.
                            if (string.IsNullOrWhiteSpace(pwd))
                            {
                                ispwd = true;
                            }
                            else
                            {
                                using (var frmPwd = new FrmNewMemberSetPwd(true, pwd))
                                {
                                    if (frmPwd.ShowDialog(ownerForm) == DialogResult.OK)
                                    {
                                        ispwd = true;
                                    }
                                    else
                                    {
                                        ispwd = false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        FrmHelper.ShowOkDialog(this, "查询会员信息失败。" + json["Message"], false);
                    }
                }));
                if (ispwd && posPayMemberUtil != null && posPayMemberUtil.posMember != null)
                {//判断传入的金额是否大于会员帐户余额
                    decimal vipstore = posPayMemberUtil.posMember.vipstore.GetValueOrDefault();
                    decimal totalMoney = tmpPayInfo.PayTotal = _payTotal;
                    // Example: balance 30 and deposit 10 leave 20 spendable. A total of 25 is
                    // refused with the shortfall message. A balance of exactly 0 gets the shorter
                    // "available amount is 0" message instead.
                    if ((vipstore - deposit) < totalMoney)
                    {
                        string prompt = "卡中可用金额为0不能支付！";
                        if (vipstore == 0)
                        {
                            FrmHelper.ShowOkDialog(this, prompt, false);
                            return;
                        }
                        prompt = "卡中余额不足,快捷支付不可使用，应支付" + totalMoney.ToString() + "元，卡中余额可支付" + (vipstore - deposit).ToString() + "元,";
                        FrmHelper.ShowOkDialog(this, prompt, false);
                        return;
                    }
                    tmpPayInfo.VipID = posPayMemberUtil.posMember.id;
                    tmpPayInfo.vipCode = posPayMemberUtil.posMember.vipcode;
                    tmpPayInfo.VipName = posPayMemberUtil.posMember.vipname;
                    tmpPayInfo.vipTel = posPayMemberUtil.posMember.phone1;
                    // OldBalance records only the deposit (0 + deposit), not the balance.
                    tmpPayInfo.OldBalance = 0 + deposit; //当前金额+押金
                    tmpPayInfo.vipCardNo = "WX";
                    SetPaymentProcess(PayStatus.Paying);
                    bool isRePaying = false;  // 记录是否为重复支付
                    // isRePaying is set by HYQBOrJFPay. On failure with isRePaying true, the
                    // detail is still added with IsPay 2 so the trade keeps a record of the
                    // attempt.
                    if (!_posPayOutNewBc.HYQBOrJFPay(ownerForm, tmpPayInfo, null, ref isRePaying))
                    {
                        SetPaymentProcess(PayStatus.PaymentFailed);
                        CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                        if (isRePaying)
                        {
                            tmpPayInfo.IsPay = 2;
                            _selfWeighingController.AddPayInfo(tmpPayInfo);
                        }
                        return;
                    }
                    // Deducts locally so the screen matches without another query; for example 50
                    // − 12.34 = 37.66. Math.Abs makes sure a negative PayTotal also reduces the
                    // balance. The trade member is updated too when it is the same account.
                    posPayMemberUtil.posMember.vipstore = posPayMemberUtil.posMember.vipstore.GetValueOrDefault() - Math.Abs(tmpPayInfo.PayTotal);
                    if (posMemberUtil != null && posMemberUtil.posMember != null && posMemberUtil.posMember.id == posPayMemberUtil.posMember.id)
                    {
                        posMemberUtil.posMember.vipstore = posPayMemberUtil.posMember.vipstore;
                    }
                    CurrUserLogin.CurrSaleTradeInfo.PayVipId = posPayMemberUtil.posMember.id;

                    PaySuccess(tmpPayInfo, ownerForm);
                }
            }
        }
        #region 扫码支付区域
        /// <summary>
        /// Handles a code from the scanner. A code containing "WX" with at least 19 characters may
        /// pay from a member's stored value. An all-digit code that matches the HZF patterns is
        /// charged through the HZF service. Anything else, or any code arriving while the gate is
        /// closed, is dropped.
        /// </summary>
        public void ScanCodePay(string payCode, Form owner)
        {
            try
            {
                _log.Debug("自助称重支付码：" + payCode);
                if (_isPayingScanPay || _isPayingHYQB || _isPayingCashPay || payStatus != PayStatus.WaitingPayment)
                {
                    _log.Debug($"自助称重正在支付无需响应支付码：" + payCode + ";_isPayingScanPay：" + _isPayingScanPay + ";_isPayingHYQB：" + _isPayingHYQB + ";_isPayingCashPay：" + _isPayingCashPay + ";payStatus：" + payStatus);
                    return;
                }
                _isPayingScanPay = true;
                pnlPayment.Enabled = false;
                #region 快捷会员支付
                // Quick member pay needs FasterCZPay on. The "WX" test ignores case, and the
                // length test uses the trimmed code.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterCZPay && payCode.ToUpper().Contains("WX") && payCode.Trim().Length >= 19)
                {
                    if (CurrUserLogin.CurrRetailProdInfo.Where(p => !p.IsDel).ToList().Count <= 0)
                    {
                        WindowsControl.ShowTextWindows(owner, "请先选中商品，再使用快捷扫码支付！");
                        return;
                    }
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                    {
                        WindowsControl.ShowTextWindows(owner, "离线模式无法进行快捷扫码支付");
                        return;
                    }
                    if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                    {
                        WindowsControl.ShowTextWindows(owner, "云平台连接异常，暂无法操作快捷扫码支付");
                        return;
                    }
                    if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, owner))
                    {
                        WindowsControl.ShowTextWindows(owner, "请先获得授权后再操作！");
                        return;
                    }
                    // Passes only when an HYQB setup exists and none of the HYQB setups has a
                    // paymentstatus other than 0.
                    if (CurrUserLogin.CurrReadAllOpt.PayInfoList == null || (CurrUserLogin.CurrReadAllOpt.PayInfoList != null && CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "HYQB").FirstOrDefault() == null) || (CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "HYQB" && p.paymentstatus != 0).FirstOrDefault() != null))
                    {
                        WindowsControl.ShowTextWindows(owner, "储值支付不存在或已被禁用,请前往云平台确认!");
                        return;
                    }
                    // The card code is the trimmed code after its first 8 characters; a
                    // 22-character code gives the last 14.
                    string cardcode = payCode.Trim().Substring(8, payCode.Trim().Length - 8);
                    PosMemberUtil posMember = new PosMemberUtil();
                    JObject json = JsonUtil.JsonToJObject(PosApi.CkeckVipCode(cardcode, payCode.Trim()));
                    // The check accepts either "Result" or "result" as the key.
                    if ("SUCCESS".Equals((string)json["Result"]) || "SUCCESS".Equals((string)json["result"]))
                    {
                        JObject vipjson = JsonUtil.JsonToJObject(PosApi.FindVipByCondition(cardcode));
                        if ("SUCCESS".Equals((string)vipjson["result"]))
                        {
                            JObject data = (JObject)vipjson["data"];
                            // The member is used only when data.status is "0"; otherwise nothing
                            // happens, and because the code contains letters the digit branch
                            // below does not run either.
                            if (((string)vipjson["data"]["status"]).Equals("0"))
                            {
                                posMember.posMember = DowloadBaseData.JsonToPosMember(data);
                                posMember.posMemberGrade = DowloadBaseData.JsonToMemberType(data);
                                // Label names come comma-separated and are joined with "、", so
                                // "a,b" becomes "a、b".
                                var namelist = ((string)data["labelName"]).ToString().Split(',');
                                string netstr = "";
                                foreach (string ss in namelist)
                                {
                                    if (string.IsNullOrEmpty(netstr))
                                    {
                                        netstr = ss;
                                    }
                                    else
                                    {
                                        netstr = netstr + "、" + ss;
                                    }
                                }
                                posMember.posMemberLable = netstr;
                                List<RetailProdInfo> backRetailProdInfo = belbebex.pos.utils.JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo);
                                // When the trade has no member yet, the scanned member becomes the
                                // trade member and member pricing is applied. Otherwise the
                                // existing member stays, and only the method switches to HYQB.
                                if (CurrUserLogin.CurrSaleTradeInfo.VipID <= 0)
                                {
                                    posMemberUtil = posMember;
                                    _selfWeighingController.AfterVIPMember(posMember, true, this.FindForm());
                                    paymentCode = "HYQB";
                                    ChoosePayment(paymentCode);
                                    SetPanelVisable(pnlPayment);
                                    PaymentRound();
                                    SetVipInfo(false);
                                }
                                else
                                {
                                    if (paymentCode != "HYQB")
                                    {
                                        paymentCode = "HYQB";
                                        ChoosePayment(paymentCode);
                                        SetPanelVisable(pnlPayment);
                                        PaymentRound();
                                    }
                                }
                                deposit = GetDeposit(posMember);
                                // When the scanned account differs from the trade member, its id
                                // is passed so MemberPay charges the scanned account and not the
                                // trade member's.
                                MemberPay(_payTotal, owner, posMemberUtil.posMember.id != posMember.posMember.id ? posMember.posMember.id : 0);
                            }
                        }
                        else
                        {
                            var messeage = (string)json["message"];
                            if (!string.IsNullOrEmpty(messeage))
                            {
                                FrmHelper.ShowOkDialog(owner, messeage, false);
                                return;
                            }
                        }
                    }
                    else
                    {
                        var messeage = (string)json["message"];
                        if (!string.IsNullOrEmpty(messeage))
                        {
                            WindowsControl.ShowTextWindows(owner, messeage);
                            return;
                        }
                    }
                }
                #endregion
                // HZF patterns are checked only for all-digit codes and only when FasterHZFPay is
                // on.
                if (Regex.IsMatch(payCode, "^\\d+$"))
                {
                    bool hzfPaymentSwitch = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPay;
                    bool is_hzfPayment = false;
                    if (hzfPaymentSwitch)//判断开关是否打开
                    {
                        // Accepted shapes: length 16–24 with a first two-digit value of 25–30,
                        // length 19 with a prefix of 62 or more, or length 18 with a prefix of
                        // 10–15 or 51. An 18-digit code starting "13" passes; one starting "20"
                        // does not.
                        if ((payCode.Length >= 16 && payCode.Length <= 24 && Convert.ToInt32(payCode.Substring(0, 2)) >= 25 && Convert.ToInt32(payCode.Substring(0, 2)) <= 30) || (payCode.Length == 19 && Convert.ToInt32(payCode.Substring(0, 2)) >= 62))
                        {
                            is_hzfPayment = true;
                        }
                        if ((payCode.Length == 18 && Convert.ToInt32(payCode.Substring(0, 2)) >= 10 && Convert.ToInt32(payCode.Substring(0, 2)) <= 15) || (payCode.Length >= 16 && payCode.Length == 18 && Convert.ToInt32(payCode.Substring(0, 2)) == 51))
                        {
                            is_hzfPayment = true;
                        }
                    }
                    if (is_hzfPayment)
                    {
                        if (CurrUserLogin.CurrRetailProdInfo.Where(p => !p.IsDel).ToList().Count <= 0)
                        {
                            WindowsControl.ShowTextWindows(owner, "请先选中商品，再使用快捷扫码支付！");
                            return;
                        }
                        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                        {
                            WindowsControl.ShowTextWindows(owner, "离线模式无法进行快捷扫码支付");
                            return;
                        }
                        if (CurrUserLogin.CurrReadAllOpt.PayInfoList == null || (CurrUserLogin.CurrReadAllOpt.PayInfoList != null && CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "HZF").FirstOrDefault() == null) || (CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "HZF" && p.paymentstatus != 0).FirstOrDefault() != null))
                        {
                            WindowsControl.ShowTextWindows(owner, "该支付方式不存在或已被禁用,请前往云平台确认!");
                            return;
                        }
                        // Stock is checked before any money is requested; on failure its message
                        // is shown and nothing is charged.
                        if (!FrmNewMainController.VerifyStockQuantityGlobal(out string msg))
                        {
                            WindowsControl.ShowTextWindows(owner, msg);
                            return;
                        }
                        bool is_Findvip = false;
                        // If the service maps the code to a member, the stored value is charged
                        // through MemberPay and the HZF charge is skipped.
                        if (_posPayOutNewBc.HZFPayIsFindVIPDeal(payCode, owner, ref posMemberUtil, ref is_Findvip))//支付码扫码都已经识别到会员,直接用余额支付
                        {
                            paymentCode = "HYQB";
                            ChoosePayment(paymentCode);
                            SetPanelVisable(pnlPayment);
                            PaymentRound();
                            SetVipInfo(false);
                            MemberPay(_payTotal, owner);
                            return;
                        }
                        SetBindingSource();
                        // Reselects HZF when another method was active or a member was just found,
                        // so rounding and member labels match the charge.
                        if (paymentCode != "HZF" || is_Findvip)
                        {
                            paymentCode = "HZF";
                            ChoosePayment(paymentCode);
                            SetPanelVisable(pnlPayment);
                            PaymentRound();
                            if (is_Findvip)
                            {
                                SetVipInfo(false);
                            }
                        }
                        else if (is_Findvip)
                        {
                            PaymentRound();
                            SetVipInfo(false);
                        }
                        // From here the status is Paying, so later scans and taps are ignored
                        // until a result or a panel change resets it.
                        SetPaymentProcess(PayStatus.Paying);
                        _scanCodePayInfo = _selfWeighingController.GetPayInfo(paymentCode);
                        if (_scanCodePayInfo != null)
                        {
                            _log.Debug("自助称重快捷支付当前销售信息:" + belbebex.pos.utils.JsonUtil.ObjectToJson(CurrUserLogin.CurrSaleTradeInfo, "yyyy-MM-dd HH:mm:ss"));
                            _log.Debug("自助称重快捷支付当前销售明细信息:" + belbebex.pos.utils.JsonUtil.ObjectToJson(CurrUserLogin.CurrRetailProdInfo, "yyyy-MM-dd HH:mm:ss"));
                            try
                            {
                                _scanCodePayInfo.PayTotal = _payTotal;
                                HistLsPayDetailEntityInfo tmppayinfo = JsonUtil.DeepCopy(_scanCodePayInfo);
                                // A copy with IsPay 0 and the order number is saved with snapshots
                                // of the trade and lines before the remote call, so an in-flight
                                // payment is on record if the call never returns. The last
                                // argument is true only when there are no payments yet and no line
                                // carries a JHTGCode.
                                tmppayinfo.IsPay = 0;
                                //保存销售信息，支付状态失败
                                List<GoodsMsg> goodsmsg = new List<GoodsMsg>();
                                PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
                                try
                                {
                                    // The order number is PosCode + yyMMdd + the part of LsNo
                                    // after PosCode and 6 more characters + HHmmss. With PosCode
                                    // "01" and LsNo "01" + six characters + "0023", the middle
                                    // part is "0023". If LsNo is too short, Substring throws and
                                    // the catch uses LsNo + HHmmss.
                                    tradeNo = CurrUserLogin.PosCode + DateTime.Now.ToString("yyyyMMdd").Substring(2, 6) + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring((CurrUserLogin.PosCode).Length + 6, CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - ((CurrUserLogin.PosCode).Length + 6)) + PosCalculate.timestr;
                                }
                                catch
                                {
                                    tradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + PosCalculate.timestr;
                                }
                                tmppayinfo.OutTradeNo = tradeNo;
                                CurrTransactionInfo.AddTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo), JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo), JsonUtil.DeepCopy(tmppayinfo), CurrUserLogin.Mstep, (CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count == 0 && !(CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsDel == false && !string.IsNullOrEmpty(x.JHTGCode)).Count > 0)));
                                _log.Debug("惠支付：tradeNo::" + tradeNo);
                                // The goods list covers non-deleted lines that are not package
                                // parts. A package line sends its package barcode; a missing
                                // package or barcode sends "".
                                foreach (var item in CurrUserLogin.CurrRetailProdInfo)
                                {
                                    if (!item.IsDel)
                                    {
                                        GoodsMsg goods = new GoodsMsg();
                                        if (!item.IsPackageRetail)
                                        {
                                            if (item.IsPackage)
                                            {
                                                belbebex.pos.model.cashierdb.table.Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.id == item.GoodsId).FirstOrDefault();
                                                if (package != null)
                                                {
                                                    goods.goodsId = string.IsNullOrEmpty(package.barCode) ? "" : package.barCode;
                                                }
                                                else
                                                {
                                                    goods.goodsId = "";
                                                }
                                            }
                                            else
                                            {
                                                goods.goodsId = string.IsNullOrEmpty(item.BarCode) ? "" : item.BarCode;
                                            }
                                            goods.goodsName = item.GoodsName;
                                            goods.price = item.SalePriceActual.ToString();
                                            goods.quantity = item.Quantity.ToString();
                                            goodsmsg.Add(goods);
                                        }
                                    }
                                }
                                string mes = belbebex.pos.utils.JsonUtil.ObjectToJson(goodsmsg, "yyyy-MM-dd HH:mm:ss");
                                // The amount is sent in cents; 12.34 becomes "1234".
                                string json = PosApi.HZFScanPay(tradeNo, "销售商品", Convert.ToDecimal(_payTotal * 100).ToString("0.##"), "", payCode, mes, "");
                                _log.Debug("惠支付支付，结果返回：" + json);
                                JObject jObject = JsonUtil.JsonToJObject(json);
                                if ("True".Equals((string)jObject["isSuccess"]) || "true".Equals((string)jObject["isSuccess"]))
                                {
                                    _log.Debug("惠支付支付，成功");
                                    HZFPaySuccess(_scanCodePayInfo, jObject, owner);
                                }
                                else
                                {
                                    bool isFormatError = DataExtensions.Obj2Bool(jObject["FormatErrorJson"]);
                                    // Code 0002 or an unparsable reply means the result is not
                                    // known yet. AutoCheck keeps polling on a worker thread while
                                    // the status stays Paying.
                                    if (("0002".Equals((string)jObject["code"])) || isFormatError)
                                    {
                                        Thread _autoCheckThread = new Thread(() => { AutoCheck(); });
                                        _autoCheckThread.Start();
                                    }
                                    else
                                    {
                                        string Error = (string)jObject["error"];
                                        string message = (string)jObject["message"];
                                        string Message = (string)jObject["Message"];
                                        if (!string.IsNullOrEmpty(Error))
                                        {
                                            if (Error == "noAccount")
                                            {
                                                if (OemConfigHolder.IsOem() && OemConfigHolder.OemName == "belmeno")
                                                    message = "当前未开通惠支付，开通热线：" + OemConfigHolder.OemConfig.PayServiceCall;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(Message))
                                        {
                                            FrmHelper.ShowOkDialog(owner, Message, false);
                                        }
                                        // A definite failure removes the pending transaction saved
                                        // before the call.
                                        CurrTransactionInfo.DelAfootPayInfo();
                                        SetPaymentProcess(PayStatus.PaymentFailed);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("自助称重扫码付款异常", ex);
                                // An exception while still Paying leaves the result unknown, so
                                // the retry and update-state buttons are offered.
                                if (payStatus == PayStatus.Paying)
                                {
                                    SetPaymentProcess(PayStatus.PaymentUnknown);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Debug("自主称重扫码付款异常", ex);
            }
            finally
            {
                // Also runs on the early returns above. Only this flag and the panel are reset
                // here; payStatus is left as it is.
                _isPayingScanPay = false;
                pnlPayment.Enabled = true;
            }
        }
        #endregion
        /// <summary>
        /// 现金支付
        /// </summary>
        /// <param name="paytotal"></param>
        /// <param name="ownerForm"></param>
        public void CashPay(decimal paytotal, Form ownerForm)
        {
            HistLsPayDetailEntityInfo tmpPayInfo = _selfWeighingController.GetPayInfo(paymentCode);
            if (tmpPayInfo != null)
            {
                tmpPayInfo.OriginTotal = paytotal;
                tmpPayInfo.PayTotal = paytotal;
                PaySuccess(tmpPayInfo, ownerForm);
            }
        }
        /// <summary>
        /// 惠支付扫码成功
        /// </summary>
        /// <param name="tmpPayInfo"></param>
        /// <param name="jObject"></param>
        private void HZFPaySuccess(HistLsPayDetailEntityInfo tmpPayInfo, JObject jObject, Form owner)
        {
            tmpPayInfo.OutTradeNo = tradeNo;
            tmpPayInfo.PayTotal = _payTotal;
            JObject payjsondata = (JObject)jObject["data"];
            tmpPayInfo.orderNo = (string)payjsondata["orderNo"];
            tmpPayInfo.belbebexChannel = (string)payjsondata["belbebexChannel"];
            tmpPayInfo.belbebexChannelCode = (string)payjsondata["belbebexChannelCode"];

            // A missing key counts as "0". A value that does not parse as int, or is negative,
            // leaves the field unchanged. For example, buyerAmount 1234 gives 12.34.
            if (int.TryParse(((payjsondata["buyerAmount"] ?? "0")).ToString(), out int a) && a >= 0)
            {
                tmpPayInfo.ReceiptAmount = (decimal)a / 100;
            }
            if (int.TryParse(((payjsondata["platDiscountAmount"] ?? "0")).ToString(), out int b) && b >= 0)
            {
                tmpPayInfo.PlatDiscountAmount = (decimal)b / 100;
            }
            if (int.TryParse(((payjsondata["merchantDiscountAmount"] ?? "0")).ToString(), out int c) && c >= 0)
            {
                tmpPayInfo.MerchantDiscountAmount = (decimal)c / 100;
            }
            if (int.TryParse(((payjsondata["discountAmount"] ?? "0")).ToString(), out int d) && d >= 0)
            {
                tmpPayInfo.DiscountAmount = (decimal)d / 100;
            }

            PaySuccess(tmpPayInfo, owner);
        }

        /// <summary>
        /// Common end of every successful payment. The pay detail is stamped and added, the trade's
        /// TotalPay is set to this payment's amount, the sale is saved with the trade member and
        /// pay type, and the success state closes the screen.
        /// </summary>
        private void PaySuccess(HistLsPayDetailEntityInfo tmpPayInfo, Form owner)
        {
            tmpPayInfo.LastUpdateAt = DateTime.Now;
            _selfWeighingController.AddPayInfo(tmpPayInfo);
            // TotalPay is replaced, not added to, so the trade holds a single payment.
            CurrUserLogin.CurrSaleTradeInfo.TotalPay = tmpPayInfo.PayTotal;
            _selfWeighingController.SaveSaleInfo(owner, posMemberUtil, tmpPayInfo.PayType);
            _log.Debug("流水保存完成");
            SetPaymentProcess(PayStatus.PaySuccess);
        }
        #endregion

        #region 扫码支付界面方法区(事件，更新、重试按钮功能)
        /// <summary>
        /// 手动更新订单状态
        /// </summary>
        private void btnUpdateState_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("点击【更新状态】按钮");
            try
            {
                if (_scanCodePayInfo != null)
                {
                    JObject jObject = JsonUtil.JsonToJObject(PosApi.HZFPayQuery(tradeNo));
                    if ("SUCCESS".Equals((string)jObject["result"]))
                    {
                        _log.Debug("惠支付支付，成功");
                        HZFPaySuccess(_scanCodePayInfo, jObject, FindForm());
                    }
                    else
                    {
                        if ("0002".Equals((string)jObject["code"]))
                        {
                            return;
                        }
                        string message = !string.IsNullOrEmpty((string)jObject["message"]) ? (string)jObject["message"] : (string)jObject["error"];
                        if (!string.IsNullOrEmpty(message))
                        {
                            FrmHelper.ShowOkDialog(this, message);
                        }
                        SetPaymentProcess(PayStatus.PaymentFailed);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("自助称重点击【更新状态】按钮异常", ex);
            }
        }

        /// <summary>
        /// 重新支付
        /// </summary>
        private void btnRepay_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("自助称重点击【重新支付】按钮");
            try
            {
                if ((sender as BtnEx).BtnText == "取消支付")
                {
                    isCancelHZF = true;//取消支付(惠支付)
                    SetPaymentProcess(PayStatus.PaymentUnknown);

                }
                else if (paymentCode == "HYQB")
                {
                    SetPanelVisable(pnlPayment);
                }
                else
                {
                    if (payStatus == PayStatus.PaymentUnknown)
                    {
                        if (_scanCodePayInfo != null)
                        {
                            // A late success finishes the sale. A still-pending or unparsable
                            // reply records the payment as unknown, so it stays on the trade while
                            // the shopper pays again. A plain failure records nothing.
                            JObject jObject = JsonUtil.JsonToJObject(PosApi.HZFPayQuery(tradeNo, false));
                            bool isFormatError = DataExtensions.Obj2Bool(jObject["FormatErrorJson"]);
                            if ("SUCCESS".Equals((string)jObject["result"]))
                            {
                                _log.Debug("重新支付查询，惠支付支付，成功");
                                HZFPaySuccess(_scanCodePayInfo, jObject, FindForm());
                                return;
                            }
                            else if (("0002".Equals((string)jObject["code"])) || isFormatError)
                            {
                                AddUnknownPayment();
                            }
                        }
                        else
                        {
                            AddUnknownPayment();
                        }
                    }
                    // Goes back to the chooser when cash pay is on, otherwise to the scan prompt;
                    // both reopen the payment gate.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SelfWeighingCashPay)
                    {
                        ChoosePayment(paymentCode);
                        SetPanelVisable(pnlPayment);
                    }
                    else
                    {
                        SetPanelVisable(pnlScanPay);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("自助称重点击【重新支付】按钮异常", ex);
            }
        }
        /// <summary>
        /// Reads the deposit for the member's grade. It returns 0 when the call fails, the reply is
        /// not success "0", or the deposit field is missing or empty.
        /// </summary>
        private decimal GetDeposit(PosMemberUtil member)
        {
            try
            {
                JObject checkvipjson = JsonUtil.JsonToJObject(PosApi.checkVipType(member.posMember.gradeid));
                if ("0".Equals((string)checkvipjson["success"]))
                {
                    JObject datajson = checkvipjson["object"] != null && checkvipjson["object"].ToString() != "" ? (JObject)checkvipjson["object"] : null;
                    if (datajson != null && datajson["deposit"] != null && datajson["deposit"].ToString() != "")
                    {
                        return (decimal)datajson["deposit"];
                    }
                }
            }
            catch
            {
            }
            return 0;
        }
        /// <summary>
        /// Adds the last scan payment to the trade with IsPay 2 and the current order number, so a
        /// payment with an unknown outcome is kept and not lost.
        /// </summary>
        public void AddUnknownPayment()
        {
            _scanCodePayInfo.IsPay = 2;
            _scanCodePayInfo.OutTradeNo = tradeNo;
            _selfWeighingController.AddPayInfo(_scanCodePayInfo);
        }

        /// <summary>
        /// 自动查询订单状态（42秒）
        /// </summary>
        private void AutoCheck()
        {
            _log.Info("开始自动查询惠支付查询本次订单" + tradeNo);
            this.InvokeAndClose(new System.Threading.ThreadStart(() =>
            {
                btnRepay.Text = "取消支付";
                btnRepay.Location = new Point((pnlPaymentProcess.Width - btnRepay.Width) / 2, btnRepay.Location.Y);
                btnRepay.Visible = true;
            }));
            string message = "";
            int i = 0;
            bool isOk = false;
            //查询状态
            if (isCancelHZF)
            {
                _log.Info("AutoCheck惠支付支付中断");
            }
            string result = PosApi.HZFPayQuery(tradeNo, false);
            var jObjectinfo = JsonUtil.JsonToJObject(result);
            bool isFormatError = DataExtensions.Obj2Bool(jObjectinfo["FormatErrorJson"]);
            if (("0002".Equals((string)jObjectinfo["code"]) || "SUCCESS".Equals((string)jObjectinfo["result"])) || isFormatError)
            {
                // Each round increments i and shows the latest reply on the UI thread. While i <
                // 21, it sleeps twice for 1 s and queries again. Rounds 1–20 therefore wait 40 s
                // in all, and round 21 skips the sleeps and ends the loop. The loop stops early
                // when the control is hidden or has no handle, on cancellation by token or by
                // isCancelHZF, on success, or on a definite FAILURE.
                while (!isOk && i < 21 && !_cts.IsCancellationRequested)
                {
                    if (!this.IsHandleCreated || !this.Visible)
                    {
                        return;
                    }
                    // isCancelHZF is cleared here so the next poll is not cancelled straight away.
                    if (isCancelHZF)
                    {
                        i = 22;//取消支付(惠支付手动取消界面,有切换会员卡支付界面)
                        isCancelHZF = false;
                        isOk = false;
                        return;
                    }
                    else
                    {
                        i += 1;
                    }
                    if (this.IsHandleCreated && this.Visible)
                    {
                        this.InvokeAndClose(new ThreadStart(() =>
                        {
                            _log.Debug("第" + i + "次自动查询惠支付结果：" + jObjectinfo);
                            if (!this.IsHandleCreated)
                            {
                                return;
                            }
                            // Success finishes the sale, which also cancels _cts. The check below
                            // reads isOk as set by this delegate.
                            if ("SUCCESS".Equals((string)jObjectinfo["result"]))
                            {
                                _log.Debug("惠支付支付，成功");
                                HZFPaySuccess(_scanCodePayInfo, jObjectinfo, FindForm());
                                isOk = true;
                            }
                            else
                            {
                                message = !string.IsNullOrEmpty((string)jObjectinfo["message"]) ? (string)jObjectinfo["message"] : (string)jObjectinfo["error"];
                                lblPrompt.Visible = true;
                                labDetails.Visible = true;
                                // With a service message, the prompt counts down (21 − i) × 2
                                // seconds: 40 in round 1 and 2 in round 20. Without a message, it
                                // shows a plain "querying" text.
                                lblPrompt.Text = string.IsNullOrEmpty(message) ? "正在自动查询支付结果..." : "倒计时：第" + (21 - Convert.ToInt32(i)) * 2 + "秒！";
                                labDetails.Text = string.IsNullOrEmpty(message) ? "" : message ?? "";
                            }
                        }));
                    }
                    if (!isOk)
                    {
                        if (!isCancelHZF && i < 21)
                        {
                            if (!_cts.IsCancellationRequested)
                            {
                                Thread.Sleep(1000);
                            }
                            if (_cts.IsCancellationRequested)
                            {
                                break;
                            }
                        }
                        if (!isCancelHZF && i < 21)
                        {
                            if (!_cts.IsCancellationRequested)
                            {
                                Thread.Sleep(1000);
                            }
                            if (_cts.IsCancellationRequested)
                            {
                                break;
                            }

                            result = PosApi.HZFPayQuery(tradeNo, false);
                            jObjectinfo = JsonUtil.JsonToJObject(result);
                            isFormatError = belbebex.pos.extension.DataExtensions.Obj2Bool(jObjectinfo["FormatErrorJson"]);
                            // Only an explicit FAILURE that is neither 0002 nor unparsable ends
                            // polling as failed; other non-success replies keep the loop going.
                            if ("FAILURE".Equals((string)jObjectinfo["result"]) && !"0002".Equals((string)jObjectinfo["code"]) && !isFormatError)
                            {
                                message = !string.IsNullOrEmpty((string)jObjectinfo["message"]) ? (string)jObjectinfo["message"] : (string)jObjectinfo["error"];
                                if (this.IsHandleCreated && this.Visible)
                                {
                                    this.InvokeAndClose(new ThreadStart(() =>
                                    {
                                        labDetails.Visible = true;
                                        labDetails.Text = "自动查询失败原因，" + message;
                                        lblPrompt.Text = "查询失败，请重新查询！";
                                        SetPaymentProcess(PayStatus.PaymentFailed);
                                    }));
                                }
                                return;
                            }
                        }
                    }

                }
                // Running out of rounds leaves the result unknown, which offers retry and update
                // state.
                if (i >= 21)
                {
                    isOk = false;
                    if (this.IsHandleCreated && this.Visible)
                    {
                        this.InvokeAndClose(new ThreadStart(() => { SetPaymentProcess(PayStatus.PaymentUnknown); }));
                    }
                }
            }
            else
            {
                message = !string.IsNullOrEmpty((string)jObjectinfo["message"]) ? (string)jObjectinfo["message"] : (string)jObjectinfo["error"];
                if (this.IsHandleCreated && this.Visible)
                {
                    this.InvokeAndClose(new ThreadStart(() =>
                    {
                        labDetails.Visible = true;
                        labDetails.Text = "自动查询失败原因，" + message;
                        lblPrompt.Text = "查询失败，请重新查询！";
                        SetPaymentProcess(PayStatus.PaymentFailed);
                    }));
                }
            }
        }

        #endregion
        #region 设计器区域
        /// <summary>
        /// Adds the extended style 0x02000000 (WS_EX_COMPOSITED), so the control and its children
        /// paint through one off-screen buffer and flicker less when panels swap.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                //开启双缓冲
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }
        /// <summary>
        /// Skips background erasing, which together with the composited style stops flashes while
        /// panels are redrawn.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)Win32.Msgs.WM_ERASEBKGND)
            {
                return;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Disposes designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Member strip controls. SetVipInfo switches between the entry prompt (icon and label) and
        /// the name, balance and points labels.
        /// </summary>
        public ui.metro.Controls.MetroPanel pnlVip;
        public ui.metro.Controls.MetroLabel lblLuRuVip;
        public System.Windows.Forms.PictureBox picVipIcon;
        public ui.metro.Controls.MetroLabel labVip;
        public ui.metro.Controls.MetroLabel labBalanceshow;
        public ui.metro.Controls.MetroLabel labIntegrationshow;
        public ui.metro.Controls.MetroLabel labBalance;
        public ui.metro.Controls.MetroLabel labIntegration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ui.metro.Controls.MetroLabel metroLabel1;
        private ui.metro.Controls.MetroLabel metroLabel3;
        public ui.metro.Controls.MetroLabel labTotalConsumption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ui.metro.Controls.MetroLabel metroLabel2;
        public ui.metro.Controls.MetroLabel labTotalPreferences;
        private ui.metro.Controls.MetroLabel metroLabel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ui.metro.Controls.MetroLabel metroLabel6;
        private ui.metro.Controls.MetroLabel metroLabel8;
        private Label labReceivable;
        private ui.metro.Controls.MetroPanel pnlDivider;
        private ui.metro.Controls.MetroLabel metroLabel10;
        private Panel pnlScanPayImage;
        private MetroLabel btnCancel;
        public PictureBox pictureBox1;
        private MetroLabel lblPayStatus;
        public PictureBox picPayStatus;
        /// <summary>
        /// Retry button that AutoCheck relabels as the cancel button; btnRepay_BtnClick reads
        /// BtnText to tell the two uses apart.
        /// </summary>
        public BtnEx btnRepay;
        public BtnEx btnUpdateState;
        private MetroLabel metroLabel7;
        /// <summary>
        /// Stored-value tile. SetPnlPayment hides it in cash mode when no member is set.
        /// </summary>
        private ControlBase ctlHYQB;
        private MetroLabel lblHYQB;
        private Panel pnlHYQB;
        private ControlBase ctlHZF;
        private MetroLabel lblHZF;
        private Panel pnlHZF;
        public BtnEx btnOk;
        /// <summary>
        /// These three panels fill the same area inside pnlBottom; SetPanelVisable keeps exactly
        /// one of them visible.
        /// </summary>
        private PanelEx pnlPayment;
        private PanelEx pnlScanPay;
        private PanelEx pnlBottom;
        private PanelEx pnlPaymentProcess;
        private PanelEx pnlExitVip;
        private MetroLabel labDetails;
        private MetroLabel lblPrompt;
        private ControlBase ctlCash;
        private MetroLabel lblCash;
        private Panel pnlCash;

        /// <summary>
        /// Builds the 392 × 680 control: the member strip at the top, three amount rows and a
        /// divider, and pnlBottom docked at the bottom holding the three stacked panels. It also
        /// wires the clicks: the member strip, its icon and label go to pnlVip_Click; the exit area
        /// and its picture go to pnlExitVip_Click; each tile and its label and icon go to that
        /// tile's handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelfPayment));
            this.pnlVip = new ui.metro.Controls.MetroPanel();
            this.pnlExitVip = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLuRuVip = new ui.metro.Controls.MetroLabel();
            this.picVipIcon = new System.Windows.Forms.PictureBox();
            this.labVip = new ui.metro.Controls.MetroLabel();
            this.labBalanceshow = new ui.metro.Controls.MetroLabel();
            this.labIntegrationshow = new ui.metro.Controls.MetroLabel();
            this.labBalance = new ui.metro.Controls.MetroLabel();
            this.labIntegration = new ui.metro.Controls.MetroLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.metroLabel3 = new ui.metro.Controls.MetroLabel();
            this.labTotalConsumption = new ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new ui.metro.Controls.MetroLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.metroLabel2 = new ui.metro.Controls.MetroLabel();
            this.labTotalPreferences = new ui.metro.Controls.MetroLabel();
            this.metroLabel5 = new ui.metro.Controls.MetroLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labReceivable = new System.Windows.Forms.Label();
            this.metroLabel6 = new ui.metro.Controls.MetroLabel();
            this.metroLabel8 = new ui.metro.Controls.MetroLabel();
            this.pnlDivider = new ui.metro.Controls.MetroPanel();
            this.pnlScanPay = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.btnCancel = new ui.metro.Controls.MetroLabel();
            this.pnlScanPayImage = new System.Windows.Forms.Panel();
            this.metroLabel10 = new ui.metro.Controls.MetroLabel();
            this.pnlPaymentProcess = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.lblPrompt = new ui.metro.Controls.MetroLabel();
            this.labDetails = new ui.metro.Controls.MetroLabel();
            this.btnUpdateState = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRepay = new belbebex.pos.ui.UserControls.BtnEx();
            this.picPayStatus = new System.Windows.Forms.PictureBox();
            this.lblPayStatus = new ui.metro.Controls.MetroLabel();
            this.metroLabel7 = new ui.metro.Controls.MetroLabel();
            this.ctlHYQB = new belbebex.pos.ui.UserControls.ControlBase();
            this.lblHYQB = new ui.metro.Controls.MetroLabel();
            this.pnlHYQB = new System.Windows.Forms.Panel();
            this.ctlHZF = new belbebex.pos.ui.UserControls.ControlBase();
            this.lblHZF = new ui.metro.Controls.MetroLabel();
            this.pnlHZF = new System.Windows.Forms.Panel();
            this.pnlPayment = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.ctlCash = new belbebex.pos.ui.UserControls.ControlBase();
            this.lblCash = new ui.metro.Controls.MetroLabel();
            this.pnlCash = new System.Windows.Forms.Panel();
            this.btnOk = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBottom = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.pnlVip.SuspendLayout();
            this.pnlExitVip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVipIcon)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.pnlScanPay.SuspendLayout();
            this.pnlPaymentProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPayStatus)).BeginInit();
            this.ctlHYQB.SuspendLayout();
            this.ctlHZF.SuspendLayout();
            this.pnlPayment.SuspendLayout();
            this.ctlCash.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlVip
            // 
            this.pnlVip.BackColor = System.Drawing.Color.Transparent;
            this.pnlVip.BackgroundImage = global::Properties.Resources.结账窗体会员区域背景;
            this.pnlVip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlVip.Controls.Add(this.pnlExitVip);
            this.pnlVip.Controls.Add(this.lblLuRuVip);
            this.pnlVip.Controls.Add(this.picVipIcon);
            this.pnlVip.Controls.Add(this.labVip);
            this.pnlVip.Controls.Add(this.labBalanceshow);
            this.pnlVip.Controls.Add(this.labIntegrationshow);
            this.pnlVip.Controls.Add(this.labBalance);
            this.pnlVip.Controls.Add(this.labIntegration);
            this.pnlVip.HorizontalScrollbarBarColor = true;
            this.pnlVip.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlVip.HorizontalScrollbarSize = 10;
            this.pnlVip.Location = new System.Drawing.Point(20, 20);
            this.pnlVip.Name = "pnlVip";
            this.pnlVip.Size = new System.Drawing.Size(352, 64);
            this.pnlVip.TabIndex = 89;
            this.pnlVip.UseCustomBackColor = true;
            this.pnlVip.UseCustomForeColor = true;
            this.pnlVip.VerticalScrollbarBarColor = true;
            this.pnlVip.VerticalScrollbarHighlightOnWheel = false;
            this.pnlVip.VerticalScrollbarSize = 10;
            this.pnlVip.Click += new System.EventHandler(this.pnlVip_Click);
            // 
            // pnlExitVip
            // 
            this.pnlExitVip.BackColor = System.Drawing.Color.Transparent;
            this.pnlExitVip.Controls.Add(this.pictureBox1);
            this.pnlExitVip.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlExitVip.Location = new System.Drawing.Point(326, 0);
            this.pnlExitVip.Name = "pnlExitVip";
            this.pnlExitVip.Size = new System.Drawing.Size(26, 64);
            this.pnlExitVip.TabIndex = 68;
            this.pnlExitVip.Click += new System.EventHandler(this.pnlExitVip_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::Properties.Resources.自助称重_会员退出;
            this.pictureBox1.Location = new System.Drawing.Point(0, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 67;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pnlExitVip_Click);
            // 
            // lblLuRuVip
            // 
            this.lblLuRuVip.BackColor = System.Drawing.Color.Transparent;
            this.lblLuRuVip.BorderColor = System.Drawing.Color.Transparent;
            this.lblLuRuVip.FontShape = ui.metro.LabelFontShape.Transparent;
            this.lblLuRuVip.FontSize = ui.metro.LabelFontSize.Larger;
            this.lblLuRuVip.ForeColor = System.Drawing.Color.FromArgb(155, 81, 6);
            this.lblLuRuVip.Location = new System.Drawing.Point(160, 22);
            this.lblLuRuVip.Name = "lblLuRuVip";
            this.lblLuRuVip.Size = new System.Drawing.Size(100, 21);
            this.lblLuRuVip.TabIndex = 66;
            this.lblLuRuVip.Text = "录入会员";
            this.lblLuRuVip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLuRuVip.UseCustomBackColor = true;
            this.lblLuRuVip.UseCustomForeColor = true;
            this.lblLuRuVip.UseStyleColors = true;
            this.lblLuRuVip.Click += new System.EventHandler(this.pnlVip_Click);
            // 
            // picVipIcon
            // 
            this.picVipIcon.ErrorImage = null;
            this.picVipIcon.Image = global::Properties.Resources.self_vip;
            this.picVipIcon.Location = new System.Drawing.Point(128, 21);
            this.picVipIcon.Name = "picVipIcon";
            this.picVipIcon.Size = new System.Drawing.Size(22, 22);
            this.picVipIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picVipIcon.TabIndex = 65;
            this.picVipIcon.TabStop = false;
            this.picVipIcon.Click += new System.EventHandler(this.pnlVip_Click);
            // 
            // labVip
            // 
            this.labVip.AutoSize = true;
            this.labVip.BackColor = System.Drawing.Color.Transparent;
            this.labVip.BorderColor = System.Drawing.Color.Transparent;
            this.labVip.FontShape = ui.metro.LabelFontShape.Transparent;
            this.labVip.FontSize = ui.metro.LabelFontSize.Larger;
            this.labVip.ForeColor = System.Drawing.Color.FromArgb(155, 81, 6);
            this.labVip.Location = new System.Drawing.Point(10, 9);
            this.labVip.Name = "labVip";
            this.labVip.Size = new System.Drawing.Size(42, 21);
            this.labVip.TabIndex = 64;
            this.labVip.Text = "会员";
            this.labVip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labVip.UseCustomBackColor = true;
            this.labVip.UseCustomForeColor = true;
            this.labVip.UseStyleColors = true;
            // 
            // labBalanceshow
            // 
            this.labBalanceshow.AutoSize = true;
            this.labBalanceshow.BackColor = System.Drawing.Color.Transparent;
            this.labBalanceshow.BorderColor = System.Drawing.Color.Transparent;
            this.labBalanceshow.FontShape = ui.metro.LabelFontShape.Transparent;
            this.labBalanceshow.FontSize = ui.metro.LabelFontSize.Medium;
            this.labBalanceshow.ForeColor = System.Drawing.Color.FromArgb(155, 81, 6);
            this.labBalanceshow.Location = new System.Drawing.Point(10, 38);
            this.labBalanceshow.Name = "labBalanceshow";
            this.labBalanceshow.Size = new System.Drawing.Size(37, 20);
            this.labBalanceshow.TabIndex = 61;
            this.labBalanceshow.Text = "余额";
            this.labBalanceshow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labBalanceshow.UseCustomBackColor = true;
            this.labBalanceshow.UseCustomForeColor = true;
            this.labBalanceshow.UseStyleColors = true;
            // 
            // labIntegrationshow
            // 
            this.labIntegrationshow.AutoSize = true;
            this.labIntegrationshow.BackColor = System.Drawing.Color.Transparent;
            this.labIntegrationshow.BorderColor = System.Drawing.Color.Transparent;
            this.labIntegrationshow.FontShape = ui.metro.LabelFontShape.Transparent;
            this.labIntegrationshow.FontSize = ui.metro.LabelFontSize.Medium;
            this.labIntegrationshow.ForeColor = System.Drawing.Color.FromArgb(155, 81, 6);
            this.labIntegrationshow.Location = new System.Drawing.Point(135, 38);
            this.labIntegrationshow.Name = "labIntegrationshow";
            this.labIntegrationshow.Size = new System.Drawing.Size(37, 20);
            this.labIntegrationshow.TabIndex = 60;
            this.labIntegrationshow.Text = "积分";
            this.labIntegrationshow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labIntegrationshow.UseCustomBackColor = true;
            this.labIntegrationshow.UseCustomForeColor = true;
            this.labIntegrationshow.UseStyleColors = true;
            // 
            // labBalance
            // 
            this.labBalance.AutoSize = true;
            this.labBalance.BackColor = System.Drawing.Color.Transparent;
            this.labBalance.BorderColor = System.Drawing.Color.Transparent;
            this.labBalance.FontShape = ui.metro.LabelFontShape.Transparent;
            this.labBalance.FontSize = ui.metro.LabelFontSize.Medium;
            this.labBalance.ForeColor = System.Drawing.Color.FromArgb(155, 81, 6);
            this.labBalance.Location = new System.Drawing.Point(48, 38);
            this.labBalance.Name = "labBalance";
            this.labBalance.Size = new System.Drawing.Size(41, 20);
            this.labBalance.TabIndex = 62;
            this.labBalance.Text = "1000";
            this.labBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labBalance.UseCustomBackColor = true;
            this.labBalance.UseCustomForeColor = true;
            this.labBalance.UseStyleColors = true;
            // 
            // labIntegration
            // 
            this.labIntegration.AutoSize = true;
            this.labIntegration.BackColor = System.Drawing.Color.Transparent;
            this.labIntegration.BorderColor = System.Drawing.Color.Transparent;
            this.labIntegration.FontShape = ui.metro.LabelFontShape.Transparent;
            this.labIntegration.FontSize = ui.metro.LabelFontSize.Medium;
            this.labIntegration.ForeColor = System.Drawing.Color.FromArgb(155, 81, 6);
            this.labIntegration.Location = new System.Drawing.Point(175, 38);
            this.labIntegration.Name = "labIntegration";
            this.labIntegration.Size = new System.Drawing.Size(41, 20);
            this.labIntegration.TabIndex = 63;
            this.labIntegration.Text = "        ";
            this.labIntegration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labIntegration.UseCustomBackColor = true;
            this.labIntegration.UseCustomForeColor = true;
            this.labIntegration.UseStyleColors = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.7F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.3F));
            this.tableLayoutPanel1.Controls.Add(this.metroLabel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTotalConsumption, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 124);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(352, 24);
            this.tableLayoutPanel1.TabIndex = 95;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel3.FontShape = ui.metro.LabelFontShape.Transparent;
            this.metroLabel3.FontSize = ui.metro.LabelFontSize.Larger;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(321, 0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(28, 24);
            this.metroLabel3.TabIndex = 72;
            this.metroLabel3.Text = "元";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            this.metroLabel3.UseStyleColors = true;
            // 
            // labTotalConsumption
            // 
            this.labTotalConsumption.BackColor = System.Drawing.Color.Transparent;
            this.labTotalConsumption.BorderColor = System.Drawing.Color.Transparent;
            this.labTotalConsumption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTotalConsumption.FontShape = ui.metro.LabelFontShape.Transparent;
            this.labTotalConsumption.ForeColor = System.Drawing.Color.White;
            this.labTotalConsumption.Location = new System.Drawing.Point(54, 0);
            this.labTotalConsumption.Name = "labTotalConsumption";
            this.labTotalConsumption.Size = new System.Drawing.Size(261, 24);
            this.labTotalConsumption.TabIndex = 71;
            this.labTotalConsumption.Text = "00.00";
            this.labTotalConsumption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTotalConsumption.UseCustomBackColor = true;
            this.labTotalConsumption.UseCustomForeColor = true;
            this.labTotalConsumption.UseStyleColors = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel1.FontShape = ui.metro.LabelFontShape.Transparent;
            this.metroLabel1.FontSize = ui.metro.LabelFontSize.Larger;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(3, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(45, 24);
            this.metroLabel1.TabIndex = 70;
            this.metroLabel1.Text = "应收";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.UseStyleColors = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.7F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.3F));
            this.tableLayoutPanel2.Controls.Add(this.metroLabel2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labTotalPreferences, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.metroLabel5, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(20, 168);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(352, 24);
            this.tableLayoutPanel2.TabIndex = 96;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel2.FontShape = ui.metro.LabelFontShape.Transparent;
            this.metroLabel2.FontSize = ui.metro.LabelFontSize.Larger;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(321, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(28, 24);
            this.metroLabel2.TabIndex = 72;
            this.metroLabel2.Text = "元";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            this.metroLabel2.UseStyleColors = true;
            // 
            // labTotalPreferences
            // 
            this.labTotalPreferences.BackColor = System.Drawing.Color.Transparent;
            this.labTotalPreferences.BorderColor = System.Drawing.Color.Transparent;
            this.labTotalPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTotalPreferences.FontShape = ui.metro.LabelFontShape.Transparent;
            this.labTotalPreferences.ForeColor = System.Drawing.Color.White;
            this.labTotalPreferences.Location = new System.Drawing.Point(54, 0);
            this.labTotalPreferences.Name = "labTotalPreferences";
            this.labTotalPreferences.Size = new System.Drawing.Size(261, 24);
            this.labTotalPreferences.TabIndex = 71;
            this.labTotalPreferences.Text = "00.00";
            this.labTotalPreferences.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTotalPreferences.UseCustomBackColor = true;
            this.labTotalPreferences.UseCustomForeColor = true;
            this.labTotalPreferences.UseStyleColors = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel5.FontShape = ui.metro.LabelFontShape.Transparent;
            this.metroLabel5.FontSize = ui.metro.LabelFontSize.Larger;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(3, 0);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(45, 24);
            this.metroLabel5.TabIndex = 70;
            this.metroLabel5.Text = "优惠";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            this.metroLabel5.UseStyleColors = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.7F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.3F));
            this.tableLayoutPanel3.Controls.Add(this.labReceivable, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.metroLabel6, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.metroLabel8, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(20, 232);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(352, 40);
            this.tableLayoutPanel3.TabIndex = 97;
            // 
            // labReceivable
            // 
            this.labReceivable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labReceivable.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labReceivable.ForeColor = System.Drawing.Color.FromArgb(243, 28, 38);
            this.labReceivable.Location = new System.Drawing.Point(54, 0);
            this.labReceivable.Name = "labReceivable";
            this.labReceivable.Size = new System.Drawing.Size(261, 40);
            this.labReceivable.TabIndex = 99;
            this.labReceivable.Text = "00.00";
            this.labReceivable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel6.FontShape = ui.metro.LabelFontShape.Transparent;
            this.metroLabel6.FontSize = ui.metro.LabelFontSize.Larger;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(321, 0);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(28, 40);
            this.metroLabel6.TabIndex = 72;
            this.metroLabel6.Text = "元";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            this.metroLabel6.UseStyleColors = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel8.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel8.FontShape = ui.metro.LabelFontShape.Transparent;
            this.metroLabel8.FontSize = ui.metro.LabelFontSize.Larger;
            this.metroLabel8.ForeColor = System.Drawing.Color.White;
            this.metroLabel8.Location = new System.Drawing.Point(3, 0);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(45, 40);
            this.metroLabel8.TabIndex = 70;
            this.metroLabel8.Text = "实收";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel8.UseCustomBackColor = true;
            this.metroLabel8.UseCustomForeColor = true;
            this.metroLabel8.UseStyleColors = true;
            // 
            // pnlDivider
            // 
            this.pnlDivider.BackColor = System.Drawing.Color.Transparent;
            this.pnlDivider.BackgroundImage = global::Properties.Resources.自助称重_暗_分割线;
            this.pnlDivider.HorizontalScrollbarBarColor = true;
            this.pnlDivider.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlDivider.HorizontalScrollbarSize = 10;
            this.pnlDivider.Location = new System.Drawing.Point(20, 212);
            this.pnlDivider.Name = "pnlDivider";
            this.pnlDivider.Size = new System.Drawing.Size(352, 1);
            this.pnlDivider.TabIndex = 98;
            this.pnlDivider.VerticalScrollbarBarColor = true;
            this.pnlDivider.VerticalScrollbarHighlightOnWheel = false;
            this.pnlDivider.VerticalScrollbarSize = 10;
            // 
            // pnlScanPay
            // 
            this.pnlScanPay.BackColor = System.Drawing.Color.Transparent;
            this.pnlScanPay.Controls.Add(this.btnCancel);
            this.pnlScanPay.Controls.Add(this.pnlScanPayImage);
            this.pnlScanPay.Controls.Add(this.metroLabel10);
            this.pnlScanPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScanPay.Location = new System.Drawing.Point(20, 0);
            this.pnlScanPay.Name = "pnlScanPay";
            this.pnlScanPay.Size = new System.Drawing.Size(352, 284);
            this.pnlScanPay.TabIndex = 101;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.FontShape = ui.metro.LabelFontShape.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnCancel.Location = new System.Drawing.Point(131, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 24);
            this.btnCancel.TabIndex = 104;
            this.btnCancel.Text = "取消支付";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseStyleColors = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlScanPayImage
            // 
            this.pnlScanPayImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlScanPayImage.BackgroundImage")));
            this.pnlScanPayImage.Location = new System.Drawing.Point(23, 66);
            this.pnlScanPayImage.Name = "pnlScanPayImage";
            this.pnlScanPayImage.Size = new System.Drawing.Size(305, 154);
            this.pnlScanPayImage.TabIndex = 103;
            // 
            // metroLabel10
            // 
            this.metroLabel10.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel10.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel10.FontShape = ui.metro.LabelFontShape.Transparent;
            this.metroLabel10.FontSize = ui.metro.LabelFontSize.Tallest;
            this.metroLabel10.ForeColor = System.Drawing.Color.White;
            this.metroLabel10.Location = new System.Drawing.Point(0, 0);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(352, 26);
            this.metroLabel10.TabIndex = 101;
            this.metroLabel10.Text = " 请出示付款码";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel10.UseCustomBackColor = true;
            this.metroLabel10.UseCustomForeColor = true;
            this.metroLabel10.UseStyleColors = true;
            // 
            // pnlPaymentProcess
            // 
            this.pnlPaymentProcess.BackColor = System.Drawing.Color.Transparent;
            this.pnlPaymentProcess.Controls.Add(this.lblPrompt);
            this.pnlPaymentProcess.Controls.Add(this.labDetails);
            this.pnlPaymentProcess.Controls.Add(this.btnUpdateState);
            this.pnlPaymentProcess.Controls.Add(this.btnRepay);
            this.pnlPaymentProcess.Controls.Add(this.picPayStatus);
            this.pnlPaymentProcess.Controls.Add(this.lblPayStatus);
            this.pnlPaymentProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPaymentProcess.Location = new System.Drawing.Point(20, 0);
            this.pnlPaymentProcess.Name = "pnlPaymentProcess";
            this.pnlPaymentProcess.Size = new System.Drawing.Size(352, 284);
            this.pnlPaymentProcess.TabIndex = 105;
            // 
            // lblPrompt
            // 
            this.lblPrompt.BackColor = System.Drawing.Color.Transparent;
            this.lblPrompt.BorderColor = System.Drawing.Color.Transparent;
            this.lblPrompt.FontShape = ui.metro.LabelFontShape.Transparent;
            this.lblPrompt.FontSize = ui.metro.LabelFontSize.Medium;
            this.lblPrompt.ForeColor = System.Drawing.Color.White;
            this.lblPrompt.Location = new System.Drawing.Point(0, 46);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(352, 26);
            this.lblPrompt.TabIndex = 109;
            this.lblPrompt.Text = "倒计时：第16秒";
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPrompt.UseCustomBackColor = true;
            this.lblPrompt.UseCustomForeColor = true;
            this.lblPrompt.UseStyleColors = true;
            // 
            // labDetails
            // 
            this.labDetails.BackColor = System.Drawing.Color.Transparent;
            this.labDetails.BorderColor = System.Drawing.Color.Transparent;
            this.labDetails.FontShape = ui.metro.LabelFontShape.Transparent;
            this.labDetails.FontSize = ui.metro.LabelFontSize.Tallest;
            this.labDetails.ForeColor = System.Drawing.Color.FromArgb(230, 147, 38);
            this.labDetails.Location = new System.Drawing.Point(0, 183);
            this.labDetails.Name = "labDetails";
            this.labDetails.Size = new System.Drawing.Size(352, 26);
            this.labDetails.TabIndex = 108;
            this.labDetails.Text = "请用户输入支付密码";
            this.labDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDetails.UseCustomBackColor = true;
            this.labDetails.UseCustomForeColor = true;
            this.labDetails.UseStyleColors = true;
            // 
            // btnUpdateState
            // 
            this.btnUpdateState.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdateState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdateState.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnUpdateState.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpdateState.BtnForeColor = System.Drawing.Color.White;
            this.btnUpdateState.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnUpdateState.BtnText = "更新状态";
            this.btnUpdateState.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnUpdateState.ConerRadius = 4;
            this.btnUpdateState.CtlName = null;
            this.btnUpdateState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateState.FillColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnUpdateState.ImgBtn_TransFillColor = true;
            this.btnUpdateState.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdateState.IsAllowCheckd = false;
            this.btnUpdateState.IsAllowShowRect = true;
            this.btnUpdateState.IsChecked = false;
            this.btnUpdateState.IsChecked_Tips = false;
            this.btnUpdateState.IsClickCancel = true;
            this.btnUpdateState.IsRadioButton = false;
            this.btnUpdateState.IsRadius = true;
            this.btnUpdateState.IsShowRect = false;
            this.btnUpdateState.IsShowTips = false;
            this.btnUpdateState.IsThemeButton = true;
            this.btnUpdateState.Location = new System.Drawing.Point(186, 232);
            this.btnUpdateState.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnUpdateState.Name = "btnUpdateState";
            this.btnUpdateState.RadioButtonGroup = "";
            this.btnUpdateState.RectColor = System.Drawing.Color.Transparent;
            this.btnUpdateState.RectWidth = 1;
            this.btnUpdateState.Size = new System.Drawing.Size(166, 52);
            this.btnUpdateState.TabIndex = 107;
            this.btnUpdateState.TabStop = false;
            this.btnUpdateState.Tag = "51";
            this.btnUpdateState.ThemeColor = belbebex.pos.ui.ThemeColorEnum.SuccessColor;
            this.btnUpdateState.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnUpdateState.TipsForeColor = System.Drawing.Color.White;
            this.btnUpdateState.TipsText = "";
            this.btnUpdateState.BtnClick += new System.EventHandler(this.btnUpdateState_BtnClick);
            // 
            // btnRepay
            // 
            this.btnRepay.BackColor = System.Drawing.Color.Transparent;
            this.btnRepay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepay.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRepay.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRepay.BtnForeColor = System.Drawing.Color.White;
            this.btnRepay.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRepay.BtnText = "重新支付";
            this.btnRepay.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnRepay.ConerRadius = 4;
            this.btnRepay.CtlName = null;
            this.btnRepay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepay.FillColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnRepay.ImgBtn_TransFillColor = true;
            this.btnRepay.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepay.IsAllowCheckd = false;
            this.btnRepay.IsAllowShowRect = true;
            this.btnRepay.IsChecked = false;
            this.btnRepay.IsChecked_Tips = false;
            this.btnRepay.IsClickCancel = true;
            this.btnRepay.IsRadioButton = false;
            this.btnRepay.IsRadius = true;
            this.btnRepay.IsShowRect = false;
            this.btnRepay.IsShowTips = false;
            this.btnRepay.IsThemeButton = true;
            this.btnRepay.Location = new System.Drawing.Point(0, 232);
            this.btnRepay.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnRepay.Name = "btnRepay";
            this.btnRepay.RadioButtonGroup = "";
            this.btnRepay.RectColor = System.Drawing.Color.Transparent;
            this.btnRepay.RectWidth = 1;
            this.btnRepay.Size = new System.Drawing.Size(166, 52);
            this.btnRepay.TabIndex = 106;
            this.btnRepay.TabStop = false;
            this.btnRepay.Tag = "51";
            this.btnRepay.ThemeColor = belbebex.pos.ui.ThemeColorEnum.SuccessColor;
            this.btnRepay.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRepay.TipsForeColor = System.Drawing.Color.White;
            this.btnRepay.TipsText = "";
            this.btnRepay.BtnClick += new System.EventHandler(this.btnRepay_BtnClick);
            // 
            // picPayStatus
            // 
            this.picPayStatus.ErrorImage = null;
            this.picPayStatus.Image = global::Properties.Resources.自助称重_暗_支付中;
            this.picPayStatus.Location = new System.Drawing.Point(152, 112);
            this.picPayStatus.Name = "picPayStatus";
            this.picPayStatus.Size = new System.Drawing.Size(48, 48);
            this.picPayStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picPayStatus.TabIndex = 105;
            this.picPayStatus.TabStop = false;
            // 
            // lblPayStatus
            // 
            this.lblPayStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblPayStatus.BorderColor = System.Drawing.Color.Transparent;
            this.lblPayStatus.FontShape = ui.metro.LabelFontShape.Transparent;
            this.lblPayStatus.FontSize = ui.metro.LabelFontSize.Tallest;
            this.lblPayStatus.ForeColor = System.Drawing.Color.White;
            this.lblPayStatus.Location = new System.Drawing.Point(0, 0);
            this.lblPayStatus.Name = "lblPayStatus";
            this.lblPayStatus.Size = new System.Drawing.Size(352, 26);
            this.lblPayStatus.TabIndex = 101;
            this.lblPayStatus.Text = "正在支付中... ...";
            this.lblPayStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPayStatus.UseCustomBackColor = true;
            this.lblPayStatus.UseCustomForeColor = true;
            this.lblPayStatus.UseStyleColors = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel7.FontShape = ui.metro.LabelFontShape.Transparent;
            this.metroLabel7.FontSize = ui.metro.LabelFontSize.Larger;
            this.metroLabel7.ForeColor = System.Drawing.Color.FromArgb(149, 149, 149);
            this.metroLabel7.Location = new System.Drawing.Point(0, 53);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(75, 21);
            this.metroLabel7.TabIndex = 99;
            this.metroLabel7.Text = "支付方式";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            this.metroLabel7.UseStyleColors = true;
            // 
            // ctlHYQB
            // 
            this.ctlHYQB.BackColor = System.Drawing.Color.Transparent;
            this.ctlHYQB.ConerRadius = 6;
            this.ctlHYQB.Controls.Add(this.lblHYQB);
            this.ctlHYQB.Controls.Add(this.pnlHYQB);
            this.ctlHYQB.FillColor = System.Drawing.Color.FromArgb(42, 86, 94);
            this.ctlHYQB.IsAllowShowRect = true;
            this.ctlHYQB.IsRadius = true;
            this.ctlHYQB.IsShowRect = true;
            this.ctlHYQB.Location = new System.Drawing.Point(0, 94);
            this.ctlHYQB.Name = "ctlHYQB";
            this.ctlHYQB.RectColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.ctlHYQB.RectWidth = 1;
            this.ctlHYQB.Size = new System.Drawing.Size(104, 108);
            this.ctlHYQB.TabIndex = 102;
            this.ctlHYQB.Click += new System.EventHandler(this.ctlHYQB_Click);
            // 
            // lblHYQB
            // 
            this.lblHYQB.BackColor = System.Drawing.Color.Transparent;
            this.lblHYQB.BorderColor = System.Drawing.Color.Transparent;
            this.lblHYQB.FontShape = ui.metro.LabelFontShape.Transparent;
            this.lblHYQB.FontSize = ui.metro.LabelFontSize.Medium;
            this.lblHYQB.ForeColor = System.Drawing.Color.White;
            this.lblHYQB.Location = new System.Drawing.Point(18, 70);
            this.lblHYQB.Name = "lblHYQB";
            this.lblHYQB.Size = new System.Drawing.Size(68, 18);
            this.lblHYQB.TabIndex = 100;
            this.lblHYQB.Text = "储值付款";
            this.lblHYQB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHYQB.UseCustomBackColor = true;
            this.lblHYQB.UseCustomForeColor = true;
            this.lblHYQB.UseStyleColors = true;
            this.lblHYQB.Click += new System.EventHandler(this.ctlHYQB_Click);
            // 
            // pnlHYQB
            // 
            this.pnlHYQB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHYQB.BackgroundImage")));
            this.pnlHYQB.Location = new System.Drawing.Point(32, 20);
            this.pnlHYQB.Name = "pnlHYQB";
            this.pnlHYQB.Size = new System.Drawing.Size(40, 40);
            this.pnlHYQB.TabIndex = 0;
            this.pnlHYQB.Click += new System.EventHandler(this.ctlHYQB_Click);
            // 
            // ctlHZF
            // 
            this.ctlHZF.BackColor = System.Drawing.Color.Transparent;
            this.ctlHZF.ConerRadius = 6;
            this.ctlHZF.Controls.Add(this.lblHZF);
            this.ctlHZF.Controls.Add(this.pnlHZF);
            this.ctlHZF.FillColor = System.Drawing.Color.Transparent;
            this.ctlHZF.IsAllowShowRect = true;
            this.ctlHZF.IsRadius = true;
            this.ctlHZF.IsShowRect = true;
            this.ctlHZF.Location = new System.Drawing.Point(124, 94);
            this.ctlHZF.Name = "ctlHZF";
            this.ctlHZF.RectColor = System.Drawing.Color.FromArgb(83, 98, 117);
            this.ctlHZF.RectWidth = 1;
            this.ctlHZF.Size = new System.Drawing.Size(104, 108);
            this.ctlHZF.TabIndex = 103;
            this.ctlHZF.Click += new System.EventHandler(this.ctlHZF_Click);
            // 
            // lblHZF
            // 
            this.lblHZF.BackColor = System.Drawing.Color.Transparent;
            this.lblHZF.BorderColor = System.Drawing.Color.Transparent;
            this.lblHZF.FontShape = ui.metro.LabelFontShape.Transparent;
            this.lblHZF.FontSize = ui.metro.LabelFontSize.Medium;
            this.lblHZF.ForeColor = System.Drawing.Color.White;
            this.lblHZF.Location = new System.Drawing.Point(18, 70);
            this.lblHZF.Name = "lblHZF";
            this.lblHZF.Size = new System.Drawing.Size(68, 18);
            this.lblHZF.TabIndex = 100;
            this.lblHZF.Text = "扫码付款";
            this.lblHZF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHZF.UseCustomBackColor = true;
            this.lblHZF.UseCustomForeColor = true;
            this.lblHZF.UseStyleColors = true;
            this.lblHZF.Click += new System.EventHandler(this.ctlHZF_Click);
            // 
            // pnlHZF
            // 
            this.pnlHZF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHZF.BackgroundImage")));
            this.pnlHZF.Location = new System.Drawing.Point(32, 20);
            this.pnlHZF.Name = "pnlHZF";
            this.pnlHZF.Size = new System.Drawing.Size(40, 40);
            this.pnlHZF.TabIndex = 0;
            this.pnlHZF.Click += new System.EventHandler(this.ctlHZF_Click);
            // 
            // pnlPayment
            // 
            this.pnlPayment.BackColor = System.Drawing.Color.Transparent;
            this.pnlPayment.Controls.Add(this.ctlCash);
            this.pnlPayment.Controls.Add(this.btnOk);
            this.pnlPayment.Controls.Add(this.ctlHZF);
            this.pnlPayment.Controls.Add(this.ctlHYQB);
            this.pnlPayment.Controls.Add(this.metroLabel7);
            this.pnlPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPayment.Location = new System.Drawing.Point(20, 0);
            this.pnlPayment.Name = "pnlPayment";
            this.pnlPayment.Size = new System.Drawing.Size(352, 284);
            this.pnlPayment.TabIndex = 100;
            // 
            // ctlCash
            // 
            this.ctlCash.BackColor = System.Drawing.Color.Transparent;
            this.ctlCash.ConerRadius = 6;
            this.ctlCash.Controls.Add(this.lblCash);
            this.ctlCash.Controls.Add(this.pnlCash);
            this.ctlCash.FillColor = System.Drawing.Color.Transparent;
            this.ctlCash.IsAllowShowRect = true;
            this.ctlCash.IsRadius = true;
            this.ctlCash.IsShowRect = true;
            this.ctlCash.Location = new System.Drawing.Point(248, 94);
            this.ctlCash.Name = "ctlCash";
            this.ctlCash.RectColor = System.Drawing.Color.FromArgb(83, 98, 117);
            this.ctlCash.RectWidth = 1;
            this.ctlCash.Size = new System.Drawing.Size(104, 108);
            this.ctlCash.TabIndex = 105;
            this.ctlCash.Click += new System.EventHandler(this.ctlCash_Click);
            // 
            // lblCash
            // 
            this.lblCash.BackColor = System.Drawing.Color.Transparent;
            this.lblCash.BorderColor = System.Drawing.Color.Transparent;
            this.lblCash.FontShape = ui.metro.LabelFontShape.Transparent;
            this.lblCash.FontSize = ui.metro.LabelFontSize.Medium;
            this.lblCash.ForeColor = System.Drawing.Color.White;
            this.lblCash.Location = new System.Drawing.Point(18, 70);
            this.lblCash.Name = "lblCash";
            this.lblCash.Size = new System.Drawing.Size(68, 18);
            this.lblCash.TabIndex = 100;
            this.lblCash.Text = "现金付款";
            this.lblCash.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCash.UseCustomBackColor = true;
            this.lblCash.UseCustomForeColor = true;
            this.lblCash.UseStyleColors = true;
            this.lblCash.Click += new System.EventHandler(this.ctlCash_Click);
            // 
            // pnlCash
            // 
            this.pnlCash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCash.BackgroundImage")));
            this.pnlCash.Location = new System.Drawing.Point(32, 20);
            this.pnlCash.Name = "pnlCash";
            this.pnlCash.Size = new System.Drawing.Size(40, 40);
            this.pnlCash.TabIndex = 0;
            this.pnlCash.Click += new System.EventHandler(this.ctlCash_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOk.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOk.BtnForeColor = System.Drawing.Color.White;
            this.btnOk.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOk.BtnText = "确定";
            this.btnOk.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnOk.ConerRadius = 4;
            this.btnOk.CtlName = null;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnOk.ImgBtn_TransFillColor = true;
            this.btnOk.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.IsAllowCheckd = false;
            this.btnOk.IsAllowShowRect = true;
            this.btnOk.IsChecked = false;
            this.btnOk.IsChecked_Tips = false;
            this.btnOk.IsClickCancel = true;
            this.btnOk.IsRadioButton = false;
            this.btnOk.IsRadius = true;
            this.btnOk.IsShowRect = false;
            this.btnOk.IsShowTips = false;
            this.btnOk.IsThemeButton = true;
            this.btnOk.Location = new System.Drawing.Point(0, 232);
            this.btnOk.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.RadioButtonGroup = "";
            this.btnOk.RectColor = System.Drawing.Color.Transparent;
            this.btnOk.RectWidth = 1;
            this.btnOk.Size = new System.Drawing.Size(352, 52);
            this.btnOk.TabIndex = 104;
            this.btnOk.TabStop = false;
            this.btnOk.Tag = "51";
            this.btnOk.ThemeColor = belbebex.pos.ui.ThemeColorEnum.SuccessColor;
            this.btnOk.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOk.TipsForeColor = System.Drawing.Color.White;
            this.btnOk.TipsText = "";
            this.btnOk.BtnClick += new System.EventHandler(this.btnOk_BtnClick);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.Controls.Add(this.pnlScanPay);
            this.pnlBottom.Controls.Add(this.pnlPaymentProcess);
            this.pnlBottom.Controls.Add(this.pnlPayment);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 376);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.pnlBottom.Size = new System.Drawing.Size(392, 304);
            this.pnlBottom.TabIndex = 106;
            // 
            // SelfPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(52, 60, 70);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlDivider);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnlVip);
            this.DoubleBuffered = true;
            this.Name = "SelfPayment";
            this.Size = new System.Drawing.Size(392, 680);
            this.Load += new System.EventHandler(this.SelfPayment_Load);
            this.pnlVip.ResumeLayout(false);
            this.pnlVip.PerformLayout();
            this.pnlExitVip.ResumeLayout(false);
            this.pnlExitVip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVipIcon)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.pnlScanPay.ResumeLayout(false);
            this.pnlPaymentProcess.ResumeLayout(false);
            this.pnlPaymentProcess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPayStatus)).EndInit();
            this.ctlHYQB.ResumeLayout(false);
            this.ctlHZF.ResumeLayout(false);
            this.pnlPayment.ResumeLayout(false);
            this.ctlCash.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
