/*
 * Shift-handover and order-event printing for the local print API. Each public method builds a
 * fresh PrintFormatController from the print kind, paper type, bottom blank lines, printer object
 * and the shared _leftMargin field, then hands its data to the controller method of the same name.
 * The handover path loads sale detail lines for a time window, sorts them with SortUserByName and
 * passes them, with the window and cashier name, to the controller. GetPosSales and GetPosSales2
 * fill ref parameters from the cashier database with sales, sale details, card logout history and
 * the cashier work record for a time window. GetPosSales also accepts an explicit window or work
 * id, and sums filtered VipTradeHistory amounts per payment name into two caller-supplied
 * hashtables. Both query methods log and rethrow any database error raised inside their try block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.pos.context;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /**
    * 本地打印接口
    * @See LocalPrint
   **/
    partial class LocalPrintApi
    {
        /// <summary>
        /// 交班时打印所选时间段的销售金额
        /// </summary>
        /// <param name="printKind"></param>
        /// <param name="paperType"></param>
        /// <param name="bottomBlankNum"></param>
        /// <param name="print"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        public void TransferDetailPrint(PrintKind printKind, int paperType, int bottomBlankNum, object print, string startdate = "", string enddate = "", string cashiername = "")
        {
            // The controller is created per call with PrintType.TransferPrint, so no layout state
            // carries over between handover prints; _leftMargin is the only value taken from this
            // instance.
            PrintFormatController printFormatController = new PrintFormatController(PrintType.TransferPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);

            //快餐交班提示
             _log.Debug("交班6,当前时间为：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // GetPosSaleDetail fills the list from the same time window rules; sorting by
            // SortUserByName puts the larger amounts first before the lines are formatted.
            List<PosSaleDetail> PosDetails = GetPosSaleDetail(startdate, enddate);
             // The numbered debug lines time each step of the handover print; the gap between the
             // 7 and 8 entries is the in-place sort.
             _log.Debug("交班7,当前时间为：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            PosDetails.Sort(SortUserByName);
             _log.Debug("交班8,当前时间为：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // startdate and enddate are passed through unchanged, so empty strings reach the
            // controller when the caller used the defaults; cashiername likewise defaults to an
            // empty string.
            printFormatController.TransferDetailPrint(PosDetails, startdate, enddate, cashiername);
             _log.Debug("交班9,当前时间为：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// 交班明细排序：空行在前，其余按金额从大到小
        /// </summary>
        private int SortUserByName(PosSaleDetail a, PosSaleDetail b)
        {
            // Returning 1 when only b is null orders the null entry before the non-null one, and
            // -1 when only a is null does the same, so null entries gather at the head of the
            // list.
            if (a == null && b == null)
            {
                return 0;
            }
            else if (a != null && b == null)
            {
                return 1;
            }
            else if (a == null)
            {
                return -1;
            }
            else
            {
                // Negating CompareTo gives descending order: for totals 5 and 12, 5.CompareTo(12)
                // is -1, times -1 is 1, so 12 sorts ahead of 5; equal totals give 0, and List.Sort
                // does not keep their original relative order.
                return a.totalamount.CompareTo(b.totalamount) * -1;
            }
        }

        /// <summary>
        /// 堂吃,外卖打印
        /// </summary>
        /// <param name="posOrder"></param>
        /// <param name="posOrderDetails"></param>
        /// <param name="printKind"></param>
        /// <param name="paperType"></param>
        /// <param name="bottomBlankNum"></param>
        /// <param name="print"></param>
        /// <param name="isReprint"></param>
        public void OrderPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, PrintKind printKind, int paperType, int bottomBlankNum, object print, BillPrintS billPrints, List<PosSaleGoodsSpec> posSaleGoodsSpecs,int Distribution = 0, bool isReprint = false)
        {     
            // Each order print gets its own controller typed OrderPrint; Distribution defaults to
            // 0 and isReprint to false, and both go to the controller unchanged along with the
            // bill settings and goods specs.
            PrintFormatController printFormatController = new PrintFormatController(PrintType.OrderPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            printFormatController.OrderPrint(posOrder, posOrderDetails, billPrints, posSaleGoodsSpecs, Distribution, isReprint);
        }

        /// <summary>
        /// ///剩余物品回收凭条的打印
        /// </summary>
        /// <param name="printKind"></param>
        /// <param name="paperType"></param>
        /// <param name="bottomBlankNum"></param>
        /// <param name="print"></param>
        /// <param name="orderNo"></param>
        /// <param name="mRetailProdInfo"></param>
        public void PrintRemainProd(string orderNo, PrintKind printKind, int paperType, int bottomBlankNum, object print, string remark, List<RetailProdInfo> mRetailProdInfo)
        {
            PrintFormatController printFormatController = new PrintFormatController(PrintType.RemainProdPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            // The remark and product list are not checked here, so null or empty values reach the
            // controller as they are; the trailing true is passed as given.
            printFormatController.PrintRemainProd(orderNo, remark, mRetailProdInfo, true);
        }

        /// <summary>
        /// 订单取消打印
        /// </summary>
        /// <param name="strmode"></param>
        /// <param name="xuhao"></param>
        /// <param name="orderno"></param>
        /// <param name="orderTime"></param>
        /// <param name="printKind"></param>
        /// <param name="paperType"></param>
        /// <param name="bottomBlankNum"></param>
        /// <param name="print"></param>
        public void PrintOrderCancel(string strmode, string xuhao, string orderno, string orderTime, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            // Cancel, memo change, booking time change, preparation alert and low-total alert all
            // use PrintType.BillPrint and pass true as the last argument, differing only in which
            // controller method receives the strings.
            PrintFormatController printFormatController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            printFormatController.PrintOrderCancel(strmode, xuhao, orderno, orderTime, true);
        }

        /// <summary>
        /// 订单备注修改打印
        /// </summary>
        /// <param name="strmode"></param>
        /// <param name="xuhao"></param>
        /// <param name="orderno"></param>
        /// <param name="orderTime"></param>
        /// <param name="newMemo"></param>
        /// <param name="oldMemo"></param>
        /// <param name="printKind"></param>
        /// <param name="paperType"></param>
        /// <param name="bottomBlankNum"></param>
        /// <param name="print"></param>
        public void PrintOrderChangeMemo(string strmode, string xuhao, string orderno, string orderTime, string newMemo, string oldMemo, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            PrintFormatController printFormatController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            // The memos are forwarded as newMemo then oldMemo after orderTime, matching the order
            // of this method's own parameters.
            printFormatController.PrintOrderChangeMemo(strmode, xuhao, orderno, orderTime, newMemo, oldMemo, true);
        }

        /// <summary>
        /// 预订单修改取餐时间打印
        /// </summary>
        /// <param name="strmode"></param>
        /// <param name="xuhao"></param>
        /// <param name="orderno"></param>
        /// <param name="newtime"></param>
        /// <param name="oldtime"></param>
        /// <param name="printKind"></param>
        /// <param name="paperType"></param>
        /// <param name="bottomBlankNum"></param>
        /// <param name="print"></param>
        public void PrintOrderChangeBookingTime(string strmode, string xuhao, string orderno, string newtime, string oldtime, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            PrintFormatController printFormatController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            // Unlike the cancel and memo prints, this call carries no orderTime; newtime is passed
            // before oldtime.
            printFormatController.PrintOrderChangeBookingTime(strmode, xuhao, orderno, newtime, oldtime, true);
        }

        /// <summary>
        /// 餐包提前制作提醒打印
        /// </summary>
        /// <param name="strmode"></param>
        /// <param name="xuhao"></param>
        /// <param name="orderno"></param>
        /// <param name="printKind"></param>
        /// <param name="paperType"></param>
        /// <param name="bottomBlankNum"></param>
        /// <param name="print"></param>
        public void PrintFoodPreparationAlert(string strmode, string xuhao, string orderno, string alerttime, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            PrintFormatController printFormatController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            // alerttime is forwarded as a string without parsing, so whatever format the caller
            // supplies reaches the controller.
            printFormatController.PrintFoodPreparationAlert(strmode, xuhao, orderno, alerttime, true);
        }

        /// <summary>
        /// 预订单金额较低提醒打印
        /// </summary>
        /// <param name="strmode"></param>
        /// <param name="xuhao"></param>
        /// <param name="orderno"></param>
        /// <param name="printKind"></param>
        /// <param name="paperType"></param>
        /// <param name="bottomBlankNum"></param>
        /// <param name="print"></param>
        public void PrintLowTotalAlert(string strmode, string xuhao, string orderno, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            PrintFormatController printFormatController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            // Only strmode, xuhao and orderno are sent; no time value is part of this alert.
            printFormatController.PrintLowTotalAlert(strmode, xuhao, orderno, true);
        }

        /// <summary>
        /// 交班打印方式（重构后）
        /// </summary>
        /// <param name="posSales"></param>
        /// <param name="posSaleDetails"></param>
        /// <param name="cardList"></param>
        /// <param name="cashierinfo"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        private void GetPosSales(ref List<PosSale> posSales, ref List<PosSaleDetail> posaSaleDetails, ref List<LogoutCardHistory> cardList, ref PosCashierWork cashierinfo, ref Hashtable storeDetailInfos, ref Hashtable storeDetailCode, string startdate = "", string enddate = "", int currCashierWorkid = -1)
        {
            // The default window runs from the current user's login time to one minute past now,
            // so records written just before the call still fall inside the inclusive upper bound.
            DateTime starTime = ServiceLocator.CurrentUser.LoginTime;
             _log.Debug("登录时间为："+starTime);
            DateTime endTime = System.DateTime.Now.AddMinutes(1);
             _log.Debug("交班时间为："+endTime);

            // Both strings must be non-empty to replace the default; if only one is given, both
            // are ignored and the login-to-now window is used.
            if (!string.IsNullOrEmpty(startdate) && !string.IsNullOrEmpty(enddate))
            {
                // Convert.ToDateTime throws FormatException for an unparseable string; these lines
                // sit before the try, so such an error leaves the method without the error log and
                // with all ref outputs unchanged.
                starTime = Convert.ToDateTime(startdate);
                endTime = Convert.ToDateTime(enddate);
            }

            // Any failure is logged and rethrown; the ref outputs may be partly filled: for
            // example posSales set but cardList left as it came in. The exception tells callers
            // that the data is incomplete.
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierDataContext = new CashierDataContext(conn))
                    {
                        // The connection is opened only when it is closed, so a connection that
                        // comes back already open is used as is.
                        if (cashierDataContext.Connection.State == ConnectionState.Closed)
                        {
                            cashierDataContext.Connection.Open();
                        }

                        //posSales
                        var result3 = from p in cashierDataContext.PosSale
                                      where p.createat >= starTime && p.createat <= endTime
                                      select p;
                        // posSales is replaced with a new list; both bounds are inclusive, so a
                        // record stamped exactly at starTime or endTime is included.
                        posSales = result3.ToList();

                         _log.Debug("交班,foreach开始时间为："+System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        //posSaleDetails
                        var result4 = from p in cashierDataContext.PosSaleDetail
                                      where p.createat >= starTime && p.createat <= endTime && !p.isUnPayRefund
                                      select p;
                         // The count, the count grouped by saleid and the summed totalamount each
                         // evaluate result4 separately; the Sum pulls the rows into memory through
                         // AsEnumerable before adding them.
                         _log.Debug("[交班]从数据库中获取到的detail数量为" + result4.Count());
                         _log.Debug("[交班]从数据库中获取到的detail中saleid分组后的数量为" + result4.GroupBy(x => x.saleid).Count());
                         _log.Debug("[交班]从数据库中获取到的detail中的totalamount为" + result4.AsEnumerable().Sum(x => x.totalamount));
                        // AddRange appends to the list the caller passed, so that list must not be
                        // null and its earlier entries stay; rows flagged isUnPayRefund are
                        // already excluded by the query.
                        posaSaleDetails.AddRange(result4.ToList());
                         _log.Debug("交班,foreach结束时间为："+System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        //cardList
                        var result5 = from p in cashierDataContext.LogoutCardHistory
                                      where p.createat >= starTime && p.createat <= endTime
                                      select p;
                        cardList = result5.ToList();
                        //cashierinfo
                        string logname = ServiceLocator.CurrentUser.LoginName;
                        IQueryable<PosCashierWork> result6;
                        // A positive currCashierWorkid selects the work record by id; zero or the
                        // default -1 falls back to matching the login name and the exact login
                        // time.
                        if (currCashierWorkid > 0)
                        {
                            result6 = cashierDataContext.PosCashierWork.Where(cw => cw.id == currCashierWorkid);
                        }
                        else
                        {
                            DateTime time = ServiceLocator.CurrentUser.LoginTime;
                            result6 = cashierDataContext.PosCashierWork.Where(cw => cw.empcode == logname && cw.loginat == time);
                        }
                        // FirstOrDefault assigns null when no record matches, overwriting whatever
                        // cashierinfo held on entry.
                        if (result6 != null)
                        { cashierinfo = result6.ToList().FirstOrDefault(); }

                        // Unlike the queries above, this one uses strict bounds, so trades stamped
                        // exactly at starTime or endTime are left out; only tradetype 3 rows are
                        // read, and only storetype "1" rows are summed below.
                        var vipShanxinAccounts = cashierDataContext.VipTradeHistory.Where(vp => vp.createat > starTime && vp.createat < endTime && vp.tradetype == 3).ToList();
                        if (vipShanxinAccounts != null && vipShanxinAccounts.Count > 0)
                        {
                            foreach (var item in vipShanxinAccounts)
                            {
                                if (item.storetype == "1")
                                {
                                    string keystr = "";
                                    // The payment name from CurrReadAllOpt.PayInfoList becomes the
                                    // key; codes with no match are pooled under "其它", and
                                    // different codes that share a name also share one entry.
                                    var posPayment = CurrReadAllOpt.PayInfoList.FirstOrDefault(v => v.paymentcode == item.paywaycode);
                                    if (posPayment != null)
                                    {
                                        keystr = posPayment.paymentname;
                                    }
                                    else
                                    {
                                        keystr = "其它";
                                    }
                                    // Amounts accumulate onto any value already in
                                    // storeDetailInfos: two trades under the same payment name for
                                    // 10 and 15 leave 25 there, while storeDetailCode keeps the
                                    // paywaycode of the last trade seen.
                                    if (storeDetailInfos.ContainsKey(keystr))
                                    {
                                        storeDetailInfos[keystr] = Convert.ToDecimal(storeDetailInfos[keystr]) + item.payamount;
                                        storeDetailCode[keystr] = item.paywaycode;
                                    }
                                    else
                                    {
                                        // A name seen for the first time is added to both tables
                                        // with the trade's amount and code; both hashtables must
                                        // be non-null on entry.
                                        storeDetailInfos.Add(keystr, item.payamount);
                                        storeDetailCode.Add(keystr, item.paywaycode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetPosSales 发生错误", ex);
                // A bare throw keeps the original stack trace for the caller after the error is
                // logged.
                throw;
            }
        }

        /// <summary>
        /// 交班打印方式（老打印方式）
        /// </summary>
        /// <param name="posSales"></param>
        /// <param name="posSaleDetails"></param>
        /// <param name="cardList"></param>
        /// <param name="cashierinfo"></param>
        private void GetPosSales2(ref List<PosSale> posSales, ref List<PosSaleDetail> posSaleDetails, ref List<LogoutCardHistory> cardList, ref PosCashierWork cashierinfo)
        {
            // The window is always login time to one minute past now; unlike GetPosSales, there is
            // no date or work-id override.
            DateTime starTime = ServiceLocator.CurrentUser.LoginTime;
            DateTime endTime = System.DateTime.Now.AddMinutes(1);
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierDataContext = new CashierDataContext(conn))
                    {
                        if (cashierDataContext.Connection.State == ConnectionState.Closed)
                        {
                            cashierDataContext.Connection.Open();
                        }
                        //posSales
                        var result3 = from p in cashierDataContext.PosSale
                                      where p.createat >= starTime && p.createat <= endTime
                                      select p;

                        _log.Debug("starTime：" + starTime);
                        _log.Debug("endTime：" + endTime);
                        posSales = result3.ToList();
                        //posSaleDetails
                        var result4 = from p in cashierDataContext.PosSaleDetail
                                      where p.createat >= starTime && p.createat <= endTime && !p.isUnPayRefund
                                      select p;
                        // posSaleDetails is replaced here rather than appended to, so a null list
                        // from the caller is acceptable and its prior entries are discarded.
                        posSaleDetails = result4.ToList();

                        //cardList
                        var result5 = from p in cashierDataContext.LogoutCardHistory
                                      where p.createat >= starTime && p.createat <= endTime
                                      select p;
                        // Card history uses the same inclusive window as the sales; this method
                        // fills no payment hashtables.
                        cardList = result5.ToList();
                        //cashierinfo
                        string loginName = ServiceLocator.CurrentUser.LoginName;
                        var loginTime = ServiceLocator.CurrentUser.LoginTime;
                        // The work record is found only by login name and exact login time;
                        // FirstOrDefault runs on the query directly and yields null if nothing
                        // matches.
                        var result6 = cashierDataContext.PosCashierWork.Where(cw => cw.empcode == loginName && cw.loginat == loginTime);
                        if (result6 != null)
                        { cashierinfo = result6.FirstOrDefault(); }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown; outputs assigned before the failure keep their
                // new values.
                _log.Error("GetPosSales2 执行异常", ex);
                throw;
            }
        }
    }
}
