/*
 * Reads return, exchange and dish-return reasons from the cashier database. Each call opens its
 * own connection and data context, and both are disposed on exit. Both lookups keep only rows of
 * the requested type whose isdeleted flag converts to false. Both also swallow any exception and
 * return null.
 */
using System.Collections.Generic;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using System;
using System.Linq;

namespace belbebex.wpos.App.Components.PosTrade.DataBC
{
    public class GiveBackReasonBc
    {
        /// <summary>
        /// 获取退换货原因列表
        /// type-1为退货，2为换货，3为退菜
        /// </summary>
        public List<GiveBackReason> GetReasonList(int type)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var db = new CashierDataContext(conn))
                {
                    // The context is built on a connection created outside it, so it is opened
                    // here only when still closed.
                    if (db.Connection.State == System.Data.ConnectionState.Closed) db.Connection.Open();
                    return (from o in db.GiveBackReason where o.type == type && !Convert.ToBoolean(o.isdeleted) select o).ToList();
                }
            }
            catch { return null; }
        }

        public GiveBackReason GetReasonList(int type, int? id)
        {
            // A null or zero id returns an empty GiveBackReason without querying. An id with no
            // live match, say 5, still returns null from FirstOrDefault.
            if (id == null || id == 0) return new GiveBackReason();
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var db = new CashierDataContext(conn))
                {
                    if (db.Connection.State == System.Data.ConnectionState.Closed) db.Connection.Open();
                    // All matching rows are loaded by ToList before the first one is taken.
                    return (from o in db.GiveBackReason where o.type == type && !Convert.ToBoolean(o.isdeleted) && o.id == id select o).ToList().FirstOrDefault();
                }
            }
            catch { return null; }
        }
    }
}
