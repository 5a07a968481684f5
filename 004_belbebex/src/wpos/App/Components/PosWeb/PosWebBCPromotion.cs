/*
 * Keeps the local cashier database and the in-memory promotion cache on the current login's
 * TradePromotion object in step with incoming promotion rule rows. Each Save method deletes local
 * rows by the incoming ids, batch-inserts every incoming row through CashierDataHelper and ExeSQL,
 * then calls its matching Sync method. Each Sync method drops cached entries that match the
 * incoming rows and appends those not flagged deleted, creating the cached list when it is still
 * null. GetDelIdsByPromotionId separately reads goods-relation row ids for a set of promotion ids
 * over its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using belbebex.pos.data;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.cashierdb;
using DbLinq.Data.Linq;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        /// <summary>
        /// Looks up the row ids of goods-relation records that belong to any of the given
        /// promotions. Null or empty input returns null rather than an empty array, so callers must
        /// test for null before using the result.
        /// </summary>
        private int[] GetDelIdsByPromotionId(int[] promotionIds)
        {
            if (promotionIds == null || promotionIds.Length == 0)
            {
                return null;
            }
            // Both the connection and the data context are disposed when these blocks exit. The
            // ToArray call inside them forces the query to run while the connection is still
            // usable.
            using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew(0))
            {
                using (CashierDataContext cashier_db = new CashierDataContext(conn))
                {
                    // Open is called only when the connection is closed, so a connection that
                    // arrives already open is not opened a second time.
                    if (cashier_db.Connection.State == ConnectionState.Closed)
                    {
                        cashier_db.Connection.Open();
                    }
                    return cashier_db.PosDietPromotionGoodsr.Where(x => promotionIds.Contains(x.dietpromotionid.Value)).Select(x => x.id.Value).ToArray();
                }//using
            }//using
        }

        /// <summary>
        /// Goods-relation rows are matched by promotion id, not by row id, so the incoming list
        /// replaces a promotion's whole cached goods set. For example, if the cache holds rows a
        /// and b for promotion 7 and the list carries only row c for promotion 7, promotion 7 ends
        /// with just c.
        /// </summary>
        private void SyncPromotionGoodsR2Memory(List<PosDietPromotionGoodsr> dpgrList)
        {
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionGoodsrs != null)
            {
                // Incoming rows with no promotion id add nothing to this id set, so they never
                // cause cached rows to be removed.
                int[] promotionIds = dpgrList.Where(x => x.dietpromotionid.HasValue).Select(x => x.dietpromotionid.Value).ToArray();
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionGoodsrs.RemoveAll(x => x.dietpromotionid != null && promotionIds.Contains(x.dietpromotionid.Value));
                // A row is added only when isdeleted has a value and that value is false; rows
                // with a null flag are left out.
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionGoodsrs.AddRange(dpgrList.Where(x => x.isdeleted != null && (bool)(!x.isdeleted)));
            }
            else
            {
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionGoodsrs = new List<PosDietPromotionGoodsr>(dpgrList.Where(x => x.isdeleted != null && (bool)(!x.isdeleted)));
            }
        }
        /// <summary>
        /// The order is delete, insert, then cache sync. Deleting first lets rows that were already
        /// stored locally be rewritten instead of duplicated, and the cache is touched only after
        /// ExeSQL returns.
        /// </summary>
        internal void SavePromotionQuantity2Local(List<PosDietPromotionQuantity> dpqList)
        {
            int[] ids = dpqList.Select(x => x.id).ToArray();
            this.DeleteByIds(ids, "DietPromotionQuantity");
            List<string> sqlist = CashierDataHelper.GetBatchInsertSQL(dpqList, false);
            this.ExeSQL(sqlist);
            this.SyncPromotionQuantity2Memory(dpqList);
        }

        /// <summary>
        /// Quantity rows are matched by row id. Incoming rows marked deleted still remove their
        /// cached copies but are not added back, which is how a deletion reaches the cache.
        /// </summary>
        private void SyncPromotionQuantity2Memory(List<PosDietPromotionQuantity> dpqList)
        {
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities != null)
            {
                int[] ids = dpqList.Select(x => x.id).ToArray();
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities.RemoveAll(x => ids.Contains(x.id));
                // isdeleted on quantity rows is negated directly as a bool, with no null check.
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities.AddRange(dpqList.Where((x) => { return !x.isdeleted; }));
            }
            else
            {
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities = new List<PosDietPromotionQuantity>(dpqList.Where((x) => { return !x.isdeleted; }));
            }
        }


        /// <summary>
        /// Same delete, insert and cache-sync sequence as the quantity rows, using the total-reduce
        /// table.
        /// </summary>
        internal void SavePromotionTotalReduce2Local(List<PosDietPromotionTotalReduce> dptrList)
        {
            int[] ids = dptrList.Select(x => x.id).ToArray();
            this.DeleteByIds(ids, "DietPromotionTotalReduce");
            List<string> sqlist = CashierDataHelper.GetBatchInsertSQL(dptrList, false);
            this.ExeSQL(sqlist);
            this.SyncPromotionTotalReduce2Memory(dptrList);
        }
        /// <summary>
        /// For example, incoming ids 3 (deleted) and 4 (active) remove cached 3 and 4 and add back
        /// only 4, leaving 3 absent.
        /// </summary>
        private void SyncPromotionTotalReduce2Memory(List<PosDietPromotionTotalReduce> dptrList)
        {
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce != null)
            {
                int[] ids = dptrList.Select(x => x.id).ToArray();
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce.RemoveAll(x => ids.Contains(x.id));
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce.AddRange(dptrList.Where((x) => { return x.isdeleted == false; }));
            }
            else
            {
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce = new List<PosDietPromotionTotalReduce>(dptrList.Where((x) => { return x.isdeleted == false; }));
            }
        }

        /// <summary>
        /// Same delete, insert and cache-sync sequence, using the special-price table.
        /// </summary>
        internal void SavePromotionSpecial2Local(List<PosDietPromotionSpecial> dpsList)
        {
            int[] ids = dpsList.Select(x => x.id).ToArray();
            this.DeleteByIds(ids, "DietPromotionSpecial");
            List<string> sqlist = CashierDataHelper.GetBatchInsertSQL(dpsList, false);
            this.ExeSQL(sqlist);
            this.SyncPromotionSpecial2Memory(dpsList);
        }

        /// <summary>
        /// Cached special rows that share an id with any incoming row are replaced, and only rows
        /// whose isdeleted equals false are kept.
        /// </summary>
        private void SyncPromotionSpecial2Memory(List<PosDietPromotionSpecial> dpsList)
        {
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial != null)
            {
                int[] ids = dpsList.Select(x => x.id).ToArray();
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial.RemoveAll(x => ids.Contains(x.id));
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial.AddRange(dpsList.Where((x) => { return x.isdeleted == false; }));
            }
            else
            {
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial = new List<PosDietPromotionSpecial>(dpsList.Where((x) => { return x.isdeleted == false; }));
            }
        }

        /// <summary>
        /// Rows with a null id are left out of the delete set but are still passed to the batch
        /// insert, so no earlier local copy of them is removed first.
        /// </summary>
        internal void SavePromotionSatisfyReduce2Local(List<PosDietPromotionSatisfyReduce> dpsrList)
        {
            int[] ids = dpsrList.Where((x) => { return x.id != null; }).Select(x => x.id.Value).ToArray();
            this.DeleteByIds(ids, "DietPromotionSatisfyReduce");
            List<string> sqlist = CashierDataHelper.GetBatchInsertSQL(dpsrList, false);
            this.ExeSQL(sqlist);
            this.SyncPromotionSatisfyReduce2Memory(dpsrList);
        }

        /// <summary>
        /// Cached entries with a null id are never removed here, because both the id set and the
        /// RemoveAll test skip null ids.
        /// </summary>
        private void SyncPromotionSatisfyReduce2Memory(List<PosDietPromotionSatisfyReduce> dpsrList)
        {
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces != null)
            {
                int[] ids = dpsrList.Where((x) => { return x.id != null; }).Select(x => x.id.Value).ToArray();
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces.RemoveAll(x => x.id != null && ids.Contains(x.id.Value));
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces.AddRange(dpsrList.Where((x) => { return x.isdeleted == false; }));
            }
            else
            {
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces = new List<PosDietPromotionSatisfyReduce>(dpsrList.Where((x) => { return x.isdeleted == false; }));
            }
        }

        /// <summary>
        /// Same pattern as the satisfy-reduce rows: null ids are excluded from the delete but still
        /// inserted.
        /// </summary>
        internal void SavePromotionDiscount2Local(List<PosDietPromotionDiscount> dpdList)
        {
            int[] ids = dpdList.Where((x) => { return x.id != null; }).Select(x => x.id.Value).ToArray();
            this.DeleteByIds(ids, "DietPromotionDiscount");
            List<string> sqlist = CashierDataHelper.GetBatchInsertSQL(dpdList, false);
            this.ExeSQL(sqlist);
            this.SyncPromotionDiscount2Memory(dpdList);
        }

        /// <summary>
        /// Discount rows are matched by nullable id, and incoming rows with a null id can only be
        /// added to the cache, never used to replace an entry.
        /// </summary>
        private void SyncPromotionDiscount2Memory(List<PosDietPromotionDiscount> dpdList)
        {
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts != null)
            {
                int[] ids = dpdList.Where((x) => { return x.id != null; }).Select(x => x.id.Value).ToArray();
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts.RemoveAll(x => x.id != null && ids.Contains(x.id.Value));
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts.AddRange(dpdList.Where((x) => { return x.isdeleted == false; }));
            }
            else
            {
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts = new List<PosDietPromotionDiscount>(dpdList.Where((x) => { return x.isdeleted == false; }));
            }
        }

        /// <summary>
        /// Follows the same delete, insert and cache-sync sequence as the methods named
        /// Save...2Local.
        /// </summary>
        internal void SavePromotionBuyGive(List<PosDietPromotionBuyGive> dpbgList)
        {
            int[] ids = dpbgList.Where((x) => { return x.id != null; }).Select(x => x.id.Value).ToArray();
            this.DeleteByIds(ids, "DietPromotionBuyGive");
            List<string> sqlist = CashierDataHelper.GetBatchInsertSQL(dpbgList, false);
            this.ExeSQL(sqlist);
            this.SyncPromotionBuyGive2Memory(dpbgList);
        }

        /// <summary>
        /// Buy-give rows are matched by nullable id; rows whose isdeleted equals false are appended
        /// after the matching cached entries are removed.
        /// </summary>
        private void SyncPromotionBuyGive2Memory(List<PosDietPromotionBuyGive> dpbgList)
        {
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives != null)
            {
                int[] ids = dpbgList.Where((x) => { return x.id != null; }).Select(x => x.id.Value).ToArray();
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives.RemoveAll(x => x.id != null && ids.Contains(x.id.Value));
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives.AddRange(dpbgList.Where((x) => { return x.isdeleted == false; }));
            }
            else
            {
                PosTrade.CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives = new List<PosDietPromotionBuyGive>(dpbgList.Where((x) => { return x.isdeleted == false; }));
            }
        }
    }//class
}//namespace
