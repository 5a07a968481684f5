/*
 * Writes pulled records (promotions, POS config, tables, areas, branch, custom bill prints,
 * give-back reasons, member grades, payments) into the local cashier database and then mirrors
 * them into the in-memory state under CurrUserLogin. Most Save methods follow one path: collect
 * the incoming ids, call DeleteByIds with the table name, build insert statements with
 * CashierDataHelper.GetBatchInsertSQL, run them through ExeSQL, then call the matching Sync
 * method. Together the delete and the insert act as an upsert by id, and rows whose ids are not in
 * the list are left alone. The Sync methods either merge by id into lists held on CurrReadAllOpt,
 * or reload from the database on a fresh connection, so the database write has to come first.
 */
using DbLinq.Data.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using belbebex.pos.model.cashierdb.table;
using Newtonsoft.Json;
using belbebex.pos.model.cashierdb;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.utils;
using belbebex.pos.data;
using belbebex.pos.driver.nfc.alipay;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        /// <summary>
        /// The whole list goes to the batch insert, including entries flagged isdeleted; only the
        /// in-memory copy filters those out.
        /// </summary>
        internal void SavePromotion2Local(List<PosPromotion> dpList)
        {
            int[] ids = (from p in dpList select p.id).ToArray();
            // Removing the old rows first means the insert below never meets an existing id. A
            // promotion that is not in dpList keeps its local row.
            DeleteByIds(ids, "DietPromotion");

            List<string> sqlList = CashierDataHelper.GetBatchInsertSQL(dpList, false);

            ExeSQL(sqlList);
            SyncPromotion2Memory(dpList);
        }

        /// <summary>
        /// 同步限时折扣信息到内存
        /// </summary>
        private void SyncPromotion2Memory(List<PosPromotion> dpList)
        {
            // SourcePosPromotions is given an empty list here when it does not exist yet, so the
            // AddRange below always has a list to add to.
            if (CurrUserLogin.CurrReadAllOpt.TradePromotion.SourcePosPromotions != null)
            {
                // Dropping every incoming id first lets updated promotions replace their old
                // copies. Deleted or expired ones stay removed, because only entries that pass the
                // filter below are added back.
                int[] ids = (from p in dpList select p.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.SourcePosPromotions.RemoveAll(x => ids.Contains(x.id));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions = new List<PosPromotion>();
            }

            // Only entries that are not deleted, have not ended and list this branch come back.
            List<PosPromotion> posPromotions = GetPromotionEffected((from x in dpList where !x.isdeleted select x).ToList());
            if (posPromotions != null && posPromotions.Count > 0)
            {
                CurrUserLogin.CurrReadAllOpt.TradePromotion.SourcePosPromotions.AddRange(posPromotions);
            }

            // Promotion mode stays on while at least one held promotion has status 0 and is not
            // deleted.
            if (CurrUserLogin.CurrReadAllOpt.TradePromotion.SourcePosPromotions.Exists(x => x.promotionstatus == 0 && !x.isdeleted))
            {
                CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition = true;
            }
            else
            {
                // With no active promotion, all seven rule lists are set to empty lists rather
                // than null, so no old rule can still apply.
                CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition = false;
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives = new List<PosDietPromotionBuyGive>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts = new List<PosDietPromotionDiscount>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces = new List<PosDietPromotionSatisfyReduce>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial = new List<PosDietPromotionSpecial>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce = new List<PosDietPromotionTotalReduce>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities = new List<PosDietPromotionQuantity>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionGoodsrs = new List<PosDietPromotionGoodsr>();
            }
        }

        /// <summary>
        /// Returns a new list and never null. A null or empty input gives an empty list.
        /// </summary>
        private List<PosPromotion> GetPromotionEffected(List<PosPromotion> effectList)
        {
            List<PosPromotion> posPromotionEffecteds = new List<PosPromotion>();
            if (effectList != null && effectList.Count > 0)
            {
                foreach (PosPromotion posPromotion in effectList)
                {
                    // An enddate that cannot be parsed drops the promotion.
                    if (DateTime.TryParse(posPromotion.enddate, out DateTime dt))
                    {
                        // The comparison is against midnight today, so a promotion whose end date
                        // is today still counts, even if its end time has already passed.
                        if (dt >= DateTime.Now.Date)
                        {
                            // The branch id must equal one whole number in branchids, so branch 1
                            // does not match a branchids value that only contains 12 or 21.
                            if (Regex.Split(posPromotion.branchids, @"\D+").Contains(CurrUserLogin.BranchId.ToString()))
                            {
                                posPromotionEffecteds.Add(posPromotion);
                            }
                        }
                    }
                }
            }
            return posPromotionEffecteds;
        }

        /// <summary>
        /// Same delete-then-insert by id as the promotions. The memory refresh then reads the rows
        /// back from the database.
        /// </summary>
        internal void SavePosConfig2Local(List<belbebex.pos.model.cashierdb.table.PosConfig> configList)
        {
            int[] ids = (from p in configList select p.id).ToArray();
            DeleteByIds(ids, "PosConfig");

            List<string> sqlList = CashierDataHelper.GetBatchInsertSQL(configList, false);

            ExeSQL(sqlList);
            SyncPosConfig2Memory(configList);
        }

        private void SyncPosConfig2Memory(List<belbebex.pos.model.cashierdb.table.PosConfig> configList)
        {
            // Instead of merging configList, the whole POS config is reloaded from the local
            // database. It therefore depends on the ExeSQL call above having finished.
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
            {
                using (CashierDataContext ctx = new CashierDataContext(conn))
                {
                    try
                    {
                        // The connection is opened only when it is closed, so one that is already
                        // open is reused as it is.
                        if (ctx.Connection.State == ConnectionState.Closed)
                            ctx.Connection.Open();
                        ReadAllOpt.ReadPosConfig(ctx);
                    }
                    catch (Exception ex)
                    {
                        // A failed reload is logged and swallowed. The rows written above remain
                        // in the database, but memory keeps its previous config.
                        _log.Error("SyncPosConfig2Memory", ex);
                    }
                }
            }
        }

        /// <summary>
        /// 保存餐桌信息到本地
        /// </summary>
        /// <param name="tableList"></param>
        internal void SaveTables2Local(List<PosTable> tableList)
        {
            // Only tables that carry an id are deleted by id. Tables without an id are still
            // passed to the batch insert.
            int[] ids = (from p in tableList where p.id.HasValue select Convert.ToInt32(p.id.Value)).ToArray();
            DeleteByIds(ids, "BranchTable");

            List<string> sqlList = CashierDataHelper.GetBatchInsertSQL(tableList, false);

            ExeSQL(sqlList);
            SyncPosTable2Memory(tableList);
        }

        /// <summary>
        /// 同步桌台信息到内存中
        /// </summary>
        /// <param name="tableList"></param>
        private void SyncPosTable2Memory(List<PosTable> tableList)
        {
            // When table mode is off, memory is left untouched, but the database has already been
            // updated by the caller.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable == false)
            {
                return;
            }
            
            List<PosTableControl> tcList = new List<PosTableControl>();
            foreach (PosTable ta in tableList)
            {
                PosTableControl tc = new PosTableControl();
                tcList.Add(JsonUtil.CopyToT<PosTableControl>(ta, tc));
            }
            
            foreach (PosTableControl table in tcList)
            {
                // Open orders (status 0) on this table are sorted by open time, and the last one
                // is shown. Example: orders opened at 10:00 and 10:30 give IsOrderTogether true,
                // and the total, guest count and open time come from the 10:30 order.
                List<PosSaleOrder> orders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(p=> p.tableid == table.Id && p.status == 0).OrderBy(p => p.tableopenat).ToList();
                PosSaleOrder posSaleOrder = orders.LastOrDefault();
                if (posSaleOrder!=null)
                {
                    if (orders.Count>1)
                    {
                        table.IsOrderTogether = true;
                    }
                    table.total = posSaleOrder.totalamount;
                    // tableamount is converted to an int for the table's TableAmount.
                    table.TableAmount = Convert.ToInt32(posSaleOrder.tableamount);
                    table.OpenTableAt = posSaleOrder.tableopenat;
                    // TableStatus is set to 1 only when an open order exists. Otherwise it keeps
                    // whatever value was copied from the PosTable.
                    table.TableStatus = 1;
                }
            }

            if (CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList != null)
            {
                // Existing controls with the same Id are replaced by the new ones, and controls
                // for other tables stay in the list.
                int[] ids = (from p in tcList select p.Id).ToArray();
                CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.RemoveAll(x => ids.Contains(x.Id));
                CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.AddRange(tcList);
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList = new List<PosTableControl>(tcList);
            }

            // The flag tells the auto-update logic that the table and area view needs a redraw.
            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshTableArea = true;
            return;
        }

        /// <summary>
        /// 保存区域信息到本地
        /// </summary>
        /// <param name="baList"></param>
        internal void SavePosArea2Local(List<PosArea> baList)
        {
            // As with tables, only areas with an id are deleted. Areas without an id are still
            // inserted.
            int[] ids = (from p in baList where p.id.HasValue select Convert.ToInt32(p.id.Value)).ToArray();
            DeleteByIds(ids, "BranchArea");

            List<string> sqlList = CashierDataHelper.GetBatchInsertSQL(baList, false);

            ExeSQL(sqlList);
            SyncPosArea2Memory(baList);
        }

        /// <summary>
        /// 同步区域信息到内存中
        /// </summary>
        /// <param name="baList"></param>
        private void SyncPosArea2Memory(List<PosArea> baList)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable == false)
            {
                return;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList != null)
            {
                int[] ids = (from p in baList where p.id.HasValue select Convert.ToInt32(p.id.Value)).ToArray();
                // Areas with a null id in memory are never removed here. Incoming areas without an
                // id are added without replacing anything, and deleted areas are removed and not
                // re-added.
                CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.RemoveAll(x => x.id.HasValue && ids.Contains(x.id.Value));
                CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.AddRange(from x in baList where x.isdeleted == false select x);
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList = new List<PosArea>(from x in baList where x.isdeleted == false select x);
            }
            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshTableArea = true;
            return;
        }

        /// <summary>
        /// 保存门店信息到本地
        /// </summary>
        /// <param name="branches"></param>
        internal void SaveBranch2Local(List<Branch> branches)
        {
            // The current branch is read before anything is written, so the checks below compare
            // against the previous values. Only the first incoming branch is looked at.
            Branch currBranch = CurrUserLogin.CurrReadAllOpt.GetBranch();
            Branch branch = branches.FirstOrDefault();
            // A change in isusehqgoods clears local goods, marks that a manual pull is needed and
            // returns early. The Branch table and the in-memory branch fields then keep their old
            // values.
            if ((branch != null) && (currBranch != null) && (currBranch.isusehqgoods != branch.isusehqgoods))
            {
                DeleteGoods();
                CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData = true;
                return;
            }

            int[] ids = (from p in branches select p.id).ToArray();
            DeleteByIds(ids, "Branch");

            List<string> sqlList = CashierDataHelper.GetBatchInsertSQL(branches, false);

            ExeSQL(sqlList);
            SyncBranch2Memory(branches);

            // A business change is saved through _posConfigBc and copied into both Business and
            // PosBusiness. Business "5" forces LaunchMode 0.
            if ((branch != null) && (currBranch != null) && (currBranch.business != branch.business))
            {
                _posConfigBc.UpdateBusiness(branch.business);
                string business = branch.business;
                CurrUserLogin.Business = business;
                CurrUserLogin.PosBusiness = business;

                if (CurrUserLogin.Business == "5")
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode = 0;
                }
            }
        }

        /// <summary>
        /// 同步门店信息到内存
        /// </summary>
        /// <param name="branchList"></param>
        private void SyncBranch2Memory(List<Branch> branchList)
        {
            // Only the first branch is applied. An empty list leaves every login field as it was.
            Branch branch = branchList.FirstOrDefault();
            if (branch != null)
            {
                CurrUserLogin.BranchName = branch.branchname;
                // Any nonzero isAllowNegativeStockSell is treated as true.
                CurrUserLogin.IsAllowNegativeStockSell = branch.isAllowNegativeStockSell!=0;
                CurrUserLogin.MeiTuanToken = branch.meituantoken;
                CurrUserLogin.MeiTuanBusiness = branch.meituanbusiness;
                CurrUserLogin.BranchId = branch.id;
                CurrUserLogin.PosBusiness = branch.business;
                CurrUserLogin.IsControlRange = branch.iscontrolrange;
                CurrUserLogin.IsUseHQGoods = branch.isusehqgoods;
            }
        }

        /// <summary>
        /// 保存打印机自定义打印信息到本地数据库
        /// </summary>
        /// <param name="cbpList">打印机自定义打印信息</param>
        internal void SaveCustomizeBillPrint2Local(List<CustomizeBillPrint> cbpList)
        {
            // Unlike the other Save methods, the write and the reload share one context and
            // connection, and the custom print plan is reloaded from the database afterwards. If
            // DoCustomizeBillPrint throws, the reload is skipped and the error is only logged.
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext ctx = new CashierDataContext(conn))
                    {
                        if (ctx.Connection.State == ConnectionState.Closed)
                            ctx.Connection.Open();
                        DoCustomizeBillPrint(cbpList, ctx);
                        ReadAllOpt.ReadCustomizePrintPlan(ctx);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SaveCustomizeBillPrint2Local 执行异常", ex);
            }
        }

        /// <summary>
        /// 保存同步[退held原因表][GiveBackReason]到本地
        /// </summary>
        /// <param name="gbrList"></param>
        internal void SaveGiveBackReason2Local(List<GiveBackReason> gbrList)//GiveBackReason
        {
            // Same delete-then-insert by id into the GiveBackReason table.
            int[] ids = ( from p in gbrList select p.id).ToArray();
            DeleteByIds(ids, "GiveBackReason");

            List<string> sqlList = CashierDataHelper.GetBatchInsertSQL(gbrList, false);

            ExeSQL(sqlList);
            this.SyncGiveBackReason2Memory(gbrList);
        }

        /// <summary>
        /// 同步[退held原因表][GiveBackReason]至内存
        /// </summary>
        /// <param name="gbrList"></param>
        private void SyncGiveBackReason2Memory(List<GiveBackReason> gbrList)
        {
           
        }

        /// <summary>
        /// 保存[VipType]表到本地
        /// </summary>
        /// <param name="vipTypeList"></param>
        internal void SaveVipType2Local(List<PosMemberGrade> vipTypeList)
        {
            // Member grades are stored in the VipType table, replacing rows with the same id.
            int[] ids = (from p in vipTypeList select p.id).ToArray();
            DeleteByIds(ids, "VipType");

            List<string> sqlList = CashierDataHelper.GetBatchInsertSQL(vipTypeList, false);

            ExeSQL(sqlList);
            SyncVipType2Memory(vipTypeList);
        }
        /// <summary>
        /// Merges by id the same way as areas. Grades flagged isdeleted are removed from memory and
        /// not added back.
        /// </summary>
        private void SyncVipType2Memory(List<PosMemberGrade> vipTypeList)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosMemberGrades != null)
            {
                int[] ids = (from p in vipTypeList select p.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.PosMemberGrades.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.PosMemberGrades.AddRange(from x in vipTypeList where !x.isdeleted select x);
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosMemberGrades = new List<PosMemberGrade>(from x in vipTypeList where !x.isdeleted select x);
            }
        }

        /// <summary>
        /// 保存[支付方式][Payment]表到本地
        /// </summary>
        /// <param name="payList"></param>
        internal void SavePayment2Local(List<PosPayment> payList)
        {
            // Payments are upserted by id into the Payment table and then passed to
            // SyncPayment2Memory.
            int[] ids = (from p in payList select p.id).ToArray();
            DeleteByIds(ids, "Payment");

            List<string> sqlList = CashierDataHelper.GetBatchInsertSQL(payList, false);

            ExeSQL(sqlList);
            this.SyncPayment2Memory(payList);
        }
    }
}
