/*
 * Deletes a caller-chosen set of rows from one table of the cashier database, choosing the table
 * from a name string. ExeBatchDelete takes a shared lock, opens its own connection, and wraps that
 * connection in a CashierDataContext, which is LINQ to SQL. Most branches query the rows whose id
 * is in the given array and queue them for deletion. Those queued deletes run only when
 * SubmitChanges is called at the end. Two branches instead get one SQL statement for a whole
 * entity type and run it at once, without using the ids.
 */
using belbebex.pos.data;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Linq;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        /// <summary>
        /// tableName is matched exactly, and case-sensitively, against the case labels below. A
        /// name with no case queues nothing, so the closing SubmitChanges has nothing to send and
        /// the call does nothing. A label is not always the name of the table property it reaches:
        /// for example, "BranchArea" deletes from PosArea and "VipType" deletes from
        /// PosMemberGrade.
        /// </summary>
        private void ExeBatchDelete(int[] ids, string tableName)
        {

            // The lock is held for the whole method, from opening the connection to SubmitChanges,
            // so this delete cannot interleave with any other code that locks ReadAllOpt._dbLock.
            // An exception still releases the lock as the lock statement unwinds.
            lock (ReadAllOpt._dbLock)

            {

                // A fresh connection is made for each call and disposed by the using block, so no
                // connection outlives the batch even when a query or the submit throws.
                using (var connection = ReadAllOpt.GetConnectionNew(0))

                {

                    // The context tracks the entities that each branch loads, which is how
                    // SubmitChanges knows which rows to delete. It lives only for this call, so
                    // nothing stays cached between batches.
                    using (var db = new CashierDataContext(connection))

                    {

                        // Opening the connection here keeps it open across the lookup query, any
                        // direct statement and SubmitChanges. LINQ to SQL opens and closes the
                        // connection around each operation only when it finds it closed.
                        if (db.Connection.State == System.Data.ConnectionState.Closed) { db.Connection.Open(); }



                        // Every branch except "Res" and "QrFoodOrderSet" follows one pattern: a
                        // query for rows whose id appears in ids, then DeleteAllOnSubmit on the
                        // same table. DeleteAllOnSubmit runs the query and loads the matching
                        // rows, so the rows are read here but removed later. Ids with no matching
                        // row are skipped without error, and an empty ids array matches no rows.
                        switch (tableName)

                        {

                            case "Goods":

                                // Example: with ids {3, 7} and rows 3 and 9 in the table, only row
                                // 3 is loaded and later deleted, and the missing id 7 raises
                                // nothing.
                                var listVs = db.Goods.Where(x => ids.Contains(x.id));

                                db.Goods.DeleteAllOnSubmit(listVs);

                                break;

                            case "GoodsBarCodeR":

                                var listVs1 = db.GoodsBarCodeR.Where(x => ids.Contains(x.id));

                                db.GoodsBarCodeR.DeleteAllOnSubmit(listVs1);

                                break;

                            case "Package":

                                var listVs2 = db.Package.Where(x => ids.Contains(x.id));

                                db.Package.DeleteAllOnSubmit(listVs2);

                                break;

                            case "BranchArea":

                                // This table's id is nullable, so rows with a null id are filtered
                                // out before the cast to int. The same guard appears in the
                                // BranchTable, DietPromotionBuyGive and DietPromotionSatisfyReduce
                                // branches.
                                var listVs3 = db.PosArea.Where(x => x.id != null && ids.Contains((int)x.id));

                                db.PosArea.DeleteAllOnSubmit(listVs3);

                                break;

                            case "BranchTable":

                                var listVs4 = db.PosTable.Where(x => x.id != null && ids.Contains((int)x.id));

                                db.PosTable.DeleteAllOnSubmit(listVs4);

                                break;

                            case "CategoryV2":

                                var listVs5 = db.Category.Where(x => ids.Contains(x.id));

                                db.Category.DeleteAllOnSubmit(listVs5);

                                break;

                            case "CustomizeBillPrint":

                                var listVs6 = db.CustomizeBillPrint.Where(x => ids.Contains(x.id));

                                db.CustomizeBillPrint.DeleteAllOnSubmit(listVs6);

                                break;

                            case "DietPromotionBuyGive":

                                var listVs7 = db.PosDietPromotionBuyGive.Where(x => x.id != null && ids.Contains((int)x.id));

                                db.PosDietPromotionBuyGive.DeleteAllOnSubmit(listVs7);

                                break;

                            case "DietPromotionDiscount":

                                var listVs8 = db.PosDietPromotionDiscount.Where(x => ids.Contains((int)x.id));

                                db.PosDietPromotionDiscount.DeleteAllOnSubmit(listVs8);

                                break;

                            case "DietPromotionSatisfyReduce":

                                var listVs9 = db.PosDietPromotionSatisfyReduce.Where(x => x.id != null && ids.Contains((int)x.id));

                                db.PosDietPromotionSatisfyReduce.DeleteAllOnSubmit(listVs9);

                                break;

                            case "DietPromotionSpecial":

                                var listVs10 = db.PosDietPromotionSpecial.Where(x => ids.Contains(x.id));

                                db.PosDietPromotionSpecial.DeleteAllOnSubmit(listVs10);

                                break;

                            case "DietPromotion":

                                var listVs11 = db.PosPromotion.Where(x => ids.Contains(x.id));

                                db.PosPromotion.DeleteAllOnSubmit(listVs11);

                                break;

                            case "DietPromotionTotalReduce":

                                var listVs12 = db.PosDietPromotionTotalReduce.Where(x => ids.Contains(x.id));

                                db.PosDietPromotionTotalReduce.DeleteAllOnSubmit(listVs12);

                                break;

                            case "DietPromotionQuantity":

                                var listVs13 = db.PosDietPromotionQuantity.Where(x => ids.Contains(x.id));

                                db.PosDietPromotionQuantity.DeleteAllOnSubmit(listVs13);

                                break;

                            case "DietPromotionGoodsR":

                                var listVs14 = db.PosDietPromotionGoodsr.Where(x => ids.Contains((int)x.id));

                                db.PosDietPromotionGoodsr.DeleteAllOnSubmit(listVs14);

                                break;

                            case "Employee":

                                var listVs15 = db.PosEmployee.Where(x => ids.Contains(x.id));

                                db.PosEmployee.DeleteAllOnSubmit(listVs15);

                                break;

                            case "GiveBackReason":

                                var listVs16 = db.GiveBackReason.Where(x => ids.Contains(x.id));

                                db.GiveBackReason.DeleteAllOnSubmit(listVs16);

                                break;

                            case "GoodsSpec":

                                var listVs17 = db.GoodsSpec.Where(x => ids.Contains(x.id));

                                db.GoodsSpec.DeleteAllOnSubmit(listVs17);

                                break;

                            case "GoodsUnit":

                                var listVs18 = db.GoodsUnit.Where(x => ids.Contains(x.id));

                                db.GoodsUnit.DeleteAllOnSubmit(listVs18);

                                break;

                            case "GroupGoods":

                                var listVs19 = db.PackageGroupGoods.Where(x => ids.Contains(x.id));

                                db.PackageGroupGoods.DeleteAllOnSubmit(listVs19);

                                break;

                            case "BranchMenuR3":

                                var listVs20 = db.BranchMenuR3.Where(x => ids.Contains(x.id));

                                db.BranchMenuR3.DeleteAllOnSubmit(listVs20);

                                break;

                            case "MenuGoods3":

                                var listVs21 = db.PosMenuGoods.Where(x => ids.Contains(x.id));

                                db.PosMenuGoods.DeleteAllOnSubmit(listVs21);

                                break;

                            case "Menu3":

                                var listVs22 = db.PosMenu.Where(x => ids.Contains(x.id));

                                db.PosMenu.DeleteAllOnSubmit(listVs22);

                                break;

                            case "PackageGroup":

                                var listVs23 = db.PackageGroup.Where(x => ids.Contains(x.id));

                                db.PackageGroup.DeleteAllOnSubmit(listVs23);

                                break;

                            case "Payment":

                                var listVs24 = db.PosPayment.Where(x => ids.Contains(x.id));

                                db.PosPayment.DeleteAllOnSubmit(listVs24);

                                break;

                            case "PosConfig":

                                var listVs25 = db.PosConfig.Where(x => ids.Contains(x.id));

                                db.PosConfig.DeleteAllOnSubmit(listVs25);

                                break;

                            case "SpecGroup":

                                var listVs26 = db.SpecGroup.Where(x => ids.Contains(x.id));

                                db.SpecGroup.DeleteAllOnSubmit(listVs26);

                                break;

                            case "VipType":

                                var listVs27 = db.PosMemberGrade.Where(x => ids.Contains(x.id));

                                db.PosMemberGrade.DeleteAllOnSubmit(listVs27);

                                break;

                            case "Branch":

                                var listVs28 = db.Branch.Where(x => ids.Contains(x.id));

                                db.Branch.DeleteAllOnSubmit(listVs28);

                                break;

                            case "Res":

                                // This branch does not use the ids array. The statement comes from
                                // CashierDataHelper for the PosEmployeer type, and ExecuteCommand
                                // runs it straight away, so it is not part of the work
                                // SubmitChanges sends later.
                                var listVs30 = CashierDataHelper.GetBatchDeleteSql<PosEmployeer>();

                                // The statement text is logged at debug level before it runs, so
                                // the log records what was sent for this branch.
                                _log.DebugFormat("清空表 {0}", listVs30);

                                db.ExecuteCommand(listVs30);


                                break;

                            case "TenantConfig":

                                var listVs29 = db.TenantConfig.Where(x => ids.Contains((int)x.id));

                                db.TenantConfig.DeleteAllOnSubmit(listVs29);

                                break;

                            case "BrandV4":

                                var lis4 = db.BrandV4.Where(x => ids.Contains(x.id));

                                db.BrandV4.DeleteAllOnSubmit(lis4);

                                break;

                            case "PromotionSupplierV4":

                                var lis5 = db.PromotionSupplierV4.Where(x => ids.Contains(x.id));

                                db.PromotionSupplierV4.DeleteAllOnSubmit(lis5);


                                break;

                            case "PromotionBrandV4":

                                var lis6 = db.PromotionBrandV4.Where(x => ids.Contains(x.id));

                                db.PromotionBrandV4.DeleteAllOnSubmit(lis6);


                                break;

                            case "PromotionCategoryV4":

                                var lis7 = db.PromotionCategoryV4.Where(x => ids.Contains(x.id));

                                db.PromotionCategoryV4.DeleteAllOnSubmit(lis7);

                                break;

                            case "PromotionCustomerV4":

                                var lis8 = db.PromotionCustomerV4.Where(x => ids.Contains(x.id));

                                db.PromotionCustomerV4.DeleteAllOnSubmit(lis8);

                                break;

                            case "PromotionPlanV4":

                                var lis9 = db.PromotionPlanV4.Where(x => ids.Contains(x.id));

                                db.PromotionPlanV4.DeleteAllOnSubmit(lis9);

                                break;
                            case "QrFoodOrderSet":

                                // This is the same kind of direct statement as the "Res" case, for the
                                // QrFoodOrderSet type, but its text is not logged first.
                                var listVs36 = CashierDataHelper.GetBatchDeleteSql<QrFoodOrderSet>();

                                // ExecuteCommand returns the affected row count, which is
                                // discarded here, so the caller gets no count of removed rows.
                                db.ExecuteCommand(listVs36);


                                break;

                            // The remaining branches, for ordering and self-weighing data, use the
                            // same query-then-queue pattern by id as the branches above.
                            case "OrderingGoods":
                                var lis34 = db.OrderingGoods.Where(x => ids.Contains(x.id));

                                db.OrderingGoods.DeleteAllOnSubmit(lis34);

                                break;

                            case "SelfWeighingGoods":
                                var lis35 = db.SelfWeighingGoods.Where(x => ids.Contains(x.id));

                                db.SelfWeighingGoods.DeleteAllOnSubmit(lis35);

                                break;

                            case "SelfWeighingOption":

                                var lis36 = db.SelfWeighingOption.Where(x => ids.Contains(x.id));

                                db.SelfWeighingOption.DeleteAllOnSubmit(lis36);

                                break;

                            case "SelfWeighingRequire":

                                var lis37 = db.SelfWeighingRequire.Where(x => ids.Contains(x.id));

                                db.SelfWeighingRequire.DeleteAllOnSubmit(lis37);

                                break;


                        }
                        // Sends one DELETE for each entity loaded by whichever branch ran. LINQ to
                        // SQL wraps these in a transaction when none is active, so a failure rolls
                        // back this batch's queued deletes, but not a statement already run by
                        // ExecuteCommand. If the switch queued nothing, this call sends nothing.
                        db.SubmitChanges();

                    }

                }

            }
        }
    }
}
