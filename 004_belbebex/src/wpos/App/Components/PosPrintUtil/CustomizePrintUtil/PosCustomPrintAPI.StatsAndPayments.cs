/*
 * Fills individual items of a customizable settlement or receipt print template. Each method
 * receives a CustomizeSettlementTemplate, and one also receives the list it belongs to. It writes
 * the item's text, value, child items or column count from sales, payments and table data held on
 * the class, chosen by BillType where the bill kind matters. When there is no data, or no sensible
 * denominator, an item is hidden by setting show to false rather than printed as empty. One method
 * also calls PosApi for a takeaway order summary covering the period from the current user's login
 * until now.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.log;
using belbebex.pos.model;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        /// <summary>
        /// 其他开台率
        /// </summary>
        /// <param name="model"></param>
        private void OtherOpenFormat(CustomizeSettlementTemplate model)
        {
            // Only tables not flagged IsDelete count toward the denominator, and the rate is
            // skipped when the count is zero so the division cannot throw.
            int tabletotal = PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(table => !table.IsDelete).Count();
            if (tabletotal != 0)
            {

                model.text = _indentString + model.text;
                // The rate is the number of sales with a positive tableid divided by the active
                // table count. For example, 5 table sales over 20 tables gives 0.25, printed as a
                // two-decimal percentage.
                model.value = (decimal.Divide(_posSales.Count(p => p.tableid > 0), tabletotal)).ToString("P2");
            }
            else
            {
                model.show = false;
            }
        }

        private void OtherOrderFormat(CustomizeSettlementTemplate model)
        {
            // The remote summary is requested before the template checks, so it is fetched even
            // when the item ends up hidden.
            string downloadownorderamount = PosApi.DownloadownOrderAmount(ServiceLocator.CurrentUser.LoginTime, DateTime.Now);
            // The item needs template children to fill and a cashier work record; without either
            // it is hidden.
            if (model.childs != null && model.childs.Count > 0 && _posCashierWork != null)
            {
                var jObject = JsonUtil.JsonToObject<JObject>(downloadownorderamount);
                bool takeNum = false;
                // The JSON flag is read back as a string, so a boolean true compares equal to
                // "True". Any other response leaves takeNum false and hides the item.
                if ("True" == (string)jObject["isSuccess"])
                {
                    // Only data.footer.takeOutIdentList is used; each entry carries total,
                    // totalAmount, income, takeOutName and takeOutIdent.
                    jObject = (JObject)jObject["data"]["footer"];
                    JArray takeOutIdentList = (JArray)jObject["takeOutIdentList"];
                    if (takeOutIdentList != null)
                    {
                        foreach (var item in takeOutIdentList)
                        {
                            var total = item["total"].ToString();
                            // Empty fields fall back to "0" for the count and "0.00" for the
                            // amounts, so every printed value is non-empty.
                            total = string.IsNullOrEmpty(total) ? "0" : total;
                            // A single entry with a non-zero count is enough to show the whole
                            // item.
                            if (total != "0")
                            {
                                takeNum = true;
                            }
                            var income = item["income"].ToString();
                            income = string.IsNullOrEmpty(income) ? "0.00" : income;
                            var totalAmount = item["totalAmount"].ToString();
                            totalAmount = string.IsNullOrEmpty(totalAmount) ? "0.00" : totalAmount;
                            var takeOutName = item["takeOutName"].ToString();
                            // Known takeOutIdent values write into fixed template children found
                            // by id. The first three groups assume those children exist, while the
                            // next two skip any child the template lacks.
                            var takeOutIdent = item["takeOutIdent"].ToString();
                            //饿了吗
                            if (takeOutIdent == "eleme" || takeOutIdent == "ele")
                            {
                                //数量
                                model.childs.FindAll(p => p.id == "other-order-ele-count").FirstOrDefault().value = total;
                                //价格
                                model.childs.FindAll(p => p.id == "other-order-ele-price").FirstOrDefault().value = totalAmount;
                                //实收
                                model.childs.FindAll(p => p.id == "other-order-ele-paid").FirstOrDefault().value = income;
                            }
                            //美团
                            else if (takeOutIdent == "meituan")
                            {
                                //数量
                                model.childs.FindAll(p => p.id == "other-order-meituan-count").FirstOrDefault().value = total;
                                //价格
                                model.childs.FindAll(p => p.id == "other-order-meituan-price").FirstOrDefault().value = totalAmount;
                                //实收
                                model.childs.FindAll(p => p.id == "other-order-meituan-paid").FirstOrDefault().value = income;
                            }
                            //自有
                            else if (takeOutIdent == "ownOrder")
                            {
                                //数量
                                model.childs.FindAll(p => p.id == "other-order-wechat-count").FirstOrDefault().value = total;
                                //价格
                                model.childs.FindAll(p => p.id == "other-order-wechat-price").FirstOrDefault().value = totalAmount;
                                //实收
                                model.childs.FindAll(p => p.id == "other-order-wechat-paid").FirstOrDefault().value = income;
                            }
                            //饿百
                            else if (takeOutIdent == "ebai")
                            {
                                //数量
                                var countModel = model.childs.FindAll(p => p.id == "other-order-ebai-count").FirstOrDefault();
                                // This and the later null checks let a template omit any of the
                                // three rows for this group without failing.
                                if (countModel != null)
                                {
                                    countModel.value = total;
                                }
                                //价格
                                var priceModel = model.childs.FindAll(p => p.id == "other-order-ebai-price").FirstOrDefault();
                                if (priceModel != null)
                                {
                                    priceModel.value = totalAmount;
                                }
                                //实收
                                var paidModel = model.childs.FindAll(p => p.id == "other-order-ebai-paid").FirstOrDefault();
                                if (paidModel != null)
                                {
                                    paidModel.value = income;
                                }
                            }
                            //京东
                            else if (takeOutIdent == "jdong")
                            {
                                //数量
                                var countModel = model.childs.FindAll(p => p.id == "other-order-jdong-count").FirstOrDefault();
                                if (countModel != null)
                                {
                                    countModel.value = total;
                                }
                                //价格
                                var priceModel = model.childs.FindAll(p => p.id == "other-order-jdong-price").FirstOrDefault();
                                if (priceModel != null)
                                {
                                    priceModel.value = totalAmount;
                                }
                                //实收
                                var paidModel = model.childs.FindAll(p => p.id == "other-order-jdong-paid").FirstOrDefault();
                                if (paidModel != null)
                                {
                                    paidModel.value = income;
                                }
                            }
                            else
                            {
                                // An unrecognised ident gets three new children appended, tagged
                                // with the ident and labelled with takeOutName, so extra platforms
                                // print without template changes.
                                CustomizeSettlementTemplate countModel = new CustomizeSettlementTemplate();
                                countModel.id = "takeOut-count";
                                countModel.tag = takeOutIdent; ;
                                countModel.text = takeOutName;
                                //数量
                                if (total != "0")
                                {
                                    // A non-empty count is printed with the 笔 suffix, for example
                                    // "3笔".
                                    countModel.value = total + "笔";
                                }
                                else
                                {
                                    countModel.value = "0笔";
                                }


                                CustomizeSettlementTemplate priceModel = new CustomizeSettlementTemplate();
                                priceModel.id = "takeOut-price";
                                priceModel.tag = takeOutIdent; ;
                                priceModel.text = takeOutName;
                                //价格
                                if (Convert.ToDecimal(totalAmount) != Decimal.Zero)
                                {
                                    priceModel.value = Convert.ToDecimal(totalAmount).ToString("F2");
                                }
                                else
                                {
                                    priceModel.value = "0.00";
                                }

                                CustomizeSettlementTemplate paidModel = new CustomizeSettlementTemplate();
                                paidModel.id = "takeOut-paid";
                                paidModel.tag = takeOutIdent; ;
                                paidModel.text = takeOutName;
                                //实收
                                if (Convert.ToDecimal(income) != Decimal.Zero)
                                {
                                    paidModel.value = income;
                                }
                                else
                                {
                                    paidModel.value = "0.00";
                                }

                                model.childs.Add(countModel);
                                model.childs.Add(priceModel);
                                model.childs.Add(paidModel);
                            }

                        }
                    }
                }

                // ColumnCount is reset to 1 after any children have been appended.
                model.show = takeNum;
                model.ColumnCount = 1;
            }
            else
            {
                model.show = false;
            }
        }


        private void OtherPaymentFormat(CustomizeSettlementTemplate model)
        {
            if (_posPrintPayments != null && model.childs != null && model.childs.Count > 0)
            {
                // ColumnCount takes the number of template children before they are cleared and
                // rebuilt.
                model.ColumnCount = model.childs.Count;
                // The name and price children act as prototypes. Each printed row is a clone of
                // them, so their layout settings carry over to every generated pair.
                CustomizeSettlementTemplate nameModel = model.childs.FirstOrDefault(c => c.id == "other-payment-name");

                CustomizeSettlementTemplate priceModel = model.childs.FirstOrDefault(c => c.id == "other-payment-price");

                // If either prototype is missing, the item is left with no children but is still
                // shown.
                model.childs.Clear();
                if (nameModel != null && priceModel != null)
                {
                    decimal totalAmount = 0;//合计金额
                    decimal amount;//备用金金额
                    // A blank or unparsable _reserveAmount falls back to the logged-in user's
                    // Reserve value.
                    if (string.IsNullOrWhiteSpace(_reserveAmount) || !decimal.TryParse(_reserveAmount, out amount))
                        amount = ServiceLocator.CurrentUser.Reserve;
                    var reserveNameModel = JsonUtil.CloneObj<CustomizeSettlementTemplate>(nameModel);
                    reserveNameModel.text = _indentString + "备用金：";
                    model.childs.Add(reserveNameModel);
                    var reservePriceModel = JsonUtil.CloneObj<CustomizeSettlementTemplate>(priceModel);
                    // Each price clone takes its name clone's GUID, which pairs the two cells of a
                    // row.
                    reservePriceModel.GUID = reserveNameModel.GUID;
                    reservePriceModel.text = amount.ToString("F2");
                    model.childs.Add(reservePriceModel);

                    // Printed payments and _tradeHistoryDictionary entries are merged and summed
                    // by payment name. For example, cash 30 and card 20 plus history cash 10 gives
                    // rows cash 40 and card 20, with a total of 60.
                    foreach (var item in _posPrintPayments.Select(item => new KeyValuePair<string, decimal>(item.Paymentname, item.Value)).Concat(_tradeHistoryDictionary).GroupBy(g => g.Key).Select(g => new KeyValuePair<string, decimal>(g.Key, g.Sum(c => c.Value))))
                    {
                        var paymentNameModel = JsonUtil.CloneObj<CustomizeSettlementTemplate>(nameModel);
                        paymentNameModel.text = _indentString + item.Key;
                        model.childs.Add(paymentNameModel);
                        var paymentPriceModel = JsonUtil.CloneObj<CustomizeSettlementTemplate>(priceModel);
                        paymentPriceModel.GUID = paymentNameModel.GUID;
                        paymentPriceModel.text = item.Value.ToString("F2");
                        model.childs.Add(paymentPriceModel);
                        totalAmount += item.Value;
                    }
                    //合计
                    var totalNameModel = JsonUtil.CloneObj<CustomizeSettlementTemplate>(nameModel);
                    // The total row adds up only the payment rows; the reserve amount printed
                    // first is not included.
                    totalNameModel.text = _indentString + "合计";
                    model.childs.Add(totalNameModel);
                    var totalPriceModel = JsonUtil.CloneObj<CustomizeSettlementTemplate>(priceModel);
                    totalPriceModel.GUID = totalNameModel.GUID;
                    totalPriceModel.text = totalAmount.ToString("F2");
                    model.childs.Add(totalPriceModel);
                }
            }
            else
            {
                model.show = false;
            }
        }

        /// <summary>
        /// 其他座位周转率
        /// </summary>
        /// <param name="model"></param>
        private void OtherSeatFormat(CustomizeSettlementTemplate model)
        {
            // The active tables are kept in a list because the code sums both their seat numbers
            // and their TableAmount values.
            List<PosTableControl> posTableControlList = PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(table => !table.IsDelete);
            int tablenum = posTableControlList.Sum(t => t.Num);
            if (tablenum != 0)
            {
                model.text = _indentString + model.text;
                // The rate is the summed TableAmount divided by the summed Num.
                var rate = (decimal)posTableControlList.Sum(t => t.TableAmount) / tablenum;
                // The rate is capped at 1. For example, 50 over 40 seats gives 1.25, which prints
                // as 100%.
                model.value = (rate > 1 ? 1 : rate).ToString("P2");
            }
            else
            {
                model.show = false;
            }
        }

        private void PayedFormat(CustomizeSettlementTemplate model)
        {

            decimal receivedamount = 0;
            // Bill types other than those tested here keep receivedamount at 0.
            if (BillType == BillType.ChuShou)
            {
                receivedamount = _posSale.receivedamount;
            }
            else if (BillType == BillType.PeiSongDan)
            {
                model.text = "实收金额：";
                if (!_isRePrint)
                {
                    // With no order info on a first print, the method returns early, leaving the
                    // value as the template had it.
                    if (_posOrderInfo == null)
                        return;
                    // A paystatus of 0 prints zero; otherwise a null receivedamount also prints
                    // zero.
                    if (_posOrderInfo.paystatus == 0)
                    {
                        receivedamount = 0;
                    }
                    else
                    {
                        receivedamount = !_posOrderInfo.receivedamount.HasValue ? 0 : _posOrderInfo.receivedamount.Value;
                    }
                }
                else
                {
                    // On a reprint, the stored sale's amount is used only when orderstatus is 4.
                    if (_posSale.orderstatus != 4)
                    {
                        receivedamount = 0;
                    }
                    else
                    {
                        receivedamount = _posSale.receivedamount;
                    }
                }
            }
            else if (BillType == BillType.YuDaDan)
            {
                // The item is hidden, but the value is still written below as "0".
                model.show = false;
            }
            // The "0.##" format drops trailing zeros, so 12.50 prints as 12.5 and 12.00 as 12.
            model.value = receivedamount.ToString("0.##");
        }

        private void PayListFormat(List<CustomizeSettlementTemplate> list, CustomizeSettlementTemplate model)
        {
            if (BillType == BillType.ChuShou || BillType == BillType.PeiSongDan || BillType == BillType.Refund)
            {
                if (_posSalePayments != null && _posSalePayments.Count > 0)
                {
                    // Each balance row's amount is added to the non-balance row with the same
                    // pospaymentid. For example, a 100 payment with a 5 balance row prints as 105,
                    // and the 5 is printed again later as its own 长款 line.
                    var payBacks = _posSalePayments.FindAll(p => Convert.ToBoolean(p.isbalance));
                    foreach (var balancePay in payBacks)
                    {
                        _posSalePayments.FirstOrDefault(p => (p.isbalance == null || !p.isbalance.Value) && p.pospaymentid == balancePay.pospaymentid).amount += balancePay.amount;
                    }
                    // Rows with paymentcode "0" and all balance rows are left out of the payment
                    // lines.
                    var posSalePayments = _posSalePayments.FindAll(p => p.paymentcode != "0" && (p.isbalance == null || !p.isbalance.Value));
                    if (posSalePayments != null)
                    {
                        //先过滤掉备用金的支付方式
                        if (posSalePayments.Count > 0)
                        {
                            for (int i = 0; i < posSalePayments.Count; i++)
                            {
                                var posSalePayment = posSalePayments[i];
                                // The copy is taken before the first payment writes into model,
                                // and is used only when i is above 0.
                                var modelCopy = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(model);
                                string paymentName = posSalePayment.pospaymentname;

                                //退款失败时
                                if (_posSale != null)
                                {
                                    // A refunded sale with a non-zero received amount, where this
                                    // payment has a zero amount and a non-empty remark, gets the
                                    // 退款失败 suffix on its name.
                                    if (_posSale.receivedamount != 0 && _posSale.isrefund && posSalePayment.amount == 0 && posSalePayment.remark != null && posSalePayment.remark != "")
                                    {
                                        paymentName = paymentName + "(退款失败)";
                                    }
                                }
                                // The first payment is written into the template item itself, and
                                // later payments are appended to the list as deep copies of it.
                                // Amounts are printed as absolute values, so refunds show without
                                // a minus sign.
                                if (i > 0)
                                {
                                    modelCopy.text = paymentName + "：";
                                    modelCopy.value = Math.Abs(posSalePayment.amount).ToString("0.##");
                                    list.Add(modelCopy);
                                }
                                else
                                {
                                    model.text = paymentName + "：";
                                    model.value = Math.Abs(posSalePayment.amount).ToString("0.##");
                                }
                                // For the 惠支付 payment, each non-zero discount figure adds its own
                                // indented line.
                                if (posSalePayment.pospaymentname.Trim() == "惠支付")
                                {
                                    bool flag = false;
                                    if (posSalePayment.discountAmount != 0)
                                    {
                                        modelCopy = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(model);
                                        modelCopy.text = "  优惠金额：";
                                        modelCopy.value = posSalePayment.discountAmount.ToString("0.##");
                                        list.Add(modelCopy);
                                        flag |= true;
                                    }
                                    if (posSalePayment.merchantDiscountAmount != 0)
                                    {
                                        modelCopy = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(model);
                                        modelCopy.text = "  小精灵优惠金额：";
                                        modelCopy.value = posSalePayment.merchantDiscountAmount.ToString("0.##");
                                        list.Add(modelCopy);
                                        flag |= true;
                                    }
                                    if (posSalePayment.platDiscountAmount != 0)
                                    {
                                        modelCopy = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(model);
                                        modelCopy.text = "  其他平台优惠金额：";
                                        modelCopy.value = posSalePayment.platDiscountAmount.ToString("0.##");
                                        list.Add(modelCopy);
                                        flag |= true;
                                    }

                                    // The 实付金额 line, taken from receiptAmount, appears only when
                                    // at least one discount line was added.
                                    if (flag)
                                    {
                                        modelCopy = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(model);
                                        modelCopy.text = "  实付金额：";
                                        modelCopy.value = posSalePayment.receiptAmount.ToString("0.##");
                                        list.Add(modelCopy);
                                    }

                                }
                            }
                        }


                    }
                    // Every balance row is printed as a separate 长款 line after the payment lines,
                    // using its absolute amount.
                    var changePayments = _posSalePayments.FindAll(p => p.isbalance != null && p.isbalance.Value);
                    foreach (var changePayment in changePayments)
                    {
                        var modelCopy = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(model);
                        modelCopy.text = "长款：";
                        modelCopy.value = Math.Abs(changePayment.amount).ToString("0.##");
                        list.Add(modelCopy);
                    }
                }
                else
                {
                    model.show = false;
                    return;
                }
            }
            else
            {
                model.show = false;
            }
        }

        private void PrintPersonFormat(CustomizeSettlementTemplate model)
        {
            // The value is the CashierName of CurrentUserRight.
            model.value = CurrentUserRight.CashierName;
        }


    }


}
