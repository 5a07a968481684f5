/*
 * Runs a borderless payment dialog that collects the current sale's payment through one of four
 * flows chosen by _sign. Sign 0 uses AlipayBar and AlipayQueryRetry, sign 1 uses WxPayScan and
 * wxAlipayQueryRetry, sign 2 uses the HZF calls in one of three modes picked by HZFPaymentMethod,
 * and sign 3 re-runs UploadVipGlide. A caller gets the shared form from GetInstance, sets pay,
 * TmpPayInfo and the other public fields, calls SetInit and shows it; Load then resets per-show
 * state and creates a new _cts, and Shown may start a payment at once. Network calls run on
 * background tasks (Pay, check, AutoCheck, AutoCheckPaymentCode, AliNFCPay) that send UI changes
 * back through InvokeAndClose or BeginInvoke and stop when _cts is cancelled, nulled or replaced.
 * Success fills TmpPayInfo and sets DialogResult to OK; cancel paths call the reversal APIs, save
 * failed reversals through HZFupLoad and drop the pending record with
 * CurrTransactionInfo.DelAfootPayInfo.
 */
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.core.oem;
using belbebex.pos;
using belbebex.pos.cds.master;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
  /// <summary>
  /// Modal payment form reused through the static instance held by GetInstance, so each field below
  /// carries over between shows unless SetInit, SetCtrl or the Load handler resets it.
  /// </summary>
  public class NewPaymentInfoDialog : BaseCornerForm
  {
    /// <summary>
    /// Payment line supplied by the caller and read back after the dialog closes. Success paths
    /// write PayTotal and OutTradeNo into it, and the HZF paths also write orderNo, the channel
    /// fields and four amounts converted from hundredths; Pay deep-copies it before recording the
    /// pending transaction so later edits do not reach that record.
    /// </summary>
    public HistLsPayDetailEntityInfo TmpPayInfo;
    /// <summary>
    /// Set once CancelSNPay or CancelCSanBOrder has cancelled, disposed and nulled _cts. The code
    /// that starts Pay, AutoCheckPaymentCode or AliNFCPay checks it and first creates a new
    /// CancellationTokenSource, so those tasks get a live token after a cancel.
    /// </summary>
    private bool _ctsCancel;
    private const int WAITTIMEPARAM = 120;
    /// <summary>
    /// Seconds left on the SN push countdown shown in lblSNTip; ZFBsnPay and the query caption
    /// reset it to 120, and timer1_Tick lowers it by one each 1000 ms tick.
    /// </summary>
    private int waitTime;
    /// <summary>
    /// Mode buttons that SetCtrl spreads across the top row in the HZF flow; buttons whose feature
    /// is unavailable are removed before the widths are worked out.
    /// </summary>
    private List<ImageButton> lstBtn = new List<ImageButton>();
    /// <summary>
    /// Goods lines serialised to JSON for HZFScanPay and HZFOrderPay; cleared and rebuilt from
    /// CurrRetailProdInfo before each request.
    /// </summary>
    private List<GoodsMsg> goodsmsgList = new List<GoodsMsg>();
    /// <summary>
    /// Goods lines in the shape AbcpStartService takes, rebuilt by IsCanUseNfc each time it starts
    /// the service.
    /// </summary>
    private List<goods> listgooods = new List<goods>();
    /// <summary>
    /// Cancellation source shared by the background loops. The Load handler replaces it; OnClosed,
    /// CancelSNPay, CancelCSanBOrder and disposal cancel and null it. The loops read the field
    /// again on each check, so a cancel or a replacement stops them at their next test.
    /// </summary>
    private CancellationTokenSource _cts = new CancellationTokenSource();
    /// <summary>
    /// Status code the caller reads after the dialog closes: the Load handler sets 0,
    /// HZFPayIsFindVIPDeal sets 4 when it switches to the HYQB method, and the HZF cancel paths
    /// that still close with OK set 3.
    /// </summary>
    public int IsSearchSucces;
    /// <summary>
    /// True while an automatic query loop may be running. When the cashier picks continue-query in
    /// FrmCancelHZFPayment, btnCancel_Click only starts a manual query if this is false, so a
    /// manual query is not stacked on a live loop.
    /// </summary>
    private bool isAutomaticQuery = true;
    private PosConfigBC _posConfigBc = new PosConfigBC();
    /// <summary>
    /// Flow selector set by SetInit: 0, 1 and 2 pick the provider APIs, 3 the stored-value
    /// re-upload; SetCtrl, Pay, check and OrderCancel all branch on it.
    /// </summary>
    private int _sign;
    /// <summary>
    /// Code read from payCode (trimmed) when the confirm caption is pressed; Pay sends it to the
    /// provider and HZFPayIsFindVIPDeal inspects it.
    /// </summary>
    private string _paycode;
    /// <summary>
    /// Marks an order that may need reversal. OrderCancel only calls AlipayCancel or
    /// WxPayScanReverse while this is true; success paths clear it and failed or waiting states set
    /// it.
    /// </summary>
    private bool _isCancel;
    /// <summary>
    /// Set by OnClosed so a Pay task that finishes after the form closed does not make the cancel
    /// button visible again.
    /// </summary>
    private bool _onFormClose;
    /// <summary>
    /// Stored so CleanupBeforeDispose can remove the same delegate instance from MoveLoactionEvent;
    /// a new lambda would not match the subscribed one.
    /// </summary>
    private Action<Point> _moveLocationHandler;
    private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof (NewPaymentInfoDialog));
    /// <summary>
    /// Lifetime value for the shown QR, replaced by the expire field that GetPayUrl receives.
    /// AutoCheckPaymentCode runs expire / 2 rounds of about two seconds each, so the default 21
    /// gives 10 rounds.
    /// </summary>
    private int _expire = 21;
    /// <summary>
    /// Saves refund-on-cancellation records when OrderCancel or CancelCSanBOrder gets a failed
    /// reversal reply.
    /// </summary>
    private HZFupLoad mHZFupLoad = new HZFupLoad();
    /// <summary>
    /// Payment code handed in through SetInit. While it is non-empty, IsScanPay is true whatever
    /// HZFPaymentMethod says, the Shown handler fills payCode and confirms at once, and IsCanUseNfc
    /// does not start the NFC service.
    /// </summary>
    private string _paymentcode = string.Empty;
    /// <summary>
    /// Passed with _paymentcode to HZFScanPay; SetInit stores the pair together or clears both.
    /// </summary>
    private string _payUserId = string.Empty;
    /// <summary>
    /// Deep copy of the sale taken when an HZF cancel still closes with OK, with TotalPay set to
    /// pay, for the caller to read.
    /// </summary>
    public CurrTradeInfo _currSaleTradeInfo = new CurrTradeInfo();
    private PosPayOutNewBC _posPayOutNewBC = new PosPayOutNewBC();
    private PosTableBc _posTableBc = new PosTableBc();
    public PosMemberUtil posMemberUtil = new PosMemberUtil();
    /// <summary>
    /// Out-trade number of the payment in progress. Pay builds it from LsNo plus the HHmmss time,
    /// or the HZF variant, and storeNo overrides it. Queries and reversals use it, and the cancel
    /// and mode-switch handlers treat a non-empty value as a payment already sent. SN re-push paths
    /// set it to empty.
    /// </summary>
    public string tradeNo;
    /// <summary>
    /// Sale number and payload that check sends to UploadVipGlide for sign 3.
    /// </summary>
    public string lsno;
    public string json;
    /// <summary>
    /// Caller's type code; OrderCancel and CancelCSanBOrder pass it to
    /// SaveHZFRefundUponCancellation and CancelCSanBOrder derives the saved record type from it.
    /// </summary>
    private int type;
    /// <summary>
    /// Re-entry guard for Pay: a second call while this is true returns at once, and AliNFCPay
    /// stops waiting for a code once it is set.
    /// </summary>
    private bool ispaying;
    /// <summary>
    /// Product lines from SetInit, passed on to the refund-on-cancellation record.
    /// </summary>
    private List<RetailProdInfo> _RetailProdInfo;
    /// <summary>
    /// Interrupt flag for HZF work. The cancel and switch paths raise it; Pay checks it before and
    /// after HZFScanPay, AutoCheck returns at its next round, and AutoCheckPaymentCode breaks out.
    /// btnOk_Click, ZFBsnPay and AutoCheckPaymentCode clear it when new work starts.
    /// </summary>
    private bool isCancelHZF;
    /// <summary>
    /// Tells btnCancel_Click whether an HZF request has gone out. While false, cancelling in sign 2
    /// just closes the form; Pay and GetPayUrl set it before their requests, so cancel then goes
    /// through the reversal dialogs. A final HZF failure sets it back to false.
    /// </summary>
    private bool isInitiateRefund;
    /// <summary>
    /// Trade number of the QR order created by GetPayUrl. A non-empty value means a QR is on show;
    /// the cancel and mode-switch handlers must call CancelCSanBOrder before moving on, and that
    /// method empties it through its ref parameter.
    /// </summary>
    private string CsanBtradeNo;
    private ComplexDialogTheme1 themeInfo;
    /// <summary>
    /// Cancel-choice dialog while it is open, kept so AutoCheck can close it when the payment
    /// succeeds while the cashier is still choosing; btnCancel_Click resets it to null afterwards.
    /// </summary>
    private FrmCancelHZFPayment mFrmCancelHZFPayment;
    /// <summary>
    /// This flag, _isMemberStored and _jiuCanType come from SetInit; the first two make
    /// HZFPayIsFindVIPDeal skip its member check, and _jiuCanType is forwarded to that check.
    /// </summary>
    private bool _isScanCodePay;
    private int _jiuCanType;
    private IContainer components;
    private NewBackGroundPanel newBackGroundPanel1;
    private MoveFormLabel moveFormLabel1;
    private NewBackGroundPanel newBackGroundPanel3;
    public ImageButton btnCancel;
    public ImageButton btnOk;
    public MetroLabel lbltitile;
    private MetroPanel pnlScanPayCode;
    private MetroLabel labDetails;
    private MetroLabel metroLabel1;
    private ImageButton metroButton1;
    private MetroLabel metroLabel2;
    private MetroLabel metroLabel3;
    private MetroLabel txtPay;
    private ImageButton btnSanPaymentCode;
    private ImageButton btnShowPaymentCode;
    private MetroPanel pnlShowPayCode;
    private MetroLabel labshowPaymentcode;
    private System.Windows.Forms.Panel pbCode;
    private RadiusTextBoxEx payCode;
    private ImageButton btnSN;
    private MetroPanel pnlSN;
    private MetroLabel lblSNTip;
    /// <summary>
    /// Drives the SN push countdown at a 1000 ms interval.
    /// </summary>
    private System.Windows.Forms.Timer timer1;
    private MetroLabel lblSNPay;
    private MetroLabel metroLabel5;

    /// <summary>
    /// Amount due in currency units. It is shown to two decimals and sent as hundredths to
    /// WxPayScan, HZFScanPay and HZFOrderPay; HZFPayIsFindVIPDeal may lower it.
    /// </summary>
    public decimal pay { get; set; }

    /// <summary>
    /// When non-empty, replaces the generated tradeNo in Pay; several query and reversal calls also
    /// use it in place of tradeNo when TmpPayInfo is null.
    /// </summary>
    public string storeNo { get; set; }

    private bool _isMemberStored { get; set; }

    /// <summary>
    /// True in scan-code mode (HZFPaymentMethod 0) or when a payment code was handed in. Many HZF
    /// UI updates only touch the scan panel when this holds, and the other modes update lblSNTip or
    /// the timer instead.
    /// </summary>
    private bool IsScanPay
    {
      get
      {
        return CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 0 || !string.IsNullOrEmpty(this._paymentcode);
      }
    }

    private static NewPaymentInfoDialog _instance { get; set; }

    /// <summary>
    /// Returns the shared dialog. With forceNewOne it cancels and disposes the old instance's token
    /// source and form before building a new one. Otherwise the existing form is reused until it is
    /// null or disposed, so a closed but not disposed dialog comes back with its old fields.
    /// </summary>
    public static NewPaymentInfoDialog GetInstance(bool forceNewOne = false)
    {
      if (forceNewOne)
      {
        if (NewPaymentInfoDialog._instance != null)
        {
          if (NewPaymentInfoDialog._instance._cts != null)
          {
            NewPaymentInfoDialog._instance._cts?.Cancel();
            NewPaymentInfoDialog._instance._cts?.Dispose();
          }
          NewPaymentInfoDialog._instance.Dispose();
          NewPaymentInfoDialog._instance = (NewPaymentInfoDialog) null;
        }
        NewPaymentInfoDialog._instance = new NewPaymentInfoDialog();
      }
      else if (NewPaymentInfoDialog._instance == null || NewPaymentInfoDialog._instance.IsDisposed)
        NewPaymentInfoDialog._instance = new NewPaymentInfoDialog();
      return NewPaymentInfoDialog._instance;
    }

    public NewPaymentInfoDialog()
    {
      this.InitializeComponent();
      // Static WinForms setting: with it true, touching a control from a thread other than its
      // creator throws InvalidOperationException, and it affects every control in the process, not
      // only this form.
      Control.CheckForIllegalCrossThreadCalls = true;
      // A single delegate instance lets the title label drag the form and can later be removed
      // with the same reference.
      this._moveLocationHandler = (Action<Point>) (x => this.Location = x);
      this.moveFormLabel1.MoveLoactionEvent += this._moveLocationHandler;
      this.BackColor = Color.FromArgb(byte.MaxValue, 35, 41, 57);
      this.themeInfo = ThemeHelper.GetComplexDialogTheme1(Theme.CurrentTheme);
      NewPaymentInfoDialog._log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, (this.IsHandleCreated ? this.Handle.ToString() : "0"));
    }

    /// <summary>
    /// Reads the theme bound to this form, applies it and resizes for non-default themes before
    /// base.OnLoad raises Load, so NewPaymentInfoDialog_Load runs with the themed layout already in
    /// place.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      NewPaymentInfoDialog._log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, this.Handle.ToString(), (this.Owner == null ? "NULL" : this.Owner.GetType().ToString()));
      this.themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
      this.SetTheme();
      if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
        this.ResizeForm();
      base.OnLoad(e);
    }

    /// <summary>
    /// Ends the background work as the form closes: _onFormClose stops Pay from showing the cancel
    /// button again, and cancelling and nulling _cts makes the polling loops exit at their next
    /// check. Exceptions are logged, not rethrown.
    /// </summary>
    protected override void OnClosed(EventArgs e)
    {
      try
      {
        this._onFormClose = true;
        if (this._cts != null)
        {
          this._cts?.Cancel();
          this._cts.Dispose();
          this._cts = (CancellationTokenSource) null;
        }
        NewPaymentInfoDialog._log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosed, Handle={1}, Owner={2}", DateTime.Now, (this.IsHandleCreated ? this.Handle.ToInt32() : 0), (this.Owner == null ? "NULL" : this.Owner.GetType().ToString()));
        base.OnClosed(e);
      }
      catch (Exception ex)
      {
        NewPaymentInfoDialog._log.Error(nameof (OnClosed), ex);
      }
    }

    /// <summary>
    /// Prepares the dialog before it is shown: stores the flow, flags and product lines, then lets
    /// SetCtrl lay out the panels for _sign. The payment code and user id are kept only as a pair;
    /// an empty code clears both so an earlier show's code cannot leak in. The caller sets pay,
    /// storeNo, lsno, json and TmpPayInfo separately.
    /// </summary>
    public void SetInit(int sign, int _type = 0, List<RetailProdInfo> mRetailProdInfo = null, bool isMarkFlag = false, string paymentcode = "", string payUserId = "", bool isMemberStored = false, bool isScanCodePay = false, int jiuCanType = 0)
    {
      this._sign = sign;
      if (!string.IsNullOrEmpty(paymentcode))
      {
        this._paymentcode = paymentcode;
        this._payUserId = payUserId;
      }
      else
      {
        this._paymentcode = string.Empty;
        this._payUserId = string.Empty;
      }
      NewPaymentInfoDialog._log.Info("支付界面展示" + sign.ToString());
      this.type = _type;
      this._RetailProdInfo = mRetailProdInfo;
      this._isMemberStored = isMemberStored;
      this._isScanCodePay = isScanCodePay;
      this._jiuCanType = jiuCanType;
      try
      {
        this.SetCtrl();
      }
      catch (Exception ex)
      {
        // SetCtrl failure path: cancels and drops _cts, stores a new dialog as the shared
        // instance, writes the saved values back onto this form and calls SetCtrl once more. A
        // second exception goes to the caller.
        NewPaymentInfoDialog._log.Info("界面展示重新加载" + sign.ToString() + "。原因：" + ex.Message);
        if (this._cts != null)
        {
          this._cts.Cancel();
          this._cts.Dispose();
          this._cts = (CancellationTokenSource) null;
        }
        string storeNo = this.storeNo;
        decimal pay = this.pay;
        string lsno = this.lsno;
        string json = this.json;
        string tradeNo = this.tradeNo;
        HistLsPayDetailEntityInfo tmpPayInfo = this.TmpPayInfo;
        NewPaymentInfoDialog._instance = new NewPaymentInfoDialog();
        this.storeNo = storeNo;
        this.pay = pay;
        this.lsno = lsno;
        this.json = json;
        this.tradeNo = tradeNo;
        this.TmpPayInfo = tmpPayInfo;
        this._sign = sign;
        if (!string.IsNullOrEmpty(paymentcode))
        {
          this._paymentcode = paymentcode;
          this._payUserId = payUserId;
        }
        else
        {
          this._paymentcode = string.Empty;
          this._payUserId = string.Empty;
        }
        NewPaymentInfoDialog._log.Info("支付界面重新展示" + sign.ToString());
        this.type = _type;
        this._RetailProdInfo = mRetailProdInfo;
        this._isMemberStored = isMemberStored;
        this.SetCtrl();
        this._isScanCodePay = isScanCodePay;
        this._jiuCanType = jiuCanType;
      }
    }

    /// <summary>
    /// The OK button's caption works as a small state machine. The confirm caption checks the input
    /// and starts Pay; the query caption starts check; the refresh caption handles an expired QR;
    /// the re-push caption resends an SN push. Any other caption makes the click do nothing.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      string okButtonText = this.btnOk.Text;
      if (okButtonText.Equals("确定"))
      {
        // A zero or negative amount cannot go through mobile payment, so the message is shown and
        // no request is sent.
        if (this.pay <= 0.0M)
        {
          this.metroLabel1.Visible = true;
          this.metroLabel1.Text = @"支付金额为零时，不能使用移动支付！";
        }
        else
        {
          this._paycode = this.payCode.Text.Trim();
          if (string.IsNullOrEmpty(this._paycode))
          {
            this.metroLabel1.Visible = true;
            this.metroLabel1.Text = "手机条码不能为空！";
          }
          else if (this._paycode.Length != Encoding.Default.GetByteCount(this._paycode))
          {
            this.ConfirmDialog("支付码仅支持半角字符，请切换输入法,重新扫码！");
          }
          else if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
          {
            this.ConfirmDialog("断网状态下无法使用移动支付，请检查后再试");
          }
          else
          {
            // For HZF this may switch the payment to the member stored-value method and close the
            // dialog (false), or lower pay to the recalculated member total before paying.
            if (!this.HZFPayIsFindVIPDeal())
              return;
            this.metroLabel1.Text = "";
            this.metroLabel1.Visible = true;
            this.labDetails.Text = "";
            this.labDetails.Visible = true;
            this.isCancelHZF = false;
            // Locks the input and OK button while Pay runs; the reply handlers in Pay and
            // AutoCheck unlock them.
            this.payCode.ReadOnly = true;
            this.btnOk.BackColor = Color.Gray;
            this.btnOk.Enabled = false;
            this.metroLabel1.Visible = true;
            this.metroLabel1.Text = "正在支付。。。";
            // A previous cancel left _cts null and disposed, so a new source is made before its
            // token is taken below.
            if (this._ctsCancel)
            {
              this._cts = new CancellationTokenSource();
              this._ctsCancel = false;
            }
            // Pay blocks on an HTTP call, so it runs as a long-running task off the UI thread;
            // exceptions from the task are only logged by TaskEx.LogExceptions.
            TaskEx.LogExceptions(Task.Factory.StartNew(new Action(this.Pay), this._cts.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default));
          }
        }
      }
      else
      {
        string okButtonCommand = okButtonText;
        if (!(okButtonCommand == "查询"))
        {
          if (!(okButtonCommand == "刷新"))
          {
            if (!(okButtonCommand == "重新推单"))
              return;
            // Re-push caption: ZFBsnPay restarts the countdown and sends a new push through Pay.
            this.ZFBsnPay();
          }
          else
          {
            // Refresh caption in shown-code mode: confirming treats the QR as expired, so the open
            // QR order is cancelled, the customer display is cleared and GetPayUrl requests a new
            // one. Continue-query restarts AutoCheckPaymentCode with the last _expire value.
            FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
            frmNewConfirmDialog.SetInit("已出示收款码，如顾客扣款成功请点击【继续查询】，确认二维码过期，更换二维码请点击【确认】！", "温馨提示", "确认", "继续查询", true, false, false, false, 10);
            if (frmNewConfirmDialog.ShowDialog(this) == DialogResult.OK)
            {
              if (!string.IsNullOrEmpty(this.CsanBtradeNo))
              {
                // CancelCSanBOrder also cancels _cts and raises _ctsCancel, which GetPayUrl relies
                // on to make a new source before polling again.
                string order = this.CancelCSanBOrder(ref this.CsanBtradeNo);
                this.CsanBtradeNo = string.Empty;
                this.ConfirmDialog(order);
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                  CdsMaster.SendPopupQrCode("", "", this.pay.ToString("0.00"));
              }
              this.btnOk.Enabled = false;
              this.btnOk.Text = "刷新";
              // GetPayUrl runs on the UI thread, so the form waits for the order request before
              // the new QR is drawn.
              this.GetPayUrl();
            }
            else
            {
              this.labshowPaymentcode.Text = "请提醒客户扫描副屏二维码支付！";
              this.btnOk.Enabled = false;
              if (this._ctsCancel)
              {
                this._cts = new CancellationTokenSource();
                this._ctsCancel = false;
              }
              TaskEx.LogExceptions(Task.Run<bool>((Func<bool>) (() => this.AutoCheckPaymentCode(this._expire)), this._cts.Token));
            }
          }
        }
        else
        {
          // Query caption: scan mode shows a querying message, while other modes restart the
          // 120-second countdown in lblSNTip. check then runs on a long-running task and makes up
          // to five queries.
          this.btnOk.Enabled = false;
          if (this.IsScanPay)
          {
            this.payCode.ReadOnly = true;
            this.btnOk.BackColor = Color.Gray;
            this.metroLabel1.Visible = true;
            this.metroLabel1.Text = "正在查询...";
          }
          else
          {
            this.waitTime = 120;
            this.timer1.Enabled = true;
            this.timer1.Start();
          }
          TaskEx.LogExceptions(Task.Factory.StartNew(new Action(this.check), this._cts.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default));
        }
      }
    }

    /// <summary>
    /// Returns whether Pay should go ahead. Only sign 2 without member stored value or
    /// scan-code-pay is checked. If the helper reports a member deal, TmpPayInfo is rewritten from
    /// the first non-deleted HYQB payment method, IsSearchSucces becomes 4 and the dialog closes
    /// with OK; with no such method the payment goes on. If member prices changed the total, pay
    /// may be lowered.
    /// </summary>
    private bool HZFPayIsFindVIPDeal()
    {
      if (this._sign != 2 || this._isMemberStored || this._isScanCodePay)
        return true;
      bool isChanged = false;
      // posMemberUtil and isChanged are passed by ref; the helper can replace the member utility
      // and report whether it recalculated the sale.
      if (this._posPayOutNewBC.HZFPayIsFindVIPDeal(this._paycode, this, ref this.posMemberUtil, ref isChanged, false, this.TmpPayInfo.PayType, this._jiuCanType))
      {
        PosPayment sendVipPay = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll((Predicate<PosPayment>) (p => p.paymentcode == "HYQB" && !p.isdeleted)).FirstOrDefault<PosPayment>();
        if (sendVipPay != null)
        {
          this.TmpPayInfo.id = sendVipPay.id;
          this.TmpPayInfo.PayType = sendVipPay.paymentcode;
          this.TmpPayInfo.PayName = sendVipPay.paymentname;
          this.TmpPayInfo.IsChange = sendVipPay.tochange;
          this.TmpPayInfo.IsGetCode = sendVipPay.IsGetCode;
          this.TmpPayInfo.ExchgRate = Convert.ToDecimal(sendVipPay.currencyrate);
          this.TmpPayInfo.NoDsc = sendVipPay.Nodsc;
          this.TmpPayInfo.IsScore = Convert.ToBoolean(sendVipPay.isscore);
          this.TmpPayInfo.isvoucher = sendVipPay.isvoucher.GetValueOrDefault() == 1;
          this.IsSearchSucces = 4;
          this.DialogResult = DialogResult.OK;
          return false;
        }
      }
      else if (isChanged && this.pay > CurrUserLogin.CurrSaleTradeInfo.Total)
      {
        NewPaymentInfoDialog._log.Debug("原支付金额:" + this.pay.ToString() + ",大于重算会员优惠后小计:" + CurrUserLogin.CurrSaleTradeInfo.Total.ToString() + ",使用优惠后小计支付");
        this.pay = CurrUserLogin.CurrSaleTradeInfo.Total;
        this.txtPay.Text = this.pay.ToString("0.00");
      }
      return true;
    }

    /// <summary>
    /// Background payment worker. It refuses re-entry, hides the cancel button for non-HZF flows,
    /// records a pending transaction, then calls one provider API by _sign and handles the reply on
    /// the UI thread. At the end the cancel button comes back unless isClose was set or the form is
    /// closing. Exceptions are logged and shown as a network error.
    /// </summary>
    private void Pay()
    {
      NewPaymentInfoDialog._log.DebugFormat("Thread start: '{0}'", nameof (Pay));
      try
      {
        if (this.ispaying)
          return;
        this.ispaying = true;
        bool isClose = false;
        if (this._sign != 2)
          this.SetBtn(false);
        // Proceeds when a code was entered, or in SN push mode (HZFPaymentMethod 2), which pays
        // without a code.
        if (!string.IsNullOrEmpty(this._paycode) || CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 2)
        {
          this._isCancel = false;
          string message = "";
          if (this.pay <= 0.0M && this.IsHandleCreated && this.Visible)
            ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
            {
              this.metroLabel1.Text = "支付金额为零时，不能使用移动支付！";
              this.payCode.ReadOnly = false;
            }));
          // tradeNo is LsNo followed by the HHmmss time: LsNo "S001" at 14:05:09 gives
          // "S001140509". The time string also goes into PosCalculate.timestr for other code to
          // read.
          PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
          this.tradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + PosCalculate.timestr;
          // Works on a deep copy so the pending record saved by AddTransactionInfo is not changed
          // by the later writes to TmpPayInfo.
          HistLsPayDetailEntityInfo info1 = JsonUtil.DeepCopy<HistLsPayDetailEntityInfo>(this.TmpPayInfo);
          info1.PayTotal = this.pay;
          info1.OutTradeNo = this.tradeNo;
          info1.IsPay = 0;
          // isFirst is true only when no payment line is recorded yet and no live product has a
          // JHTGCode; a member stored-value payment records an empty product list.
          this.AddTransactionInfo(JsonUtil.DeepCopy<HistLsPayDetailEntityInfo>(info1), JsonUtil.DeepCopy<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo), this._isMemberStored ? new List<RetailProdInfo>() : JsonUtil.DeepCopy<List<RetailProdInfo>>(CurrUserLogin.CurrRetailProdInfo), CurrUserLogin.Mstep, CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count == 0 && !(CurrUserLogin.CurrRetailProdInfo.FindAll((Predicate<RetailProdInfo>) (x => !x.IsDel && !string.IsNullOrEmpty(x.JHTGCode))).Count > 0));
          // The pending record above already holds the generated number; from here the request
          // uses storeNo when one was given.
          if (this.storeNo != "" && this.storeNo != null)
            this.tradeNo = this.storeNo;
          NewPaymentInfoDialog._log.Debug("tradeNo::" + this.tradeNo);
          if (this._sign == 0)
          {
            // Sign 0 sends the amount in currency units formatted to two decimals.
            string json = PosApi.AlipayBar(this.tradeNo, this.pay.ToString("0.00"), this._paycode);
            if (this.IsHandleCreated && this.Visible)
              ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
              {
                JObject objinfo = JsonUtil.JsonToJObject(json);
                // Accepts either the result or Result key. Only data ORDER_SUCCESS_PAY_SUCCESS
                // closes with OK; other successful replies hide the input, show metroButton1 so
                // the order state can be refreshed, and set _isCancel so a later cancel reverses
                // the order.
                if ("SUCCESS".Equals((string) objinfo["result"]) || "SUCCESS".Equals((string) objinfo["Result"]))
                {
                  NewPaymentInfoDialog._log.Debug("支付宝支付，成功");
                  this.TmpPayInfo.OutTradeNo = this.tradeNo;
                  PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
                  if ("ORDER_SUCCESS_PAY_SUCCESS".Equals((string) objinfo["data"]))
                  {
                    this.TmpPayInfo.PayTotal = this.pay;
                    isClose = true;
                    this.DialogResult = DialogResult.OK;
                  }
                  else
                  {
                    this.payCode.Visible = false;
                    this.metroLabel1.Visible = true;
                    this.metroButton1.Visible = true;
                    this.payCode.ReadOnly = false;
                    this._isCancel = true;
                  }
                }
                else
                {
                  NewPaymentInfoDialog._log.Debug("支付宝支付，失败");
                  string strerror = (string) objinfo["error"];
                  message = (string) objinfo["message"];
                  // ILLEGAL_SIGN is handled as a settings error: the pending record is dropped and
                  // the input reopened. Other failures switch OK to the query caption, since the
                  // payment may still complete.
                  if (strerror == "ILLEGAL_SIGN")
                  {
                    message = "支付宝收款参数设置错误，请检查后台参数";
                    this.payCode.ReadOnly = false;
                    this.metroLabel1.Visible = true;
                    this.labDetails.Visible = true;
                    this.metroLabel1.Text = "支付失败！";
                    this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "支付失败:" + message;
                    this._isCancel = true;
                    CurrTransactionInfo.DelAfootPayInfo();
                  }
                  else
                  {
                    this.btnOk.Text = "查询";
                    this.btnOk.Enabled = true;
                    // Cuts the message at the first '[': "timeout [E12]" becomes "timeout ".
                    if (message != null && message.Contains("["))
                      message = message.Substring(0, message.IndexOf('['));
                    if (message == null)
                      message = "支付失败！请查询！";
                    this.labDetails.Visible = true;
                    this.metroLabel1.Text = "支付失败！请查询！";
                    this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : message;
                    this.payCode.ReadOnly = false;
                  }
                }
              }));
          }
          else if (this._sign == 1)
          {
            // Sign 1 takes the amount in hundredths as an int: pay 12.34 × 100 = 1234.
            // Convert.ToInt32 rounds a decimal to the nearest even integer if pay has more than
            // two decimals.
            string wxPayResponse = PosApi.WxPayScan(this.tradeNo, Convert.ToInt32(this.pay * new Decimal(100)), this._paycode);
            // BeginInvoke queues the reply handling on the UI thread without waiting, so Pay
            // carries on to its final lines before this handler runs.
            this.BeginInvoke(new ThreadStart(() =>
            {
              NewPaymentInfoDialog._log.Debug(wxPayResponse);
              JObject objinfo = JsonUtil.JsonToJObject(wxPayResponse);
              if ("SUCCESS".Equals((string) objinfo["result"]) || "SUCCESS".Equals((string) objinfo["Result"]))
              {
                NewPaymentInfoDialog._log.Debug("微信支付，成功");
                PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
                this.TmpPayInfo.OutTradeNo = this.tradeNo;
                this.TmpPayInfo.PayTotal = this.pay;
                isClose = true;
                this.DialogResult = DialogResult.OK;
              }
              else
              {
                NewPaymentInfoDialog._log.Debug("微信支付，失败");
                string strerror = (string) objinfo["error"];
                message = (string) objinfo["message"];
                if (strerror == "ILLEGAL_SIGN")
                {
                  message = "微信收款参数设置错误，请检查后台参数";
                  this.payCode.ReadOnly = false;
                  this.metroLabel1.Visible = true;
                  this.labDetails.Visible = true;
                  this.metroLabel1.Text = "支付失败！";
                  this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "支付失败:" + message;
                  this._isCancel = true;
                  CurrTransactionInfo.DelAfootPayInfo();
                }
                else
                {
                  this.btnOk.Text = "查询";
                  this.btnOk.Enabled = true;
                  // Strips every digit from the message: "error 1001 occurred" becomes "error
                  // occurred".
                  message = message == null ? message : Regex.Replace(message, "\\d", "");
                  if (message == null)
                    message = "支付失败！请查询！";
                  this.labDetails.Visible = true;
                  this.metroLabel1.Text = "支付失败";
                  this.labDetails.Text = message;
                  this.payCode.ReadOnly = false;
                }
              }
            }));
          }
          else if (this._sign == 2)
          {
            if (this.IsHandleCreated && this.Visible && this.IsScanPay)
              ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() => this.labDetails.Text = ""));
            this.goodsmsgList.Clear();
            PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
            try
            {
              // HZF trade number: PosCode + today's yyMMdd + the rest of LsNo after PosCode and
              // six more characters + HHmmss. With PosCode "P1", LsNo "P1xxxxxx007" at 14:05:09
              // this gives "P1", then yyMMdd, then "007", then "140509". A short LsNo makes
              // Substring throw, and the catch falls back to LsNo + time.
              this.tradeNo = CurrUserLogin.PosCode + DateTime.Now.ToString("yyyyMMdd").Substring(2, 6) + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.PosCode.Length + 6, CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - (CurrUserLogin.PosCode.Length + 6)) + PosCalculate.timestr;
            }
            catch
            {
              this.tradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + PosCalculate.timestr;
            }
            NewPaymentInfoDialog._log.Debug("惠支付：tradeNo::" + this.tradeNo);
            // Member stored-value payments send no goods. Deleted lines and IsPackageRetail lines
            // are skipped; a package line uses its package's barcode, an empty string when the
            // package or barcode is missing.
            if (!this._isMemberStored)
            {
              foreach (RetailProdInfo retailProdInfo in CurrUserLogin.CurrRetailProdInfo)
              {
                if (!retailProdInfo.IsDel)
                {
                  GoodsMsg goodsMsg = new GoodsMsg();
                  if (!retailProdInfo.IsPackageRetail)
                  {
                    if (retailProdInfo.IsPackage)
                    {
                      Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll((Predicate<Package>) (v => v.id == retailProdInfo.GoodsId)).FirstOrDefault<Package>();
                      goodsMsg.goodsId = package == null ? "" : (string.IsNullOrEmpty(package.barCode) ? "" : package.barCode);
                    }
                    else
                      goodsMsg.goodsId = string.IsNullOrEmpty(retailProdInfo.BarCode) ? "" : retailProdInfo.BarCode;
                    goodsMsg.goodsName = retailProdInfo.GoodsName;
                    goodsMsg.price = retailProdInfo.SalePriceActual.ToString();
                    goodsMsg.quantity = retailProdInfo.Quantity.ToString();
                    this.goodsmsgList.Add(goodsMsg);
                  }
                }
              }
            }
            string tradeProduct = JsonUtil.ObjectToJson(this.goodsmsgList, "yyyy-MM-dd HH:mm:ss");
            // Set before the request so a cancel from here on goes through the reversal dialogs,
            // not a plain close.
            this.isInitiateRefund = true;
            // A cancel that arrived before the request means nothing is sent.
            if (this.isCancelHZF)
            {
              NewPaymentInfoDialog._log.Debug("惠支付支付中断");
              return;
            }
            else
            {
              // Amount in hundredths as text: 12.34 × 100 = 1234 formatted "0.##" gives "1234".
              // The last argument is true only in SN mode with no code handed in.
              string hzfPayResponse = PosApi.HZFScanPay(this.tradeNo, "销售商品", Convert.ToDecimal(this.pay * new Decimal(100)).ToString("0.##"), "", this._paycode, tradeProduct, this._payUserId, CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 2 && string.IsNullOrEmpty(this._paymentcode));
              NewPaymentInfoDialog._log.Debug("惠支付支付，结果返回：" + hzfPayResponse);
              JObject objJObject = JsonUtil.JsonToJObject(hzfPayResponse);
              // isSuccess is compared as text, so both "True" and "true" count.
              if ("True".Equals((string) objJObject["isSuccess"]) || "true".Equals((string) objJObject["isSuccess"]))
              {
                NewPaymentInfoDialog._log.Debug("惠支付支付，成功");
                PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
                this.TmpPayInfo.OutTradeNo = this.tradeNo;
                this.TmpPayInfo.PayTotal = this.pay;
                this.TmpPayInfo.OutTradeNo = this.tradeNo;
                JObject data1 = (JObject) objJObject["data"];
                this.TmpPayInfo.orderNo = (string) data1["orderNo"];
                this.TmpPayInfo.belbebexChannel = (string) data1["belbebexChannel"];
                this.TmpPayInfo.belbebexChannelCode = (string) data1["belbebexChannelCode"];
                int num;
                // Provider amounts arrive in hundredths, and each non-negative integer is divided
                // by 100: buyerAmount 1999 becomes 19.99. A missing field reads as "0"; a negative
                // or non-integer value leaves the old amount.
                if (int.TryParse((data1["buyerAmount"] ?? (JToken) "0").ToString(), out num) && num >= 0)
                  this.TmpPayInfo.ReceiptAmount = (Decimal) num / new Decimal(100);
                if (int.TryParse((data1["platDiscountAmount"] ?? (JToken) "0").ToString(), out num) && num >= 0)
                  this.TmpPayInfo.PlatDiscountAmount = (Decimal) num / new Decimal(100);
                if (int.TryParse((data1["merchantDiscountAmount"] ?? (JToken) "0").ToString(), out num) && num >= 0)
                  this.TmpPayInfo.MerchantDiscountAmount = (Decimal) num / new Decimal(100);
                if (int.TryParse((data1["discountAmount"] ?? (JToken) "0").ToString(), out num) && num >= 0)
                  this.TmpPayInfo.DiscountAmount = (Decimal) num / new Decimal(100);
                isClose = true;
                // A cancel raised while HZFScanPay was in flight wins over the success reply, and
                // Pay returns without closing the form.
                if (this.isCancelHZF)
                {
                  NewPaymentInfoDialog._log.Debug("惠支付支付中断");
                  return;
                }
                else
                {
                  this.DialogResult = DialogResult.OK;
                }
              }
              else
              {
                // Code 0002 is handled as a pending result: the button is locked on the UI thread
                // and AutoCheck polls HZFPayQuery until success, failure, cap or cancel.
                if ("0002".Equals((string) objJObject["code"]))
                {
                  if (this.IsHandleCreated && this.Visible)
                    ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
                    {
                      if (!this.IsScanPay)
                        return;
                      this.btnOk.BackColor = Color.Gray;
                      this.btnOk.Enabled = false;
                      this.metroLabel1.Visible = true;
                      this.metroLabel1.Text = "正在查询...";
                    }));
                  this.isInitiateRefund = true;
                  bool flag = this.AutoCheck();
                  isClose = flag;
                  // Polling that was cancelled without success leaves Pay quietly, with the
                  // buttons left to the cancel path.
                  if (this._cts.IsCancellationRequested && !flag)
                    return;
                  if (!flag)
                  {
                    NewPaymentInfoDialog._log.Debug("惠支付支付，失败");
                    string errmsg = (string) objJObject["error"];
                    if (this.IsHandleCreated && this.Visible)
                      ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
                      {
                        // After failed polling, scan mode offers the query caption; SN mode offers
                        // re-push and clears tradeNo so the switch handlers see no live payment.
                        if (this.IsScanPay)
                        {
                          this.btnOk.Text = "查询";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 2)
                        {
                          this.btnOk.Text = "重新推单";
                          this.tradeNo = "";
                        }
                        this.btnOk.Enabled = true;
                      }));
                    message = errmsg;
                    // An empty error turns into a prompt to query the result manually.
                    if (message == null || string.IsNullOrEmpty(message))
                      message = "请求超时，请点击“查询”，确认支付结果";
                    if (this.IsHandleCreated && this.Visible)
                      ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
                      {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod != 2)
                        {
                          this.metroLabel1.Text = message;
                          this.payCode.Focus();
                          this.payCode.SelectAll();
                        }
                        else
                        {
                          this.timer1.Stop();
                          this.timer1.Enabled = false;
                        }
                      }));
                  }
                }
                else
                {
                  // Message priority: message, then error, then Message, then a default. For the
                  // noAccount error under the belmeno OEM configuration the message is replaced
                  // with one that includes the configured service number.
                  string errorMessage = "";
                  string strerror = JsonUtil.GetValue(objJObject, "error", "");
                  string serviceMessage = JsonUtil.GetValue(objJObject, "message", "");
                  string option2 = JsonUtil.GetValue(objJObject, "Message", "");
                  if (!string.IsNullOrEmpty(strerror) && strerror == "noAccount" && OemConfigHolder.IsOem() && OemConfigHolder.OemName == "belmeno")
                  {
                    serviceMessage = "当前未开通惠支付，开通热线：" + OemConfigHolder.OemConfig.PayServiceCall;
                  }
                  if (!string.IsNullOrEmpty(serviceMessage))
                    errorMessage = serviceMessage;
                  else if (!string.IsNullOrEmpty(strerror))
                    errorMessage = strerror;
                  else if (!string.IsNullOrEmpty(option2))
                    errorMessage = option2;
                  else
                    errorMessage = "支付失败，请重试！";
                  // A non-empty Message key sends the flow into AutoCheck instead of a failure
                  // dialog. Otherwise the failure is final: isInitiateRefund is cleared, the
                  // pending record deleted, and the input reopened (scan mode) or re-push offered
                  // (SN mode).
                  if (!string.IsNullOrEmpty(option2))
                  {
                    if (this.IsHandleCreated && this.Visible)
                      ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
                      {
                        if (!this.IsScanPay)
                          return;
                        this.metroLabel1.Visible = true;
                        this.metroLabel1.Text = "正在开启自动查询...";
                      }));
                    this.isInitiateRefund = true;
                    bool flag = this.AutoCheck();
                    isClose = flag;
                  }
                  else
                  {
                    this.isInitiateRefund = false;
                    this.ConfirmDialog(errorMessage);
                    if (this.IsHandleCreated && this.Visible)
                      ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
                      {
                        if (this.IsScanPay)
                        {
                          this.metroLabel1.Text = "请重新输入！";
                          this.payCode.ReadOnly = false;
                          this.payCode.Text = "";
                          this.payCode.Focus();
                          this.btnOk.BackColor = Color.Transparent;
                          this.btnOk.Enabled = true;
                        }
                        else
                        {
                          if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod != 2)
                            return;
                          this.timer1.Stop();
                          this.timer1.Enabled = false;
                          this.lblSNTip.Text = "支付失败，请点击【重新推单】按钮再次发起支付。";
                          this.btnOk.Text = "重新推单";
                          this.tradeNo = "";
                          this.btnOk.Enabled = true;
                        }
                      }));
                    CurrTransactionInfo.DelAfootPayInfo();
                  }
                }
              }
            }
          }
        }
        // Cleared here and in CancelSNPay; the early returns above leave it set.
        this.ispaying = false;
        // isClose is true after a success or a successful AutoCheck, when the dialog is closing
        // with OK.
        if (!isClose && !this._onFormClose)
          this.SetBtn(true);
      }
      catch (Exception ex)
      {
        NewPaymentInfoDialog._log.Error("pay", ex);
        if (this.IsHandleCreated && this.Visible)
          this.ConfirmDialog("网络原因支付错误,请取消后,重新支付");
      }
      NewPaymentInfoDialog._log.DebugFormat("Thread end: '{0}'", nameof (Pay));
    }

    /// <summary>
    /// Records the pending payment only for the JHTG, ZFB, WX and HZF pay types; other types are
    /// not recorded.
    /// </summary>
    private void AddTransactionInfo(HistLsPayDetailEntityInfo mHistLsPayDetailEntityInfo, CurrTradeInfo CurrSaleTradeInfo, List<RetailProdInfo> CurrRetailProdInfo, string Mstep, bool isFirst)
    {
      HistLsPayDetailEntityInfo laod = mHistLsPayDetailEntityInfo;

      if ("JHTG".Equals(laod.PayType) || "ZFB".Equals(laod.PayType) || "WX".Equals(laod.PayType) || "HZF".Equals(laod.PayType))
        CurrTransactionInfo.AddTransactionInfo(CurrSaleTradeInfo, CurrRetailProdInfo, laod, Mstep, isFirst);
    }

    /// <summary>
    /// Manual status refresh from metroButton1, running on the UI thread. Each sign queries by
    /// tradeNo, or by storeNo when TmpPayInfo is null for signs 0 and 1, and maps the trade status:
    /// waiting keeps the order open, success closes with OK, closed reports failure. Any exception
    /// ends in OrderCancel with _isCancel set.
    /// </summary>
    private void metroButton1_Click(object sender, EventArgs e)
    {
      try
      {
        if (this._sign == 0)
        {
          string queryResponse = this.TmpPayInfo != null ? PosApi.AlipayQueryRetry(this.tradeNo) : PosApi.AlipayQueryRetry(this.storeNo);
          JObject jObject = JsonUtil.JsonToJObject(queryResponse);
          if ("SUCCESS".Equals((string) jObject["result"]))
          {
            string s = (string) jObject["data"];
            // For sign 0 the data field is itself a JSON string, so it is parsed again to reach
            // the trade status.
            string tradeStatus = (string) JsonUtil.JsonToJObject(s)["alipay_trade_query_response"]["trade_status"];
            if (tradeStatus == "WAIT_BUYER_PAY")
            {
              this.metroLabel1.Text = "当前订单正等待支付！";
              this._isCancel = true;
            }
            else if (tradeStatus == "TRADE_SUCCESS")
            {
              this._isCancel = false;
              if (this.TmpPayInfo != null)
                this.TmpPayInfo.PayTotal = this.pay;
              this.DialogResult = DialogResult.OK;
            }
            else if (tradeStatus == "TRADE_CLOSED")
            {
              this.metroLabel1.Text = "支付失败，即将撤销本次订单！";
              this.ConfirmDialog("支付失败，即将撤销本次订单");
              this._isCancel = true;
              // A closed trade is treated as failed; OrderCancel reverses it and closes the dialog
              // with Cancel.
              this.OrderCancel();
            }
          }
          else
          {
            string option = (string) jObject["message"];
            this.ConfirmDialog(option);
            // A failed query reply drops the pending record but keeps the dialog open.
            CurrTransactionInfo.DelAfootPayInfo();
          }
        }
        else if (this._sign == 1)
        {
          string message = "";
          string jsoninfo = "";
          jsoninfo = this.TmpPayInfo != null ? PosApi.wxAlipayQueryRetry(this.tradeNo) : PosApi.wxAlipayQueryRetry(this.storeNo);
          if (this.IsHandleCreated && this.Visible)
            ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
            {
              JObject objinfo = JsonUtil.JsonToJObject(jsoninfo);
              if ("SUCCESS".Equals((string) objinfo["result"]))
              {
                // trade_state is read through GetValue with an empty default, so a missing field
                // matches none of the branches and nothing changes.
                if (JsonUtil.GetValue((JObject) objinfo["data"], "trade_state", "") == "USERPAYING")
                {
                  this.metroLabel1.Visible = true;
                  this.metroLabel1.Text = "当前订单正等待支付";
                  this._isCancel = true;
                  this.btnOk.BackColor = Color.FromArgb(235, 128, 4);
                  this.payCode.ReadOnly = false;
                  this.btnOk.Enabled = true;
                }
                else
                {
                  if (JsonUtil.GetValue((JObject) objinfo["data"], "trade_state", "") == "SUCCESS")
                  {
                    this._isCancel = false;
                    if (this.TmpPayInfo != null)
                      this.TmpPayInfo.PayTotal = this.pay;
                    this.DialogResult = DialogResult.OK;
                  }
                  else
                  {
                    if (JsonUtil.GetValue((JObject) objinfo["data"], "trade_state", "") == "NOTPAY")
                    {
                      message = "用户取消本次支付，请重新支付";
                      this._isCancel = true;
                      this.payCode.ReadOnly = false;
                      this.metroLabel1.Visible = true;
                      this.labDetails.Visible = true;
                      this.metroLabel1.Text = "支付失败！";
                      this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "支付失败:" + message;
                      this.btnOk.BackColor = Color.FromArgb(235, 128, 4);
                      this.btnOk.Text = "支付";
                      this.btnOk.Enabled = true;
                      CurrTransactionInfo.DelAfootPayInfo();
                    }
                    else
                    {
                      if (JsonUtil.GetValue((JObject) objinfo["data"], "trade_state", "") == "PAYERROR")
                      {
                        message = JsonUtil.GetValue((JObject) objinfo["data"], "trade_state_desc", "");
                        this._isCancel = true;
                        this.payCode.ReadOnly = false;
                        this.metroLabel1.Visible = true;
                        this.labDetails.Visible = true;
                        message = message == null ? message : Regex.Replace(message, "\\d", "");
                        this.metroLabel1.Text = "支付失败！";
                        this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "支付失败:" + message;
                        this.btnOk.BackColor = Color.FromArgb(235, 128, 4);
                        this.btnOk.Text = "支付";
                        this.btnOk.Enabled = true;
                        CurrTransactionInfo.DelAfootPayInfo();
                      }
                    }
                  }
                }
              }
              else
              {
                // Reads message, falling back to Message; the text is kept in the local only.
                message = (string) objinfo["message"] == null ? (string) objinfo["Message"] : (string) objinfo["message"];
                this._isCancel = true;
                this.metroLabel1.Visible = true;
                this.btnOk.Enabled = true;
                this.payCode.ReadOnly = false;
                CurrTransactionInfo.DelAfootPayInfo();
              }
            }));
        }
        else
        {
          if (this._sign != 2)
            return;
          JObject objinfo = JsonUtil.JsonToJObject(PosApi.AlipayQueryRetry(this.tradeNo));
          if ("SUCCESS".Equals((string) objinfo["result"]))
          {
            string tradeState = JsonUtil.GetValue((JObject) objinfo["data"], "trade_state", "");
            if (tradeState == "WAIT_BUYER_PAY")
            {
              this.metroLabel1.Text = "当前订单正等待支付";
              this._isCancel = true;
            }
            else if (tradeState == "TRADE_SUCCESS")
            {
              this._isCancel = false;
              if (this.TmpPayInfo != null)
                this.TmpPayInfo.PayTotal = this.pay;
              this.DialogResult = DialogResult.OK;
            }
            else if (tradeState == "TRADE_CLOSED")
            {
              this.metroLabel1.Text = "支付失败，即将撤销本次订单";
              string closedMessage = "支付失败，即将撤销本次订单";
              this._isCancel = true;
              this.ConfirmDialog(closedMessage);
              CurrTransactionInfo.DelAfootPayInfo();
            }
          }
          else
          {
            string option = (string) objinfo["message"];
            this.ConfirmDialog(option);
            CurrTransactionInfo.DelAfootPayInfo();
          }
        }
      }
      catch (Exception ex)
      {
        NewPaymentInfoDialog._log.Error("刷新状态发生错误", ex);
        string refreshFailedMessage = "刷新失败，即将撤销本次订单";
        this.ConfirmDialog(refreshFailedMessage);
        this._isCancel = true;
        this.OrderCancel();
      }
    }

    /// <summary>
    /// Polls HZFPayQuery for tradeNo after a non-final HZF reply. One query runs before the loop;
    /// only a reply with code 0002 or result SUCCESS starts the rounds, at most sheng (21, or 50 in
    /// SN mode), about two seconds apart. SUCCESS fills TmpPayInfo and closes with OK, a FAILURE
    /// other than 0002 ends early, and reaching the cap re-enables query. Returns true only after a
    /// success.
    /// </summary>
    private bool AutoCheck()
    {
      NewPaymentInfoDialog._log.Info("开始自动查询惠支付查询本次订单" + this.tradeNo);
      string failReason = "";
      int queryCount = 0;
      bool isPaid = false;
      if (this.isCancelHZF)
        NewPaymentInfoDialog._log.Info("AutoCheck惠支付支付中断");
      // The first reply is examined inside the first round, so a reply that is already successful
      // closes the dialog without any wait.
      string jsoninfo = PosApi.HZFPayQuery(this.tradeNo, false);
      JObject jObjectinfo = JsonUtil.JsonToJObject(jsoninfo);
      int sheng = 21;
      if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 2)
        sheng = 50;
      // A value one past the cap. Assigning it to queryCount ends the loop at once and still satisfies
      // `queryCount >= sheng` below.
      int end = sheng + 1;
      if ("0002".Equals((string) jObjectinfo["code"]) || "SUCCESS".Equals((string) jObjectinfo["result"]))
      {
        // Also stops when _cts is null or cancelled, so OnClosed or a cancel path ends the loop at
        // the next round.
        while (!isPaid && queryCount < sheng && (this._cts != null && !this._cts.IsCancellationRequested))
        {
          // A hidden or handle-less form means the dialog is gone, and polling stops with false.
          if (!this.IsHandleCreated || !this.Visible)
            return false;
          this.isAutomaticQuery = true;
          // Cancel requested: the flag is consumed, the buttons are reset for a manual query and
          // false is returned.
          if (this.isCancelHZF)
          {
            this.isCancelHZF = false;
            this.isAutomaticQuery = false;
            isPaid = false;
            if (this.IsHandleCreated && this.Visible)
              ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
              {
                if (this.IsScanPay)
                {
                  if (this.payCode.CanFocus)
                    this.payCode.Focus();
                  this.btnOk.Text = "查询";
                }
                this.btnOk.Enabled = true;
              }));
            return isPaid;
          }
          // Counts rounds; the label lambda below reads the current value for its countdown text.
          ++queryCount;
          if (this.IsHandleCreated && this.Visible)
          {
            ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
            {
              NewPaymentInfoDialog._log.Debug("第" + queryCount.ToString() + "次自动查询惠支付结果：" + jObjectinfo?.ToString());
              if (!this.IsHandleCreated)
                return;
              // The success path writes the same fields as Pay's direct success, converting the
              // four amounts from hundredths.
              if ("SUCCESS".Equals((string) jObjectinfo["result"]))
              {
                this.isAutomaticQuery = false;
                this._isCancel = false;
                this.TmpPayInfo.PayTotal = this.pay;
                this.TmpPayInfo.OutTradeNo = this.tradeNo;
                JObject data1 = (JObject) jObjectinfo["data"];
                this.TmpPayInfo.orderNo = (string) data1["orderNo"];
                this.TmpPayInfo.belbebexChannel = (string) data1["belbebexChannel"];
                this.TmpPayInfo.belbebexChannelCode = (string) data1["belbebexChannelCode"];
                int result2;
                if (int.TryParse((data1["buyerAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
                  this.TmpPayInfo.ReceiptAmount = (Decimal) result2 / new Decimal(100);
                if (int.TryParse((data1["platDiscountAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
                  this.TmpPayInfo.PlatDiscountAmount = (Decimal) result2 / new Decimal(100);
                if (int.TryParse((data1["merchantDiscountAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
                  this.TmpPayInfo.MerchantDiscountAmount = (Decimal) result2 / new Decimal(100);
                if (int.TryParse((data1["discountAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
                  this.TmpPayInfo.DiscountAmount = (Decimal) result2 / new Decimal(100);
                PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
                // Closing the cancel dialog makes its ShowDialog return Cancel; isAutomaticQuery
                // is set true first so btnCancel_Click does not start a manual query over the
                // success.
                if (this.mFrmCancelHZFPayment != null)
                {
                  this.isAutomaticQuery = true;
                  this.mFrmCancelHZFPayment.Close();
                }
                isPaid = true;
                this.DialogResult = DialogResult.OK;
              }
              else
              {
                // Uses message, or error when message is empty; with both empty the label shows a
                // generic querying text.
                string message = !string.IsNullOrEmpty((string) jObjectinfo["message"]) ? (string) jObjectinfo["message"] : (string) jObjectinfo["error"];
                this._isCancel = true;
                if (!this.IsScanPay)
                  return;
                this.metroLabel1.Visible = true;
                this.labDetails.Visible = true;
                // Seconds left, counted at 2 s per round. With sheng 21 and queryCount 1 this shows (21
                // - 1) × 2 = 40.
                this.metroLabel1.Text = string.IsNullOrEmpty(message) ? "正在自动查询支付结果..." : "倒计时：第" + ((sheng - Convert.ToInt32(queryCount)) * 2).ToString() + "秒！";
                this.labDetails.Text = !string.IsNullOrEmpty(message) ? message : "";
              }
            }));
          }
          if (!isPaid)
          {
            if (!this.isCancelHZF && queryCount < sheng)
            {
              if (this._cts != null && this._cts.IsCancellationRequested)
                Thread.Sleep(1000);
              if (this._cts != null && this._cts.IsCancellationRequested)
                return false;
            }
            // Waits one second, checks for cancel, then fetches the next reply, which is examined
            // at the top of the next round.
            if (!this.isCancelHZF && queryCount < sheng)
            {
              if (this._cts != null && !this._cts.IsCancellationRequested)
                Thread.Sleep(1000);
              if (this._cts != null && this._cts.IsCancellationRequested)
                return false;
              jsoninfo = PosApi.HZFPayQuery(this.tradeNo, false);
              jObjectinfo = JsonUtil.JsonToJObject(jsoninfo);
              // A FAILURE without code 0002 is final: the failure reason is shown and queryCount
              // jumps past the cap, so the loop stops and the cap branch below also runs.
              if ("FAILURE".Equals((string) jObjectinfo["result"]) && !"0002".Equals((string) jObjectinfo["code"]))
              {
                failReason = !string.IsNullOrEmpty((string) jObjectinfo["message"]) ? (string) jObjectinfo["message"] : (string) jObjectinfo["error"];
                if (this.IsHandleCreated && this.Visible)
                  ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
                  {
                    if (this.IsScanPay)
                    {
                      this.labDetails.Visible = true;
                      this.labDetails.Text = "自动查询失败原因，" + failReason;
                      this.metroLabel1.Text = "查询失败，请重新查询！";
                      this.btnOk.Text = "查询";
                      this.btnOk.Enabled = true;
                      this.btnOk.BackColor = Color.Transparent;
                    }
                    else
                    {
                      if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod != 2)
                        return;
                      this.timer1.Stop();
                      this.timer1.Enabled = false;
                      this.lblSNTip.Text = "支付失败，请点击【重新推单】按钮再次发起支付。";
                      this.btnOk.Text = "重新推单";
                      this.tradeNo = "";
                      this.btnOk.Enabled = true;
                    }
                  }));
                this.isInitiateRefund = false;
                queryCount = end;
              }
            }
          }
        }
        // Covers both the cap and the early failure. In shown-code mode (1) the buttons are left
        // as they are.
        if (queryCount >= sheng)
        {
          this.isAutomaticQuery = false;
          isPaid = false;
          if (this.IsHandleCreated && this.Visible)
            ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
            {
              if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 1)
                return;
              this.btnOk.Text = "查询";
              this.btnOk.Enabled = true;
            }));
        }
      }
      else
      {
        // The first reply was neither pending nor successful: the reason is shown for a manual
        // retry and false is returned.
        failReason = !string.IsNullOrEmpty((string) jObjectinfo["message"]) ? (string) jObjectinfo["message"] : (string) jObjectinfo["error"];
        if (this.IsHandleCreated && this.Visible)
        {
          ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
          {
            if (!this.IsScanPay)
              return;
            this.labDetails.Visible = true;
            this.labDetails.Text = "自动查询失败原因，" + failReason;
            this.metroLabel1.Text = "查询失败，请重新查询！";
            this.btnOk.Text = "查询";
            this.btnOk.Enabled = true;
            this.btnOk.BackColor = Color.Transparent;
          }));
        }
      }
      return isPaid;
    }

    /// <summary>
    /// Manual query worker started by the query caption. Signs 0, 1 and 2 make up to five queries,
    /// 1 s apart for 0 and 1 and 2 s apart for 2, updating the UI after each; sign 3 re-uploads the
    /// member stored-value record once. A success closes with OK. Exceptions are only logged.
    /// </summary>
    private void check()
    {
      NewPaymentInfoDialog._log.DebugFormat("Thread start: '{0}'", nameof (check));
     try
      {
        string message = "";
        if (this._sign == 0)
        {
          NewPaymentInfoDialog._log.Info("开始查询本次订单" + this.tradeNo);
          // Rounds run with i from 1 to 5; only the fifth failed round puts the OK button back to
          // the query caption.
          for (int i = 1; i < 6; ++i)
          {
            string jsoninfo = PosApi.AlipayQueryRetry(this.tradeNo);
            if (this.IsHandleCreated && this.Visible)
              ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
            {
              JObject baseobj = JsonUtil.JsonToJObject(jsoninfo);
              if ("SUCCESS".Equals((string) baseobj["result"]))
              {
                // The data field is a JSON string and is parsed again to reach
                // alipay_trade_query_response.trade_status.
                JObject data = JsonUtil.JsonToObject<JObject>(baseobj["data"].ToString());
                string str = data["alipay_trade_query_response"]["trade_status"] == null ? "" : data["alipay_trade_query_response"]["trade_status"].ToString();
                // An empty trade status is shown as a failure to verify on the customer's phone,
                // and input is reopened.
                if (str == "")
                {
                  this.payCode.ReadOnly = false;
                  this._isCancel = true;
                  this.btnOk.Enabled = true;
                  this.btnOk.BackColor = Color.FromArgb(byte.MaxValue, 128, 4);
                  this.metroLabel1.Text = "支付失败，请查证客户手机支付信息！";
                }
                else if (str == "WAIT_BUYER_PAY")
                {
                  this.metroLabel1.Visible = true;
                  this.metroLabel1.Text = "当前订单正等待支付";
                  this._isCancel = true;
                  this.btnOk.BackColor = Color.FromArgb(byte.MaxValue, 128, 4);
                  this.payCode.ReadOnly = false;
                  this.btnOk.Enabled = true;
                }
                else if (str == "TRADE_SUCCESS")
                {
                  this._isCancel = false;
                  this.TmpPayInfo.PayTotal = this.pay;
                  this.TmpPayInfo.OutTradeNo = this.tradeNo;
                  this.DialogResult = DialogResult.OK;
                }
                else
                {
                  // Statuses other than the four handled leave the UI as it is for this round.
                  if (!(str == "TRADE_CLOSED"))
                    return;
                  message = "支付失败，请与客户核实交易";
                  string confirmStr = "支付失败，请与客户核实交易";
                  this.ConfirmDialog(confirmStr);
                  this._isCancel = true;
                  this.payCode.ReadOnly = false;
                  this.metroLabel1.Visible = true;
                  this.labDetails.Visible = true;
                  this.metroLabel1.Text = "支付失败！";
                  this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "支付失败:" + message;
                }
              }
              else
              {
                message = (string) baseobj["message"] == null ? (string) baseobj["Message"] : (string) baseobj["message"];
                this._isCancel = true;
                this.metroLabel1.Visible = true;
                this.labDetails.Visible = true;
                // On the fifth failed query OK returns to the query caption; earlier rounds only
                // update the two labels.
                if (i == 5)
                {
                  this.metroLabel1.Text = "查询支付信息失败！";
                  this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "第" + i.ToString() + "次查询支付信息失败:请查证客户手机支付信息！";
                  this.btnOk.BackColor = Color.FromArgb(byte.MaxValue, 128, 4);
                  this.btnOk.Text = "查询";
                  this.btnOk.Enabled = true;
                  this.payCode.ReadOnly = false;
                }
                else
                {
                  this.metroLabel1.Text = "查询支付信息失败！";
                  this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "第" + i.ToString() + "次查询支付信息失败:请查证客户手机支付信息！";
                }
              }
            }));
            if (i != 5)
              Thread.Sleep(1000);
          }
        }
        else if (this._sign == 1)
        {
          for (int i = 1; i < 6; ++i)
          {
            string jsoninfo = PosApi.wxAlipayQueryRetry(this.tradeNo);
            // Stops if the form was disposed while the query was in flight, before any control is
            // touched.
            if (this != null && this.IsDisposed)
              return;
            if (this.IsHandleCreated && this.Visible)
              ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
            {
              JObject baseobj = JsonUtil.JsonToJObject(jsoninfo);
              if ("SUCCESS".Equals((string) baseobj["result"]))
              {
                JObject obj = new JObject();
                // A missing data object is replaced by an empty one, so trade_state reads as empty
                // instead of throwing.
                JObject data = baseobj["data"] == null ? obj : (JObject) baseobj["data"];
                string str = data["trade_state"] == null ? "" : data["trade_state"].ToString();
                if (str == "")
                {
                  this.payCode.ReadOnly = false;
                  this._isCancel = true;
                  this.btnOk.Enabled = true;
                  this.btnOk.BackColor = Color.FromArgb(byte.MaxValue, 128, 4);
                  this.metroLabel1.Text = "支付失败，请查证客户手机支付信息！";
                }
                else if (str == "USERPAYING")
                {
                  this.metroLabel1.Visible = true;
                  this.metroLabel1.Text = "当前订单正等待支付";
                  this._isCancel = true;
                  this.btnOk.BackColor = Color.FromArgb(byte.MaxValue, 128, 4);
                  this.payCode.ReadOnly = false;
                  this.btnOk.Enabled = true;
                }
                else
                {
                  if (str == "SUCCESS")
                  {
                    this._isCancel = false;
                    this.TmpPayInfo.OutTradeNo = this.tradeNo;
                    this.TmpPayInfo.PayTotal = this.pay;
                    this.TmpPayInfo.OutTradeNo = this.tradeNo;
                    this.DialogResult = DialogResult.OK;
                  }
                  else if (str == "NOTPAY")
                  {
                    message = "用户取消本次支付，请重新支付";
                    this._isCancel = true;
                    this.payCode.ReadOnly = false;
                    this.metroLabel1.Visible = true;
                    this.labDetails.Visible = true;
                    this.metroLabel1.Text = "支付失败！";
                    this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "支付失败:" + message;
                    this.btnOk.BackColor = Color.FromArgb(byte.MaxValue, 128, 4);
                    this.btnOk.Text = "确定";
                    this.btnOk.Enabled = true;
                  }
                  else if (str == "PAYERROR")
                  {
                    message = data["trade_state_desc"] == null ? "" : data["trade_state_desc"].ToString();
                    this._isCancel = true;
                    this.payCode.ReadOnly = false;
                    this.metroLabel1.Visible = true;
                    this.labDetails.Visible = true;
                    message = message == null ? message : Regex.Replace(message, "\\d", "");
                    this.metroLabel1.Text = "支付失败！";
                    this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "支付失败:" + message;
                    this.btnOk.BackColor = Color.FromArgb(byte.MaxValue, 128, 4);
                    this.btnOk.Enabled = true;
                  }
                  else
                  {
                    // Unknown statuses other than REVOKED change nothing.
                    if (str == null)
                      return;
                    if (str == "REVOKED")
                    {
                      message = data["trade_state_desc"] == null ? "用户已撤单，请重新支付" : data["trade_state_desc"].ToString();
                      this._isCancel = true;
                      this.payCode.ReadOnly = false;
                      this.metroLabel1.Visible = true;
                      this.labDetails.Visible = true;
                      this.metroLabel1.Text = "订单已撤单！请重新支付";
                      this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "订单失败:" + message;
                      this.btnOk.Text = "确定";
                      this.payCode.Text = "";
                      this.btnOk.Enabled = true;
                    }
                  }
                }
              }
              else
              {
                message = (string) baseobj["message"] == null ? (string) baseobj["Message"] : (string) baseobj["message"];
                this._isCancel = true;
                this.metroLabel1.Visible = true;
                this.labDetails.Visible = true;
                if (i == 5)
                {
                  this.metroLabel1.Text = "查询支付信息失败！";
                  this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "第" + i.ToString() + "次查询支付信息失败:请查证客户手机支付信息！";
                  this.btnOk.BackColor = Color.FromArgb(byte.MaxValue, 128, 4);
                  this.btnOk.Text = "查询";
                  this.btnOk.Enabled = true;
                  this.payCode.ReadOnly = false;
                }
                else
                {
                  this.metroLabel1.Text = "查询支付信息失败！";
                  this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "第" + i.ToString() + "次查询支付信息失败:请查证客户手机支付信息！";
                }
              }
            }));
            if (i != 5)
              Thread.Sleep(1000);
          }
        }
        else if (this._sign == 2)
        {
          NewPaymentInfoDialog._log.Info("开始惠支付查询本次订单" + this.tradeNo);
          for (int i = 1; i < 6; ++i)
          {
            string jsoninfo = PosApi.HZFPayQuery(this.tradeNo, false);
            if (this.IsHandleCreated && this.Visible)
              ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
            {
              JObject objJObject = JsonUtil.JsonToJObject(jsoninfo);
              NewPaymentInfoDialog._log.Debug("第" + i.ToString() + "次惠支付查询结果：" + objJObject?.ToString());
              // Code 0002 or SUCCESS keeps querying; any other reply is final for this run.
              if ("0002".Equals((string) objJObject["code"]) || "SUCCESS".Equals((string) objJObject["result"]))
              {
                if ("SUCCESS".Equals((string) objJObject["result"]))
                {
                  this._isCancel = false;
                  this.TmpPayInfo.PayTotal = this.pay;
                  this.TmpPayInfo.OutTradeNo = this.tradeNo;
                  JObject data = (JObject) objJObject["data"];
                  this.TmpPayInfo.orderNo = (string) data["orderNo"];
                  this.TmpPayInfo.belbebexChannel = (string) data["belbebexChannel"];
                  this.TmpPayInfo.belbebexChannelCode = (string) data["belbebexChannelCode"];
                  int result2;
                  if (int.TryParse((data["buyerAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
                    this.TmpPayInfo.ReceiptAmount = (Decimal) result2 / new Decimal(100);
                  if (int.TryParse((data["platDiscountAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
                    this.TmpPayInfo.PlatDiscountAmount = (Decimal) result2 / new Decimal(100);
                  if (int.TryParse((data["merchantDiscountAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
                    this.TmpPayInfo.MerchantDiscountAmount = (Decimal) result2 / new Decimal(100);
                  if (int.TryParse((data["discountAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
                    this.TmpPayInfo.DiscountAmount = (Decimal) result2 / new Decimal(100);
                  this.DialogResult = DialogResult.OK;
                }
                else
                {
                  // A pending reply clears isAutomaticQuery, so a later continue-query choice in
                  // the cancel dialog starts a manual query.
                  this.isAutomaticQuery = false;
                  // Prefers Message, then message, then error.
                  message = (string) objJObject["Message"];
                  if (string.IsNullOrEmpty(message))
                    message = !string.IsNullOrEmpty((string) objJObject["message"]) ? (string) objJObject["message"] : (string) objJObject["error"];
                  this._isCancel = true;
                  this.metroLabel1.Visible = true;
                  this.labDetails.Visible = true;
                  // After five pending replies the cashier is asked to re-query or cancel; scan
                  // mode writes to metroLabel1 and the other modes to lblSNTip.
                  if (i == 5)
                  {
                    if (this.IsScanPay)
                    {
                      this.metroLabel1.Text = "查询结束，未查询到支付成功信息！请重查或取消！";
                      this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : message;
                    }
                    else
                    {
                      this.timer1.Stop();
                      this.timer1.Enabled = true;
                      this.lblSNTip.Text = "查询结束，未查询到支付成功信息！请重查或取消！";
                    }
                    this.btnOk.Text = "查询";
                    this.btnOk.Enabled = true;
                  }
                  else
                  {
                    if (!this.IsScanPay)
                      return;
                    this.metroLabel1.Text = "查询支付信息失败！";
                    this.labDetails.Text = string.IsNullOrEmpty(message) ? "" : "第" + i.ToString() + "次查询支付信息失败:" + message;
                  }
                }
              }
              else
              {
                // Sets i to 5 so that, when the handler runs before the loop continues, the sleep
                // below is skipped and the loop ends after this round.
                i = 5;
                message = !string.IsNullOrEmpty((string) objJObject["message"]) ? (string) objJObject["message"] : (string) objJObject["error"];
                if (this.IsScanPay)
                {
                  this.labDetails.Visible = true;
                  this.labDetails.Text = "自动查询失败原因，" + message;
                  this.metroLabel1.Text = "请重新查询！" + message;
                  this.btnOk.BackColor = Color.Transparent;
                }
                else
                {
                  this.lblSNTip.Text = "查询失败,请重新查询！" + message;
                  this.timer1.Stop();
                  this.timer1.Enabled = false;
                }
                this.btnOk.Text = "查询";
                this.btnOk.Enabled = true;
              }
            }));
            // HZF queries are spaced 2000 ms apart, twice the interval of the other signs.
            if (i != 5)
              Thread.Sleep(2000);
          }
        }
        else if (this._sign == 3)
        {
          NewPaymentInfoDialog._log.Info("开始会员储值支付查询本次订单" + this.lsno);
          // Sign 3 makes a single call and reports whether the member payment record is now on the
          // server.
          string checkInfo = PosApi.UploadVipGlide(this.lsno, this.json);
          if (this.IsHandleCreated && this.Visible)
            ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
            {
              this.metroLabel1.Text = "";
              JObject checkObj = JsonUtil.JsonToJObject(checkInfo);
              if ("SUCCESS".Equals((string) checkObj["result"]))
              {
                this.btnOk.BackColor = Color.FromArgb(235, 128, 4);
                this.btnOk.Enabled = true;
                this.ConfirmDialog("当前会员已支付。");
                this.DialogResult = DialogResult.OK;
              }
              else
              {
                this.metroLabel1.Text = message = (string) checkObj["message"] + " 查询支付信息失败，请再次查询，或手动查看消费记录。";
                this.btnOk.BackColor = Color.FromArgb(235, 128, 4);
                this.btnOk.Enabled = true;
              }
            }));
        }
      }
      catch (Exception ex)
      {
        NewPaymentInfoDialog._log.Error(ex.ToString());
      }
      NewPaymentInfoDialog._log.DebugFormat("Thread end: '{0}'", nameof (check));
    }

    /// <summary>
    /// Reverses a sign 0 or 1 order while _isCancel is set: AlipayCancel for sign 0,
    /// WxPayScanReverse for any other sign. A failed reversal is saved through
    /// SaveHZFRefundUponCancellation with the amount, reason, sale number and cashier, and the
    /// outcome is shown in a dialog. DialogResult then becomes Cancel and the pending record is
    /// deleted whether or not a reversal ran.
    /// </summary>
    private void OrderCancel()
    {
      if (this._isCancel)
      {
        string msg = "";
        if (this._sign == 0)
        {
          msg = this.TmpPayInfo != null ? PosApi.AlipayCancel(this.tradeNo) : PosApi.AlipayCancel(this.storeNo);
          NewPaymentInfoDialog._log.Info("本次支付宝撤销结果" + msg);
        }
        else
        {
          msg = this.TmpPayInfo != null ? PosApi.WxPayScanReverse(this.tradeNo, 0M) : PosApi.WxPayScanReverse(this.storeNo, 0M);
          NewPaymentInfoDialog._log.Info("本次微信撤销结果" + msg);
        }
        string str = "";
        JObject jObject = JsonUtil.JsonToJObject(msg);
        // Anything other than result SUCCESS counts as a failed reversal; the reason uses error,
        // falling back to message.
        if (!"SUCCESS".Equals((string) jObject["result"]))
        {
          str = "支付撤销失败，原因：" + (string) jObject["error"];
          HZFRefundUponCancellation model = new HZFRefundUponCancellation();
          // Rounds the amount to two decimals through formatting: 12.345 becomes 12.35.
          model.amount = Convert.ToDecimal(this.pay.ToString("0.00"));
          model.createdAt = DateTime.Now;
          model.errorreson = string.IsNullOrEmpty((string) jObject["error"]) ? "失败原因：" + (string) jObject["message"] : "失败原因：" + (string) jObject["error"];
          model.salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo;
          model.createdBy = CurrUserLogin.CurrentUserRight.CashierID.ToString();
          model.tradeNo = this.tradeNo;
          str = "支付撤销失败，：" + model.errorreson;
          NewPaymentInfoDialog._log.Info(str);
          this.mHZFupLoad.SaveHZFRefundUponCancellation(model, this.type, this._RetailProdInfo);
        }
        else
          str = "撤销成功";
        string text = str;
        FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
        frmNewConfirmDialog.SetInit(text, false, false);
        if (frmNewConfirmDialog.ShowDialog(this) == DialogResult.OK)
          this.DialogResult = DialogResult.Cancel;
      }
      // Closes with Cancel even when _isCancel was false, so calling this also ends the dialog.
      this.DialogResult = DialogResult.Cancel;
      CurrTransactionInfo.DelAfootPayInfo();
    }

    /// <summary>
    /// Shows or hides the cancel button from any thread: off the UI thread it calls itself again
    /// through InvokeAndClose with the SetBtnVisible delegate. After disposal it does nothing.
    /// </summary>
    private void SetBtn(bool value)
    {
      if (this.IsDisposed)
        return;
      if (this.InvokeRequired)
      {
        NewPaymentInfoDialog.SetBtnVisible method = new NewPaymentInfoDialog.SetBtnVisible(this.SetBtn);
        object[] objArray = new object[1]{ value };
        ControlInvokeExtensions.InvokeAndClose(this, method, objArray);
      }
      else
        this.btnCancel.Visible = value;
    }

    private delegate void SetBtnVisible(bool value);

    /// <summary>
    /// With KeyPreview on, Enter anywhere in the form presses OK, only while it is enabled, and
    /// Escape always runs the cancel handler.
    /// </summary>
    private void NewPaymentInfoDialog_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        if (!this.btnOk.Enabled)
          return;
        this.btnOk_Click(this.btnOk, EventArgs.Empty);
      }
      else
      {
        if (e.KeyCode != Keys.Escape)
          return;
        this.btnCancel_Click(this.btnCancel, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Hover handlers swap the theme's normal and hover images on the cancel button; the two below
    /// do the same for OK.
    /// </summary>
    private void Btn_MouseMove(object sender, EventArgs e)
    {
      (sender as ImageButton).BackgroundImage = this.themeInfo.ImgCancel_Move;
    }

    private void Btn_MouseLeave(object sender, EventArgs e)
    {
      (sender as ImageButton).BackgroundImage = this.themeInfo.ImgCancel;
    }

    private void Btn_PayMouseMove(object sender, EventArgs e)
    {
      (sender as ImageButton).BackgroundImage = this.themeInfo.ImgOk_Move;
    }

    private void Btn_PayMouseLeave(object sender, EventArgs e)
    {
      (sender as ImageButton).BackgroundImage = this.themeInfo.ImgOk;
    }

    /// <summary>
    /// Cancel depends on how far the payment got. With no trade number and no QR order, or an HZF
    /// payment whose request has not gone out, it raises isCancelHZF and closes with Cancel. Signs
    /// 0 and 1 ask for confirmation, then OrderCancel reverses. HZF shown-code mode offers to
    /// cancel the QR; scan mode opens FrmCancelHZFPayment; SN mode cancels the push and closes with
    /// OK.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      NewPaymentInfoDialog._log.Info("点击支付页面取消按钮");
      // Parsed as (no tradeNo and no CsanBtradeNo) or (sign 2 and no request sent yet).
      if (string.IsNullOrEmpty(this.tradeNo) && string.IsNullOrEmpty(this.CsanBtradeNo) || this._sign == 2 && !this.isInitiateRefund)
      {
        this.isCancelHZF = true;
        this.DialogResult = DialogResult.Cancel;
      }
      else
      {
        if (this._sign != 2)
        {
          FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
          frmNewConfirmDialog.SetInit("点击取消将关闭支付，支付成功的金额将被退回，是否确定取消，更换其他支付方式支付？", "温馨提示", "确定", "取消", true, false, false, false, 10);
          frmNewConfirmDialog.StartPosition = FormStartPosition.CenterScreen;
          if (frmNewConfirmDialog.ShowDialog(this) == DialogResult.OK)
          {
            this._isCancel = true;
            this.OrderCancel();
            CurrTransactionInfo.DelAfootPayInfo();
          }
        }
        else
        {
          try
          {
            // Shown-code mode with a live QR: continue-query leaves everything running; re-pay
            // cancels the QR order and closes with Cancel. Without a live QR nothing happens here
            // and the form stays open.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 1)
            {
              if (!string.IsNullOrEmpty(this.CsanBtradeNo))
              {
                string str = "已出示收款码，等待支付查询结果中，如顾客扣款成功请点击【继续查询】，确认支付失败请点击【重新支付】！";
                FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                frmNewConfirmDialog.SetInit(str, "温馨提示", "重新支付", "继续查询", true, false, false, false, 10);
                if (frmNewConfirmDialog.ShowDialog(this) != DialogResult.OK)
                  return;
                // Clears the customer display and raises isCancelHZF on a thread-pool thread,
                // while the cancel request below runs on the UI thread.
                new Action(() =>
                {
                  if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                    CdsMaster.SendPopupQrCode("", "", this.pay.ToString("0.00"));
                  this.isCancelHZF = true;
                }).BeginInvoke(null, null);
                string order = this.CancelCSanBOrder(ref this.CsanBtradeNo);
                this.ConfirmDialog(order);
                this.DialogResult = DialogResult.Cancel;
                return;
              }
            }
            else
            {
              if (this.IsScanPay)
              {
                // The field points at the open dialog so AutoCheck can close it on success; it is
                // reset to null after the using block.
                using (FrmCancelHZFPayment frmCancelHzfPayment = this.mFrmCancelHZFPayment = new FrmCancelHZFPayment())
                {
                  this.mFrmCancelHZFPayment.StartPosition = FormStartPosition.CenterScreen;
                  DialogResult dialogResult = this.mFrmCancelHZFPayment.ShowDialog(this);
                  if (dialogResult != DialogResult.Cancel)
                  {
                    // Retry means re-pay: any QR order is cancelled, then the dialog closes with
                    // OK, IsPay 2 and IsSearchSucces 3 so the caller gets the pending payment back
                    // with pay and tradeNo.
                    if (dialogResult == DialogResult.Retry)
                    {
                      NewPaymentInfoDialog._log.Debug("收银员点击重新支付");
                      this.isCancelHZF = true;
                      if (!string.IsNullOrEmpty(this.CsanBtradeNo))
                      {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                          CdsMaster.SendPopupQrCode("", "", this.pay.ToString("0.00"));
                        string str = this.CancelCSanBOrder(ref this.CsanBtradeNo);
                        FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                        frmNewConfirmDialog.SetInit(str, false, false);
                        if (frmNewConfirmDialog.ShowDialog(this) == DialogResult.OK)
                          this.DialogResult = DialogResult.Cancel;
                      }
                      this.TmpPayInfo.IsPay = 2;
                      this.TmpPayInfo.PayTotal = this.pay;
                      this.TmpPayInfo.OutTradeNo = this.tradeNo;
                      this.IsSearchSucces = 3;
                      this._currSaleTradeInfo = JsonUtil.DeepCopy<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo);
                      this._currSaleTradeInfo.TotalPay = this.pay;
                      this.DialogResult = DialogResult.OK;
                    }
                  }
                  else
                  {
                    NewPaymentInfoDialog._log.Debug("收银员点击继续查询");
                    // Cancel means continue querying: a manual query starts only when no automatic
                    // loop is marked as running.
                    if (!this.isAutomaticQuery)
                    {
                      this.btnOk.Text = "查询";
                      this.btnOk_Click(this.btnOk, EventArgs.Empty);
                    }
                  }
                }
              }
              else
              {
                // SN mode: the push is cancelled on a background task, then the dialog closes with
                // OK, IsPay 2 and IsSearchSucces 3 like the re-pay choice.
                this.CancelSNPay();
                this.TmpPayInfo.IsPay = 2;
                this.TmpPayInfo.PayTotal = this.pay;
                this.TmpPayInfo.OutTradeNo = this.tradeNo;
                this.IsSearchSucces = 3;
                this._currSaleTradeInfo = JsonUtil.DeepCopy<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo);
                this._currSaleTradeInfo.TotalPay = this.pay;
                this.DialogResult = DialogResult.OK;
              }
            }
            this.mFrmCancelHZFPayment = (FrmCancelHZFPayment) null;
          }
          catch (Exception ex)
          {
            NewPaymentInfoDialog._log.Error("惠支付取消时是否发起退款错误", ex);
          }
        }
      }
    }

    private void payCode_TextChanged(object sender, EventArgs e)
    {
      if (!(this.btnOk.Text == "查询"))
        return;
      this.btnOk.Text = "确定";
      this.metroLabel1.Text = "";
      this.labDetails.Text = "";
    }

    /// <summary>
    /// The default theme keeps the designer colours and images; only custom themes are applied
    /// here.
    /// </summary>
    private void SetTheme()
    {
      if (this.themeInfo.IsDefaultTheme)
        return;
      this.BackgroundImage = this.themeInfo.BackImg;
      this.BackColor = this.themeInfo.AroundColor;
      this.moveFormLabel1.BackColor = this.themeInfo.BackColor;
      this.lbltitile.BackColor = this.themeInfo.BackColor;
      this.lbltitile.ForeColor = this.themeInfo.TxtTitleColor;
      this.pnlScanPayCode.BackColor = this.themeInfo.ContentBackColor;
      this.payCode.ForeColor = this.themeInfo.TxtTheme.ForeColorInput;
      this.btnCancel.BackgroundImage = this.themeInfo.ImgCancel;
      this.btnOk.BackgroundImage = this.themeInfo.ImgOk;
    }

    /// <summary>
    /// Whenever payCode loses focus it is refocused, so typed or scanned characters keep going to
    /// it.
    /// </summary>
    private void payCode_Leave(object sender, EventArgs e)
    {
      this.payCode.Focus();
    }

    /// <summary>
    /// Switches HZF to SN push mode and starts a push. In that mode already it does nothing; a
    /// scanned trade number blocks the switch; a QR on show must be confirmed and its order
    /// cancelled first. The mode is saved to config as 2 before ZFBsnPay runs.
    /// </summary>
    private void btnSNPay_Click(object sender, EventArgs e)
    {
      NewPaymentInfoDialog._log.Debug("点击SN推单支付");
      if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 2)
        return;
      if (!string.IsNullOrEmpty(this.tradeNo))
      {
        this.ConfirmDialog("已扫描付款码，请先取消支付订单,再切换收款方式！");
      }
      else
      {
        if (!string.IsNullOrEmpty(this.CsanBtradeNo))
        {
          using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
          {
            frmNewConfirmDialog.SetInit("已出示收款码，等待支付查询结果中，如顾客扣款成功请点击【继续查询】，确认切换收款方式请点击【重新支付】！", "温馨提示", "重新支付", "继续查询", true, false, false, false, 10);
            if (frmNewConfirmDialog.ShowDialog(this) != DialogResult.OK)
              return;
            new Action(() =>
            {
              if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                CdsMaster.SendPopupQrCode("", "", this.pay.ToString("0.00"));
              this.isCancelHZF = true;
            }).BeginInvoke(null, null);
            string order = this.CancelCSanBOrder(ref this.CsanBtradeNo);
            this.ConfirmDialog(order);
          }
        }
        this.pnlShowPayCode.Visible = false;
        this.pnlScanPayCode.Visible = false;
        // All three mode panels share the spot below the mode buttons; only the visible one takes
        // it.
        this.pnlSN.Location = new Point(23, 85);
        this.pnlSN.Visible = true;
        this.btnSanPaymentCode.IsShowBorder = false;
        this.btnSanPaymentCode.IsChecked = false;
        this.btnShowPaymentCode.IsShowBorder = false;
        this.btnShowPaymentCode.IsChecked = false;
        this.btnSN.IsShowBorder = true;
        this.btnSN.IsChecked = true;
        if (!this.themeInfo.IsDefaultTheme)
        {
          this.btnSN.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn_Move;
          this.btnSN.BackColor = this.themeInfo.ButtonTheme.BackColorBtn_Move;
          this.btnSanPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
          this.btnSanPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
          this.btnShowPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
          this.btnShowPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
        }
        else
        {
          this.btnShowPaymentCode.BackColor = Color.FromArgb(100, 0, 0, 0);
          this.btnSanPaymentCode.BackColor = Color.FromArgb(100, 0, 0, 0);
          this.btnSN.BackColor = Color.FromArgb(100, 0, 63, 62);
          this.btnSN.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);
        }
        // Stored both in memory and through SaveOpt, so the next dialog opens in the same mode.
        CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod = 2;
        this._posConfigBc.SaveOpt("HZFPaymentMethod", "2");
        this.ZFBsnPay();
      }
    }

    /// <summary>
    /// Switches HZF to scan-code mode (0); when scanning already it does nothing. A live QR must be
    /// confirmed and cancelled first. A running push must be confirmed and cancelled through
    /// CancelSNPay, while a push that already failed (re-push caption enabled) just drops its
    /// tradeNo. The scan panel is then reset, the prompt played, the mode saved and NFC started
    /// where allowed.
    /// </summary>
    private void btnSanPaymentCode_Click(object sender, EventArgs e)
    {
      NewPaymentInfoDialog._log.Debug("点击扫描付款码");
      if (this.IsScanPay)
        return;
      if (!string.IsNullOrEmpty(this.CsanBtradeNo))
      {
        string str = "已出示收款码，等待支付查询结果中，如顾客扣款成功请点击【继续查询】，确认换扫码方式请点击【重新支付】！";
        using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
        {
          frmNewConfirmDialog.SetInit(str, "温馨提示", "重新支付", "继续查询", true, false, false, false, 10);
          if (frmNewConfirmDialog.ShowDialog(this) != DialogResult.OK)
            return;
          new Action(() =>
          {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
              CdsMaster.SendPopupQrCode("", "", this.pay.ToString("0.00"));
            this.isCancelHZF = true;
          }).BeginInvoke(null, null);
          string order = this.CancelCSanBOrder(ref this.CsanBtradeNo);
          this.ConfirmDialog(order);
        }
      }
      else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 2)
      {
        if (this.btnOk.Text.Equals("重新推单") && this.btnOk.Enabled)
        {
          this.tradeNo = "";
        }
        else
        {
          string message = "已发起推单支付，等待支付结果返回，如顾客扣款成功请点击【继续等待】，确认换收款方式请点击【重新支付】！";
          using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
          {
            frmNewConfirmDialog.SetInit(message, "温馨提示", "重新支付", "继续等待", true, false, false, false, 10);
            if (frmNewConfirmDialog.ShowDialog(this) != DialogResult.OK)
              return;
            this.CancelSNPay();
          }
        }
      }
      // Plays the show-your-payment-code prompt, the one for the cashier scanning the customer.
      this.TipVoice(true);
      this.metroLabel1.Visible = false;
      this.labDetails.Visible = false;
      this.payCode.ReadOnly = false;
      this.payCode.Text = "";
      this.pnlShowPayCode.Visible = false;
      this.pnlSN.Visible = false;
      this.pnlScanPayCode.Location = new Point(23, 85);
      this.pnlScanPayCode.Visible = true;
      this.btnOk.Enabled = true;
      this.btnOk.Text = "确定";
      this.timer1.Stop();
      this.timer1.Enabled = false;
      this.lblSNTip.Text = "请提醒顾客解锁手机碰一下支付或扫码支付，\r\n支付结果等待中...";
      if (this.payCode.CanFocus)
        this.payCode.Focus();
      // Set before IsCanUseNfc, which only starts the NFC service in mode 0.
      CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod = 0;
      this.IsCanUseNfc();
      this._posConfigBc.SaveOpt("HZFPaymentMethod", "0");
      this.btnShowPaymentCode.IsShowBorder = false;
      this.btnShowPaymentCode.IsChecked = false;
      this.btnSanPaymentCode.IsShowBorder = true;
      this.btnSanPaymentCode.IsChecked = true;
      if (!this.themeInfo.IsDefaultTheme)
      {
        this.btnSanPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn_Move;
        this.btnSanPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn_Move;
        this.btnSN.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
        this.btnSN.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
        this.btnShowPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
        this.btnShowPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
      }
      else
      {
        this.btnShowPaymentCode.BackColor = Color.FromArgb(100, 0, 0, 0);
        this.btnSN.BackColor = Color.FromArgb(100, 0, 0, 0);
        this.btnSanPaymentCode.BackColor = Color.FromArgb(100, 0, 63, 62);
        this.btnSanPaymentCode.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);
      }
    }

    /// <summary>
    /// Switches HZF to shown-code mode (1) and requests a QR; already in that mode it does nothing.
    /// The customer display must be on, since the QR is also sent to it. A running push must be
    /// confirmed and cancelled, and a scanned trade number blocks the switch.
    /// </summary>
    private void btnShowPaymentCode_Click(object sender, EventArgs e)
    {
      NewPaymentInfoDialog._log.Debug("点击出示收款码");
      if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 1)
        return;
      if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 0)
      {
        this.ConfirmDialog("尚未开启副屏，请先开启副屏");
      }
      else
      {
        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 2)
        {
          if (this.btnOk.Text.Equals("重新推单") && this.btnOk.Enabled)
          {
            this.tradeNo = "";
          }
          else
          {
            string message = "已发起推单支付，等待支付结果返回，如顾客扣款成功请点击【继续等待】，确认换收款方式请点击【重新支付】！";
            using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
            {
              frmNewConfirmDialog.SetInit(message, "温馨提示", "重新支付", "继续等待", true, false, false, false, 10);
              if (frmNewConfirmDialog.ShowDialog(this) != DialogResult.OK)
                return;
              this.CancelSNPay();
            }
          }
        }
        else if (!string.IsNullOrEmpty(this.tradeNo))
        {
          this.ConfirmDialog("已扫描付款码，请先取消支付订单,再切换收款方式！");
          return;
        }
        this.timer1.Stop();
        this.timer1.Enabled = false;
        this.lblSNTip.Text = "请提醒顾客解锁手机碰一下支付或扫码支付，\r\n支付结果等待中...";
        this.TipVoice(false);
        this.pnlShowPayCode.Visible = true;
        this.pnlShowPayCode.Location = new Point(23, 85);
        this.pnlScanPayCode.Visible = false;
        this.pnlSN.Visible = false;
        this.labshowPaymentcode.Visible = true;
        this.btnOk.Enabled = false;
        // Refresh stays disabled until AutoCheckPaymentCode reaches its last round or the cashier
        // re-requests the QR.
        this.btnOk.Text = "刷新";
        CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod = 1;
        this._posConfigBc.SaveOpt("HZFPaymentMethod", "1");
        this.btnSanPaymentCode.IsShowBorder = false;
        this.btnSanPaymentCode.IsChecked = false;
        this.btnShowPaymentCode.IsShowBorder = true;
        this.btnShowPaymentCode.IsChecked = true;
        if (!this.themeInfo.IsDefaultTheme)
        {
          this.btnSN.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
          this.btnSN.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
          this.btnSanPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
          this.btnSanPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
          this.btnShowPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn_Move;
          this.btnShowPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn_Move;
        }
        else
        {
          this.btnSanPaymentCode.BackColor = Color.FromArgb(100, 0, 0, 0);
          this.btnSN.BackColor = Color.FromArgb(100, 0, 0, 0);
          this.btnShowPaymentCode.BackColor = Color.FromArgb(100, 0, 63, 62);
          this.btnShowPaymentCode.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);
        }
        // GetPayUrl runs on the UI thread, so the QR request completes before the handler returns.
        this.GetPayUrl();
      }
    }

    /// <summary>
    /// Starts an SN push payment. OK shows the re-push caption and stays disabled until the
    /// countdown ends or the payment fails. Offline it only shows a message; otherwise it restarts
    /// the 120-second countdown, makes sure _cts is live, clears isCancelHZF and runs Pay, whose
    /// HZFPaymentMethod 2 path sends HZFScanPay without a code.
    /// </summary>
    private void ZFBsnPay()
    {
      this.btnOk.Enabled = false;
      this.btnOk.Text = "重新推单";
      if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
      {
        this.ConfirmDialog("断网状态下无法使用移动支付，请检查后再试");
      }
      else
      {
        this.waitTime = 120;
        this.timer1.Enabled = true;
        this.timer1.Start();
        if (this._ctsCancel)
        {
          this._cts = new CancellationTokenSource();
          this._ctsCancel = false;
        }
        this.isCancelHZF = false;
        TaskEx.LogExceptions(Task.Factory.StartNew(new Action(this.Pay), this._cts.Token));
      }
    }

    /// <summary>
    /// Creates a QR order on the UI thread. CsanBtradeNo is LsNo + HHmmss, and the goods list and
    /// amount in hundredths go to HZFOrderPay. On success the returned payUrl is drawn into pbCode,
    /// sent to the customer display when enabled, and AutoCheckPaymentCode polls for the returned
    /// expire. On failure the reason is shown and CsanBtradeNo cleared, so the cancel paths see no
    /// open order.
    /// </summary>
    private void GetPayUrl()
    {
      this.goodsmsgList.Clear();
      PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
      this.CsanBtradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + PosCalculate.timestr;
      NewPaymentInfoDialog._log.Debug("惠支付：C扫B支付CsanBtradeNo::" + this.CsanBtradeNo);
      foreach (RetailProdInfo retailProdInfo in CurrUserLogin.CurrRetailProdInfo)
      {
        if (!retailProdInfo.IsDel)
        {
          GoodsMsg goodsMsg = new GoodsMsg();
          if (!retailProdInfo.IsPackageRetail)
          {
            if (retailProdInfo.IsPackage)
            {
              Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll((Predicate<Package>) (v => v.id == retailProdInfo.GoodsId)).FirstOrDefault<Package>();
              goodsMsg.goodsId = package == null ? "" : (string.IsNullOrEmpty(package.barCode) ? "" : package.barCode);
            }
            else
              goodsMsg.goodsId = string.IsNullOrEmpty(retailProdInfo.BarCode) ? "" : retailProdInfo.BarCode;
            goodsMsg.goodsName = retailProdInfo.GoodsName;
            goodsMsg.price = retailProdInfo.SalePriceActual.ToString();
            goodsMsg.quantity = retailProdInfo.Quantity.ToString();
            this.goodsmsgList.Add(goodsMsg);
          }
        }
      }
      string tradeProduct = JsonUtil.ObjectToJson(this.goodsmsgList, "yyyy-MM-dd HH:mm:ss");
      string msg = PosApi.HZFOrderPay(this.CsanBtradeNo, Convert.ToDecimal(this.pay * new Decimal(100)).ToString("0.##"), tradeProduct);
      this.isInitiateRefund = true;
      NewPaymentInfoDialog._log.Debug("惠支付支付，结果返回：" + msg);
      JObject jObject = JsonUtil.JsonToJObject(msg);
      if ("True".Equals((string) jObject["isSuccess"]) || "true".Equals((string) jObject["isSuccess"]))
      {
        JObject data = (JObject) jObject["data"];
        // A missing expire reads as null, which Convert.ToInt32 turns into 0, and
        // AutoCheckPaymentCode then runs no rounds.
        int expire = Convert.ToInt32((string) data["expire"]);
        this._expire = expire;
        string payUrl = (string) data["payUrl"];
        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
          CdsMaster.SendPopupQrCode("请扫描屏幕二维码进行支付", payUrl, this.pay.ToString("0.00"));
        this.pbCode.Visible = true;
        // The QR bitmap is stretched over the 205 px panel on a white background.
        this.pbCode.BackgroundImage = (Image) PosPrintBitmap.CreateCode_Simple(payUrl, 4, 2f);
        this.pbCode.BackgroundImageLayout = ImageLayout.Stretch;
        this.pbCode.BackColor = Color.White;
        if (!this.labshowPaymentcode.Visible)
          this.labshowPaymentcode.Visible = true;
        this.labshowPaymentcode.Text = "请提醒客户扫描副屏二维码支付！";
        if (this._ctsCancel)
        {
          this._cts = new CancellationTokenSource();
          this._ctsCancel = false;
        }
        // expire is captured here, so the poller uses this reply's value while _expire keeps it
        // for a later continue-query.
        TaskEx.LogExceptions(Task.Run<bool>((Func<bool>) (() => this.AutoCheckPaymentCode(expire)), this._cts.Token));
      }
      else
      {
        // Shows error, falling back to message.
        string str = (string) jObject["error"];
        if (string.IsNullOrEmpty(str))
          str = (string) jObject["message"];
        this.labshowPaymentcode.Text = "二维码获取失败请检查！\n失败原因：" + str;
        this.CsanBtradeNo = string.Empty;
      }
    }

    /// <summary>
    /// Polls HZFPayQuery for the QR order for expire / 2 rounds of about two seconds (integer
    /// division: 21 gives 10). It stops as soon as _cts is cancelled, nulled or no longer hands out
    /// a token with the hash it started with, so an older poller ends when new work creates a
    /// source. Success fills TmpPayInfo, flags isHzfCscanBPaymenCode, clears the customer display
    /// and closes with OK.
    /// </summary>
    private bool AutoCheckPaymentCode(int expire)
    {
      bool Flag = false;
      // Identity of the source this poller started with, compared on every check to spot a
      // replacement.
      int hashCode = this._cts.Token.GetHashCode();
      string message = "";
      this.isCancelHZF = false;
      NewPaymentInfoDialog._log.Info("开始自动查询惠支付查询本次订单" + this.CsanBtradeNo);
      int queryCount = 0;
      string jsoninfo = PosApi.HZFPayQuery(this.CsanBtradeNo, true);
      JObject jObjectinfo = JsonUtil.JsonToJObject(jsoninfo);
      while (!Flag && queryCount < Convert.ToInt32(expire / 2) && (this._cts != null && !this._cts.IsCancellationRequested) && (hashCode == this._cts.Token.GetHashCode()))
      {
        this.isAutomaticQuery = true;
        // A cancel from a switch or cancel path ends polling with false.
        if (this.isCancelHZF)
        {
          this.isAutomaticQuery = false;
          Flag = false;
          break;
        }
        ++queryCount;
        // The form must still be shown and the same live source in place before the UI is touched.
        if (!this.IsHandleCreated || !this.Visible || (this._cts == null || this._cts.IsCancellationRequested) || hashCode != this._cts.Token.GetHashCode())
          break;
        ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
        {
          NewPaymentInfoDialog._log.Debug("第" + queryCount.ToString() + "次自动查询惠支付结果：" + jObjectinfo?.ToString());
          if ("SUCCESS".Equals((string) jObjectinfo["result"]))
          {
            this.isAutomaticQuery = false;
            this._isCancel = false;
            this.TmpPayInfo.PayTotal = this.pay;
            this.TmpPayInfo.OutTradeNo = this.CsanBtradeNo;
            JObject data1 = (JObject) jObjectinfo["data"];
            this.TmpPayInfo.orderNo = (string) data1["orderNo"];
            this.TmpPayInfo.belbebexChannel = (string) data1["belbebexChannel"];
            this.TmpPayInfo.belbebexChannelCode = (string) data1["belbebexChannelCode"];
            int result2;
            if (int.TryParse((data1["buyerAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
              this.TmpPayInfo.ReceiptAmount = (Decimal) result2 / new Decimal(100);
            if (int.TryParse((data1["platDiscountAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
              this.TmpPayInfo.PlatDiscountAmount = (Decimal) result2 / new Decimal(100);
            if (int.TryParse((data1["merchantDiscountAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
              this.TmpPayInfo.MerchantDiscountAmount = (Decimal) result2 / new Decimal(100);
            if (int.TryParse((data1["discountAmount"] ?? (JToken) "0").ToString(), out result2) && result2 >= 0)
              this.TmpPayInfo.DiscountAmount = (Decimal) result2 / new Decimal(100);
            this.TmpPayInfo.isHzfCscanBPaymenCode = true;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
              CdsMaster.SendPopupQrCode("", "", this.pay.ToString("0.00"));
            PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
            this.DialogResult = DialogResult.OK;
            Flag = true;
          }
          else
          {
            message = (string) jObjectinfo["message"];
            this._isCancel = true;
            this.btnOk.Enabled = false;
            // Shows the rounds left, not seconds. With expire 21 and queryCount 3 the label shows 10 - 3
            // = 7.
            this.labshowPaymentcode.Text = (string.IsNullOrEmpty(message) ? "" : message + ",") + "自动查询中倒计时：第" + (expire / 2 - Convert.ToInt32(queryCount)).ToString() + "次！";
          }
        }));
        // Checks for cancel or replacement around each one-second sleep, so a cancel is seen
        // within about a second.
        if (this._cts.IsCancellationRequested || hashCode != this._cts.Token.GetHashCode())
          break;
        Thread.Sleep(1000);
        if (this._cts.IsCancellationRequested || hashCode != this._cts.Token.GetHashCode())
          break;
        Thread.Sleep(1000);
        if (this._cts.IsCancellationRequested || hashCode != this._cts.Token.GetHashCode())
          break;
        // On the last round the refresh button is enabled and the QR marked expired; the query
        // below still runs, and the loop then ends on its count.
        if (queryCount == Convert.ToInt32(expire / 2))
          ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
        {
          this.btnOk.Enabled = true;
          this.labshowPaymentcode.Text = "二维码已过期，请重新刷新";
        }));
        // The cancel check sits between the request and parsing, so a reply that arrives after a
        // cancel is not processed.
        jsoninfo = PosApi.HZFPayQuery(this.CsanBtradeNo, true);
        if (this._cts != null && this._cts.IsCancellationRequested)
          break;
        jObjectinfo = JsonUtil.JsonToJObject(jsoninfo);
      }
      return Flag;
    }

    /// <summary>
    /// Stops an SN push: raises isCancelHZF, cancels and drops _cts with _ctsCancel set so the next
    /// start makes a new one, and clears ispaying. If a tradeNo exists, the HZF cancel is sent on a
    /// background task with a copy of it.
    /// </summary>
    private void CancelSNPay()
    {
      this.isCancelHZF = true;
      if (this._cts != null)
      {
        this._cts.Cancel();
        this._cts.Dispose();
        this._cts = (CancellationTokenSource) null;
      }
      this._ctsCancel = true;
      this.ispaying = false;
      // CancelCSanBOrder empties its ref argument, so passing a local copy leaves tradeNo
      // unchanged.
      string copyTrade = this.tradeNo;
      if (string.IsNullOrEmpty(copyTrade))
        return;
      TaskEx.LogExceptions(Task.Run<string>((Func<string>) (() => this.CancelCSanBOrder(ref copyTrade))));
    }

    /// <summary>
    /// Cancels an HZF order through HZFCSanBCancelOrder and returns a message for the cashier.
    /// Polling is stopped first. On a false isSuccess a refund-on-cancellation record is saved and
    /// CsanBtradeNo cleared. The ref argument is emptied once a reply is handled; an exception
    /// returns a generic failure text and leaves it as it was.
    /// </summary>
    private string CancelCSanBOrder(ref string order)
    {
      try
      {
        this.isCancelHZF = true;
        if (this._cts != null)
        {
          this._cts.Cancel();
          this._cts.Dispose();
          this._cts = (CancellationTokenSource) null;
        }
        this._ctsCancel = true;
        string cancelMessage = "";
        string sSrcStr = PosApi.HZFCSanBCancelOrder(order, CurrUserLogin.CurrSaleTradeInfo.LsNo);
        NewPaymentInfoDialog._log.Debug("惠支付撤销接口返回信息：" + sSrcStr);
        JObject jObject = JsonUtil.JsonToJObject(sSrcStr);
        if (!(bool) jObject["isSuccess"])
        {
          HZFRefundUponCancellation model = new HZFRefundUponCancellation();
          model.amount = Convert.ToDecimal(this.pay.ToString("0.00"));
          model.createdAt = DateTime.Now;
          model.errorreson = string.IsNullOrEmpty((string) jObject["error"]) ? "失败原因：" + (string) jObject["message"] : "失败原因：" + (string) jObject["error"];
          model.salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo;
          model.createdBy = CurrUserLogin.CurrentUserRight.CashierID.ToString();
          model.tradeNo = order;
          // Record type: scan mode uses the caller's type; otherwise type 0 maps to 4, 1 to 5 and
          // any other value to 6.
          if (this.IsScanPay)
            model.type = this.type;
          else if (this.type == 0)
            model.type = 4;
          else if (this.type == 1)
            model.type = 5;
          else
            model.type = 6;
          cancelMessage = "惠支付撤销失败，" + model.errorreson;
          NewPaymentInfoDialog._log.Info(cancelMessage);
          this.CsanBtradeNo = "";
          this.mHZFupLoad.SaveHZFRefundUponCancellation(model, this.type, this._RetailProdInfo);
        }
        else
          cancelMessage = "惠支付撤销成功";
        order = "";
        return cancelMessage;
      }
      catch (Exception ex)
      {
        NewPaymentInfoDialog._log.Info(ex.ToString());
        return "撤销失败请检查";
      }
    }

    /// <summary>
    /// Shows a modal message owned by this form on the UI thread and waits for it; when the form
    /// has no handle or is hidden the message is dropped.
    /// </summary>
    private void ConfirmDialog(string confirmStr)
    {
      if (!this.IsHandleCreated || !this.Visible)
        return;
      ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
      {
        using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
        {
          frmNewConfirmDialog.SetInit(confirmStr, false, false);
          frmNewConfirmDialog.ShowDialog(this);
        }
      }));
    }

    /// <summary>
    /// Resets the shared controls and lays out the dialog for _sign. Signs 0 and 1 show only the
    /// scan panel. Sign 3 turns the panel into a stored-value query prompt with the query caption.
    /// Sign 2 works out which HZF mode buttons are available, spreads them evenly and opens the
    /// panel for the current HZFPaymentMethod.
    /// </summary>
    private void SetCtrl()
    {
      // The list is rebuilt on every call, since buttons removed in an earlier show may be
      // available now.
      this.lstBtn.Clear();
      this.lstBtn.Add(this.btnSN);
      this.lstBtn.Add(this.btnSanPaymentCode);
      this.lstBtn.Add(this.btnShowPaymentCode);
      this.btnCancel.Visible = true;
      this.metroLabel2.Visible = true;
      this.metroLabel3.Visible = true;
      this.payCode.Visible = true;
      this.txtPay.Location = new Point(166, 76);
      this.metroLabel1.Text = "";
      this.payCode.ReadOnly = false;
      this.payCode.Text = "";
      this.btnOk.Enabled = true;
      this.btnOk.BackColor = Color.Transparent;
      this.btnOk.Text = "确定";
      this.labDetails.Text = "";
      this.metroButton1.Visible = false;
      if (this._sign == 0)
      {
        this.pnlShowPayCode.Visible = false;
        this.pnlSN.Visible = false;
        this.btnSN.Visible = false;
        this.btnSanPaymentCode.Visible = false;
        this.btnShowPaymentCode.Visible = false;
        this.pnlScanPayCode.Location = new Point(23, 55);
        this.pnlScanPayCode.Visible = true;
        this.btnOk.Enabled = true;
        this.btnOk.Text = "确定";
        this.lbltitile.Text = "支付宝";
      }
      else if (this._sign == 1)
      {
        this.pnlShowPayCode.Visible = false;
        this.pnlSN.Visible = false;
        this.btnSN.Visible = false;
        this.btnSanPaymentCode.Visible = false;
        this.btnShowPaymentCode.Visible = false;
        this.pnlScanPayCode.Location = new Point(23, 55);
        this.pnlScanPayCode.Visible = true;
        this.btnOk.Enabled = true;
        this.btnOk.Text = "确定";
        this.lbltitile.Text = "微信";
      }
      else if (this._sign == 2)
      {
        // With the faster-pay member lookup enabled the amount label says the amount may be
        // recalculated for a member.
        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPay && CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP == 1)
          this.metroLabel2.Text = "录入会员重算后金额：";
        this.lbltitile.Text = "惠支付";
        this.btnSanPaymentCode.Visible = true;
        this.btnShowPaymentCode.Visible = true;
        this.btnSN.Visible = true;
        this.Height = 388;
        this.pnlShowPayCode.Location = new Point(23, 85);
        this.pnlScanPayCode.Location = new Point(23, 85);
        this.pnlSN.Location = new Point(23, 85);
        // Without order-pay rights the shown-code button is removed, and a saved mode 1 falls back
        // to 0 in memory and in config.
        if (!CurrUserLogin.IsisUseOrderPay)
        {
          if (this.lstBtn.Contains(this.btnShowPaymentCode))
            this.lstBtn.Remove(this.btnShowPaymentCode);
          this.btnShowPaymentCode.Visible = false;
          if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 1)
          {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod = 0;
            this._posConfigBc.SaveOpt("HZFPaymentMethod", "0");
          }
        }
        // SN push needs an activation code; without one its button is removed.
        if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZFBsn_ActivationCode))
        {
          if (this.lstBtn.Contains(this.btnSN))
            this.lstBtn.Remove(this.btnSN);
          this.btnSN.Visible = false;
        }
        // When scanning is the only mode left its button is hidden as well and the count drops to
        // 0.
        if (this.lstBtn.Count == 1 && this.lstBtn[0] == this.btnSanPaymentCode)
        {
          if (this.lstBtn.Contains(this.btnSanPaymentCode))
            this.lstBtn.Remove(this.btnSanPaymentCode);
          this.btnSanPaymentCode.Visible = false;
        }
        int count = this.lstBtn.Count;
        int i = 0;
        if (count > 0)
        {
          // Splits 422 px among the buttons: three are 140 px wide at x = 22, 162 and 302; two are
          // 211 px wide at 22 and 233.
          int btnW = 422 / count;
          this.lstBtn.ForEach((Action<ImageButton>) (x =>
          {
            x.Width = btnW;
            x.Location = new Point(22 + btnW * i, 45);
            ++i;
          }));
        }
        if (this.IsScanPay)
        {
          // With no mode buttons the scan panel grows to 220 px and moves up into their row.
          if (this.lstBtn.Count == 0)
          {
            this.pnlScanPayCode.Height = 220;
            this.pnlScanPayCode.Location = new Point(23, 65);
          }
          else
          {
            if (this.lstBtn.Contains(this.btnShowPaymentCode))
            {
              this.btnShowPaymentCode.IsChecked = false;
              this.btnShowPaymentCode.IsShowBorder = false;
            }
            if (this.lstBtn.Contains(this.btnSN))
            {
              this.btnSN.IsChecked = false;
              this.btnSN.IsShowBorder = false;
            }
            if (this.lstBtn.Contains(this.btnSanPaymentCode))
            {
              this.btnSanPaymentCode.IsChecked = true;
              this.btnSanPaymentCode.IsShowBorder = true;
            }
            if (!this.themeInfo.IsDefaultTheme)
            {
              this.btnSanPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn_Move;
              this.btnSanPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn_Move;
              this.btnSN.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
              this.btnSN.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
              this.btnShowPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
              this.btnShowPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
            }
            else
            {
              this.btnShowPaymentCode.BackColor = Color.FromArgb(100, 0, 0, 0);
              this.btnSN.BackColor = Color.FromArgb(100, 0, 0, 0);
              this.btnSanPaymentCode.BackColor = Color.FromArgb(100, 0, 63, 62);
              this.btnSanPaymentCode.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);
            }
          }
          this.pnlScanPayCode.Visible = true;
          this.pnlShowPayCode.Visible = false;
          this.pnlSN.Visible = false;
          this.btnOk.Text = "确定";
        }
        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 1)
        {
          if (this.lstBtn.Contains(this.btnShowPaymentCode))
          {
            this.btnShowPaymentCode.IsChecked = true;
            this.btnShowPaymentCode.IsShowBorder = true;
          }
          if (this.lstBtn.Contains(this.btnSN))
          {
            this.btnSN.IsChecked = false;
            this.btnSN.IsShowBorder = false;
          }
          if (this.lstBtn.Contains(this.btnSanPaymentCode))
          {
            this.btnSanPaymentCode.IsChecked = false;
            this.btnSanPaymentCode.IsShowBorder = false;
          }
          if (!this.themeInfo.IsDefaultTheme)
          {
            this.btnShowPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn_Move;
            this.btnShowPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn_Move;
            this.btnSN.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
            this.btnSN.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
            this.btnSanPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
            this.btnSanPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
          }
          else
          {
            this.btnSanPaymentCode.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btnSN.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btnShowPaymentCode.BackColor = Color.FromArgb(100, 0, 63, 62);
            this.btnShowPaymentCode.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);
          }
          this.pnlScanPayCode.Visible = false;
          this.pnlShowPayCode.Visible = true;
          this.pnlSN.Visible = false;
          this.pnlShowPayCode.Location = new Point(23, 85);
          this.btnOk.Enabled = false;
          this.btnOk.Text = "刷新";
        }
        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 2)
        {
          if (this.lstBtn.Contains(this.btnShowPaymentCode))
          {
            this.btnShowPaymentCode.IsChecked = false;
            this.btnShowPaymentCode.IsShowBorder = false;
          }
          if (this.lstBtn.Contains(this.btnSN))
          {
            this.btnSN.IsChecked = true;
            this.btnSN.IsShowBorder = true;
          }
          if (this.lstBtn.Contains(this.btnSanPaymentCode))
          {
            this.btnSanPaymentCode.IsChecked = false;
            this.btnSanPaymentCode.IsShowBorder = false;
          }
          if (!this.themeInfo.IsDefaultTheme)
          {
            this.btnSN.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn_Move;
            this.btnSN.BackColor = this.themeInfo.ButtonTheme.BackColorBtn_Move;
            this.btnShowPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
            this.btnShowPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
            this.btnSanPaymentCode.ForeColor = this.themeInfo.ButtonTheme.ForeColorBtn;
            this.btnSanPaymentCode.BackColor = this.themeInfo.ButtonTheme.BackColorBtn;
          }
          else
          {
            this.btnSanPaymentCode.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btnShowPaymentCode.BackColor = Color.FromArgb(100, 0, 0, 0);
            this.btnSN.BackColor = Color.FromArgb(100, 0, 63, 62);
            this.btnSN.IsShowBorderColor = Color.FromArgb(100, 56, 206, 203);
          }
          this.pnlScanPayCode.Visible = false;
          this.pnlShowPayCode.Visible = false;
          this.pnlSN.Visible = true;
          this.pnlSN.Location = new Point(23, 85);
          this.lblSNTip.Text = "请提醒顾客解锁手机碰一下支付或扫码支付，\r\n支付结果等待中...";
        }
      }
      else if (this._sign == 3)
      {
        this.pnlShowPayCode.Visible = false;
        this.btnSanPaymentCode.Visible = false;
        this.pnlSN.Visible = false;
        this.btnShowPaymentCode.Visible = false;
        this.btnSN.Visible = false;
        this.pnlScanPayCode.Location = new Point(23, 55);
        this.Height = 330;
        this.pnlScanPayCode.Height = 185;
        this.lbltitile.Text = "储值支付";
        this.metroLabel2.Visible = false;
        this.metroLabel3.Visible = false;
        this.payCode.Visible = false;
        this.txtPay.AutoSize = true;
        this.btnOk.Text = "查询";
        this.txtPay.Location = new Point(this.metroLabel2.Location.X, this.metroLabel2.Location.Y);
        this.txtPay.Text = "会员支付流水上传失败，是否需要查询会员支付流水。";
        this.txtPay.FontSize = LabelFontSize.Medium;
      }
    }

    /// <summary>
    /// SN countdown, one tick per second. It shows the seconds left; at 0 it asks for a re-push,
    /// enables OK, stops and resets waitTime to 120. From 120, the 119th tick shows 1s and the
    /// 120th reaches 0.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      --this.waitTime;
      if (this.waitTime == 0)
      {
        this.lblSNTip.Text = "支付失败，请点击【重新推单】按钮再次发起支付。";
        this.btnOk.Enabled = true;
        this.timer1.Stop();
        this.timer1.Enabled = false;
        this.waitTime = 120;
      }
      else
        this.lblSNTip.Text = "请提醒顾客解锁手机碰一下支付或扫码支付，\r\n支付结果等待中...（" + this.waitTime.ToString() + "s）";
    }

    /// <summary>
    /// Resets per-show state, since GetInstance reuses the same form: flags, the default QR
    /// lifetime and a new _cts, so loops cancelled at the last close do not carry over.
    /// </summary>
    private void NewPaymentInfoDialog_Load(object sender, EventArgs e)
    {
      NewPaymentInfoDialog._log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, this.Handle.ToString(), (this.Owner == null ? "NULL" : this.Owner.GetType().ToString()));
      this.IsSearchSucces = 0;
      this._isCancel = false;
      this.ispaying = false;
      this.isCancelHZF = false;
      this.isAutomaticQuery = true;
      this.isInitiateRefund = false;
      this._expire = 21;
      this._cts = new CancellationTokenSource();
      this._ctsCancel = false;
      this.CsanBtradeNo = string.Empty;
      // Sign 3's txtPay holds the prompt set by SetCtrl, so only the other signs show the amount
      // there.
      if (this._sign != 3)
        this.txtPay.Text = this.pay.ToString("0.00");
      this.lblSNPay.Text = this.pay.ToString("0.00");
      // Runs after SetCtrl so the layout matches the panels chosen for this show.
      this.ResizeForm();
    }

    /// <summary>
    /// Starts the NFC service for signs 0 and 2 when CanUseAliNFC is on, scan-code mode is active
    /// and no payment code was handed in. AbcpState 0 only starts initialisation and 1 only logs.
    /// Any other state builds the goods list, starts the service with the amount and LsNo, and runs
    /// AliNFCPay to wait for a code.
    /// </summary>
    private void IsCanUseNfc()
    {
      if (this._sign != 2 && this._sign != 0)
        return;
      if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC || CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod != 0 || !string.IsNullOrEmpty(this._paymentcode))
        return;
      switch (AbcpInvoker.AbcpState)
      {
        case 0:
          AbcpInvoker.AbcpInit((AbcpOptions) null);
          NewPaymentInfoDialog._log.Debug("[支付宝NFC]支付界面显示时，服务未初始化成功");
          break;
        case 1:
          NewPaymentInfoDialog._log.Debug("[支付宝NFC]支付界面显示时，服务未初始化等待中");
          break;
        default:
          this.listgooods.Clear();
          foreach (RetailProdInfo retailProdInfo in CurrUserLogin.CurrRetailProdInfo)
          {
            if (!retailProdInfo.IsDel)
            {
              goods goods1 = new goods();
              if (!retailProdInfo.IsPackageRetail)
              {
                if (retailProdInfo.IsPackage)
                {
                  Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll((Predicate<Package>) (v => v.id == retailProdInfo.GoodsId)).FirstOrDefault<Package>();
                  goods1.outGoodsId = package == null ? "" : (string.IsNullOrEmpty(package.barCode) ? "" : package.barCode);
                }
                else
                  goods1.outGoodsId = string.IsNullOrEmpty(retailProdInfo.BarCode) ? "" : retailProdInfo.BarCode;
                // Lines without a barcode fall back to their GoodsId as the outside goods id.
                if (string.IsNullOrEmpty(goods1.outGoodsId))
                  goods1.outGoodsId = retailProdInfo.GoodsId.ToString();
                goods1.title = retailProdInfo.GoodsName;
                goods1.price = retailProdInfo.SalePriceActual.ToString();
                goods1.quantity = retailProdInfo.Quantity.ToString();
                goods1.innerGoodsId = retailProdInfo.GoodsCode;
                this.listgooods.Add(goods1);
              }
            }
          }
          string goodsInfo = JsonUtil.ObjectToJson(this.listgooods, "yyyy-MM-dd HH:mm:ss");
          AbcpInvoker.AbcpStartService(this.pay.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LsNo, goodsInfo, true, false, (string) null);
          if (this._ctsCancel)
          {
            this._cts = new CancellationTokenSource();
            this._ctsCancel = false;
          }
          // Uses the current _cts, which OnClosed or any cancel path cancels to end the wait.
          TaskEx.LogExceptions(Task.Factory.StartNew(new Action(this.AliNFCPay), this._cts.Token));
          break;
      }
    }

    /// <summary>
    /// Polls every 100 ms until _cts is cancelled or null for a code in AbcpPayCode, taken only
    /// while this dialog is the active form. The code is written to payCode, the shared value
    /// cleared so it is used once, and OK pressed on the UI thread under the confirm caption. It
    /// stops after one code, or when a payment is already running.
    /// </summary>
    private void AliNFCPay()
    {
      NewPaymentInfoDialog._log.DebugFormat("AliNFCPay Thread start: '{0}'", nameof (AliNFCPay));
      while (this._cts != null && !this._cts.IsCancellationRequested)
      {
        if (!string.IsNullOrEmpty(AbcpInvoker.AbcpPayCode) && this == Form.ActiveForm)
        {
          if (this.ispaying)
            break;
          string paycode = AbcpInvoker.AbcpPayCode;
          if (this.payCode.InvokeRequired)
          {
            this.payCode.Invoke((Action<string>) (x => this.payCode.Text = x.ToString()), paycode);
          }
          else
          {
            this.payCode.Text = paycode;
          }
          AbcpInvoker.AbcpPayCode = string.Empty;
          ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
          {
            this.btnOk.Text = "确定";
            this.btnOk_Click(null, null);
          }));
          break;
        }
        Thread.Sleep(100);
      }
    }

    private void TipVoice(bool isBScanC)
    {
      try
      {
        // Plays only when a voice model is set and Voice_AuthCode is on; true plays the
        // show-your-payment-code prompt, false the scan-to-pay prompt. Playback errors are logged.
        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType <= 0 || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AuthCode)
          return;
        VoicePlaybackHelper.EnqueuePlay(Directory.GetCurrentDirectory() + (isBScanC ? "/Data/Sounds/请出示付款码.mp3" : "/Data/Sounds/请扫码支付.mp3"), 1);
      }
      catch (Exception ex)
      {
        NewPaymentInfoDialog._log.Error("语音播放出错", ex);
      }
    }

    /// <summary>
    /// Adds an extended window style bit to the base parameters before the window handle is
    /// created.
    /// </summary>
    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams createParams = base.CreateParams;
        createParams.ExStyle |= 0x02000000;
        return createParams;
      }
    }

    /// <summary>
    /// After the Shown handlers have run, queues a full refresh and layout pass on the message
    /// loop.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      this.BeginInvoke(new MethodInvoker(() =>
      {
        this.SuspendLayout();
        this.Refresh();
        this.PerformLayout();
        this.ResumeLayout(true);
      }));
    }

    /// <summary>
    /// Starts the work that needs a visible form. For HZF, a handed-in code is filled and confirmed
    /// at once, shown-code mode with order pay allowed requests a QR, and SN mode starts a push.
    /// NFC may then start, a voice prompt plays, and payCode takes focus.
    /// </summary>
    private void NewPaymentInfoDialog_Shown(object sender, EventArgs e)
    {
      NewPaymentInfoDialog._log.Debug("窗体shown开始");
      if (this._sign == 2)
      {
        if (!string.IsNullOrEmpty(this._paymentcode))
        {
          this.payCode.Text = this._paymentcode;
          this.btnOk_Click(this.btnOk, EventArgs.Empty);
        }
        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 1 && CurrUserLogin.IsisUseOrderPay && string.IsNullOrEmpty(this._paymentcode))
          this.GetPayUrl();
        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 2)
          this.ZFBsnPay();
      }
      // Called after the HZF start so a code handed in, which blocks NFC, is already set.
      this.IsCanUseNfc();
      // Signs 0 and 1 and HZF scan mode play the scan prompt, HZF shown-code mode plays the QR
      // prompt, and SN mode plays none; a handed-in code skips the prompt in HZF.
      if (this._sign == 0 || this._sign == 1)
      {
        this.TipVoice(true);
      }
      else
      {
        if (this._sign == 2 && (string.IsNullOrEmpty(this._paymentcode) || this._sign != 2))
        {
          if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 0 || !CurrUserLogin.IsisUseOrderPay)
            this.TipVoice(true);
          else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod != 2)
            this.TipVoice(false);
        }
      }
      if (!this.payCode.Focused && this.payCode.CanFocus)
      {
        this.payCode.Focus();
        this.payCode.SelectAll();
      }
      NewPaymentInfoDialog._log.Debug("窗体shown结束");
      this.Refresh();
    }

    /// <summary>
    /// Unsubscribes the move handler, stops the timer and cancels _cts, each in its own try so one
    /// failure does not skip the others.
    /// </summary>
    private void CleanupBeforeDispose()
    {
      try
      {
        if (this.moveFormLabel1 != null && this._moveLocationHandler != null)
        {
          this.moveFormLabel1.MoveLoactionEvent -= this._moveLocationHandler;
          this._moveLocationHandler = (Action<Point>) null;
        }
      }
      catch (Exception ex)
      {
        NewPaymentInfoDialog._log.Debug("Unsubscribe MoveLoactionEvent", ex);
      }
      try
      {
        if (this.timer1 != null)
        {
          this.timer1.Stop();
          this.timer1.Enabled = false;
        }
      }
      catch (Exception ex)
      {
        NewPaymentInfoDialog._log.Debug("Stop timer1", ex);
      }
      try
      {
        if (this._cts != null)
        {
          this._cts.Cancel();
          this._cts.Dispose();
          this._cts = (CancellationTokenSource) null;
        }
      }
      catch (Exception ex)
      {
        NewPaymentInfoDialog._log.Debug("Dispose _cts", ex);
      }
    }

    /// <summary>
    /// Managed cleanup runs only when disposing, before the designer components and the base form
    /// are released.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.CleanupBeforeDispose();
        if (this.components != null)
          this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: three 422×235 panels for scan, shown-code and SN modes, placed by SetCtrl
    /// and the switch handlers; the mode buttons sit above them and OK and cancel dock at the
    /// bottom. timer1 ticks every 1000 ms and KeyPreview lets the form see Enter and Escape first.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      this.pnlScanPayCode = new MetroPanel();
      this.payCode = new RadiusTextBoxEx();
      this.metroButton1 = new ImageButton();
      this.txtPay = new MetroLabel();
      this.labDetails = new MetroLabel();
      this.metroLabel1 = new MetroLabel();
      this.metroLabel2 = new MetroLabel();
      this.metroLabel3 = new MetroLabel();
      this.newBackGroundPanel3 = new NewBackGroundPanel();
      this.btnCancel = new ImageButton();
      this.btnOk = new ImageButton();
      this.newBackGroundPanel1 = new NewBackGroundPanel();
      this.lbltitile = new MetroLabel();
      this.moveFormLabel1 = new MoveFormLabel();
      this.btnSanPaymentCode = new ImageButton();
      this.btnShowPaymentCode = new ImageButton();
      this.pnlShowPayCode = new MetroPanel();
      this.pbCode = new System.Windows.Forms.Panel();
      this.labshowPaymentcode = new MetroLabel();
      this.btnSN = new ImageButton();
      this.pnlSN = new MetroPanel();
      this.lblSNPay = new MetroLabel();
      this.metroLabel5 = new MetroLabel();
      this.lblSNTip = new MetroLabel();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.pnlScanPayCode.SuspendLayout();
      this.newBackGroundPanel3.SuspendLayout();
      this.newBackGroundPanel1.SuspendLayout();
      this.pnlShowPayCode.SuspendLayout();
      this.pnlSN.SuspendLayout();
      this.SuspendLayout();
      this.pnlScanPayCode.BackColor = Color.FromArgb(47, 57, 70);
      this.pnlScanPayCode.Controls.Add((System.Windows.Forms.Control) this.payCode);
      this.pnlScanPayCode.Controls.Add((System.Windows.Forms.Control) this.metroButton1);
      this.pnlScanPayCode.Controls.Add((System.Windows.Forms.Control) this.txtPay);
      this.pnlScanPayCode.Controls.Add((System.Windows.Forms.Control) this.labDetails);
      this.pnlScanPayCode.Controls.Add((System.Windows.Forms.Control) this.metroLabel1);
      this.pnlScanPayCode.Controls.Add((System.Windows.Forms.Control) this.metroLabel2);
      this.pnlScanPayCode.Controls.Add((System.Windows.Forms.Control) this.metroLabel3);
      this.pnlScanPayCode.HorizontalScrollbarBarColor = true;
      this.pnlScanPayCode.HorizontalScrollbarHighlightOnWheel = false;
      this.pnlScanPayCode.HorizontalScrollbarSize = 10;
      this.pnlScanPayCode.Location = new Point(41, 93);
      this.pnlScanPayCode.Name = "pnlScanPayCode";
      this.pnlScanPayCode.Size = new Size(422, 235);
      this.pnlScanPayCode.TabIndex = 12;
      this.pnlScanPayCode.UseCustomBackColor = true;
      this.pnlScanPayCode.VerticalScrollbarBarColor = true;
      this.pnlScanPayCode.VerticalScrollbarHighlightOnWheel = false;
      this.pnlScanPayCode.VerticalScrollbarSize = 10;
      this.payCode.BackColor = Color.Transparent;
      this.payCode.ConerRadius = 20;
      this.payCode.DecimalPlaces = 2;
      this.payCode.FillColor = Color.FromArgb(51, 61, 75);
      this.payCode.IconFont = new Font("微软雅黑", 10f);
      this.payCode.IconForeColor = Color.FromArgb(2, 190, 187);
      this.payCode.IconText = (string) null;
      this.payCode.IsAllowShowRect = true;
      this.payCode.IsGoodSearch = false;
      this.payCode.IsNegatice = false;
      this.payCode.IsRadius = true;
      this.payCode.IsShowIcon = false;
      this.payCode.IsShowRect = true;
      this.payCode.IsThemeTxt = true;
      this.payCode.Location = new Point(155, 126);
      this.payCode.MaxLength = (int) short.MaxValue;
      this.payCode.MaxValue = new Decimal(new int[4]);
      this.payCode.MinValue = new Decimal(new int[4]
      {
        -1,
        (int) -1,
        (int) -1,
        int.MinValue
      });
      this.payCode.Name = "payCode";
      this.payCode.Padding = new Padding(5);
      this.payCode.PasswordChar = char.MinValue;
      this.payCode.PromptColor = Color.Gray;
      this.payCode.PromptFont = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.payCode.PromptText = "";
      this.payCode.ReadOnly = false;
      this.payCode.RectColor = Color.FromArgb(68, 80, 95);
      this.payCode.RectWidth = 1;
      this.payCode.SelectionStart = 0;
      this.payCode.Size = new Size(220, 36);
      this.payCode.TabIndex = 138;
      this.payCode.ThemeColor = ThemeColorEnum.Blue;
      this.payCode.TxtContent = "";
      this.payCode.TxtFillColor = Color.FromArgb(61, 67, 71);
      this.payCode.TxtFont = new Font("微软雅黑", 12f);
      this.payCode.TxtType = TxtInputType.Normal;
      this.payCode.Leave += new EventHandler(this.payCode_Leave);
      this.metroButton1.BackgroundImageDown = (Image) null;
      this.metroButton1.BackgroundImageUp = (Image) null;
      this.metroButton1.BottomLineColor = Color.FromArgb(204, 204, 204);
      this.metroButton1.FontWeight = ButtonFontShape.Bold;
      this.metroButton1.ForeColor = Color.White;
      this.metroButton1.IsChecked = false;
      this.metroButton1.IsShowBorderColor = Color.Transparent;
      this.metroButton1.IsShowBottomLine = false;
      this.metroButton1.Location = new Point(137, 126);
      this.metroButton1.Name = "metroButton1";
      this.metroButton1.Size = new Size(288, 36);
      this.metroButton1.TabIndex = 6;
      this.metroButton1.Text = "点击刷新当前订单状态";
      this.metroButton1.UseCustomBackColor = true;
      this.metroButton1.UseCustomForeColor = true;
      this.metroButton1.UseSelectable = true;
      this.metroButton1.Visible = false;
      this.metroButton1.Click += new EventHandler(this.metroButton1_Click);
      this.txtPay.BackColor = Color.Transparent;
      this.txtPay.BorderColor = Color.FromArgb(212, 212, 212);
      this.txtPay.FontShape = LabelFontShape.Bold;
      this.txtPay.FontSize = LabelFontSize.Medium;
      this.txtPay.ForeColor = Color.White;
      this.txtPay.Location = new Point(166, 76);
      this.txtPay.Name = "txtPay";
      this.txtPay.Size = new Size(232, 21);
      this.txtPay.TabIndex = 2;
      this.txtPay.TextAlign = ContentAlignment.MiddleCenter;
      this.txtPay.UseCustomBackColor = true;
      this.txtPay.UseCustomForeColor = true;
      this.labDetails.BackColor = Color.Transparent;
      this.labDetails.BorderColor = Color.FromArgb(212, 212, 212);
      this.labDetails.FontShape = LabelFontShape.Bold;
      this.labDetails.FontSize = LabelFontSize.Small;
      this.labDetails.ForeColor = Color.FromArgb(byte.MaxValue, 219, 53);
      this.labDetails.Location = new Point(16, 42);
      this.labDetails.Name = "labDetails";
      this.labDetails.Size = new Size(402, 25);
      this.labDetails.TabIndex = 7;
      this.labDetails.Text = "详情";
      this.labDetails.TextAlign = ContentAlignment.MiddleLeft;
      this.labDetails.UseCustomBackColor = true;
      this.labDetails.UseCustomForeColor = true;
      this.labDetails.Visible = false;
      this.labDetails.WrapToLine = true;
      this.metroLabel1.BackColor = Color.Transparent;
      this.metroLabel1.BorderColor = Color.FromArgb(212, 212, 212);
      this.metroLabel1.FontShape = LabelFontShape.Bold;
      this.metroLabel1.FontSize = LabelFontSize.Medium;
      this.metroLabel1.ForeColor = Color.FromArgb(0, 192, 188);
      this.metroLabel1.Location = new Point(8, 1);
      this.metroLabel1.Name = "metroLabel1";
      this.metroLabel1.Size = new Size(410, 43);
      this.metroLabel1.TabIndex = 10;
      this.metroLabel1.Text = "支付进行中，请手动刷新查询订单状态\r\n也可以点击取消按钮撤销本次支付";
      this.metroLabel1.TextAlign = ContentAlignment.MiddleLeft;
      this.metroLabel1.UseCustomBackColor = true;
      this.metroLabel1.UseCustomForeColor = true;
      this.metroLabel1.Visible = false;
      this.metroLabel1.WrapToLine = true;
      this.metroLabel2.AutoSize = false;
      this.metroLabel2.BackColor = Color.Transparent;
      this.metroLabel2.BorderColor = Color.FromArgb(212, 212, 212);
      this.metroLabel2.FontShape = LabelFontShape.Bold;
      this.metroLabel2.FontSize = LabelFontSize.Medium;
      this.metroLabel2.ForeColor = Color.White;
      this.metroLabel2.Location = new Point(18, 76);
      this.metroLabel2.Name = "metroLabel2";
      this.metroLabel2.Size = new Size(90, 21);
      this.metroLabel2.TabIndex = 5;
      this.metroLabel2.Text = "支付金额：";
      this.metroLabel2.UseCustomBackColor = true;
      this.metroLabel2.UseCustomForeColor = true;
      this.metroLabel3.AutoSize = false;
      this.metroLabel3.BackColor = Color.Transparent;
      this.metroLabel3.BorderColor = Color.FromArgb(212, 212, 212);
      this.metroLabel3.FontShape = LabelFontShape.Bold;
      this.metroLabel3.FontSize = LabelFontSize.Medium;
      this.metroLabel3.ForeColor = Color.White;
      this.metroLabel3.Location = new Point(23, 134);
      this.metroLabel3.Name = "metroLabel3";
      this.metroLabel3.Size = new Size(90, 21);
      this.metroLabel3.TabIndex = 4;
      this.metroLabel3.Text = "手机条码：";
      this.metroLabel3.UseCustomBackColor = true;
      this.metroLabel3.UseCustomForeColor = true;
      this.newBackGroundPanel3.BackColor = Color.Transparent;
      this.newBackGroundPanel3.BackgroundImageLayout = ImageLayout.Stretch;
      this.newBackGroundPanel3.Controls.Add((System.Windows.Forms.Control) this.btnCancel);
      this.newBackGroundPanel3.Controls.Add((System.Windows.Forms.Control) this.btnOk);
      this.newBackGroundPanel3.Dock = DockStyle.Bottom;
      this.newBackGroundPanel3.Location = new Point(0, 339);
      this.newBackGroundPanel3.Name = "newBackGroundPanel3";
      this.newBackGroundPanel3.Size = new Size(469, 67);
      this.newBackGroundPanel3.TabIndex = 9;
      this.btnCancel.BackColor = Color.Transparent;
      this.btnCancel.BackgroundImage = (Image) Properties.Resources.新版取消按钮默认;
      this.btnCancel.BackgroundImageDown = (Image) null;
      this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
      this.btnCancel.BackgroundImageUp = (Image) null;
      this.btnCancel.BottomLineColor = Color.FromArgb(204, 204, 204);
      this.btnCancel.FontWeight = ButtonFontShape.Bold;
      this.btnCancel.ForeColor = Color.White;
      this.btnCancel.IsChecked = false;
      this.btnCancel.IsShowBorderColor = Color.Transparent;
      this.btnCancel.IsShowBottomLine = false;
      this.btnCancel.Location = new Point(87, -1);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(132, 62);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "取消";
      this.btnCancel.UseCustomBackColor = true;
      this.btnCancel.UseCustomForeColor = true;
      this.btnCancel.UseSelectable = true;
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.btnCancel.MouseEnter += new EventHandler(this.Btn_MouseMove);
      this.btnCancel.MouseLeave += new EventHandler(this.Btn_MouseLeave);
      this.btnOk.Anchor = AnchorStyles.Left;
      this.btnOk.BackColor = Color.Transparent;
      this.btnOk.BackgroundImage = (Image) Properties.Resources.新版确定按钮默认;
      this.btnOk.BackgroundImageDown = (Image) null;
      this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
      this.btnOk.BackgroundImageUp = (Image) null;
      this.btnOk.BottomLineColor = Color.FromArgb(204, 204, 204);
      this.btnOk.FontWeight = ButtonFontShape.Bold;
      this.btnOk.ForeColor = Color.White;
      this.btnOk.IsChecked = false;
      this.btnOk.IsShowBorderColor = Color.Transparent;
      this.btnOk.IsShowBottomLine = false;
      this.btnOk.Location = new Point(249, -1);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new Size(126, 62);
      this.btnOk.TabIndex = 8;
      this.btnOk.Tag = " ";
      this.btnOk.Text = "确定";
      this.btnOk.UseCustomBackColor = true;
      this.btnOk.UseCustomForeColor = true;
      this.btnOk.UseSelectable = true;
      this.btnOk.UseVisualStyleBackColor = false;
      this.btnOk.Click += new EventHandler(this.btnOk_Click);
      this.btnOk.MouseEnter += new EventHandler(this.Btn_PayMouseMove);
      this.btnOk.MouseLeave += new EventHandler(this.Btn_PayMouseLeave);
      this.newBackGroundPanel1.BackColor = Color.Transparent;
      this.newBackGroundPanel1.BackgroundImageLayout = ImageLayout.Stretch;
      this.newBackGroundPanel1.Controls.Add((System.Windows.Forms.Control) this.lbltitile);
      this.newBackGroundPanel1.Controls.Add((System.Windows.Forms.Control) this.moveFormLabel1);
      this.newBackGroundPanel1.Dock = DockStyle.Top;
      this.newBackGroundPanel1.Location = new Point(0, 0);
      this.newBackGroundPanel1.Name = "newBackGroundPanel1";
      this.newBackGroundPanel1.Size = new Size(469, 52);
      this.newBackGroundPanel1.TabIndex = 24;
      this.lbltitile.BackColor = Color.Transparent;
      this.lbltitile.BorderColor = Color.FromArgb(224, 224, 224);
      this.lbltitile.FontShape = LabelFontShape.Bold;
      this.lbltitile.ForeColor = Color.White;
      this.lbltitile.Location = new Point(15, 18);
      this.lbltitile.Name = "lbltitile";
      this.lbltitile.Size = new Size(147, 25);
      this.lbltitile.TabIndex = 13;
      this.lbltitile.Text = "支付宝";
      this.lbltitile.UseCustomBackColor = true;
      this.lbltitile.UseCustomForeColor = true;
      this.moveFormLabel1.BackColor = Color.Transparent;
      this.moveFormLabel1.Dock = DockStyle.Fill;
      this.moveFormLabel1.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.moveFormLabel1.ForeColor = Color.White;
      this.moveFormLabel1.Location = new Point(0, 0);
      this.moveFormLabel1.Name = "moveFormLabel1";
      this.moveFormLabel1.Size = new Size(469, 52);
      this.moveFormLabel1.TabIndex = 14;
      this.moveFormLabel1.TextAlign = ContentAlignment.MiddleLeft;
      this.btnSanPaymentCode.BackColor = Color.FromArgb(100, 0, 0, 0);
      this.btnSanPaymentCode.BackgroundImageDown = (Image) null;
      this.btnSanPaymentCode.BackgroundImageUp = (Image) null;
      this.btnSanPaymentCode.BottomLineColor = Color.FromArgb(204, 204, 204);
      this.btnSanPaymentCode.FontSize = ButtonFontSize.Medium;
      this.btnSanPaymentCode.FontWeight = ButtonFontShape.Bold;
      this.btnSanPaymentCode.ForeColor = Color.White;
      this.btnSanPaymentCode.IsChecked = false;
      this.btnSanPaymentCode.IsNewButton = true;
      this.btnSanPaymentCode.IsShowBorderColor = Color.Transparent;
      this.btnSanPaymentCode.IsShowBottomLine = false;
      this.btnSanPaymentCode.Location = new Point(164, 45);
      this.btnSanPaymentCode.Name = "btnSanPaymentCode";
      this.btnSanPaymentCode.Size = new Size(140, 39);
      this.btnSanPaymentCode.TabIndex = 152;
      this.btnSanPaymentCode.Text = "扫描付款码";
      this.btnSanPaymentCode.UseCustomBackColor = true;
      this.btnSanPaymentCode.UseCustomForeColor = true;
      this.btnSanPaymentCode.UseCustomMouseDownForeColor = true;
      this.btnSanPaymentCode.UseSelectable = true;
      this.btnSanPaymentCode.UseVisualStyleBackColor = false;
      this.btnSanPaymentCode.Visible = false;
      this.btnSanPaymentCode.Click += new EventHandler(this.btnSanPaymentCode_Click);
      this.btnShowPaymentCode.BackColor = Color.FromArgb(100, 0, 0, 0);
      this.btnShowPaymentCode.BackgroundImageDown = (Image) null;
      this.btnShowPaymentCode.BackgroundImageUp = (Image) null;
      this.btnShowPaymentCode.BottomLineColor = Color.FromArgb(204, 204, 204);
      this.btnShowPaymentCode.FontSize = ButtonFontSize.Medium;
      this.btnShowPaymentCode.FontWeight = ButtonFontShape.Bold;
      this.btnShowPaymentCode.ForeColor = Color.White;
      this.btnShowPaymentCode.IsChecked = false;
      this.btnShowPaymentCode.IsNewButton = true;
      this.btnShowPaymentCode.IsShowBorderColor = Color.Transparent;
      this.btnShowPaymentCode.IsShowBottomLine = false;
      this.btnShowPaymentCode.Location = new Point(306, 45);
      this.btnShowPaymentCode.Name = "btnShowPaymentCode";
      this.btnShowPaymentCode.Size = new Size(140, 39);
      this.btnShowPaymentCode.TabIndex = 153;
      this.btnShowPaymentCode.Text = "出示收款码";
      this.btnShowPaymentCode.UseCustomBackColor = true;
      this.btnShowPaymentCode.UseCustomForeColor = true;
      this.btnShowPaymentCode.UseCustomMouseDownForeColor = true;
      this.btnShowPaymentCode.UseSelectable = true;
      this.btnShowPaymentCode.UseVisualStyleBackColor = false;
      this.btnShowPaymentCode.Visible = false;
      this.btnShowPaymentCode.Click += new EventHandler(this.btnShowPaymentCode_Click);
      this.pnlShowPayCode.BackColor = Color.FromArgb(47, 57, 70);
      this.pnlShowPayCode.Controls.Add((System.Windows.Forms.Control) this.pbCode);
      this.pnlShowPayCode.Controls.Add((System.Windows.Forms.Control) this.labshowPaymentcode);
      this.pnlShowPayCode.HorizontalScrollbarBarColor = true;
      this.pnlShowPayCode.HorizontalScrollbarHighlightOnWheel = false;
      this.pnlShowPayCode.HorizontalScrollbarSize = 10;
      this.pnlShowPayCode.Location = new Point(391, 98);
      this.pnlShowPayCode.Name = "pnlShowPayCode";
      this.pnlShowPayCode.Size = new Size(422, 235);
      this.pnlShowPayCode.TabIndex = 121;
      this.pnlShowPayCode.UseCustomBackColor = true;
      this.pnlShowPayCode.VerticalScrollbarBarColor = true;
      this.pnlShowPayCode.VerticalScrollbarHighlightOnWheel = false;
      this.pnlShowPayCode.VerticalScrollbarSize = 10;
      this.pnlShowPayCode.Visible = false;
      this.pbCode.BackColor = Color.White;
      this.pbCode.Location = new Point(111, 25);
      this.pbCode.Name = "pbCode";
      this.pbCode.Padding = new Padding(2);
      this.pbCode.Size = new Size(205, 205);
      this.pbCode.TabIndex = 12;
      this.pbCode.Visible = false;
      this.labshowPaymentcode.AutoSize = false;
      this.labshowPaymentcode.BackColor = Color.Transparent;
      this.labshowPaymentcode.BorderColor = Color.FromArgb(212, 212, 212);
      this.labshowPaymentcode.FontShape = LabelFontShape.Bold;
      this.labshowPaymentcode.FontSize = LabelFontSize.Medium;
      this.labshowPaymentcode.ForeColor = Color.FromArgb(0, 192, 188);
      this.labshowPaymentcode.Location = new Point(48, 3);
      this.labshowPaymentcode.Name = "labshowPaymentcode";
      this.labshowPaymentcode.Size = new Size(210, 21);
      this.labshowPaymentcode.TabIndex = 10;
      this.labshowPaymentcode.Text = "正在获取二维码，请等待......";
      this.labshowPaymentcode.TextAlign = ContentAlignment.MiddleLeft;
      this.labshowPaymentcode.UseCustomBackColor = true;
      this.labshowPaymentcode.UseCustomForeColor = true;
      this.labshowPaymentcode.Visible = false;
      this.labshowPaymentcode.WrapToLine = true;
      this.btnSN.BackColor = Color.FromArgb(100, 0, 0, 0);
      this.btnSN.BackgroundImageDown = (Image) null;
      this.btnSN.BackgroundImageUp = (Image) null;
      this.btnSN.BottomLineColor = Color.FromArgb(204, 204, 204);
      this.btnSN.FontSize = ButtonFontSize.Medium;
      this.btnSN.FontWeight = ButtonFontShape.Bold;
      this.btnSN.ForeColor = Color.White;
      this.btnSN.IsChecked = false;
      this.btnSN.IsNewButton = true;
      this.btnSN.IsShowBorderColor = Color.Transparent;
      this.btnSN.IsShowBottomLine = false;
      this.btnSN.Location = new Point(22, 45);
      this.btnSN.Name = "btnSN";
      this.btnSN.Size = new Size(140, 39);
      this.btnSN.TabIndex = 154;
      this.btnSN.Text = "推单付款";
      this.btnSN.UseCustomBackColor = true;
      this.btnSN.UseCustomForeColor = true;
      this.btnSN.UseCustomMouseDownForeColor = true;
      this.btnSN.UseSelectable = true;
      this.btnSN.UseVisualStyleBackColor = false;
      this.btnSN.Visible = false;
      this.btnSN.Click += new EventHandler(this.btnSNPay_Click);
      this.pnlSN.BackColor = Color.FromArgb(47, 57, 70);
      this.pnlSN.Controls.Add((System.Windows.Forms.Control) this.lblSNPay);
      this.pnlSN.Controls.Add((System.Windows.Forms.Control) this.metroLabel5);
      this.pnlSN.Controls.Add((System.Windows.Forms.Control) this.lblSNTip);
      this.pnlSN.HorizontalScrollbarBarColor = true;
      this.pnlSN.HorizontalScrollbarHighlightOnWheel = false;
      this.pnlSN.HorizontalScrollbarSize = 10;
      this.pnlSN.Location = new Point(12, 101);
      this.pnlSN.Name = "pnlSN";
      this.pnlSN.Size = new Size(422, 235);
      this.pnlSN.TabIndex = 155;
      this.pnlSN.UseCustomBackColor = true;
      this.pnlSN.VerticalScrollbarBarColor = true;
      this.pnlSN.VerticalScrollbarHighlightOnWheel = false;
      this.pnlSN.VerticalScrollbarSize = 10;
      this.lblSNPay.BackColor = Color.Transparent;
      this.lblSNPay.BorderColor = Color.FromArgb(212, 212, 212);
      this.lblSNPay.FontShape = LabelFontShape.Bold;
      this.lblSNPay.FontSize = LabelFontSize.Medium;
      this.lblSNPay.ForeColor = Color.White;
      this.lblSNPay.Location = new Point(166, 76);
      this.lblSNPay.Name = "lblSNPay";
      this.lblSNPay.Size = new Size(232, 21);
      this.lblSNPay.TabIndex = 11;
      this.lblSNPay.TextAlign = ContentAlignment.MiddleCenter;
      this.lblSNPay.UseCustomBackColor = true;
      this.lblSNPay.UseCustomForeColor = true;
      this.metroLabel5.BackColor = Color.Transparent;
      this.metroLabel5.BorderColor = Color.FromArgb(212, 212, 212);
      this.metroLabel5.FontShape = LabelFontShape.Bold;
      this.metroLabel5.FontSize = LabelFontSize.Medium;
      this.metroLabel5.ForeColor = Color.White;
      this.metroLabel5.Location = new Point(18, 76);
      this.metroLabel5.Name = "metroLabel5";
      this.metroLabel5.Size = new Size(119, 21);
      this.metroLabel5.TabIndex = 12;
      this.metroLabel5.Text = "支付金额：";
      this.metroLabel5.UseCustomBackColor = true;
      this.metroLabel5.UseCustomForeColor = true;
      this.lblSNTip.BackColor = Color.Transparent;
      this.lblSNTip.BorderColor = Color.FromArgb(212, 212, 212);
      this.lblSNTip.FontShape = LabelFontShape.Bold;
      this.lblSNTip.FontSize = LabelFontSize.Medium;
      this.lblSNTip.ForeColor = Color.FromArgb(0, 192, 188);
      this.lblSNTip.Location = new Point(18, 107);
      this.lblSNTip.Name = "lblSNTip";
      this.lblSNTip.Size = new Size(386, 92);
      this.lblSNTip.TabIndex = 10;
      this.lblSNTip.Text = "请提醒顾客解锁手机触碰支付盒子，\r\n并等待支付结果";
      this.lblSNTip.TextAlign = ContentAlignment.MiddleLeft;
      this.lblSNTip.UseCustomBackColor = true;
      this.lblSNTip.UseCustomForeColor = true;
      this.lblSNTip.WrapToLine = true;
      this.timer1.Interval = 1000;
      this.timer1.Tick += new EventHandler(this.timer1_Tick);
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackgroundImage = (Image) Properties.Resources.新版系统弹窗背景图;
      this.BackgroundImageLayout = ImageLayout.Stretch;
      this.ClientSize = new Size(469, 406);
      this.Controls.Add((System.Windows.Forms.Control) this.pnlSN);
      this.Controls.Add((System.Windows.Forms.Control) this.btnSN);
      this.Controls.Add((System.Windows.Forms.Control) this.pnlShowPayCode);
      this.Controls.Add((System.Windows.Forms.Control) this.btnShowPaymentCode);
      this.Controls.Add((System.Windows.Forms.Control) this.btnSanPaymentCode);
      this.Controls.Add((System.Windows.Forms.Control) this.pnlScanPayCode);
      this.Controls.Add((System.Windows.Forms.Control) this.newBackGroundPanel3);
      this.Controls.Add((System.Windows.Forms.Control) this.newBackGroundPanel1);
      this.DoubleBuffered = true;
      this.FormBorderStyle = FormBorderStyle.None;
      this.KeyPreview = true;
      this.Name = nameof (NewPaymentInfoDialog);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = nameof (NewPaymentInfoDialog);
      this.Load += new EventHandler(this.NewPaymentInfoDialog_Load);
      this.Shown += new EventHandler(this.NewPaymentInfoDialog_Shown);
      this.KeyDown += new KeyEventHandler(this.NewPaymentInfoDialog_KeyDown);
      this.pnlScanPayCode.ResumeLayout(false);
      this.pnlScanPayCode.PerformLayout();
      this.newBackGroundPanel3.ResumeLayout(false);
      this.newBackGroundPanel1.ResumeLayout(false);
      this.pnlShowPayCode.ResumeLayout(false);
      this.pnlShowPayCode.PerformLayout();
      this.pnlSN.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
