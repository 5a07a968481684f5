/*
 * Empties one cashier table picked by a string key, and queues deletion of promotion goods rows on
 * a context the caller supplies. The table clear takes the shared ReadAllOpt._dbLock, opens its
 * own connection and runs the delete inside a transaction. The promotion delete only marks rows on
 * the passed context, so those rows go away only when the caller later submits changes on that
 * same context.
 */
using System;
using System.Data;
using System.Linq;
using log4net;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.model.orderdb.table;
using System.Security.Cryptography;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.data;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {

        /// <summary>
        /// Only the five keys in the switch map to a table, and the keys need not match entity
        /// names.
        /// </summary>
        internal void deletFullTableName(string tablename)
        {
            // Holding ReadAllOpt._dbLock makes this clear wait for any other code that locks the
            // same object.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection cashierConn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext cashierData = new CashierDataContext(cashierConn))
                        {
                            if (cashierData.Connection.State == ConnectionState.Closed)
                                cashierData.Connection.Open();
                            // The command and SubmitChanges both run in this transaction, so the
                            // clear is committed or rolled back as one unit.
                            using (var tran = cashierData.Connection.BeginTransaction())
                            {
                                try
                                {
                                    cashierData.Transaction = tran;
                                    string sql = string.Empty;
                                    // The switch picks the entity type whose batch delete SQL is
                                    // built. For example, "Res" yields the delete SQL for
                                    // PosEmployeer.
                                    switch (tablename)
                                    {
                                        case "GoodsSpec":
                                            sql = CashierDataHelper.GetBatchDeleteSql<GoodsSpec>();
                                            break;

                                        case "Res":
                                            sql = CashierDataHelper.GetBatchDeleteSql<PosEmployeer>();
                                            break;
                                        case "TraceStallInfo":
                                            sql = CashierDataHelper.GetBatchDeleteSql<tracestallinfo>();
                                            break;
                                        case "GoodsSpecGroupR":
                                            sql = CashierDataHelper.GetBatchDeleteSql<GoodsSpecGroupR>();
                                            break;
                                        case "SysPosPlugins":
                                            sql = CashierDataHelper.GetBatchDeleteSql<SysPosPlugins>();
                                            break;
                                        default:
                                            break;
                                    }
                                    _log.DebugFormat("清空表 {0}", sql);
                                    cashierData.ExecuteCommand(sql);
                                    cashierData.SubmitChanges();

                                    // The commit is reached only if both the command and
                                    // SubmitChanges finish without throwing. Any exception before
                                    // this rolls the transaction back instead.
                                    tran.Commit();
                                }
                                catch (Exception excep) //如果发生异常  执行回滚操作
                                {
                                    // Rollback can throw too, so it has its own catch, and the
                                    // first error is still logged after it. Nothing is rethrown,
                                    // so the caller cannot tell that the clear failed.
                                    try
                                    {
                                        tran.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception ex)
                                    {
                                        _log.Error("事务回滚失败", ex);
                                    }
                                    _log.Error("deletFullTableName", excep);
                                }
                            }
                        }
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // This outer catch handles failures to open the connection or start the
                    // transaction, which happen before the inner handler exists.
                    _log.Error("deletFullTableName", ex);
                }
            }
        }

        /// <summary>
        /// 根据优惠活动删除活动商品明细
        /// </summary>
        private void DeletePromotionGoodsRByPromotionId(int[] promotionIds, CashierDataContext cashierData)
        {
            // A null or empty id array returns at once without touching the connection.
            if (promotionIds == null || promotionIds.Length == 0)
                return;

            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                    cashierData.Connection.Open();

                var promGoodsr = from promGoods in cashierData.PosDietPromotionGoodsr
                                 where promotionIds.Contains(promGoods.dietpromotionid.Value)
                                 select promGoods;

                // This marks the matching rows for deletion on the caller's context; they are
                // deleted only when that context submits changes.
                cashierData.PosDietPromotionGoodsr.DeleteAllOnSubmit(promGoodsr);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller carries on with none of
                // these rows marked.
                _log.Error("DeletePromotionGoodsRByPromotionId 异常", ex);
            }
        }
    }
}
