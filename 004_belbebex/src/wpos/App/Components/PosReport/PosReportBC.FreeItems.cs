/*
 * Builds a report of free-of-charge sale lines recorded between two times, for non-cancelled
 * sales. It makes two passes over the same sale detail and sale tables: first single goods, then
 * packages. For each matching row it runs separate lookups for the item name and the cashier name,
 * then fills one ZengSong entry. Any exception is logged and the entries collected so far are
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.cashierdb;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosReport.ReportModel;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        /// <summary>
        /// The range is inclusive at both ends. Single goods entries always come before package
        /// entries in the returned list.
        /// </summary>
        public List<ZengSong> GetZengSongByTime(DateTime start, DateTime end)
        {
            // Declared outside the try so the catch can return whatever rows were added before a
            // failure.
            List<ZengSong> zengs = new List<ZengSong>();
            try
            {

                using (IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                {

                    using (CashierDataContext db = new CashierDataContext(conn))
                    {
                        // The connection is opened only when it is closed, so a connection the
                        // helper returns already open is used as is.
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        //赠送的单品
                        var freegoods = from psd in db.PosSaleDetail
                                        join ps in db.PosSale on psd.saleid equals ps.id
                                        where ps.createat >= start && ps.createat <= end && Convert.ToBoolean(psd.ispackage) == false && Convert.ToBoolean(psd.isfreeofcharge) == true && ps.iscancel == false
                                        select new
                                        {
                                            goodsid = psd.goodsid,
                                            cashier = ps.cashier,
                                            createat = ps.createat,
                                            freereason = psd.freereason
                                        };
                        // The query is deferred and runs as this loop enumerates it. It keeps free
                        // lines that are not package lines, joined to their sale.
                        foreach (var sale in freegoods)
                        {
                            var go = from g in db.Goods
                                     join cat in db.Category on g.catid equals cat.id
                                     where g.id == sale.goodsid
                                     select new
                                     {
                                         catname = cat.catname,
                                         goodsname = g.goodsname,
                                         standardname = g.standardname
                                     };
                            // The inner join to Category means goods without a matching category
                            // give null here, just as missing goods do.
                            var g1 = go.FirstOrDefault();


                            var pe = from e in db.PosEmployee
                                     where e.id == sale.cashier
                                     select e.name;

                            // The cashier name is null when no employee id matches the sale's
                            // cashier.
                            ZengSong zeng = new ZengSong
                            {
                                charier = pe.FirstOrDefault()
                            };
                            // With no goods match, the category, name and spec stay unset, but the
                            // row is still added.
                            if (g1 != null)
                            {
                                zeng.goodscat = g1.catname;
                                zeng.goodsname = g1.goodsname;
                                zeng.standername = g1.standardname;
                            }

                            zeng.id = Convert.ToInt32(sale.goodsid);
                            zeng.freeTimeReason = sale.freereason;
                            // Gives a 24-hour timestamp with seconds, e.g. year-month-day then
                            // hours:minutes:seconds.
                            zeng.freeTime = Convert.ToDateTime(sale.createat).ToString("yyyy-MM-dd HH:mm:ss");

                            zengs.Add(zeng);
                        }
                        //赠送的套餐
                        var freepackages = from psd in db.PosSaleDetail
                                           join ps in db.PosSale on psd.saleid equals ps.id
                                           where ps.createat >= start && ps.createat <= end && Convert.ToBoolean(psd.ispackage) == true && Convert.ToBoolean(psd.isfreeofcharge) == true && ps.iscancel == false
                                            && psd.goodsid == 0
                                           select new
                                           {
                                               packageid = psd.packageid,
                                               cashier = ps.cashier,
                                               createat = ps.createat,
                                               freereason = psd.freereason
                                           };
                        // Reassigned on every iteration, so no value carries over from an earlier
                        // row.
                        int packageid = 0;
                        // Only free package lines whose goodsid is 0 reach this loop. Lines
                        // carrying a goods id are excluded.
                        foreach (var sale in freepackages)
                        {

                            // A null package id becomes 0 for the lookup.
                            packageid = sale.packageid != null ? Convert.ToInt32(sale.packageid) : 0;
                            var go1 = from p in db.Package
                                      where p.id == packageid
                                      select p;
                            var package = go1.FirstOrDefault();


                            var pe = from e in db.PosEmployee
                                     where e.id == sale.cashier
                                     select e.name;

                            ZengSong zeng = new ZengSong();
                            zeng.charier = pe.FirstOrDefault();
                            if (package != null)
                            {
                                // Packages get a fixed category label and an empty spec, because
                                // they have no category or spec of their own.
                                zeng.goodscat = "套餐";
                                zeng.goodsname = package.packagename;
                                zeng.standername = "";
                            }
                            // The id is converted from the raw sale value rather than from the
                            // local packageid.
                            zeng.id = Convert.ToInt32(sale.packageid);
                            zeng.freeTimeReason = sale.freereason;
                            zeng.freeTime = Convert.ToDateTime(sale.createat).ToString("yyyy-MM-dd HH:mm:ss");

                            zengs.Add(zeng);
                        }
                        // Returning inside the using blocks disposes the context and connection
                        // after the list is handed back.
                        return zengs;
                    }



                }

            }
            catch (Exception ex)
            {
                // The caller receives a possibly partial list and cannot tell from the result
                // alone that an error happened.
                _log.Error("GetZengSongByTime 执行异常", ex);
                return zengs;
            }
        }
    }
}
