/*
 * Queues downloaded table rows as sync entries and later writes them into the local cashier
 * database in one locked transaction, together with each table's sync timestamp. AddSyncInfo fills
 * the queue, and Save2LocalDb drains it by asking GetBatchSql, then getPromotionTablesBatchSql,
 * then getSpecialTablesBatchSql for SQL, moving to the next builder only while the result is still
 * empty. On a first download, tables are emptied and the rows are bulk inserted with fresh local
 * ids. On an incremental download, per-row handlers write changes directly. Goods unit ids
 * gathered along the way drive a unit-name repair in the same transaction, while
 * UpdateGoodsUnitName applies the _syncGoodsUnit list to Goods, Package and, optionally, the
 * in-memory cache. Both database paths hold ReadAllOpt._dbLock.
 */
using log4net;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json;
using belbebex.pos;
using belbebex.pos.data;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Text;
using System.Threading;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        /// <summary>
        /// Copied from each entry in Save2LocalDb before any builder runs for it. The builders read
        /// it to choose between clearing and bulk inserting or incremental updating, so they must
        /// not be called before it is set.
        /// </summary>
        private bool _isFirstDownload;
        /// <summary>
        /// Pending entries in arrival order. Save2LocalDb consumes them and clears the list in its
        /// finally block, whether or not the commit succeeded.
        /// </summary>
        private readonly List<SyncInfo> _syncInfos;
        private readonly PosConfigBC _posConfigBc = new PosConfigBC();
        /// <summary>
        /// Unit ids collected from goods rows during one Save2LocalDb run. It is cleared at the
        /// start of the run and again after the unit-name repair, so ids never carry over from an
        /// earlier run.
        /// </summary>
        private List<int> _lstGoodsUnit = new List<int>();
        /// <summary>
        /// Units whose names must be copied into Goods and Package. UpdateGoodsUnitName consumes
        /// the list and nulls it, and ClearGoodsUnitList discards it unused.
        /// </summary>
        public List<belbebex.pos.model.cashierdb.table.GoodsUnit> _syncGoodsUnit;

        public PosWebBC()
        {
            _syncInfos = new List<SyncInfo>();
        }

        /// <summary>
        /// 添加同步信息到队列
        /// </summary>
        /// <param name="dataDownloaded">下载数据</param>
        /// <param name="timestamp">时间戳</param>
        /// <param name="tableName">表名</param>
        public void AddSyncInfo(List<object> dataDownloaded, string timestamp, string tableName, bool isFirstDownload)
        {
            // The list reference is stored as given. tableName is the key used for the PosDownload
            // timestamp row, while the row type taken from the list later decides which SQL
            // builder handles the entry.
            var info = new SyncInfo()
            {
                ObjectList = dataDownloaded,
                timestamp = timestamp,
                tableName = tableName,
                isFirstDownload = isFirstDownload
            };
            _syncInfos.Add(info);
        }

        public List<SyncInfo> GetSyncInfos()
        {
           // Returns the live queue, not a copy, so changes made by a caller affect what
           // Save2LocalDb will process.
           return _syncInfos;
        }

        /// <summary>
        /// 保存到数据库 
        /// </summary>
        /// <param name="isFirstCommit"></param>
        public void Save2LocalDb(bool isFirstCommit = false)
        {
            _lstGoodsUnit.Clear();

            // Serializes this save with UpdateGoodsUnitName and any other holder of the same lock,
            // so two writers never share the local database at once.
            lock (ReadAllOpt._dbLock)
            {
                try
                {                
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext cashierData = new CashierDataContext(conn))
                        {
                            if (cashierData.Connection.State == ConnectionState.Closed)
                            {
                                cashierData.Connection.Open();
                            }

                            // Assigning the transaction to the data context makes every later
                            // ExecuteCommand and SubmitChanges call run inside it, so the whole
                            // queue commits or rolls back as one unit.
                            using (var tran = cashierData.Transaction = cashierData.Connection.BeginTransaction())
                            {
                                try
                                {
                                    List<string> commands = new List<string>();

                                    if (_syncInfos.Count > 0)
                                    {
                                        foreach (SyncInfo eachSyncInfo in _syncInfos)
                                        {
                                            // Entries with a null or empty list are skipped
                                            // entirely, including their PosDownload timestamp, so
                                            // that table's sync time does not advance.
                                            if (eachSyncInfo.ObjectList != null && eachSyncInfo.ObjectList.Count > 0)
                                            {
                                                // The first element's type stands for the whole
                                                // list, so every element must be of that type, or
                                                // the casts in the builders fail. The short name
                                                // drives promotion dispatch and the full name drives
                                                // the other two builders.
                                                string typeName = eachSyncInfo.ObjectList[0].GetType().Name;
                                                string fullName = eachSyncInfo.ObjectList[0].GetType().FullName;
                                                _isFirstDownload = eachSyncInfo.isFirstDownload;

                                                _log.Info($"开始更新本地表 {fullName}，first={_isFirstDownload.ToString()}");
                                                // An empty result means the builder produced no SQL.
                                                // Incremental handlers write rows directly and also
                                                // return nothing, so such an entry still passes on
                                                // to the next builder, which matches on a different
                                                // form of the type name.
                                                List<string> resultList =
                                                    GetBatchSql(fullName, eachSyncInfo.ObjectList, cashierData, isFirstCommit);
                                                if (resultList.Count == 0)
                                                {
                                                    resultList = getPromotionTablesBatchSql(typeName, eachSyncInfo.ObjectList, cashierData, isFirstCommit);
                                                }

                                                if (resultList.Count == 0)
                                                {
                                                    resultList = getSpecialTablesBatchSql(fullName, eachSyncInfo.ObjectList, cashierData, isFirstCommit);
                                                }

                                                // The timestamp row is found by the entry's
                                                // tableName. Changing or inserting it is only
                                                // tracked here and reaches the database at
                                                // SubmitChanges, after all collected commands have
                                                // run.
                                                belbebex.pos.model.cashierdb.table.PosDownload download =
                                                    cashierData.PosDownload.FirstOrDefault(p => p.tablename == eachSyncInfo.tableName);
                                                if (download != null)
                                                {
                                                    //更新时间戳
                                                    download.synctime = eachSyncInfo.timestamp;
                                                }
                                                else
                                                {
                                                    //关键补充处
                                                    var posDownoad = new PosDownload()
                                                    {
                                                        tablename = eachSyncInfo.tableName,
                                                        synctime = eachSyncInfo.timestamp
                                                    };
                                                    cashierData.PosDownload.InsertOnSubmit(posDownoad);
                                                }

                                            // Statements are gathered, not run yet. Table deletes
                                            // issued by the builders have already executed, so
                                            // every delete precedes every insert.
                                            commands.AddRange(resultList);
                                            }
                                        }
                                    }

                                    //单位修复
                                    if(_lstGoodsUnit != null && _lstGoodsUnit.Count > 0
                                        && CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits != null)
                                    {
                                        // For each collected unit id that exists in the cached
                                        // GoodsUnits, one update copies its name onto Goods. Ids
                                        // missing from the cache are skipped. Single quotes are
                                        // doubled for the SQL literal, so a name a'b is written as
                                        // 'a''b'.
                                        foreach (var id in _lstGoodsUnit)
                                        {
                                            //在缓存中查找
                                            belbebex.pos.model.cashierdb.table.GoodsUnit unit =
                                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.Find(x => x.id == id);
                                            if (unit != null)
                                            {
                                                commands.Add(string.Format("update Goods set goods_unit_name = '{0}' where goods_unit_id = {1}",
                                                    (unit.goodsunitname ?? string.Empty).Replace("'", "''"), id.ToString()));
                                            }
                                        }
                                        // Cleared here so the next save starts with no leftover
                                        // ids, in addition to the clear at the top of the method.
                                        _lstGoodsUnit.Clear();
                                    }

                                    // Runs the entries' SQL in queue order and the unit-name
                                    // repairs last, so the repaired names overwrite whatever names
                                    // the inserts wrote.
                                    foreach (string eachCommand in commands)
                                    {
                                        // The 5 ms pause runs after every statement while the lock
                                        // is held, so 1000 statements add about 5 seconds.
                                        cashierData.ExecuteCommand(eachCommand);
                                        //批量执行命令导致锁表，延时
                                        Thread.Sleep(5);
                                    }

                                    // SubmitChanges writes the tracked PosDownload changes, plus
                                    // anything the direct handlers left tracked on the context,
                                    // inside the same transaction before the commit.
                                    cashierData.SubmitChanges();
                                    cashierData.Transaction.Commit();
                                    // The logged count covers only the collected statements, not
                                    // rows written directly by the incremental handlers.
                                    _log.InfoFormat("Save2LocalDb 完成，成功提交 {0} 条", commands.Count);
                                }
                                catch (Exception ex)
                                {
                                    // Any failure in building or executing rolls back the deletes,
                                    // inserts and timestamps together. The exception is logged and
                                    // not rethrown, so the caller gets no signal.
                                    try
                                    {
                                        cashierData.Transaction?.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception e)
                                    {
                                        _log.Error("事务回滚失败", e);
                                    }
                                    _log.Error("Save2LocalDb 失败", ex);
                                }
                                finally
                                {
                                    // Because the queue is cleared even after a rollback, failed
                                    // entries are dropped rather than retried. Their timestamps
                                    // were rolled back too, so the stored sync time still points
                                    // before them.
                                    _syncInfos.Clear();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from getting or opening the connection and from starting
                    // the transaction. In those cases the inner finally never runs, so the queue
                    // is kept for a later call.
                    _log.Error("Save2LocalDb 失败-外层", ex);
                }
            }
        }

        /// <summary>
        /// 特殊处理商品单位，如果不紧急处理，很快就会死锁
        /// </summary>
        public void ClearGoodsUnitList()
        {
            // After this, UpdateGoodsUnitName finds no list and returns without touching the
            // database.
            _syncGoodsUnit?.Clear();
            _syncGoodsUnit = null;
        }

        /// <summary>
        /// 更新商品单位名
        /// 这样每次更新数据，将在down数据落地之后的，又更正回来。
        /// 如果先更新内存，数据库落地很慢的话，就有机会更新内存之后，数据又落地，再更新数据库，然后又更新内存(已更新，直接跳过)，最后再更新数据库(已更新，直接跳过)
        /// </summary>
        public void UpdateGoodsUnitName(bool updateMemory = false)
        {
            // Nothing happens when the list is null or empty, apart from setting it to null at the
            // end.
            if (_syncGoodsUnit != null && _syncGoodsUnit.Count > 0)
            {
                _log.Debug("[单位更新]开始");

                StringBuilder sbGodds = new StringBuilder();
                StringBuilder sbPackage = new StringBuilder();

                foreach (belbebex.pos.model.cashierdb.table.GoodsUnit itm in _syncGoodsUnit)
                {
                    // Builds one multi-statement batch per table, with one update per unit. For
                    // example, unit 7 named box gives "update Goods set goods_unit_name = 'box'
                    // where goods_unit_id = 7;" and a matching Package update on goodsUnitId.
                    sbGodds.AppendLine(string.Format("update Goods set goods_unit_name = '{0}' where goods_unit_id = {1};", (itm.goodsunitname ?? string.Empty).Replace("'", "''"), itm.id));
                    sbPackage.AppendLine(string.Format("update Package set goodsUnitName = '{0}' where goodsUnitId = {1};", (itm.goodsunitname ?? string.Empty).Replace("'", "''"), itm.id));
                }

                lock (ReadAllOpt._dbLock)
                {
                    try
                    {
                        using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                        {
                            using (CashierDataContext cashierData = new CashierDataContext(conn))
                            {
                                if (cashierData.Connection.State == ConnectionState.Closed)
                                {
                                    cashierData.Connection.Open();
                                }

                                // The transaction is attached to the context inside the try, so
                                // both batches and the submit commit or roll back together.
                                using (var tran = cashierData.Connection.BeginTransaction())
                                {
                                    try
                                    {
                                        cashierData.Transaction = tran;
                                        // Each ExecuteCommand sends a whole batch, so a unit list
                                        // of any length costs two database calls.
                                        cashierData.ExecuteCommand(sbGodds.ToString());
                                        cashierData.ExecuteCommand(sbPackage.ToString());

                                        //批量执行命令导致锁表，延时
                                        Thread.Sleep(5);

                                        cashierData.SubmitChanges();
                                        tran.Commit();
                                    }
                                    catch (Exception ex)
                                    {
                                        try
                                        {
                                            tran.Rollback();
                                            _log.Info("事务已回滚");
                                        }
                                        catch (Exception e)
                                        {
                                            _log.Error("事务回滚失败", e);
                                        }
                                        // A failed database update is only logged. The memory
                                        // update below still runs if it was requested, so the
                                        // cache can hold names the database rolled back.
                                        _log.Error("UpdateGoodsUnitName", ex);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("UpdateGoodsUnitName", ex);
                    }
                }

                    // Copies each unit's name onto the cached effective goods and packages that
                    // carry its id, matching the updates just made in the database.
                    if (updateMemory)
                    {
                        _log.Debug("[单位更新]缓存更新");
                        //更新内存中的商品单位
                        try
                        {
                            foreach (belbebex.pos.model.cashierdb.table.GoodsUnit itm in _syncGoodsUnit)
                            {
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.FindAll(x => x.goodsunitid == itm.id).ForEach(x =>
                                {
                                    x.goodsunitname = itm.goodsunitname;
                                });
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(x => x.goodsUnitId == itm.id).ForEach(x =>
                                {
                                    x.goodsUnitName = itm.goodsunitname;
                                });
                            }
                        }
                        catch (Exception e)
                        {
                            _log.Error("更新缓存中商品表单位名 失败", e);
                        }
                    }
                    // Emptied after use. The null assignment that follows also runs when there was
                    // nothing to do, so a new list must be assigned before the next call has any
                    // effect.
                    _syncGoodsUnit.Clear();
                _log.Debug("[单位更新]结束");
            }
            _syncGoodsUnit = null;
        }

        /// <summary>
        /// 获取 每种表的通用sql
        /// </summary>
        /// <param name="tableFullName"></param>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private List<string> getSpecialTablesBatchSql(string tableFullName, List<object> dataList, CashierDataContext cashierData, bool isFirstCommit = false)
        {
            // Matches on the full type name. Any type not listed returns an empty list without
            // touching the database.
            List<string> result = new List<string>();
            if (dataList == null || dataList.Count == 0)
            {
                return result;
            }
            //第一次下载 先清空 然后批量插入——效率最高
            if (_isFirstDownload)
            {
                switch (tableFullName)
                {
                    case "belbebex.pos.goods.models.Item":
                    case "belbebex.pos.model.cashierdb.table.Goods":
                        result = BatchInsertGoods(dataList, cashierData, isFirstCommit);

                        break;
                    case "belbebex.pos.model.cashierdb.table.Package":
                        // The delete runs immediately inside the open transaction rather than
                        // being queued, so it takes effect before any queued insert.
                        cashierData.ExecuteCommand(CashierDataHelper.GetBatchDeleteSql<belbebex.pos.model.cashierdb.table.Package>());
                        List<belbebex.pos.model.cashierdb.table.Package> packages = new List<belbebex.pos.model.cashierdb.table.Package>();
                        foreach (belbebex.pos.model.cashierdb.table.Package eachObj in dataList)
                        {
                            //商品组包关系可以添加多次，因此添加唯一键
                            eachObj.localid = Guid.NewGuid().ToString();
                            packages.Add(eachObj);
                        }
                       
                        result = CashierDataHelper.GetBatchInsertSQL(packages , true);
                        break;

                    case "belbebex.pos.model.cashierdb.table.PackageGroup":
                        cashierData.ExecuteCommand(CashierDataHelper.GetBatchDeleteSql<belbebex.pos.model.cashierdb.table.PackageGroup>());
                        List<belbebex.pos.model.cashierdb.table.PackageGroup> packageGroups = new List<PackageGroup>();
                        foreach (belbebex.pos.model.cashierdb.table.PackageGroup eachObj in dataList)
                        {
                            //组包和组合关系可以添加多次，因此添加唯一键
                            eachObj.localid = Guid.NewGuid().ToString();
                            packageGroups.Add(eachObj);
                        }

                        result = CashierDataHelper.GetBatchInsertSQL(packageGroups, true);
                        break;
                }
            }
            else {
                // Incremental downloads. Goods may still take the full-insert path, while packages
                // and package groups are applied row by row and return no SQL.
                switch (tableFullName)
                {
                    case "belbebex.pos.goods.models.Item":
                    case "belbebex.pos.model.cashierdb.table.Goods":
                        string lastSyncGoodsTime = GetPosDownloadTimeStamp("Goods");
                        // When the stored Goods timestamp still equals this initial value, no
                        // goods sync has been recorded yet, so the table is reloaded in full
                        // rather than updated.
                        if (lastSyncGoodsTime == "1900-01-01 00:00:00")
                        {
                            result = BatchInsertGoods(dataList, cashierData, isFirstCommit);
                            break;
                        }
                        //else 用增量更新

                        var goodses = dataList.ConvertAll(obj=>(Item)obj);
                        // DoGoodses_u decides which rows need inserting. Only those rows become
                        // insert SQL, but the unit ids of every row in the entry are queued for
                        // the name repair.
                        List<object> goodsList = DoGoodses_u(goodses, cashierData);
                        if (goodsList != null && goodsList.Any())
                        {
                            result = CashierDataHelper.GetBatchInsertSQL(goodsList, false);
                            //取单位id
                            _lstGoodsUnit.AddRange(dataList.ConvertAll(obj => (Item)obj).GroupBy(x=>x.goodsunitid).Select(x=>x.Key).ToList());
                        }
                        break;
                    case "belbebex.pos.model.cashierdb.table.Package":
                        foreach (object eachObj in dataList)
                        {
                            DoPackage((belbebex.pos.model.cashierdb.table.Package)eachObj, cashierData);
                        }
                        break;

                    case "belbebex.pos.model.cashierdb.table.PackageGroup":
                        foreach (object eachObj in dataList)
                        {
                            DoPackageGroup((belbebex.pos.model.cashierdb.table.PackageGroup)eachObj, cashierData);
                        }
                        break;
                }

            }

            return result;
        }

        private List<string> BatchInsertGoods(List<object> dataList, CashierDataContext cashierData, bool isFirstCommit = false)
        {
            // Goods is emptied only when TableInfoAdditionList has no "Goods" entry or this is the
            // first commit. Otherwise the new rows are added to the existing ones.
            if (CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.Find(x => x.TableName == "Goods") == null
                 | isFirstCommit)
            {
                string delSql = CashierDataHelper.GetBatchDeleteSql<Goods>();
                _log.DebugFormat("清空表 {0}", delSql);
                cashierData.ExecuteCommand(delSql);
            }

            List<Item> items = new List<Item>();
            // Every element is cast to Item. Each one gets a fresh GUID local id before the insert
            // SQL is built.
            foreach (Item eachObj in dataList)
            {
                eachObj.localid = System.Guid.NewGuid().ToString();
                items.Add(eachObj);
            }
            // Distinct unit ids of the inserted items are queued so Save2LocalDb can repair their
            // unit names after the inserts.
            _lstGoodsUnit.AddRange(items.GroupBy(x => x.goodsunitid).Select(x => x.Key).ToList());
            var goodsList = CashierDataHelper.GetBatchInsertSQL(items, false);
            return goodsList;
        }

        /// <summary>
        /// Switches on the short type name. When IsMelnolia is set it returns nothing, so promotion
        /// entries fall through to the other handlers unchanged. Incremental paths write rows
        /// directly and return an empty list; first-download paths clear the table and return
        /// insert SQL.
        /// </summary>
        private List<string> getPromotionTablesBatchSql(string tableName, List<object> dataList, CashierDataContext cashierData, bool isFirstCommit = false)
        {
            List<string> result = new List<string>();
            //不启用促销表 sql
            if (CurrUserLogin.IsMelnolia)
            {
                return result;
            }

            switch (tableName)
            {
                case "PosPromotion":
                    // Incremental promotions are written row by row through DoPosPromotion, so
                    // this case returns no SQL.
                    if (!_isFirstDownload)
                    {
                        foreach (object eachObj in dataList)
                        {
                            DoPosPromotion((PosPromotion)eachObj, cashierData);
                        }

                    }
                    else
                    {
                        //第一次下载 先清空 然后批量插入——效率最高
                        DeleteTable<PosPromotion>("DietPromotion", cashierData, isFirstCommit);
                        List<PosPromotion> promotions = new List<PosPromotion>();
                        foreach (PosPromotion eachObj in dataList)
                        {
                            eachObj.localid = Guid.NewGuid().ToString();
                            promotions.Add(eachObj);
                        }
                        result = CashierDataHelper.GetBatchInsertSQL(promotions, false);
                    }
                    break;
                case "PosDietPromotionGoodsr":

                    List<belbebex.pos.model.cashierdb.table.PosDietPromotionGoodsr> promotionGoodsrs = dataList.ConvertAll<belbebex.pos.model.cashierdb.table.PosDietPromotionGoodsr>(
                         new Converter<object, belbebex.pos.model.cashierdb.table.PosDietPromotionGoodsr>(
                             x => (belbebex.pos.model.cashierdb.table.PosDietPromotionGoodsr)x));

                    if (!_isFirstDownload)
                    {
                        // Replaces each promotion's goods set. All stored relations for every
                        // distinct promotion id in the batch are deleted, then only rows not
                        // flagged deleted are re-added. Rows with no promotion id trigger no
                        // delete but are still re-added unless flagged.
                        int[] promotionIds = promotionGoodsrs.Where(x => x.dietpromotionid.HasValue).Select(x => x.dietpromotionid.Value).Distinct().ToArray();
                        DeletePromotionGoodsRByPromotionId(promotionIds, cashierData)  ;
                        // For example, rows for promotions 3, 3 and 8, one of them flagged
                        // deleted, delete all stored relations of 3 and 8 and then re-add the two
                        // unflagged rows.
                        foreach (belbebex.pos.model.cashierdb.table.PosDietPromotionGoodsr eachPosDietPromotionGoodsr in promotionGoodsrs.FindAll(x => x.isdeleted == false))
                        {
                           
                                DoPosPromotionGoodsR(eachPosDietPromotionGoodsr, cashierData);
                            
                        }
                    }
                    else
                    {
                        //第一次下载 先清空 然后批量插入——效率最高
                        DeleteTable<belbebex.pos.model.cashierdb.table.PosDietPromotionGoodsr>("DietPromotionGoodsR", cashierData, isFirstCommit);
                        List<PosDietPromotionGoodsr> promotionGoodsrs2 = new List<PosDietPromotionGoodsr>();
                        foreach (PosDietPromotionGoodsr eachObj in promotionGoodsrs)
                        {
                            eachObj.localid = Guid.NewGuid().ToString();
                            promotionGoodsrs2.Add(eachObj);
                        }
                        result = CashierDataHelper.GetBatchInsertSQL(promotionGoodsrs2, false);
                    }
                    break;
                case "PosDietPromotionBuyGive":
                    if (!_isFirstDownload)
                    {
                        foreach (object eachObj in dataList)
                        {
                            DoPosDietPromotionBuyGive((PosDietPromotionBuyGive)eachObj, cashierData);
                        }
                    }
                    else
                    {
                        //第一次下载 先清空 然后批量插入——效率最高
                        DeleteTable<PosDietPromotionBuyGive>("DietPromotionBuyGive", cashierData, isFirstCommit);
                        List<PosDietPromotionBuyGive> givesList = new List<PosDietPromotionBuyGive>();
                        foreach (PosDietPromotionBuyGive eachObj in dataList)
                        {
                            eachObj.localid = Guid.NewGuid().ToString();
                            givesList.Add(eachObj);
                        }
                        result = CashierDataHelper.GetBatchInsertSQL(givesList, false);
                    }
                    break;
                case "PosDietPromotionDiscount":
                    if (!_isFirstDownload)
                    {
                        foreach (object eachObj in dataList)
                        {
                            DoPosDietPromotionDiscount((PosDietPromotionDiscount)eachObj, cashierData);
                        }
                    }
                    else
                    {
                        //第一次下载 先清空 然后批量插入——效率最高
                        DeleteTable<PosDietPromotionDiscount>("DietPromotionDiscount", cashierData, isFirstCommit);
                        List<PosDietPromotionDiscount> givesList = new List<PosDietPromotionDiscount>();
                        foreach (PosDietPromotionDiscount eachObj in dataList)
                        {
                            eachObj.localid = Guid.NewGuid().ToString();
                            givesList.Add(eachObj);
                        }
                        result = CashierDataHelper.GetBatchInsertSQL(givesList, false);
                    }
                    break;
                case "PosDietPromotionSatisfyReduce":
                    if (!_isFirstDownload)
                    {
                        foreach (object eachObj in dataList)
                        {
                            DoPosDietPromotionSatisfyReduce((PosDietPromotionSatisfyReduce)eachObj, cashierData);
                        }
                    }
                    else
                    {
                        //第一次下载 先清空 然后批量插入——效率最高
                        DeleteTable<PosDietPromotionSatisfyReduce>("DietPromotionSatisfyReduce", cashierData, isFirstCommit);
                        List<PosDietPromotionSatisfyReduce> givesList = new List<PosDietPromotionSatisfyReduce>();
                        foreach (PosDietPromotionSatisfyReduce eachObj in dataList)
                        {
                            eachObj.localid = Guid.NewGuid().ToString();
                            givesList.Add(eachObj);
                        }
                        result = CashierDataHelper.GetBatchInsertSQL(givesList, false);
                    }
                    break;
                case "PosDietPromotionSpecial":
                    if (!_isFirstDownload)
                    {
                        foreach (object eachObj in dataList)
                        {
                            DoPosDietPromotionSpecial((PosDietPromotionSpecial)eachObj, cashierData);
                        }
                    }
                    else
                    {
                        //第一次下载 先清空 然后批量插入——效率最高
                        DeleteTable<PosDietPromotionSpecial>("DietPromotionSpecial", cashierData, isFirstCommit);
                        List<PosDietPromotionSpecial> givesList = new List<PosDietPromotionSpecial>();
                        foreach (PosDietPromotionSpecial eachObj in dataList)
                        {
                            eachObj.localid = Guid.NewGuid().ToString();
                            givesList.Add(eachObj);
                        }
                        result = CashierDataHelper.GetBatchInsertSQL(givesList, false);
                    }
                    break;
                case "PosDietPromotionTotalReduce":
                    if (!_isFirstDownload)
                    {
                        foreach (object eachObj in dataList)
                        {
                            DoPosDietPromotionTotalReduce((PosDietPromotionTotalReduce)eachObj, cashierData);
                        }
                    }
                    else
                    {
                        //第一次下载 先清空 然后批量插入——效率最高
                        DeleteTable<PosDietPromotionTotalReduce>("DietPromotionTotalReduce", cashierData, isFirstCommit);
                        List<PosDietPromotionTotalReduce> givesList = new List<PosDietPromotionTotalReduce>();
                        foreach (PosDietPromotionTotalReduce eachObj in dataList)
                        {
                            eachObj.localid = Guid.NewGuid().ToString();
                            givesList.Add(eachObj);
                        }
                        result = CashierDataHelper.GetBatchInsertSQL(givesList, false);
                    }
                    break;
                case "PosDietPromotionQuantity":
                    if (!_isFirstDownload)
                    {
                        foreach (object eachObj in dataList)
                        {
                            DoPosDietPromotionQuantity((PosDietPromotionQuantity)eachObj, cashierData);
                        }
                    }
                    else
                    {
                        //第一次下载 先清空 然后批量插入——效率最高
                        DeleteTable<PosDietPromotionQuantity>("DietPromotionQuantity", cashierData, isFirstCommit);
                        List<PosDietPromotionQuantity> givesList = new List<PosDietPromotionQuantity>();
                        foreach (PosDietPromotionQuantity eachObj in dataList)
                        {
                            //PosDietPromotionQuantity 表无主键
                             givesList.Add(eachObj);
                        }
                        result = CashierDataHelper.GetBatchInsertSQL(givesList, false);
                    }
                    break;
            }
            // The result is empty for incremental downloads and for names not listed, which lets
            // Save2LocalDb pass the entry on to getSpecialTablesBatchSql.
            return result;
        }

        /// <summary>
        /// 删除旧店数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="tableName"></param>
        /// <param name="cashierData"></param>
        /// <param name="isFirstCommit">本次初始化有没有将表插入过数据</param>
        private void DeleteTable<T>(string tableName, CashierDataContext cashierData, bool isFirstCommit = false) where T : new()
        {
            //增量更新过就不能再删一次了
           if (CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.Find(x => x.TableName == tableName) == null
                | isFirstCommit) {
                 string delSql = CashierDataHelper.GetBatchDeleteSql<T>();
                  _log.DebugFormat("清空表 {0}", delSql);
                 // Runs at once on the caller's context, so inside Save2LocalDb the delete belongs
                 // to the same transaction as the inserts that follow.
                 cashierData.ExecuteCommand(delSql);
            }
        }
    }
}
