/*
 * Runs read-only queries against the cashier database for sales, their detail lines, promotions,
 * payments and member trade history. Each method opens its own connection from
 * PosTrade.ReadAllOpt, wraps it in a CashierDataContext, runs one query and disposes both before
 * returning. The methods share only the _log logger. Exceptions are caught inside every method,
 * and what comes back then depends on the method: an empty list, null, or a partly built result.
 * Callers must therefore check for null where a method can return it.
 */
using DbLinq.Data.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.cashierdb;
using System.Data;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        /// <summary>
        /// Returns one page of sales, newest first, by one of two routes. A non-empty salecode
        /// searches sales by keyword and ignores tableId. Otherwise the filter is by table and
        /// date. Skip(startNum).Take(Tote) sets the page: startNum 20 and Tote 10 give rows 21 to
        /// 30 of that ordering.
        /// </summary>
        public List<PosSale> GetPosSaleToShowInfo(string salecode, int startNum, int Tote, int tableId, string startdatestr = "", string enddatestr = "")
        {
            // Starts as an empty list, not null, so a failed query still returns an empty list to
            // the caller.
            List<PosSale> poslist = new List<PosSale>();
            try
            {
                using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        // Opens the connection only when it is closed, so a connection the factory
                        // already opened is used as it is.
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }

                        //查询会员信息
                        if (!string.IsNullOrEmpty(salecode))
                        {
                            #region 查询会员信息
                            // Finds sales whose payment rows carry the keyword in the member name,
                            // phone or card number, so a sale matched only through payment data is
                            // still found. Distinct removes duplicate ids when one sale has
                            // several matching payments.
                            var idArr = db.PosSalePayment.Where(pay => (pay.payVipName.Contains(salecode) || pay.payVipTel.Contains(salecode) || pay.payVipCardNo.Contains(salecode))).Select(pay => pay.possaleid).Distinct().ToArray();
                            // Only startdatestr is tested here, so enddatestr must also parse as a
                            // date. If it does not, Convert throws and the catch returns the empty
                            // list.
                            if (!string.IsNullOrEmpty(startdatestr))
                            {
                                DateTime start = Convert.ToDateTime(startdatestr);
                                DateTime end = Convert.ToDateTime(enddatestr);
                                // Both date bounds are inclusive, so a sale created exactly at
                                // start or at end is included.
                                poslist = db.PosSale.Where(ps => (ps.createat >= start && ps.createat <= end) && (ps.salecode.Contains(salecode) || ps.vipname.Contains(salecode) || ps.viptel.Contains(salecode) || ps.vipCardNo.Contains(salecode) || idArr.Contains(ps.id))).OrderByDescending(ps => ps.createat).Skip(startNum).Take(Tote).ToList();
                            }
                            else
                            {
                                poslist = db.PosSale.Where(ps => (ps.salecode.Contains(salecode) || ps.vipname.Contains(salecode) || ps.viptel.Contains(salecode) || ps.vipCardNo.Contains(salecode) || idArr.Contains(ps.id))).OrderByDescending(ps => ps.createat).Skip(startNum).Take(Tote).ToList();
                            }
                            #endregion
                        }
                        else
                        {
                            // Without a keyword, a tableId greater than zero limits the result to
                            // that table. Zero or a negative value means all tables.
                            if (string.IsNullOrEmpty(startdatestr))
                            {
                                if (tableId > 0)
                                {
                                    poslist = db.PosSale.Where(ps => (ps.tableid == tableId)).OrderByDescending(ps => ps.createat).Skip(startNum).Take(Tote).ToList();
                                }
                                else
                                {
                                    poslist = db.PosSale.OrderByDescending(ps => ps.createat).Skip(startNum).Take(Tote).ToList();
                                }
                            }
                            else
                            {
                                DateTime start = Convert.ToDateTime(startdatestr);
                                DateTime end = Convert.ToDateTime(enddatestr);
                                if (tableId > 0)
                                {
                                    poslist = db.PosSale.Where(ps => (ps.createat >= start && ps.createat <= end && ps.tableid == tableId)).OrderByDescending(ps => ps.createat).Skip(startNum).Take(Tote).ToList();
                                }
                                else
                                {
                                    poslist = db.PosSale.Where(ps => (ps.createat >= start && ps.createat <= end)).OrderByDescending(ps => ps.createat).Skip(startNum).Take(Tote).ToList();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and execution falls through, and the method returns poslist.
                // Because poslist is assigned only after ToList completes, it is still the initial
                // empty list.
                _log.Error("获取账单数据过程中产生错误", e);
            }
            return poslist;
        }
        /// <summary>
        /// Uses the same keyword match as GetPosSaleToShowInfo but returns every matching sale,
        /// with no ordering and no paging. It returns null on failure because poslist starts as
        /// null.
        /// </summary>
        public List<PosSale> GetPosSale(string text,string startdatestr,string enddatestr)
        {
            List<PosSale> poslist = null ;
            try
            {
                using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        // Member data is also matched through payments, and the keyword is applied
                        // whether or not it is empty.
                        var idArr = db.PosSalePayment.Where(pay => (pay.payVipName.Contains(text) || pay.payVipTel.Contains(text) || pay.payVipCardNo.Contains(text))).Select(pay => pay.possaleid).Distinct().ToArray();
                        if (string.IsNullOrEmpty(startdatestr))
                        {
                            poslist = db.PosSale.Where(ps => (ps.salecode.Contains(text) || ps.vipname.Contains(text) || ps.viptel.Contains(text) || ps.vipCardNo.Contains(text) || idArr.Contains(ps.id))).ToList();
                        }
                        else
                        {
                            DateTime start = Convert.ToDateTime(startdatestr);
                            DateTime end = Convert.ToDateTime(enddatestr);
                            // Both date bounds are strict here, so a sale stamped exactly at start
                            // or at end is left out, unlike the inclusive bounds in
                            // GetPosSaleToShowInfo.
                            poslist = db.PosSale.Where(ps => (ps.createat > start && ps.createat < end && (ps.salecode.Contains(text) || ps.vipname.Contains(text) || ps.viptel.Contains(text) || ps.vipCardNo.Contains(text) || idArr.Contains(ps.id)))).ToList();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("获取账单数据过程中产生错误", e);
            }
            return poslist;
        }

        /// <summary>
        /// Looks up one sale by its string id. It returns null both when no row matches and when
        /// the query fails, so a caller cannot tell the two cases apart.
        /// </summary>
        public PosSale GetPosSaleById(string Id)
        {
            try
            {
                using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        return db.PosSale.Where(ps=>ps.id==Id).FirstOrDefault();
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("获取账单数据过程中产生错误", e);
                return null;
            }

        }
        /// <summary>
        /// Matches salecode exactly. If several sales share the code, the first row the database
        /// returns is taken, since no ordering is applied.
        /// </summary>
        public PosSale GetPosSaleBysalecode(string salecode)
        {
            try
            {
                using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        return db.PosSale.Where(ps => ps.salecode == salecode).FirstOrDefault();
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("获取账单数据过程中产生错误", e);
                return null;
            }

        }
        /// <summary>
        /// Returns the stored detail rows unchanged, or an empty list on failure. Package component
        /// quantities are not scaled, unlike in GetPosSaleDetail.
        /// </summary>
        public List<PosSaleDetail> GetPosSaleDetails(string Id)
        {
            try
            {
                using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        return db.PosSaleDetail.Where(psd => psd.saleid == Id).ToList();
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("GetPosSaleDetails 执行异常", e);
                return new List<PosSaleDetail>();
            }
        }

        /// <summary>
        /// Returns the promotion rows linked to one detail line through detailLocalId. It returns
        /// an empty list when none exist and null when the query fails.
        /// </summary>
        public List<PromotionList> GetPosSaleDetailpromotionList(string detailLocalId)
        {
            try
            {
                using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        return db.PromotionList.Where(psd => psd.detailLocalId == detailLocalId).ToList();
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("GetPosSaleDetailpromotionList 执行异常", e);
                return null;
            }
        }

        /// <summary>
        /// Loads a sale's detail rows and scales each package component by its package's quantity.
        /// A package header has ispackage true and goodsid 0. Its components share the header's
        /// DetailLocalCode and have a non-zero goodsid. A header with quantity 2 and a component
        /// with quantity 3 returns the component as 6. The change is made only to the loaded
        /// objects and is never submitted. Any exception returns null without logging.
        /// </summary>
        public List<PosSaleDetail> GetPosSaleDetail(string Id)
        {
            try
            {
                using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        var oldPosSaleDetails = db.PosSaleDetail.Where(psd => psd.saleid == Id).ToList();
                        List<PosSaleDetail> list = oldPosSaleDetails.FindAll(v =>
                        {
                            return v.ispackage == true && v.goodsid == 0;
                        });
                        foreach (var pack in list)
                        {
                            List<PosSaleDetail> packDs = oldPosSaleDetails.FindAll(v =>
                            {
                                // The null test keeps a header with no DetailLocalCode from
                                // claiming components that also have none. The goodsid test keeps
                                // headers themselves out of the list. If two headers share a code,
                                // their components are multiplied by both quantities.
                                return v.DetailLocalCode != null && v.DetailLocalCode == pack.DetailLocalCode && v.goodsid != 0;
                            });
                            foreach (var packD in packDs)
                            {
                                // Fetches the element with packD's id from the same list. When ids
                                // are unique this is the packD object itself.
                                var obj = oldPosSaleDetails.Where(v =>
                                {
                                    return v.id == packD.id;
                                }).FirstOrDefault();
                                obj.quantity = obj.quantity * pack.quantity;
                            }
                        }
                        return oldPosSaleDetails;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all payment rows of one sale, matched on possaleid, and returns null on failure.
        /// </summary>
        public List<PosSalePayment> GetPosSalePayment(string Id)
        {
            try
            {
                using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        return db.PosSalePayment.Where(psp => psp.possaleid == Id).ToList();
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("GetPosSalePayment 执行异常", e);
                return null;
            }
        }
        /// <summary>
        /// Matches history rows by tradeno against the sale code rather than the sale id. It
        /// returns an empty list on failure.
        /// </summary>
        public List<VipTradeHistory> GetVipTradeHistory(string sale_code)
        {
            try
            {
                using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        return db.VipTradeHistory.Where(psp => psp.tradeno == sale_code).ToList();
                    }
                }
            }
            catch (Exception e)
            {

                _log.Error("GetVipTradeHistory 执行异常", e);
                return new List<VipTradeHistory>();
            }
        }
    }
}
