/*
 * Works out the amount to round off a trade total (抹零). dNum minus the returned value is the total
 * snapped to a unit chosen by nCutDegree, using a rule chosen by nAutoCut. Nothing is cut unless
 * the absolute total is above the configured CutLevel. The sign is flipped for trades flagged "R",
 * and any mode or degree combination not handled below yields 0.
 */
using System;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 抹零
    /// </summary>
    public static class GetAutoDsc
    {
        /// <summary>
        /// 抹零总价
        /// </summary>
        /// <param name="dNum">交易总价</param>
        /// <param name="nAutoCut">抹零方式（1：舍去  2：四舍五入  3:只收整数）</param>
        /// <param name="nCutDegree">抹零程度（1：1角 2：1元 3：1分 4：1厘 5:0.5）</param>
        /// <returns>抹零价格</returns>
        public static decimal GetAutoDscTotal(decimal dNum, int nAutoCut, int nCutDegree)
        {
            decimal decCut = 0;
            decimal decDsc = 0;
       
            // The test is strictly greater, so a total whose absolute value equals CutLevel gets
            // no cut; Math.Abs lets negative totals pass the same threshold.
            if (Math.Abs(dNum).CompareTo((decimal)CurrUserLogin.CurrReadAllOpt.PosOptPrm.CutLevel) > 0)
            {
                // Mode 1 rounds half up to the unit: a remainder below half a unit is returned as
                // is, otherwise remainder minus one unit, which is negative so the total goes up.
                // A negative dNum has a negative remainder, so the half test never passes.
                if (nAutoCut == 1)//舍去
                {
                    if (nCutDegree == 1)//1角
                    {
                        // Truncate works toward zero, so this is the fractional part: 12.70 gives
                        // 0.70, which is at least 0.5, so the result is -0.30 and 12.70 - (-0.30)
                        // = 13.00.
                        decCut = dNum - Math.Truncate(dNum);

                        if (decCut.CompareTo(0.5M) >= 0)
                        {
                            decDsc = decCut - 1M;
                        }
                        else
                        {
                            decDsc = decCut;
                        }
                    }
                    else if (nCutDegree == 2)//1元
                    {

                        // Integer division drops the units digit: 127.5 truncates to 127, 127/10 =
                        // 12, times 10 = 120, so the remainder is 7.5 and the result is -2.5
                        // (total 130). Convert.ToInt32 throws OverflowException if the truncated
                        // total is outside int range.
                        decCut = dNum - Convert.ToInt32(Math.Truncate(dNum)) / 10 * 10M;
                        if (decCut.CompareTo(5M) >= 0)
                        {
                            decDsc = decCut - 10M;
                        }
                        else
                        {
                            decDsc = decCut;
                        }

                    }
                    else if (nCutDegree == 3)//1分
                    {
                        // Scaling by 10 before truncating keeps one decimal: 12.37 gives 123, so
                        // the base is 12.3 and the remainder 0.07, which is at least 0.05, giving
                        // -0.03 (total 12.40). The scaled value must fit in an int.
                        decCut = dNum - (decimal)(Convert.ToInt32(Math.Truncate(dNum * 10M))) / 10M;
                        if (decCut.CompareTo(0.05M) >= 0)
                        {
                            decDsc = decCut - 0.1M;
                        }
                        else
                        {
                            decDsc = decCut;
                        }

                    }
                    else if (nCutDegree == 4)//1厘
                    {
                        // Same at two decimals: 12.345 gives base 12.34 and remainder 0.005,
                        // giving -0.005.
                        decCut = dNum - (decimal)(Convert.ToInt32(Math.Truncate(dNum * 100M))) / 100M;
                        if (decCut.CompareTo(0.005M) >= 0)
                        {
                            decDsc = decCut - 0.01M;
                        }
                        else
                        {
                            decDsc = decCut;
                        }
                    }
                    else
                    {
                        decDsc = 0;
                    }
                }
                else if (nAutoCut == 2)//四舍五入
                {
                    // Mode 2 returns the rounded remainder below the unit, so a positive total
                    // only goes down: for degree 1, 12.70 yields 0.70 (total 12.00).
                    if (nCutDegree == 1)//1角
                    {
                        decDsc = Math.Round(dNum - Math.Truncate(dNum), 2);
                    }
                    else if (nCutDegree == 2)//1元
                    {
                        decDsc = Math.Round(dNum - Convert.ToInt32(Math.Truncate(dNum)) / 10 * 10M, 2);
                    }
                    else if (nCutDegree == 3)//1分
                    {
                        decDsc = Math.Round(dNum - (decimal)(Convert.ToInt32(Math.Truncate(dNum * 10M))) / 10M, 4);
                    }
                    else if (nCutDegree == 4)//1厘
                    {
                        decDsc = Math.Round(dNum - (decimal)(Convert.ToInt32(Math.Truncate(dNum * 100M))) / 100M, 4);
                    }
                    else if (nCutDegree == 5)//5角
                    {
                        // Snaps down to a half unit: a fraction of 0.70 is over 0.5, giving 0.20
                        // (total 12.50); exactly 0.5 gives 0; 12.30 keeps 0.30 (total 12.00).
                        decDsc = Math.Round(dNum - Math.Truncate(dNum), 2);
                        if (decDsc > Convert.ToDecimal(0.5))
                        {
                            decDsc -= Convert.ToDecimal(0.5);
                        }
                        else if (decDsc == Convert.ToDecimal(0.5))
                        {
                            decDsc = Convert.ToDecimal(0);
                        }
                    }
                }
                else if (nAutoCut == 3)//只收整数    
                {
                    // Mode 3 rounds up to the unit: any nonzero remainder r gives r minus one
                    // unit, so 12.30 yields -0.70 (total 13.00). Remainders are rounded before the
                    // zero test, so leftovers below that precision count as zero.
                    if (nCutDegree == 1)//1角
                    {
                        decCut = Math.Round(dNum - Math.Truncate(dNum), 2);
                        if (decCut == 0)
                        {
                            decDsc = 0;
                        }
                        else
                        {
                            decDsc = decCut - 1M;
                        }
                    }
                    else if (nCutDegree == 2)//1元
                    {
                        decCut = Math.Round(dNum - Convert.ToInt32(Math.Truncate(dNum)) / 10 * 10M, 2);
                        if (decCut == 0)
                        {
                            decDsc = 0;
                        }
                        else
                        {
                            decDsc = decCut - 10;
                        }
                    }
                    else if (nCutDegree == 3)//1分
                    {
                        decCut = Math.Round(dNum - (decimal)(Convert.ToInt32(Math.Truncate(dNum * 10M))) / 10M, 2);
                        if (decCut == 0)
                        {
                            decDsc = 0;
                        }
                        else
                        {
                            decDsc = decCut - 0.1M;
                        }
                    }
                    else if (nCutDegree == 4)//1厘
                    {
                        decCut = Math.Round(dNum - (decimal)(Convert.ToInt32(Math.Truncate(dNum * 100M))) / 100M, 3);
                        if (decCut == 0)
                        {
                            decDsc = 0;
                        }
                        else
                        {
                            decDsc = decCut - 0.01M;
                        }
                    }
                    else if (nCutDegree == 5)//收5角
                    {
                        // Snaps up to a half unit: 12.70 yields 0.70 - 0.5 - 0.5 = -0.30 (total
                        // 13.00); 12.30 yields -0.20 (total 12.50); fractions of exactly 0 or 0.5
                        // give 0.
                        decDsc = Math.Round(dNum - Math.Truncate(dNum), 2);
                        if (decDsc > Convert.ToDecimal(0.5))
                        {
                            decDsc = decDsc - Convert.ToDecimal(0.5) - 0.5M;
                        }
                        else if (decDsc == Convert.ToDecimal(0.5) || decDsc == Convert.ToDecimal(0)) 
                        {
                            decDsc = Convert.ToDecimal(0);
                        }
                        else
                        {
                            decDsc -= 0.5M;
                        }
                    }
                    else
                    {
                        decDsc = 0;
                    }
                }
                else
                {
                    decDsc = 0;
                }
            }
            // Refund trades get the opposite sign; this check also runs when the threshold skipped
            // the calculation, where it negates 0.
            if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
            {
                return -decDsc;
            }

            return decDsc;
        }
        
    }
}
