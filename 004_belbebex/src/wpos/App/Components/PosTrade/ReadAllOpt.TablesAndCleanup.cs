/*
 * Loads session data from the local cashier database into the shared CurrUserLogin.CurrReadAllOpt
 * and CurrUserLogin.CurrentUserRight holders, and purges aged local records. ReadEmployeeRightInfo
 * fills the signed-in cashier's authority list, discount limits and purchase-price right from the
 * database and the cached employee list. ReadTableInfo rebuilds the area and table lists and works
 * out each table's display state from cached open sale orders and any scan orders. CleanData
 * queues deletions across the sale, order, abnormal-sale, shift and alert-print tables and submits
 * them in one batch. InitParamtable opens one data context and runs ReadTableInfo, then
 * ReadIsFirstLogin, inside it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade.Models;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using DbLinq.Data.Linq;
using belbebex.pos.model.orderdb;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class ReadAllOpt
    {
        /// <summary>
        /// 读员工权限并赋值CurrUserLogin.CurrentUserRight
        /// </summary>
        public static void ReadEmployeeRightInfo(CashierDataContext cashierData)
        {
            // Does nothing when no user right object has been set, so the cached employee list is
            // only read for a signed-in cashier.
            if (CurrUserLogin.CurrentUserRight != null)
            {
                int cashierId = CurrUserLogin.CurrentUserRight.CashierID;
                //当前如果是盘点切换更新的版本。
                if (!CurrUserLogin.Instance.AutoUpdateModelInfo.NoVerifyOperationType.ContainsKey(OperationType.BranchUpdatedRestart))
                {
                    // Authority is reloaded from the database only when BranchUpdatedRestart is
                    // absent from NoVerifyOperationType; otherwise the list already held is kept.
                    CurrUserLogin.CurrentUserRight.Authority = cashierData.PosEmployeer.Where(oo => oo.employeeid == cashierId).Select(oo => oo.posauthority).ToList();
                }

                // The employee comes from the cached PosEmployeeList rather than the database, so
                // that list must already be filled; the first entry with the cashier's id wins.
                var posEmployee = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FindAll(delegate(PosEmployee p)
                {
                    return p.id == cashierId;
                }).FirstOrDefault();

                // A missing employee or a null limit falls back to 100, e.g. discountamount null
                // gives HDscAmount 100 while a set discountrate is still converted.
                CurrUserLogin.CurrentUserRight.HDscAmount = posEmployee == null || posEmployee.discountamount == null ? 100 : Convert.ToDecimal(posEmployee.discountamount);
                CurrUserLogin.CurrentUserRight.HDscRate = posEmployee == null || posEmployee.discountrate == null ? 100 : Convert.ToDecimal(posEmployee.discountrate);

                // Without an employee record, IsPurchasePriceRight keeps its previous value.
                if (posEmployee != null)
                {
                    CurrUserLogin.CurrentUserRight.IsPurchasePriceRight = posEmployee.ispurchasepriceright;
                }
            }
        }

        /// <summary>
        /// 读取桌台信息
        /// </summary>
        /// <param name="cashierData"></param>
        public static void ReadTableInfo(CashierDataContext cashierData, Form owner)
        {
            // The area list is rebuilt on each call, starting with a synthetic all-areas entry
            // with id 0, followed by every non-deleted area.
            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList = new List<PosArea>();
            PosArea all = new PosArea()
            {
                code = "001",
                name = "全部区域",
                localid = "0",
                id = 0
            };
            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.Add(all);
            var areaList = cashierData.PosArea.Where(oo => oo.isdeleted == false).ToList();
            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.AddRange(areaList);

          
            _posTableBc.TableFindAll(owner, "", "");
            // Only non-deleted tables with status 1 are shown, sorted by code.
            var tableList = cashierData.PosTable.Where(oo => oo.isdeleted == false && oo.status == 1).OrderBy(oo => oo.code).ToList();

            List<PosTableControl> posTableControlsList = new List<PosTableControl>();
            foreach (var value in tableList)
            {
                // Each table starts at status 0 before being copied into its control, so a table
                // with no orders ends up with status 0.
                value.tablestatus = 0;
                PosTableControl posTableControl = new PosTableControl();
                posTableControlsList.Add(JsonUtil.CopyToT(value, posTableControl));
            }

            List<ProcessingOrder> processingOrderList = new List<ProcessingOrder>();
           
            // Scan orders are read only when both IsLaunchTable and isScanOrder are true;
            // otherwise every table gets an empty processingOrderList.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && isScanOrder)
            {
                foreach (var table in cashierData.PosTableOrder.Select(oo => oo).ToList())
                {
                    ProcessingOrder processingOrder = new ProcessingOrder();
                    processingOrderList.Add(JsonUtil.CopyToT(table, processingOrder));
                }
            }

            foreach (var table in posTableControlsList)
            {
                List<ProcessingOrder> processingOrders = new List<ProcessingOrder>();
                if (processingOrderList != null && processingOrderList.Count > 0)
                {
                    processingOrders = processingOrderList.FindAll(delegate (ProcessingOrder x)
                    {
                        return x.tableId == table.Id;
                    });
                }
                table.processingOrderList = processingOrders;
                // Open orders for the table are those with status 0 in the cached PosSaleInfo,
                // oldest opening first; any empty orders from GetEmptyPosSaleOrders are appended
                // after them.
                List<PosSaleOrder> posSaleOrders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(delegate(PosSaleOrder p)
                {
                    return p.tableid == table.Id && p.status == 0;
                }).OrderBy(p => p.tableopenat).ToList();

                var PosSaleOrderList = _posTableBc.GetEmptyPosSaleOrders(table, true);
                if (PosSaleOrderList != null && PosSaleOrderList.Count > 0)
                {
                    posSaleOrders.AddRange(PosSaleOrderList);
                }


                // The last order in the combined list supplies total, party size and opening time;
                // with two or more orders the table is also marked as orders together.
                var saleOrder = posSaleOrders.LastOrDefault();
                if (saleOrder != null)
                {
                    if (posSaleOrders.Count > 1)
                    {
                        table.IsOrderTogether = true;
                    }
                    table.total = saleOrder.totalamount;
                    table.TableAmount = Convert.ToInt32(saleOrder.tableamount);
                    table.OpenTableAt = saleOrder.tableopenat;
                    // Status 1 if any order is not yet IsToPay, otherwise 2; e.g. two orders both
                    // flagged IsToPay give 2.
                    table.TableStatus = posSaleOrders.Where(p => !p.IsToPay).FirstOrDefault() != null ? 1 : 2;
                }
            }
            // The whole table list is replaced, so earlier controls are dropped.
            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList = posTableControlsList;
        }

        /// <summary>
        /// Every cutoff is measured back from the given now, so callers control the reference time.
        /// </summary>
        private static void CleanData(DateTime now ,CashierDataContext cashierData)
        {
            //在程序中增加设置功能，可以改变数据保留的时间，默认为3个月
            DateTime savedTime;
            // SaveDatimer 1 keeps 7 days, 2 keeps one month, and any other value keeps three
            // months.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaveDatimer == 1)
            {
                savedTime = now.AddDays(-7);
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaveDatimer == 2)
            {
                savedTime = now.AddMonths(-1);
            }
            else
            {
                savedTime = now.AddMonths(-3);
            }

            #region 数据表单独处理

            // Old sales that have been synced are deleted; old unsynced sales are kept.
            List<PosSale> posSaleList1 = cashierData.PosSale.Where(oo => oo.createat < savedTime && oo.lastsyncat != null).ToList();
            cashierData.PosSale.DeleteAllOnSubmit(posSaleList1);

            // Old unsynced sales are only used to protect their own detail and payment rows.
            List<PosSale> posSaleList2 = cashierData.PosSale.Where(oo => oo.createat < savedTime && oo.lastsyncat == null).ToList();

            List<PosSaleDetail> posSaleDetailList = cashierData.PosSaleDetail.Where(oo => oo.createat < savedTime).ToList();

            // Payments are aged by lastupdateat, while sales and details use createat.
            List<PosSalePayment> posSalePaymentList = cashierData.PosSalePayment.Where(oo => oo.lastupdateat < savedTime).ToList();
            try
            {
                // Details and payments belonging to an old unsynced sale are taken out of the
                // deletion lists so they survive with their sale.
                if (posSaleList2.Count > 0)
                {
                    foreach (var kk in posSaleList2)
                    {
                        List<PosSaleDetail> posSaleDetailList2 = posSaleDetailList.Where(pp => pp.saleid == kk.id).ToList();
                        if (posSaleDetailList2.Count > 0)
                        {
                            foreach (var oo in posSaleDetailList2)
                            {
                                posSaleDetailList.Remove(oo);
                            }
                        }

                        List<PosSalePayment> posSalePaymentList2 = posSalePaymentList.Where(pp => pp.possaleid == kk.id).ToList();
                        if (posSalePaymentList2.Count > 0)
                        {
                            foreach (var oo in posSalePaymentList2)
                            {
                                posSalePaymentList.Remove(oo);
                            }
                        }
                    }
                    // Whatever is left in the two lists is queued, which includes rows of synced
                    // sales and rows with no old sale at all.
                    cashierData.PosSaleDetail.DeleteAllOnSubmit(posSaleDetailList);
                    cashierData.PosSalePayment.DeleteAllOnSubmit(posSalePaymentList);
                }
                else
                {
                    // With no unsynced old sales, every old detail and payment row is queued.
                    cashierData.PosSaleDetail.DeleteAllOnSubmit(posSaleDetailList);
                    cashierData.PosSalePayment.DeleteAllOnSubmit(posSalePaymentList);
                }
            }
            catch (Exception ex)
            {
                _log.Error("CleanData 异常", ex);
                // On failure the lists are still queued as they stand, which may be after only
                // some unsynced sales were filtered out.
                cashierData.PosSaleDetail.DeleteAllOnSubmit(posSaleDetailList);
                cashierData.PosSalePayment.DeleteAllOnSubmit(posSalePaymentList);
            }
            #endregion

            #region orderdb相关表

            // Orders and order details with status 0 are never removed here, matching the status 0
            // that ReadTableInfo treats as open.
            IQueryable<PosSaleOrder> posSaleOrderList = cashierData.PosSaleOrder.Where(oo => oo.createat < savedTime && oo.status != 0);
            cashierData.PosSaleOrder.DeleteAllOnSubmit(posSaleOrderList);

            IQueryable<PosSaleOrderDetail> posSaleOrderDetailList = cashierData.PosSaleOrderDetail.Where(oo => oo.createat < savedTime && oo.status != 0);
            cashierData.PosSaleOrderDetail.DeleteAllOnSubmit(posSaleOrderDetailList);

            // Order info and order detail rows are removed by age alone, whatever their status.
            IQueryable<PosOrderInfo> posOrderInfoList = cashierData.PosOrderInfo.Where(oo => oo.createat < savedTime);
            cashierData.PosOrderInfo.DeleteAllOnSubmit(posOrderInfoList);

            IQueryable<PosOrderDetail> posOrderDetailList = cashierData.PosOrderDetail.Where(oo => oo.createat < savedTime);
            cashierData.PosOrderDetail.DeleteAllOnSubmit(posOrderDetailList);
            #endregion

            #region 销售异常相关表

            // Abnormal sales store a millisecond timestamp, so the cutoff is converted before
            // comparing.
            long createdMillis = PosConvert.DatetimeToTimeStamp(savedTime);

            //处理只删除已上传得异常订单
            var saleAbnormalList = cashierData.SaleAbnormal.Where(oo => oo.createdMillis < createdMillis && oo.lastSyncAt != null);
            cashierData.SaleAbnormal.DeleteAllOnSubmit(saleAbnormalList);

            // Detail rows are matched to the same synced-abnormal query by saleid against localId,
            // so details of unsynced abnormal sales stay.
            var saleDetailAbnormalList = from oo in cashierData.SaleDetailAbnormal
                                         join sale in saleAbnormalList on oo.saleid equals sale.localId
                                         select oo;
            cashierData.SaleDetailAbnormal.DeleteAllOnSubmit(saleDetailAbnormalList);
            #endregion
            #region 收银员上下班
            //删除收银员上下班数据
            DateTime CashierWorkDay = now.AddDays(-7);
            // Shift records use a fixed 7-day cutoff regardless of SaveDatimer and must have both
            // a logout time and a sync time.
            IQueryable<PosCashierWork> posCashierWorkList = cashierData.PosCashierWork.Where(oo => oo.logoutat < CashierWorkDay && (oo.logoutat != null) && oo.lastsyncat != null);
            cashierData.PosCashierWork.DeleteAllOnSubmit(posCashierWorkList);
            #endregion

            #region 转单/退菜提醒打印相关表

            // Alert print rows are aged by printAt.
            IQueryable<PosOrderAlertPrint> posOrderAlertPritnList = cashierData.PosOrderAlertPrint.Where(oo => oo.printAt < savedTime);
            cashierData.PosOrderAlertPrint.DeleteAllOnSubmit(posOrderAlertPritnList);
            #endregion 

            // 如果存在删除数据，则删除数据
            if (cashierData.GetChangeSet().Deletes.Count() > 0)
            {
                // All queued deletions go to the database in this one SubmitChanges; nothing is
                // written when no delete was queued.
                cashierData.SubmitChanges();
            }
        }

        /// <summary>
        /// 读取初始数据
        /// </summary>
        public static void InitParamtable(Form owner)
        {
            // Any exception is logged and swallowed, so callers see no failure and the table data
            // may be only partly rebuilt.
            try
            {
                using (IDbConnection conn = GetConnectionNew(0))
                {
                    using (CashierDataContext cashierData = new CashierDataContext(conn))
                    {
                        // The connection is opened only if still closed, so an already open one is
                        // reused.
                        if (cashierData.Connection.State == ConnectionState.Closed)
                        {
                            cashierData.Connection.Open();
                        }
                        _log.Info("读取桌台信息");
                        // Tables are read before the first-login flag, both through the same
                        // context and connection.
                        ReadTableInfo(cashierData, owner);
                        _log.Info("取当前是否是第一次登录");
                        ReadIsFirstLogin(cashierData);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SavePosOptPrm 执行异常", ex);
            }

        }


        private static void ReadMemberGrade(CashierDataContext cashierData)
        {
            // The member grade list is replaced with every non-deleted grade.
            CurrUserLogin.CurrReadAllOpt.PosMemberGrades = cashierData.PosMemberGrade.Where(oo => !oo.isdeleted).ToList();
        }

        private static void ReadGoodsBarCodeR(CashierDataContext cashierData)
        {
            // On failure the error is logged and GoodsBarCodeR keeps its previous value.
            try
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR = cashierData.GoodsBarCodeR.Where(oo => !oo.isDeleted).ToList();
            }
            catch (Exception ex)
            {
                _log.Error("ReadGoodsBarCodeR", ex);
            }
        }

    }
}
