/*
 * Cashier-side report queries against the cashier database: sale-package items of one sale line,
 * per-cashier sales totals over a time span, shift attendance in a span, and a cashier's name by
 * code. Each method opens its own connection through ReadAllOpt.GetConnectionNew and wraps it in a
 * CashierDataContext, and both are disposed when the method returns. Any exception is logged and
 * replaced by a fallback value, so callers get an empty result rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using System.Data.Linq;
using DbLinq.Data.Linq;
using System.Dynamic;
using Newtonsoft.Json;
using belbebex.wpos.Properties;
using belbebex.pos.utils;
using belbebex.core.tts;
using MessageBox = System.Windows.Forms.MessageBox;
using belbebex.wpos.App.Components.PosReport.ReportModel;

namespace belbebex.wpos.App.Components.PosReport
{
    /// <summary>
    /// 报表数据查询类
    /// </summary>
    public partial class PosReportBC
    {
        /// <summary>
        /// 获取套餐商品明细
        /// </summary>
        public List<PosSaleGoodsSpec> GetPosSaleGoodsSpec(PosSaleDetail posList)
        {
            try
            {

                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var Cashier_db = new CashierDataContext(conn))
                {
                    // The connection may arrive closed, so it is opened before any query runs.
                    if (Cashier_db.Connection.State == ConnectionState.Closed)
                        Cashier_db.Connection.Open();
                    List<PosSaleGoodsSpec> ListGoodSpec = new List<PosSaleGoodsSpec>();

                    // Rows are matched by either the line's local id or its server id, so items
                    // saved before the sale line got a server id are still found.
                    foreach(var p in JsonUtil.CloneList(Cashier_db.PosSaleGoodsSpec.Where(o => o.saledetaillocalid == posList.localid || o.saledetailid == posList.id).ToList()))
                    {
                        // Each returned row is given the line's server id, whichever id it was
                        // matched by.
                        p.saledetailid = posList.id;
                        ListGoodSpec.Add(p);
                    }

                    return ListGoodSpec;
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetPosSaleGoodsSpec 执行异常", ex);
                // On failure an empty list is returned, so callers can iterate without a null
                // check.
                return new List<PosSaleGoodsSpec>();
            }
        }

        /// <summary>
        /// 查询店员销售报表
        /// </summary>
        public List<Xiaoshoubaobiao> GetCashierByTime(DateTime start, DateTime end)
        {
            List<Xiaoshoubaobiao> list = new List<Xiaoshoubaobiao>();
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var Cashier_db = new CashierDataContext(conn))
                {
                    if (Cashier_db.Connection.State == ConnectionState.Closed)
                        Cashier_db.Connection.Open();

                    // Both ends of the span are inclusive.
                    var xiaoshoubaobiao = Cashier_db.PosSale.Where(ps => ps.createat >= start && ps.createat <= end);

                    var postable = from aa in xiaoshoubaobiao
                                   select new { aa.cashier };

                    // Distinct compares the anonymous objects by value, so each cashier in the
                    // span appears once.
                    foreach (var p in postable.ToList().Distinct().ToList())
                    {
                        // A cashier with no employee row gives null here, and reading its code
                        // throws into the catch, which returns null for the whole report.
                        var bar = Cashier_db.PosEmployee.Where(go => go.id == p.cashier).Select(go => new { go.code, go.name }).FirstOrDefault();

                        Xiaoshoubaobiao xs = new Xiaoshoubaobiao();
                        xs.id = Convert.ToString(p.cashier);
                        xs.bar = bar.code;
                        xs.goodsname = bar.name;
                        // Each total re-runs the span query, loads the sales into memory and sums
                        // only this cashier's rows. A refund sale keeps its amount positive, so it is
                        // taken off what was received and counted as the refund total.
                        xs.recivedtotal = Convert.ToDecimal(xiaoshoubaobiao.ToList<PosSale>().FindAll(poss => poss.cashier == p.cashier).Sum(poss => poss.isrefund ? -poss.receivedamount : poss.receivedamount));
                        // The discount total adds the discount, give and truncation amounts of
                        // every sale, refunds included, without changing their sign.
                        xs.dsctotal = Convert.ToDecimal(xiaoshoubaobiao.ToList<PosSale>().FindAll(poss => poss.cashier == p.cashier).Sum(poss => { return poss.discountamount + poss.giveamount + poss.truncamount; }));
                        xs.refundtotal = Convert.ToDecimal(xiaoshoubaobiao.ToList<PosSale>().FindAll(poss => poss.cashier == p.cashier && poss.isrefund).Sum(poss => poss.receivedamount));
                        // Example: a 100 sale with a 10 discount and a 30 refund give received 70,
                        // discount 10 and refund 30, so the total is 110.
                        xs.total = xs.recivedtotal + xs.dsctotal + xs.refundtotal;
                        list.Add(xs);
                    }

                    return list;
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetCashierByTime 执行异常", ex);
                // Unlike the other queries, this one returns null on failure, so callers must
                // check for it.
                return null;
            }
        }

        /// <summary>
        /// 查询出勤记录
        /// </summary>
        public List<PosCashierWork> GetCashierWorkByTime(DateTime start, DateTime end)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var Cashier_db = new CashierDataContext(conn))
                {
                    if (Cashier_db.Connection.State == ConnectionState.Closed)
                        Cashier_db.Connection.Open();

                    // A shift is kept only if both its login and its logout fall inside the span,
                    // so a shift that crosses either end is left out.
                    return Cashier_db.PosCashierWork.Where(pcw => pcw.loginat >= start && pcw.logoutat <= end).ToList();
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetCashierWorkByTime 执行异常", ex);
                return new List<PosCashierWork>();
            }
        }
        /// <summary>
        /// 获取收银员账户的名称
        /// </summary>
        /// <returns>收银员账户名称</returns>
        public string GetCashierName(string cashiercode)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var Cashier_db = new CashierDataContext(conn))
                {
                    if (Cashier_db.Connection.State == ConnectionState.Closed)
                        Cashier_db.Connection.Open();

                    // Deleted employees are skipped, and if several rows share the code, the first
                    // one is used.
                    var employee = Cashier_db.PosEmployee.Where(pe => pe.code == cashiercode && pe.isdeleted == false).FirstOrDefault();
                    if (employee != null)
                    {
                        return employee.name;
                    }
                    else
                    {
                        // An unknown or deleted code gives an empty string, the same as a failed
                        // query.
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetCashierName 执行异常", ex);
                return string.Empty;
            }
        }
    }
}
