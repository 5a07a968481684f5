/*
 * Reads cashier-database records that fall inside a time window (sale payments, VIP trade history
 * and abnormal payment records) and saves the current user's login name as the last-login option.
 * Each method opens its own connection from ReadAllOpt.GetConnectionNew, wraps it in a
 * CashierDataContext, opens it if still closed and disposes both when done, so no connection or
 * context is shared between calls. When no dates are given, the window runs from
 * ServiceLocator.CurrentUser.LoginTime to DateTime.Now, with both ends inclusive. The query
 * methods log and swallow errors, while PosDailySettlement logs and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using DbLinq.Data.Linq;
using log4net;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosMain
{
    /// <summary>
    /// 选择销售的业务方法类
    /// </summary>
    public class MainChooseBC
    {
        /// <summary>
        /// The _log
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(MainChooseBC));

        /// <summary>
        /// Post the sale payments.
        /// </summary>
        /// <returns>The sale payments.</returns>
        public List<PosSalePayment> PosSalePayments(String startdate = "", String enddate = "") {
            // Starts as null so that a failed query still leads to the empty list returned at the
            // end.
            List<PosSalePayment> returnPosSalePayments = null;
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext posContext = new CashierDataContext(conn))
                    {
                        // The connection is only opened when closed, so a connection that
                        // GetConnectionNew hands back already open is used as it is.
                        if (posContext.Connection.State == ConnectionState.Closed)
                        {
                            posContext.Connection.Open();
                        }
                        // Defaults cover the current login session; the string arguments are only
                        // read when IsRibanciOrJiaoban is set, and otherwise they are ignored
                        // entirely.
                        var starTime = ServiceLocator.CurrentUser.LoginTime;
                        var endTime = DateTime.Now;
                        if (CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban) {
                            // TryParse writes its default value into starTime on failure, so the
                            // login time has to be assigned again; for example, an empty startdate
                            // fails to parse and falls back to LoginTime.
                            if (!DateTime.TryParse(startdate, out starTime)) {
                                starTime = ServiceLocator.CurrentUser.LoginTime;
                            }
                            if (!DateTime.TryParse(enddate, out endTime))
                            {
                                endTime = DateTime.Now;
                            }
                        }
                        // Links each payment to its sale through possaleid = PosSale.id and
                        // filters on the sale's creation time rather than on the payment row, so a
                        // payment belongs to the window of its sale.
                        returnPosSalePayments = posContext.PosSalePayment.Join(posContext.PosSale, p => p.possaleid, ps => ps.id, (p, ps) => new { p, ps })
                                                                         .Where(h => h.ps.createat >= starTime && h.ps.createat <= endTime)
                                                                         .Select(h => h.p)
                                                                         .ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("MainChooseBC -> PosSalePayments Method threw an unhandled exception", ex);
            }
            // Callers never receive null: an exception or a null result becomes an empty list.
            return returnPosSalePayments ?? new List<PosSalePayment>();
        }

        /// <summary>
        /// Posts the sale payments tuikuan.
        /// </summary>
        /// <returns>The sale payments tuikuan.</returns>
        public List<PosSalePayment> PosSalePaymentsTuikuan(string starDate = "", string endDate = "")
        {
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext posContext = new CashierDataContext(conn))
                    {
                        if (posContext.Connection.State == ConnectionState.Closed)
                        {
                            posContext.Connection.Open();
                        }

                        // Unlike the TryParse in PosSalePayments, Convert.ToDateTime throws on a
                        // non-empty string that cannot be parsed; the catch below then turns that
                        // into an empty list.
                        var starTime = !string.IsNullOrEmpty(starDate) ? Convert.ToDateTime(starDate) : ServiceLocator.CurrentUser.LoginTime;
                        var endTime = !string.IsNullOrEmpty(endDate) ? Convert.ToDateTime(endDate) : DateTime.Now;

                        // Joins on salecode instead of possaleid and leaves out payments whose
                        // sale has isrefund set to true; PosDailySettlement runs the same query
                        // for its non-sale payment list.
                        return posContext.PosSalePayment
                                        .Join(posContext.PosSale, p => p.salecode, ps => ps.salecode, (p, ps) => new { p, ps })
                                        .Where(h => h.ps.createat >= starTime && h.ps.createat <= endTime && h.ps.isrefund != true)
                                        .Select(h => h.p)
                                        .ToList();

                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("PosSalePaymentsTuikuan 执行异常", ex);
                // Returns an empty list on failure, so callers cannot tell an error from a window
                // with no payments.
                return new List<PosSalePayment>();
            }
        }

        /// <summary>
        /// Reads the vip trade history list.
        /// </summary>
        /// <returns>The vip trade history list.</returns>
        /// <param name="starDate">Star date.</param>
        /// <param name="endDate">End date.</param>
        public List<VipTradeHistory> GetVipTradeHistoryList(string starDate = "", string endDate = "")
        {
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext posContext = new CashierDataContext(conn))
                    {
                        if (posContext.Connection.State == ConnectionState.Closed)
                        {
                            posContext.Connection.Open();
                        }
                        // An unparsable non-empty date throws here and ends in the catch, which
                        // returns null.
                        var starTime = !string.IsNullOrEmpty(starDate) ? Convert.ToDateTime(starDate) : ServiceLocator.CurrentUser.LoginTime;
                        var endTime = !string.IsNullOrEmpty(endDate) ? Convert.ToDateTime(endDate) : DateTime.Now;

                        // Filters only on tradedate and does not split by storetype, so
                        // consumption and recharge rows both come back.
                        var voucherTradeHistory = posContext.VipTradeHistory.Where(p => p.tradedate >= starTime && p.tradedate <= endTime)
                                                                            .ToList();

                        return voucherTradeHistory;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetVipTradeHistoryList 执行异常", ex);
                // Unlike the other query methods, this one returns null on failure, so callers
                // must check for null before use.
                return null;
            }
        }

        public List<HZFAbnormalPaymentRecords> GetHZFAbnormalPaymentRecords(string starDate = "", string endDate = "")
        {
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext posContext = new CashierDataContext(conn))
                    {
                        if (posContext.Connection.State == ConnectionState.Closed)
                        {
                            posContext.Connection.Open();
                        }
                        // Same window rule as the methods above: an empty string means login time
                        // or now, and a bad non-empty string leads to the empty list in the catch.
                        var starTime = !string.IsNullOrEmpty(starDate) ? Convert.ToDateTime(starDate) : ServiceLocator.CurrentUser.LoginTime;
                        var endTime = !string.IsNullOrEmpty(endDate) ? Convert.ToDateTime(endDate) : DateTime.Now;

                        // Filters on createdAt, both ends inclusive; the variable name is reused
                        // from the VIP query but holds abnormal payment records.
                        var voucherTradeHistory = posContext.HZFAbnormalPaymentRecords.Where(p => p.createdAt >= starTime && p.createdAt <= endTime)
                                                                            .ToList();
                        return voucherTradeHistory;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetHZFAbnormalPaymentRecords 执行异常", ex);
                return new List<HZFAbnormalPaymentRecords>();
            }
        }

        /// <summary>
        /// 更新最后登录工号
        /// </summary>
        public void UpdateCashierLoginNum()
        {
            // Holds the shared ReadAllOpt._dbLock for the whole read-modify-write, so other code
            // that locks the same object cannot write between the lookup and SubmitChanges.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext posContext = new CashierDataContext(conn))
                        {
                            if (posContext.Connection.State == ConnectionState.Closed)
                            {
                                posContext.Connection.Open();
                            }
                            // Looks for the single option row named LastLoginName; FirstOrDefault
                            // takes the first one if several exist.
                            PosOpt lastLoginName = posContext.PosOpt.Where(opt => opt.OptName == "LastLoginName").FirstOrDefault();
                            if (lastLoginName != null)
                            {
                                // The change is tracked by the context and is only written by
                                // SubmitChanges below.
                                lastLoginName.OptValue = ServiceLocator.CurrentUser.LoginName;
                            }
                            else
                            {
                                // On first use no row exists yet, so one is created with Ftype "0"
                                // and queued for insert.
                                PosOpt addLastLoginName = new PosOpt();
                                addLastLoginName.Ftype = "0";
                                addLastLoginName.OptName = "LastLoginName";
                                addLastLoginName.OptValue = ServiceLocator.CurrentUser.LoginName;
                                posContext.PosOpt.InsertOnSubmit(addLastLoginName);
                            }
                            // Persists either the update or the insert; if it throws, the cache
                            // line below is skipped, so the in-memory value never gets ahead of
                            // the database.
                            posContext.SubmitChanges();
                            //在缓存中进行保存操作
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.LastLoginName = ServiceLocator.CurrentUser.LoginName;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and not rethrown, so a failed save leaves both the
                    // database and the cached name unchanged without telling the caller.
                    _log.Error("更新登录工号信息时数据库出现异常。", ex);
                }
            }
        }

        /// <summary>
        /// Poses the daily settlement.
        /// </summary>
        /// <param name="starTime">Star time.</param>
        /// <param name="endTime">End time.</param>
        /// <param name="posSales">Pos sales.</param>
        /// <param name="posSaleDetails">Pos sale details.</param>
        /// <param name="salePayments">Sale payments.</param>
        /// <param name="posSalePayments">Pos sale payments.</param>
        /// <param name="vipTradeHistorys">Vip trade historys.</param>
        /// <param name="vipCZTradeHistorys">Vip recharge trade historys.</param>
        public void PosDailySettlement(DateTime starTime, DateTime endTime,
                                       ref List<PosSale> posSales,                      // 销售表
                                       ref List<PosSaleDetail> posSaleDetails,          // 销售明细表
                                       ref List<PosSalePayment> salePayments,           // 销售支付
                                       ref List<PosSalePayment> posSalePayments,        // 非销售支付
                                       ref List<VipTradeHistory> vipTradeHistorys,      // 消费
                                       ref List<VipTradeHistory> vipCZTradeHistorys     // 充值
                                       )
        {
            // On any exception the ref lists keep whatever they held before, or were assigned up
            // to the failing query; the exception is logged and passed on to the caller.
            try
            {
                // All six queries share one connection and context, so they read the same database
                // in sequence inside the given window.
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext posContext = new CashierDataContext(conn))
                    {
                        if (posContext.Connection.State == ConnectionState.Closed)
                        {
                            posContext.Connection.Open();
                        }

                        // Sales whose createat lies within starTime and endTime, both bounds
                        // inclusive.
                        posSales = posContext.PosSale.Where(p => p.createat >= starTime && p.createat <= endTime).ToList();

                        // Details are filtered on their own createat and keep only rows where
                        // isUnPayRefund is false.
                        posSaleDetails = posContext.PosSaleDetail.Where(p => p.createat >= starTime && p.createat <= endTime && p.isUnPayRefund == false)
                                                                 .ToList();

                        // Payments tied to sales by possaleid, the same query as PosSalePayments
                        // but with the caller's window.
                        salePayments = posContext.PosSalePayment.Join(posContext.PosSale, p => p.possaleid, ps => ps.id, (p, ps) => new { p, ps })
                                                                 .Where(h => h.ps.createat >= starTime && h.ps.createat <= endTime)
                                                                 .Select(h => h.p)
                                                                 .ToList();

                        // Payments matched by salecode to sales that are not flagged isrefund
                        // true, the same query as PosSalePaymentsTuikuan.
                        posSalePayments = posContext.PosSalePayment.Join(posContext.PosSale, p => p.salecode, ps => ps.salecode, (p, ps) => new { p, ps })
                                                                    .Where(h => h.ps.createat >= starTime && h.ps.createat <= endTime && h.ps.isrefund != true)
                                                                    .Select(h => h.p)
                                                                    .ToList();

                        // The two VIP lists differ only by storetype, "1" for the consumption list
                        // and "2" for the recharge list; rows with any other storetype appear in
                        // neither list.
                        vipTradeHistorys = posContext.VipTradeHistory.Where(p => p.storetype == "1" && p.tradedate >= starTime && p.tradedate <= endTime).ToList();
                        vipCZTradeHistorys = posContext.VipTradeHistory.Where(p => p.storetype == "2" && p.tradedate >= starTime && p.tradedate <= endTime).ToList();

                    }

                }
            }
            catch (Exception ex)
            {
                _log.Error("MainChooseBC -> PosDailySettlement Method threw an unhandled exception", ex);
                // Rethrows after logging, so the caller, unlike with the other methods here, sees
                // the failure and must handle it.
                throw;
            }
        }

    }
}
