/*
 * Builds the shift handover report from the shift's sales, sale lines, payment summaries, member
 * top-up history, stored-value breakdowns and card records. Each section works out its figures and
 * then emits them through PrintStr, PrintDivideLine and PrintBlankLine, which all receive
 * teRecords and isPrint, so one pass can either print or only collect the lines. Sections appear
 * in this order: sales, stored-value receipts and refunds, allowances, sales receipts by payment
 * method, handover by method with reserve cash, summary analysis, table rates, card cancellation
 * and reissue records, and takeout order figures fetched from a web API. The hashtable htCollecWay
 * carries per-method amounts from the stored-value section through the receipts section into the
 * handover section. Any exception is logged and ends the report where it occurred.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using QRCoder;
using log4net;
using belbebex.pos.context;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class PrintFormatController
    {
        /// <summary>
        /// 交班小票
        /// 打印交班报表
        /// </summary>
        /// <param name="mposPrintPayments">充值记录</param>
        /// <param name="isPrint">可选参数：是否打印销售明细时打印报表记录，默认为打印，当只需要获取记录时不需打印时设置为false</param>
        private void PrintDetail(List<PosSale> posSales, List<PosSaleDetail> posSaleDetails, List<PosPrintPayment> posPrintPayments, List<PosPrintPayment> tuikuanposPrintPayments, List<VipTradeHistory> mposPrintPayments, List<TransferPrintRecord> teRecords, List<LogoutCardHistory> cardList, PosCashierWork cashierinfo, Hashtable storeDetailInfos, Hashtable storeDetailCode, string reserveAmount, bool isPrint = true)
        {
            // The outer try covers every section, so an exception at any point skips all later
            // sections, and the lines already emitted are left as they are.
            try
            {
                // strTemp is the shared buffer for each line that is built and emitted; every
                // section overwrites it before printing.
                string strTemp = "";

                // salenum collects the normal tickets' amount before gift, discount and rounding
                // reductions, while tuihuosale holds returned lines on normal tickets; both are
                // added together for the sales line.
                decimal salenum = 0;//销售金额
                decimal tuihuosale = 0;//正单中的退货明细金额
                // htCollecWay maps payment method name to amount. The stored-value section seeds
                // it, the sales receipts section adds to it, and the handover section reads it.
                Hashtable htCollecWay = new Hashtable();//收款方式信息
                // value holds the formatted denomination and value columns for one payment row in
                // the receipts section.
                string value = null;

                // refundamountsale feeds the single fallback cash line in the handover section,
                // which is used when no per-method amounts exist.
                decimal refundamountsale = 0;//退款金额



                if (posSales.Count > 0)
                {
                    try
                    {
                        // Sums totalamount of refund tickets whose checkout time is earlier than
                        // the cashier's login time. Any exception while filtering, including one
                        // raised by a null cashierinfo inside the lambda, leaves the value at 0.
                        refundamountsale = posSales.FindAll(p => p.isrefund == true && p.checkoutat < cashierinfo.loginat).Sum(p => p.totalamount);
                    }
                    catch (Exception ex)
                    {
                        refundamountsale = 0;
                    }
                }
                var choose = new MainChooseBC();
                // In table mode, returned lines are matched to normal tickets by ticket id, and
                // only top-level lines (parentpackagid null) are counted.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {


                    decimal shiduanjinesaleadd = 0;
                    decimal shiduandaydesaleadd = 0;
                    List<PosSale> shi = posSales.FindAll(p => p.isrefund == true); // 退单
                    List<PosSale> sales = posSales.FindAll(p => p.isrefund == false); // 正单
                    // Skips the loop entirely when there is no normal ticket.
                    if (sales.FirstOrDefault() != null)
                    {
                        foreach (var sale in sales)
                        {
                            // For example, normal ticket id 7 has a refunded top-level line of
                            // 12.00, a refunded package child of 3.00 and a kept line of 20.00;
                            // only the 12.00 is added.
                            shiduanjinesaleadd += posSaleDetails.FindAll(p => p.saleid == sale.id)
                                .FindAll(p => Convert.ToBoolean(p.isrefund) && p.parentpackagid == null).Sum(p => p.totalamount);
                        }
                    }

                    tuihuosale = shiduanjinesaleadd + shiduandaydesaleadd;
                }
                else
                {
                    // Outside table mode, each detail's saleid is compared with the ticket's
                    // salecode rather than its id, and the package child filter is not applied.
                    foreach (var sale in posSales)
                    {
                        if (sale.isrefund == false)
                            tuihuosale += posSaleDetails.FindAll(p => Convert.ToBoolean(p.isrefund) && p.saleid.Equals(sale.salecode)).Sum(p => p.totalamount);
                    }
                }
                // The sales heading is printed whenever there are normal tickets, with or without
                // returned items on them. With none, the whole section is skipped.
                if (posSales.Exists(p => p.isrefund == false))
                {
                    // The heading and the divider come first, then the amount line and the total
                    // line.
                    strTemp = "销售额";
                    PrintStr(strTemp, teRecords, isPrint);
                    PrintDivideLine(teRecords, isPrint);

                    // For example, normal tickets with totalamount 90, giveamount 5,
                    // discountamount 3 and truncamount 0.5 give salenum 98.5. With tuihuosale at
                    // 12, the printed sales amount is 110.5.
                    salenum = posSales.FindAll(p => p.isrefund == false).Sum(p => p.totalamount) + posSales.FindAll(p => p.isrefund == false).Sum(p => p.giveamount) + posSales.FindAll(p => p.isrefund == false).Sum(p => p.discountamount) + posSales.FindAll(p => p.isrefund == false).Sum(p => p.truncamount);
                    // Business "1" selects the catering label. The amount is right-aligned in
                    // _lineNum - 20 columns after the 12-column label.
                    strTemp = PosPub.StrByLeftFormat(CurrUserLogin.Business == "1" ? "  点餐金额" : "  销售金额", 12) +
                              PosPub.StrByRightFormat(PosConvert.FormatNum(salenum + tuihuosale), _lineNum - 20, " ");
                    PrintStr(strTemp, teRecords, isPrint);

                    PrintBlankLine(teRecords, isPrint);
                    // The total repeats the single sales line, because that line is the section's
                    // only amount.
                    strTemp = PosPub.StrByLeftFormat("合计", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(salenum + tuihuosale), _lineNum - 20, " ");
                    PrintStr(strTemp, teRecords, isPrint);

                    PrintDivideLine(teRecords, isPrint);


                }

                // flag counts the lines printed in the stored-value and refund blocks. Any nonzero
                // count causes a divider after them.
                int flag = 0;//打印收款方式flag
                // paynum is scratch space that each allowance line reuses.
                decimal paynum = 0;
                // otherpaynum becomes the stored-value receipts total, and it also counts toward
                // the decision on whether the handover section is printed.
                decimal otherpaynum = 0;

                // chzq and hylq collect the gift and paid parts of history records with storetype
                // "2", and they drive the reversal lines in the refund blocks.
                decimal? chzq = 0;
                decimal? hylq = 0;

                #region 会员储值
                // ht maps payment method name to the summed payamount of all top-up history
                // records, of every storetype. A record is dropped when its paywaycode matches no
                // configured payment code.
                Hashtable ht = new Hashtable();
                if (mposPrintPayments != null && mposPrintPayments.Count > 0)
                {
                    foreach (VipTradeHistory item in mposPrintPayments)
                    {
                        if (item.storetype == "2")
                        {
                            hylq = hylq + item.payamount;
                            chzq = chzq + item.giftamount;
                        }
                        // The record's paywaycode is matched against the string form of each
                        // configured paymentcode.
                        var way = CurrUserLogin.CurrReadAllOpt.PayInfoList.FirstOrDefault(v => v.paymentcode.ToString() == item.paywaycode);
                        if (way != null)
                        {
                            if (ht.ContainsKey(way.paymentname))
                            {
                                // An existing entry is read with Obj2Decimal(0) and incremented; a
                                // new method name gets its first amount.
                                ht[way.paymentname] = ht[way.paymentname].Obj2Decimal(0) + item.payamount;
                            }
                            else
                            {
                                ht.Add(way.paymentname, item.payamount);
                            }
                        }
                    }
                }

                #endregion
                // The full stored-value section is printed only when the stored-value total is
                // positive. Otherwise the else branch prints just the refund block and its
                // per-method negatives.
                if (CurrUserLogin.CurrReadAllOpt.ChuzhiTotal > 0)
                {
                    strTemp = "储值收款金额";
                    PrintStr(strTemp, teRecords, isPrint);
                    PrintDivideLine(teRecords, isPrint);
                    strTemp = "储值总金额";
                    PrintStr(strTemp, teRecords, isPrint);
                    // ChuzhiTotal includes CiKaTotal, so the two are shown split. For example, a
                    // total of 500 with 200 on count cards prints 200 and 300.
                    if (CurrUserLogin.CurrReadAllOpt.CiKaTotal > 0)
                    {
                        strTemp = PosPub.StrByLeftFormat("  次卡储值", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(CurrUserLogin.CurrReadAllOpt.CiKaTotal), _lineNum - 19, " ");
                        PrintStr(strTemp, teRecords, isPrint);
                    }
                    // The gift line and the dashed divider belong to the non-count-card remainder
                    // and appear only when that remainder is positive.
                    if (CurrUserLogin.CurrReadAllOpt.ChuzhiTotal - CurrUserLogin.CurrReadAllOpt.CiKaTotal > 0)
                    {
                        strTemp = PosPub.StrByLeftFormat("  储值收款", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(CurrUserLogin.CurrReadAllOpt.ChuzhiTotal - CurrUserLogin.CurrReadAllOpt.CiKaTotal), _lineNum - 19, " ");
                        PrintStr(strTemp, teRecords, isPrint);
                        if (CurrUserLogin.CurrReadAllOpt.ZengsongTotal > 0)
                        {
                            strTemp = PosPub.StrByLeftFormat("  储值赠送", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(CurrUserLogin.CurrReadAllOpt.ZengsongTotal), _lineNum - 19, " ");
                            PrintStr(strTemp, teRecords, isPrint);
                        }
                        PrintDivideLineshixian(teRecords, isPrint);
                    }
                    // The refund block appears when the cashier record shows a positive
                    // realityRefundAmount, or when storetype "2" records paid anything back.
                    if ((cashierinfo != null && cashierinfo.realityRefundAmount > 0) || hylq > 0)
                    {
                        strTemp = "退款金额";
                        PrintStr(strTemp, teRecords, isPrint);
                        if (cashierinfo.realityRefundAmount > 0)
                        {
                            strTemp = PosPub.StrByLeftFormat("  退款", 16) + PosPub.StrByRightFormat(PosConvert.FormatNum(cashierinfo.realityRefundAmount), _lineNum - 23, " ");
                            PrintStr(strTemp, teRecords, isPrint);
                            flag++;
                        }
                        if (hylq > 0)
                        {
                            strTemp = PosPub.StrByLeftFormat("  冲正实退", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(hylq), _lineNum - 19, " ");
                            PrintStr(strTemp, teRecords, isPrint);
                            flag++;
                            // The reversal gift line is nested so that it is printed only together
                            // with a reversal paid line.
                            if (chzq > 0)
                            {
                                strTemp = PosPub.StrByLeftFormat("  冲正赠送", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(chzq), _lineNum - 19, " ");
                                PrintStr(strTemp, teRecords, isPrint);
                                flag++;
                            }
                        }
                        PrintDivideLineshixian(teRecords, isPrint);
                    }
                    {
                        decimal fee = Convert.ToDecimal(CurrUserLogin.CurrReadAllOpt.ChuzhiTotal) - Convert.ToDecimal(cashierinfo.realityRefundAmount) - Convert.ToDecimal(hylq);
                        strTemp = "支付方式实收";
                        PrintStr(strTemp, teRecords, isPrint);
                        // htmp1 holds the net per method, which is the storeDetailInfos amount
                        // minus the ht amount. For example, cash at 300 and 50 gives 250, and a
                        // method found only in ht at 20 gives -20.
                        Hashtable htmp1 = new Hashtable();
                        foreach (var k in ht.Keys)
                        {
                            if (storeDetailInfos.ContainsKey(k))
                            {
                                var chazhi = storeDetailInfos[k].Obj2Decimal(0) - ht[k].Obj2Decimal(0);
                                htmp1.Add(k, chazhi);
                            }
                            else
                            {
                                htmp1.Add(k, -ht[k].Obj2Decimal(0));
                            }
                        }
                        // Methods found only in storeDetailInfos are added unchanged. otherpaynum
                        // then sums htmp1 over the storeDetailInfos keys, so a method found only
                        // in ht is printed but not added. For the example above, with a third
                        // method at 100, the total is 250 + 100 = 350.
                        foreach (var k in storeDetailInfos.Keys)
                        {
                            if (!htmp1.ContainsKey(k))
                            {
                                htmp1.Add(k, storeDetailInfos[k]);
                            }
                            if (htmp1.ContainsKey(k))
                            {
                                otherpaynum += Convert.ToDecimal(htmp1[k]);
                            }
                            else
                                otherpaynum += Convert.ToDecimal(storeDetailInfos[k]);
                        }
                        // htCollecWay is still empty at this point and the htmp1 keys are
                        // distinct, so Add cannot meet a duplicate key.
                        foreach (var k in htmp1.Keys)
                        {
                            var price = Convert.ToDecimal(htmp1[k]);
                            strTemp = PosPub.StrByLeftFormat("  " + k, 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(price.ToString()), _lineNum - 19, " ");
                            PrintStr(strTemp, teRecords, isPrint);
                            htCollecWay.Add(k, price);
                        }
                        // The increment is unconditional, so the divider after this section is
                        // always printed whenever the stored-value branch runs.
                        flag++;
                        PrintBlankLine(teRecords, isPrint);
                        // The total printed here is otherpaynum, not the sum of every printed
                        // method line.
                        strTemp = PosPub.StrByLeftFormat("合计", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(otherpaynum.ToString()), _lineNum - 19, " ");
                        PrintStr(strTemp, teRecords, isPrint);
                    }
                }
                else
                {
                    // This is the same refund block as in the stored-value branch, printed when no
                    // positive stored-value total exists.
                    if ((cashierinfo != null && cashierinfo.realityRefundAmount > 0) || hylq > 0)
                    {
                        strTemp = "退款金额";
                        PrintStr(strTemp, teRecords, isPrint);
                        if (cashierinfo.realityRefundAmount > 0)
                        {
                            strTemp = PosPub.StrByLeftFormat("  退款", 16) + PosPub.StrByRightFormat(PosConvert.FormatNum(cashierinfo.realityRefundAmount), _lineNum - 23, " ");
                            PrintStr(strTemp, teRecords, isPrint);
                            flag++;
                        }
                        if (hylq > 0)
                        {
                            strTemp = PosPub.StrByLeftFormat("  冲正实退", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(hylq), _lineNum - 19, " ");
                            PrintStr(strTemp, teRecords, isPrint);
                            flag++;
                            if (chzq > 0)
                            {
                                strTemp = PosPub.StrByLeftFormat("  冲正赠送", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(chzq), _lineNum - 19, " ");
                                PrintStr(strTemp, teRecords, isPrint);
                                flag++;
                            }
                        }
                        PrintDivideLineshixian(teRecords, isPrint);
                    }
                    // Each method from ht is shown as the negative of its summed top-up amount and
                    // is seeded into htCollecWay. htCollecWay is empty in this branch, so Add
                    // cannot collide.
                    if (cashierinfo != null && cashierinfo.realityRefundAmount > 0 || hylq > 0)
                    {
                        decimal fee = -Convert.ToDecimal(cashierinfo.realityRefundAmount) - Convert.ToDecimal(hylq);
                        strTemp = "支付方式实收";
                        PrintStr(strTemp, teRecords, isPrint);
                        foreach (var k in ht.Keys)
                        {
                            var price = -Convert.ToDecimal(ht[k]);
                            strTemp = PosPub.StrByLeftFormat("  " + k, 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(price.ToString()), _lineNum - 19, " ");
                            PrintStr(strTemp, teRecords, isPrint);
                            htCollecWay.Add(k, price);
                        }
                        PrintBlankLine(teRecords, isPrint);
                        // The total is minus the cashier refund minus hylq; a null
                        // realityRefundAmount leaves only -hylq. For example, a refund of 30 and
                        // hylq of 20 print -50.
                        decimal tuikuanheji = 0;
                        if (cashierinfo.realityRefundAmount == null)
                            tuikuanheji = -Convert.ToDecimal(hylq);
                        else
                            tuikuanheji = Convert.ToDecimal(-cashierinfo.realityRefundAmount) - Convert.ToDecimal(hylq);
                        strTemp = PosPub.StrByLeftFormat("合计", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(tuikuanheji), _lineNum - 19, " ");
                        PrintStr(strTemp, teRecords, isPrint);
                    }
                }
                // The divider appears only if at least one refund or reversal line, or the
                // stored-value section, was printed.
                if (flag > 0)
                {
                    PrintDivideLine(teRecords, isPrint);
                }

                // The allowance heading is always printed, even when every allowance line below is
                // suppressed.
                strTemp = "折让额";
                PrintStr(strTemp, teRecords, isPrint);
                PrintDivideLine(teRecords, isPrint);

                decimal numtepiao = 0;
                // The gift amount is normal tickets' giveamount minus the absolute giveamount of
                // refund tickets; for example, 10 and -4 give 6. It counts toward numtepiao even
                // when it is not positive and so not printed.
                paynum = posSales.FindAll(p => p.isrefund == false).Sum(p => p.giveamount) - posSales.FindAll(p => p.isrefund == true).Sum(p => Math.Abs(p.giveamount));
                numtepiao = numtepiao + paynum;
                if (paynum > 0)
                {
                    strTemp = PosPub.StrByLeftFormat("  赠送金额", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(paynum), _lineNum - 19, " ");
                    PrintStr(strTemp, teRecords, isPrint);
                }

                // In table mode, the returned amount is refunded top-level lines on normal tickets
                // plus the receivedamount of refund tickets.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    decimal returnedDetailAmount = 0;
                    decimal refundTicketAmount = 0;
                    List<PosSale> zhengdom = posSales.FindAll(p => p.isrefund == false);
                    List<PosSale> tuidan = posSales.FindAll(p => p.isrefund == true);
                    if (tuidan != null && tuidan.Count > 0)
                    {
                        refundTicketAmount = tuidan.Sum(p => p.receivedamount);// 退单退货金额
                    }
                    if (zhengdom.Count > 0)
                    {
                        // Join yields one value per detail line that matches a normal ticket's id.
                        // Kept lines and package children contribute 0.
                        returnedDetailAmount += zhengdom.Join(posSaleDetails, s => s.id, psd => psd.saleid, (s, psd) =>
                        {
                            if (!Convert.ToBoolean(psd.isrefund) || psd.parentpackagid != null)
                                return 0;
                            else
                                return psd.totalamount;

                        }).Sum();

                    }

                    paynum = returnedDetailAmount + refundTicketAmount;
                }
                else
                {
                    // Outside table mode, the returned amount is receivedamount minus changeamount
                    // over the refund tickets.
                    paynum = posSales.FindAll(p => p.isrefund == true).Sum(p => p.receivedamount - p.changeamount);
                }
                numtepiao = numtepiao + paynum;
                // This line is printed whenever it is nonzero, so a negative returned amount is
                // printed too.
                if (paynum != 0)
                {
                    strTemp = PosPub.StrByLeftFormat("  退货金额", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(paynum), _lineNum - 19, " ");
                    PrintStr(strTemp, teRecords, isPrint);
                }

                // Unlike the gift line, refund tickets' discountamount is added unchanged instead
                // of as an absolute value being subtracted.
                paynum = posSales.FindAll(p => p.isrefund == false).Sum(p => p.discountamount) +
                         posSales.FindAll(p => p.isrefund == true).Sum(p => p.discountamount);
                numtepiao = numtepiao + paynum;
                if (paynum != 0)
                {
                    strTemp = PosPub.StrByLeftFormat("  折扣金额", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(paynum), _lineNum - 18, " ");
                    PrintStr(strTemp, teRecords, isPrint);
                }

                // The rounding line follows the same summing as discount, but it is printed only
                // when positive.
                paynum = posSales.FindAll(p => p.isrefund == false).Sum(p => p.truncamount) +
                         posSales.FindAll(p => p.isrefund == true).Sum(p => p.truncamount);
                numtepiao = numtepiao + paynum;
                if (paynum > 0)
                {
                    strTemp = PosPub.StrByLeftFormat("  抹零金额", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(paynum), _lineNum - 18, " ");
                    PrintStr(strTemp, teRecords, isPrint);
                }
                // The total block is printed only when the allowances sum to a positive amount.
                // numtepiao is reset only in that case, and the receipts section resets it again
                // before reuse.
                if (numtepiao > 0)
                {
                    PrintBlankLine(teRecords, isPrint);
                    strTemp = PosPub.StrByLeftFormat("合计", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(numtepiao), _lineNum - 18, " ");
                    PrintStr(strTemp, teRecords, isPrint);
                    PrintDivideLine(teRecords, isPrint);
                    numtepiao = 0;
                }


                // Sales receipts are listed per payment method. The header's column spacing
                // follows the paper width: X58 is narrow and other types are wide.
                if (posPrintPayments.Count > 0)
                {
                    if (_paperType == PaperType.X58)
                    {
                        strTemp = "销售实收 笔数   面值    币值";
                    }
                    else
                    {
                        strTemp = "销售实收       笔数     面值      币值";
                    }
                    PrintStr(strTemp, teRecords, isPrint);
                    PrintDivideLine(teRecords, isPrint);

                    numtepiao = 0;

                    foreach (var item in posPrintPayments)
                    {
                        if (_paperType == PaperType.X58)
                        {
                            // Entries with Id not above 0 show their denomination and value with
                            // the sign flipped. On X58 the count-card payment name is exempt from
                            // the flip. The flip affects only the display; totals use the raw
                            // Value.
                            if (item.Id > 0 || item.Paymentname == "次卡支付")
                                value = PosPub.StrByRightFormat(PosConvert.FormatNum(item.Denomination), 7) + " " + PosPub.StrByRightFormat(PosConvert.FormatNum(item.Value), 7);
                            else
                                value = PosPub.StrByRightFormat(PosConvert.FormatNum(-1 * item.Denomination), 7) + " " + PosPub.StrByRightFormat(PosConvert.FormatNum(-1 * item.Value), 7);
                            strTemp = PosPub.StrByLeftFormat(item.Paymentname, 8) + PosPub.StrByRightFormat(item.Count.ToString("0"), 4) + " " + value;
                        }
                        else
                        {
                            if (item.Id > 0)
                                value = PosPub.StrByRightFormat(PosConvert.FormatNum(item.Denomination), 10) + " " + PosPub.StrByRightFormat(PosConvert.FormatNum(item.Value), 8);
                            else
                                value = PosPub.StrByRightFormat(PosConvert.FormatNum(-1 * item.Denomination), 10) + " " + PosPub.StrByRightFormat(PosConvert.FormatNum(-1 * item.Value), 8);
                            strTemp = PosPub.StrByLeftFormat("  " + item.Paymentname, 15) + PosPub.StrByRightFormat(item.Count.ToString("0"), 4) + value;

                        }

                        // The raw Value is merged into htCollecWay by payment name. It adds to any
                        // stored-value amount already there, or creates the entry.
                        if (htCollecWay != null)
                        {
                            if (htCollecWay.Contains(item.Paymentname))
                            {
                                htCollecWay[item.Paymentname] = Convert.ToDecimal(htCollecWay[item.Paymentname]) + item.Value;
                            }
                            else
                            {
                                htCollecWay.Add(item.Paymentname, item.Value);
                            }
                        }
                        PrintStr(strTemp, teRecords, isPrint);

                        // For example, an entry with Id -1 and Value -15 displays 15 but lowers
                        // the total by 15.
                        numtepiao += item.Value;
                    }
                    PrintBlankLine(teRecords, isPrint);
                    strTemp = PosPub.StrByLeftFormat("合计", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(numtepiao), _lineNum - 20, " ");
                    PrintStr(strTemp, teRecords, isPrint);

                    PrintDivideLine(teRecords, isPrint);


                }

                decimal totalpay = 0;
                // The handover section is printed when the user's Reserve, plus the parsed
                // reserveAmount (empty counts as 0), plus numtepiao and otherpaynum, is nonzero. A
                // non-numeric reserveAmount makes Convert.ToDecimal throw, which ends the report
                // through the outer catch.
                if ((ServiceLocator.CurrentUser.Reserve + (string.IsNullOrEmpty(reserveAmount) ? 0 : Convert.ToDecimal(reserveAmount)) + numtepiao + otherpaynum) != 0)
                {
                    strTemp = PosPub.StrByLeftFormat("班次交款(含备用金)", 23);
                    PrintStr(strTemp, teRecords, isPrint);

                    decimal changkuan = 0;

                    if (htCollecWay != null && htCollecWay.Count > 0)
                    {
                        // Methods whose merged amount is zero are skipped. Every printed amount is
                        // also added to totalpay.
                        foreach (var k in htCollecWay.Keys)
                        {
                            if ((string)k == "长款")
                            {
                                changkuan += Convert.ToDecimal(htCollecWay[k]);
                            }
                            if (Convert.ToDecimal(htCollecWay[k]) != 0)
                            {
                                // The cash line includes the reserve. When reserveAmount is empty
                                // the user's Reserve is used; otherwise the parsed reserveAmount
                                // is used. For example, cash of 800 with reserveAmount "200"
                                // prints 1000.
                                if (k.ToString().Equals("现金"))
                                {
                                    if (string.IsNullOrEmpty(reserveAmount))
                                    {
                                        strTemp = PosPub.StrByLeftFormat("  " + k, 12) + PosPub.StrByRightFormat(PosConvert.FormatNum((Convert.ToDecimal(htCollecWay[k]) + ServiceLocator.CurrentUser.Reserve)), _lineNum - 19, " ");
                                        totalpay += Convert.ToDecimal(htCollecWay[k]) + ServiceLocator.CurrentUser.Reserve;
                                    }
                                    else
                                    {
                                        strTemp = PosPub.StrByLeftFormat("  " + k, 12) + PosPub.StrByRightFormat(PosConvert.FormatNum((Convert.ToDecimal(htCollecWay[k]) + (string.IsNullOrEmpty(reserveAmount) ? 0 : Convert.ToDecimal(reserveAmount)))), _lineNum - 19, " ");
                                        totalpay += Convert.ToDecimal(htCollecWay[k]) + (string.IsNullOrEmpty(reserveAmount) ? 0 : Convert.ToDecimal(reserveAmount));
                                    }
                                }
                                else
                                {
                                    // Non-cash names longer than four characters are cut to their
                                    // first four characters plus "*" so they fit the 12-column
                                    // label. These names are indented three spaces, while cash is
                                    // indented two.
                                    var tempk = k.ToString();
                                    if (tempk.Length > 4)
                                        tempk = "   " + tempk.Substring(0, 4) + "*";
                                    else
                                        tempk = "   " + tempk;
                                    strTemp = PosPub.StrByLeftFormat(tempk, 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(Convert.ToDecimal(htCollecWay[k])), _lineNum - 20, " ");

                                    totalpay += Convert.ToDecimal(htCollecWay[k]);
                                }
                                PrintStr(strTemp, teRecords, isPrint);
                            }
                        }
                    }
                    else
                    {
                        // With no per-method amounts, a single cash line prints Reserve minus
                        // refundamountsale; for example, 200 and 30 give 170.
                        strTemp = PosPub.StrByLeftFormat("  现金", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(ServiceLocator.CurrentUser.Reserve - refundamountsale), _lineNum - 19, " ");
                        totalpay = ServiceLocator.CurrentUser.Reserve - refundamountsale;
                        PrintStr(strTemp, teRecords, isPrint);
                    }
                    if (tuikuanposPrintPayments != null && tuikuanposPrintPayments.Count > 0)
                    {
                        numtepiao = 0;
                        foreach (var item in tuikuanposPrintPayments)
                        {
                            numtepiao += item.Value;
                        }
                    }
                    else
                    {
                        numtepiao = 0;
                    }
                    PrintBlankLine(teRecords, isPrint);
                    // The total is totalpay, which is the sum of the printed method lines
                    // including the reserve, or the single fallback cash amount.
                    strTemp = PosPub.StrByLeftFormat("合计", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(totalpay), _lineNum - 19, " ");
                    PrintStr(strTemp, teRecords, isPrint);

                    PrintDivideLine(teRecords, isPrint);

                }


                // The analysis is printed whenever any ticket exists. The count includes refund
                // tickets.
                if (posSales.Count > 0)
                {

                    strTemp = "综合分析";
                    PrintStr(strTemp, teRecords, isPrint);

                    PrintDivideLine(teRecords, isPrint);

                    strTemp = PosPub.StrByLeftFormat(CurrUserLogin.Business == "1" ? "  就餐单数" : "  销售笔数", 12) + PosPub.StrByRightFormat(posSales.Count.ToString("0") + "笔", _lineNum - 18);
                    PrintStr(strTemp, teRecords, isPrint);


                    if (posSales.Count != 0)
                    {
                        // The average is normal totals minus refund totals, divided by the count
                        // of all tickets. For example, 300 and 20 over 4 tickets give 70.
                        strTemp = PosPub.StrByLeftFormat("  平均客单", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(
                                      (posSales.FindAll(p => p.isrefund == false).Sum(p => p.totalamount) - posSales.FindAll(p => p.isrefund == true).Sum(p => p.totalamount)) / posSales.Count), _lineNum - 18);

                        PrintStr(strTemp, teRecords, isPrint);

                    }
                }


                // Table rates use only tables not marked deleted. Each rate is converted with
                // Convert.ToInt32, which rounds the decimal to the nearest integer.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList;
                    int shangzuo = 0;
                    try
                    {
                        // The seating rate is the summed TableAmount divided by the summed Num,
                        // times 100. For example, 18 over 40 gives 45. Zero seats throws
                        // DivideByZeroException, which is logged and yields 0, and the rate is
                        // capped at 100.
                        shangzuo = Convert.ToInt32(table.FindAll(p => p.IsDelete == false).Sum(p => p.TableAmount) / (decimal)table.FindAll(p => p.IsDelete == false).Sum(p => p.Num) * 100);
                    }
                    catch (Exception ex)
                    {
                        shangzuo = 0;
                        _log.Error("交班表中上座率获取过程中出现异常，异常信息", ex);
                    }
                    shangzuo = shangzuo > 100 ? 100 : shangzuo;
                    if (shangzuo > 0)
                    {
                        strTemp = PosPub.StrByLeftFormat("  上座率", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(shangzuo) + "%", _lineNum - 18);
                        PrintStr(strTemp, teRecords, isPrint);
                    }
                    int kaitai = 0;
                    try
                    {
                        // The opening rate is tickets with a table id above 0 divided by the table
                        // count, times 100, with no cap. For example, 6 tickets and 10 tables give
                        // 60.
                        kaitai = Convert.ToInt32(posSales.FindAll(p => p.tableid > 0).Count / (decimal)table.FindAll(p => p.IsDelete == false).Count * 100);
                    }
                    catch (Exception ex)
                    {
                        kaitai = 0;
                        _log.Error("交班表中开台率获取过程中出现异常，异常信息", ex);
                    }
                    if (kaitai > 0)
                    {
                        strTemp = PosPub.StrByLeftFormat("  开台率", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(kaitai) + "%", _lineNum - 18);
                        PrintStr(strTemp, teRecords, isPrint);
                    }
                    int fantai = 0;
                    // The turnover rate applies only when table tickets outnumber tables. It is
                    // the excess divided by the table count, times 100; for example, 15 tickets
                    // and 10 tables give 50.
                    if (posSales.FindAll(p => p.tableid > 0).Count <= table.FindAll(p => p.IsDelete == false).Count)
                    {
                        fantai = 0;
                    }
                    else
                    {
                        try
                        {
                            fantai = Convert.ToInt32((posSales.FindAll(p => p.tableid > 0).Count -
                                                  table.FindAll(p => p.IsDelete == false).Count) /
                                                 (decimal)table.FindAll(p => p.IsDelete == false).Count * 100);
                        }
                        catch (Exception ex)
                        {
                            fantai = 0;
                            _log.Error("交班表中翻台率获取过程中出现异常，异常信息", ex);
                        }
                    }

                    if (fantai > 0)
                    {
                        strTemp = PosPub.StrByLeftFormat("  翻台率", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(fantai) + "%", _lineNum - 18);
                        PrintStr(strTemp, teRecords, isPrint);
                    }


                }
                // The header appears only when records exist. Each record prints the phone number,
                // or a placeholder when the phone is null or empty, followed by type 0 as
                // cancellation and any other type as reissue.
                if (cardList.Count > 0)
                {
                    PrintDivideLine(teRecords, isPrint);

                    strTemp = "会员卡注销补卡记录";
                    PrintStr(strTemp, teRecords, isPrint);

                    PrintDivideLine(teRecords, isPrint);
                }

                foreach (var card in cardList)
                {
                    strTemp = PosPub.StrByLeftFormat("  " + (card.phone == null || card.phone == "" ? "手机号不存在" : card.phone), 17) + " " + PosPub.StrByRightFormat((card.type == 0 ? "注销" : "补卡"), 4);
                    PrintStr(strTemp, teRecords, isPrint);
                }


                // This inner try keeps a failure of the takeout request local. It is logged, and
                // the lines already emitted stay as they are.
                try
                {
                    _log.Debug("交班表中获取订单信息");
                    //结果
                    var order = JsonUtil.JsonToJObject(PosApi.DownloadownOrderAmount(ServiceLocator.CurrentUser.LoginTime, DateTime.Now));
                    // 判断接口请求是否成功
                    if ("True" == (string)order["isSuccess"])
                    {
                        //一级
                        var foot = (Newtonsoft.Json.Linq.JObject)((Newtonsoft.Json.Linq.JObject)order["data"])["footer"];
                        var receivedamount = (decimal)foot["receivedAmount"];
                        var total = (int)foot["total"];
                        // A missing takeOutIdentList casts to null, and the platform list is then
                        // skipped.
                        var arr = (Newtonsoft.Json.Linq.JArray)foot["takeOutIdentList"];
                        if (arr != null)
                        {
                            foreach (var obj in arr)
                            {
                                //二级
                                var total1 = obj["total"].ToString();
                                var income = obj["income"].ToString();
                                var totalAmount = obj["totalAmount"].ToString();
                                var takeOutName = obj["takeOutName"].ToString();
                                var takeOutIdent = obj["takeOutIdent"].ToString();
                                if (_paperType == PaperType.X58)
                                {
                                    // Platforms with no orders are skipped. A count that cannot be
                                    // parsed as an integer throws and ends the list through the
                                    // inner catch. The X58 layout uses label widths 18 and 14, and
                                    // wider paper uses 27 and 23.
                                    if ((total1 == null ? 0 : Convert.ToInt32(total1)) > 0)
                                    {
                                        strTemp = PosPub.StrByLeftFormat(takeOutName, 18) + (total1 == null ? "0" : total1) + "笔";
                                        PrintStr(strTemp, teRecords, isPrint);
                                        strTemp = PosPub.StrByLeftFormat("    订单金额", 14) + PosPub.StrByRightFormat(totalAmount == null ? "0" : totalAmount, 7);
                                        PrintStr(strTemp, teRecords, isPrint);
                                        strTemp = PosPub.StrByLeftFormat("    商户实收金额", 14) + PosPub.StrByRightFormat(income == null ? "0" : income, 7);
                                        PrintStr(strTemp, teRecords, isPrint);
                                    }
                                }
                                else
                                {
                                    if ((total1 == null ? 0 : Convert.ToInt32(total1)) > 0)
                                    {
                                        strTemp = PosPub.StrByLeftFormat(takeOutName, 27) + (total1 == null ? "0" : total1) + "笔";
                                        PrintStr(strTemp, teRecords, isPrint);
                                        strTemp = PosPub.StrByLeftFormat("    订单金额", 23) + PosPub.StrByRightFormat(totalAmount == null ? "0" : totalAmount, 7);
                                        PrintStr(strTemp, teRecords, isPrint);
                                        strTemp = PosPub.StrByLeftFormat("    商户实收金额", 23) + PosPub.StrByRightFormat(income == null ? "0" : income, 7);
                                        PrintStr(strTemp, teRecords, isPrint);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("交班表中获取订单信息异常信息", ex);
                }


            }
            catch (Exception ex)
            {
                _log.Error("PrintDetail", ex);
            }

        }
    }
}
