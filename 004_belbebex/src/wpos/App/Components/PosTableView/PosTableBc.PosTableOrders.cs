/*
 * Reads all order rows tied to one table id from the cashier database, as part of the PosTableBc
 * class. Each call opens its own connection and data context and disposes both when done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosTableBc
    {
        private List<PosTableOrder> GetPosTableOrders(int tableId)
        {
            List<PosTableOrder> posTableOrders = new();
            try
            {
                using IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
                using CashierDataContext db = new(connection);
                // The connection is opened only when it is closed, so one that is already open is
                // used as it is.
                if (db.Connection.State == ConnectionState.Closed)
                {
                    db.Connection.Open();
                }
                var list = db.PosTableOrder.Where(oo => oo.tableId == tableId).ToList();
                if (list is { Count: > 0 })
                {
                    posTableOrders.AddRange(list);
                }
            }
            catch (Exception e)
            {
                _log.Error("UpdateMeiTuanBusiness 执行异常", e);
            }

            // After a caught error this list is still empty, so callers get an empty list, never
            // null.
            return posTableOrders;
        }
    }
}
