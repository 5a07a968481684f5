/*
 * Reads sales, payments and pending-upload records from the local cashier database, and turns one
 * stored sale into the check object used for upload. Each query method opens its own connection,
 * wraps it in a CashierDataContext, opens it if still closed, and lets both using blocks dispose
 * them on exit. Errors are logged and swallowed, so callers get an empty list, a partial list,
 * null or zero rather than an exception. GetSaleCheck calls the sibling detail, promotion, spec
 * and payment readers, and reads the current login for tenant, branch, POS and cashier fields.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using DbLinq.Data.Linq;
using System.Linq;
using System.Web.UI.HtmlControls;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {


        /// <summary>
        /// Builds one row per configured payment method holding its net amount for sales created in
        /// the inclusive [start, end] window, then a grand-total row; rows whose total is zero are
        /// dropped.
        /// </summary>
        public List<ReportModel.ZhiFu> GetZhiFusByTime(DateTime start, DateTime end)
        {
            var strings = new List<ReportModel.ZhiFu>();
            try
            {
                using (IDbConnection connection = PosTrade.ReadAllOpt.GetConnectionNew())
                {

                    using (pos.model.cashierdb.CashierDataContext context = new pos.model.cashierdb.CashierDataContext(connection))
                    {
                        if (context.Connection.State == ConnectionState.Closed)
                            context.Connection.Open();


                        Table<pos.model.cashierdb.table.PosSalePayment> posPayment = context.PosSalePayment;
                        Table<pos.model.cashierdb.table.PosSale> posSale = context.PosSale;
                        var joinEntity = posPayment.Join(posSale,
                            psp => psp.possaleid,

                            ps => ps.id,
                            (psp, ps) => new { psp, ps }).Where(h => h.ps.createat >= start && h.ps.createat <= end); ;

                        // Materialised once so that the per-method sums below run in memory
                        // instead of issuing one query per payment method.
                        var salePayments = joinEntity.Select(h => new { h.psp.paymentcode, h.psp.amount, h.ps.isrefund }).ToList();
                        foreach (var payInfo in PosTrade.CurrUserLogin.CurrReadAllOpt.PayInfoList)
                        {
                            // Net amount is the non-refund sum minus the absolute refund sum, so
                            // the sign of refund rows does not matter: sales 100 and refunds -30
                            // (or +30) both give 100 - 30 = 70.
                            var money = salePayments.FindAll(g => !Convert.ToBoolean(g.isrefund) && g.paymentcode == payInfo.paymentcode).Sum(g => g.amount) - Math.Abs(salePayments.FindAll(g => Convert.ToBoolean(g.isrefund) && g.paymentcode == payInfo.paymentcode).Sum(g => g.amount));
                            var zf = new ReportModel.ZhiFu();
                            zf.name = payInfo.paymentname;
                            zf.total = money;
                            // Rows with payment code "0" are not a configured method of their own;
                            // their sale and refund sums are both added as-is to the CSH row, so a
                            // sale of 100 with a "0" row of -20 gives 80.
                            if (payInfo.paymentcode.Equals("CSH"))
                            {
                                var bmoney = salePayments.FindAll(g => !Convert.ToBoolean(g.isrefund) && g.paymentcode == "0").Sum(g => g.amount);
                                var bmoney1 = salePayments.FindAll(g => Convert.ToBoolean(g.isrefund) && g.paymentcode == "0").Sum(g => g.amount);
                                zf.total = zf.total + bmoney + bmoney1;
                            }
                            strings.Add(zf);
                        }
                        // When no configured method has code CKZF, a row under a fixed name is
                        // still added so those payments reach the report and the grand total.
                        var ckpay = PosTrade.CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(v => v.paymentcode == "CKZF").FirstOrDefault();
                        if (ckpay == null)
                        {
                            var money = salePayments.FindAll(g => !Convert.ToBoolean(g.isrefund) && g.paymentcode == "CKZF").Sum(g => g.amount) - Math.Abs(salePayments.FindAll(g => Convert.ToBoolean(g.isrefund) && g.paymentcode == "CKZF").Sum(g => g.amount));
                            var zf = new ReportModel.ZhiFu();
                            zf.name = "次卡支付";
                            zf.total = money;
                            strings.Add(zf);
                        }

                        var zongji = new ReportModel.ZhiFu();
                        zongji.name = "总计";

                        // The grand total sums every row built so far, including the CKZF row,
                        // before any zero rows are removed.
                        foreach (var g in strings)
                        {
                            zongji.total += g.total;
                        }
                        strings.Add(zongji);

                        // The zero filter also applies to the grand-total row, so an empty window
                        // returns an empty list.
                        return strings.Where(g => g.total != 0).ToList();
                    }
                }

            }
            catch (Exception ex)
            {

                _log.Error("GetZhiFusByTime 执行异常", ex);
                // Returns whatever rows were added before the failure, without a grand-total row
                // and without the zero filter.
                return strings;
            }
        }

        /// <summary>
        /// Comparison for List.Sort: a null sorts before a non-null, and two non-null items sort by
        /// total descending because the CompareTo result is negated (totals 5 and 9 give 1, so 9
        /// comes first).
        /// </summary>
        private int SortUserByName(ReportModel.ChangXiao a, ReportModel.ChangXiao b)
        {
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
                return a.total.CompareTo(b.total) * -1;
            }
        }




        /// <summary>
        /// Returns all sales newest first when startdatestr is null or empty; otherwise both
        /// strings are parsed with Convert.ToDateTime and the window is inclusive at both ends.
        /// </summary>
        public List<pos.model.cashierdb.table.PosSale> GetPosSale(string startdatestr = "", string enddatestr = "")
        {

            List<pos.model.cashierdb.table.PosSale> salelist;
            try
            {
                using (IDbConnection connection = PosTrade.ReadAllOpt.GetConnectionNew())
                {

                    using (pos.model.cashierdb.CashierDataContext context = new pos.model.cashierdb.CashierDataContext(connection))
                    {
                        if (context.Connection.State == ConnectionState.Closed)
                            context.Connection.Open();
                        // Only startdatestr picks the branch; an enddatestr that does not parse
                        // makes Convert.ToDateTime throw, which the catch turns into a null
                        // result.
                        if (string.IsNullOrEmpty(startdatestr))
                        {
                            salelist = context.PosSale.OrderByDescending(ps => ps.createat).ToList();
                        }
                        else
                        {
                            var start = Convert.ToDateTime(startdatestr);
                            var endti = Convert.ToDateTime(enddatestr);
                            salelist = context.PosSale.OrderByDescending(ps => ps.createat).Where(ps => ps.createat >= start && ps.createat <= endti).ToList();
                        }

                    }
                }

            }
            catch (Exception ex)
            {

                _log.Error("获取账单数据过程中产生错误", ex);
                // Callers must handle null here, unlike the list methods in this file, which
                // return empty lists on failure.
                salelist = null;
            }

            return salelist;


        }

        /// <summary>
        /// Runs raw SQL against Pos_Sale, unfiltered when startdatestr is null or empty, or with
        /// both strings passed as the {0} and {1} arguments of ExecuteCommand.
        /// </summary>
        public int GetPosSaleAllCount(string startdatestr = "", string enddatestr = "")
        {
            int count;
            try
            {
                using (IDbConnection connection = PosTrade.ReadAllOpt.GetConnectionNew())
                {

                    using (pos.model.cashierdb.CashierDataContext context = new pos.model.cashierdb.CashierDataContext(connection))
                    {
                        if (context.Connection.State == ConnectionState.Closed)
                            context.Connection.Open();
                        if (string.IsNullOrEmpty(startdatestr))
                        {
                            count = context.ExecuteCommand(" select count(id) from Pos_Sale ");
                        }
                        else
                        {
                            var sql = " select count(id) from Pos_Sale where create_at>={0} and create_at<={1} ";
                            count = context.ExecuteCommand(sql, startdatestr, enddatestr);
                        }

                    }
                }

            }
            catch (Exception ex)
            {

                _log.Error("获取账单数据过程中产生错误;", ex);
                // Any failure is reported as zero, so a zero result cannot tell an empty table
                // from an error.
                count = 0;
            }

            return count;


        }
        /// <summary>
        /// Selects sales whose lastsyncat is still null, meaning they have no recorded sync time.
        /// </summary>
        public List<pos.model.cashierdb.table.PosSale> GetPosSaleAllNotUp(bool isAllsale = true)
        {
            var sales = new List<pos.model.cashierdb.table.PosSale>();
            try
            {
                using (IDbConnection connection = PosTrade.ReadAllOpt.GetConnectionNew())
                {

                    using (pos.model.cashierdb.CashierDataContext context = new pos.model.cashierdb.CashierDataContext(connection))
                    {
                        if (context.Connection.State == ConnectionState.Closed)
                            context.Connection.Open();
                        // The partial mode takes at most 10 of the oldest such sales, created more
                        // than one minute ago.
                        if (!isAllsale)
                        {
                            // The cutoff is one minute before now, whatever the variable name
                            // suggests.
                            var month = DateTime.Now.AddMinutes(-1);
                            sales = context.PosSale.Where(oo => oo.lastsyncat == null && oo.createat < month).OrderBy(oo => oo.createat).Take(10).ToList();
                        }
                        else
                        {
                            sales = context.PosSale.Where(p => p.lastsyncat == null).ToList();
                        }
                        return sales;
                    }
                }

            }
            catch (Exception ex)
            {
                _log.Error("获取账单数据过程中产生错误", ex);
                return sales;

            }
        }

        /// <summary>
        /// Maps one stored sale, with its details, promotions, specs and payments, into a
        /// PosSaleCheck; any exception is logged and null is returned, so callers must check for
        /// null.
        /// </summary>
        public PosWeb.Util.PosSale.PosSaleCheck GetSaleCheck(pos.model.cashierdb.table.PosSale po)
        {
            try
            {
                PosWeb.Util.PosSale.PosSaleCheck posSaleCheck = new PosWeb.Util.PosSale.PosSaleCheck();
                posSaleCheck.guideId = Convert.ToInt32(po.guideId);
                posSaleCheck.localId = po.id;
                posSaleCheck.isRefund = po.isrefund;
                posSaleCheck.memo = po.remark;
                posSaleCheck.tenantId = PosTrade.CurrUserLogin.PosTenantId;
                posSaleCheck.branchId = PosTrade.CurrUserLogin.BranchId.ToString();
                posSaleCheck.posCode = PosTrade.CurrUserLogin.PosCode.ToString();
                posSaleCheck.posId = PosTrade.CurrUserLogin.PosId.ToString();
                posSaleCheck.saleCode = po.salecode;
                // SaleType text overrides salemode: the two fixed labels map to modes "2" and "1",
                // and any other value falls back to salemode as text.
                if (po.SaleType == "打包")
                {
                    posSaleCheck.saleMode = "2";

                }
                else if (po.SaleType == "外卖")
                {
                    posSaleCheck.saleMode = "1";
                }
                else
                {
                    posSaleCheck.saleMode = po.salemode.ToString();
                }
                // Only a positive tableid sends table data; otherwise both table id and open time
                // are sent as 0.
                if (po.tableid > 0)
                {
                    posSaleCheck.tableId = po.tableid;
                    posSaleCheck.tableOpenAt = PosWeb.PosConvert.DatetimeToTimeStamp(po.tableopenat);
                }
                else
                {
                    posSaleCheck.tableId = 0;
                    posSaleCheck.tableOpenAt = 0;
                }

                posSaleCheck.checkoutAt = PosWeb.PosConvert.DatetimeToTimeStamp(po.checkoutat);
                // The business day is sent as the same timestamp as the checkout time.
                posSaleCheck.businessDay = PosWeb.PosConvert.DatetimeToTimeStamp(po.checkoutat);
                posSaleCheck.truncAmount = po.truncamount;


                // totalAmount is rebuilt from the amount received plus discount, the absolute gift
                // amount and truncation: totalamount 80, discountamount 10, giveamount -5,
                // truncamount 0.5 gives 80 + 10 + 5 + 0.5 = 95.5. For refunds the discount is made
                // positive first.
                if (po.isrefund)
                {
                    posSaleCheck.discountAmount = Math.Abs(po.discountamount);
                    posSaleCheck.totalAmount = po.totalamount + Math.Abs(po.discountamount) + Math.Abs(po.giveamount) + po.truncamount;
                }
                else
                {
                    posSaleCheck.discountAmount = po.discountamount;
                    posSaleCheck.totalAmount = po.totalamount + po.discountamount + Math.Abs(po.giveamount) + po.truncamount;
                }
                posSaleCheck.receivedAmount = po.totalamount;
                posSaleCheck.giveAmount = po.giveamount;
                posSaleCheck.boxPrice = po.boxPrice;
                posSaleCheck.serviceFee = po.servicefee;
                // saleTaxAmount takes the service fee value, and all three attendant fields below
                // take openattendant.
                posSaleCheck.saleTaxAmount = po.servicefee;
                posSaleCheck.openAttendant = po.openattendant;
                posSaleCheck.serviceAttendant = po.openattendant;
                posSaleCheck.orderAttendant = po.openattendant.ToString();
                posSaleCheck.cashier = po.cashier;

                posSaleCheck.vipId = po.vipid;
                posSaleCheck.isFreeOfCharge = po.isfreeofcharge;


                // The original refund number is set only for refunds; for normal sales
                // saleOrderCode is left at its default.
                if (posSaleCheck.isRefund)
                {
                    posSaleCheck.saleOrderCode = po.OriginalRefundNumber;
                }

                posSaleCheck.transTerminal = po.TransTerminal ?? 1;
                posSaleCheck.payType = 1;
                posSaleCheck.username = PosTrade.CurrUserLogin.CurrentUserRight.CashierName;
                List<pos.model.cashierdb.table.PosSaleDetail> saledetail = GetPosSaleDetails(po.id);
                List<pos.model.cashierdb.table.PromotionList> promotionList = new List<pos.model.cashierdb.table.PromotionList>();
                List<PosWeb.Util.PosSale.detailList> detailList = new List<PosWeb.Util.PosSale.detailList>();
                posSaleCheck.promotionList = new List<pos.model.cashierdb.table.PromotionList>();


                if (saledetail.Count > 0)
                {

                    foreach (pos.model.cashierdb.table.PosSaleDetail saledetailmd in saledetail)
                    {
                        // A normal sale skips detail lines already marked refunded; a refund sale
                        // keeps every line and puts the refund reason in each line's memo.
                        if (!po.isrefund)
                        {
                            if (saledetailmd.isrefund == true) continue;
                        }
                        // Promotions are gathered only for lines that pass the refund filter, then
                        // added to the check in one step after the loop.
                        List<pos.model.cashierdb.table.PromotionList> promotionList1 = GetPosSaleDetailpromotionList(saledetailmd.localid);
                        promotionList.AddRange(promotionList1);
                        List<pos.model.cashierdb.table.PosSaleGoodsSpec> posSaleGoodsSpec = GetPosSaleGoodsSpec(saledetailmd);
                        // The full detail list is passed along with the current line, so the
                        // converter can see the sale's other lines.
                        var res = PosWeb.PosConvert.NewSaledetailList(saledetailmd, posSaleGoodsSpec, saledetail);
                        if (po.isrefund)
                        {
                            res.memo = po.retreatreason;
                        }
                        detailList.Add(res);


                    }
                }
                posSaleCheck.promotionList.AddRange(promotionList);

                posSaleCheck.detailList = detailList;

                List<PosWeb.Util.PosSale.payList> payList = new List<PosWeb.Util.PosSale.payList>();

                List<pos.model.cashierdb.table.PosSalePayment> salepaymeng = GetPosSalePayment(po.id);
                // -999 marks that the sale has no payment rows with code "0"; otherwise it holds
                // their summed amount.
                decimal chlAmount = new decimal(-999);
                var chlres = salepaymeng.FindAll(g => g.paymentcode == "0");
                if (chlres.FirstOrDefault() != null)
                {

                    chlAmount = chlres.Sum(p => p.amount);

                }

                if (salepaymeng.Count > 0)
                {

                    foreach (pos.model.cashierdb.table.PosSalePayment saledetailmd in salepaymeng)
                    {

                        // Rows with code "0" are never sent as payments of their own; their amount
                        // is folded into a CSH row below.
                        if (!saledetailmd.paymentcode.Equals("0"))
                        {
                            PosWeb.Util.PosSale.payList res = PosWeb.PosConvert.NewSalesAndpayList(saledetailmd);
                            if (saledetailmd.paymentcode == "CSH")
                            {
                                if (chlAmount != 0 && chlAmount != new decimal(-999))
                                {
                                    // The "0" amount is merged only into a CSH row at least as
                                    // large in absolute value: CSH 100 with -20 gives amount and
                                    // payTotal 80. chlAmount is then set to 0, so later CSH rows
                                    // are not changed again.
                                    if (Math.Abs(res.amount) >= Math.Abs(chlAmount))
                                    {
                                        res.payTotal = res.amount + chlAmount;
                                        res.amount = res.amount + chlAmount;
                                        chlAmount = 0;
                                    }
                                    else
                                    {
                                        // A CSH row smaller than the "0" amount keeps its own
                                        // amount, and the "0" amount stays unmerged for any later
                                        // CSH row.
                                        res.payTotal = res.amount;
                                    }
                                }
                            }
                            else
                            {
                                res.payTotal = res.amount;
                            }

                            payList.Add(res);
                        }
                    }
                }
                posSaleCheck.payList = payList;

                return posSaleCheck;

            }
            catch (Exception ex)
            {

                _log.Error("获取上传数据过程中产生错误", ex);
                return null;
            }
        }

        /// <summary>
        /// Returns abnormal payment records with no lastUpdateAt and a non-empty uploadJson. On
        /// failure it returns the empty list created above.
        /// </summary>
        public List<pos.model.cashierdb.table.HZFAbnormalPaymentRecords> GetHZFAbnormalPaymentAllNotUp()
        {
            var recordList = new List<pos.model.cashierdb.table.HZFAbnormalPaymentRecords>();
            try
            {
                using (IDbConnection connection = PosTrade.ReadAllOpt.GetConnectionNew())
                {

                    using (pos.model.cashierdb.CashierDataContext context = new pos.model.cashierdb.CashierDataContext(connection))
                    {
                        if (context.Connection.State == ConnectionState.Closed)
                            context.Connection.Open();
                        recordList = context.HZFAbnormalPaymentRecords.Where(p => p.lastUpdateAt == null && p.uploadJson != null && p.uploadJson != "").ToList();
                        return recordList;
                    }
                }

            }
            catch (Exception ex)
            {
                _log.Error("获取惠支付异常支付记录数据过程中产生错误", ex);
                return recordList;

            }
        }

    }

}
