/*
 * Settles sales whose lines carry a JHTGCode coupon code by turning each such line into a payment
 * detail row under the payment method coded JHTG. JHTGCheckPayFinish first asks for a shopping
 * guide and a desk number when settings require them. It then queues all coupon rows but the last
 * in CurrHistLsPayDetailEntityInfo and hands the last one to FrmNewPayMeony.BtnFinishClick to
 * finish the trade. It snapshots the trade and its lines before recalculating totals, so a failed
 * payment can put them back and remove the rows it queued. AddJHTGPayWhenFastPay adds the same
 * kind of rows for fast pay without repeating rows already present for a code, and returns the
 * summed coupon prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.pos.ui.Forms;
using System.Threading;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Data;
using belbebex.pos.ui;
using belbebex.pos.model.cashierdb.table;
using Newtonsoft.Json;
using belbebex.pos.model;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using System.Security.Cryptography;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public partial class FrmNewMainController
    {

        #region 全为前置核销商品，交易结算时录入导购员与桌号，交易时已直接填充交易，免除收银员手动填充。
        /// <summary>
        /// 全为前置核销商品，交易结算时录入导购员与桌号，交易时已直接填充交易，免除收银员手动填充。
        /// </summary>
        public bool JHTGCheckPayFinish(Form owner, PosMemberUtil posMemberUtil)
        {
            #region 录入导购员
            // Guide entry runs only when this setting is on and LaunchMode is anything other than
            // 1.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode != 1)
                {
                    try
                    {
                        // A guide already chosen, meaning non-null with a positive id, skips the
                        // prompt entirely.
                        if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null || CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                        {
                            // Any failure inside the prompt, including one thrown while matching
                            // codes, aborts checkout by returning false; the outer catch below
                            // only logs.
                            try
                            {
                                // 启用获取当前导购员功能
                                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                                {
                                    // Makes sure CurrGuide is non-null before the dialog; the id
                                    // check after this block still decides whether it counts as a
                                    // chosen guide.
                                    if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null)
                                    {
                                        CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
                                    }
                                    _log.Debug("全为前置核销商品，交易结算时录入导购员");
                                    using (FrmNewNumPutIn_ShoppingGuide guideFrm = new FrmNewNumPutIn_ShoppingGuide())
                                    {
                                        if (guideFrm.ShowDialog(owner) == DialogResult.OK)
                                        {
                                            var gtag = new PosEmployee();
                                            // The dialog's Tag is converted into a PosEmployee,
                                            // and only its code is used for the lookup below.
                                            gtag = JsonUtil.CopyToT(guideFrm.Tag, new PosEmployee());
                                            if (gtag != null)
                                            {
                                                // Matches the entered code against the loaded guide
                                                // list, skipping entries flagged deleted; a null
                                                // flag counts as not deleted, and the first match
                                                // wins.
                                                PosEmployee guidecode = CurrUserLogin.CurrReadAllOpt.GuideList.Where(u => u.code.Equals(gtag.code) && !u.isdeleted.GetValueOrDefault()).FirstOrDefault();
                                                if (guidecode != null && !string.IsNullOrEmpty(guidecode.code))
                                                {
                                                    CurrUserLogin.CurrReadAllOpt.CurrGuide = guidecode;
                                                }
                                                else
                                                {
                                                    // An unknown or deleted code leaves CurrGuide
                                                    // unchanged and only shows a message; the check
                                                    // after this block then decides whether checkout can
                                                    // go on.
                                                    string confirmMsg = "该导购员工号不存在或已禁用";
                                                    FrmNewConfirmDialog confirmDialog =
                                                                            new FrmNewConfirmDialog(true, true, false);
                                                    confirmDialog.SetInit(confirmMsg, false, false);
                                                    confirmDialog.ShowDialog(owner);
                                                    confirmDialog.Dispose();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception guideEx)
                            {
                                _log.Error("全为前置核销商品，交易结算时录入导购员发生异常！", guideEx);
                                return false;
                            }
                        }
                        // Reached with or without the dialog: a cancelled dialog, an unknown code,
                        // or take-away mode with no preset guide all leave no valid guide, so the
                        // customer display is cleared and checkout stops.
                        if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null ||
                                                        CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                        {
                            CustomerDisplay.CustomDisplayClear(false);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors outside the inner prompt are only logged, and checkout carries on
                        // to desk entry.
                        _log.Error("全为前置核销商品，交易结算时录入导购员发生异常。", ex);
                    }

                }
            }
            #endregion

            #region 录入桌号
            // Desk entry is requested only when the setting is non-zero, no desk is set yet and
            // Business is "1"; a desk already on the trade is kept.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0 &&
                            string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo) &&
                            CurrUserLogin.Business == "1")
            {
                _log.Debug("全为前置核销商品，交易结算时录入桌号");
                using (FrmNewNumPutIn numFrm = new FrmNewNumPutIn(4))
                {
                    if (numFrm.ShowDialog(owner) == DialogResult.OK)
                    {
                        // The entered desk number comes back through Tag; cancelling the dialog
                        // ends checkout before any payment row is built.
                        string deskNo = numFrm.Tag as string;
                        CurrUserLogin.CurrSaleTradeInfo.DeskNo = deskNo;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            #endregion

            //得到有买劵商品的交易明细
            List<RetailProdInfo> lsPayOldList = CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel && !x.IsRefund && x.Quantity > 0 && !string.IsNullOrEmpty(x.JHTGCode));
            // Coupon lines above are live sales lines that are not deleted, not refunded, have
            // positive quantity and carry a code; when no JHTG method exists the rows below get
            // only a placeholder PayID and add nothing to JHTG_PayTotal.
            PosPayment pospayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "JHTG").FirstOrDefault();
            decimal JHTG_PayTotal = 0;

            HistLsPayDetailEntityInfo oldpayinfo = null;
            // Holds the exact row objects pushed into the shared payment list, so a failed or
            // thrown payment can remove just those.
            List<HistLsPayDetailEntityInfo> addedJhtgRows = new List<HistLsPayDetailEntityInfo>();
            //循环保存买劵信息，并更新支付信息
            for (int i = 0; i < lsPayOldList.Count; i++)
            {
                RetailProdInfo newInfo = lsPayOldList[i];

                HistLsPayDetailEntityInfo Jhtg_info = new HistLsPayDetailEntityInfo();
                if (pospayment != null)
                {
                    // RecOrder here is the 0-based position among the coupon lines.
                    Jhtg_info.RecOrder = i;//记录序号
                    Jhtg_info.id = pospayment.id;
                    Jhtg_info.PayType = pospayment.paymentcode;
                    Jhtg_info.IsBalance = false;
                    Jhtg_info.PayName = pospayment.paymentname;
                    Jhtg_info.IsChange = pospayment.tochange;
                    Jhtg_info.IsByHand = false;
                    Jhtg_info.IsGetCode = pospayment.IsGetCode;
                    Jhtg_info.ExchgRate = Convert.ToDecimal(pospayment.currencyrate);
                    Jhtg_info.NoDsc = pospayment.Nodsc;
                    Jhtg_info.IsNeedInsert = true;
                    Jhtg_info.IsScore = Convert.ToBoolean(pospayment.isscore);
                    Jhtg_info.IsPay = 1;
                    Jhtg_info.PayTotal = newInfo.CoupnSalePrice;//新增的支付总额
                    Jhtg_info.YHQCode = newInfo.JHTGCode;
                    Jhtg_info.belbebexChannel = newInfo.JHTGCode;
                    Jhtg_info.belbebexChannelCode = newInfo.JHTGWayCode;
                    // The 3 ms pause keeps the millisecond part of consecutive OutTradeNo values
                    // apart.
                    Thread.Sleep(3);
                    // Appends six time digits to the trade number: at 14:25:37.123, "HHmmssfff"
                    // gives "142537123", and Substring(3, 6) yields "537123" (last minute digit,
                    // seconds, milliseconds).
                    Jhtg_info.OutTradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + DateTime.Now.ToString("HHmmssfff").Substring(3, 6);
                    // Only a stored value of 1 marks the row as a voucher; null or any other value
                    // gives false.
                    if (pospayment.isvoucher.GetValueOrDefault() == 1)
                    {
                        Jhtg_info.isvoucher = true;
                    }
                    else
                    {
                        Jhtg_info.isvoucher = false;
                    }
                    // Accumulates every coupon line's price, the last line's included.
                    JHTG_PayTotal += newInfo.CoupnSalePrice;
                }
                else
                {
                    Jhtg_info.PayID = "(无)";
                }
                // The last row is not queued; a deep copy of it goes to BtnFinishClick as the
                // closing payment, while earlier rows join the trade's payment list now.
                if (i == lsPayOldList.Count - 1)
                {
                    oldpayinfo = JsonUtil.DeepCopy(Jhtg_info);
                }
                else
                {
                    Jhtg_info.LastUpdateAt = DateTime.Now;
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(Jhtg_info);
                    addedJhtgRows.Add(Jhtg_info);
                }
            }

            // Null here means no line qualified, so nothing was queued and checkout stops.
            if (oldpayinfo == null)
            {
                WindowsControl.ShowTextWindows(owner, "本单支付失败，请重新选择支付！");
                _log.Debug("全为前置核销商品，交易结算时最后一笔支付方式为null。");
                return false;
            }


            // Lines still at status 0 are marked 1 for the payment attempt; the failure path turns
            // them back to 0.
            for (int q = 0; q < CurrUserLogin.CurrRetailProdInfo.Count; q++)
            {
                if (CurrUserLogin.CurrRetailProdInfo[q].Status == 0)
                {
                    CurrUserLogin.CurrRetailProdInfo[q].Status = 1;
                }
            }

            FrmNewPayMeony payMeony = FrmNewPayMeony.GetInstance(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable,
                                                                                                                                                                    false, this, false);
            try
            {
                payMeony.Set_1(0);
                payMeony.posMemberUtil = posMemberUtil;
                payMeony.GetPayInfo("JHTG");//匹配名称图片

                #region 处理尾数差值计算
                // Snapshots the trade header and a copy of every line before totals are
                // recalculated, so a failed payment can restore them.
                FrmNewPayMeony.TradeInfo tinfo = new FrmNewPayMeony.TradeInfo
                {
                    DscPreTradeInfo = JsonUtil.CopyToT(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo()),
                    DscPreRetaileProdInfo = new List<RetailProdInfo>()
                };
                foreach (var item in CurrUserLogin.CurrRetailProdInfo)
                {
                    tinfo.DscPreRetaileProdInfo.Add(JsonUtil.CopyToT(item, new RetailProdInfo()));
                }

                // Recalculates totals, then credits the summed coupon prices as already paid
                // before the closing payment is submitted.
                PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true, true, true, false);
                CurrUserLogin.CurrSaleTradeInfo.TotalPay += JHTG_PayTotal;
                // The last coupon row's PayTotal is the amount submitted; on success the
                // settlement view is refreshed and true is returned.
                if (payMeony.BtnFinishClick(oldpayinfo.PayTotal, true, owner, string.Empty, false, "", true, true, oldpayinfo, false))
                {
                    SettlementRefresh?.Invoke();
                    WindowsControl.ShowTextWindows(owner, "本单支付完成");
                    return true;
                }
                else
                {
                    // Restores the snapshot: existing lines are overwritten by index, and any
                    // snapshot line beyond the current count is appended.
                    CurrUserLogin.CurrSaleTradeInfo = JsonUtil.CopyToT(tinfo.DscPreTradeInfo, CurrUserLogin.CurrSaleTradeInfo);
                    if (tinfo.DscPreRetaileProdInfo != null)
                    {
                        for (int i = 0; i < tinfo.DscPreRetaileProdInfo.Count; i++)
                        {
                            if (CurrUserLogin.CurrRetailProdInfo.Count > 0 && CurrUserLogin.CurrRetailProdInfo.Count > i)
                            {
                                CurrUserLogin.CurrRetailProdInfo[i] = JsonUtil.CopyToT(tinfo.DscPreRetaileProdInfo[i],
                                    CurrUserLogin.CurrRetailProdInfo[i]);
                            }
                            else
                            {
                                CurrUserLogin.CurrRetailProdInfo.Add(JsonUtil.CopyToT(tinfo.DscPreRetaileProdInfo[i], new RetailProdInfo()));
                            }
                        }
                    }
                }

                // Only the failure path reaches here; the rows queued by this call are taken out
                // of the shared payment list.
                CurrUserLogin.CurrHistLsPayDetailEntityInfo.RemoveAll(x => addedJhtgRows.Contains(x));
                WindowsControl.ShowTextWindows(owner, "本单支付失败，请重新选择支付！");

                // Reverses the status change made before payment.
                for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                {
                    if (CurrUserLogin.CurrRetailProdInfo[i].Status == 1)
                    {
                        CurrUserLogin.CurrRetailProdInfo[i].Status = 0;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // An exception removes the queued rows and returns false.
                _log.Error("全为前置核销商品，交易结算时错误。", ex);
                CurrUserLogin.CurrHistLsPayDetailEntityInfo.RemoveAll(x => addedJhtgRows.Contains(x));
                return false;
            }
            finally
            {
                _log.Debug("全为前置核销商品，交易结算结束。");
            }
            #endregion
        }
        #endregion

        #region 极速汇总买劵商品并自动支付
        /// <summary>
        /// 无界买卷商品进行快速自动支付
        /// </summary>
        public decimal AddJHTGPayWhenFastPay()
        {
            // First payment method coded JHTG, which may be null.
            PosPayment pp = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "JHTG").FirstOrDefault();
            // RecOrder continues 1-based after the existing payment rows: with 2 rows already
            // present, the first new row gets 3.
            int recorder = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count + 1;//第几次支付
            decimal total = 0;//第所有无界买卷支付金额总和

            foreach (var item in CurrUserLogin.CurrRetailProdInfo)
            {
                // Unlike checkout, any non-zero quantity counts here, negative ones included.
                if (!string.IsNullOrEmpty(item.JHTGCode) && !item.IsDel && !item.IsRefund && item.Quantity != 0)
                {
                    // A row already holding this method's id and the same coupon code is not added
                    // again, but its price is still counted, so two lines sharing one code give
                    // one row and both prices. With no JHTG method the check is skipped and each
                    // qualifying line gets a placeholder row on every call.
                    if (pp == null || CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(x => x.id == pp.id && x.YHQCode == item.JHTGCode).ToList().Count == 0)
                    {
                        HistLsPayDetailEntityInfo Jhtg_info = new HistLsPayDetailEntityInfo();
                        if (pp != null)
                        {
                            Jhtg_info.RecOrder = recorder;//记录序号
                            Jhtg_info.id = pp.id;
                            Jhtg_info.PayType = pp.paymentcode;
                            Jhtg_info.IsBalance = false;
                            Jhtg_info.PayName = pp.paymentname;
                            Jhtg_info.IsChange = pp.tochange;
                            Jhtg_info.IsByHand = false;
                            Jhtg_info.IsGetCode = pp.IsGetCode;
                            Jhtg_info.ExchgRate = Convert.ToDecimal(pp.currencyrate);
                            Jhtg_info.NoDsc = pp.Nodsc;
                            Jhtg_info.IsNeedInsert = true;
                            Jhtg_info.IsScore = Convert.ToBoolean(pp.isscore);
                            Jhtg_info.IsPay = 1;
                            Jhtg_info.PayTotal = item.CoupnSalePrice;//新增的支付总额
                            Jhtg_info.YHQCode = item.JHTGCode;
                            Jhtg_info.belbebexChannel = item.JHTGCode;
                            Jhtg_info.belbebexChannelCode = item.JHTGWayCode;
                            Thread.Sleep(3);
                            // Same time-derived OutTradeNo as in checkout, with the pause keeping
                            // consecutive values apart.
                            Jhtg_info.OutTradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + DateTime.Now.ToString("HHmmssfff").Substring(3, 6);
                            if (pp.isvoucher.GetValueOrDefault() == 1)
                            {
                                Jhtg_info.isvoucher = true;
                            }
                            else
                            {
                                Jhtg_info.isvoucher = false;
                            }

                            // Only rows built with a payment method add to the total; placeholder
                            // rows add nothing.
                            total += item.CoupnSalePrice;
                        }
                        else
                        {
                            Jhtg_info.PayID = "(无)";
                        }
                        Jhtg_info.LastUpdateAt = DateTime.Now;
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(Jhtg_info);
                        recorder += 1;
                    }
                    else
                    {
                        total += item.CoupnSalePrice;
                    }
                }
            }
            // With a JHTG method this is the sum of coupon prices for all qualifying lines,
            // whether their rows were added now or earlier; without one it is 0.
            return total;
        }
        #endregion
    }
}
