/*
 * Builds report data for the POS screens from the cashier database: shift rows since a given time,
 * per-goods sales totals over a date range, cancelled-card history, and spec rows for a list of
 * sale details. Each method opens its own connection with ReadAllOpt.GetConnectionNew(0), wraps it
 * in a CashierDataContext, opens it if it is still closed, and disposes both when it returns, so
 * calls share no state. Errors are logged through _log. On failure GetCancelCardRecordsByTime
 * returns an empty list while the other three return null, so callers must handle both cases.
 */
using DbLinq.Data.Linq;
using log4net;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosReport
{
    /// <summary>
    /// 交班统计逻辑类
    /// </summary>
    public partial class PosReportBC
    {
        /// <summary>
        /// 交班统计
        /// </summary>
        /// <returns></returns>
        public List<DayWork> GetCashierWork(DateTime start)
        {
            try
            {
                using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext ctx = new CashierDataContext(conn))
                    {
                        // The context runs on the connection passed in, so it is opened here if
                        // GetConnectionNew handed it back closed; the same check appears in every
                        // method.
                        if (ctx.Connection.State == System.Data.ConnectionState.Closed)
                            ctx.Connection.Open();
                        List<DayWork> day_Work = new List<DayWork>(); // 返回的结果变量

                        // The comparison is strict, so a shift whose login time equals start
                        // exactly is left out.
                        List<PosCashierWork> works = ctx.PosCashierWork.Where(o => o.loginat > start).ToList();

                        if (works.Count > 0)
                        {
                            foreach (PosCashierWork work in works)
                            {
                                DayWork model = new DayWork();
                                model.daytimer = Convert.ToDateTime(work.loginat).ToString("yyyy-MM-dd");
                                model.starttime = Convert.ToDateTime(work.loginat).ToString("yyyy-MM-dd HH:mm");
                                // A shift with no logout recorded yet shows "---" instead of an
                                // end time.
                                model.endtime = work.logoutat == null ? "---" : Convert.ToDateTime(work.logoutat).ToString("yyyy-MM-dd HH:mm");
                                // The reserve fund is shown with two decimals, e.g. 100.5 becomes
                                // "100.50".
                                model.reserveAmount = Convert.ToDecimal(work.reservationfund).ToString("0.00");
                                model.id = work.id;
                                day_Work.Add(model);
                            }
                        }
                        // When no shift is later than start, the list comes back empty rather than
                        // null; null comes only from the catch below.
                        return day_Work; ;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetCashierWork 执行异常", ex);
            }
            return null;
        }

        /// <summary>
        /// 销售报表
        /// </summary>
        /// <returns></returns>
        public List<Xiaoshoubaobiao> GetGoodsByTime(DateTime start, DateTime end)
        {
            try
            {
                using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext ctx = new CashierDataContext(conn))
                    {
                        if (ctx.Connection.State == System.Data.ConnectionState.Closed)
                            ctx.Connection.Open();
                        List<Xiaoshoubaobiao> result = new List<Xiaoshoubaobiao>(); // 返回的结果变量

                        // Both ends of the range are inclusive and package lines are dropped. pss
                        // stays an unexecuted query, so each later use of it runs the query
                        // against the database again.
                        var pss = from ss in ctx.PosSaleDetail
                                  join s in ctx.PosSale on ss.saleid equals s.id
                                  where s.createat >= start && s.createat <= end && !Convert.ToBoolean(ss.ispackage)
                                  select ss;
                        // Only the goods ids are taken here; the detail rows themselves are
                        // fetched again for each total below.
                        var idgoods = pss.Select(aa => new { goodsid = aa.goodsid }).ToList();
                        // Distinct on anonymous objects compares goodsid by value, so each goods
                        // gets one report row however many sale lines it has.
                        foreach (var p in idgoods.Distinct())
                        {
                            var gos = (ctx.Goods.Where(go => (long?)go.id == p.goodsid).Select(go => new { goodsname = go.goodsname, saleprice = go.saleprice, barcode = go.barcode, standardname = go.standardname }).FirstOrDefault());
                            // A goods id with no matching Goods row is skipped, and its sales do
                            // not appear anywhere in the report.
                            if (gos != null)
                            {
                                Xiaoshoubaobiao baobiao = new Xiaoshoubaobiao();
                                baobiao.id = Convert.ToString(p.goodsid);
                                baobiao.goodsname = gos.goodsname;
                                baobiao.standardname = gos.standardname;
                                baobiao.bar = gos.barcode;
                                // Each figure re-reads pss and keeps only this goods' lines.
                                // Example: lines (price 10, qty 2, received 18) and (price 10, qty
                                // 1, received 9) give mount 3, total 30, recivedtotal 27 and
                                // dsctotal 30 − 27 = 3. refundtotal adds only the received amounts
                                // of lines whose isrefund is true.
                                baobiao.mount = pss.ToList().FindAll(poss => poss.goodsid == p.goodsid).Sum(poss => poss.quantity);
                                //总销售额
                                baobiao.total = Convert.ToDecimal(pss.ToList().FindAll(poss => poss.goodsid == p.goodsid).Sum(poss => poss.saleprice * poss.quantity));
                                //优惠总计
                                baobiao.dsctotal = baobiao.total - Convert.ToDecimal(pss.ToList().FindAll(poss => poss.goodsid == p.goodsid).Sum(poss => poss.receivedamount));
                                //退款
                                baobiao.refundtotal = Convert.ToDecimal(pss.ToList().FindAll(poss => poss.goodsid == p.goodsid && poss.isrefund == true).Sum(poss => poss.receivedamount));

                                //实收
                                baobiao.recivedtotal = Convert.ToDecimal(pss.ToList().FindAll(poss => poss.goodsid == p.goodsid).Sum(poss => poss.receivedamount));

                                // This sets the list-price total again from its own read, and it
                                // runs after dsctotal has been taken from the earlier total.
                                baobiao.total = Convert.ToDecimal(pss.ToList().FindAll(poss => poss.goodsid == p.goodsid).Sum(poss => poss.saleprice * poss.quantity));


                                // Each goods that was found adds exactly one row.
                                result.Add(baobiao);
                            }
                        }

                        // A range with no non-package sale lines yields an empty list.
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetGoodsByTime 执行异常", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取卡删除记录
        /// </summary>
        /// <param name="cardNo"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<LogoutCardHistory> GetCancelCardRecordsByTime(string cardNo, DateTime start, DateTime end)
        {
            try
            {
                using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext ctx = new CashierDataContext(conn))
                    {
                        if (ctx.Connection.State == System.Data.ConnectionState.Closed)
                            ctx.Connection.Open();
                        // A null or empty card number lists cancellations for every card within
                        // the range.
                        if (string.IsNullOrEmpty(cardNo))
                        {
                            return ctx.LogoutCardHistory.Where(o => o.createat >= start && o.createat <= end).ToList();
                        }
                        // Otherwise the card number must match exactly, with the same inclusive
                        // date bounds.
                        return ctx.LogoutCardHistory.Where(o => o.cardno == cardNo && o.createat >= start && o.createat <= end).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetCancelCardRecordsByTime 执行异常", ex);
                // Unlike the other methods, a failure here gives an empty list, so callers cannot
                // tell an error from a range with no records.
                return new List<LogoutCardHistory>();
            }
        }

        /// <summary>
        /// 获取规格关联信息
        /// </summary>
        /// <param name="posList"></param>
        /// <returns></returns>
        public List<PosSaleGoodsSpec> GetPosSaleGoodsSpec(List<PosSaleDetail> posList)
        {
            
            try
            {
                using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext ctx = new CashierDataContext(conn))
                    {
                        if (ctx.Connection.State == System.Data.ConnectionState.Closed)
                            ctx.Connection.Open();

                        List<PosSaleGoodsSpec> result = new List<PosSaleGoodsSpec>(); // 返回的结果变量
                        // A null posList throws inside the try and ends in the catch, which
                        // returns null; an empty posList returns an empty list.
                        foreach (PosSaleDetail saledetail in posList)
                        {
                            // A spec belongs to this detail when either its local id or its server
                            // id matches, so a spec row can be returned once for every detail it
                            // matches.
                            var specs = ctx.PosSaleGoodsSpec.Where(o => o.saledetaillocalid == saledetail.localid || o.saledetailid == saledetail.id).ToList();
                            // The rows are run through JsonUtil.CloneList before their
                            // saledetailid is written below.
                            var speclist = JsonUtil.CloneList(specs);
                            foreach (var spec in speclist)
                            {
                                // Each returned spec is stamped with the id of the detail that
                                // found it, including specs that matched only through localid.
                                spec.saledetailid = saledetail.id;
                                result.Add(spec);
                            }  
                        }
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetPosSaleGoodsSpec 执行异常", ex);
                // Failures are logged and reported as null, not as an empty list.
                return null;
            }
        }
    }
}
