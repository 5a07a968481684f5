/*
 * Builds and checks per-terminal sale serial numbers, and decodes weighing-scale barcodes into
 * product code, quantity, price and line total. The serial methods share one pattern: they open a
 * cashier database connection, form a prefix from the terminal's PosCode plus a two-digit-year
 * date, and take the largest matching code from local tables. CheckHaveLs and GetMaxLsNo fall back
 * to the cloud maximum from PosApi.GetMaxLsNo when nothing local matches. CheckHaveLs only reports
 * whether a serial exists today, GetMaxLsNo derives the next number, and GetCurrMaxLsNo returns
 * the raw maximum from HistLsSum. GetScaleInfo reads layout and precision settings from
 * CurrUserLogin.CurrReadAllOpt.PosOptPrm and calls GetProdInfo to look up the product before
 * filling its ref outputs.
 */
using System;
using System.Linq;
using System.Data;
using Newtonsoft.Json.Linq;

using belbebex.wpos.App.Components.PosWeb;
using log4net;
using belbebex.pos.utils;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class TradeProdBC
    {
        /// <summary>
        /// 校验是否有流水
        /// 
        /// 先查本地数据库中当前收银机当天的单号，有则认为有流水；没有则调用接口取云端最大单号，最大单号属于当天就认为有流水，接口失败或异常则认为没流水。
        /// </summary>
        /// <returns></returns>
        public static bool CheckHaveLs()
        {
            string datestr;
            try
            {
                // Each method opens its own connection and context, both disposed by the using
                // blocks, and opens the connection itself if the context hands it back closed.
                using (IDbConnection Conn = ReadAllOpt.GetConnectionNew(0))
                using (CashierDataContext dbContext = new CashierDataContext(Conn))
                {
                    if (dbContext.Connection.State == ConnectionState.Closed)
                    {
                        dbContext.Connection.Open();
                    }
                    DateTime now = System.DateTime.Now;
                    // Fourteen characters in yyyyMMddHHmmss form; Substring(2) below drops the
                    // century, leaving yyMMddHHmmss.
                    datestr = now.ToString("yyyyMMddHHmmss");
                    string PosCode = CurrUserLogin.PosCode;

                    #region LsNo
                    // Dropping the last six characters (HHmmss) leaves PosCode plus yyMMdd, so the
                    // prefix matches every code this terminal issued on the current day.
                    string beginCode = PosCode + datestr.Substring(2);
                    beginCode = beginCode.Substring(0, beginCode.Length - 6);

                    string endCode = PosCode + datestr.Substring(2) + "9999";
                    endCode = endCode.Substring(0, endCode.Length - 6);

                    string maxLs = "";
                    // With table service enabled, PosSaleOrder and PosTableOrder are searched;
                    // otherwise PosSale is searched. Both branches also search
                    // HZFAbnormalPaymentRecords, so a number held by an abnormal payment record
                    // still counts.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        // The one-element array is flattened by SelectMany and the union is
                        // materialized before Max, which compares the codes as strings; with no
                        // matches Max returns null, which the test below treats as no local
                        // serial.
                        maxLs = new[] 
                        { 
                            (from o in dbContext.PosSaleOrder 
                                where o.salecode.StartsWith(beginCode) select o.salecode).Union
                            (from h in dbContext.HZFAbnormalPaymentRecords
                                where h.saleCode.StartsWith(beginCode)
                                select h.saleCode).Union
                            (from order in dbContext.PosTableOrder
                                where order.orderCode.StartsWith(beginCode)
                                select order.orderCode)
                        }.SelectMany(t => t).ToList().Max();
                    }
                    else
                    {
                        maxLs = new[]
                        { 
                          (from o in dbContext.PosSale
                                where o.salecode.StartsWith(beginCode)
                                select o.salecode).Union
                            (from h in dbContext.HZFAbnormalPaymentRecords
                                where h.saleCode.StartsWith(beginCode)
                                select h.saleCode)
                        }.SelectMany(t => t).ToList().Max();
                    }
                    #endregion LsNo

                    if (!String.IsNullOrEmpty(maxLs))
                    {
                        return true; //获取到最大单号则认为本地有流水
                    }
                    else //从云端获取流水
                    {
                        // The reply is parsed as JSON with a boolean isSuccess and the maximum
                        // number as a string in data; a missing field or malformed reply throws
                        // and ends in the catch below, which returns false.
                        JObject tResult = JsonUtil.JsonToJObject(PosApi.GetMaxLsNo());

                        if ((bool)tResult["isSuccess"])
                        {
                            string maxLsNo = (string)tResult["data"];

                            // Characters 3 to 8 of the cloud number are compared with yyMMdd,
                            // which assumes a three-character PosCode at the front; a number from
                            // another day means no serial today, and a number shorter than nine
                            // characters throws into the catch.
                            if (maxLsNo != null && maxLsNo != "" && maxLsNo.Substring(3, 6).Equals(datestr.Substring(2, 6)))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            //调用接口获取当前单号失败，则认为没有流水
                            return false; 
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Database, network and parsing failures alike are logged and reported as no
                // serial.
                _log.Error("CheckHaveLs 执行异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 学生卡脱机使用版本
        /// </summary>
        /// <returns></returns>
        public static string GetMaxLsNo(string CurrDate)
        {
            // The result is PosCode, then CurrDate from its third character, then a four-digit
            // counter. The counter comes, in order of preference, from the local maximum for the
            // prefix, the cloud maximum when it carries the same yyMMdd, or a starting value
            // chosen by OrderNumberRule.
            string datestr;
            try
            {
                using (IDbConnection Conn = ReadAllOpt.GetConnectionNew(0))
                using (CashierDataContext dbContext = new CashierDataContext(Conn))
                {
                    if (dbContext.Connection.State == ConnectionState.Closed)
                    {
                        dbContext.Connection.Open();
                    }
                    datestr = CurrDate;
                    string PosCode = CurrUserLogin.PosCode;

                    // As in CheckHaveLs, the prefix is PosCode plus CurrDate from its third
                    // character, minus its last six characters; for a yyyyMMddHHmmss value that is
                    // PosCode plus yyMMdd.
                    string beginCode = PosCode + datestr.Substring(2);
                    beginCode = beginCode.Substring(0, beginCode.Length - 6);

                    string endCode = PosCode + datestr.Substring(2) + "9999";
                    endCode = endCode.Substring(0, endCode.Length - 6);

                    string maxLs = "";
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        maxLs = new[] 
                        { 
                            (from o in dbContext.PosSaleOrder 
                                where o.salecode.StartsWith(beginCode) select o.salecode).Union
                            (from h in dbContext.HZFAbnormalPaymentRecords
                                where h.saleCode.StartsWith(beginCode)
                                select h.saleCode).Union
                            (from order in dbContext.PosTableOrder
                                where order.orderCode.StartsWith(beginCode)
                                select order.orderCode)
                        }.SelectMany(t => t).ToList().Max();
                    }
                    else
                    {
                        maxLs = new[]
                        { 
                          (from o in dbContext.PosSale
                                where o.salecode.StartsWith(beginCode)
                                select o.salecode).Union
                            (from h in dbContext.HZFAbnormalPaymentRecords
                                where h.saleCode.StartsWith(beginCode)
                                select h.saleCode)
                        }.SelectMany(t => t).ToList().Max();
                    }

                    if (maxLs != null && maxLs != "")
                    {
                        string MaxRow = "0001";
                        try
                        {
                            // The step is 1, or a random 1 to 5 under OrderNumberRule 2 (the upper
                            // bound of Random.Next is exclusive), so consecutive numbers need not
                            // be sequential.
                            int addNum = 1;

                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule == 2)
                                addNum = new Random().Next(1, 6);

                            // The last four characters of the maximum are parsed and stepped: a
                            // maximum ending in 0042 with step 1 gives 43, which StrByRightFormat
                            // brings to four characters with "0"; a non-numeric tail is logged and
                            // the counter restarts at 0001.
                            MaxRow = PosPub.StrByRightFormat(Convert.ToString(Convert.ToInt32(maxLs.Substring(maxLs.Length - 4)) + addNum), 4, "0");
                        }
                        catch (Exception ex)
                        {
                            _log.Error("GetMaxLsNo", ex);
                            MaxRow = "0001";
                        }
                        return PosCode + datestr.Substring(2) + MaxRow;
                    }
                    else
                    {
                        JObject tResult = JsonUtil.JsonToJObject(PosApi.GetMaxLsNo());

                        if ((bool)tResult["isSuccess"])
                        {
                            string maxLsNo = (string)tResult["data"];

                            // A cloud number with the same yyMMdd is continued from its last four
                            // characters, just as a local maximum is.
                            if (maxLsNo != null && maxLsNo != "" && maxLsNo.Substring(3, 6).Equals(CurrDate.Substring(2, 6)))
                            {
                                string MaxRow = "0001";
                                try
                                {
                                    int addNum = 1;

                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule == 2)
                                        addNum = new Random().Next(1, 6);

                                    MaxRow = PosPub.StrByRightFormat(Convert.ToString(Convert.ToInt32(maxLsNo.Substring(maxLsNo.Length - 4)) + addNum), 4, "0");
                                }
                                catch (Exception ex)
                                {
                                    _log.Error("GetMaxLsNo", ex);
                                    MaxRow = "0001";
                                }
                                return PosCode + datestr.Substring(2) + MaxRow;
                            }
                            else
                            {
                                //20140818 防止出现重复单号 
                                string MaxRow = "0001";
                                // With no usable maximum, rule 0 starts from FirstOrderNumber, and
                                // rules 1 and 2 start from a random 0 to 99 padded to four digits
                                // (7 becomes 0007); any other rule starts at 0001. A non-numeric
                                // FirstOrderNumber throws to the outer catch.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule == 0)
                                {
                                    MaxRow = Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.FirstOrderNumber).ToString().PadLeft(4, '0');
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule == 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule == 2)
                                {
                                    MaxRow = new Random().Next(100).ToString().PadLeft(4, '0');
                                }
                                return PosCode + datestr.Substring(2) + MaxRow;
                            }
                        }
                        else
                        {
                            //调用接口获取当前单号失败，则不去取云端最大LsNo，流水号从1开始
                            string MaxRow = "0001";
                            // A failed cloud call uses the same starting rules as a cloud number
                            // from another day.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule == 0)
                            {
                                MaxRow = Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.FirstOrderNumber).ToString().PadLeft(4, '0');
                            }
                            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule == 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule == 2)
                            {
                                MaxRow = new Random().Next(100).ToString().PadLeft(4, '0');
                            }
                            return PosCode + datestr.Substring(2) + MaxRow;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("GetMaxLsNo", e);
                // Any exception yields counter 0001 for CurrDate, built without the database.
                return CurrUserLogin.PosCode + CurrDate.Substring(2) + "0001";
            }
        }

        /// <summary>
        /// 获取历史流水汇总中当前收银机在该日期的最大流水号，
        /// 没有记录或出错时返回空字符串
        /// </summary>
        /// <returns></returns>
        public static string GetCurrMaxLsNo(string CurrDate)
        {
            // Unlike GetMaxLsNo, this searches only HistLsSum, uses no cloud fallback, and returns
            // the maximum as found, without incrementing it.
            try
            {
                using (IDbConnection Conn = ReadAllOpt.GetConnectionNew(0))
                using (CashierDataContext dbContext = new CashierDataContext(Conn))
                {
                    if (dbContext.Connection.State == ConnectionState.Closed)
                    {
                        dbContext.Connection.Open();
                    }
                    string datestr = CurrDate;
                    string PosCode = CurrUserLogin.PosCode;

                    string beginCode = PosCode + datestr.Substring(2);
                    beginCode = beginCode.Substring(0, beginCode.Length - 6);

                    string endCode = PosCode + datestr.Substring(2) + "9999";
                    endCode = endCode.Substring(0, endCode.Length - 6);

                    
                        // The prefix is the same PosCode-plus-date prefix built as in GetMaxLsNo;
                        // a null or empty maximum (no matching rows) gives the empty string, the
                        // same as an error.
                        string maxLs = (from o in dbContext.HistLsSum
                                        where o.LsNo.StartsWith(beginCode)
                                        select o.LsNo).Max();
                        if (maxLs != null && maxLs != "")
                        {
                            return maxLs;
                        }
                        else
                        {
                            return "";
                        }
                   
              }
            }
            catch (Exception e)
            {
                _log.Error("GetCurrMaxLsNo出错", e);
                return "";
            }
        }

        #region 电子称处理
        /// <summary>
        /// Decodes a 13- or 18-character scale code whose PLU selects the product through
        /// GetProdInfo; the remaining fields give the weight, the count or the total. It returns
        /// false only when GetProdInfo fails. Every decoded code sets rProdCode to the PLU and
        /// TiWeight to true, so callers can tell a decoded scale code from a code that merely
        /// returned true.
        /// </summary>
        public bool GetScaleInfo(string ACode, ref string rProdCode, ref string IsBarWeight, ref decimal SubTotal, ref decimal price, ref decimal amount, ref string msg, ref bool TiWeight)
        {
            string opt;
            decimal tmpdec;
            int mBarPluLength, mBarStartPoint;

            string rBuyType = "0";
            string rWeightType = "0";
            IsBarWeight = "0";
            #region 电子称处理
            int mOldPoint = -999;
            string rAutoType = "";
            price = 0;
            // Only codes whose first two characters are in LstCustomIdentifier are decoded; the
            // length selects both the precision settings and the field layout.
            if ((ACode.Length == 13 || ACode.Length == 18) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstCustomIdentifier.Contains(ACode.Substring(0, 2)))
            {
                #region 定义计价单位精度
                decimal mTotal;

                // Total precision scales the money field: "0" means whole units, "1" tenths,
                // anything else hundredths, so the digits 01250 under the default give 12.50.
                switch ((ACode.Length == 13 ? CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13TotalPrecision : CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18TotalPrecision))
                {
                    case "0":
                        //整数
                        mTotal = 1;
                        break;
                    case "1":
                        //小数点后1位
                        mTotal = new decimal(0.1);
                        break;
                    default:
                        //小数点后2位
                        mTotal = new decimal(0.01);
                        break;
                }
                #endregion 定义计价单位精度

                #region 定义重量精度
                // Weight precision scales the weight field: "0" means whole units, "1" tenths, "2"
                // hundredths, anything else thousandths, so 01250 under the default gives 1.250.
                decimal mWeight;
                //整数1千克

                switch ((ACode.Length == 13 ? CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13WeightPrecision : CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18WeightPrecision))
                {
                    case "0":
                        mWeight = 1;
                        break;
                    case "1":
                        //小数点后1位
                        mWeight = new decimal(0.1);
                        break;
                    case "2":
                        //小数点后2位
                        mWeight = new decimal(0.01);
                        break;
                    default:
                        //小数后3位
                        mWeight = new decimal(0.001);
                        break;
                }
                #endregion 定义重量精度

                mBarStartPoint = 2;
                mBarPluLength = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePluLength;
                
                // The PLU follows the two identifier characters; converting through int strips
                // leading zeros, so "00123" becomes "123", and a non-numeric PLU throws out of
                // this method because no catch surrounds it.
                opt = ACode.Substring(mBarStartPoint, mBarPluLength);
                int _try = Convert.ToInt32(opt);
                opt = _try.ToString();

                bool bThreeSection;

                if (ACode.Length == 13)
                {
                    //电子称处理
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                    {
                        bThreeSection = false;
                        if (!this.GetProdInfo(opt, rProdCode, ref mOldPoint, ref price, ref rBuyType, ref msg, ref rWeightType, ref rAutoType, ref bThreeSection))
                        {
                            return false;
                        }
                        else
                        {
                            //条码中的未计价长度
                            amount = Convert.ToDecimal(ACode.Substring(mBarStartPoint + mBarPluLength, 12 - mBarStartPoint - mBarPluLength));
                            // The digits after the PLU, up to but not including the final
                            // character, are the weight: with a 5-digit PLU they are positions 7
                            // to 11, so "01250" at thousandths gives 1.25, which is then converted
                            // by the unit type GetProdInfo returned.
                            amount = amount * mWeight;

                            amount = UnitConverWeightAndPrice.UnitConverWeight(rAutoType, amount);
                            try
                            {
                                // For a 13-character weight code the line total always comes from
                                // the product price times the converted weight; an overflow gives
                                // 0.
                                SubTotal = amount * price;
                            }
                            catch
                            {
                                SubTotal = 0;
                            }

                            if (price.CompareTo(new decimal(0.00)) == 0)
                            {
                                price = SubTotal;
                            }

                            if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0) || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && bThreeSection))
                            {
                                IsBarWeight = "0";
                            }
                            else
                            {
                                IsBarWeight = "1";
                            }
                            rProdCode = opt;
                            TiWeight = true;
                            return true;
                         }
                        }
                    else
                    {
                        //金额码
                        try
                        {
                            // In an amount code the same field holds the total, scaled by total
                            // precision, so 01250 at hundredths gives 12.50; unreadable digits
                            // give 0.
                            SubTotal = (Convert.ToDecimal(ACode.Substring(mBarStartPoint + mBarPluLength, 12 - mBarStartPoint - mBarPluLength)) * mTotal);
                        }
                        catch
                        {
                            SubTotal = 0;
                        }
                       
                        bThreeSection = false;
                        if (!this.GetProdInfo(opt, rProdCode, ref mOldPoint, ref price, ref rBuyType, ref msg, ref rWeightType, ref rAutoType, ref bThreeSection))
                        {
                            return false;
                        }
                        else
                        {
                            //避免0除异常
                            if (price.CompareTo(new decimal(0.00)) == 0)
                            {
                                price = SubTotal;
                                WindowsControl.ShowTextWindows("金额码商品档案价格为0，无法计算数量，使用默认数量1！");
                            }
                            // The quantity is the total divided by the unit price, rounded to
                            // three places away from zero, so 12.50 at a price of 3.00 gives
                            // 4.167; a zero product price was replaced by the total above, which
                            // makes the quantity 1.
                            amount = Math.Round(SubTotal / price, 3, MidpointRounding.AwayFromZero);
                            if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0) || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && bThreeSection))
                            {
                                IsBarWeight = "0";
                            }
                            else
                            {
                                IsBarWeight = "1";
                            }
                            rProdCode = opt;
                            TiWeight = true;
                            return true;
                        }
                    }
                }
                else
                {
                    //长度为18，条形码模式
                    mBarPluLength = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePluLength;
                    int mWeightLength = CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightLen;

                    // An 18-character code holds two identifier characters, the PLU and two
                    // fields, and its final character is not read. Mode 1 puts the total first and
                    // the WeightLen-digit weight second; any other mode reverses them. With a
                    // 5-digit PLU and WeightLen 5, mode 1 reads the total from 7 to 11 and the
                    // weight from 12 to 16, and the other mode swaps them. An unreadable field
                    // becomes 0.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleBarMode == 1)
                    {
                        try
                        {

                            tmpdec = Convert.ToDecimal(ACode.Substring(mBarStartPoint + mBarPluLength, 17 - mBarStartPoint - mBarPluLength - mWeightLength));
                        }
                        catch
                        {
                            tmpdec = 0;
                        }
                        SubTotal = tmpdec * mTotal;
                        try
                        {
                            tmpdec = Convert.ToDecimal(ACode.Substring(18 - mWeightLength - 1, mWeightLength));
                        }
                        catch
                        {
                            tmpdec = 0;
                        }
                    }
                    else
                    {
                        try
                        {
                            int len = mBarPluLength + mWeightLength;
                            tmpdec = Convert.ToDecimal(ACode.Substring(mBarStartPoint + len, 17 - mBarStartPoint - len));
                        }
                        catch
                        {
                            tmpdec = 0;
                        }
                        SubTotal = tmpdec * mTotal;
                        try
                        {
                            tmpdec = Convert.ToDecimal(ACode.Substring(mBarStartPoint + mBarPluLength, mWeightLength));
                        }
                        catch
                        {
                            tmpdec = 0;
                        }
                    }

                    bThreeSection = false;
                    if (!this.GetProdInfo(opt, rProdCode, ref mOldPoint, ref price, ref rBuyType, ref msg, ref rWeightType, ref rAutoType, ref bThreeSection))
                    {
                        return false;
                    }
                    else
                    {
                        // Under weight type "2" the field is taken unscaled as a count; any other
                        // type applies weight precision.
                        if (rWeightType != "2")
                        {
                            amount = tmpdec * mWeight;
                        }
                        else
                        {
                            //条码中显示的是数量即某码*件
                            amount = tmpdec;
                        }


                        // In this branch the barcode total is kept and the unit price is derived
                        // from it; in the other branch the total is recomputed from the product
                        // price, and the barcode total is replaced.
                        if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0) || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && bThreeSection))
                        {
                            if (rBuyType != "1")
                            {
                                // For a buy type other than "1", an amount below 1 is divided back
                                // by the precision, which restores the raw field value: 00005 at
                                // thousandths is 0.005, and it becomes 5 again.
                                if (amount.CompareTo(new decimal(1.00)) < 0)
                                {
                                    amount = amount / mWeight;
                                }
                            }

                            amount = UnitConverWeightAndPrice.UnitConverWeight(rAutoType, amount);

                            // A barcode total of 12.50 over an amount of 5 gives a price of 2.50.
                            price = SubTotal / amount;

                            IsBarWeight = "0";
                        }
                        else
                        {
                            amount = UnitConverWeightAndPrice.UnitConverWeight(rAutoType, amount);
                            SubTotal = price * amount;
                            IsBarWeight = "1";
                        }
                        rProdCode = opt;
                        TiWeight = true;

                        return true;
                    }
                }
            }
            #endregion
            // Codes that are not scale codes reach this point with price 0 and IsBarWeight "0",
            // and every other output is left as the caller passed it.
            return true;
        }
        #endregion
    }
}
