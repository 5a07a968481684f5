/*
 * Works out the payable total of the current sale, its free-item, discount and member-discount
 * subtotals, and the automatic rounding-off amount. It also holds helpers for the on-screen
 * keypad, for refreshing the checkout and self-service views, for resetting a trade and for
 * fetching a serial number. CalTotal filters the item lines, sums their discount fields, passes
 * the goods total to GetAutoDscTotal and subtracts the result. All behaviour is steered by the
 * shared settings in CurrUserLogin.CurrReadAllOpt.PosOptPrm, and the refresh helpers act on view
 * objects held in CurrUserLogin.
 */
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        /// 结算商品
        /// </summary>
        /// <param name="CustShowFlag">客显标记</param>
        /// <param name="retailProdInfos">商品列表</param>
        /// <param name="tempCurrTradeInfo">当前交易信息</param>
        /// <param name="IsAllow">是否允许抹零操作</param>
        /// <param name="IsPayed">是否已进行过支付</param>
        public static void CalTotal(bool CustShowFlag, List<RetailProdInfo> retailProdInfos, ref CurrTradeInfo tempCurrTradeInfo, Boolean IsAllow = true, bool IsPayed = false)
        {
            // Only lines that are neither deleted nor refunded count toward the totals, quantities
            // and line count below; the refunded lines are read again from the full list in the
            // table-service branch.
            var currRetail = retailProdInfos.FindAll(p => { return p.IsDel == false && p.IsRefund == false; });
            decimal tmpTotal = 0;
            try
            {
                // The goods total is taken from the filtered lines before any rounding-off is
                // applied.
                tempCurrTradeInfo.Total = GetTotal(currRetail, true);

                // The goods total is kept here so that GetAutoDscTotal is fed this figure; Total
                // itself is overwritten at the end.
                tmpTotal = tempCurrTradeInfo.Total;

                // Table-service mode nets refunded lines out of the free and discount subtotals;
                // the else branch sums the current lines only.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {

                    // Free amount = the whole-item, whole-order and quantity discounts of free
                    // current lines, minus the same three fields of free lines that are refunded
                    // but not deleted, rounded to cents away from zero.
                    tempCurrTradeInfo.FreeTotal = Math.Round(
                        currRetail.FindAll(p => { return p.IsFree == true; }).Sum(p => p.DscTotal)
                        - retailProdInfos.FindAll(p => { return p.IsDel == false && p.IsFree == true && p.IsRefund == true; })
                            .Sum(p => p.DscTotal)
                        + currRetail.FindAll(p => { return p.IsFree == true; })
                            .Sum(p => p.DscZhengDan)
                        - retailProdInfos.FindAll(p => { return p.IsDel == false && p.IsFree == true && p.IsRefund == true; })
                            .Sum(p => p.DscZhengDan)
                        + currRetail.FindAll(p => { return p.IsFree == true; })
                            .Sum(p => p.DscQuantity)
                        - retailProdInfos.FindAll(p => { return p.IsDel == false && p.IsFree == true && p.IsRefund == true; })
                            .Sum(p => p.DscQuantity)
                        , 2, MidpointRounding.AwayFromZero);

                    // Sums five discount kinds over the current lines, then subtracts four of them
                    // (not CoupnDsc) for refunded, non-deleted lines.
                    tempCurrTradeInfo.DscTotal = Math.Round(
                        currRetail.Sum(p => p.DscTotal) 
                        + currRetail.Sum(p => p.MljTotal)
                        + currRetail.Sum(p => p.DscZhengDan)
                        + currRetail.Sum(p => p.CoupnDsc)
                        + currRetail.Sum(p => p.DscQuantity)
                        - retailProdInfos.FindAll(p => { return p.IsDel == false && p.IsRefund == true; }).Sum(p => p.DscTotal)
                        - retailProdInfos.FindAll(p => { return p.IsDel == false && p.IsRefund == true; }).Sum(p => p.MljTotal)
                        - retailProdInfos.FindAll(p => { return p.IsDel == false && p.IsRefund == true; }).Sum(p => p.DscZhengDan)
                        - retailProdInfos.FindAll(p => { return p.IsDel == false && p.IsRefund == true; }).Sum(p => p.DscQuantity)
                        , 2, MidpointRounding.AwayFromZero);
                    tempCurrTradeInfo.VipDscTotal = Math.Round(currRetail.Sum(p => p.VipDscPrice), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Same free-amount sum as above, without any refund netting.
                    tempCurrTradeInfo.FreeTotal = Math.Round(
                        currRetail.Where(p => p.IsFree == true).Sum(p => p.DscTotal)+
                        currRetail.Where(p => p.IsFree == true).Sum(p => p.DscZhengDan)+
                        currRetail.Where(p => p.IsFree == true).Sum(p => p.DscQuantity)                    
                     , 2, MidpointRounding.AwayFromZero);

                    tempCurrTradeInfo.DscTotal = Math.Round(
                        currRetail.Sum(p => p.DscTotal) 
                        + currRetail.Sum(p => p.MljTotal) 
                        + currRetail.Sum(p => p.DscZhengDan) 
                        + currRetail.Sum(p => p.CoupnDsc) 
                        + currRetail.Sum(p => p.DscQuantity)                      
                        , 2, MidpointRounding.AwayFromZero);
                    tempCurrTradeInfo.VipDscTotal = Math.Round(currRetail.Sum(p => p.VipDscPrice), 2, MidpointRounding.AwayFromZero);
                    
                }

                // Item count is the sum of quantities, so a weighed line can add a fraction;
                // CurrCountp below counts lines instead.
                tempCurrTradeInfo.currCount = currRetail.Sum(p => p.Quantity);
                tempCurrTradeInfo.CurrCountp = (decimal)currRetail.Count;

                tempCurrTradeInfo.AutoDscTotal = 0;

                // A positive result lowers the total and a negative one raises it, because
                // GetAutoDscTotal returns the amount to remove. Example: 12.60 with round-half-up
                // to whole yuan gives -0.40, so the total becomes 13.00.
                tempCurrTradeInfo.AutoDscTotal = Math.Round(GetAutoDscTotal(tmpTotal), 2, MidpointRounding.AwayFromZero);

                // Final payable amount, rounded to two decimals with midpoints away from zero.
                tempCurrTradeInfo.Total = Math.Round(tempCurrTradeInfo.Total - tempCurrTradeInfo.AutoDscTotal, 2, MidpointRounding.AwayFromZero);

            }
            finally
            {

                currRetail = null;
            }



        }

        /// <summary>
        /// 计算抹零
        /// </summary>
        /// <param name="dNum">原文本框金额</param>
        /// <param name="isRound"></param>
        /// <returns>抹零后金额</returns>
        public static decimal GetAutoDscTotal(decimal dNum,bool isRound=false)
        {

            // RoundRange 1 disables rounding-off. RoundRange 2 only applies it when the caller
            // passes isRound true, so CalTotal, which omits the argument, gets 0 in that setting.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 2 && isRound==false))
            {
                //抹零功能关闭
                return 0;
            }

            // final_num holds the remainder below the chosen unit, and cal_num holds the amount to
            // remove; cal_num stays 0 when no branch sets it.
            decimal final_num=0;
            decimal cal_num = 0;
            // Amounts whose absolute value does not exceed CutLevel are left unrounded.
            if (Math.Abs(dNum).CompareTo(CurrUserLogin.CurrReadAllOpt.PosOptPrm.CutLevel) > 0)
            {
                //只算大于最低金额的

                //抹分
                //  抹10元 以下分 方式1 四舍五入
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 1)
                {

                    // Mode 1 rounds half up. Degrees 1 to 4 pick the unit: 1 yuan, 10 yuan, 0.1
                    // and 0.01. A remainder at or above half the unit yields a negative result, so
                    // the total rises to the next unit.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1)
                    {
                        // Math.Truncate cuts toward zero, so for a negative amount this remainder
                        // is negative as well. Example: 12.60 gives 0.60, which is at least 0.5,
                        // so the result is -0.40.
                        final_num = Math.Round(dNum - Math.Truncate(dNum), 2);
                        if (final_num.CompareTo(0.5M) >= 0)
                        {
                            cal_num = final_num - 1;

                        }
                        else
                        {
                            cal_num = final_num;
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2)
                    {
                        // Integer division drops the units digit. Example: 27.40 gives 27/10*10 =
                        // 20, a remainder of 7.40 and a result of -2.60, so the total becomes 30.
                        // The truncated amount must fit in Int32 or Convert.ToInt32 throws.
                        final_num = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum)) / 10) * 10.00M, 2);
                        if (final_num.CompareTo(5.00M) >= 0)
                        {
                            cal_num = final_num - 10;

                        }
                        else
                        {
                            cal_num = final_num;
                        }

                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 3)
                    {

                        // Remainder below 0.1. Example: 12.34 gives Truncate(123.4) = 123, so the
                        // remainder is 0.04; that is below 0.05, so 0.04 is removed and the total
                        // becomes 12.30.
                        final_num = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum * 10.0M)) / 10.00M), 3);
                        if (final_num.CompareTo(0.05M) >= 0)
                        {
                            cal_num = final_num - 0.10M;

                        }
                        else
                        {
                            cal_num = final_num;
                        }

                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 4)
                    {

                        // Remainder below 0.01, rounded to four places. Example: 12.345 gives a
                        // remainder of 0.005, so the result is -0.005 and the total becomes 12.35.
                        // Here dNum*100 must fit in Int32.
                        final_num = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum * 100.0M)) / 100.00M), 4);
                        if (final_num.CompareTo(.005M) >= 0)
                        {
                            cal_num = final_num - 0.01M;

                        }
                        else
                        {
                            cal_num = final_num;
                        }
                    }
                    else
                    {
                        cal_num = 0;
                    }

                }
                //  抹10元 以下分 方式2 只舍不入
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 2)
                {

                    // Mode 2 only rounds down: the whole remainder below the unit is removed, so
                    // the total never rises.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1)
                    {

                        cal_num = Math.Round(dNum - Math.Truncate(dNum), 2);
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2)
                    {

                        // Example: 27.40 gives 7.40 removed, so the total becomes 20.00.
                        cal_num = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum)) / 10) * 10.00M, 2);
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 3)
                    {

                        cal_num = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum * 10.0M)) / 10.0M), 3);
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 4)
                    {

                        cal_num = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum * 100.0M)) / 100.0M), 4);
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 5)
                    {

                        // Degree 5 drops to the nearest lower half yuan. Example: 12.70 gives 0.20
                        // removed (12.50), and 12.30 gives the full 0.30 removed (12.00).
                        cal_num = Math.Round(dNum - Math.Truncate(dNum), 2);
                        if (cal_num > Convert.ToDecimal(0.5))
                        {
                            cal_num = cal_num - Convert.ToDecimal(0.5);

                        }
                        else if (cal_num == Convert.ToDecimal(0.5))
                        {
                            cal_num = Convert.ToDecimal(0);
                        }
                    }
                    else
                    {
                        // An unknown degree leaves cal_num at 0 and also clears AutoDscTotal on
                        // the shared sale trade info, not on the trade passed to CalTotal.
                        CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 3)
                {
                     // Mode 3 only rounds up: any non-zero remainder gives remainder minus unit, a
                     // negative value that lifts the total to the next unit.
                     if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1)
                    {
                        
                        final_num = Math.Round(dNum - Math.Truncate(dNum), 2);
                        if (final_num == 0)
                        {
                            cal_num = 0;
                        }
                        else
                        {
                            // Example: 12.30 gives 0.30 - 1 = -0.70, so the total becomes 13.00.
                            cal_num = final_num - 1;

                        }

                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2)
                    {
                      
                        // Example: 21.00 gives a remainder of 1.00 and a result of -9.00, so the
                        // total becomes 30.00.
                        final_num = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum)) / 10) * 10.00M, 2);
                        if (final_num == 0)
                        {
                            cal_num = 0;
                        }
                        else
                        {
                            cal_num = final_num - 10;

                        }

                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 3)
                    {

                        // Unlike mode 1, the remainder is rounded to two places with the default
                        // banker's rounding before it is compared with zero.
                        final_num = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum * 10.0M)) / 10.0M), 2);
                        if (final_num == 0)
                        {
                            cal_num = 0;
                        }
                        else
                        {
                            cal_num = final_num - 0.10M;

                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 4)
                    {

                        // Rounding the sub-cent remainder to two places can turn it into 0.00 or
                        // 0.01 before the zero test.
                        final_num = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum * 100.0M)) / 100.0M), 2);
                        if (final_num == 0)
                        {
                            cal_num = 0;
                        }
                        else
                        {
                            cal_num = final_num - 0.01M;

                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 5)
                    {

                        // Degree 5 rounds up to the next half yuan. Example: 12.70 gives 0.70 -
                        // 0.5 - 0.5 = -0.30 (13.00), and 12.30 gives -0.20 (12.50); .50 and .00
                        // stay as they are.
                        cal_num = Math.Round(dNum - Math.Truncate(dNum), 2);
                        if (cal_num > Convert.ToDecimal(0.5))
                        {
                            cal_num = cal_num - Convert.ToDecimal(0.5) - 0.5M;

                        }
                        else if (cal_num == Convert.ToDecimal(0.5) || cal_num == Convert.ToDecimal(0))
                        {
                            cal_num = Convert.ToDecimal(0);
                        }
                        else
                        {
                            cal_num = cal_num - 0.5M;

                        }
                    }
                    else
                    {
                        cal_num = 0;
                    }
                }
                else
                {
                    cal_num = 0;
                }
            }
            // For a trade flagged "R" the sign is flipped, so the subtraction in CalTotal acts in
            // the opposite direction.
            if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
            {
                return -cal_num;
            }
            else
            {
                return cal_num;
            }


        }

        /// <summary>
        /// 按键事件处理
        /// </summary>
        /// <param name="txtProdCode"></param>
        /// <param name="s"></param>
        public static void OnKeyValue(MetroTextBox txtProdCode, char s)
        {
            // Focus is set first, so the Focused check below normally reads the caret position
            // instead of appending at the end.
            txtProdCode.Focus();
            // Any character already in the text is rejected, digits included, so each character
            // can appear at most once.
            if (txtProdCode.Text.Trim().IndexOf(s)!=-1)//如果已经按过该符号（如：."," "." 等)，则返回，不操作
            {
                return;
            }
            // A MaxLength of 0 means no limit.
            if(txtProdCode.MaxLength>0&&txtProdCode.Text.Length>=txtProdCode.MaxLength)
            {
                //如何超过文本框设定的最大长度限制，则不再允许输入
                return;
            }
            int idx = 0;
            if (txtProdCode.Focused)
            {
                idx = txtProdCode.SelectionStart;//获取光标的起始位意   
            }
            else
            {
                idx = txtProdCode.Text.Length;//直接光标指向最后
            }



            string headstr = "";
            string tailstr = "";
            // The text is split at the caret into the part before and the part after, so the key
            // is inserted there rather than appended.
            if (idx > 0)
            {
                headstr = txtProdCode.Text.Substring(0, idx);//获取当前光标正前面的文本   
            }

            if (txtProdCode.Text.Length - idx > 0)
            {
                tailstr = txtProdCode.Text.Substring(idx, txtProdCode.Text.Length - idx);//获取当前光标正后面的文本   
            }

            headstr = headstr + s.ToString();//获取完整的文本   

            txtProdCode.Text = headstr + tailstr;
            // Puts the caret just after the inserted character so the next key press follows it.
            txtProdCode.SelectionStart = headstr.Length;//设置光标指定位置    


        }


        /// <summary>
        /// Same insertion logic as the MetroTextBox overload, for the RadiusTextBoxEx control.
        /// </summary>
        public static void OnKeyValue(RadiusTextBoxEx txtProdCode, char s)
        {
            txtProdCode.Focus();
            if (txtProdCode.Text.Trim().IndexOf(s) != -1)//如果已经按过该符号（如：."," ".." 等)，则返回，不操作
            {
                return;
            }
            if (txtProdCode.MaxLength > 0 && txtProdCode.Text.Length >= txtProdCode.MaxLength)
            {
                //如何超过文本框设定的最大长度限制，则不再允许输入
                return;
            }
            int idx = 0;
            if (txtProdCode.Focused)
            {
                idx = txtProdCode.SelectionStart;//获取光标的起始位意   
            }
            else
            {
                idx = txtProdCode.Text.Length;//直接光标指向最后
            }



            string headstr = "";
            string tailstr = "";
            if (idx > 0)
            {
                headstr = txtProdCode.Text.Substring(0, idx);//获取当前光标正前面的文本   
            }

            if (txtProdCode.Text.Length - idx > 0)
            {
                tailstr = txtProdCode.Text.Substring(idx, txtProdCode.Text.Length - idx);//获取当前光标正后面的文本   
            }

            headstr = headstr + s.ToString();//获取完整的文本   

            txtProdCode.Text = headstr + tailstr;
            txtProdCode.SelectionStart = headstr.Length;//设置光标指定位置    


        }

        /// <summary>
        /// 显示列表
        /// </summary>
        public static void ShowResult(bool isAntiCheckout = false)
        {
            //更新POS收银页面
            if (CurrUserLogin.CurrNewRetailListProdView != null)
            {
                // Rebinds the sale line list so it shows the recalculated lines and totals.
                CurrUserLogin.CurrNewRetailListProdView.SetBindingSource();

                // The commodity panel is also refreshed only when SaleEdition is 0, table-service
                // mode is off and IsExpend is set; isAntiCheckout is passed through.
                if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend)
                {
                    CurrUserLogin.NewCommodity.SetBindingSource("", isAntiCheckout);
                }

            }

        }

        /// <summary>
        /// 自助称重
        /// </summary>
        public static void ShowSelfWeighingResult(string currDetailId = "")
        {
            // Does nothing when no self-service view is open; currDetailId is handed to the view's
            // rebinding.
            if (CurrUserLogin.SelfProdView != null)
            {
                CurrUserLogin.SelfProdView.SetBindingSource(currDetailId);
            }
        }

        public static void ShowSelfPayment()
        {
                // Rebinds the self-service payment view only when one exists.
                if (CurrUserLogin.SelfPayment != null)
                {
                    CurrUserLogin.SelfPayment.SetBindingSource();
                }
        }

        /// <summary>
        /// 交易结束，重置交易数据
        /// </summary>
        /// <param name="haveCreateLsNo">避免重复获取流水号，标记是否已经获取</param>
        public static void TradeReset(bool haveCreateLsNo)
        {
            // Resets using the current checkout list view and commodity panel; haveCreateLsNo is
            // passed on so a serial number already fetched is not requested again.
            TradeDataReset(false, haveCreateLsNo, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
        }

        /// <summary>
        /// 初始化时获取流水号
        /// </summary>
        public static void GetSaleCode()
        {
            // The current time, formatted as yyyyMMddHHmmss, is sent to TradeProdBC to get the
            // serial number for the new sale.
            CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
            _log.Info("获取当前最新流水号" + CurrUserLogin.CurrSaleTradeInfo.LsNo + ",   当前时间为：" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            // LastLsNo is fetched by a separate call with a fresh timestamp.
            CurrUserLogin.CurrSaleTradeInfo.LastLsNo = TradeProdBC.GetCurrMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
        }
    }
}
