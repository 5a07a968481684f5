/*
 * Writes synced goods-related records to the local cashier database and then mirrors them into the
 * logged-in user's in-memory goods cache. Each of the four Save methods follows the same order:
 * delete stored rows whose ids appear in the incoming list, insert every incoming row through
 * batch SQL built by CashierDataHelper, then call its paired Sync method. The Sync methods patch
 * the matching list under CurrUserLogin.CurrReadAllOpt.GoodsInfo by id, so the table and the cache
 * are updated from the same batch.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.data;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;


namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosWebBC));
        private static object obj_lock = new object();
        #region 保存用户定义的同步信息表
        /// <summary>
        /// Deleting by id before inserting makes the insert behave as an upsert, so a record
        /// already stored locally is replaced rather than duplicated. A null list throws from
        /// Select before the database is touched.
        /// </summary>
        internal void SaveOrderingGoods2Local(List<OrderingGoods> orderingGoodsList)
        {
            //先删除旧的数据
            var ids = orderingGoodsList.Select(x => x.id).ToArray();

            DeleteByIds(ids, "OrderingGoods");

            //执行SQL
            List<string> dtList = CashierDataHelper.GetBatchInsertSQL(orderingGoodsList, false);
            ExeSQL(dtList);
            SyncOrderingGoods2Memory(orderingGoodsList);
        }
        private void SyncOrderingGoods2Memory(List<OrderingGoods> dataList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.OrderingGoods != null)
            {
                //先删除旧的数据
                int[] ids = dataList.Select(x => x.id).ToArray();
                // The cache is patched by id, not rebuilt. With cached ids 1, 2, 3 and incoming
                // ids 2 and 4, RemoveAll leaves 1, 3 and AddRange gives 1, 3, 2, 4. Here every
                // incoming row is added, with no deleted filter.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.OrderingGoods.RemoveAll(x => ids.Contains(x.id));

                CurrUserLogin.CurrReadAllOpt.GoodsInfo.OrderingGoods.AddRange(dataList);
            }
            else
            {
                // A null cache is replaced by a new list built from the incoming rows, so later
                // adds or removes on the caller's list do not change which entries the cache
                // holds.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.OrderingGoods = new List<OrderingGoods>(dataList);
            }
        }
        #endregion

        #region 保存用户定义的同步信息表
        /// <summary>
        /// Uses the same delete-then-insert order as SaveOrderingGoods2Local. Rows flagged deleted
        /// are still written to the table, and only the memory step leaves them out.
        /// </summary>
        internal void SaveSelfWeighingGoods2Local(List<SelfWeighingGoods> selfWeighingGoodsList)
        {
            //先删除旧的数据
            var ids = selfWeighingGoodsList.Select(x => x.id).ToArray();

            DeleteByIds(ids, "SelfWeighingGoods");

            //执行SQL
            List<string> dtList = CashierDataHelper.GetBatchInsertSQL(selfWeighingGoodsList, false);
            ExeSQL(dtList);
            SyncSelfWeighingGoods2Memory(selfWeighingGoodsList);
        }
        private void SyncSelfWeighingGoods2Memory(List<SelfWeighingGoods> dataList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingGoods != null)
            {
                //先删除旧的数据
                int[] ids = dataList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingGoods.RemoveAll(x => ids.Contains(x.id));

                // Removing by id and then adding only rows with deleted == false is how a deletion
                // reaches memory. With cached ids 1, 2 and incoming ids 2 (deleted) and 3, the
                // result is 1, 3.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingGoods.AddRange(dataList.FindAll(x => x.deleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingGoods = new List<SelfWeighingGoods>(dataList.FindAll(x => x.deleted == false));
            }
        }
        #endregion
        #region 保存用户定义的同步信息表
        /// <summary>
        /// Same delete, insert and sync order as the other Save methods, applied to the option
        /// table.
        /// </summary>
        internal void SaveSelfWeighingOption2Local(List<SelfWeighingOption> selfWeighingOptionList)
        {
            //先删除旧的数据
            var ids = selfWeighingOptionList.Select(x => x.id).ToArray();

            DeleteByIds(ids, "SelfWeighingOption");

            //执行SQL
            List<string> dtList = CashierDataHelper.GetBatchInsertSQL(selfWeighingOptionList, false);
            ExeSQL(dtList);
            SyncSelfWeighingOption2Memory(selfWeighingOptionList);
        }
        #endregion
        /// <summary>
        /// Uses the same removal by id and deleted filter as SyncSelfWeighingGoods2Memory, applied
        /// to the option cache.
        /// </summary>
        private void SyncSelfWeighingOption2Memory(List<SelfWeighingOption> dataList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingOption != null)
            {
                //先删除旧的数据
                int[] ids = dataList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingOption.RemoveAll(x => ids.Contains(x.id));

                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingOption.AddRange(dataList.FindAll(x => x.deleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingOption = new List<SelfWeighingOption>(dataList.FindAll(x => x.deleted == false));
            }
        }
        #region 保存用户定义的同步信息表
        /// <summary>
        /// Same delete, insert and sync order as the other Save methods, applied to the require
        /// table.
        /// </summary>
        internal void SaveSelfWeighingRequire2Local(List<SelfWeighingRequire> selfWeighingRequireList)
        {
            //先删除旧的数据
            var ids = selfWeighingRequireList.Select(x => x.id).ToArray();

            DeleteByIds(ids, "SelfWeighingRequire");

            //执行SQL
            List<string> dtList = CashierDataHelper.GetBatchInsertSQL(selfWeighingRequireList, false);
            ExeSQL(dtList);
            SyncSelfWeighingRequire2Memory(selfWeighingRequireList);
        }
        #endregion
        /// <summary>
        /// Uses the same removal by id and deleted filter as the other self-weighing syncs, applied
        /// to the require cache.
        /// </summary>
        private void SyncSelfWeighingRequire2Memory(List<SelfWeighingRequire> dataList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingRequire != null)
            {
                //先删除旧的数据
                int[] ids = dataList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingRequire.RemoveAll(x => ids.Contains(x.id));

                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingRequire.AddRange(dataList.FindAll(x => x.deleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingRequire = new List<SelfWeighingRequire>(dataList.FindAll(x => x.deleted == false));
            }
        }
    }
}
