/*
 * Saves batches of downloaded records to the local cashier database and mirrors them into the
 * in-memory state under CurrUserLogin.CurrReadAllOpt. Most Save methods delete local rows whose
 * ids appear in the batch, run generated insert SQL for the batch, and then call a matching Sync
 * method. Those Sync methods drop in-memory entries with the batch's ids and add back only the
 * entries not flagged deleted. The goods–spec-group relation and employee authority tables are
 * cleared entirely and rewritten instead. Several syncs also set flags that ask the cashier to
 * re-cache goods or refresh its goods area.
 */
using belbebex.pos.data;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        /// <summary>
        /// Merges payments into memory, then rebuilds the list with entries that have a nonzero
        /// ordernumber first, sorted by it, followed by those with ordernumber 0, sorted by id.
        /// Example: (id 5, order 0), (id 2, order 3), (id 7, order 1), (id 1, order 0) become 7, 2,
        /// 1, 5.
        /// </summary>
        private void SyncPayment2Memory(List<PosPayment> payList)
        {
            if (CurrUserLogin.CurrReadAllOpt.PayInfoList != null)
            {
                // The ids come from the whole batch, deleted entries included, so a deleted
                // payment is removed from memory and not added back.
                int[] ids = payList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.PayInfoList.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.PayInfoList.AddRange(payList.Where(x => !x.isdeleted));
            }
            else
            {
                var data = payList.Where(x => !x.isdeleted).ToList();                
                CurrUserLogin.CurrReadAllOpt.PayInfoList = new List<PosPayment>(data);
            }

            var icList = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(x => x.ordernumber != 0).OrderBy(x => x.ordernumber);
            var nicList = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(x => x.ordernumber == 0).OrderBy(x => x.id);
            var ds = icList.ToList(); ds.AddRange(nicList);

            // The sorted result replaces the list reference rather than sorting the existing list
            // in place.
            CurrUserLogin.CurrReadAllOpt.PayInfoList = new List<PosPayment>();
            CurrUserLogin.CurrReadAllOpt.PayInfoList.AddRange(ds);

            //设置默认支付方式
            var q1 = CurrUserLogin.CurrReadAllOpt.PayInfoList.FirstOrDefault(x => x.paymentcode == "CSH");
            // If no payment has code CSH, iPayCode keeps its previous value. Otherwise it becomes
            // the index of the first CSH entry in the reordered list.
            if (q1 != null)
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.iPayCode = CurrUserLogin.CurrReadAllOpt.PayInfoList.IndexOf(q1);
            }
        }

        internal void SaveCategory2Local(List<Category> cList)
        {
            int[] ids = cList.Select(x => x.id).ToArray();
            // Deleting by id and then inserting acts as an upsert keyed on id. Rows whose ids are
            // not in the batch are left untouched.
            DeleteByIds(ids, "CategoryV2");

            List<string> sqlLst = CashierDataHelper.GetBatchInsertSQL(cList, false);

            ExeSQL(sqlLst);

            SyncCategory2Memory(cList);
        }

        /// <summary>
        /// Uses the same merge by id as the payment sync but does not reorder. Afterwards it flags
        /// that cashier goods must be re-cached and the goods area refreshed.
        /// </summary>
        private void SyncCategory2Memory(List<Category> cList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories != null)
            {
                int[] ids = cList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.AddRange(cList.Where(x => !x.isdeleted));
            }
            else
            {
                var data = cList.Where(x => !x.isdeleted).ToList(); 
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories = new List<Category>(data);
            }

            // These flags are set even when the batch is empty.
            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods = true;
            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea = true;
        }

        internal void SaveSpecGroup(List<SpecGroup> sgList)
        {
            int[] ids = sgList.Select(x => x.id).ToArray();

            DeleteByIds(ids, "SpecGroup");

            List<string> sqlLst = CashierDataHelper.GetBatchInsertSQL(sgList, false);

            ExeSQL(sqlLst);
            
            SyncSpecGroup2Memory(sgList);
        }

        /// <summary>
        /// The deleted flag on spec groups is named isDeleted, unlike the isdeleted used by the
        /// other models here.
        /// </summary>
        private void SyncSpecGroup2Memory(List<SpecGroup> sgList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup != null)
            {
                int[] ids = sgList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup.AddRange(sgList.Where(x => !x.isDeleted));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup = new List<SpecGroup>(sgList.Where(x => !x.isDeleted));
            }
        }

        private void SyncGoodsSpecR2Memory(List<GoodsSpecGroupR> gsrList)
        {
            // The in-memory list is replaced by the caller's list reference as it is, with no
            // deleted filtering. This matches the full table rewrite in SaveGoodsSpecR.
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecGroupR = gsrList;
        }

        internal void SaveGoodsSpecR(List<GoodsSpecGroupR> gsrList)
        {
            // The whole table is emptied first, so any relation not in gsrList disappears both
            // locally and from memory. The list must therefore hold the complete set.
            string theSql = CashierDataHelper.GetBatchDeleteSql<GoodsSpecGroupR>();
            List<string> cleanSqlLst = new List<string> { theSql };

            _log.DebugFormat("清空表 {0}", theSql);
            ExeSQL(cleanSqlLst);

            List<string> sqlLst = CashierDataHelper.GetBatchInsertSQL(gsrList, false);
            ExeSQL(sqlLst);


            SyncGoodsSpecR2Memory(gsrList);
        }

        internal void SaveEmpR2Local(List<PosEmployeer> empRList)
        {
            // Like the spec relations, the employee authority table is cleared and then refilled
            // from empRList alone.
            string theSql = CashierDataHelper.GetBatchDeleteSql<PosEmployeer>();
            List<string> cleanSqlLst = new List<string> { theSql };

            _log.DebugFormat("清空表 {0}", theSql);
            ExeSQL(cleanSqlLst);

            List<string> sqlLst = CashierDataHelper.GetBatchInsertSQL(empRList, false);
            ExeSQL(sqlLst);

            SyncEmployeeR2Memory(empRList);
        }

        private void SyncEmployee2Memory(List<PosEmployee> empList)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosEmployeeList != null)
            {
                int[] ids = empList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.PosEmployeeList.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.PosEmployeeList.AddRange(empList.Where(x => x.isdeleted==false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosEmployeeList = new List<PosEmployee>(empList.Where(x => x.isdeleted==false));
            }

            if(CurrUserLogin.CurrentUserRight!=null)
            {
                // The lookup searches the full batch, including employees flagged deleted, to
                // refresh the logged-in cashier's limits.
                var q = empList.FirstOrDefault(p => p.id == CurrUserLogin.CurrentUserRight.CashierID);
                if(q!=null)
                {
                    // A null discount amount or rate falls back to 100.
                    CurrUserLogin.CurrentUserRight.HDscAmount = q.discountamount == null ?100:(decimal)q.discountamount ;
                    CurrUserLogin.CurrentUserRight.HDscRate = q.discountrate == null ? 100 : (decimal)q.discountrate;
                    CurrUserLogin.CurrentUserRight.IsPurchasePriceRight = q.ispurchasepriceright;
                }                
            }
        }

        private void SyncEmployeeR2Memory(List<PosEmployeer> empRList)
        {
            // There is nothing to update without a logged-in user. Updates are also skipped while
            // a BranchUpdatedRestart operation is pending.
            if (CurrUserLogin.CurrentUserRight == null) return;
            if (CurrUserLogin.Instance.AutoUpdateModelInfo.NoVerifyOperationType.ContainsKey(OperationType.BranchUpdatedRestart)) return;
            
            var q = empRList.Where(x => x.employeeid == CurrUserLogin.CurrentUserRight.CashierID);
            // Authority is replaced by the posauthority of every relation row belonging to the
            // current cashier. It becomes an empty list when none match.
            CurrUserLogin.CurrentUserRight.Authority = q.Select(x => x.posauthority).ToList();
        }

        internal void SaveEmp2Local(List<PosEmployee> empList)
        {
            int[] ids = empList.Select(x => x.id).ToArray();
            // Employees use the same delete-by-id then insert pattern, after which the current
            // cashier's discount limits are refreshed from memory.
            DeleteByIds(ids, "Employee");
            List<string> sqlLst = CashierDataHelper.GetBatchInsertSQL(empList, false);
            ExeSQL(sqlLst);

            SyncEmployee2Memory(empList);
        }

        internal void SavePackages(List<Package> pList)
        {
            int[] ids = pList.Select(x => x.id).ToArray();
            DeleteByIds(ids, "Package");
            List<string> sqlLst = CashierDataHelper.GetBatchInsertSQL(pList, false);
            ExeSQL(sqlLst);

            SyncPackages2Memory(pList);
        }

        private void SyncPackages2Memory(List<Package> pList)
        {
            // pkList starts as a copy of the full batch. It only decides whether memory is
            // touched; the merge below still uses pList.
            var pkList = pList.ToList();

            // When a menu is active, packages are kept only if their id matches a goodsid in
            // PosMenuGoodses. If none match, memory is left unchanged and no re-cache is
            // requested.
            if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
            {
                //先将pList数据与PosMenuGoods用goodsid匹配后提取Package数据
                pkList = pList.Join(
                           CurrUserLogin.CurrReadAllOpt.PosMenuGoodses, a => a.id, b => b.goodsid.Value, (a, b) => new { a, b }).Select(x => x.a).ToList();
            }

            if (pkList.Count > 0)
            {
                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages != null)
                {
                    // Once any package qualifies, the whole batch is merged by id, and only
                    // non-deleted packages are added back.
                    int[] ids = pList.Select(x => x.id).ToArray();
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.RemoveAll(x => ids.Contains(x.id));
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.AddRange(pList.Where(x => !x.isdeleted));
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages = new List<Package>(pList.Where(x => !x.isdeleted));
                }
                // The re-cache flag is raised only on this path, that is, when at least one
                // package passed the check above.
                CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods = true;
            }
        }

        /// <summary>
        /// Merges package groups by id, the same way as categories, without setting any refresh
        /// flags.
        /// </summary>
        private void SyncPackageGroup2Memory(List<PackageGroup> pggList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups != null)
            {
                int[] ids = pggList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups.AddRange(pggList.Where(x => !x.isdeleted));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups = new List<PackageGroup>(pggList.Where(x => !x.isdeleted));
            }
        }

        internal void SavePackageGroup(List<PackageGroup> pggList)
        {
            int[] ids = pggList.Select(x => x.id).ToArray();
            // Deleting by id before inserting keeps one local row per package group id.
            DeleteByIds(ids, "PackageGroup");
            List<string> sqlLst = CashierDataHelper.GetBatchInsertSQL(pggList, false);
            ExeSQL(sqlLst);

            SyncPackageGroup2Memory(pggList);
        }

        internal void SaveGroupGoods(List<PackageGroupGoods> ggList)
        {
            int[] ids = ggList.Select(x => x.id).ToArray();
            // Group goods are upserted by id before being passed to SyncGroupGoods2Memory.
            DeleteByIds(ids, "GroupGoods");
            List<string> sqlLst = CashierDataHelper.GetBatchInsertSQL(ggList, false);
            ExeSQL(sqlLst);

            SyncGroupGoods2Memory(ggList);
        }
    }
}
