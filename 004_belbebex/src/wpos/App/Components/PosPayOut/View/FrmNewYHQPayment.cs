/*
 * Redeems a coupon or card code against the current sale through one of four remote flows, chosen
 * by viewModel.OpenType, inside a small dialog. The OK handler reads the code from the
 * UCSelectCoupon control, disables OK and starts a worker thread running Pay, MZKPay, MYQPay or
 * DYQPay. Each worker calls PosApi, parses the JSON reply, and on success writes the amount, code
 * and trade identifiers into viewModel.PayInfo and sets DialogResult to OK. Control updates from
 * workers go through InvokeAndClose, or Invoke in DYQPay, and failures show a message in the
 * control's tip label. Several timeout paths set IsNeedRefund so the cancel handler can offer to
 * reverse a redemption, and closing the form aborts any worker still alive.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.pos.extension;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.Models;
using belbebex.wpos.App.Components.PosPayOut.UCControls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public class FrmNewYHQPayment : belbebex.pos.ui.Forms.BaseCornerDialog
    {
        /// <summary>
        /// One logger is shared by every instance. It records the form handle at construction and
        /// load, and the start and end of worker threads.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewYHQPayment));

        /// <summary>
        /// Every worker started by btnOk_Click is added to this list, and
        /// FrmNewYHQPayment_FormClosing aborts those still alive. Entries are never removed, so a
        /// retry in the same dialog adds another thread.
        /// </summary>
        private readonly List<Thread> _threads;

        /// <summary>
        /// This state is shared between the UI thread and the workers. It carries OpenType,
        /// CouponCode and CouponAmount in, and PayInfo, TradeNo, FixedAmount, IsPaying and
        /// IsNeedRefund out. The workers write it without locks.
        /// </summary>
        private readonly CouponViewModel viewModel;

        /// <summary>
        /// Becomes true when any PaymentFailedDeal call after a failed attempt returns true. Every
        /// assignment combines the new value with OR, so once it is true it stays true for the life
        /// of the dialog.
        /// </summary>
        public bool isAddPayInfo { get; private set; }

        /// <summary>
        /// Used here only to run PaymentFailedDeal on the transaction copy and the reply after a
        /// failed redemption.
        /// </summary>
        PosPayOutNewBC _posPayOutNewBc = new PosPayOutNewBC();

        /// <summary>
        /// Display-only mode. OK becomes a close button, cancel is hidden and disabled, and
        /// btnOk_Click closes the dialog without redeeming anything.
        /// </summary>
        private bool JustShow;

        /// <summary>
        /// The member id passed to LoadCoupons in display-only mode. Otherwise the current sale's
        /// VipID is used.
        /// </summary>
        private long VipID;

        /// <summary>
        /// Designer container, disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The single child control. It supplies the chosen code and amount, shows status text
        /// through LblTips, loads the coupon list, and hosts the ICTimer used for OpenType 1.
        /// </summary>
        private UCSelectCoupon ucSelectCoupon2;


        /// <summary>
        /// The fields are set before InitializeComponent, and SetCtrl runs after it, because
        /// SetCtrl reads JustShow and needs btnOK, btnCancel and ucSelectCoupon2 to exist. SetEvent
        /// then wires the load, closing, activation and button handlers.
        /// </summary>
        public FrmNewYHQPayment(CouponViewModel viewModel, bool justShow = false, long vipID = 0)
        {
            _threads = new List<Thread>();
            this.viewModel = viewModel;
            JustShow = justShow;
            VipID = vipID;
            InitializeComponent();
            // This is a static WinForms switch that turns on cross-thread checks for all controls
            // in the process. With it on, worker code has to reach controls through
            // InvokeAndClose, Invoke or SetBtn's self-marshalling.
            CheckForIllegalCrossThreadCalls = true;
            SetCtrl();
            SetEvent();
            // The handle is normally not created yet at this point, so the log usually shows 0.
            // The Load handler logs the real handle later.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        /// <summary>
        /// Wraps the cancel button's Enabled flag. The private setter is used only by SetBtn, after
        /// it has moved to the UI thread.
        /// </summary>
        public bool BtnCancelEnabled
        {
            get => btnCancel.Enabled;
            private set => btnCancel.Enabled = value;
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // In display-only mode OK acts as a close button and no code is read or checked.
                if (JustShow)
                {
                    Close();
                    return;
                }
                // The code is copied into the view model before CheckInput, because CheckInput and
                // every worker read viewModel.CouponCode rather than the control.
                viewModel.CouponCode = ucSelectCoupon2.GetCurrCouponCode();
                if (!CheckInput())
                {
                    return;
                }
                // OK stays disabled while the worker runs. Each worker re-enables it on its way
                // out, and the Enter key handler also checks btnOK.Enabled, so a second redemption
                // cannot start from the keyboard meanwhile.
                SetBtnOkEnabled(false);
                // OpenType selects the flow: 0 runs Pay, 1 runs MZKPay, 2 runs MYQPay and 3 runs
                // DYQPay. Any other value starts no thread and leaves OK disabled.
                switch (viewModel.OpenType)
                {
                    // Each case sets a progress tip before starting its worker, so the cashier
                    // sees feedback while the blocking remote call runs off the UI thread.
                    case 0:
                        ucSelectCoupon2.LblTips = "正在核销...";
                        Thread thread = new Thread(Pay)
                        {
                            IsBackground = true
                        };
                        _threads.Add(thread);
                        thread.Start();
                        break;
                    case 1:
                        ucSelectCoupon2.LblTips = "正在查询面值卡...";
                        Thread thread1 = new Thread(MZKPay)
                        {
                            IsBackground = true
                        };
                        _threads.Add(thread1);
                        thread1.Start();
                        break;
                    case 2:
                        ucSelectCoupon2.LblTips = "正在核销米雅券...";
                        Thread thread2 = new Thread(MYQPay)
                        {
                            IsBackground = true
                        };
                        _threads.Add(thread2);
                        thread2.Start();
                        break;
                    // This thread is created without setting IsBackground, so it runs as a
                    // foreground thread, unlike the other three.
                    case 3:
                        ucSelectCoupon2.LblTips = "正在核销抖音券...";
                        Thread thread3 = new Thread(DYQPay);
                        _threads.Add(thread3);
                        thread3.Start();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown on the UI thread while starting a worker are only logged here.
                // Exceptions inside a worker are handled by that worker's own catch, if it has
                // one.
                _log.Error("券核销确定按钮", ex);
            }
        }

        /// <summary>
        /// Fails only when the code is null or empty. The tip then asks for a scan or typed code
        /// when the control is in input mode, and for a selection when it is in list mode.
        /// </summary>
        private bool CheckInput()
        {
            if (string.IsNullOrEmpty(viewModel.CouponCode))
            {
                ucSelectCoupon2.LblTips = ucSelectCoupon2.ShowMode == ShowMode.Input ? "请扫描或输入券码!" : "请选择优惠券!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Redeems an ordinary coupon through useCardForCt. The remote call runs on this worker,
        /// and the reply is handled inside one UI-thread delegate.
        /// </summary>
        private void Pay()
        {
            _log.DebugFormat("Thread start: '{0}'", "Pay");
            // Re-entry guard: a second Pay, MYQPay or DYQPay that starts while IsPaying is set
            // returns at once. The flag is cleared by the final delegate below.
            if (viewModel.IsPaying)
            {
                return;
            }
            viewModel.IsPaying = true;
            // SetBtn can be called from this worker because it marshals itself to the UI thread
            // when InvokeRequired is true.
            SetBtn(false);
            if (!string.IsNullOrEmpty(viewModel.CouponCode))
            {
                // A deep copy is used so the transaction record gets its own code and amount
                // without changing viewModel.PayInfo. PayInfo is only updated after the remote
                // call succeeds.
                HistLsPayDetailEntityInfo histLsPayDetailEntityInfo = JsonUtil.DeepCopy(viewModel.PayInfo);
                histLsPayDetailEntityInfo.YHQCode = viewModel.CouponCode;
                histLsPayDetailEntityInfo.PayTotal = ucSelectCoupon2.GetCurrCouponAmount();
                // The transaction is recorded before the remote call, so a record exists even if
                // the call fails or times out. The last argument is true only when the sale has no
                // pay detail yet.
                CurrTransactionInfo.AddTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo), JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo), histLsPayDetailEntityInfo, CurrUserLogin.Mstep, CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count == 0);
                var message = "";
                // A blocking remote call on the worker thread. Its JSON string is parsed inside
                // the delegate, on the UI thread.
                string resultJson = PosApi.useCardForCt(viewModel.CouponCode, viewModel.CouponAmount);
                this.InvokeAndClose((ThreadStart)delegate
                {
                    var resultObj = JsonUtil.JsonToJObject(resultJson);
                    JObject data;
                    // Success means isSuccess converts to exactly the string "True". A JSON
                    // boolean true converts to that, while a missing key gives null and takes the
                    // failure branch.
                    if ("True".Equals((string)resultObj["isSuccess"]))
                    {
                        //卡券验证成功
                        _log.Debug("卡券核销成功");
                        viewModel.PayInfo.YHQCode = viewModel.CouponCode;
                        data = (JObject)resultObj["data"];
                        string cardType = (string)data?["cardType"]; // 使用 data?[""] 来安全访问
                        decimal couponAmount = 0;
                        // cardType "1" pays the card's face value. For example, faceValue "50"
                        // sets PayTotal to 50.
                        if (cardType == "1")
                        {
                            viewModel.PayInfo.YHQType = "1";
                            couponAmount = Convert.ToDecimal((string)data?["faceValue"]);
                        }
                        else if (cardType == "3")
                        {
                            // Only one discount-type coupon (YHQType "3") may be in effect per
                            // bill. If a paid one already exists, the card just redeemed is handed
                            // back through backupCard, and the outcome is only logged.
                            if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => p.PayType == "YHQ" && p.YHQType == "3"
                            && p.IsPay == 1).Count > 0)
                            {
                                //如果当前账单已经支付折扣券，该卡券需退回，不能使用
                                bool? HaveCardInfoReturn;
                                JObject data1 = JsonUtil.JsonToJObject(PosApi.backupCard(viewModel.CouponCode, out HaveCardInfoReturn));
                                if ("True".Equals((string)data1["isSuccess"]))
                                {
                                    _log.Debug("卡券回退成功，券号为：" + viewModel.CouponCode);
                                }
                                else
                                {
                                    _log.Debug("卡券回退失败，券号为：" + viewModel.CouponCode);
                                }
                                ucSelectCoupon2.LblTips = "检测到当前存在生效的折扣券，无法同时生效多张!";
                                // This return leaves only the UI delegate without setting
                                // DialogResult, so the dialog stays open. Pay then continues to
                                // the delegate below, which clears IsPaying and re-enables the
                                // buttons.
                                return;
                            }
                            viewModel.PayInfo.YHQType = "3";
                            string discount = (string)data?["discount"];
                            // The discount is read as a percentage kept by the customer. For
                            // example, a sale Total of 200 with discount "85" gives 200 × (100 −
                            // 85) / 100 = 30 as the coupon amount.
                            couponAmount = CurrUserLogin.CurrSaleTradeInfo.Total * ((100 - Convert.ToDecimal(discount)) / 100);
                        }
                        // Any cardType other than "1" or "3" leaves couponAmount at 0, yet the
                        // dialog still closes with OK.
                        viewModel.PayInfo.PayTotal = couponAmount;
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        _log.Debug("卡券核销失败");
                        var errorInfor = (string)resultObj["error"];
                        // message is still empty here, so this branch always runs. errorInfor
                        // becomes the reply's "message" and message becomes its "error". The tip
                        // shows the prefixed errorInfor when it is non-empty, and otherwise the
                        // error text.
                        if (string.IsNullOrEmpty(message))
                        {
                            errorInfor = (string)resultObj["message"];
                            message = (string)resultObj["error"];
                        }
                        ucSelectCoupon2.LblTips = string.IsNullOrEmpty(errorInfor) ? message : "失败原因:" + errorInfor;
                        // The OR keeps isAddPayInfo true once an earlier failure returned true
                        // from PaymentFailedDeal.
                        isAddPayInfo = isAddPayInfo || _posPayOutNewBc.PaymentFailedDeal(histLsPayDetailEntityInfo, resultObj);
                    }
                });
            }
            // Runs after the result delegate on every non-throwing path, including the
            // duplicate-discount return. It releases IsPaying and re-enables both buttons.
            this.InvokeAndClose((ThreadStart)delegate
            {
                viewModel.IsPaying = false;
                SetBtn(value: true);
                SetBtnOkEnabled(value: true);
            });
            _log.DebugFormat("Thread end: '{0}'", "Pay");
        }

        /// <summary>
        /// Pays from a stored-value card. It first queries the balance, then either pays the full
        /// CouponAmount or offers a partial payment. Unlike the other workers, it neither checks
        /// nor sets IsPaying.
        /// </summary>
        private void MZKPay()
        {
            _log.DebugFormat("Thread start: '{0}'", "MZKPay");
            try
            {
                string message = "";
                // The balance query runs on this worker. A failed query takes the last else branch
                // and only shows a tip.
                var resultObj1 = JsonUtil.JsonToJObject(PosApi.DenominationCardQuery(viewModel.CouponCode));
                if ("True".Equals((string)resultObj1["isSuccess"]))
                {
                    //卡券验证成功
                    JObject data = (JObject)resultObj1["data"];
                    // The spendable balance is storeAmount minus deposit. For example, 100 stored
                    // with a deposit of 20 leaves 80 to spend. The payment branches below
                    // recompute this difference rather than storing it.
                    decimal allMoney = Convert.ToDecimal((string)data?["storeAmount"]);
                    decimal djMoney = Convert.ToDecimal((string)data?["deposit"]);
                    // A spendable balance of zero or less skips payment entirely and asks for
                    // another card.
                    if (allMoney - djMoney > 0)
                    {
                        // The trade number is the sale number followed by the current time as
                        // HHmmss. For example, sale "L001" at 14:05:09 gives "L001140509".
                        // PosCalculate.timestr is overwritten in passing, and TradeNo later serves
                        // as the refund key in btnCancel_Click.
                        PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
                        viewModel.TradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + PosCalculate.timestr;
                        // Full payment is possible. For example, a CouponAmount of 50 against a
                        // spendable 80 fixes the amount at 50 and leaves an OldBalance of 30.
                        if (viewModel.CouponAmount <= allMoney - djMoney)
                        {
                            // FixedAmount holds the amount actually charged. btnCancel_Click sends
                            // it as the refund amount.
                            viewModel.FixedAmount = viewModel.CouponAmount;
                            HistLsPayDetailEntityInfo histLsPayDetailEntityInfo = JsonUtil.DeepCopy(viewModel.PayInfo);
                            histLsPayDetailEntityInfo.YHQCode = viewModel.CouponCode;
                            histLsPayDetailEntityInfo.OutTradeNo = viewModel.TradeNo;
                            histLsPayDetailEntityInfo.PayTotal = viewModel.CouponAmount;
                            histLsPayDetailEntityInfo.OldBalance = allMoney - djMoney - viewModel.CouponAmount;
                            CurrTransactionInfo.AddTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo), JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo), histLsPayDetailEntityInfo, CurrUserLogin.Mstep, CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count == 0);
                            // The last argument is 0 here, while the refund call in
                            // btnCancel_Click passes 1.
                            string resultJson = PosApi.DenominationCardVerificationpay(viewModel.CouponCode, viewModel.PayInfo.id.ToString(), viewModel.CouponAmount.ToString(), viewModel.TradeNo, 0);
                            // IsNeedRefund is cleared before the reply is read. Only the timeout
                            // branch sets it again, which enables the refund offer on cancel.
                            viewModel.IsNeedRefund = false;
                            JObject resultObj = JsonUtil.JsonToJObject(resultJson);
                            if ("True".Equals((string)resultObj["isSuccess"]))
                            {
                                viewModel.PayInfo.YHQCode = viewModel.CouponCode;
                                viewModel.PayInfo.OutTradeNo = viewModel.TradeNo;
                                viewModel.PayInfo.PayTotal = viewModel.CouponAmount;
                                viewModel.PayInfo.OldBalance = allMoney - djMoney - viewModel.CouponAmount;
                                // Closed on the UI thread: closing from this worker aborts it inside FormClosing under Mono, and the dialog stays open.
                                this.InvokeAndClose((ThreadStart)delegate { DialogResult = DialogResult.OK; });
                            }
                            else if (!string.IsNullOrEmpty((string)resultObj["Message"])) //超时
                            {
                                viewModel.IsNeedRefund = true;
                                // The error text falls back in order: "message", then "error",
                                // then "Message" plus a retry hint. The same chain is repeated in
                                // every failure branch of this file.
                                var errorinfor = (string)resultObj["message"];
                                if (string.IsNullOrEmpty(errorinfor))
                                {
                                    errorinfor = (string)resultObj["error"];
                                }
                                if (string.IsNullOrEmpty(errorinfor))
                                {
                                    errorinfor = (string)resultObj["Message"] + "付款失败，请取消重新支付";
                                }
                                // The query uses the same code and TradeNo as the payment. A
                                // success here means the timed-out payment went through, so the
                                // dialog closes with OK just as on direct success.
                                resultJson = PosApi.
                                DenominationCardVerificationquery(viewModel.CouponCode, viewModel.TradeNo);
                                resultObj = JsonUtil.JsonToJObject(resultJson);
                                if ("True".Equals((string)resultObj["isSuccess"]))
                                {
                                    viewModel.PayInfo.YHQCode = viewModel.CouponCode;
                                    viewModel.PayInfo.OutTradeNo = viewModel.TradeNo;
                                    viewModel.PayInfo.PayTotal = viewModel.CouponAmount;
                                    viewModel.PayInfo.OldBalance = allMoney - djMoney - viewModel.CouponAmount;
                                    this.InvokeAndClose((ThreadStart)delegate { DialogResult = DialogResult.OK; });
                                }
                                else
                                {
                                    var errorInforStr = (string)resultObj["message"];
                                    if (string.IsNullOrEmpty(errorInforStr))
                                    {
                                        errorInforStr = (string)resultObj["error"];
                                    }
                                    if (string.IsNullOrEmpty(errorInforStr))
                                    {
                                        errorInforStr = (string)resultObj["Message"] + "付款失败，请取消重新支付。";
                                    }
                                    // Only the text from the payment reply, errorinfor, reaches
                                    // the tip here. errorInforStr, built from the query reply, is
                                    // not shown in this branch.
                                    this.InvokeAndClose((ThreadStart)delegate
                                    {
                                        ucSelectCoupon2.LblTips = errorinfor;
                                    });
                                    // When PaymentFailedDeal returns true, IsNeedRefund is cleared
                                    // again, so cancelling no longer offers the card refund.
                                    bool temp = _posPayOutNewBc.PaymentFailedDeal(histLsPayDetailEntityInfo, resultObj);
                                    if (temp)
                                    {
                                        viewModel.IsNeedRefund = false;
                                    }
                                    isAddPayInfo |= temp;
                                }
                            }
                            else //未超时
                            {
                                var errorinfor = (string)resultObj["message"];
                                if (string.IsNullOrEmpty(errorinfor))
                                {
                                    errorinfor = (string)resultObj["error"];
                                }
                                if (string.IsNullOrEmpty(errorinfor))
                                {
                                    errorinfor = (string)resultObj["Message"] + "付款失败，请取消重新支付。";
                                }
                                this.InvokeAndClose((ThreadStart)delegate
                                {
                                    ucSelectCoupon2.LblTips = errorinfor;
                                });
                                bool temp = _posPayOutNewBc.PaymentFailedDeal(histLsPayDetailEntityInfo, resultObj);
                                if (temp)
                                {
                                    viewModel.IsNeedRefund = false;
                                }
                                isAddPayInfo |= temp;
                            }
                        }
                        else
                        {
                            // Insufficient balance. The prompt, the partial payment and its remote
                            // calls all run inside this UI-thread delegate, so the form is busy
                            // until they return.
                            this.InvokeAndClose((ThreadStart)delegate
                            {
                                string retmsg;
                                DialogResult dr;
                                // In normal mode the cashier may pay the spendable part. In
                                // quick-pay mode the message is only informational and the outcome
                                // is forced to Cancel.
                                if (!viewModel.IsQuickPay)
                                {
                                    retmsg = "卡中余额不足，应支付" + viewModel.CouponAmount.ToString() + "元，卡中余额可支付" + (allMoney - djMoney).ToString() + "元,是否使用卡中余额支付该账单部分金额？";
                                    FrmNewConfirmDialog frmcom = new FrmNewConfirmDialog(true, true, false);
                                    frmcom.SetInit(retmsg, "提示", "确定", "取消", true, false, false, false, 10);
                                    dr = frmcom.ShowDialog(this);
                                    frmcom.Dispose();
                                }
                                else
                                {
                                    retmsg = "卡中余额不足，应支付" + viewModel.CouponAmount.ToString() + "元，卡中余额可支付" + (allMoney - djMoney).ToString() + "元";
                                    FrmNewConfirmDialog frmcom = new FrmNewConfirmDialog(true, true, false);
                                    frmcom.SetInit(retmsg, false, false);
                                    frmcom.ShowDialog(this);
                                    frmcom.Dispose();
                                    dr = System.Windows.Forms.DialogResult.Cancel;
                                }
                                // Partial payment. For example, a CouponAmount of 120 against a
                                // spendable 80 fixes the amount at 80, pays 80 and records an
                                // OldBalance of 0, leaving 40 for other tenders.
                                if (DialogResult.OK == dr)
                                {
                                    viewModel.FixedAmount = allMoney - djMoney;
                                    HistLsPayDetailEntityInfo histLsPayDetailEntityInfo = JsonUtil.DeepCopy(viewModel.PayInfo);
                                    histLsPayDetailEntityInfo.YHQCode = viewModel.CouponCode;
                                    histLsPayDetailEntityInfo.OutTradeNo = viewModel.TradeNo;
                                    histLsPayDetailEntityInfo.PayTotal = allMoney - djMoney;
                                    histLsPayDetailEntityInfo.OldBalance = 0;
                                    // A new transaction copy is recorded with the partial amount.
                                    // It replaces, within this branch, the copy built for the
                                    // full-amount path.
                                    CurrTransactionInfo.AddTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo), JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo), histLsPayDetailEntityInfo, CurrUserLogin.Mstep, CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count == 0);
                                    string resultJson = PosApi.DenominationCardVerificationpay(viewModel.CouponCode, viewModel.PayInfo.id.ToString(), (allMoney - djMoney).ToString(), viewModel.TradeNo, 0);
                                    viewModel.IsNeedRefund = false;
                                    JObject resultObj = JsonUtil.JsonToJObject(resultJson);
                                    if ("True".Equals((string)resultObj["isSuccess"]))
                                    {
                                        viewModel.PayInfo.PayTotal = allMoney - djMoney;
                                        viewModel.PayInfo.YHQCode = viewModel.CouponCode;
                                        viewModel.PayInfo.OutTradeNo = viewModel.TradeNo;
                                        viewModel.PayInfo.OldBalance = 0;
                                        // This code already runs on the UI thread, so DialogResult
                                        // is set directly.
                                        DialogResult = DialogResult.OK;
                                    }
                                    else if (!string.IsNullOrEmpty((string)resultObj["Message"]))//超时
                                    {
                                        viewModel.IsNeedRefund = true;
                                        var errorinfor = (string)resultObj["message"];
                                        if (string.IsNullOrEmpty(errorinfor))
                                        {
                                            errorinfor = (string)resultObj["error"];
                                        }
                                        if (string.IsNullOrEmpty(errorinfor))
                                        {
                                            errorinfor = (string)resultObj["Message"] + "付款失败，请取消重新支付。";
                                        }
                                        resultJson = PosApi.
                                        DenominationCardVerificationquery(viewModel.CouponCode, viewModel.TradeNo);
                                        resultObj = JsonUtil.JsonToJObject(resultJson);
                                        if ("True".Equals((string)resultObj["isSuccess"]))
                                        {
                                            viewModel.PayInfo.PayTotal = allMoney - djMoney;
                                            viewModel.PayInfo.YHQCode = viewModel.CouponCode;
                                            viewModel.PayInfo.OutTradeNo = viewModel.TradeNo;
                                            viewModel.PayInfo.OldBalance = 0;
                                            DialogResult = DialogResult.OK;
                                        }
                                        else
                                        {
                                            var errorInforStr = (string)resultObj["message"];
                                            if (string.IsNullOrEmpty(errorInforStr))
                                            {
                                                errorInforStr = (string)resultObj["error"];
                                            }
                                            if (string.IsNullOrEmpty(errorInforStr))
                                            {
                                                errorInforStr = (string)resultObj["Message"] + "付款失败，请取消重新支付。";
                                            }
                                            // Here the tip joins the payment reply's text with the
                                            // query reply's text.
                                            ucSelectCoupon2.LblTips = errorinfor + errorInforStr;
                                            bool temp = _posPayOutNewBc.PaymentFailedDeal(histLsPayDetailEntityInfo, resultObj);
                                            if (temp)
                                            {
                                                viewModel.IsNeedRefund = false;
                                            }
                                            isAddPayInfo |= temp;
                                        }
                                    }
                                    else //未超时
                                    {
                                        var errorinfor = (string)resultObj["message"];
                                        if (string.IsNullOrEmpty(errorinfor))
                                        {
                                            errorinfor = (string)resultObj["error"];
                                        }
                                        if (string.IsNullOrEmpty(errorinfor))
                                        {
                                            errorinfor = (string)resultObj["Message"] + "付款失败，请取消重新支付。";
                                        }
                                        ucSelectCoupon2.LblTips = errorinfor;
                                        bool temp = _posPayOutNewBc.PaymentFailedDeal(histLsPayDetailEntityInfo, resultObj);
                                        if (temp)
                                        {
                                            viewModel.IsNeedRefund = false;
                                        }
                                        isAddPayInfo |= temp;
                                    }
                                }
                                else
                                {
                                    // Declining the partial payment, or any quick-pay shortfall,
                                    // closes the dialog with Cancel.
                                    DialogResult = DialogResult.Cancel;
                                }
                            });
                        }
                    }
                    else
                    {
                        // A zero or negative spendable balance only shows a tip and re-enables OK.
                        // The dialog stays open for another card.
                        this.InvokeAndClose((ThreadStart)delegate
                        {
                            ucSelectCoupon2.LblTips = "卡中余额为0，请换卡支付!";
                            SetBtnOkEnabled(value: true);
                        });
                    }
                }
                else
                {
                    var errorInfor = (string)resultObj1["error"];
                    // message starts empty, so this branch always runs. It uses the same message
                    // and error swap as in Pay, and both texts are logged.
                    if (string.IsNullOrEmpty(message))
                    {
                        errorInfor = (string)resultObj1["message"];
                        message = (string)resultObj1["error"];
                    }
                    _log.Debug("面值卡查询失败：" + errorInfor + message);
                    this.InvokeAndClose((ThreadStart)delegate
                    {
                        ucSelectCoupon2.LblTips = string.IsNullOrEmpty(errorInfor) ? message : "失败原因:" + errorInfor;
                    });
                }
                // OK is re-enabled after every non-throwing path, including those that already set
                // DialogResult to close the dialog.
                this.InvokeAndClose((ThreadStart)delegate
                {
                    SetBtnOkEnabled(true);
                });
            }
            catch (Exception ex)
            {
                // An exception is only logged here.
                _log.Error("面值卡核销确定按钮", ex);
            }
            _log.DebugFormat("Thread end: '{0}'", "MZKPay");
        }

        /// <summary>
        /// Redeems a MYQ voucher. It sends the sale's goods list with the amount, and converts all
        /// money values to and from hundredths.
        /// </summary>
        private void MYQPay()
        {
            _log.DebugFormat("Thread start: '{0}'", "MYQPay");
            try
            {
                if (viewModel.IsPaying)
                {
                    return;
                }
                viewModel.IsPaying = true;
                SetBtn(false);
                // TradeNo is built as sale number plus HHmmss, as in MZKPay. The timeout query and
                // the OpenType 2 refund both use it.
                PosCalculate.timestr = DateTime.Now.ToString("HHmmss");

                viewModel.TradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + PosCalculate.timestr;

                #region 拼接米雅商品信息
                viewModel.MiYaList.Clear();
                foreach (RetailProdInfo item in CurrUserLogin.CurrRetailProdInfo)
                {
                    // Deleted lines are left out of the goods list.
                    if (item.IsDel == true)
                    {
                        continue;
                    }
                    GoodsMsgMiYa msgMiYa = new GoodsMsgMiYa();
                    // Package-retail lines are skipped too. The GoodsMsgMiYa built just above is
                    // discarded for them.
                    if (item.IsPackageRetail == true)
                    {
                        continue;
                    }
                    else
                    {
                        // For package items the barcode comes from the first package whose id
                        // equals the line's GoodsId. When no package matches, or its barcode is
                        // empty, the barcode is sent as an empty string.
                        if (item.IsPackage == true)
                        {
                            List<belbebex.pos.model.cashierdb.table.Package> package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll((belbebex.pos.model.cashierdb.table.Package v) => v.id == item.GoodsId);
                            if (package.Count > 0)
                            {
                                msgMiYa.goodsNo = string.IsNullOrEmpty(package[0].barCode) ? "" : package[0].barCode;
                            }
                            else
                            {
                                msgMiYa.goodsNo = "";
                            }
                        }
                        else
                        {
                            msgMiYa.goodsNo = string.IsNullOrEmpty(item.BarCode) ? "" : item.BarCode;
                        }
                    }
                    msgMiYa.goodsName = item.GoodsName;
                    // Prices are sent in hundredths. For example, 12.5 becomes "1250", and 12.345
                    // becomes "1234.5" because the format keeps up to two decimals.
                    msgMiYa.price = (item.SalePriceActual * 100).ToString("0.##");
                    msgMiYa.quantity = item.Quantity.ToString();
                    // MiYaList is cleared before this loop, so a retry in the same dialog sends the
                    // goods once.
                    viewModel.MiYaList.Add(msgMiYa);
                }
                #endregion

                var goodsInfo = JsonUtil.ObjectToJson(viewModel.MiYaList, "yyyy-MM-dd HH:mm:ss");

                // The amount is sent in hundredths as well. For example, a CouponAmount of 30
                // becomes "3000".
                string resultJson = PosApi.MiyaVoucherVerificationpay(viewModel.CouponCode, Convert.ToDecimal(viewModel.CouponAmount * 100).ToString("0.##"), viewModel.TradeNo, goodsInfo);

                JObject resultObj = JsonUtil.JsonToJObject(resultJson);
                if ("True".Equals((string)resultObj["isSuccess"]))
                {
                    //卡券验证成功
                    JObject data = (JObject)resultObj["data"];
                    // discountAmt comes back in hundredths. For example, "2550" becomes a PayTotal
                    // of 25.5.
                    viewModel.PayInfo.PayTotal = Convert.ToDecimal((string)data?["discountAmt"]) / 100;
                    viewModel.PayInfo.YHQCode = viewModel.CouponCode;
                    viewModel.PayInfo.OutTradeNo = viewModel.TradeNo;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // A non-empty capital-M "Message" marks an unknown outcome. IsNeedRefund is
                    // set and a query by sale number and TradeNo is tried. If that query also
                    // fails, IsNeedRefund stays set, so cancel offers the refund for OpenType 2.
                    if (!string.IsNullOrEmpty((string)resultObj["Message"]))//超时
                    {
                        viewModel.IsNeedRefund = true;
                        var errorInfor = (string)resultObj["message"];
                        if (string.IsNullOrEmpty(errorInfor))
                        {
                            errorInfor = (string)resultObj["error"];
                        }
                        if (string.IsNullOrEmpty(errorInfor))
                        {
                            errorInfor = (string)resultObj["Message"] + "核销失败，请取消重新核销。";
                        }
                        resultJson = PosApi.
                        MiyaVoucherVerificationquery(CurrUserLogin.CurrSaleTradeInfo.LsNo, viewModel.TradeNo);
                        resultObj = JsonUtil.JsonToJObject(resultJson);
                        if ("True".Equals((string)resultObj["isSuccess"]))
                        {
                            JObject data = (JObject)resultObj["data"];
                            viewModel.PayInfo.PayTotal = Convert.ToDecimal((string)data?["discountAmt"]) / 100;
                            viewModel.PayInfo.YHQCode = viewModel.CouponCode;
                            viewModel.PayInfo.OutTradeNo = viewModel.TradeNo;
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            //未知的超时情况需要关告知用户，通知需要客服处理
                            var errorInforStr = (string)resultObj["message"];
                            if (string.IsNullOrEmpty(errorInforStr))
                            {
                                errorInforStr = (string)resultObj["error"];
                            }
                            if (string.IsNullOrEmpty(errorInforStr))
                            {
                                errorInforStr = (string)resultObj["Message"] + "核销失败，请取消重新支付。";
                            }
                            this.InvokeAndClose((ThreadStart)delegate
                            {
                                // The tip shows the redeem reply's text followed by the query
                                // reply's text.
                                ucSelectCoupon2.LblTips = errorInfor + errorInforStr;
                            });
                        }
                    }
                    else //未超时
                    {
                        var errorInforStr = (string)resultObj["message"];
                        if (string.IsNullOrEmpty(errorInforStr))
                        {
                            errorInforStr = (string)resultObj["error"];
                        }
                        if (string.IsNullOrEmpty(errorInforStr))
                        {
                            errorInforStr = (string)resultObj["Message"] + "核销失败，请取消重新支付。";
                        }
                        this.InvokeAndClose((ThreadStart)delegate
                        {
                            ucSelectCoupon2.LblTips = errorInforStr;
                        });
                    }
                }
                // This is reached on every path that does not throw. On an exception the catch
                // below clears IsPaying and re-enables the buttons.
                viewModel.IsPaying = false;
                this.InvokeAndClose((ThreadStart)delegate
                {
                    SetBtn(true);
                    SetBtnOkEnabled(true);
                });
            }
            catch (Exception ex)
            {
                _log.Error("米雅券核销确定按钮", ex);
                // The catch also clears IsPaying and re-enables both buttons, so the cashier can
                // retry after an unexpected error.
                viewModel.IsPaying = false;
                this.InvokeAndClose((ThreadStart)delegate
                {
                    SetBtn(true);
                    SetBtnOkEnabled(true);
                });
            }
            _log.DebugFormat("Thread end: '{0}'", "MYQPay");
        }

        /// <summary>
        /// Redeems a short-video platform voucher in two remote steps: a prepare step that returns
        /// an order id and certificates, then a check step that returns verify records. No thread
        /// start or end is logged here.
        /// </summary>
        private void DYQPay()
        {
            try
            {
                if (viewModel.IsPaying)
                {
                    return;
                }
                // IsPaying is set on this worker. It is cleared at the end of the Invoke delegate,
                // or in the catch.
                viewModel.IsPaying = true;
                SetBtn(false);
                PosCalculate.timestr = DateTime.Now.ToString("HHmmss");

                var code = viewModel.CouponCode.ToLower().Contains("https://") ? "" : viewModel.CouponCode;
                var encryptedData = viewModel.CouponCode.ToLower().Contains("https://") ? viewModel.CouponCode : "";

                // The whole verification, remote calls included, runs on the UI thread inside
                // Invoke, and this worker blocks until it finishes. That is why the delegate can
                // write LblTips and DialogResult directly.
                this.Invoke(new ThreadStart(() =>
                {
                    if (!string.IsNullOrEmpty(encryptedData) && encryptedData.Substring(0, 5) == "HTTPS")
                    {
                        var charArray = encryptedData.ToCharArray();
                        var newqrcode = string.Empty;
                        foreach (var letter in charArray)
                        {
                            if ((letter >= 'a') && (letter <= 'z'))
                            {
                                char upperCase = (char)(letter - 32);
                                newqrcode += upperCase.ToString();
                            }
                            else if ((letter >= 'A') && (letter <= 'Z'))
                            {
                                char upperCase = (char)(letter + 32);
                                newqrcode += upperCase.ToString();
                            }
                            else
                            {
                                newqrcode += letter.ToString();
                            }
                        }
                        encryptedData = newqrcode;
                    }
                    //开始验券
                    string resultJson = PosApi.TiktokPrepareCoupon(code, encryptedData);
                    JObject resultObj = JsonUtil.JsonToJObject(resultJson);
                    if ("True".Equals((string)resultObj["isSuccess"]))
                    {
                        //获取验券规则
                        JObject data = (JObject)((JObject)(resultObj["data"]))["data"];
                        if (data["error_code"].Obj2Int(1) == 0)//抖音验券成功
                        {
                            //获取验券信息和团购券价值
                            string requst_order_id = (string)data["order_id"];
                            JArray certificates = (JArray)data["certificates"];
                            if (certificates != null && certificates.Count > 0)
                            {
                                // Only the first certificate is used. Its encrypted code replaces
                                // the scanned value for the check step and for any later status
                                // query.
                                encryptedData = (string)certificates[0]["encrypted_code"];
                                var CouponAmount = certificates[0]["amount"]["list_market_amount"].Obj2Decimal(0m);

                                string resultCheckCouponJson = PosApi.TiktokCheckCoupon(encryptedData, requst_order_id);
                                resultObj = JsonUtil.JsonToJObject(resultCheckCouponJson);

                                if ("True".Equals((string)resultObj["isSuccess"]))
                                {
                                    data = (JObject)((JObject)(resultObj["data"]))["data"];
                                    if (data["error_code"].Obj2Int(1) == 0)//券状态接口成功
                                    {
                                        JArray verify_results = (JArray)data["verify_results"];
                                        // An empty verify_results leaves the dialog open without a
                                        // tip. The buttons are still re-enabled at the end of the
                                        // delegate.
                                        if (verify_results != null && verify_results.Count > 0)
                                        {
                                            // For example, a list_market_amount of 990 gives a
                                            // PayTotal of 9.9.
                                            viewModel.PayInfo.PayTotal = CouponAmount / 100;
                                            viewModel.PayInfo.YHQCode = viewModel.CouponCode;
                                            viewModel.PayInfo.OutTradeNo = requst_order_id;
                                            // verify_id and certificate_id are stored in
                                            // belbebexChannel and belbebexChannelCode.
                                            // btnCancel_Click passes these two values to
                                            // TiktokCancleCoupon to reverse the redemption.
                                            viewModel.PayInfo.belbebexChannel = (string)verify_results[0]["verify_id"];
                                            viewModel.PayInfo.belbebexChannelCode = (string)verify_results[0]["certificate_id"];
                                            DialogResult = DialogResult.OK;
                                        }
                                    }
                                    else
                                    {
                                        ucSelectCoupon2.LblTips = (string)data["description"];
                                    }
                                }
                                else
                                {
                                    //验券验券超时
                                    if (!string.IsNullOrEmpty((string)resultObj["Message"]))//超时
                                    {
                                        viewModel.IsNeedRefund = true;
                                        var errorInfor = (string)resultObj["message"];
                                        if (string.IsNullOrEmpty(errorInfor))
                                        {
                                            errorInfor = (string)resultObj["error"];
                                        }
                                        if (string.IsNullOrEmpty(errorInfor))
                                        {
                                            errorInfor = (string)resultObj["Message"] + "核销失败，请取消重新核销。";
                                        }
                                        resultJson = PosApi.TiktokGetCouponStatus(encryptedData);
                                        resultObj = JsonUtil.JsonToJObject(resultJson);
                                        //如果查询验券状态也超时，提示前台报错
                                        if ("True".Equals((string)resultObj["isSuccess"]))
                                        {
                                            data = (JObject)((JObject)(resultObj["data"]))["data"];
                                            //查询成功且验券状态码为0
                                            if (data["error_code"].Obj2Int(1) == 0)
                                            {
                                                // The status reply keeps its records under
                                                // certificate.verify_records, not verify_results.
                                                // The first record supplies the same two identifiers
                                                // as in direct success.
                                                JArray verify_results = (JArray)data["certificate"]["verify_records"];
                                                if (verify_results != null && verify_results.Count > 0)
                                                {
                                                    viewModel.PayInfo.PayTotal = CouponAmount / 100;
                                                    viewModel.PayInfo.YHQCode = viewModel.CouponCode;
                                                    viewModel.PayInfo.OutTradeNo = requst_order_id;
                                                    viewModel.PayInfo.belbebexChannel = (string)verify_results[0]["verify_id"];
                                                    viewModel.PayInfo.belbebexChannelCode = (string)verify_results[0]["certificate_id"];
                                                    DialogResult = DialogResult.OK;
                                                }
                                            }
                                            else
                                            {
                                                ucSelectCoupon2.LblTips = (string)data["description"];
                                            }
                                        }
                                        else
                                        {
                                            var errorInforStr = (string)resultObj["message"];
                                            if (string.IsNullOrEmpty(errorInforStr))
                                            {
                                                errorInforStr = (string)resultObj["error"];
                                            }
                                            if (string.IsNullOrEmpty(errorInforStr))
                                            {
                                                errorInforStr = (string)resultObj["Message"] + "核销失败，请取消重新支付。";
                                            }
                                            ucSelectCoupon2.LblTips = errorInfor + errorInforStr;
                                        }
                                    }
                                    else //未超时
                                    {
                                        var errorInforStr = (string)resultObj["message"];
                                        if (string.IsNullOrEmpty(errorInforStr))
                                        {
                                            errorInforStr = (string)resultObj["error"];
                                        }
                                        if (string.IsNullOrEmpty(errorInforStr))
                                        {
                                            errorInforStr = (string)resultObj["Message"] + "核销失败，请取消重新支付。";
                                        }
                                        ucSelectCoupon2.LblTips = errorInforStr;
                                    }
                                }
                            }
                            else
                            {
                                // The prepare step succeeded but returned no certificates.
                                ucSelectCoupon2.LblTips = "无可用团购券,请重试！";
                            }
                        }
                        else
                        {
                            ucSelectCoupon2.LblTips = (string)data["description"];
                        }
                    }
                    else
                    {
                        // The prepare step failed. In the timeout branch IsNeedRefund is set and
                        // errorInfor is built, but the tip label is not updated there.
                        if (!string.IsNullOrEmpty((string)resultObj["Message"]))//超时
                        {
                            viewModel.IsNeedRefund = true;
                            var errorInfor = (string)resultObj["message"];
                            if (string.IsNullOrEmpty(errorInfor))
                            {
                                errorInfor = (string)resultObj["error"];
                            }
                            if (string.IsNullOrEmpty(errorInfor))
                            {
                                errorInfor = (string)resultObj["Message"] + "验券失败，请取消重新验券。";
                            }
                        }
                        else //未超时
                        {
                            var errorInforStr = (string)resultObj["message"];
                            if (string.IsNullOrEmpty(errorInforStr))
                            {
                                errorInforStr = (string)resultObj["error"];
                            }
                            if (string.IsNullOrEmpty(errorInforStr))
                            {
                                errorInforStr = (string)resultObj["Message"] + "验券失败，请取消重新验券。";
                            }
                            ucSelectCoupon2.LblTips = errorInforStr;
                        }
                    }

                    // IsPaying is cleared here for the short-video path. It is reached on every
                    // branch inside the delegate. When an exception escapes, the catch below
                    // clears it.
                    viewModel.IsPaying = false;
                    // Runs after every branch that finishes inside the Invoke delegate. This code
                    // is already on the UI thread, so the buttons are set directly.
                    SetBtn(true);
                    SetBtnOkEnabled(true);
                }));

            }
            catch (Exception ex)
            {
                _log.Error("抖音券核销确定按钮", ex);
                viewModel.IsPaying = false;
                // If an exception escapes the delegate, Invoke rethrows it on this worker, and
                // this catch restores the flags and the buttons.
                this.InvokeAndClose((ThreadStart)delegate
                {
                    SetBtn(true);
                    SetBtnOkEnabled(true);
                });
            }
        }

        private void SetCtrl()
        {
            // Display-only mode relabels OK as a close button, and hides and disables cancel,
            // before the form is shown.
            btnOK.BtnText = JustShow ? "关闭" : "确定";
            btnCancel.Enabled = btnCancel.Visible = !JustShow;
            ucSelectCoupon2.JustShow = JustShow;
        }


        private void SetBtn(bool value)
        {
            // Lets workers call SetBtn directly: off the UI thread it re-invokes itself through
            // the SetBtnVisible delegate with the same value, then returns.
            if (InvokeRequired)
            {
                this.InvokeAndClose(new SetBtnVisible(SetBtn), value);
                return;
            }
            BtnCancelEnabled = value;
        }

        /// <summary>
        /// Delegate type used only by SetBtn to marshal itself to the UI thread.
        /// </summary>
        private delegate void SetBtnVisible(bool value);

        private void FrmNewYHQPayment_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts as OK only while OK is enabled. This stops a second worker from starting
            // while one is still running.
            if (e.KeyCode == Keys.Return && btnOK.Enabled)
            {
                btnOk_Click(null, EventArgs.Empty);
            }
        }

        private void FrmNewYHQPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Aborts every worker that is still running when the form closes, whether it closes
            // through DialogResult or by the user.
            foreach (Thread thread in _threads)
            {
                if (thread.IsAlive)
                {
                    thread.Abort();
                }
            }
        }


        /// <summary>
        /// 退款
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A card refund is offered only after a payment timeout left IsNeedRefund set. It
            // refunds FixedAmount against TradeNo, which is the full or the partial amount that
            // was charged. Outside the three OpenType cases below, this handler does nothing
            // itself.
            if (!string.IsNullOrEmpty(viewModel.TradeNo) && viewModel.OpenType == 1 && viewModel.IsNeedRefund)//取消按钮
            {
                var retmsg = "取消将发起退卡!";
                FrmNewConfirmDialog frmcom = new FrmNewConfirmDialog(true, true, false);
                frmcom.SetInit(retmsg, false, false);
                // Only a confirmed prompt sends the refund. A successful refund closes the dialog
                // with Cancel, while a failed one shows the error and leaves the dialog open.
                if (frmcom.ShowDialog(this) == DialogResult.OK)
                {
                    bool? HaveCardInfoReturn;
                    JObject resultObj = JsonUtil.JsonToJObject(PosApi.
DenominationCardVerificationrefund(viewModel.CouponCode, viewModel.PayInfo.id.ToString(), viewModel.FixedAmount.ToString(), viewModel.TradeNo, 1, out HaveCardInfoReturn));
                    if ("True".Equals((string)resultObj["isSuccess"]))
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        var errorInfor = (string)resultObj["message"];
                        // message and error are concatenated, and a null part adds nothing. Only
                        // when both are empty is "Message" plus a fallback hint shown.
                        errorInfor += (string)resultObj["error"];
                        if (string.IsNullOrEmpty(errorInfor))
                        {
                            errorInfor = (string)resultObj["Message"] + "退卡失败请后台处理";
                        }
                        FrmNewConfirmDialog frmErr = new FrmNewConfirmDialog(true, true, false);
                        frmErr.SetInit(errorInfor, false, false);
                        frmErr.ShowDialog(this);
                        frmErr.Dispose();

                    }
                }
                frmcom.Dispose();
            }
            else if (!string.IsNullOrEmpty(viewModel.TradeNo) && viewModel.OpenType == 2 && viewModel.IsNeedRefund)  //取消按钮
            {
                var retmsg = "取消将发起退券!";
                FrmNewConfirmDialog frmcom = new FrmNewConfirmDialog(true, true, false);
                frmcom.SetInit(retmsg, false, false);
                if (frmcom.ShowDialog(this) == DialogResult.OK)
                {
                    bool? HaveCardInfoReturn;
                    JObject resultObj = JsonUtil.JsonToJObject(PosApi.
MiyaVoucherVerificationrefund(CurrUserLogin.CurrSaleTradeInfo.LsNo, viewModel.TradeNo, out HaveCardInfoReturn));
                    if ("True".Equals((string)resultObj["isSuccess"]))
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        var errorInfor = (string)resultObj["message"];
                        errorInfor += (string)resultObj["error"];
                        if (string.IsNullOrEmpty(errorInfor))
                        {
                            errorInfor = (string)resultObj["Message"] + "退券失败请后台处理";
                        }
                        FrmNewConfirmDialog frmErr = new FrmNewConfirmDialog(true, true, false);
                        frmErr.SetInit(errorInfor, false, false);
                        frmErr.ShowDialog(this);
                        frmErr.Dispose();

                    }
                }
                frmcom.Dispose();
            }
            else if (!string.IsNullOrEmpty(viewModel.TradeNo) && viewModel.OpenType == 3 && viewModel.IsNeedRefund)  //取消按钮
            {
                var retmsg = "取消将发起退抖音券!";
                FrmNewConfirmDialog frmcom = new FrmNewConfirmDialog(true, true, false);
                frmcom.SetInit(retmsg, false, false);
                if (frmcom.ShowDialog(this) == DialogResult.OK)
                {
                    bool? HaveCardInfoReturn;
                    JObject resultObj = JsonUtil.JsonToJObject(PosApi.
TiktokCancleCoupon(viewModel.PayInfo.belbebexChannel, viewModel.PayInfo.belbebexChannelCode, out HaveCardInfoReturn));
                    if ("True".Equals((string)resultObj["isSuccess"]))
                    {
                        JObject data = (JObject)((JObject)(resultObj["data"]))["data"];
                        // As with redemption, the reversal counts as done only when the nested
                        // error_code converts to 0. Any other code shows the reply's description.
                        if (data["error_code"].Obj2Int(1) == 0)//抖音取消核销成功
                        {
                            DialogResult = DialogResult.Cancel;
                        }
                        else
                        {
                            FrmNewConfirmDialog frmErr = new FrmNewConfirmDialog(true, true, false);
                            frmErr.SetInit((string)data["description"] + "退抖音券失败请后台处理", false, false);
                            frmErr.ShowDialog(this);
                            frmErr.Dispose();
                        }
                    }
                    else
                    {
                        var errorInfor = (string)resultObj["message"];
                        errorInfor += (string)resultObj["error"];
                        if (string.IsNullOrEmpty(errorInfor))
                        {
                            errorInfor = (string)resultObj["Message"] + "退抖音券失败请后台处理";
                        }
                        FrmNewConfirmDialog frmErr = new FrmNewConfirmDialog(true, true, false);
                        frmErr.SetInit(errorInfor, false, false);
                        frmErr.ShowDialog(this);
                        frmErr.Dispose();
                    }
                }
                frmcom.Dispose();
            }
        }

        private void SetEvent()
        {
            // All handlers except KeyDown are wired here. KeyDown is attached in
            // InitializeComponent.
            FormClosing += FrmNewYHQPayment_FormClosing;
            Load += FrmNewYHQPayment_Load;
            btnOK.BtnClick += new EventHandler(btnOk_Click);
            btnCancel.BtnClick += new EventHandler(btnCancel_Click);
            Activated += FrmNewYHQPayment_Activated;
        }

        private void FrmNewYHQPayment_Activated(object sender, EventArgs e)
        {
            // Focus returns to the control's text box each time the form is activated, so a
            // scanner can type the code straight in.
            ucSelectCoupon2.SetTextBoxFocus();
        }

        private void FrmNewYHQPayment_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
            // Sets the title label from OpenType. The four values match the four flows in
            // btnOk_Click.
            switch (viewModel.OpenType)
            {
                case 0:
                    moveLbl.Text = "优惠券";
                    break;
                case 1:
                    moveLbl.Text = "面值卡";
                    break;
                case 2:
                    moveLbl.Text = "米雅券";
                    break;
                case 3:
                    moveLbl.Text = "抖音券";
                    break;
            }
            // Places cancel two OK-widths left of the bottom panel's right edge. For example, a
            // 350-wide panel and a 100-wide OK put it at Left 150, just left of the right-docked
            // OK.
            btnCancel.Top = 0;
            btnCancel.Left = pnlBottom.Width - 2 * btnOK.Width;
            // Display-only mode lists coupons for the VipID given to the constructor. Otherwise
            // the current sale's VipID is used.
            if (JustShow)
            {
                ucSelectCoupon2.LoadCoupons(viewModel.OpenType, VipID, 0, viewModel.CouponAmount);
            }
            else
            {
                ucSelectCoupon2.LoadCoupons(viewModel.OpenType, CurrUserLogin.CurrSaleTradeInfo.VipID, 0, viewModel.CouponAmount);
            }
            // Only the card flow starts the control's ICTimer.
            if (viewModel.OpenType == 1)
            {
                ucSelectCoupon2.ICTimer.Enabled = true;
                ucSelectCoupon2.ICTimer.Start();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Keeps cancel at two OK-widths from the panel's right edge and level with OK whenever
            // the form is resized.
            btnCancel.Location = new Point(pnlBottom.Width - 2 * btnOK.Width, btnOK.Top);
        }

        private void SetBtnOkEnabled(bool value)
        {
            // OK shows gray text while disabled, so the cashier can see that a redemption is in
            // progress.
            btnOK.BtnForeColor = value ? Color.White : Color.Gray;
            btnOK.Enabled = value;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs one extended window style bit into the base parameters, so every window
                // created for this form carries it.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before the base dialog disposes its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog at 380×460 with 15-pixel side and bottom padding. The panels,
        /// moveLbl, btnOK and btnCancel come from BaseCornerDialog and are only sized here.
        /// ucSelectCoupon2 fills the 350×345 body and starts in list mode, and the Enter key
        /// handler is attached. The cancel position set here is replaced by the Load and OnResize
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ucSelectCoupon2 = new UCSelectCoupon();
            pnlTop.SuspendLayout();
            pnlBottom.SuspendLayout();
            pnlBody.SuspendLayout();
            SuspendLayout();
            pnlTop.Location = new Point(15, 0);
            pnlTop.Size = new Size(350, 50);
            moveLbl.Size = new Size(350, 50);
            moveLbl.Text = "优惠券";
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnOK.Dock = DockStyle.Right;
            btnOK.Location = new Point(250, 0);
            btnOK.Size = new Size(100, 50);
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Location = new Point(-242, 8);
            btnCancel.Size = new Size(100, 50);
            pnlBottom.Location = new Point(15, 395);
            pnlBottom.Size = new Size(350, 50);
            pnlBody.BackColor = Color.Transparent;
            pnlBody.Controls.Add(ucSelectCoupon2);
            pnlBody.Location = new Point(15, 50);
            pnlBody.Size = new Size(350, 345);
            ucSelectCoupon2.BackColor = Color.Transparent;
            ucSelectCoupon2.Dock = DockStyle.Fill;
            ucSelectCoupon2.Location = new Point(0, 0);
            ucSelectCoupon2.Name = "ucSelectCoupon2";
            ucSelectCoupon2.ShowMode = ShowMode.List;
            ucSelectCoupon2.Size = new Size(350, 345);
            ucSelectCoupon2.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(380, 460);
            base.Name = "FrmNewYHQPayment";
            base.Padding = new Padding(15, 0, 15, 15);
            ShowInTaskbar = false;
            base.Text = "FrmNewYHQPayment";
            KeyDown += FrmNewYHQPayment_KeyDown;
            pnlTop.ResumeLayout(false);
            pnlBottom.ResumeLayout(false);
            pnlBody.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
