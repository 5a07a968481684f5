/*
 * Merges records downloaded from the web side into the local cashier database through a
 * CashierDataContext. Each Do* method opens the connection if it is closed. On a first download it
 * gives every record a new GUID localid and queues an insert. Otherwise it matches the record to a
 * local row by server id and then replaces that row, updates it in place or inserts a new one.
 * None of the Do* methods calls SubmitChanges, so the caller must submit the same context to
 * persist the queued work. The exception is DoPosMenuGoods, which deletes rows at once with SQL
 * and returns the records for the caller to insert. SavePosDownLoad stores the sync timestamp for
 * each table under a shared lock, using its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DbLinq.Data.Linq;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Encoding = System.Text.Encoding;
using belbebex.pos.data;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {

        /// <summary>
        /// 处理退货原因
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoGiveBackReason(GiveBackReason posnew, CashierDataContext cashierData)
        {
            // Any exception is only logged, so the caller is not told that this record was
            // skipped.
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // On a first download no lookup is done: the record is inserted with a fresh
                // localid, which assumes the local table holds no row with this id yet.
                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.GiveBackReason.InsertOnSubmit(posnew);
                    return;
                }
                // Matching is by server id. The local row is replaced rather than updated: its
                // localid moves to the incoming object, and then the old row is deleted and the
                // new one inserted. The local key therefore stays the same.
                var posnewCode =
                    cashierData.GiveBackReason.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (posnewCode != null)
                {
                    posnew.localid = posnewCode.localid;
                    // The delete and the insert below are both only queued, and they take effect
                    // together when the caller calls SubmitChanges.
                    cashierData.GiveBackReason.DeleteOnSubmit(posnewCode);
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }
                cashierData.GiveBackReason.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                _log.Error("DoGiveBackReason 异常", ex);
            }
        }

        /// <summary>
        /// 处理商品菜单明细
        /// </summary>
        /// <param name="IListPosMenuGoods"></param>
        /// <param name="cashierData"></param>
        private List<object> DoPosMenuGoods(IList<PosMenuGoods> IListPosMenuGoods, CashierDataContext cashierData)
        {
            // The two worker delegates below both fill this result list, which is why every append
            // to it is made under a lock on the list.
            List<object> ListPosMenuGoods = new List<object>();
            try
            {
                // Empty or null input returns null, not an empty list, so callers must handle
                // null. An exception instead returns whatever was collected so far.
                if (IListPosMenuGoods == null || IListPosMenuGoods.Count <= 0)
                {
                    return null;
                }
                List<PosMenuGoods> posMenuGoodsList = IListPosMenuGoods.ToList();

                // Two delegates are started with BeginInvoke and run at the same time. Both read
                // the same incoming list and the same local snapshot, and they only write to the
                // locked result list.
                List<IAsyncResult> IAsyncResults = new List<IAsyncResult>();

                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }

                //线上菜单商品
                var aaa = cashierData.PosMenuGoods?.ToList();

                //需删除的
                IAsyncResults.Add(new Action<List<PosMenuGoods>, List<PosMenuGoods>>((x, y) =>
                {
                    // Deletion pass. The join pairs each incoming record with the local rows that
                    // share its id, and builds a copy with the incoming data and the local
                    // localid. Example: incoming ids {1,2} and local ids {2,3} give one copy, for
                    // id 2, carrying the localid of the local id-2 row. Records flagged isdeleted
                    // are joined too.
                    List<string> posMenuGoods_LocalIdList = new List<string>();
                    var mslist = y == null || !y.Any() ? null : x.Join(y, o1 => o1.id, o2 => o2.id,
                        (o1, o2) => new PosMenuGoods
                        {
                            id = o1.id,
                            goodscode = o1.goodscode,
                            goodsid = o1.goodsid,
                            goodsname = o1.goodsname,
                            saleprice = o1.saleprice,
                            vipprice = o1.vipprice,
                            vipprice2 = o1.vipprice2,
                            vipPrice3 = o1.vipPrice3,
                            vipPrice4 = o1.vipPrice4,
                            vipPrice5 = o1.vipPrice5,
                            menuid = o1.menuid,
                            createat = o1.createat,
                            createby = o1.createby,
                            lastupdateat = o1.lastupdateat,
                            lastupdateby = o1.lastupdateby,
                            isdeleted = o1.isdeleted,
                            ispackage = o1.ispackage,
                            localid = o2.localid,
                            isShopShow = o1.isShopShow
                        }).ToList();
                    if (mslist != null && mslist.Count > 0)
                    {
                        // Each localid is turned into a quoted SQL literal: a null becomes '' and
                        // any single quote is doubled, so ab'c becomes 'ab''c'.
                        posMenuGoods_LocalIdList = mslist.Select(p => "'" + (p.localid ?? "").Replace("'", "''") + "'").ToList();
                    }
                    if (posMenuGoods_LocalIdList.Count > 0)
                    {
                        // Builds one batch DELETE whose condition lists every matched local_id in
                        // a single IN clause.
                        var deletesql = CashierDataHelper.GetBatchDeleteSqlByParameter<PosMenuGoods>(
                            new List<string> { " local_id in (" + string.Join(",", posMenuGoods_LocalIdList) + ")" }, true);
                        _log.DebugFormat("清空表 {0}", deletesql);
                        // ExecuteCommand runs at once rather than at SubmitChanges, so the matched
                        // local rows are already gone even if the caller never submits.
                        cashierData.ExecuteCommand(deletesql);
                        if (mslist != null)
                        {
                            // The matched copies are returned so the caller can insert them again
                            // with their old localid, which turns the delete into a replace.
                            lock (ListPosMenuGoods)
                            {
                                ListPosMenuGoods.AddRange(mslist);
                            }
                        }
                    }
                }).BeginInvoke(posMenuGoodsList, aaa, null, null));

                //需新增的
                IAsyncResults.Add(new Action<List<PosMenuGoods>, List<PosMenuGoods>>((x, y) =>
                {
                    //已添加过的就排除
                    var mslist = x.Where(oo => y == null || y.Count <= 0 || !y.Exists(p => p.id == oo.id) && !oo.isdeleted).Select(oo => new PosMenuGoods
                    {
                        id = oo.id,
                        goodscode = oo.goodscode,
                        goodsid = oo.goodsid,
                        goodsname = oo.goodsname,
                        saleprice = oo.saleprice,
                        vipprice = oo.vipprice,
                        vipprice2 = oo.vipprice2,
                        vipPrice3 = oo.vipPrice3,
                        vipPrice4 = oo.vipPrice4,
                        vipPrice5 = oo.vipPrice5,
                        menuid = oo.menuid,
                        createat = oo.createat,
                        createby = oo.createby,
                        lastupdateat = oo.lastupdateat,
                        lastupdateby = oo.lastupdateby,
                        isdeleted = oo.isdeleted,
                        ispackage = oo.ispackage,
                        isShopShow = oo.isShopShow,
                        localid = Guid.NewGuid().ToString()
                    }).ToList();
                    // Insertion pass. Because && binds tighter than ||, every incoming record is
                    // kept when the local snapshot is null or empty, deleted ones included.
                    // Otherwise a record is kept only if its id is absent locally and it is not
                    // deleted. Each kept record is copied with a new GUID localid.
                    if (mslist.Count > 0)
                    {
                        lock (ListPosMenuGoods)
                        {
                            ListPosMenuGoods.AddRange(mslist);
                        }
                    }
                }).BeginInvoke(posMenuGoodsList, aaa, null, null));

                // Waits for both delegates before returning, since both append to the result list.
                // Each wait handle is closed after use.
                foreach (var item in IAsyncResults)
                {
                    item.AsyncWaitHandle.WaitOne();
                    item.AsyncWaitHandle.Close();
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPosMenuGoods 异常", ex);
            }
            // The result holds the replaced records, with their old localid, and the new records,
            // with a new GUID.
            return ListPosMenuGoods;
        }

        /// <summary>
        /// 处理POS机 菜单名称列表
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoPosMenu(PosMenu posnew, CashierDataContext cashierData)
        {

            // This method follows the same replace-by-id pattern as DoGiveBackReason, here for
            // menu headers.
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.PosMenu.InsertOnSubmit(posnew);
                    return;
                }
                var posnewCode =
                    cashierData.PosMenu.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (posnewCode != null)
                {
                    // Keeping the old localid means local data keyed by it still finds the menu
                    // after the delete and insert.
                    posnew.localid = posnewCode.localid;
                    cashierData.PosMenu.DeleteOnSubmit(posnewCode);
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }
                cashierData.PosMenu.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                _log.Error("DoPosMenu 异常", ex);
            }
        }

        /// <summary>
        /// 处理POS桌台列表
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoPosTable(PosTable posnew, CashierDataContext cashierData)
        {

            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // On a first download every table record is inserted without a lookup.
                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.PosTable.InsertOnSubmit(posnew);
                    return;
                }
                // Unlike the menu methods, an existing table row is updated in place. Its localid
                // is left untouched, and a deleted record only sets isdeleted on the row instead
                // of removing it.
                var posnewCode = cashierData.PosTable.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (posnewCode != null)
                {
                    posnewCode.areaid = posnew.areaid;
                    posnewCode.code = posnew.code;
                    posnewCode.createat = posnew.createat;
                    posnewCode.createby = posnew.createby;
                    posnewCode.id = posnew.id;
                    posnewCode.isdeleted = posnew.isdeleted;
                    posnewCode.lastupdateat = posnew.lastupdateat;
                    posnewCode.lastupdateby = posnew.lastupdateby;
                    posnewCode.memo = posnew.memo;
                    posnewCode.name = posnew.name;
                    posnewCode.num = posnew.num;
                    posnewCode.status = posnew.status;
                }
                else
                {
                    //新增的删除就不添加
                    if (posnew.isdeleted == false)
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                        cashierData.PosTable.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPosTable 异常", ex);
            }
        }

        /// <summary>
        /// 处理POS区域列表
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoPosArea(PosArea posnew, CashierDataContext cashierData)
        {

            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // Same flow as DoPosTable: a bulk insert on a first download, otherwise an update
                // in place or an insert of records that are not deleted.
                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.PosArea.InsertOnSubmit(posnew);
                    return;
                }
                // The area fields are copied onto the tracked row, so SubmitChanges writes them as
                // an update keyed by the row's existing localid.
                var posnewCode = cashierData.PosArea.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (posnewCode != null)
                {
                    posnewCode.code = posnew.code;
                    posnewCode.createat = posnew.createat;
                    posnewCode.createby = posnew.createby;
                    posnewCode.id = posnew.id;
                    posnewCode.isdeleted = posnew.isdeleted;
                    posnewCode.lastupdateat = posnew.lastupdateat;
                    posnewCode.lastupdateby = posnew.lastupdateby;
                    posnewCode.memo = posnew.memo;
                    posnewCode.name = posnew.name;
                }
                else
                {
                    //新增的删除就不添加
                    if (posnew.isdeleted == false)
                    {
                        // Only areas that are new and not deleted get a new localid and are
                        // inserted.
                        posnew.localid = Guid.NewGuid().ToString();
                        cashierData.PosArea.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPosArea 异常", ex);
            }
        }

        /// <summary>
        /// 保存最近下载时间
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="timestamp"></param>
        public void SavePosDownLoad(string tableName, string timestamp = null)
        {
            // ReadAllOpt._dbLock serialises this write with other code that takes the same lock. A
            // private connection and context are opened and then disposed when the block ends.
            lock (ReadAllOpt._dbLock)
            {
                //写入下载时间
                using (var conn = ReadAllOpt.GetConnectionNew(0))
                using (var cashierData = new CashierDataContext(conn))
                {
                    if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    {
                        cashierData.Connection.Open();
                    }
                    try
                    {
                        // A null or empty timestamp is stored as the fixed value 1900-01-01
                        // 00:00:00 instead of being left blank.
                        if (string.IsNullOrEmpty(timestamp))
                        {
                            timestamp = "1900-01-01 00:00:00";
                        }
                        // The table keeps one row per table name: an existing row gets its
                        // synctime overwritten, and otherwise a new row is inserted.
                        var posdownload =
                            cashierData.PosDownload.Where(oo => oo.tablename == tableName)
                                .FirstOrDefault();
                        if (posdownload != null)
                        {
                            posdownload.synctime = timestamp;
                        }
                        else
                        {
                            var posnew = new PosDownload() { tablename = tableName, synctime = timestamp };
                            cashierData.PosDownload.InsertOnSubmit(posnew);
                        }
                        // This submits only the private context's PosDownload change, not the work
                        // queued on contexts passed to the Do* methods.
                        cashierData.SubmitChanges();
                        // _syncInfos is cleared only after a successful submit. If the submit
                        // throws, the catch skips the clear and the entries stay.
                        _syncInfos.Clear();
                        _log.Info("同步时间提交结束");
                    }
                    catch (Exception ex)
                    {
                        _log.Error(string.Format("写入同步时间失败"), ex);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other Do* methods, opening the connection and loading the table happen
        /// outside any try, so their failures reach the caller. Only the per-item work is caught
        /// and logged.
        /// </summary>
        public void DoGoodses(List<Goods> goodses, CashierDataContext cashierData)
        {
            if (cashierData.Connection.State == ConnectionState.Closed)
            {
                cashierData.Connection.Open();
            }
            // The whole Goods table is loaded once and each incoming item is looked up in memory.
            // The rows come from this context, so changes made to them are tracked for
            // SubmitChanges.
            var allExists = cashierData.Goods.Select(oo => oo).ToList();
            foreach (var posnew in goodses)
            {

                try
                {
                    // On a first download each item is queued as an insert with a new localid and
                    // the loop moves to the next item.
                    if (_isFirstDownload)
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                        cashierData.Goods.InsertOnSubmit(posnew);
                        continue;
                    }
                    // The lookup uses only the snapshot taken before the loop. Items queued as
                    // inserts earlier in this call are not in it, so two incoming items with the
                    // same new id are both inserted.
                    var posnewCode = allExists.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    if (posnewCode != null)
                    {

                        // Every synced field is copied onto the tracked row, and the row keeps its
                        // existing localid.
                        posnewCode.id = posnew.id;
                        posnewCode.neworderid = posnew.neworderid;
                        posnewCode.barcode = posnew.barcode;
                        posnewCode.catid = posnew.catid;
                        posnewCode.createat = posnew.createat;
                        posnewCode.createby = posnew.createby;
                        posnewCode.goodscode = posnew.goodscode;
                        posnewCode.goodsname = posnew.goodsname;
                        posnewCode.goodsstatus = posnew.goodsstatus;
                        posnewCode.goodsunitid = posnew.goodsunitid;
                        posnewCode.goodsunitname = posnew.goodsunitname;
                        posnewCode.imagename = posnew.imagename;
                        posnewCode.ischangeprice = posnew.ischangeprice;
                        posnewCode.isdeleted = posnew.isdeleted;
                        posnewCode.isdirty = posnew.isdirty;
                        posnewCode.isdsc = posnew.isdsc;
                        posnewCode.isforpoints = posnew.isforpoints;
                        posnewCode.ishotgood = posnew.ishotgood;
                        posnewCode.isnewgood = posnew.isnewgood;
                        posnewCode.ispricetag = posnew.ispricetag;
                        posnewCode.isstore = posnew.isstore;
                        posnewCode.istakeout = posnew.istakeout;
                        posnewCode.istemp = posnew.istemp;
                        posnewCode.lastsyncat = posnew.lastsyncat;
                        posnewCode.lastupdateat = posnew.lastupdateat;
                        posnewCode.lastupdateby = posnew.lastupdateby;
                        posnewCode.memo = posnew.memo;
                        posnewCode.memprice = posnew.memprice;
                        posnewCode.memprice2 = posnew.memprice2;
                        posnewCode.memPrice3 = posnew.memPrice3;
                        posnewCode.memPrice4 = posnew.memPrice4;
                        posnewCode.memPrice5 = posnew.memPrice5;
                        posnewCode.mnemonic = posnew.mnemonic;
                        posnewCode.pointsvalue = posnew.pointsvalue;
                        posnewCode.saleprice = posnew.saleprice;
                        posnewCode.takeoutprice = posnew.takeoutprice;
                        posnewCode.toweigh = posnew.toweigh;
                        posnewCode.standardname = posnew.standardname;
                        posnewCode.webimagename = posnew.webimagename;
                        posnewCode.weighplu = posnew.weighplu;
                        posnewCode.GoodTare = posnew.GoodTare;
                        posnewCode.isAllowChangePrice = posnew.isAllowChangePrice;
                        posnewCode.isAllowVipDiscount = posnew.isAllowVipDiscount;
                        posnewCode.comeFrom = posnew.comeFrom;
                        posnewCode.pricetype = posnew.pricetype;
                        posnewCode.packingunitid = posnew.packingunitid;
                        posnewCode.packingunitname = posnew.packingunitname;
                        // A packing unit name of "0" is stored as an empty string. This happens
                        // only on the update path, so a newly inserted item keeps "0".
                        if (posnewCode.packingunitname == "0")
                        {
                            posnewCode.packingunitname = "";
                        }

                        posnewCode.unitrelation = posnew.unitrelation;
                        posnewCode.purchaseprice = posnew.purchaseprice;
                        posnewCode.shippingprice = posnew.shippingprice;
                        posnewCode.standardorlevel = posnew.standardorlevel;
                        posnewCode.expirationdate = posnew.expirationdate;
                    }
                    else
                    {
                        // As with tables and areas, a new item that arrives already deleted is not
                        // inserted.
                        if (posnew.isdeleted == false)
                        {
                            posnew.localid = Guid.NewGuid().ToString();
                            cashierData.Goods.InsertOnSubmit(posnew);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Logging here lets the loop continue, so one bad item does not stop the rest
                    // of the batch.
                    _log.Error("DoGoods 异常", ex);
                }
            }
        }
    }

}
