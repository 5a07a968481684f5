/*
 * Reopens a paid table sale for editing and lists a table's open orders, all through shared state
 * on CurrUserLogin. GetEmptyPosSaleOrders turns the table's processing orders into lightweight
 * PosSaleOrder rows, skipping any already held as local sales. GetWaitingAllOrders picks the
 * table's cached unpaid orders whose every detail still has status 0. AntiCheckout wipes coupons,
 * refunds and price changes from the sale's details. When table launching and scan ordering are
 * both on, it first gets a table order id and later pushes the lines and copies back the online
 * row ids. It then loads the sale into the current trade, recalculates it and saves it.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosStock;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;

#endregion


namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosTableBc
    {
        /// <summary>
        /// Returns an empty list unless both the launch-table option and the scan-order flag are
        /// on. Any exception is logged and the rows built so far are returned, so a failure partway
        /// through the loop yields a partial list.
        /// </summary>
        public List<PosSaleOrder> GetEmptyPosSaleOrders(PosTableControl mPosTableControl, bool isCache = true)
        {
            var orders = new List<PosSaleOrder>();
            var posSaleOrders = new List<PosSaleOrder>();
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder)
                {
                    if (!isCache)
                    {
                        // With isCache false the unpaid orders are queried afresh; otherwise only
                        // the cached sales with status 0 for this table are used.
                        orders = FindPosSaleOrderNotPayByTableId(mPosTableControl.Id, false);
                    }
                    else
                    {
                        if ((CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders != null) &&
                            (CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Count > 0)
                        )
                        {
                            orders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(p => (p.tableid == mPosTableControl.Id) && (p.status == 0));
                        }
                    }

                    // Sales with no posOrderid exist only locally; their salecodes are kept so
                    // that processing orders with the same orderCode are not listed twice.
                    var localPosSaleOrders = (from x in orders.FindAll(x => string.IsNullOrEmpty(x.posOrderid))
                                              select x.salecode);
                    orders = orders.FindAll(x => !string.IsNullOrEmpty(x.posOrderid));
                    string orderIds = string.Empty;
                    if (orders != null && orders.Count > 0)
                    {
                        // Joining the ids into one comma-separated string makes the later check a
                        // substring test. An orderId found anywhere inside this text, even inside
                        // a longer id, counts as already known.
                        orderIds = string.Join(",", orders.Select(x => x.posOrderid));
                    }

                    var processingOrders = mPosTableControl.processingOrderList;
                    if (processingOrders != null && processingOrders.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(orderIds))
                        {
                            // Keeps processing orders that have no orderId, or whose id is not
                            // among the online ids of the local sales.
                            processingOrders = processingOrders.FindAll(x => string.IsNullOrEmpty(x.orderId) || (!orderIds.Contains(x.orderId)));
                        }

                        if (localPosSaleOrders != null && localPosSaleOrders.Count() > 0)
                        {
                            processingOrders = processingOrders.FindAll(x => !localPosSaleOrders.Contains(x.orderCode));
                        }

                        // Orders with a higher orderStatus come first, and ties are broken by
                        // orderCode.
                        foreach (ProcessingOrder item in processingOrders.OrderByDescending(x => x.orderStatus).ThenBy(x => x.orderCode))
                        {
                            PosSaleOrder posSaleOrder = new PosSaleOrder();
                            posSaleOrder.tableid = item.tableId;
                            posSaleOrder.posOrderid = item.orderId;
                            posSaleOrder.salecode = item.orderCode;
                            // A missing totalAmount becomes 0. A tableOpenAt that
                            // Convert.ToDateTime cannot convert throws and ends the loop through
                            // the catch.
                            posSaleOrder.totalamount = item.totalAmount.GetValueOrDefault();
                            posSaleOrder.tableamount = item.eatPeople;
                            posSaleOrder.tableopenat = Convert.ToDateTime(item.tableOpenAt);
                            posSaleOrder.orderstatus = item.orderStatus;
                            posSaleOrder.poscode = CurrUserLogin.PosCode;
                            posSaleOrders.Add(posSaleOrder);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _log.Error("查询桌台空单失败", exception);
                _log.Error("查询桌台空单失败StackTrace：" + exception.StackTrace);
            }

            return posSaleOrders;
        }

        /// <summary>
        /// Reads only the cached sales and never queries. Any exception is logged and an empty list
        /// is returned.
        /// </summary>
        public List<PosSaleOrder> GetWaitingAllOrders(PosTableControl mPosTableControl)
        {
            var posSaleOrders = new List<PosSaleOrder>();
            try
            {
                if ((CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders != null) &&
                    (CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Count > 0)
                )
                {
                    // Orders must belong to this table, have status 0 and not be deleted.
                    var saleOrders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(p => (p.tableid == Convert.ToInt32(mPosTableControl.Id)) && (p.status == 0) && !p.isdeleted);
                    var saleList = new List<PosSaleOrder>();
                    if (saleOrders != null && saleOrders.Count > 0)
                    {
                        // The join yields one row per detail, so the grouping keeps a sale only
                        // when all of its details have status 0. For example, sale 5 with details
                        // 0,0 is kept, while sale 6 with details 0,3 is dropped. A sale with no
                        // details has no join rows and is dropped. Distinct then collapses the
                        // repeated order rows.
                        saleList = (from a in CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails
                                    join b in saleOrders on a.saleid equals b.id
                                    select new { a, b } into x
                                    group x by x.a.saleid into y
                                    where y.All(x => x.a.status == 0)
                                    from z in y
                                    select z.b).Distinct().ToList();
                    }
                    if (saleList != null && saleList.Count > 0)
                    {
                        posSaleOrders.AddRange(saleList);
                    }
                }
            }
            catch (Exception exception)
            {
                _log.Error("查询桌台全部为待落商品订单失败", exception);
                _log.Error("查询桌台全部为待落商品订单失败StackTrace：" + exception.StackTrace);
            }


            return posSaleOrders;
        }

        /// <summary>
        /// Changes the passed sale and its details in place. Returns true only when SaveSaleInfo
        /// succeeds. A failed table order id or an error from TableOrderUpdate shows a dialog and
        /// returns false before anything is saved.
        /// </summary>
        public bool AntiCheckout(PosSaleOrder possale, List<PosSaleOrderDetail> posSaleOrderDetails, PosTableControl table, Form owner)
        {
            bool issucess = false;
            // Coupon fields are cleared on every detail, including refunded ones that are filtered
            // out further down.
            posSaleOrderDetails?.ForEach(item =>
            {
                if (item.coupnDsc != 0)
                {
                    item.coupnDsc = 0;
                }

                item.jhtgWayCode = "";
                item.jhtgCode = "";
                item.coupnSalePrice = 0;
            });
            bool isLaunchTable = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder;
            if (isLaunchTable)
            {
                string error = string.Empty;
                // The people count and the number of processing orders on the table go with the
                // request. On failure the table list is reloaded and the request is retried once
                // with the refreshed table.
                if (!GetTableOrderId(table.Code, possale.tableamount.GetValueOrDefault(), table.processingOrderList == null ? 0 : table.processingOrderList.Count, ref error))
                {
                    TableFindAll(owner, "", table.Code);
                    var newTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == table.Id).FirstOrDefault();
                    error = string.Empty;
                    if (!GetTableOrderId(newTable.Code, possale.tableamount.GetValueOrDefault(), newTable.processingOrderList == null ? 0 : newTable.processingOrderList.Count, ref error))
                    {
                        // Which of the two failure texts is shown depends on whether the refreshed
                        // table already has processing orders.
                        if (newTable.processingOrderList != null && newTable.processingOrderList.Count > 0)
                        {
                            FrmHelper.ShowOkDialog(owner, "拼台失败,原因:" + error);
                        }
                        else
                        {
                            FrmHelper.ShowOkDialog(owner, "开台失败,原因:" + error);
                        }

                        return issucess;
                    }
                }
            }

            // Copies the table, people count and member id into the current trade, so the later
            // calculation and save act on this table.
            CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(possale.tableamount);
            CurrUserLogin.CurrSaleTradeInfo.TableId = Convert.ToInt32(table.Id);
            CurrUserLogin.CurrSaleTradeInfo.DeskNo = table.Name;

            CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
            CurrUserLogin.CurrSaleTradeInfo.VipID = possale.vipid.GetValueOrDefault();
            belbebex.pos.model.cashierdb.table.PosMember posMember = null;
            // Members are looked up only for a positive vipid. The posMember found here is handed
            // to SaveSaleInfo at the end.
            if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
            {
                var vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                posMember = QryVipInYun(vipid.ToString());
                CurrUserLogin.CurrSaleTradeInfo.VipCode = posMember.vipcode;
                CurrUserLogin.CurrSaleTradeInfo.VipName = posMember.vipname;
                CurrUserLogin.CurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(posMember.gradeid);
                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = posMember.phone1;
            }

            // Refunded details are dropped; a null isrefund counts as not refunded.
            posSaleOrderDetails = posSaleOrderDetails.FindAll(detail => !detail.isrefund.GetValueOrDefault());
            foreach (PosSaleOrderDetail detail in posSaleOrderDetails)
            {
                // A line is reset unless it is a free-of-charge gift with a freegoodsid, or has
                // promotiontype 6. A reset line loses its refunded quantity and goes back to
                // primeSaleprice. For example, quantity 3, refundamount 1 and primeSaleprice 10
                // give quantity 2, totalamount 20 and receivedamount 20, with DscRate 100 and
                // every discount field zeroed.
                if (!detail.isfreeofcharge.GetValueOrDefault() ||
                    !(detail.freegoodsid > 0))
                {
                    if (detail.promotiontype != 6)
                    {
                        detail.quantity = detail.quantity - detail.refundamount.GetValueOrDefault();
                        detail.refundamount = 0;
                        detail.saleprice = detail.primeSaleprice;
                        detail.salepriceactual = detail.primeSaleprice;
                        detail.totalamount = detail.salepriceactual * detail.quantity;
                        detail.receivedamount = detail.salepriceactual * detail.quantity;
                        detail.Gaijiahou = 0;
                        detail.VipDscPrice = 0;
                        detail.ischange = false;
                        detail.freereason = "";
                        detail.isfreeofcharge = false;
                        detail.DscRate = 100;
                        detail.isChangedPrice = false;
                        detail.cashierdiscount = 0;
                        detail.DscQuantity = 0;
                        detail.zhengdanyouhui = 0;
                        detail.zhengdanzhekou = 0;
                        detail.changedPriceType = 0;
                        detail.changedprice = 0;
                    }
                }

                // Every remaining line, gift and type-6 lines included, gets status 3 and loses
                // its online row id, so it is linked again later.
                detail.status = 3;
                detail.posOrderRowId = 0;
            }

            // Lines whose whole quantity was refunded, such as quantity 2 with refundamount 2, now
            // have quantity 0 and are removed.
            posSaleOrderDetails = posSaleOrderDetails.FindAll(detail => detail.quantity != 0);

            // The sale's guide becomes the current guide only if it exists, is not deleted and has
            // a code; otherwise the current guide is left as it was.
            PosEmployee myGuideInfo = CurrUserLogin.CurrReadAllOpt.GuideList.Where(u => u.id.Equals(possale.guideId) && !u.isdeleted.GetValueOrDefault()).FirstOrDefault();
            if (myGuideInfo != null && !string.IsNullOrEmpty(myGuideInfo.code))
            {
                CurrUserLogin.CurrReadAllOpt.CurrGuide = myGuideInfo;
            }

            // Each distinct RetailLocalId is given a fresh GUID. Children pointing at it through
            // ParentRetailLocalId or DetailLocalCode are rewritten to the same GUID, so package
            // and child links survive the renaming.
            foreach (var retailLocalId in posSaleOrderDetails.Select(x => x.RetailLocalId).Distinct())
            {
                var newRetailLocalId = Guid.NewGuid().ToString();
                posSaleOrderDetails.FindAll(x => x.RetailLocalId == retailLocalId || x.ParentRetailLocalId == retailLocalId || x.DetailLocalCode == retailLocalId)
                    .ForEach(x =>
                    {
                        if (x.RetailLocalId == retailLocalId)
                        {
                            x.RetailLocalId = newRetailLocalId;
                        }

                        if (x.ParentRetailLocalId == retailLocalId)
                        {
                            x.ParentRetailLocalId = newRetailLocalId;
                        }

                        if (x.DetailLocalCode == retailLocalId)
                        {
                            x.DetailLocalCode = newRetailLocalId;
                        }
                    });
            }
            // The sale takes the current trade's number. It also takes the trade's online order
            // id, but only in launch-table mode, and is blank otherwise.
            possale.salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo;
            possale.posOrderid = isLaunchTable ? CurrUserLogin.CurrSaleTradeInfo.PosOrderId : "";
            PosCalculate.BindingData(possale, posSaleOrderDetails, true);
            // The recalculation runs over CurrUserLogin.CurrRetailProdInfo, and every later step
            // reads that list rather than posSaleOrderDetails.
            PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true, true, true);
            if (isLaunchTable)
            {
                string error = string.Empty;
                // Any error text from the table order update stops the method with a dialog,
                // before any local save.
                var dietOrderDetail = TableOrderUpdate(CurrUserLogin.CurrRetailProdInfo, table.Code, ref error, 1);
                if (!string.IsNullOrEmpty(error))
                {
                    FrmHelper.ShowOkDialog(owner, error);
                    return issucess;
                }

                if (dietOrderDetail != null && dietOrderDetail.dietOrderDetails != null && dietOrderDetail.dietOrderDetails.Count > 0)
                {
                    _log.Debug("加减商品成功,更新商品OrderRowID:" + JsonUtil.ObjectToJson(dietOrderDetail.dietOrderDetails));
                    // Online rows are matched to local lines that have no OrderRowID yet, and
                    // their ids are copied across.
                    foreach (OrderDetail orderDetail in dietOrderDetail.dietOrderDetails)
                    {
                        _log.Debug("加减商品 线上商品:" + JsonUtil.ObjectToJson(orderDetail));
                        // A line already holding this online row id is skipped, so one id is never
                        // given to two lines.
                        var exconilsDetail = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.OrderRowID == Convert.ToInt32(orderDetail.id) && !x.IsDel).FirstOrDefault();
                        if (exconilsDetail != null)
                        {
                            _log.Debug($"加减商品 本地商品posOrderRowid:{orderDetail.id}已存在,退出本次循环");
                            continue;
                        }

                        // The free flags must agree. posFree matches a free line without
                        // FreeGoodsId, isFreeOfCharge matches a free line with one, and neither
                        // matches a paid line. The goods id must match too, using packageId when a
                        // package row has no goods id. The package-retail flag and the quantity
                        // must also be equal, and the first line that fits is taken.
                        var localDetail = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.OrderRowID == 0 && !x.IsDel
                                                                                        && (
                                                                                            (orderDetail.posFree && x.IsFree && x.FreeGoodsId == 0)
                                                                                            ||
                                                                                            (orderDetail.isFreeOfCharge && x.IsFree && x.FreeGoodsId > 0)
                                                                                            ||
                                                                                            ((!orderDetail.posFree && !orderDetail.isFreeOfCharge) && !x.IsFree)
                                                                                        )
                                                                                        && x.GoodsId == Convert.ToInt32((orderDetail.isPackage && orderDetail.goodsId.Obj2Int() == 0) ? orderDetail.packageId : orderDetail.goodsId)
                                                                                        && x.IsPackageRetail == (orderDetail.isPackage && orderDetail.goodsId.Obj2Int() > 0)
                                                                                        && x.Quantity == orderDetail.quantity).FirstOrDefault();

                        _log.Debug("加减商品 本地商品:" + JsonUtil.ObjectToJson(localDetail));
                        if (localDetail != null)
                        {
                            localDetail.OrderRowID = Convert.ToInt32(orderDetail.id);
                            _log.Debug($"加减商品 本地商品:{localDetail.GoodsId}-{localDetail.GoodsName}更新OrderRowID:{orderDetail.id}");
                        }
                    }

                    // Once the ids are synced, the change marker is cleared on all lines, but only
                    // when the online side returned details.
                    CurrUserLogin.CurrRetailProdInfo.ForEach(x =>
                    {
                        x.orderRowChanged = 0;
                    });
                }
            }

            var posMemberUtil = new PosMemberUtil();
            posMemberUtil.posMember = posMember;
            // Only a successful save marks the cached table entry as status 1.
            if (_tradeProdBc.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo, posMemberUtil))
            {
                issucess = true;
                var table1 = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(p => p.Id == table.Id).FirstOrDefault();
                if (table1 != null)
                {
                    table1.TableStatus = 1;
                }
            }

            return issucess;
        }
    }
}
