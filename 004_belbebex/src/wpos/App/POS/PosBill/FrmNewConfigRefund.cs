/*
 * Shows a refund confirmation dialog and, once the cashier confirms, reverses each payment line of
 * a sale through the remote call that matches its payment code, building NewPosSalePayment as the
 * list of payment lines for the refund record. btnOk_Click gathers the lines, which are either
 * passed in for a per-bill refund or loaded for the current sale, and asks once about manually
 * marked lines. It then runs Refund through a delegate on a worker thread and keeps pumping UI
 * messages until Refund finishes. Each helper such as ZfbRefund or HzfRefund calls PosApi, parses
 * the JSON reply and reports success, an error reason and two failure flags. Refund uses those
 * flags either to let the cashier switch the line to another payment method through
 * RefundFailedDeal and ChoosePayment, or to keep the line with a zero amount and a failure remark;
 * the shared _isCancel flag carries an abort from those dialogs back to Refund and then to
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmNewConfigRefund : Form
    {
        /// <summary>
        /// Class-level logger that btnOk_Click and Refund use to record the outcome and any
        /// exception of each payment reversal.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewConfigRefund));

        /// <summary>
        /// sale must be non-null unless isRefund is true, because btnOk_Click then reads sale.id.
        /// The WX branch also reads its receivedamount, and the YHQ switch path changes it.
        /// </summary>
        public FrmNewConfigRefund(bool antiCheckout = false, bool isRefund = false, List<PosSalePayment> posSalePayments = null, PosSale sale = null)
        {
            InitializeComponent();
            // This static Control flag makes any access to a control from a non-UI thread throw,
            // which matters because Refund runs off the UI thread.
            CheckForIllegalCrossThreadCalls = true;

            #region >>>反结账<<<

            // antiCheckout only replaces the prompt text; the refund flow that follows is the
            // same.
            if (antiCheckout)
            {
                lbltext.Text = @"请确认反结账，该操作不可逆，反结账金额将原路退回，生成退单单据并开启新单据";
            }

            #endregion

            #region >>>按单退时取基本参数<<<

            _isRefund = isRefund;
            _posSalePayments = posSalePayments;

            #endregion

            // Created empty here and filled only by Refund, which appends, edits and prunes
            // entries during its loop.
            NewPosSalePayment = new List<PosSalePayment>();

            _currSale = sale;
            _posReportBc = new PosReportBC();
        }

        /// <summary>
        /// The sale being reversed. Its id is read when lines are loaded, the WX branch reads its
        /// receivedamount, and the YHQ switch path lowers that amount.
        /// </summary>
        private readonly PosSale _currSale;
        private readonly PosReportBC _posReportBc;
        /// <summary>
        /// True when the lines come from the caller instead of from PosReportBC.
        /// </summary>
        private readonly bool _isRefund;
        private readonly List<PosSalePayment> _posSalePayments;
        /// <summary>
        /// Payment lines for the refund. There is one entry per non-zero input line, each the
        /// DeepCopy result of that line, which Refund may edit, re-code or later remove.
        /// </summary>
        public readonly List<PosSalePayment> NewPosSalePayment;
        /// <summary>
        /// Set when the cashier aborts in a failure dialog. Refund returns as soon as it sees it
        /// true, and btnOk_Click then maps it to DialogResult.Cancel.
        /// </summary>
        private bool _isCancel;
        /// <summary>
        /// Used only by HzfRefund to save a record of a failed HZF reversal.
        /// </summary>
        private readonly HZFupLoad _hzfUpLoad = new HZFupLoad();

        #region >>>点击事件<<<

        /// <summary>
        /// btnOk stays disabled for the whole refund run, so checking it here turns Cancel into a
        /// no-op until the refund loop returns.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!btnOk.Enabled)
            {
                return;
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }


        /// <summary>
        /// The disabled-button guard stops a second run from starting when Enter is pressed or the
        /// button is clicked again while the first run is in progress.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!btnOk.Enabled)
            {
                return;
            }

            // Both buttons are disabled and the caption changed before the long work starts.
            // Invalidate requests a repaint so the new caption can be drawn during the DoEvents
            // loop below.
            btnOk.Enabled = false;
            btnCancel.Enabled = false;
            btnOk.Text = "正在退款....";
            btnOk.Invalidate();

            try
            {
                // Per-bill refunds use the caller's list; otherwise the lines are loaded by
                // _currSale.id. A null list skips the manual-mark check and is still handed to
                // Refund.
                var dt = _isRefund ? _posSalePayments : _posReportBc.GetPosSalePayment(_currSale.id);
                if (dt != null)
                {
                    // Any line with isManualMark == 1 triggers a single prompt for the whole bill.
                    // Declining ends the dialog with Cancel before any remote call is made.
                    var posSalePayments = dt.Where(p => p.isManualMark == 1).ToList();
                    if (posSalePayments.Count > 0)
                    {
                        var str = "此笔含有惠支付手工标记，可能无法原路退回，只能标记为退单。是否继续操作?";
                        if (this.ShowCancelOkDialog(str) != DialogResult.OK)
                        {
                            DialogResult = DialogResult.Cancel;
                            Close();
                            return;
                        }
                    }
                }

                // BeginInvoke runs Refund on a thread-pool thread. The errorMsg passed to
                // BeginInvoke is not filled; only EndInvoke below returns the value.
                var call = new RefundDelegate(Refund);
                string errorMsg;
                var asyncResult = call.BeginInvoke(dt, out errorMsg, null, null);
                // Polling with DoEvents keeps this UI thread handling messages, so the form
                // repaints and the dialogs raised from RefundFailedDeal can be answered. Sleep(50)
                // limits the loop to about twenty checks a second.
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }

                // EndInvoke returns errorMsg and rethrows any exception that escaped Refund, which
                // then lands in the catch below. Later failures overwrite errorMsg, so only the
                // last message Refund set is shown.
                call.EndInvoke(out errorMsg, asyncResult);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    this.ShowOkDialog(errorMsg, false);
                }

                // _isCancel true means the cashier aborted from a failure dialog. Otherwise OK is
                // returned even when errorMsg reported a line that could not be reversed, because
                // such lines stay in NewPosSalePayment with a zero amount.
                if (_isCancel)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }

                Close();
            }
            catch (Exception ex)
            {
                _log.Error("处理退款过程中产生异常", ex);
                this.ShowOkDialog("处理退款过程中产生异常", false);
                DialogResult = DialogResult.Cancel;
                Close();
            }
            finally
            {
                // The finally block runs on every path, including after Close, so the buttons are
                // re-enabled on every path.
                btnCancel.Enabled = true;
                btnOk.Enabled = true;
                btnOk.Text = "确认";
            }
        }

        /// <summary>
        ///     退款方法
        /// </summary>
        /// <param name="posSalePayments"></param>
        /// <param name="errorMsg"></param>
        private void Refund(List<PosSalePayment> posSalePayments, out string errorMsg)
        {
            // errorMsg starts null, so btnOk_Click shows nothing when every line is reversed or
            // switched.
            errorMsg = null;
            // first turns true after any successful reversal in this run. It is passed negated to
            // RefundFailedDeal, so only failures that happen before any success get the prompt
            // that offers to cancel the whole refund.
            var first = false;
            PosCalculate.GetSaleCode();
            // Lines are matched by substring in a fixed order: CRD, ZFB, WX, HYQB, HZF, YHQ, MZK,
            // MYQ, DYQ, JHTG. The first match wins, so a code containing both ZFB and HZF takes
            // the ZFB branch. A line that matches none of them stays in NewPosSalePayment
            // unchanged, with no remote call.
            foreach (var pp in posSalePayments)
            {
                #region >>>金额为0的支付方式，不做单据支付方式的新增<<<

                // Zero-amount lines are dropped entirely: they are neither reversed nor copied
                // into NewPosSalePayment.
                if (pp.amount == 0)
                {
                    _log.Debug($"支付方式{pp.paymentcode}的支付金额为0，不做处理");
                    continue;
                }

                #endregion

                // All later edits go to payment, the object returned by JsonUtil.DeepCopy and held
                // in NewPosSalePayment: the new outtradeno, the zero amount, the remark and the
                // switched method. pp is read only for the original values.
                var payment = JsonUtil.DeepCopy(pp);
                NewPosSalePayment.Add(payment);

                #region >>>卡券回退<<<

                // With a non-zero BankPosType, CRD lines stay in NewPosSalePayment as they were
                // and no reversal is attempted. With BankPosType 0 they fall through to the later
                // substring checks.
                if (pp.paymentcode.Contains("CRD") && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType != 0)
                {
                    _log.Debug($"银行卡退款暂不处理");
                    continue;
                }

                #endregion

                #region >>>555支付宝退货<<<

                if (pp.paymentcode.Contains("ZFB"))
                {
                    // outTradeNo keeps the original trade number, while the new refund number goes
                    // into the copy. For example, salecode S001 at 14:05:09 gives S001140509.
                    var outTradeNo = pp.outtradeno;
                    var refundNo = payment.outtradeno = pp.salecode + DateTime.Now.ToString("HHmmss");
                    // The amount is sent with two decimals, so 12.5 becomes 12.50.
                    var result = ZfbRefund(outTradeNo, refundNo, pp.amount.ToString("0.00"), out var errorReason, out var formatErrorJson, out var netFailed);

                    if (result)
                    {
                        first = true;
                        _log.Debug("支付宝退款成功，交易号为：" + refundNo);
                    }
                    else
                    {
                        #region >>>网络异常或者是格式问题无法调用远程接口，也无法获取第三方返回值，此时必然无法退款成功，但是也不算真正退款失败，采用下述流程<<<<

                        // Most branches classify a failure the same way. If netFailed is null, or
                        // false with formatErrorJson false, the cashier may switch the line to
                        // another method. If netFailed is true, or formatErrorJson is true, the
                        // line instead keeps amount 0 and a remark; for example, netFailed false
                        // with formatErrorJson true takes that zero-amount path.
                        if (netFailed == null || (!(bool)netFailed && !formatErrorJson))
                        {
                            // If the cashier aborts, Refund returns at once, so later lines are
                            // neither processed nor added; lines already handled stay as they are
                            // in NewPosSalePayment.
                            RefundFailedDeal(!first, payment);
                            if (_isCancel)
                            {
                                return;
                            }

                            continue;
                        }

                        #endregion

                        #region >>>1.当前单据退款失败，虽然之前单据支付已经退款成功，但是无法原路退回；2.特定问题导致退款确定失败<<<

                        var str = "支付宝退款";

                        // On the zero-amount path the line stays in NewPosSalePayment with amount
                        // 0, and the original amount and the reason go into remark. errorMsg
                        // replaces any earlier message.
                        errorMsg = str + @"失败，已生成退单流水，但支付无法原路退回，请手动去支付平台发起退款。原因：" + errorReason;
                        payment.remark = @"退款金额：" + pp.amount + @"失败原因：" + errorReason;
                        payment.amount = 0;

                        #endregion
                    }

                    continue;
                }

                #endregion

                #region >>>微信退货<<<

                if (pp.paymentcode.Contains("WX"))
                {
                    // The current trade's LsNo is sent as the refund order number and
                    // _currSale.receivedamount as the total, so _currSale must be set whenever a
                    // WX line is present.
                    var result = WxRefund(pp.outtradeno, CurrUserLogin.CurrSaleTradeInfo.LsNo, _currSale.receivedamount, pp.amount, out var errorReason, out var formatErrorJson, out var netFailed);
                    if (result)
                    {
                        first = true;
                        _log.Debug("微信退款成功，交易号为：" + pp.outtradeno);
                    }
                    else
                    {
                        #region >>>网络异常或者是格式问题无法调用远程接口，也无法获取第三方返回值，此时必然无法退款成功，但是也不算真正退款失败，采用下述流程<<<<

                        if (netFailed == null || (!(bool)netFailed && !formatErrorJson))
                        {
                            RefundFailedDeal(!first, payment);
                            if (_isCancel)
                            {
                                return;
                            }

                            continue;
                        }

                        #endregion

                        #region >>>1.当前单据退款失败，虽然之前单据支付已经退款成功，但是无法原路退回；2.特定问题导致退款确定失败<<<

                        var str = "微信退款";

                        errorMsg = str + @"失败，已生成退单流水，但支付无法原路退回，请手动去支付平台发起退款。原因：" + errorReason;
                        payment.remark = @"退款金额：" + pp.amount + @"失败原因：" + errorReason;
                        payment.amount = 0;

                        #endregion
                    }

                    continue;
                }

                #endregion

                #region >>>会员储值退款<<<

                if (pp.paymentcode.Contains("HYQB"))
                {
                    try
                    {
                        // tradeVipId always comes from vipid, while mainVipId is replaced by
                        // payVipId only when payVipId parses to a positive long. vipid 100 with
                        // payVipId 200 gives 100 and 200; with payVipId 0 or non-numeric text,
                        // both stay 100.
                        var tradeVipId = pp.vipid?.ToString();
                        var mainVipId = pp.vipid?.ToString();
                        if (long.TryParse(pp.payVipId, out var v) && v > 0)
                        {
                            mainVipId = pp.payVipId;
                        }

                        var result = HyqbRefund(pp.vipid, mainVipId, pp.amount.ToString(), CurrUserLogin.CurrSaleTradeInfo.LsNo, pp.salecode, tradeVipId, out var errorReason, out var formatErrorJson,
                            out var netFailed);
                        if (result)
                        {
                            first = true;
                            _log.Debug("会员储值退款成功，交易号为：" + pp.salecode);
                        }
                        else
                        {
                            _log.Error("会员储值退款失败，交易号为：" + pp.salecode);

                            #region >>>网络异常或者是格式问题无法调用远程接口，也无法获取第三方返回值，此时必然无法退款成功，但是也不算真正退款失败，采用下述流程<<<<

                            if (netFailed == null || (!(bool)netFailed && !formatErrorJson))
                            {
                                RefundFailedDeal(!first, payment);
                                if (_isCancel)
                                {
                                    return;
                                }

                                continue;
                            }

                            #endregion

                            #region >>>退款失败，虽然之前单据支付已经退款成功，但是无法原路退回<<<

                            var str = @"会员储值退款";

                            errorMsg = str + @"失败，已生成退单流水，但支付无法原路退回，请手动去支付平台发起退款。原因：" + errorReason;
                            payment.remark = @"退款金额：" + pp.amount + @"失败原因：" + errorReason;
                            payment.amount = 0;

                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception here, including one from the local record write inside
                        // HyqbRefund, sets errorMsg but leaves the line at its full amount with no
                        // remark.
                        _log.Error("会员退款出现异常", ex);
                        errorMsg = @"会员退款出现异常";
                    }

                    continue;
                }

                #endregion

                #region >>>惠支付退款<<<

                //扫付款码是第三方的但是还是使用惠支付退款，因为第三方都是走的惠支付。
                var payCode = "HZF";
                // HZF lines follow the same failure classification as ZFB and build a new refund
                // number the same way. isHzfCscanBPaymenCode is passed through to PosApi.HZFRefund
                // and to the failure record.
                if (pp.paymentcode.Contains(payCode))
                {
                    try
                    {
                        var outTradeNo = pp.outtradeno;
                        var refundNo = payment.outtradeno = pp.salecode + DateTime.Now.ToString("HHmmss");
                        var result = HzfRefund(outTradeNo, pp.amount.ToString(), refundNo, pp.isHzfCscanBPaymenCode, out var errorReason, out var formatErrorJson,
                            out var netFailed);
                        if (result)
                        {
                            first = true;
                            _log.Debug("惠支付退款成功，交易号为：" + refundNo);
                        }
                        else
                        {
                            _log.Error("整单退失败，原因：" + errorReason);
                            #region >>>网络异常或者是格式问题无法调用远程接口，也无法获取第三方返回值，此时必然无法退款成功，但是也不算真正退款失败，采用下述流程<<<<

                            if (netFailed == null || (!(bool)netFailed && !formatErrorJson))
                            {
                                RefundFailedDeal(!first, payment);
                                if (_isCancel)
                                {
                                    return;
                                }
                                continue;
                            }

                            #endregion

                            #region >>>1.当前单据退款失败，虽然之前单据支付已经退款成功，但是无法原路退回；2.特定问题导致退款确定失败<<<

                            var currPayMode = @"退款金额：" + pp.amount;
                            // Manually marked lines get a different remark prefix and a fixed
                            // errorMsg that leaves out errorReason. Other lines show the reason in
                            // brackets.
                            if (pp.isManualMark == 1)
                            {
                                currPayMode = @"手工标记的支付退款金额：" + pp.amount;
                            }

                            payment.remark = currPayMode + @"，失败原因：" + errorReason;
                            payment.amount = 0;
                            if (pp.isManualMark == 1)
                            {
                                errorMsg = @"手工标记惠支付，退款失败，已生成退单流水，但支付无法原路退回，请手动去支付平台发起退款。";
                            }
                            else
                            {
                                errorMsg = @"退款失败，已生成退单流水，但支付无法原路退回，请手动去支付平台发起退款。失败原因：(" + errorReason + ")";
                            }

                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception, for instance from the failure-record save in HzfRefund,
                        // leaves the line at full amount with no remark and sets errorMsg.
                        _log.Error("当前账单支付交易号" + pp.outtradeno + "，退此单过程中出现异常", ex);
                        errorMsg = "当前账单支付交易号" + pp.outtradeno + "，退此单过程中出现异常";
                    }

                    continue;
                }

                #endregion

                #region >>>优惠券核销<<<

                if (pp.paymentcode.Contains("YHQ"))
                {
                    #region >>>长款不做退款处理<<<

                    // Zero amounts were skipped at the top, so only negative YHQ lines reach this
                    // check. The copy is removed only when NewPosSalePayment already holds another
                    // non-deleted entry with the same YHQCode, a different id and a different
                    // pospaymentid. No reversal is requested for it either way.
                    if (pp.amount <= 0)
                    {
                        var payLog = NewPosSalePayment.FindAll(x => x.YHQCode == pp.YHQCode && !x.isdelete && x.id != pp.id).FirstOrDefault();
                        if (payLog != null && payLog.pospaymentid != pp.pospaymentid)
                        {
                            NewPosSalePayment.Remove(payment);
                        }

                        _log.Debug("优惠券长款不做退款处理,优惠券：" + pp.amount);
                        continue;
                    }

                    #endregion

                    var result = VoucherVerificationRefund(pp.YHQCode, out var errorReason, out var formatErrorJson, out var netFailed);
                    if (result)
                    {
                        first = true;
                        _log.Debug("卡券回退成功，券号为：" + pp.YHQCode);
                    }
                    else
                    {
                        _log.Error("卡券回退失败，券号为：" + pp.YHQCode);

                        #region >>>网络异常或者是格式问题无法调用远程接口，也无法获取第三方返回值，此时必然无法卡券回退成功，但是也不算真正卡券回退失败，采用下述流程<<<<

                        if (netFailed == null || (!(bool)netFailed && !formatErrorJson))
                        {
                            // Before the method switch, negative lines of the same voucher from
                            // the input list are netted into this line and into the sale. A 30
                            // line with a -5 line of the same code becomes 25, and receivedamount
                            // drops by 5.
                            var items = posSalePayments.FindAll(x => !x.isdelete && x.YHQCode == pp.YHQCode && x.amount <= 0);
                            if (items != null && items.Count > 0)
                            {
                                payment.amount += items.Sum(x => x.amount);
                                _currSale.receivedamount += items.Sum(x => x.amount);
                            }

                            RefundFailedDeal(!first, payment);
                            if (_isCancel)
                            {
                                return;
                            }

                            // After a successful switch, the copies of those netted negative lines
                            // are removed from NewPosSalePayment by id, so their amount is not
                            // counted twice.
                            if (items != null && items.Count > 0)
                            {
                                items.ForEach(x => { NewPosSalePayment.RemoveAll(y => y.id == x.id); });
                            }

                            continue;
                        }

                        #endregion

                        #region >>>1.当前单据退款失败，虽然之前单据支付已经退款成功，但是无法原路退回；2.特定问题导致退款确定失败<<<

                        // errorMsg here names the voucher code instead of the failure reason,
                        // which is kept only in remark.
                        errorMsg = @"卡券回退失败，已生成退单流水，但卡券无法原路退回，券号为:" + pp.YHQCode;
                        payment.amount = 0;
                        payment.remark = @"退款金额：" + pp.amount + @"失败原因：" + errorReason;

                        #endregion
                    }

                    continue;
                }

                #endregion

                #region >>>面值卡券核销<<<

                if (pp.paymentcode.Contains("MZK"))
                {
                    var cardCode = pp.YHQCode;
                    try
                    {
                        // The card code is sent together with pospaymentid, the amount text,
                        // outtradeno and a fixed isRefund value of 1.
                        var result = DenominationCardVerificationRefund(cardCode, pp.pospaymentid.ToString(), pp.amount.ToString(), pp.outtradeno, 1, out var errorReason, out var formatErrorJson,
                            out var netFailed);

                        if (result)
                        {
                            first = true;
                            _log.Debug("面值卡回退成功，券号为：" + pp.YHQCode);
                        }
                        else
                        {
                            _log.Error("面值卡回退失败，券号为：" + pp.YHQCode);

                            #region >>>网络异常或者是格式问题无法调用远程接口，也无法获取第三方返回值，此时必然无法退款成功，但是也不算真正退款失败，采用下述流程<<<<

                            if (netFailed == null || (!(bool)netFailed && !formatErrorJson))
                            {
                                RefundFailedDeal(!first, payment);
                                if (_isCancel)
                                {
                                    return;
                                }

                                // On the switch path storeamount is raised by the original amount
                                // before moving on to the next line.
                                payment.storeamount += pp.amount;
                                continue;
                            }

                            #endregion

                            #region >>>面值卡回退失败，虽然之前单据支付已经退款成功，但是无法原路退回<<<<

                            errorMsg = @"面值卡回退失败，，已生成退单流水，券号为:" + pp.YHQCode;
                            payment.amount = 0;
                            payment.remark = @"退款金额：" + pp.amount + @"失败原因：" + errorReason;

                            #endregion
                        }

                        // Reached after a success or after the zero-amount path, and both add the
                        // original amount. A 20 line that fails with netFailed true ends with
                        // amount 0 and storeamount raised by 20; a thrown exception skips this
                        // step.
                        payment.storeamount += pp.amount;
                    }
                    catch (Exception ex)
                    {
                        _log.Error("面值卡回退失败，已生成退单流水，券号为：" + pp.YHQCode, ex);
                        errorMsg = @"面值卡回退失败，券号为:" + pp.YHQCode;
                    }

                    continue;
                }

                #endregion

                #region >>>米雅赠送券核销<<<

                if (pp.paymentcode.Contains("MYQ"))
                {
                    try
                    {
                        // MYQ lines are reversed by salecode and outtradeno; YHQCode appears only
                        // in logs and messages.
                        var result = MiyaVoucherVerificationRefund(pp.salecode, pp.outtradeno, out var errorReason, out var formatErrorJson, out var netFailed);

                        if (result)
                        {
                            first = true;
                            _log.Debug("米雅券回退成功，券号为：" + pp.YHQCode);
                        }
                        else
                        {
                            _log.Error("米雅券回退失败，券号为：" + pp.YHQCode);

                            #region >>>网络异常或者是格式问题无法调用远程接口，也无法获取第三方返回值，此时必然无法退款成功，但是也不算真正退款失败，采用下述流程<<<<

                            if (netFailed == null || (!(bool)netFailed && !formatErrorJson))
                            {
                                RefundFailedDeal(!first, payment);
                                if (_isCancel)
                                {
                                    return;
                                }

                                continue;
                            }

                            #endregion

                            #region >>>退款失败，虽然之前单据支付已经退款成功，但是无法原路退回<<<<

                            errorMsg = @"米雅券回退失败，已生成退单流水，券号为:" + pp.YHQCode;
                            payment.amount = 0;
                            payment.remark = @"退款金额：" + pp.amount + @"失败原因：" + errorReason;

                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("米雅券回退异常，券号为：" + pp.YHQCode, ex);
                        errorMsg = @"米雅券回退失败，券号为:" + pp.YHQCode;
                    }

                    continue;
                }

                #endregion

                #region >>>抖音核销<<<

                if (pp.paymentcode.Contains("DYQ"))
                {
                    try
                    {
                        // DYQ passes memo and OtherCode. Success also depends on the nested
                        // error_code that DouYinVerificationRefund checks.
                        var result = DouYinVerificationRefund(pp.memo, pp.OtherCode, out var errorReason, out var formatErrorJson, out var netFailed);

                        if (result)
                        {
                            first = true;
                            _log.Debug("抖音券回退成功，券号为：" + pp.YHQCode);
                        }
                        else
                        {
                            _log.Debug("抖音券回退失败，券号为：" + pp.YHQCode);

                            #region >>>网络异常或者是格式问题无法调用远程接口，也无法获取第三方返回值，此时必然无法退款成功，但是也不算真正退款失败，采用下述流程<<<<

                            if (netFailed == null || (!(bool)netFailed && !formatErrorJson))
                            {
                                RefundFailedDeal(!first, payment);
                                if (_isCancel)
                                {
                                    return;
                                }

                                continue;
                            }

                            #endregion

                            #region >>>退款失败，虽然之前单据支付已经退款成功，但是无法原路退回<<<<

                            errorMsg = @"抖音券回退失败，已生成退单流水，券号为:" + pp.YHQCode;
                            payment.amount = 0;
                            payment.remark = @"退款金额：" + pp.amount + @"失败原因：" + errorReason;

                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions here are logged at Debug level and the line keeps its full
                        // amount.
                        _log.Debug(ex.ToString());
                        errorMsg = @"抖音券回退失败，券号为:" + pp.YHQCode;
                    }

                    continue;
                }

                #endregion

                #region >>>聚合团购核销<<<

                if (pp.paymentcode.Contains("JHTG"))
                {
                    try
                    {
                        #region >>>长款不做退款处理<<<

                        // Uses the same negative-line rule as YHQ, but matched on OtherCode.
                        if (pp.amount <= 0)
                        {
                            var payLog = NewPosSalePayment.FindAll(x => x.OtherCode == pp.OtherCode && !x.isdelete && x.id != pp.id).FirstOrDefault();
                            if (payLog != null && payLog.pospaymentid != pp.pospaymentid)
                            {
                                NewPosSalePayment.Remove(payment);
                            }

                            _log.Debug("聚合团购长款不做退款处理,券号为：" + pp.OtherCode);
                            continue;
                        }

                        #endregion

                        // This call returns no network or format flags, so any failure goes
                        // straight to RefundFailedDeal rather than to the zero-amount path. A
                        // success here does not set first.
                        var result = JHTGVerificationRefund(pp.memo, pp.OtherCode, out var errorReason);
                        if (result)
                        {
                            _log.Debug("聚合团购券回退成功，券号为：" + pp.OtherCode);
                        }
                        else
                        {
                            _log.Error("聚合团购券回退失败，券号为：" + pp.OtherCode);
                            RefundFailedDeal(!first, payment);
                            if (_isCancel)
                            {
                                return;
                            }

                            // The remark is applied after the cashier has chosen a replacement
                            // method. The switched payment keeps its amount.
                            payment.remark = @"退款金额：" + pp.amount + @"失败原因：" + errorReason;
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("聚合团购券回退异常，券号为：" + pp.OtherCode, ex);
                        // An exception leaves the line unswitched and at full amount. This is the
                        // last branch, so the loop moves on to the next line.
                        errorMsg = @"聚合团购券回退失败，券号为:" + pp.OtherCode;
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// The failure dialogs are shown inside the action passed to InvokeAndClose. Refund reads
        /// _isCancel right after this returns, so the choice must already be recorded by then.
        /// </summary>
        private void RefundFailedDeal(bool isFirstPayment, PosSalePayment salePayment)
        {
            this.InvokeAndClose(() =>
            {
                using (var fr = new FrmNewConfirmDialog(true, true))
                {
                    // Before any success the cashier can choose between switching method and
                    // cancelling the whole refund. After a success the method picker opens
                    // directly, and closing it without OK also cancels.
                    if (isFirstPayment)
                    {
                        fr.SetInit($@"{salePayment.pospaymentname}退款失败，支付无法原路退回？", @"退款提示", @"切换支付方式退款", @"取消退款");
                        if (fr.ShowDialog(this) == DialogResult.OK)
                        {
                            ChoosePayment(salePayment, true);
                        }
                        else
                        {
                            _isCancel = true;
                        }
                    }
                    else
                    {
                        ChoosePayment(salePayment);
                    }
                }
            });
        }

        /// <summary>
        /// Opens the picker with the line's name and amount. On OK, the method taken from the
        /// picker's Tag replaces paymentcode, pospaymentname and pospaymentid, while the amount is
        /// unchanged.
        /// </summary>
        private void ChoosePayment(PosSalePayment salePayment, bool isFirstPayment = false)
        {
            var result = false;
            using (var frmNewChoosePayments = new FrmNewChoosePayments(salePayment.pospaymentname, salePayment.amount.ToString(), isFirstPayment))
            {
                if (frmNewChoosePayments.ShowDialog(this) == DialogResult.OK)
                {
                    var posPayment = JsonUtil.CopyToT(frmNewChoosePayments.Tag, new PosPayment());
                    if (posPayment != null)
                    {
                        salePayment.paymentcode = posPayment.paymentcode;
                        salePayment.pospaymentname = posPayment.paymentname;
                        salePayment.pospaymentid = posPayment.id;
                    }

                    // result becomes true for any OK, even when the Tag conversion yields null and
                    // the line keeps its old method.
                    result = true;
                }
            }

            // _isCancel is overwritten, not only set: a successful choice clears it back to false.
            _isCancel = !result;
        }

        #endregion


        #region >>>支付宝退货<<<

        /// <summary>
        ///     支付宝退货
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <param name="refundNo"></param>
        /// <param name="refundAmount"></param>
        /// <param name="errorReason"></param>
        /// <param name="formatErrorJson"></param>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private bool ZfbRefund(string outTradeNo, string refundNo, string refundAmount, out string errorReason, out bool formatErrorJson, out bool? netFailed)
        {
            // netFailed comes straight from PosApi; this helper only parses the reply. The reply's
            // FormatErrorJson value sets formatErrorJson, which Refund combines with netFailed to
            // choose the failure path.
            var json = PosApi.AlipayRefund(outTradeNo, refundNo, refundAmount, out netFailed);
            var res = JsonUtil.JsonToJObject(json);

            errorReason = null;
            formatErrorJson = res["FormatErrorJson"].Obj2Bool();

            // Only an exact result of SUCCESS counts. errorReason falls back from message to
            // Message when the first is null or empty, and it can still end up null.
            if ("SUCCESS".Equals((string)res["result"]))
            {
                return true;
            }

            errorReason = (string)res["message"];
            if (string.IsNullOrEmpty(errorReason))
            {
                errorReason = (string)res["Message"];
            }

            return false;
        }

        #endregion

        #region >>>微信退货<<<

        /// <summary>
        ///     微信退货
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <param name="refundLsNo">退款交易汇通订单号</param>
        /// <param name="totalAmount"></param>
        /// <param name="refundAmount"></param>
        /// <param name="errorReason"></param>
        /// <param name="formatErrorJson"></param>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private bool WxRefund(string outTradeNo, string refundLsNo, decimal totalAmount, decimal refundAmount, out string errorReason, out bool formatErrorJson, out bool? netFailed)
        {
            // Amounts are sent as integer hundredths, so 12.34 becomes 1234. Convert.ToInt32
            // rounds a half to the even neighbour, so 12.345 becomes 1234.
            var total = Convert.ToInt32(totalAmount * 100);
            var refund = Convert.ToInt32(refundAmount * 100);
            var json = PosApi.WxPayRefund(outTradeNo, refundLsNo, total, refund, out netFailed);
            var res = JsonUtil.JsonToJObject(json);

            errorReason = null;
            formatErrorJson = res["FormatErrorJson"].Obj2Bool();

            if ("SUCCESS".Equals((string)res["result"]))
            {
                return true;
            }

            errorReason = (string)res["message"];
            if (string.IsNullOrEmpty(errorReason))
            {
                errorReason = (string)res["Message"];
            }

            return false;
        }

        #endregion

        #region >>>会员储值支付<<<

        /// <summary>
        ///     会员储值退货
        /// </summary>
        /// <param name="vipId"></param>
        /// <param name="tradeVipId">交易记录找用这个ID</param>
        /// <param name="amount"></param>
        /// <param name="lsNo"></param>
        /// <param name="orderCode"></param>
        /// <param name="mainVipId">主账户的vipId</param>
        /// <param name="errorReason"></param>
        /// <param name="formatErrorJson"></param>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private bool HyqbRefund(long? vipId, string tradeVipId, string amount, string lsNo, string orderCode, string mainVipId, out string errorReason, out bool formatErrorJson,
            out bool? netFailed)
        {
            // The local trade history for orderCode is read before the remote call. It is used
            // only when the call succeeds and no member record is found.
            var list = _posReportBc.GetVipTradeHistory(orderCode);
            var json = PosApi.VipStoreCorrectForPos(tradeVipId, amount, lsNo, orderCode, mainVipId, out netFailed);
            var res = JsonUtil.JsonToJObject(json);

            errorReason = null;
            formatErrorJson = res["FormatErrorJson"].Obj2Bool();
            // The value is cast to string and compared with True. A JSON boolean true passes,
            // because Newtonsoft.Json renders it as True, but a lowercase string true does not.
            if ("True".Equals((string)res["isSuccess"]))
            {
                // After a success a local VipTradeHistory row is written on both branches below,
                // with a negated amount and tradetype 2; an amount of 50.00 is stored as -50.00.
                var v = new VipTradeHistory
                {
                    localid = Guid.NewGuid().ToString(),
                    tradeno = CurrUserLogin.CurrSaleTradeInfo.LsNo,
                    id = vipId
                };
                // Convert.ToInt64 turns a null tradeVipId into 0 and throws FormatException on
                // non-numeric text. That exception reaches the catch in Refund's HYQB branch.
                var member = _posReportBc.GetVipTradeInfo(Convert.ToInt64(tradeVipId));
                if (member != null)
                {
                    v.vipname = member.vipname;
                    v.vipcode = member.vipcode;
                    v.cardno = member.cardno;
                    v.payamount = -1 * Convert.ToDecimal(amount);
                    v.tradedate = DateTime.Now;
                    v.tradetype = 2;
                    v.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                    v.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                    v.createat = DateTime.Now;
                    v.lastupdateat = DateTime.Now;
                    v.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                    _posReportBc.InsertVipTrade(v);
                    _log.Info("会员储值报表退款记录插入成功");
                }
                else
                {
                    v.payamount = -1 * Convert.ToDecimal(amount);
                    v.tradedate = DateTime.Now;
                    v.tradetype = 2;
                    // Without a member record, the names come from the earlier trade history if it
                    // has a row, and otherwise from the reply's data object. From the reply, a
                    // missing vipName or cardCode becomes an empty string, but a missing vipCode
                    // stays null.
                    if (list.FirstOrDefault() == null)
                    {
                        var data = (JObject)res["data"];
                        if (data.ContainsKey("vipCode") && data["vipCode"].Type != JTokenType.Null)
                        {
                            v.vipcode = (string)data["vipCode"];
                        }

                        if (data.ContainsKey("vipName") && data["vipName"].Type != JTokenType.Null)
                        {
                            v.vipname = (string)data["vipName"];
                        }
                        else
                        {
                            v.vipname = "";
                        }

                        if (data.ContainsKey("cardCode") && data["cardCode"].Type != JTokenType.Null)
                        {
                            v.cardno = (string)data["cardCode"];
                        }
                        else
                        {
                            v.cardno = "";
                        }
                    }
                    else
                    {
                        v.vipcode = (list.FirstOrDefault())?.vipcode;
                        v.vipname = (list.FirstOrDefault())?.vipname;
                        v.cardno = (list.FirstOrDefault())?.cardno;
                    }

                    v.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                    v.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                    v.createat = DateTime.Now;
                    v.lastupdateat = DateTime.Now;
                    v.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                    _posReportBc.InsertVipTrade(v);
                    _log.Info("未查询到历史数据，会员储值报表退款记录插入成功");
                }

                return true;
            }

            errorReason = (string)res["message"];
            if (string.IsNullOrEmpty(errorReason))
            {
                errorReason = (string)res["Message"];
            }

            return false;
        }

        #endregion

        #region >>>惠支付退货<<<

        /// <summary>
        ///     惠支付退款
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <param name="refundAmount"></param>
        /// <param name="refundNo"></param>
        /// <param name="isCScanBPaymentCode"></param>
        /// <param name="errorReason"></param>
        /// <param name="formatErrorJson"></param>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private bool HzfRefund(string outTradeNo, string refundAmount, string refundNo, bool isCScanBPaymentCode, out string errorReason, out bool formatErrorJson, out bool? netFailed)
        {
            // The raw reply is logged at Debug level before it is parsed.
            var json = PosApi.HZFRefund(outTradeNo, refundAmount, refundNo, out netFailed, isCScanBPaymentCode);
            _log.Debug("惠支付撤销接口返回信息：" + json);
            var res = JsonUtil.JsonToJObject(json);

            errorReason = null;
            formatErrorJson = res["FormatErrorJson"].Obj2Bool();
            if ("SUCCESS".Equals((string)res["result"]))
            {
                return true;
            }

            // On failure, a record is saved through _hzfUpLoad. Its errorreson uses the reply's
            // error field and falls back to errorReason only when error is null or empty.
            var error = (string)res["error"];
            errorReason = (string)res["message"];
            if (string.IsNullOrEmpty(errorReason))
            {
                errorReason = (string)res["Message"];
            }

            var hZFRefundUponCancellation = new HZFRefundUponCancellation
            {
                amount = Convert.ToDecimal(refundAmount), // amount;
                createdAt = DateTime.Now,     // createdAt;
                errorreson = string.IsNullOrEmpty((string)res["error"]) ? errorReason : error, //  errorreson;
                salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo, // salecode;
                createdBy = CurrUserLogin.CurrentUserRight.CashierID.ToString(), //createdBy;
                tradeNo = outTradeNo,                  //  tradeNo;
                type = 0                           // type;
            };
            // The second argument is 4 for C-scan-B payment codes and 0 otherwise. The save runs
            // before false is returned, so an exception in it escapes to the catch in the HZF
            // branch.
            _hzfUpLoad.SaveHZFRefundUponCancellation(hZFRefundUponCancellation, isCScanBPaymentCode ? 4 : 0, null);
            return false;
        }

        #endregion

        #region >>>优惠券退货<<<

        /// <summary>
        ///     优惠券退货
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="errorReason"></param>
        /// <param name="formatErrorJson"></param>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private bool VoucherVerificationRefund(string cardCode, out string errorReason, out bool formatErrorJson, out bool? netFailed)
        {
            // Success is judged by isSuccess reading True, as in HyqbRefund, rather than by a
            // result of SUCCESS.
            var json = PosApi.backupCard(cardCode, out netFailed);
            var res = JsonUtil.JsonToJObject(json);

            errorReason = null;
            formatErrorJson = res["FormatErrorJson"].Obj2Bool();
            if ("True".Equals((string)res["isSuccess"]))
            {
                return true;
            }

            errorReason = (string)res["message"];
            if (string.IsNullOrEmpty(errorReason))
            {
                errorReason = (string)res["Message"];
            }

            return false;
        }

        #endregion

        #region >>>面值卡退货<<<

        /// <summary>
        ///     面值卡退货
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="paymentId"></param>
        /// <param name="amount"></param>
        /// <param name="outTradeNo"></param>
        /// <param name="isRefund">退款时0，撤单时1</param>
        /// <param name="errorReason"></param>
        /// <param name="formatErrorJson"></param>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private bool DenominationCardVerificationRefund(string cardCode, string paymentId, string amount, string outTradeNo, int isRefund, out string errorReason,
            out bool formatErrorJson, out bool? netFailed)
        {
            // All arguments go to PosApi unchanged, and the reply is parsed with the same
            // isSuccess rule and message/Message fallback.
            var json = PosApi.DenominationCardVerificationrefund(cardCode, paymentId, amount, outTradeNo, isRefund, out netFailed);
            var res = JsonUtil.JsonToJObject(json);

            errorReason = null;
            formatErrorJson = res["FormatErrorJson"].Obj2Bool();
            if ("True".Equals((string)res["isSuccess"]))
            {
                return true;
            }

            errorReason = (string)res["message"];
            if (string.IsNullOrEmpty(errorReason))
            {
                errorReason = (string)res["Message"];
            }

            return false;
        }

        #endregion

        #region >>>米雅赠送券核销<<<

        /// <summary>
        ///     米雅赠送券核销
        /// </summary>
        /// <param name="saleCode"></param>
        /// <param name="outTradeNo"></param>
        /// <param name="errorReason"></param>
        /// <param name="formatErrorJson"></param>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private bool MiyaVoucherVerificationRefund(string saleCode, string outTradeNo, out string errorReason, out bool formatErrorJson, out bool? netFailed)
        {
            // Uses the same isSuccess parsing as the other helpers; only saleCode and outTradeNo
            // identify the voucher.
            var json = PosApi.MiyaVoucherVerificationrefund(saleCode, outTradeNo, out netFailed);
            var res = JsonUtil.JsonToJObject(json);

            errorReason = null;
            formatErrorJson = res["FormatErrorJson"].Obj2Bool();
            if ("True".Equals((string)res["isSuccess"]))
            {
                return true;
            }

            errorReason = (string)res["message"];
            if (string.IsNullOrEmpty(errorReason))
            {
                errorReason = (string)res["Message"];
            }

            return false;
        }

        #endregion

        #region >>>抖音券退货<<<

        /// <summary>
        ///     撤销抖音
        /// </summary>
        /// <param name="memo"></param>
        /// <param name="OtherCode"></param>
        /// <param name="errorReason"></param>
        /// <param name="formatErrorJson"></param>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private bool DouYinVerificationRefund(string memo, string OtherCode, out string errorReason, out bool formatErrorJson, out bool? netFailed)
        {
            var json = PosApi.TiktokCancleCoupon(memo, OtherCode, out netFailed);
            var res = JsonUtil.JsonToJObject(json);

            errorReason = null;
            formatErrorJson = res["FormatErrorJson"].Obj2Bool();
            if ("True".Equals((string)res["isSuccess"]))
            {
                // Success needs both isSuccess True and data.data.error_code converting to 0.
                // Otherwise errorReason comes from data.data.description.
                var data = (JObject)((JObject)res["data"])["data"];
                if (data["error_code"].Obj2Int(1) == 0)
                {
                    return true;
                }

                errorReason = (string)data["description"];
            }
            else
            {
                errorReason = (string)res["message"];
                if (string.IsNullOrEmpty(errorReason))
                {
                    errorReason = (string)res["Message"];
                }
            }

            // If that description was empty, errorReason falls back once more to the top-level
            // Message.
            if (string.IsNullOrEmpty(errorReason))
            {
                errorReason = (string)res["Message"];
            }

            return false;
        }

        #endregion

        #region >>>聚合团购券退货<<<

        /// <summary>
        ///     聚合团购券退货
        /// </summary>
        /// <param name="platCode"></param>
        /// <param name="couponCode"></param>
        /// <param name="errorReason"></param>
        /// <returns></returns>
        private bool JHTGVerificationRefund(string platCode, string couponCode, out string errorReason)
        {
            // No network or format flag comes back here. The current trade's LsNo is sent along
            // with the platform and coupon codes.
            var json = PosApi.JHTGCancelCoupn(platCode, couponCode, CurrUserLogin.CurrSaleTradeInfo.LsNo);
            var res = JsonUtil.JsonToJObject(json);

            errorReason = null;
            if ("True".Equals((string)res["isSuccess"]))
            {
                var data = (JObject)(res["data"]);
                // cancelStatus is converted with ToString and ToLower before the compare, so both
                // a JSON true and the string True count as success.
                if ("true".Equals(data["cancelStatus"].ToString().ToLower()))
                {
                    return true;
                }

                errorReason = (string)data["message"];
            }
            else
            {
                errorReason = (string)res["message"];
            }

            return false;
        }

        #endregion

        private void FrmConfigRefund_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored while either button is disabled, which holds for the whole refund
            // run.
            if (!btnOk.Enabled || !btnCancel.Enabled)
            {
                return;
            }

            // Escape closes the form without setting DialogResult here, while Enter runs the same
            // handler as the OK button.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                btnOk_Click(btnOk, EventArgs.Empty);
            }
        }

        /// <summary>
        /// These mouse-enter and mouse-leave handlers swap the button's BackgroundImage between two
        /// resource images. The cast skips any sender that is not an ImageButton.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            var el = sender as ImageButton;
            if (el != null) el.BackgroundImage = global::Properties.Resources.新版取消按钮点击;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            var el = sender as ImageButton;
            if (el != null) el.BackgroundImage = global::Properties.Resources.新版取消按钮默认;
        }

        /// <summary>
        /// Does the same image swap for the OK button, using its own pair of images.
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            var el = sender as ImageButton;
            if (el != null) el.BackgroundImage = global::Properties.Resources.新版确定按钮点击;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            var el = sender as ImageButton;
            if (el != null) el.BackgroundImage = global::Properties.Resources.新版确定按钮默认;
        }

        /// <summary>
        /// The out parameter is why errorMsg is read through EndInvoke; btnOk_Click uses this
        /// delegate to start Refund with BeginInvoke.
        /// </summary>
        private delegate void RefundDelegate(List<PosSalePayment> posSalePayments, out string errorMsg);
    }
}
