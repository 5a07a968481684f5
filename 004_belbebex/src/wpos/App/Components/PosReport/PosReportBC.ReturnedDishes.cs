/*
 * Builds the rows of a returned-dish report for a time window from the cashier database, in two
 * passes: single goods first, then packages. Each pass reads detail lines of sales refunded as a
 * whole and, when the IsLaunchTable option is on, also detail lines flagged refunded inside sales
 * that are not refunded. Every collected line then gets its own lookups: the category, goods and
 * spec names (or the package name) and the cashier's employee name. Any exception is logged, and
 * the rows built up to that point are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DbLinq;

using DbLinq.Data.Linq;
using DbLinq.Data.Linq;
using System.Data.SqlClient;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using log4net;
using belbebex.pos.model.orderdb;
using System.Net.Sockets;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.core.utils;
using belbebex.pos.ui;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC 
    {
        /// <summary>
        /// Both bounds are inclusive, since the queries use &gt;= start and &lt;= end on the sale's
        /// createat. An empty list comes back if nothing matches or if the connection fails before
        /// any row is added.
        /// </summary>
        public List<ReportModel.TuiCai> GetTuiCaiByTime(DateTime start, DateTime end)
        {
            List<ReportModel.TuiCai> list = new List<ReportModel.TuiCai>();
            try
            {
                // The connection and the data context are both disposed when their using blocks
                // end, so every query below must finish inside them.
                using (var conn = PosTrade.ReadAllOpt.GetConnectionNew(0))
                {
                    using (var cashier = new CashierDataContext(conn))
                    {
                        // The connection is opened only when it is closed, so one that is already
                        // open is reused as it is.
                        if (cashier.Connection.State == ConnectionState.Closed)
                        {
                            cashier.Connection.Open();
                        }
                        //查询单品退菜情况
                        var tSale = (from psd in cashier.PosSaleDetail
                                     join ps in cashier.PosSale
                                     on psd.saleid equals ps.id
                                     where ps.isrefund && ps.createat >= start && ps.createat <= end && Convert.ToBoolean(psd.ispackage) == false
                                     select new
                                     {
                                         goodsid = psd.goodsid,
                                         cashier = ps.cashier,
                                         createat = ps.createat,
                                         retreatreason = ps.retreatreason,
                                         quantity = psd.quantity
                                     }).ToList();

                        // This pass adds lines returned one by one within sales that are still
                        // valid overall. Both queries project the same property names and types in
                        // the same order, so they share one anonymous type and AddRange can merge
                        // them.
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            var tSaleWayitem = (from psd in cashier.PosSaleDetail
                                                join ps in cashier.PosSale
                                                on psd.saleid equals ps.id
                                                where !ps.isrefund && ps.createat >= start && ps.createat <= end && Convert.ToBoolean(psd.isrefund) == true && Convert.ToBoolean(psd.ispackage) == false
                                                select new
                                                {
                                                    goodsid = psd.goodsid,
                                                    cashier = ps.cashier,
                                                    createat = ps.createat,
                                                    retreatreason = ps.retreatreason,                                                    
                                                    quantity = psd.quantity
                                                }).ToList();
                            tSale.AddRange(tSaleWayitem);
                        }

                        // Only the single-goods rows are sorted newest first. Package rows are
                        // appended after all of them, in the order their query returns them.
                        foreach (var sale in tSale.OrderByDescending(p => p.createat))
                        {
                            // This runs one query per returned line. Because of the inner join,
                            // goods without a matching category give null here, and the name
                            // fields of the row stay unset.
                            var tCategory = (from go in cashier.Goods
                                             join cat in cashier.Category
                                             on go.catid equals cat.id
                                             where go.id == sale.goodsid
                                             select new
                                             {
                                                 catname = cat.catname,
                                                 goodsname = go.goodsname,
                                                 standardname = go.standardname
                                             }).FirstOrDefault();
                            // If no employee has the sale's cashier id, the name is null and the
                            // row shows no cashier.
                            var tEmployee = (from pe in cashier.PosEmployee
                                             where pe.id == sale.cashier
                                             select pe.name).FirstOrDefault();
                            ReportModel.TuiCai tuicai = new TuiCai();

                            tuicai.charier = tEmployee;
                            if (tCategory != null)
                            {
                                tuicai.goodscat = tCategory.catname;
                                tuicai.goodsname = tCategory.goodsname;
                                tuicai.standername = tCategory.standardname;
                            }
                            tuicai.id = Convert.ToInt32(sale.goodsid);
                            tuicai.refundReason = sale.retreatreason;
                            tuicai.refundTime = Convert.ToDateTime(sale.createat).ToString("yyyy-MM-dd HH:mm:ss");
                            // The sign is dropped and at most two decimals are kept, so -2.5
                            // becomes "2.5" and -3.00 becomes "3".
                            tuicai.quantity = Math.Abs((sale.quantity)).ToString("0.##");
                            list.Add(tuicai);
                        }

                        //查询套餐退菜情况
                        var tPackageSale = (from ps in cashier.PosSale
                                            join psd in cashier.PosSaleDetail
                                            on ps.id equals psd.saleid
                                            where ps.isrefund && ps.createat >= start && ps.createat <= end && Convert.ToBoolean(psd.ispackage) == true
                                            select new
                                            {
                                                id = ps.id,
                                                packageid = psd.packageid,
                                                totalamount = ps.totalamount,
                                                cashier = ps.cashier,
                                                createat = ps.createat,
                                                retreatreason = ps.retreatreason,
                                                quantity = psd.quantity
                                            }).Distinct().ToList();
                        
                        // The Distinct above drops refunded-sale package lines that are equal in
                        // all seven selected fields, so identical lines in one sale appear only
                        // once. Lines added by this block are appended without that step.
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            var tPackageSaleWayitem = (from ps in cashier.PosSale
                                                       join psd in cashier.PosSaleDetail
                                                       on ps.id equals psd.saleid
                                                       where !ps.isrefund && ps.createat >= start && ps.createat <= end && Convert.ToBoolean(psd.isrefund) == true && Convert.ToBoolean(psd.ispackage) == true
                                                       select new
                                                       {
                                                           id = ps.id,
                                                           packageid = psd.packageid,
                                                           totalamount = ps.totalamount,
                                                           cashier = ps.cashier,
                                                           createat = ps.createat,
                                                           retreatreason = ps.retreatreason,
                                                           quantity = psd.quantity
                                                       }).ToList();
                            tPackageSale.AddRange(tPackageSaleWayitem);
                        }

                        // Lines whose packageid is null are looked up with 0. If that finds no
                        // package, the row keeps an empty category and name but still gets its
                        // time, reason and quantity.
                        int packageid = 0;
                        foreach (var t in tPackageSale)
                        {
                            packageid = t.packageid.HasValue ? Convert.ToInt32(t.packageid) : 0;
                            // As with goods, each package line costs a separate Package query and
                            // a separate PosEmployee query.
                            var tPackage = (from p in cashier.Package
                                            where p.id == packageid
                                            select p).FirstOrDefault();
                            var tEmployee = (from pe in cashier.PosEmployee
                                             where pe.id == t.cashier
                                             select pe.name).FirstOrDefault();
                            ReportModel.TuiCai tuicai = new TuiCai();

                            tuicai.charier = tEmployee;
                            if (tPackage != null)
                            {
                                // Package rows always get the fixed category label "套餐".
                                // standername is never set for them.
                                tuicai.goodscat = "套餐";
                                tuicai.goodsname = tPackage.packagename;
                            }
                            // For packages the row id is the package id, not a goods id, so single
                            // and package rows can share id values.
                            tuicai.id = packageid;
                            tuicai.refundReason = t.retreatreason;
                            // The time uses the same fixed "yyyy-MM-dd HH:mm:ss" text format as
                            // the single-goods rows.
                            tuicai.refundTime = Convert.ToDateTime(t.createat).ToString("yyyy-MM-dd HH:mm:ss");
                            tuicai.quantity = Math.Abs((t.quantity)).ToString("0.##");
                            list.Add(tuicai);
                        }


                    }
                }
            }
            catch (Exception ex1)
            {
                // Rows added before the exception stay in the list, so the caller can get a
                // partial report with no sign of the failure other than the log entry.
                _log.Error("GetZengSongByTime 执行异常", ex1);
            }

            // On success the list holds all single-goods rows followed by all package rows.
            return list;
        }
    }
}
