/*
 * Runs a one-touch quick payment for the sale held in the shared CurrUserLogin state, and stores
 * the two quick-payment codes. FinishPayment updates the customer display and checks that a guide
 * and, when needed, a desk number are set. It then marks pending lines as settling (Status 0 to
 * 1), adds already-paid coupon lines for products carrying a JHTGCode, and hands the remaining
 * amount to the FrmNewPayMeony instance. Before paying it snapshots the trade and its lines and
 * recalculates wipe-out amounts, promotions and totals. If payment fails, the snapshot is copied
 * back and the lines return to Status 0, which ResetSettlingLines also does on the early exits.
 * FastPayment writes both codes to the in-memory options and to saved config, then redraws the
 * buttons through ExpressPayment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewFreshMain : UserControl
    {
        /// <summary>
        /// payCode picks the payment method and payOut is the amount to charge. btn is the owner
        /// passed to the guide handler, and its form is the parent passed to BtnFinishClick. The
        /// method returns early if no guide is chosen, the desk-number dialog is cancelled, the
        /// cloud link is down for the JF/HYQB codes, or the voucher use limit is reached.
        /// </summary>
        private void FinishPayment(string payCode, decimal payOut, belbebex.pos.ui.UserControls.BtnEx btn)
        {
            // Becomes true only when no desk number is required or the desk-number dialog returns
            // OK.
            bool canCheckout = false;
            _log.Debug("点击了【 快捷支付 】支付金额" + payOut.ToString());
            // The display is cleared first so the total and pay info below replace whatever the
            // last sale showed; for example, payOut 12.5 is shown as "12.50" in the total line.
            belbebex.wpos.App.Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
            belbebex.wpos.App.Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayOrderTotal(payOut.ToString("0.00"), false);
            belbebex.wpos.App.Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayPayInfo(payOut.ToString(), "0.00");
            // Only when the guide option is on does the sale need a guide with a positive id
            // before it can be paid.
            if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide)
            {
                try
                {
                    // With no guide yet, the guide dialog opens through the button handler so the
                    // cashier can pick one.
                    if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.CurrGuide == null || belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                    {
                        btnEnterGuide_Click(btn, EventArgs.Empty);
                    }
                    // Checked again because the cashier may close the guide dialog without
                    // choosing; the payment then stops and the display is cleared.
                    if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.CurrGuide == null || belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                    {
                        belbebex.wpos.App.Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
                        return;
                    }
                }
                catch (Exception exception)
                {
                    // An exception in the guide step is only logged, and the method goes on to the
                    // desk-number check.
                    _log.Error("点击了【  快捷支付1 】按钮出现问题", exception);
                }
            }
            // A table number is asked for only when the option is on, none is set yet, and the
            // business type is "1". Cancelling the dialog leaves canCheckout false, which stops checkout.
            if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0 && string.IsNullOrEmpty(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.DeskNo) && belbebex.wpos.App.Components.PosTrade.CurrUserLogin.Business == "1")
            {
                // The number-input form is modal and its result is read from its Tag after it
                // closes.
                belbebex.wpos.App.Components.PosMain.FrmNewNumPutIn frmNewNumPutIn = new belbebex.wpos.App.Components.PosMain.FrmNewNumPutIn(4);
                if (frmNewNumPutIn.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    string deskNo = frmNewNumPutIn.Tag as string;
                    // The entered number is written straight into the current trade, so a later
                    // retry skips this dialog because DeskNo is no longer empty.
                    belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.DeskNo = deskNo;
                    canCheckout = true;
                }
                // Forms shown with ShowDialog are not disposed when they close, so Dispose is
                // called here whether the result was OK or not.
                frmNewNumPutIn.Dispose();
            }
            else
            {
                canCheckout = true;
            }
            if (!canCheckout)
            {
                belbebex.wpos.App.Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
                return;
            }
            // Marks every pending line (Status 0) as being settled. Lines with any other status
            // are left as they are, and the failure paths below turn Status 1 back to 0.
            for (int i = 0; i < belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.Count; i++)
            {
                if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo[i].Status == 0)
                {
                    belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo[i].Status = 1;
                }
            }
            // If any pay line is already marked paid (IsPay 1), the whole pay-detail list is
            // cleared, not only those lines. This keeps coupon lines from an earlier attempt from
            // being added a second time by the loop below.
            if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll((belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo x) => x.IsPay == 1).Count<belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo>() > 0)
            {
                belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
            }
            // payLineOrder numbers the coupon pay lines from 1 and becomes each line's RecOrder.
            // It also advances for lines added without a JHTG payment, which leave RecOrder unset.
            int payLineOrder = 1;
            decimal paidCouponTotal = 0m;
            foreach (belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo retailProdInfo in belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo)
            {
                // A product is skipped only when it is a refund line in a trade whose flag is "T";
                // every other product is checked for a coupon code.
                if (!retailProdInfo.IsRefund || belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.TradeFlag != "T")
                {
                    // The first configured payment with code "JHTG" is looked up, or null if there
                    // is none; this decides which branch below fills the line.
                    PosPayment posPayment = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll((PosPayment x) => x.paymentcode == "JHTG").FirstOrDefault<PosPayment>();
                    // Only products that have a JHTGCode and are not deleted produce a pay line.
                    if (!string.IsNullOrEmpty(retailProdInfo.JHTGCode) && !retailProdInfo.IsDel)
                    {
                        belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo histLsPayDetailEntityInfo = new belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo();
                        if (posPayment != null)
                        {
                            histLsPayDetailEntityInfo.RecOrder = payLineOrder;
                            histLsPayDetailEntityInfo.id = posPayment.id;
                            histLsPayDetailEntityInfo.PayType = posPayment.paymentcode;
                            histLsPayDetailEntityInfo.IsBalance = false;
                            histLsPayDetailEntityInfo.PayName = posPayment.paymentname;
                            histLsPayDetailEntityInfo.IsChange = posPayment.tochange;
                            histLsPayDetailEntityInfo.IsByHand = false;
                            histLsPayDetailEntityInfo.IsGetCode = posPayment.IsGetCode;
                            histLsPayDetailEntityInfo.ExchgRate = Convert.ToDecimal(posPayment.currencyrate);
                            histLsPayDetailEntityInfo.NoDsc = posPayment.Nodsc;
                            histLsPayDetailEntityInfo.IsNeedInsert = true;
                            histLsPayDetailEntityInfo.IsScore = Convert.ToBoolean(posPayment.isscore);
                            histLsPayDetailEntityInfo.IsPay = 1;
                            // The line amount is the product's coupon sale price, and the same
                            // value is added to paidCouponTotal below.
                            histLsPayDetailEntityInfo.PayTotal = retailProdInfo.CoupnSalePrice;
                            histLsPayDetailEntityInfo.YHQCode = retailProdInfo.JHTGCode;
                            histLsPayDetailEntityInfo.belbebexChannel = retailProdInfo.JHTGCode;
                            histLsPayDetailEntityInfo.belbebexChannelCode = retailProdInfo.JHTGWayCode;
                            // The short sleep lets the clock move on between lines built in the
                            // same loop, so each OutTradeNo below gets a different time part.
                            System.Threading.Thread.Sleep(3);
                            // OutTradeNo is the sale number plus six characters of the time. For
                            // 14:35:07.123, "HHmmssfff" gives "143507123" and Substring(3, 6)
                            // gives "507123": the last minute digit, the seconds and the
                            // milliseconds.
                            histLsPayDetailEntityInfo.OutTradeNo = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.LsNo + DateTime.Now.ToString("HHmmssfff").Substring(3, 6);
                            // The payment's integer isvoucher value is turned into a bool: 1 gives
                            // true and any other value gives false.
                            if (posPayment.isvoucher == 1)
                            {
                                histLsPayDetailEntityInfo.isvoucher = true;
                            }
                            else
                            {
                                histLsPayDetailEntityInfo.isvoucher = false;
                            }
                            // paidCouponTotal collects the coupon amounts that are already paid and is taken
                            // off the amount due later.
                            paidCouponTotal += retailProdInfo.CoupnSalePrice;
                        }
                        else
                        {
                            // When no JHTG payment is configured, the line is still added, with
                            // placeholder PayID "(无)" and no amount, so it is not counted in paidCouponTotal.
                            histLsPayDetailEntityInfo.PayID = "(无)";
                        }
                        // Every qualifying product adds one line, whether or not a JHTG payment
                        // was found.
                        histLsPayDetailEntityInfo.LastUpdateAt = DateTime.Now;
                        belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(histLsPayDetailEntityInfo);
                        payLineOrder++;
                    }
                }
            }
            // The payment form comes from GetInstance rather than being built here. Everything
            // after it runs in a try block whose catch only logs, so an exception leaves line
            // status and pay lines as they are.
            belbebex.wpos.App.Components.PosPayOut.View.FrmNewPayMeony instance = belbebex.wpos.App.Components.PosPayOut.View.FrmNewPayMeony.GetInstance(false, false, this._frmMainController, false);
            try
            {
                instance.Set_1(0);
                instance.posMemberUtil = this.posMemberUtil;
                // String.Contains is a substring test, so payCode values such as "JF", "HYQB",
                // "HY" or "QB", and also an empty string, all need the cloud link checked here.
                if ("JF".Contains(payCode) || "HYQB".Contains(payCode))
                {
                    if (!belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                    {
                        // With no cloud connection, the cashier sees a message, the settling lines
                        // go back to Status 0, the display is cleared and the payment stops.
                        string smsg = "服务器连接异常，请稍后再试";
                        FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                        frmNewConfirmDialog.SetInit(smsg, false, false);
                        frmNewConfirmDialog.ShowDialog(this.FindForm());
                        frmNewConfirmDialog.Dispose();
                        this.ResetSettlingLines();
                        belbebex.wpos.App.Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
                        return;
                    }
                }
                // The "MD" code charges the full trade Total through the form's own button
                // handler. This path takes no snapshot, does no recalculation, does not subtract
                // coupons and does no restore on failure.
                if ("MD".Equals(payCode))
                {
                    instance.GetPayInfo(payCode);
                    instance.TmpPayInfo.PayTotal = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.Total;
                    instance.metroButton1_Click();
                }
                else
                {
                    // pp is the first configured payment whose code matches payCode, or null; it
                    // is used only for the use-limit check.
                    PosPayment pp = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll((PosPayment p) => p.paymentcode == payCode).FirstOrDefault<PosPayment>();
                    // A voucher payment with a nonzero fixnum may be used at most fixnum times per
                    // sale. For example, with fixnum 1 and one paid line with the same id, 1 >= 1
                    // stops the payment. A fixnum of 0 means no limit.
                    if (pp != null && pp.isvoucher == 1 && belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll((belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo p) => p.id == pp.id && p.IsPay == 1).Count<belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo>() >= pp.fixnum && pp.fixnum != 0m)
                    {
                        // The message shows the number of paid lines already counted for this
                        // payment, which is at least fixnum here.
                        string smsg2 = "当前支付方式单笔限" + belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll((belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo p) => p.id == pp.id && p.IsPay == 1).Count<belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo>().ToString() + "次";
                        FrmNewConfirmDialog frmNewConfirmDialog2 = new FrmNewConfirmDialog(true, true, false);
                        frmNewConfirmDialog2.SetInit(smsg2, false, false);
                        frmNewConfirmDialog2.ShowDialog(this.FindForm());
                        frmNewConfirmDialog2.Dispose();
                        this.ResetSettlingLines();
                        belbebex.wpos.App.Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
                        return;
                    }
                    // Loads the chosen payment into the form, and the code is also kept in the
                    // method label's Tag.
                    instance.GetPayInfo(payCode);
                    instance.frmNewPayOut1.labPaymentMethod.Tag = payCode;
                    // A payment code scanned into the sale-view box can be passed on so the
                    // customer does not have to scan it again.
                    string scannedCode = this.txtCodeSaleView.Text.Trim();
                    // Payment-code check on the sale-view input: an 18-digit code starting 51 or
                    // 10–15, a 16–24 digit code starting 25–30, or a 19-digit code starting 62 or
                    // higher is passed on as the scanned code; anything else, also a code whose
                    // first two characters are not a number, is cleared so the payment form gets
                    // an empty code.
                    if (scannedCode.Length >= 16 && int.TryParse(scannedCode.Substring(0, 2), out _) && ((scannedCode.Length >= 16 && scannedCode.Length == 18 && Convert.ToInt32(scannedCode.Substring(0, 2)) == 51) || (scannedCode.Length == 18 && Convert.ToInt32(scannedCode.Substring(0, 2)) >= 10 && Convert.ToInt32(scannedCode.Substring(0, 2)) <= 15) || (scannedCode.Length >= 16 && scannedCode.Length <= 24 && Convert.ToInt32(scannedCode.Substring(0, 2)) >= 25 && Convert.ToInt32(scannedCode.Substring(0, 2)) <= 30) || (scannedCode.Length == 19 && Convert.ToInt32(scannedCode.Substring(0, 2)) >= 62)))
                    {
                        // For example, an 18-digit code starting 13 is passed on, while a 17-digit
                        // code starting 13 matches none of the cases and is cleared. TryParse is
                        // checked first so Convert.ToInt32 is never reached with a non-numeric
                        // prefix.
                        _log.Debug("录入窗体条码满足支付码条件");
                    }
                    else
                    {
                        scannedCode = string.Empty;
                    }
                    // The trade and each line are copied into new objects before the recalculation
                    // below changes them, so the failure branch can copy these values back.
                    belbebex.wpos.App.Components.PosPayOut.View.FrmNewPayMeony.TradeInfo tradeInfo = new belbebex.wpos.App.Components.PosPayOut.View.FrmNewPayMeony.TradeInfo
                    {
                        DscPreTradeInfo = JsonUtil.CopyToT<belbebex.wpos.App.Components.PosTrade.Info.CurrTradeInfo>(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo, new belbebex.wpos.App.Components.PosTrade.Info.CurrTradeInfo()),
                        DscPreRetaileProdInfo = new List<belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo>()
                    };
                    foreach (belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo source in belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo)
                    {
                        tradeInfo.DscPreRetaileProdInfo.Add(JsonUtil.CopyToT<belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo>(source, new belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo()));
                    }
                    // Wipe-out amounts are removed first so that promotions are recalculated on
                    // lines without them. Wipe-out is then reapplied, and CalTotal runs last so
                    // the totals reflect both.
                    belbebex.wpos.App.Components.PosTrade.Controller.PosCalculate.BarcodeSingleWipeOutAmountReset(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo);
                    belbebex.wpos.App.Components.PosTrade.Controller.PosCalculate.SingleWipeOutAmountReset(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo);
                    // VIP pricing is applied when the trade has a non-empty VipName, using the
                    // trade's VipID.
                    belbebex.wpos.App.Components.PosTrade.PromotionUtil.Instance.RecalcPromotionAfterVip(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo, !string.IsNullOrEmpty(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.VipName), true, false, belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.VipID, true, false, null);
                    belbebex.wpos.App.Components.PosTrade.Controller.PosCalculate.BarcodeSingleWipeOutAmount(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo);
                    belbebex.wpos.App.Components.PosTrade.Controller.PosCalculate.SingleWipeOutAmount(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo);
                    belbebex.wpos.App.Components.PosTrade.Controller.PosCalculate.CalTotal(true, belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo, true, true, true, true, false);
                    // With RoundRange 2, rounding follows the selected non-deleted payment method.
                    // The lookup may give null if the code is missing or deleted.
                    if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 2)
                    {
                        belbebex.wpos.App.Components.PosTrade.Controller.PosCalculate.PaymentRound(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PayInfoList.Where((PosPayment pay) => !pay.isdeleted && pay.paymentcode == payCode).FirstOrDefault<PosPayment>());
                    }
                    // Coupons already paid count toward TotalPay and are taken off what is still
                    // to be charged. For example, payOut 100 with coupons of 30 adds 30 to
                    // TotalPay and charges 70.
                    if (paidCouponTotal > 0m)
                    {
                        belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.TotalPay += paidCouponTotal;
                        payOut -= paidCouponTotal;
                        _log.Debug("点击了【 快捷支付 】,扣除前置核销的金额" + paidCouponTotal.ToString() + "，还应支付" + payOut.ToString());
                    }
                    // BtnFinishClick returns whether the payment went through. On success the
                    // screen is refreshed and a completion message is shown.
                    if (instance.BtnFinishClick(payOut, true, btn.FindForm(), scannedCode, false, "", false, false, null, false))
                    {
                        this.SettlementRefresh();
                        WindowsControl.ShowTextWindows(this.FindForm(), "本单快捷支付完成");
                    }
                    else
                    {
                        // On failure, the snapshot values are copied back into the existing trade
                        // object.
                        belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo = JsonUtil.CopyToT<belbebex.wpos.App.Components.PosTrade.Info.CurrTradeInfo>(tradeInfo.DscPreTradeInfo, belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo);
                        if (tradeInfo.DscPreRetaileProdInfo != null)
                        {
                            // Lines are restored by index: existing ones are overwritten and
                            // missing ones appended. For example, a 3-line snapshot over 2 current
                            // lines overwrites two lines and adds the third. Current lines beyond
                            // the snapshot count are kept.
                            for (int j = 0; j < tradeInfo.DscPreRetaileProdInfo.Count; j++)
                            {
                                if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.Count > 0 && belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.Count > j)
                                {
                                    belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo[j] = JsonUtil.CopyToT<belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo>(tradeInfo.DscPreRetaileProdInfo[j], belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo[j]);
                                }
                                else
                                {
                                    belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.Add(JsonUtil.CopyToT<belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo>(tradeInfo.DscPreRetaileProdInfo[j], new belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo()));
                                }
                            }
                        }
                        // For "HZF", if any pay line has IsPay 2, the full payment screen opens so
                        // the sale can be finished there. Otherwise the failure is shown and the
                        // lines go back to Status 0.
                        if (payCode == "HZF")
                        {
                            if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll((belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo x) => x.IsPay == 2).Count<belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo>() > 0)
                            {
                                this.btnPayOut_Click(this, EventArgs.Empty);
                            }
                            else
                            {
                                WindowsControl.ShowTextWindows(this.FindForm(), "本单快捷支付失败！");
                                for (int k = 0; k < belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.Count; k++)
                                {
                                    if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo[k].Status == 1)
                                    {
                                        belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo[k].Status = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For any other code, the failure is shown and the settling lines go
                            // back to Status 0, the same reset ResetSettlingLines performs.
                            WindowsControl.ShowTextWindows(this.FindForm(), "本单快捷支付失败，请重新选择支付！");
                            for (int l = 0; l < belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.Count; l++)
                            {
                                if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo[l].Status == 1)
                                {
                                    belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo[l].Status = 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                // The exception is only logged, so line status and trade values stay as they were
                // when it was thrown.
                _log.Error("点击快捷支付按钮出现问题", exception2);
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns inside it.
                _log.Debug("FinishPayment 结束");
            }
        }

        /// <summary>
        /// Redraws the quick-payment buttons on the bottom bar so they show the codes saved by
        /// FastPayment.
        /// </summary>
        private void ExpressPayment()
        {
            this.posBottomFunction1.RefreshExpressPayBtn();
        }

        /// <summary>
        /// Undoes the marking made at the start of FinishPayment by setting every Status 1 line
        /// back to 0. This includes lines that were already 1 before the payment began, and other
        /// statuses are untouched.
        /// </summary>
        private void ResetSettlingLines()
        {
            for (int i = 0; i < belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.Count; i++)
            {
                if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo[i].Status == 1)
                {
                    belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrRetailProdInfo[i].Status = 0;
                }
            }
        }

        /// <summary>
        /// The two codes must differ unless the first is "未定义", so both slots may hold that value.
        /// For example, "A" and "A" is rejected with a message and nothing is saved.
        /// </summary>
        private void FastPayment(string FastPayment1, string FastPayment2)
        {
            if (FastPayment1 != FastPayment2 || FastPayment1 == "未定义")
            {
                // Each code is set in the in-memory options and then saved through SaveOpt under
                // its key. The buttons are redrawn only after both are stored, so they read the
                // new values.
                belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne = FastPayment1;
                this._posConfigBc.SaveOpt("ExpressPaymentOne", FastPayment1);
                belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo = FastPayment2;
                this._posConfigBc.SaveOpt("ExpressPaymentTwo", FastPayment2);
                WindowsControl.ShowTextWindows(this.FindForm(), "设置快捷支付成功！");
                this.ExpressPayment();
                return;
            }
            WindowsControl.ShowTextWindows(this.FindForm(), "快捷支付1与快捷支付2相同，请重新设置！");
        }
    }
}
