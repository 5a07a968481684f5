/*
 * Applies a whole-order discount to the current sale from the payment form, either as a percentage
 * still charged or as a fixed amount chosen in FrmNewProdDsc. Tran_Dsc blocks re-entry with
 * TradeFlag and refuses when part of the sale is already paid or no item can take a discount. It
 * then computes a discountable base, shows the dialog, and checks the result against the cashier's
 * HDscRate and HDscAmount limits unless another employee authorised it. A valid discount is spread
 * over the items by _posPayOutNewBc.TranDscNew and totals are recomputed by
 * _payOutNewController.CalculateTotal, after which optional payment-method rounding is applied and
 * the form labels and customer displays are refreshed. Every refusal after
 * SetCurrTradeInfoBack(3), and a cancelled dialog, calls CurrTradeInfoRecover before returning;
 * GetDscTotalForBenfint supplies the base for the amount case.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.cds.master;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;

using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;


#endregion

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public partial class FrmNewPayMeony : Form
    {
        public void Tran_Dsc()
        {
            // decPerAmt is the discount amount handed to TranDscNew in either branch: derived from
            // the rate in the percent branch, or taken straight from DscAmt in the amount branch.
            decimal decPerAmt = 0;
            decimal decPerAmtToalPay;
            decimal intTotalMlJ;
            // TradeFlag is set before the try and cleared in its finally, so every return inside
            // the try, including the early refusals, releases it again; a second call while one is
            // running returns at once.
            if (TradeFlag) return;
            TradeFlag = true;
            List<RetailProdInfo> retailProdInfos = new List<RetailProdInfo>();
            // Eligible items are those with Status other than 2, discount open, not package retail
            // and not free; this list feeds the emptiness check, the intTotalMlJ base and the
            // percent branch's TranDscNew call.
            retailProdInfos = CurrUserLogin.CurrRetailProdInfo.FindAll(
                p => p.Status != 2 && p.IsDiscOpen == true && p.IsPackageRetail == false && p.IsFree == false);
            try
            {
                // Both start at -1 and are replaced by the dialog's values once it is confirmed.
                // The sign then picks the path: DscPer >= 0 takes the percent branch, otherwise
                // DscAmt >= 0 takes the amount branch, and a negative DscAmt is refused.
                var DscPer = -1.0m;
                var DscAmt = -1.0m;
                PosEmployee dscAuth = null;
                #region 已付一部分金额验证

                // A detail with IsPay == 1 counts as paid. Any such detail stops the discount
                // before SetCurrTradeInfoBack runs and before any trade value changes, so no
                // recovery is needed on this return.
                var histPaylist =
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(pd => pd.IsPay == 1).ToList();

                if (histPaylist.Count > 0)
                {
                    var msgInfo = "本次销售已经付了一部分款，不能进行整单优惠！";
                    var msgcDialog = new FrmNewConfirmDialog(true, true, false);
                    msgcDialog.SetInit(msgInfo, false, false);
                    msgcDialog.ShowDialog(this);
                    msgcDialog.Dispose();
                    return;
                }

                #endregion

                // At least one eligible item must be non-refund with a positive Quantity; this
                // return also comes before any trade value is touched.
                if (retailProdInfos.FindAll(p => p.IsRefund == false && p.Quantity > 0).Count == 0)
                {
                    var msgInfo = "当前交易商品均不参与折扣！";
                    var msgcDialog = new FrmNewConfirmDialog(true, true, false);
                    msgcDialog.SetInit(msgInfo, false, false);
                    msgcDialog.ShowDialog(this);
                    msgcDialog.Dispose();
                    return;
                }

                SetCurrTradeInfoBack(3);
                // The base sums eligible items that are not deleted, free or refunded. Example:
                // Total 50, PromotionType 11 with MljTotal 5, flavor_price 2 × Quantity 3,
                // DscZhengDan 1, DscQuantity 0, CoupnDsc 3 gives 50 - 5 - 6 - 1 - 0 - 3 = 35.
                intTotalMlJ =
                    retailProdInfos.FindAll(item => !item.IsDel && !item.IsFree && !item.IsRefund)
                        .Sum(item =>
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && item.IsRefund)
                                return 0;
                            decimal itemTotalMlJ = item.Total;
                            // For types 11, 7 and 16 MljTotal is always subtracted; other items
                            // subtract it only when DscRate is not 100, so a DscRate-100 item of
                            // another type keeps its MljTotal inside the base.
                            if (item.PromotionInfo.PromotionType == 11 || item.PromotionInfo.PromotionType == 7 ||
                                item.PromotionInfo.PromotionType == 16) //特价商品，限时折扣，换购商品只打赠送
                            {
                                itemTotalMlJ = itemTotalMlJ - item.MljTotal;
                            }
                            else if (item.DscRate != 100 && item.MljTotal != 0)
                            {
                                itemTotalMlJ = itemTotalMlJ - item.MljTotal;
                            }
                            itemTotalMlJ = itemTotalMlJ - item.flavor_price * item.Quantity; //减去口味价
                            itemTotalMlJ = itemTotalMlJ - item.DscZhengDan; //减去单品折让
                            itemTotalMlJ = itemTotalMlJ - item.DscQuantity; //减去折让数量
                            itemTotalMlJ = itemTotalMlJ - item.CoupnDsc; //减去优惠券抵扣
                            if (item.IsRefund)
                            {
                                itemTotalMlJ = -itemTotalMlJ;
                            }
                            return itemTotalMlJ;
                        });

                #region 聚合结账临时重算餐盒费
                // The box price step for JiuCanType 2 runs before intOldAmt reads
                // CurrSaleTradeInfo.boxPrice.
                if (frmNewPayOut1.JiuCanType == 2)
                {
                    decimal boxPrice_new = 0;
                    PosCalculate.DealBoxPrice(true, ref boxPrice_new);
                }
                #endregion
                // intOldAmt is the amount shown to the dialog as the original. Example: Total 100,
                // boxPrice 0, AutoDscTotal 0.4 and RoundRange 2 give 100.4; with RoundRange 1 it
                // stays 100.
                decimal intOldAmt = CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.boxPrice;

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1)
                {
                    intOldAmt += CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                }

                // The base is capped at intOldAmt: a base of 120 against an intOldAmt of 100.4
                // becomes 100.4, and a base of 35 stays 35.
                intTotalMlJ = intTotalMlJ > intOldAmt ? intOldAmt : intTotalMlJ;

                // The dialog receives the original amount and the capped base; its results are
                // read inside the using block, before it is disposed.
                using (var frm = new FrmNewProdDsc(intOldAmt, intTotalMlJ))
                {
                    if (frm.ShowDialog(this) == DialogResult.Cancel)
                    {
                        CurrTradeInfoRecover();
                        return;
                    }
                    // Mono 下授权窗口关闭后优惠窗口随即关闭时，焦点已随两个窗口销毁而为空，窗口管理器这时
                    // 短暂交给主窗口的 FocusIn 会让 Mono 记主窗口为活动窗口；收款窗口关闭后主窗口因此收不到
                    // 激活，也就不再取回焦点，键盘输入全部丢失。先把焦点交回收款框。
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                    {
                        frmNewPayOut1.txtPayOut.Focus();
                    }
                    DscPer = frm.DscPer;
                    DscAmt = frm.DscAmt;
                    // 他人授权的优惠已在优惠窗口按授权人的权限校验
                    dscAuth = frm.DscAuth;
                    // The local DscAmt is capped at Total, so an entered 95 on a Total of 80
                    // becomes 80 for the amount branch. The flavour check and the stored
                    // CurrSaleTradeInfo.DscAmt below read frm.DscAmt directly.
                    if (DscAmt > CurrUserLogin.CurrSaleTradeInfo.Total)
                    {
                        DscAmt = CurrUserLogin.CurrSaleTradeInfo.Total;
                    }
                    _log.Debug("整单折扣DscPer：" + DscPer + ",整单优惠优惠金额DscAmt:" + DscAmt);
                    // DscPer is written to the trade only when positive, so a rate of 0 leaves the
                    // previously stored value.
                    if (frm.DscPer > 0)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.DscPer = DscPer;
                    }
                    if (frm.DscAmt >= 0)
                    {
                        var existMand =
                            CurrUserLogin.CurrRetailProdInfo.FindAll(
                                    p => p.Status != 2 && p.flavor_price != 0)
                                .ToList();
                        // The flavour prices must still be covered after the discount. Example:
                        // flavour items totalling 2 × 3 = 6, Total 20 and DscAmt 15 leave 5, which
                        // is below 6, so the discount is refused.
                        if (existMand.Count > 0 &&
                            existMand.Sum(p => p.flavor_price * p.Quantity) >
                            CurrUserLogin.CurrSaleTradeInfo.Total - frm.DscAmt)
                        {
                            string _msgInfo = "优惠后金额不可小于口味价格！";
                            FrmNewConfirmDialog _msgcDialog = new FrmNewConfirmDialog(true, true, false);
                            _msgcDialog.SetInit(_msgInfo, false, false);
                            _msgcDialog.ShowDialog(this);
                            CurrTradeInfoRecover(); //把优惠还原成修改前的优惠
                            return;
                        }
                        CurrUserLogin.CurrSaleTradeInfo.DscAmt = frm.DscAmt;
                    }
                }

                // r marks that payment-method rounding is applied at the end of the method; it
                // stays false unless the conditions below hold.
                bool r = false;
                // The payment method is matched by the code stored in labPaymentMethod.Tag, and
                // only a non-deleted method with isRound counts.
                var posPayment =
                    CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(
                            pay => !pay.isdeleted && pay.paymentcode == frmNewPayOut1.labPaymentMethod.Tag.ToString() &&
                                   pay.isRound)
                        .FirstOrDefault();
                var currHistLsPay =
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(x => x.IsPay == 1);
                // Rounding needs RoundRange 2 and a rounding payment method. The paid-history test
                // repeats the one near the top, which has already returned when any detail is
                // paid.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 2 && posPayment != null)
                {
                    if (currHistLsPay == null || currHistLsPay.Count == 0)
                    {
                        r = true;
                    }
                }

                // Percent branch: DscPer is the share still charged, so the discount is the base
                // times (100 - DscPer) / 100.
                if (DscPer.CompareTo(new decimal(0.00)) >= 0)
                {
                    // DscPer is non-negative here, so only rates from 0 to 100 inclusive pass;
                    // 100.5 is refused.
                    if (Math.Abs(DscPer).CompareTo(new decimal(100.00)) > 0)
                    {
                        string _msgInfo = "折扣率不允许超过100％！";

                        FrmNewConfirmDialog _msgcDialog = new FrmNewConfirmDialog(true, true, false);
                        _msgcDialog.SetInit(_msgInfo, false, false);
                        _msgcDialog.ShowDialog(this);
                        _msgcDialog.Dispose();
                        CurrTradeInfoRecover(); //把优惠还原成修改前的优惠
                        return;
                    }
                    // In refund mode ("退货") the HDscRate check is skipped.
                    if (CurrUserLogin.Mstep != "退货")
                    {
                        if (DscPer.CompareTo(new decimal(0.00)) > 0)
                        {
                            // DscPer is the percentage still charged, so a lower value is a deeper
                            // discount. HDscRate is the lowest rate this cashier may give. With
                            // HDscRate 80, a DscPer of 70 is refused, unless another employee granted it
                            // in the dialog.
                            if (DscPer.CompareTo(CurrUserLogin.CurrentUserRight.HDscRate) < 0 && dscAuth == null)
                            {
                                string _msgInfo = "折扣率过大，已超过本收款员的权限！";
                                FrmNewConfirmDialog _msgcDialog = new FrmNewConfirmDialog(true, true, false);
                                _msgcDialog.SetInit(_msgInfo, false, false);
                                _msgcDialog.ShowDialog(this);
                                _msgcDialog.Dispose();
                                CurrTradeInfoRecover(); //把优惠还原成修改前的优惠
                                return;
                            }
                        }
                    }
                    // Example: base 35 and DscPer 90 give 35 × 10 / 100 = 3.50. Math.Round without
                    // a mode rounds halves to even, so 12.345 becomes 12.34.
                    decPerAmt = Math.Round((intTotalMlJ * (100 - DscPer) / 100), 2);
                    CurrUserLogin.CurrSaleTradeInfo.DscPerAmt = decPerAmt;
                    // The left side and right side share DscTotal - AutoDscTotal, so the test
                    // reduces to decPerAmt > Total: Total 30 with decPerAmt 35 is refused. It runs
                    // only when HDscRate is non-zero and below 100, and not in refund mode.
                    if (CurrUserLogin.CurrentUserRight.HDscRate != 0)
                    {
                        if (CurrUserLogin.Mstep != "退货")
                        {
                            if (CurrUserLogin.CurrentUserRight.HDscRate.CompareTo(new decimal(100.00)) < 0) //1、老的折扣权限是小于100的设置
                            {
                                //折扣金额=优惠额+直接打折（含修改价格的折让差额）+应收
                                if ((decPerAmt + CurrUserLogin.CurrSaleTradeInfo.DscTotal -
                                     CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal)
                                    .CompareTo(CurrUserLogin.CurrSaleTradeInfo.Total +
                                               CurrUserLogin.CurrSaleTradeInfo.DscTotal -
                                               CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal) > 0)
                                {
                                    string _msgInfo = "累计优惠额过大，已超过本收款员的权限！";
                                    FrmNewConfirmDialog _msgcDialog = new FrmNewConfirmDialog(true, true, false);
                                    _msgcDialog.SetInit(_msgInfo, false, false);
                                    _msgcDialog.ShowDialog(this);
                                    _msgcDialog.Dispose();
                                    CurrTradeInfoRecover(); //把优惠还原成修改前的优惠
                                    return;
                                }
                            }
                        }
                    }
                    // The amount is cleared before the rate is spread, so the trade does not keep
                    // a fixed amount from an earlier entry alongside the new rate.
                    CurrUserLogin.CurrSaleTradeInfo.DscAmt = 0;
                    // The rate-derived amount is spread over the eligible list only, with the
                    // capped base as the reference; the returned items are merged back below.
                    List<RetailProdInfo> listRetailprodinfo = _posPayOutNewBc.TranDscNew(retailProdInfos, decPerAmt, true, intTotalMlJ, true, false, r);
                    int CountRetailprodinfo = CurrUserLogin.CurrRetailProdInfo.Count();
                    int k = -1;
                    int len = listRetailprodinfo.Count;
                    // Each current item that IndexOf finds among the first len returned items is
                    // replaced at the same index by the returned one, so item order stays
                    // unchanged; items not found keep their current entry.
                    for (int j = 0; j < CountRetailprodinfo; j++)
                    {
                        k = listRetailprodinfo.IndexOf(CurrUserLogin.CurrRetailProdInfo[j], 0, len);
                        if (k >= 0)
                        {
                            CurrUserLogin.CurrRetailProdInfo.RemoveAt(j);
                            CurrUserLogin.CurrRetailProdInfo.Insert(j, listRetailprodinfo[k]);
                        }
                    }
                    // Totals are recomputed after the items change and before the display reads
                    // CurrSaleTradeInfo.Total.
                    _payOutNewController.CalculateTotal(true, _retailProdInfos, true);
                    // Only the percent branch stores a snapshot in TradeInfos[2] and hands
                    // TradeInfos to CurrTransactionInfo; the amount branch does not.
                    TradeInfos[2] = GetCurrTradeInfo();

                    CurrTransactionInfo.HistoryTradeInfos = TradeInfos;
                    // When ExchgRate is anything other than 100, the payout box shows the amount
                    // converted by CalcWBTotal while labUnpaid keeps the local Total.
                    if (TmpPayInfo.ExchgRate.CompareTo(new decimal(100.0)) != 0)
                    {
                        intTotalMlJ = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total);
                        intTotalMlJ = _payOutNewController.CalcWBTotal(intTotalMlJ, TmpPayInfo.ExchgRate);
                        frmNewPayOut1.labUnpaid.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                            ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00")
                            :
                            CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
                        // For an "R" trade the payout box always shows the negative of Abs(Total),
                        // while labUnpaid shows -Total; a Total of -20 shows 20.00 unpaid and
                        // -20.00 to pay.
                        frmNewPayOut1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                            ? (-intTotalMlJ).ToString("0.00")
                            : intTotalMlJ.ToString("0.00");
                    }
                    else
                    {
                        intTotalMlJ = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total);
                        frmNewPayOut1.labUnpaid.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                            ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00")
                            :
                            CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
                        frmNewPayOut1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                            ? (-intTotalMlJ).ToString("0.00")
                            : intTotalMlJ.ToString("0.00");
                    }
                }
                else if (DscAmt.CompareTo(new decimal(0.00)) >= 0)
                {
                    retailProdInfos = new List<RetailProdInfo>();
                    // The amount branch rebuilds the list from all items that are not status 2,
                    // deleted or refunded, regardless of IsDiscOpen.
                    retailProdInfos = CurrUserLogin.CurrRetailProdInfo.FindAll(P => P.Status != 2 && !P.IsDel && !P.IsRefund);
                    decPerAmt = DscAmt;
                    // The amount base comes from GetDscTotalForBenfint, not intTotalMlJ, and is
                    // not capped at intOldAmt.
                    decPerAmtToalPay = GetDscTotalForBenfint();
                    // Magnitudes are compared: a base of 36 with an amount of 40 is refused, while
                    // 36 with 36 passes.
                    if (Math.Abs(decPerAmtToalPay).CompareTo(Math.Abs(decPerAmt)) < 0)
                    {
                        string _msgInfo = "优惠金额过大！";
                        FrmNewConfirmDialog _msgcDialog = new FrmNewConfirmDialog(true, true, false);
                        _msgcDialog.SetInit(_msgInfo, false, false);
                        _msgcDialog.ShowDialog(this);
                        _msgcDialog.Dispose();
                        CurrTradeInfoRecover(); //把优惠还原成修改前的优惠
                        return;
                    }
                    if (CurrUserLogin.Mstep != "退货")
                    {
                        if (decPerAmt.CompareTo(0) > 0)
                        {
                            if (CurrUserLogin.CurrentUserRight.HDscRate.CompareTo(new decimal(100.00)) < 0) //1、老的折扣权限是小于100的设置
                            {
                                //折扣金额=优惠额+直接打折（含修改价格的折让差额）+应收
                                if ((decPerAmt + CurrUserLogin.CurrSaleTradeInfo.DscTotal -
                                     CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal)
                                    .CompareTo(CurrUserLogin.CurrSaleTradeInfo.Total +
                                               CurrUserLogin.CurrSaleTradeInfo.DscTotal -
                                               CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal) > 0)
                                {
                                    string _msgInfo = "累计优惠额过大，已超过本收款员的权限！";
                                    FrmNewConfirmDialog _msgcDialog = new FrmNewConfirmDialog(true, true, false);
                                    _msgcDialog.SetInit(_msgInfo, false, false);
                                    _msgcDialog.ShowDialog(this);
                                    _msgcDialog.Dispose();
                                    CurrTradeInfoRecover(); //把优惠还原成修改前的优惠
                                    return;
                                }
                            }
                        }
                    }
                    if (CurrUserLogin.Mstep != "退货")
                    {
                        if (decPerAmt.CompareTo(0) > 0) //优惠金额大于0
                        {
                            // HDscAmount is the largest single amount discount this cashier may
                            // give. It is not checked for refunds ("退货"), for a zero amount or for an
                            // amount another employee granted in the dialog.
                            if (CurrUserLogin.CurrentUserRight.HDscAmount.CompareTo((decPerAmt)) < 0 && dscAuth == null) //折扣金额优惠权限
                            {
                                string _msgInfo = "优惠额过大，已超过本收款员的权限！";
                                FrmNewConfirmDialog _msgcDialog = new FrmNewConfirmDialog(true, true, false);
                                _msgcDialog.SetInit(_msgInfo, false, false);
                                _msgcDialog.ShowDialog(this);
                                _msgcDialog.Dispose();
                                CurrTradeInfoRecover(); //把优惠还原成修改前的优惠
                                return;
                            }
                        }
                    }
                    // The amount is spread over the whole current item list against
                    // decPerAmtToalPay, with the fifth argument false where the percent branch
                    // passes true. The returned list is not used, and TradeInfos is not updated in
                    // this branch.
                    _posPayOutNewBc.TranDscNew(CurrUserLogin.CurrRetailProdInfo, decPerAmt, true, decPerAmtToalPay, false, false, r);
                    _payOutNewController.CalculateTotal(true, _retailProdInfos, true);
                    if (TmpPayInfo.ExchgRate.CompareTo(new decimal(100.0)) != 0)
                    {
                        intTotalMlJ = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total);
                        intTotalMlJ = _payOutNewController.CalcWBTotal(intTotalMlJ, TmpPayInfo.ExchgRate);
                        frmNewPayOut1.labUnpaid.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                            ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00")
                            :
                            CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
                        frmNewPayOut1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                            ? (-intTotalMlJ).ToString("0.00")
                            : intTotalMlJ.ToString("0.00");
                    }
                    else
                    {
                        intTotalMlJ = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total);
                        frmNewPayOut1.labUnpaid.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                            ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00")
                            :
                            CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
                        frmNewPayOut1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                            ? (-intTotalMlJ).ToString("0.00")
                            : intTotalMlJ.ToString("0.00");
                    }
                }
                else if (DscAmt.CompareTo(new decimal(0.00)) < 0)
                {
                    string _msgInfo = "优惠金额不允许为负，请重新输入！";
                    FrmNewConfirmDialog _msgcDialog = new FrmNewConfirmDialog(true, true, false);
                    _msgcDialog.SetInit(_msgInfo, false, false);
                    _msgcDialog.ShowDialog(this);
                    _msgcDialog.Dispose();
                    CurrTradeInfoRecover();
                    return;
                }
                // Rounding is applied after the discount. If GetAutoDscTotal returned 0.37 on a
                // Total of 100.37, a sale's Total becomes 100.00 and an "R" trade's becomes
                // 100.74, both rounded half away from zero.
                if (r == true)
                {
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = Math.Round(
                        PosCalculate.GetAutoDscTotal(
                            CurrUserLogin.CurrSaleTradeInfo.Total,
                            posPayment.isRound), 2, MidpointRounding.AwayFromZero);
                    if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                    {
                        CurrUserLogin.CurrSaleTradeInfo.Total =
                        Math.Round(
                            CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        CurrUserLogin.CurrSaleTradeInfo.Total =
                        Math.Round(
                            CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal, 2, MidpointRounding.AwayFromZero);
                    }
                    frmNewPayOut1.labUnpaid.Text =
                        CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                            ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00")
                            : CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
                    frmNewPayOut1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                        ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00")
                        : CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");

                    //用于界面显示
                    frmNewPayOut1.labScrub.Text =
                        CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal == 0
                            ? "0.00"
                            : CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.ToString();
                }
                // Reached only when no check returned early; the last argument tells the call
                // whether this is a JiuCanType 2 checkout.
                PosCalculate.SaveDelete_Detail(_retailProdInfos, 9,
                    CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID,
                    CurrUserLogin.CurrSaleTradeInfo.TableId, frmNewPayOut1.JiuCanType == 2);
            }
            finally
            {
                // Runs on every exit from the try, including the early returns and any exception.
                TradeFlag = false;
            }
            // Code from here on runs only when the try block finished without returning, so a
            // refused or cancelled discount skips this label and display refresh.
            frmNewPayOut1.labUnpaid.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00")
                :
                CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
            // The total-preferences label shows discounts plus rounding: DscTotal 5 and
            // AutoDscTotal 0.37 show 5.37.
            frmNewPayOut1.labTotalPreferences.Text =
              (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
            frmNewPayOut1.labReceivable.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R"
                ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00")
                : CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
            // The consumption label shows PreTotal, negated for an "R" trade, and does not change
            // with the discount.
            frmNewPayOut1.labTotalConsumption.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -PreTotal : PreTotal).ToString("0.00");
            frmNewPayOut1.labScrub.Text =
                CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal == 0 ? "0.00" : CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.ToString();

            //销售结算后发送小屏幕
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                // Payment information goes to the second screen only when IsDoubleScreen is 1.
                belbebex.pos.cds.master.CdsMaster.SendPaymentInformation();
            }
            // The customer display is cleared and then shown the new Total after every discount
            // that completes.
            CustomerDisplay.CustomDisplayClear();
            CustomerDisplay.CustomDisplayOrderTotal(
                CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00"), false);
        }

        #region 重算整单优惠金额

        /// <summary>
        /// Returns the base for an amount discount from all non-status-2 items that are not
        /// deleted, free or refunded. Unlike intTotalMlJ it ignores IsDiscOpen and IsPackageRetail
        /// and also treats type 6 as always subtracting MljTotal: a type-6 item with Total 40,
        /// MljTotal 4 and DscRate 100 adds 36 here but 40 there.
        /// </summary>
        private decimal GetDscTotalForBenfint()
        {
            return CurrUserLogin.CurrRetailProdInfo.FindAll(P => P.Status != 2 && !P.IsDel)
                .FindAll(item => !item.IsDel && !item.IsFree && !item.IsRefund)
                .Sum(item =>
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && item.IsRefund)
                        return 0;
                    decimal itemTotalMlJ = item.Total;
                    if (item.PromotionInfo.PromotionType == 11 || item.PromotionInfo.PromotionType == 7 ||
                        item.PromotionInfo.PromotionType == 16 || item.PromotionInfo.PromotionType == 6) //特价商品，限时折扣，换购商品，折扣商品只打赠送
                    {
                        itemTotalMlJ = itemTotalMlJ - item.MljTotal;
                    }
                    else if (item.DscRate != 100 && item.MljTotal != 0)
                    {
                        itemTotalMlJ = itemTotalMlJ - item.MljTotal;
                    }
                    itemTotalMlJ = itemTotalMlJ - item.flavor_price * item.Quantity; //减去口味价
                    itemTotalMlJ = itemTotalMlJ - item.DscZhengDan; //减去单品折让
                    itemTotalMlJ = itemTotalMlJ - item.DscQuantity; //减去折让数量
                    itemTotalMlJ = itemTotalMlJ - item.CoupnDsc; //减去优惠券抵扣
                    if (item.IsRefund)
                    {
                        itemTotalMlJ = -itemTotalMlJ;
                    }
                    return itemTotalMlJ;
                });
        }

        #endregion

    }
}
