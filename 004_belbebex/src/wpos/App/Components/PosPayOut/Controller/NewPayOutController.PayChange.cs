/*
 * Settles one payment line entered on the pay-out form against the current sale held in
 * CurrUserLogin, and decides whether the trade is now fully paid. PayChange takes the
 * local-currency path when the line's exchange rate is exactly 100 and the foreign-currency path
 * for any other rate. Each path adds the new line to the paid sum from getSumOtherPayTotal and
 * compares the result with the amount due, then handles exact payment, underpayment, a shortfall
 * within tolerance, and overpayment. All writes go through AddPayInfo, which can reset the passed
 * line through ClearPayInfo, so branches that reuse the line afterwards save and restore fields
 * first. DisplayChange and the unpaid label carry the results back to the form.
 */
using log4net;
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.@extension;

namespace belbebex.wpos.App.Components.PosPayOut.Controller
{
    public partial class NewPayOutController : IDisposable
    {
        /// <summary>
        /// Returns true when this payment settles the sale (exactly, within the auto-discount
        /// tolerance, with change, or as an accepted no-change overpay) and false when money is
        /// still owed or the cashier cancels. Trade totals, the pay-line list and form labels are
        /// changed in place. The label and text-box contents must parse as decimals, or
        /// Convert.ToDecimal throws.
        /// </summary>
        public bool PayChange(HistLsPayDetailEntityInfo tmpPayInfo, Form ownerForm)
        {
            decimal Totalpays = 0.0M;
            decimal Totals;
            decimal PayOut, WBTotal, HandPayoutAmount, otherTotals;
            // Order key passed by ref through every AddPayInfo call, so each recorded line
            // receives the value returned for the previous one; ShowPayLst gets the last value, or
            // -999 if nothing was recorded.
            int oder = -999;
            bool bol = false;

            // Decimal CompareTo ignores trailing zeros, so a rate stored as 100.00 also takes the
            // local path.
            if (tmpPayInfo.ExchgRate.CompareTo(100.0M) == 0)  //非外币
            {
                // The line being entered is excluded by its RecOrder, so editing a line that is
                // already in the list does not count it twice.
                CurrUserLogin.CurrSaleTradeInfo.TotalPay = getSumOtherPayTotal(tmpPayInfo);
                if (_isExpressPaymen)
                {
                    Totals = CurrUserLogin.CurrSaleTradeInfo.Total;
                }
                else
                {
                    // The target is 0 when the unpaid label already reads zero and this line
                    // carries an amount. If the line's own amount is also zero, the next check
                    // restores the full total. Example: label "0.00" with a 5.00 line gives Totals
                    // 0; label "0.00" with a 0.00 line gives Totals = Total.
                    Totals = (Math.Abs(Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text.Trim())) == 0) ? 0 : CurrUserLogin.CurrSaleTradeInfo.Total;
                    if ((tmpPayInfo.PayTotal == 0) && (Math.Abs(Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text.Trim())) == 0))
                        Totals = CurrUserLogin.CurrSaleTradeInfo.Total;
                }
                Totalpays = CurrUserLogin.CurrSaleTradeInfo.TotalPay + tmpPayInfo.PayTotal;
                _log.Debug("Pay:" + Totalpays.ToString() + "Total:" + Totals.ToString());
                if (Totalpays.CompareTo(Totals) == 0)
                {
                    CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                    CurrUserLogin.CurrSaleTradeInfo.Change = 0.0M;
                    DisplayChange(Totalpays, Totals);
                    // Overwrites the paid figure that DisplayChange just wrote; on an exact match
                    // this shows 0.00.
                    _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = (Totals - Totalpays).ToString("0.00");
                    AddPayInfo(ref tmpPayInfo, ref oder);
                    bol = true;
                }
                else
                {
                    // AutoDscTotal holds a negative tolerance, and a shortfall within it is
                    // written off. Example: Totals 100.00, AutoDscTotal -0.05, Totalpays 99.97
                    // passes both checks. AutoDscTotal becomes -0.05 + 0.03 = -0.02 and Total
                    // becomes 99.97, so the sale closes without another payment.
                    if (Totalpays.CompareTo(Totals) < 0
                        && CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.CompareTo(-0.01M) <= 0 // 收款与应收相差小于等于0.01则“自动折让”
                        && Totalpays.CompareTo(Totals + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal) >= 0)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                        CurrUserLogin.CurrSaleTradeInfo.Change = 0.0M;
                        CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal + (Totals - Totalpays);
                        CurrUserLogin.CurrSaleTradeInfo.Total = Totalpays;
                        DisplayChange(Totalpays, Totals);
                        _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = (Totals - Totalpays).ToString("0.00");
                        AddPayInfo(ref tmpPayInfo, ref oder);
                        bol = true;
                    }
                    else if (Totalpays.CompareTo(Totals) < 0)
                    {
                        // For this Mstep value the remaining amount is shown with its sign
                        // flipped.
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = (-(Totals - Totalpays)).ToString("0.00");
                        }
                        else
                        {
                            _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = (Totals - Totalpays).ToString("0.00");
                        }
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                        // While money is still owed, a zero-amount line is not recorded, but the
                        // running TotalPay is still updated.
                        if (tmpPayInfo.PayTotal.CompareTo(0.0M) != 0)
                        {
                            AddPayInfo(ref tmpPayInfo, ref oder);
                        }

                        bol = false;
                    }
                    else if (!tmpPayInfo.IsChange)
                    {
                        // Overpay with a method that gives no change. "ZDY" types that are not
                        // vouchers skip the confirmation. The payment is recorded in full, then a
                        // balance line of the same type carries the negative excess, so the two
                        // lines net to the amount due. Example: due 80, nothing paid before, 100
                        // entered gives lines of 100 and -20.
                        if (tmpPayInfo.PayType.Contains("ZDY") && !tmpPayInfo.isvoucher)
                        {
                            CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                            CurrUserLogin.CurrSaleTradeInfo.Change = 0.0M;
                            DisplayChange(Totalpays, Totals);

                            CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                            // AddPayInfo takes the line by ref and may reset it through
                            // ClearPayInfo, so type, name and id are saved here and restored
                            // before the balance line is built.
                            int tmpIntPayType = tmpPayInfo.id;
                            string tempStr1 = tmpPayInfo.PayType;
                            string TempStr2 = tmpPayInfo.PayName;
                            AddPayInfo(ref tmpPayInfo, ref oder);
                            tmpPayInfo.PayType = tempStr1;
                            tmpPayInfo.PayName = TempStr2;
                            tmpPayInfo.id = tmpIntPayType;
                            tmpPayInfo.PayTotal = Totals - Totalpays;
                            tmpPayInfo.OriginTotal = Totals - Totalpays;
                            tmpPayInfo.NoDsc = "0";
                            tmpPayInfo.IsBalance = true;
                            AddPayInfo(ref tmpPayInfo, ref oder);
                            bol = true;
                        }
                        else
                        {
                            // After confirmation this follows the same two-line split as above,
                            // and otherCode is preserved as well.
                            DialogResult ret = FrmHelper.ShowCancelOkDialog(ownerForm, "此支付方式不许找零，是否继续使用？");
                            if (DialogResult.OK == ret)
                            {
                                CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                                CurrUserLogin.CurrSaleTradeInfo.Change = 0.0M;
                                DisplayChange(Totalpays, Totals);

                                CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                                int tmpIntPayType = tmpPayInfo.id;
                                string tempStr1 = tmpPayInfo.PayType;
                                string TempStr2 = tmpPayInfo.PayName;
                                string tempStr3 = tmpPayInfo.otherCode;
                                AddPayInfo(ref tmpPayInfo, ref oder);
                                tmpPayInfo.PayType = tempStr1;
                                tmpPayInfo.PayName = TempStr2;
                                tmpPayInfo.otherCode = tempStr3;
                                tmpPayInfo.id = tmpIntPayType;
                                tmpPayInfo.PayTotal = Totals - Totalpays;
                                tmpPayInfo.OriginTotal = Totals - Totalpays;
                                tmpPayInfo.NoDsc = "0";
                                tmpPayInfo.IsBalance = true;
                                AddPayInfo(ref tmpPayInfo, ref oder);
                                bol = true;
                            }
                            else
                            {
                                // On cancel nothing is recorded and the method returns false. For
                                // coupon-style types the remote service is asked to roll the
                                // coupon back; only the outcome is logged, and the return value
                                // stays false either way.
                                _mFrmNewPayOut._handPayOutAmount = string.Empty;
                                bol = false;
                                if (tmpPayInfo.PayType == "YHQ")
                                {

                                    // Success is read from the "isSuccess" string of the parsed
                                    // response; a missing key compares unequal and is logged as a
                                    // failure.
                                    JObject backCard = JsonUtil.JsonToJObject(PosApi.backupCard(tmpPayInfo.YHQCode, out bool? isSuccess));
                                    if ("True".Equals((string)backCard["isSuccess"]))
                                    {
                                        _log.Debug("卡券回退成功，券号为：" + tmpPayInfo.YHQCode);

                                    }
                                    else
                                    {
                                        _log.Debug("卡券回退失败，券号为：" + tmpPayInfo.YHQCode);
                                    }
                                }
                                else if (tmpPayInfo.PayType == "DYQ")
                                {
                                    // The success log needs both the outer isSuccess flag and a
                                    // data.data.error_code equal to 0; otherwise the description
                                    // is logged.
                                    JObject backCard = JsonUtil.JsonToJObject(PosApi.TiktokCancleCoupon(tmpPayInfo.belbebexChannel, tmpPayInfo.belbebexChannelCode, out bool? isSuccess));
                                    if ("True".Equals((string)backCard["isSuccess"]))
                                    {
                                        var result = (JObject)backCard["data"]["data"];
                                        if (result["error_code"].Obj2Int(1) == 0)
                                        {
                                            _log.Debug("抖音券回退成功，券号为：" + tmpPayInfo.YHQCode);
                                        }
                                        else
                                        {
                                            _log.Debug("抖音券回退失败，券号为：" + tmpPayInfo.YHQCode + "原因：" + result["description"].ToString());
                                        }
                                    }
                                    else
                                    {
                                        _log.Debug("抖音券回退失败，券号为：" + tmpPayInfo.YHQCode);
                                    }
                                }
                                else if (tmpPayInfo.PayType == "JHTG")
                                {
                                    // Here success requires isSuccess and a data.cancelStatus
                                    // equal to "true", compared without regard to case.
                                    JObject TGcard = JsonUtil.JsonToJObject(PosApi.JHTGCancelCoupn(tmpPayInfo.belbebexChannelCode, tmpPayInfo.belbebexChannel, CurrUserLogin.CurrSaleTradeInfo.LsNo));
                                    if ("True".Equals((string)TGcard["isSuccess"]))
                                    {
                                        var result = (JObject)TGcard["data"];
                                        if ("true".Equals(result["cancelStatus"].ToString().ToLower()))
                                        {
                                            _log.Debug("聚合团购回退成功，券号为：" + tmpPayInfo.belbebexChannel);
                                        }
                                        else
                                        {
                                            _log.Debug("聚合团购回退失败，券号为：" + tmpPayInfo.belbebexChannel + "原因：" + (string)result["message"]);
                                        }
                                    }
                                    else
                                    {
                                        _log.Debug("聚合团购回退失败，券号为：" + tmpPayInfo.belbebexChannel);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (tmpPayInfo.PayType == "7" || tmpPayInfo.PayType == "8")
                        {
                            tmpPayInfo.PayTotal = tmpPayInfo.PayTotal - (Totalpays - Totals);
                            tmpPayInfo.OriginTotal = tmpPayInfo.PayTotal;
                            Totalpays = Totals;
                        }
                        Convert.ToInt32(tmpPayInfo.RecOrder);
                        AddPayInfo(ref tmpPayInfo, ref oder);
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                        // Change is measured against the trade Total. For example, Total 50 with
                        // 60 paid gives Change 10 and ChangeStr "10.00".
                        CurrUserLogin.CurrSaleTradeInfo.Change = Totalpays - CurrUserLogin.CurrSaleTradeInfo.Total;
                        CurrUserLogin.CurrSaleTradeInfo.ChangeStr = CurrUserLogin.CurrSaleTradeInfo.Change.ToString("0.00");
                        DisplayChange(Totalpays, Totals);
                        // ClearPayInfo with false always applies the hard-coded cash defaults
                        // (type "0", rate 100), so the change line is recorded as local cash.
                        ClearPayInfo(ref tmpPayInfo, false);
                        // Trade flag "R" records the change with a positive sign and other trades
                        // with a negative sign; with Change 10, a normal sale adds a -10 cash
                        // line. The line is added only when the change is non-zero.
                        tmpPayInfo.PayTotal = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? CurrUserLogin.CurrSaleTradeInfo.Change : -CurrUserLogin.CurrSaleTradeInfo.Change;
                        tmpPayInfo.OriginTotal = tmpPayInfo.PayTotal;
                        if (CurrUserLogin.CurrSaleTradeInfo.Change.CompareTo(0.0M) != 0)
                        {
                            AddPayInfo(ref tmpPayInfo, ref oder);
                        }
                        bol = true;
                    }
                }
            }
            else //外币
            {
                // On the foreign path, CalcWBTotal is given the absolute unpaid amount and the
                // line's rate. Its result, WBTotal, is then compared with the amount typed in
                // txtPayOut.
                HandPayoutAmount = Math.Abs(Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text.Trim()));//最后应该付的金额
                WBTotal = CalcWBTotal(HandPayoutAmount, (tmpPayInfo.ExchgRate));//换算为外币金额

                HandPayoutAmount = HandPayoutAmount - ((WBTotal * tmpPayInfo.ExchgRate) / 100);
                HandPayoutAmount = Convert.ToDecimal(HandPayoutAmount.ToString("0.00"));

                PayOut = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text.Trim());
                CurrUserLogin.CurrSaleTradeInfo.TotalPay = getSumOtherPayTotal(tmpPayInfo);
                Totals = CurrUserLogin.CurrSaleTradeInfo.Total;
                Totalpays = CurrUserLogin.CurrSaleTradeInfo.TotalPay + tmpPayInfo.PayTotal;
                // promotion is true in three cases: the typed amount equals WBTotal; it is below
                // WBTotal but the running sum already covers the total; or it is below WBTotal but
                // within the negative AutoDscTotal tolerance. Absolute values let negative totals
                // pass the same checks.
                bool promotion = (PayOut.CompareTo(WBTotal) == 0 ||
                    ((PayOut.CompareTo(WBTotal) < 0) && (Math.Abs(Totalpays).CompareTo(Math.Abs(Totals)) >= 0)) ||
                    ((PayOut.CompareTo(WBTotal) < 0) && (CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.CompareTo(-0.01M) <= 0) && (Math.Abs(Totalpays).CompareTo(Math.Abs(Totals + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal)) >= 0)));

                if (promotion)
                {
                    // The write-off applies only when nAutoCut is non-zero, |Total| reaches
                    // CutLevel and Mstep is "交易". The gap Total - TotalPay then moves into
                    // AutoDscTotal, and Total becomes TotalPay. Example: Total 100.00 and
                    // Totalpays 99.80 add 0.20 to AutoDscTotal and set Total to 99.80.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0
                        && Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total).CompareTo((decimal)CurrUserLogin.CurrReadAllOpt.PosOptPrm.CutLevel) >= 0
                        && CurrUserLogin.Mstep == "交易")
                    {
                        //折让自动抹零
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                        CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal + (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay);
                        CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.Total - (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay);
                        CurrUserLogin.CurrSaleTradeInfo.Change = 0.0M;
                        DisplayChange(Totalpays, Totals);
                        //再加payinfo
                        AddPayInfo(ref tmpPayInfo, ref oder);
                        bol = true;
                    }
                    else
                    {
                        // Otherwise the line's amount is forced to exactly what remains after the
                        // other lines. The sum then equals Total, so no change or write-off arises
                        // and any conversion difference is absorbed by this line.
                        otherTotals = getSumOtherPayTotal(tmpPayInfo);
                        otherTotals = CurrUserLogin.CurrSaleTradeInfo.Total - otherTotals;
                        tmpPayInfo.PayTotal = otherTotals;
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = CurrUserLogin.CurrSaleTradeInfo.Total;
                        Totalpays = CurrUserLogin.CurrSaleTradeInfo.Total;
                        CurrUserLogin.CurrSaleTradeInfo.Change = 0.0M;
                        DisplayChange(Totalpays, Totals);
                        AddPayInfo(ref tmpPayInfo, ref oder);
                        bol = true;
                    }
                }
                else if (PayOut.CompareTo(WBTotal) < 0)   //少找
                {
                    // The typed amount is below WBTotal with no tolerance case met, so money is
                    // still owed; a zero line is again skipped.
                    _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = (Totals - Totalpays).ToString("0.00");
                    CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                    if (tmpPayInfo.PayTotal.CompareTo(0.0M) != 0)
                    {
                        AddPayInfo(ref tmpPayInfo, ref oder);
                    }

                    bol = false;
                }
                else if (!tmpPayInfo.IsChange)           //长款处理
                {
                    // Overpay without change: after confirmation the line is recorded, then a type
                    // "9" line carries the negative excess Totals - Totalpays. Unlike the local
                    // path, id and otherCode are not restored, so the second line keeps whatever
                    // AddPayInfo left.
                    DialogResult ret = FrmHelper.ShowCancelOkDialog(ownerForm, "此支付方式不许找零，是否继续使用？");
                    if (DialogResult.OK == ret)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                        CurrUserLogin.CurrSaleTradeInfo.Change = 0.0M;
                        DisplayChange(Totalpays, Totals);
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                        AddPayInfo(ref tmpPayInfo, ref oder);

                        tmpPayInfo.PayType = "9";
                        tmpPayInfo.PayName = "长款";
                        tmpPayInfo.PayTotal = Totals - Totalpays;
                        tmpPayInfo.OriginTotal = Totals - Totalpays;
                        tmpPayInfo.NoDsc = "0";
                        AddPayInfo(ref tmpPayInfo, ref oder);
                        bol = true;
                    }
                    else
                        bol = false;
                }
                else   //外币找零
                {
                    // Change is allowed and the sum covers the total. This works like the local
                    // change branch, except the change line is always negative and no TradeFlag
                    // check is made.
                    if (Totalpays.CompareTo(Totals) >= 0)
                    {
                        _mFrmNewPayOut._handPayOutAmount = string.Empty;
                        Convert.ToInt32(tmpPayInfo.PayType);
                        AddPayInfo(ref tmpPayInfo, ref oder);
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                        CurrUserLogin.CurrSaleTradeInfo.Change = Totalpays - CurrUserLogin.CurrSaleTradeInfo.Total;
                        CurrUserLogin.CurrSaleTradeInfo.ChangeStr = CurrUserLogin.CurrSaleTradeInfo.Change.ToString("0.00");
                        DisplayChange(Totalpays, Totals);
                        ClearPayInfo(ref tmpPayInfo, false);
                        tmpPayInfo.PayTotal = -CurrUserLogin.CurrSaleTradeInfo.Change;
                        tmpPayInfo.OriginTotal = -CurrUserLogin.CurrSaleTradeInfo.Change;
                        if (CurrUserLogin.CurrSaleTradeInfo.Change.CompareTo(0.0M) != 0)
                        {
                            AddPayInfo(ref tmpPayInfo, ref oder);
                        }
                        bol = true;
                    }
                    else
                    {
                        // The typed amount reached WBTotal but the local sum is still short of
                        // Total. The gap is moved into AutoDscTotal and Total is lowered to the
                        // paid sum, so the sale closes.
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = Totalpays;
                        CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal + (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay);
                        CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.Total - (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay);
                        CurrUserLogin.CurrSaleTradeInfo.Change = 0.0M;
                        DisplayChange(Totalpays, Totals);
                        AddPayInfo(ref tmpPayInfo, ref oder);
                        bol = true;
                    }
                }
            }
            // The pay list is refreshed only while the sale is still short, using the order value
            // of the last recorded line.
            if (CurrUserLogin.CurrSaleTradeInfo.TotalPay < CurrUserLogin.CurrSaleTradeInfo.Total)
                ShowPayLst(oder);
            return bol;
        }

        /// <summary>
        /// Sums PayTotal over lines flagged IsNeedInsert with IsPay 1, skipping the line that
        /// shares tmpPayInfo's RecOrder. An empty list gives 0.
        /// </summary>
        private decimal getSumOtherPayTotal(HistLsPayDetailEntityInfo tmpPayInfo)
        {
            decimal totalpay = 0.0M;
            foreach (HistLsPayDetailEntityInfo hi in (from p in CurrUserLogin.CurrHistLsPayDetailEntityInfo where p.IsNeedInsert && p.IsPay == 1 select p).ToList())
            {
                if (hi.RecOrder != tmpPayInfo.RecOrder)
                {
                    totalpay += hi.PayTotal;
                }
            }
            return totalpay;
        }

        /// <summary>
        /// Records one pay line through _posPayOutNewBc.AddPayDetail and stores the order value it
        /// returns. Two cases record nothing and instead reset tempPay with ClearPayInfo(true),
        /// described below.
        /// </summary>
        public void AddPayInfo(ref HistLsPayDetailEntityInfo tempPay, ref int order)
        {

            // A zero-amount line is dropped when paid lines already exist and PaymentTotalAmount
            // is 0.
            if (tempPay.PayTotal == 0 && CurrUserLogin.CurrHistLsPayDetailEntityInfo != null)
            {
                //添加零支付方式
                if ((from pp in CurrUserLogin.CurrHistLsPayDetailEntityInfo
                     where pp.IsPay == 1
                     select pp).ToList().Count > 0
                    && CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount == 0)
                {
                    ClearPayInfo(ref tempPay, true);
                    return;
                }
            }
            // A "CSH" line does not create a new entry when a "CSH" line with id 0 exists; that
            // line's PayTotal is replaced by the new amount.
            if ("CSH".Equals(tempPay.PayType))
            {
                var p = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Find(pp => pp.PayType == "CSH" && pp.id == 0);
                if (p != null)
                {
                    p.PayTotal = tempPay.PayTotal;
                    ClearPayInfo(ref tempPay, true);
                    return;
                }
            }
            // Any IsPay value other than 2 is treated as 1, and only in that case is the typed
            // hand payout amount cleared.
            int isPay = tempPay.IsPay == 2 ? tempPay.IsPay : 1;   
            if (isPay == 1)
            {
                _mFrmNewPayOut._handPayOutAmount = string.Empty;
            }
            order = _posPayOutNewBc.AddPayDetail(tempPay, order);
        }

        /// <summary>
        /// Resets a pay line for reuse. With IsShow true and iPayCode from 0 to 8, it copies the
        /// configured payment at that index, so PayInfoList must hold an entry there. Otherwise it
        /// applies hard-coded cash defaults with rate 100 and change allowed. Unassigned fields
        /// keep their old values: the configured branch leaves IsScore, and the cash branch leaves
        /// id and otherCode.
        /// </summary>
        public void ClearPayInfo(ref HistLsPayDetailEntityInfo tempPay, bool IsShow)
        {

            int tmpI;
            tmpI = CurrUserLogin.CurrReadAllOpt.PosOptPrm.iPayCode;
            if (((tmpI >= 0) && (tmpI <= 8)) && IsShow)
            {
                tempPay.PayType = CurrUserLogin.CurrReadAllOpt.PayInfoList[tmpI].paymentcode;
                tempPay.PayName = CurrUserLogin.CurrReadAllOpt.PayInfoList[tmpI].paymentname;
                tempPay.IsChange = CurrUserLogin.CurrReadAllOpt.PayInfoList[tmpI].tochange;
                tempPay.IsGetCode = "0";
                tempPay.OldBalance = 0;
                tempPay.ScoreBalance = 0;
                tempPay.id = CurrUserLogin.CurrReadAllOpt.PayInfoList[tmpI].id;
                tempPay.PointsFactor = 1;
                tempPay.PayTotal = 0;
                tempPay.ExchgRate = CurrUserLogin.CurrReadAllOpt.PayInfoList[tmpI].currencyrate;
                tempPay.OriginTotal = 0;
                tempPay.PayID = "(无)";
                tempPay.NoDsc = "0";
                tempPay.otherCode = "";
                tempPay.OutTradeNo = "";
                return;
            }
            tempPay.NoDsc = "0";
            tempPay.PayType = "0";
            tempPay.PayName = "现金";
            tempPay.IsChange = true;
            tempPay.IsGetCode = "0";
            tempPay.OldBalance = 0;
            tempPay.ScoreBalance = 0;
            tempPay.PointsFactor = 1;
            tempPay.PayTotal = 0;
            tempPay.ExchgRate = 100;
            tempPay.OriginTotal = 0;
            tempPay.PayID = "(无)";
            tempPay.IsScore = true;
            tempPay.OutTradeNo = "";
        }
        /// <summary>
        /// A null ChangeStr becomes an empty string. The label then shows the Pay argument with two
        /// decimals, and callers may overwrite it afterwards.
        /// </summary>
        private void DisplayChange(decimal Pay, decimal Total)
        {
            if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.ChangeStr))
            {
                CurrUserLogin.CurrSaleTradeInfo.ChangeStr = "";
            }
            _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = Pay.ToString("0.00");
        }
    }
}
