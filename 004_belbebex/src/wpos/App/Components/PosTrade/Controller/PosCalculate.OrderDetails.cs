/*
 * Keeps the local order tables in step with a checkout: it marks remote app orders as paid and
 * finished, flags order rows as served, stamps sale rows with a sync time, and writes sale lines
 * into order detail rows. Most helpers take a CashierDataContext owned by the caller and leave it
 * open. Rows are changed through it, and some inserts are only queued with InsertOnSubmit, so the
 * caller must call SubmitChanges later. Each saved order detail is also appended to
 * CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails, which keeps an in-memory copy next
 * to the database. UpdateSync is the only method here that opens its own connection, and it does
 * so under ReadAllOpt._dbLock.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        /// Makes three remote status calls in a fixed order: pay status, then two order status
        /// changes. A call counts as done when the out flag is true or the JSON reply has "success"
        /// equal to "true". Every outcome is only logged and nothing is thrown, so a failed step
        /// does not stop the later steps. discountamount goes only to the pay status call.
        /// </summary>
        private static void ChangeOrderStatus(string orderId, decimal discountamount = 0m)
        {
            bool flag = false;
            // flag is reset by each Retry call through its out parameter, so each check below
            // reads the result of the call just made.
            string response = _posTableBc.ChangePayStatusRetry(orderId, "PAYSTATUS_YES", out flag, discountamount);
            JObject newobj = JsonUtil.JsonToJObject(response);
            if (flag || "true".Equals((string)newobj["success"]))
            {
                _log.Debug("app点餐订单状态已更改为：“已支付”");
            }
            else
            {
                _log.Debug("app点餐订单状态已更改为：“已支付”");
            }

            response = _posTableBc.ChangeOrderStatusRetry(orderId, "ORDERSTATUS_YIPAISONG", out flag);
            newobj = JsonUtil.JsonToJObject(response);
            if (flag || "true".Equals((string)newobj["success"]))
            {
                _log.Debug("app点餐订单状态已更改为：“已派送”");
            }
            else
            {
                _log.Debug("app点餐订单状态已更改为：“已派送”");
            }

            response = _posTableBc.ChangeOrderStatusRetry(orderId, "PAYSTATUS_YES", out flag);
            newobj = JsonUtil.JsonToJObject(response);
            if (flag || "true".Equals((string)newobj["success"]))
            {
                _log.Debug("app点餐订单状态已更改为：“已完成”");
            }
            else
            {
                _log.Debug("app点餐订单状态已更改为：“已完成”");
            }

        }
        /// <summary>
        /// Marks every non-deleted order row whose salecode equals lsno, together with its detail
        /// lines, and may then close the order locally. needClearTable and a CurrUserLogin.Mstep
        /// value of "退货" have the same effect here.
        /// </summary>
        private static void ChangeDetailStatus(string lsno, CashierDataContext mybasicMsg, string posOrderid, Boolean needClearTable)
        {
            List<PosSaleOrder> possaleorders = mybasicMsg.PosSaleOrder.Where(oo => oo.salecode == lsno && oo.isdeleted == false).ToList();
            foreach (var possaleorder in possaleorders)
            {
                // Order status 1 is used when the table is being cleared or the step is "退货".
                // Otherwise the status is 0 and the table stays open.
                if (needClearTable || CurrUserLogin.Mstep == "退货")
                {
                    possaleorder.status = 1;
                }
                else
                {
                    possaleorder.status = 0;//点餐单明细菜现做标注
                }
                // Lines with status 4 are left as they are. Every other line is set to 1 and takes
                // the order's guideId, so each line carries the guide of its parent order.
                var details = mybasicMsg.PosSaleOrderDetail.Where(oo => oo.saleid == possaleorder.id && oo.status != 4).ToList();
                foreach (var detail in details)
                {
                    detail.status = 1;
                    detail.guideId = possaleorder.guideId;
                }
                // SubmitChanges runs once per order, so orders handled before a failing submit are
                // already saved.
                mybasicMsg.SubmitChanges();
            }

            if (needClearTable || CurrUserLogin.Mstep == "退货")
            {
                // The local close happens only when there is no remote order id, that is when
                // posOrderid is null or empty. Orders with a remote id are not closed by this
                // method.
                if (string.IsNullOrEmpty(posOrderid))
                {

                    _log.Debug("本地订单:" + lsno + "关台");
                    _posTableBc.CloseOrder(mybasicMsg, posOrderid, lsno);
                }
            }
        }

        //流水关联数据设置为未上传状态，供数据同步使用
        private static void UpdateSync(string idNew)
        {
            // ReadAllOpt._dbLock makes this database work wait for other code that takes the same
            // lock. The lock is held until the connection is disposed.
            lock (ReadAllOpt._dbLock)
            {
                PosSale posSalecode = null;
                try
                {
                    // A new connection and a new context are used here, so changes made through a
                    // caller's context are only seen once that context has submitted them.
                    using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                    {
                        using (belbebex.pos.model.cashierdb.CashierDataContext mybasicMsg = new belbebex.pos.model.cashierdb.CashierDataContext(db))
                        {
                            // The connection is opened only when it is closed, because
                            // GetConnectionNew may return it already open.
                            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                mybasicMsg.Connection.Open();

                            }
                            // The lookup is by primary id, so at most one sale is expected. When
                            // none is found, nothing is written.
                            var modelSalecods = mybasicMsg.PosSale.Where(oo => oo.id == idNew).ToList();
                            if (modelSalecods.Any())
                            {
                                posSalecode = modelSalecods.First();
                            }

                            if (posSalecode != null)
                            {
                                // The sale and all of its PosSaleDetail rows get a new lastsyncat
                                // timestamp, and they are written together in one SubmitChanges.
                                posSalecode.lastsyncat = DateTime.Now;
                                var posSalesDetail = mybasicMsg.PosSaleDetail.Where(o => o.saleid == idNew).ToList();
                                if (posSalesDetail.Count > 0)
                                {
                                    foreach (PosSaleDetail poslist in posSalesDetail)
                                    {
                                        poslist.lastsyncat = DateTime.Now;

                                    }
                                }
                                mybasicMsg.SubmitChanges();
                            }
                        }

                    }


                }
                catch (Exception ex)
                {
                    // Exceptions are logged with the sale id and swallowed, so the caller gets no
                    // signal when the stamp is not written.
                    _log.Debug("更改上传标记过程中产生异常，流水id：" + idNew + "， 异常信息：" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// 修改点餐订单详情
        /// </summary>
        /// <param name="retailProdInfo"></param>
        /// <param name="mybasicMsg"></param>
        private static void ChangeOrderDetail(RetailProdInfo retailProdInfo, CashierDataContext mybasicMsg, int dishStatus = 1)
        {
            PosSaleOrderDetail posSaleOrderDetail = null;

            // The OR means a match on either key is enough. When more than one row matches, only
            // the first one returned is changed.
            posSaleOrderDetail = mybasicMsg.PosSaleOrderDetail.Where(oo => oo.RetailLocalId == retailProdInfo.RetailLocalId || oo.DetailLocalCode == retailProdInfo.DetailLocalCode).FirstOrDefault();
            if (posSaleOrderDetail != null)
            {
                posSaleOrderDetail.status = dishStatus;//点餐单明细菜现做标注
                mybasicMsg.SubmitChanges();
            }

        }

        /// <summary>
        /// 保存点餐详情
        /// </summary>
        /// <param name="posSaleDetail"></param>
        /// <param name="retailProdInfo"></param>
        /// <param name="mybasicMsg"></param>
        /// <param name="isPayOuted">付款后操作</param>
        private static void SaveOrderDetail(PosSaleDetail posSaleDetail, RetailProdInfo retailProdInfo, CashierDataContext mybasicMsg, Boolean isPayOuted = false, string ZJJZID = "", decimal saleprice = 0, string retailLocalId = "", int dishStatus = 1,Boolean isTransferDishes=false)
        {
            if (retailProdInfo.DetailId > 0)
            {
                PosSaleOrderDetail posSaleOrderDetail = null;
                // A line with both a goodsid and a packageid above 0 is a package member. It is
                // found by localid equal to the retailLocalId argument, because the DetailId may
                // point at the parent row. Other lines are found by DetailId.
                if (posSaleDetail.goodsid != null && posSaleDetail.goodsid>0 && posSaleDetail.packageid!=null &&posSaleDetail.packageid>0)
                {
                    posSaleOrderDetail = mybasicMsg.PosSaleOrderDetail.Where(oo => oo.localid == retailLocalId).FirstOrDefault();
                }
                else
                {
                    posSaleOrderDetail = mybasicMsg.PosSaleOrderDetail.Where(oo => oo.id == retailProdInfo.DetailId).FirstOrDefault();
                }
                if (posSaleOrderDetail != null)
                {
                    posSaleOrderDetail.discountzhengdanamount = posSaleDetail.discountzhengdanamount;
                    posSaleOrderDetail.quantity = posSaleDetail.quantity;
                    // Example: saleprice 0 with posSaleDetail.saleprice 12.5 stores 12.5.
                    // saleprice 9 stores 9 whatever the sale line holds.
                    posSaleOrderDetail.saleprice = saleprice == 0 ? posSaleDetail.saleprice : saleprice;
                    posSaleOrderDetail.primeSaleprice = posSaleDetail.primeSaleprice;
                    posSaleOrderDetail.salepriceactual = posSaleDetail.salepriceactual;
                    posSaleOrderDetail.datailname = posSaleDetail.datailname;
                    posSaleOrderDetail.isfreeofcharge = posSaleDetail.isfreeofcharge;
                    posSaleOrderDetail.cashierdiscount = posSaleDetail.cashierdiscount;
                    posSaleOrderDetail.totalamount = posSaleDetail.totalamount;
                    posSaleOrderDetail.saleTaxRate = posSaleDetail.saleTaxRate;
                    posSaleOrderDetail.receivedamount = posSaleDetail.receivedamount;
                    posSaleOrderDetail.ischangeprice = retailProdInfo.IsChangePrice;
                    posSaleOrderDetail.VipDscPrice = posSaleDetail.VipDscPrice;
                    posSaleOrderDetail.freegoodsid = posSaleDetail.freegoodsid;
                    posSaleOrderDetail.des = posSaleDetail.des;
                    posSaleOrderDetail.promotiontype = posSaleDetail.promotiontype;
                    posSaleOrderDetail.DscRate = posSaleDetail.DscRate;
                    posSaleOrderDetail.orderRowChanged = posSaleDetail.orderRowChanged;
                    // A posOrderRowId of 0 on the sale line counts as unset, and the row id from
                    // retailProdInfo is used in its place.
                    posSaleOrderDetail.posOrderRowId = posSaleDetail.posOrderRowId == 0 ? retailProdInfo.OrderRowID: posSaleDetail.posOrderRowId;
                    posSaleOrderDetail.DscQuantity = retailProdInfo.DscQuantity;
                    posSaleOrderDetail.coupnDsc = retailProdInfo.CoupnDsc;
                    posSaleOrderDetail.coupnSalePrice = retailProdInfo.CoupnSalePrice;
                    posSaleOrderDetail.jhtgCode = retailProdInfo.JHTGCode ?? "";
                    posSaleOrderDetail.jhtgWayCode = retailProdInfo.JHTGWayCode ?? "";
                    // Only a status of 0 is replaced. Example: status 0 with dishStatus 1 becomes
                    // 1, but status 3 stays 3, so a dish already marked further along keeps its
                    // state.
                    posSaleOrderDetail.status = posSaleOrderDetail.status == 0 ?dishStatus: posSaleOrderDetail.status;
                    posSaleOrderDetail.freereason = posSaleDetail.freereason;

                    // An existing DetailLocalCode is kept. Only an empty one is filled from the
                    // sale line.
                    if (!string.IsNullOrEmpty(posSaleOrderDetail.DetailLocalCode))
                    {
                        posSaleOrderDetail.DetailLocalCode = posSaleOrderDetail.DetailLocalCode;
                    }
                    else
                    {
                        posSaleOrderDetail.DetailLocalCode = posSaleDetail.DetailLocalCode;
                    }
                    //poslocal也要进行更新
                    if (!string.IsNullOrEmpty(posSaleOrderDetail.localid))
                    {
                        PosSaleDetail lposSaleDetailLocal = mybasicMsg.PosSaleDetail.Where(d => d.localid == posSaleOrderDetail.localid).FirstOrDefault();
                        if (lposSaleDetailLocal != null)
                        {
                            lposSaleDetailLocal.zhengdanyouhui = posSaleDetail.zhengdanyouhui;
                            lposSaleDetailLocal.zhengdanzhekou = posSaleDetail.zhengdanzhekou;
                        }
                    }
                    try
                    {
                        posSaleOrderDetail.zhengdanyouhui = posSaleDetail.zhengdanyouhui;
                        posSaleOrderDetail.zhengdanzhekou = posSaleDetail.zhengdanzhekou;
                    }
                    catch (Exception)
                    {

                    }
                    // Updated rows are appended to the session list on every call, so calling this
                    // again for the same line appends the same row again.
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(posSaleOrderDetail);
                    mybasicMsg.SubmitChanges();
                }
                else
                {

                    // New rows start as a property copy of posSaleDetail made by CopyToT. The
                    // assignments that follow then overwrite fields with values from
                    // retailProdInfo and the arguments.
                    posSaleOrderDetail = belbebex.pos.utils.JsonUtil.CopyToT<belbebex.pos.model.cashierdb.table.PosSaleOrderDetail>(posSaleDetail, new PosSaleOrderDetail());

                    posSaleOrderDetail.saleprice = saleprice == 0 ? posSaleDetail.saleprice : saleprice;
                    posSaleOrderDetail.status = dishStatus;//点餐单明细菜现做标注
                    posSaleOrderDetail.detailoldid = retailProdInfo.DetailOldId;
                    posSaleOrderDetail.ischangeprice = retailProdInfo.IsChangePrice;
                    posSaleOrderDetail.RetailLocalId = retailProdInfo.RetailLocalId;
                    posSaleOrderDetail.cashierdiscount = posSaleDetail.cashierdiscount;
                    posSaleOrderDetail.Gaijiahou = retailProdInfo.Gaijiahou;
                    posSaleOrderDetail.zhengdanyouhui = retailProdInfo.zhengdanyouhui;
                    posSaleOrderDetail.zhengdanzhekou = retailProdInfo.zhengdanzhekou;
                    posSaleOrderDetail.ParentRetailLocalId = retailProdInfo.ParentRetailLocalId;
                    posSaleOrderDetail.discountzhengdanamount = retailProdInfo.DscZhengDan;
                    posSaleOrderDetail.isChangedPrice = retailProdInfo.isChangedPrice;
                    posSaleOrderDetail.ischange = retailProdInfo.IsChange;
                    posSaleOrderDetail.saleTaxRate = posSaleDetail.saleTaxRate;
                    posSaleOrderDetail.orderRowChanged = retailProdInfo.orderRowChanged;
                    // The copied posOrderRowId is kept unless it is 0, in which case
                    // retailProdInfo.OrderRowID is used.
                    posSaleOrderDetail.posOrderRowId = posSaleOrderDetail.posOrderRowId == 0 ? retailProdInfo.OrderRowID : posSaleOrderDetail.posOrderRowId;
                    posSaleOrderDetail.DscQuantity = retailProdInfo.DscQuantity;
                    posSaleOrderDetail.coupnDsc = retailProdInfo.CoupnDsc;
                    posSaleOrderDetail.coupnSalePrice = retailProdInfo.CoupnSalePrice;
                    posSaleOrderDetail.jhtgCode = retailProdInfo.JHTGCode ?? "";
                    posSaleOrderDetail.jhtgWayCode = retailProdInfo.JHTGWayCode ?? "";
                    if (ZJJZID != "")
                    {
                        posSaleOrderDetail.saleid = ZJJZID;
                    }
                    // InsertOnSubmit only queues the row. The quantity set after it is still
                    // saved, because the queued object is the one that gets written.
                    mybasicMsg.PosSaleOrderDetail.InsertOnSubmit(posSaleOrderDetail);

                    posSaleOrderDetail.quantity = posSaleDetail.quantity;
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(posSaleOrderDetail);

                }
            }
            else
            {


                #region 注意添加了该商品的菜品是不需要此方法添加订单详情的
                // This branch handles lines with no DetailId (0 or below), which are new lines. It
                // builds the row the same way as the insert path above.
                PosSaleOrderDetail posSaleOrderDetail = belbebex.pos.utils.JsonUtil.CopyToT<belbebex.pos.model.cashierdb.table.PosSaleOrderDetail>(posSaleDetail, new PosSaleOrderDetail());

                posSaleOrderDetail.saleprice = saleprice == 0 ? posSaleDetail.saleprice : saleprice;
                // When dishes are being transferred, the line keeps its existing Status from
                // retailProdInfo. Otherwise dishStatus is used.
                posSaleOrderDetail.status = isTransferDishes ? retailProdInfo.Status : dishStatus;  //点餐单明细菜现做标注;
                posSaleOrderDetail.detailoldid = retailProdInfo.DetailOldId;
                posSaleOrderDetail.ischangeprice = retailProdInfo.IsChangePrice;
                posSaleOrderDetail.RetailLocalId = retailProdInfo.RetailLocalId;
                posSaleOrderDetail.cashierdiscount = posSaleDetail.cashierdiscount;
                posSaleOrderDetail.Gaijiahou = retailProdInfo.Gaijiahou;
                posSaleOrderDetail.zhengdanyouhui = retailProdInfo.zhengdanyouhui;
                posSaleOrderDetail.zhengdanzhekou = retailProdInfo.zhengdanzhekou;
                posSaleOrderDetail.ParentRetailLocalId = retailProdInfo.ParentRetailLocalId;
                posSaleOrderDetail.discountzhengdanamount = retailProdInfo.DscZhengDan;
                posSaleOrderDetail.isChangedPrice = retailProdInfo.isChangedPrice;
                posSaleOrderDetail.saleTaxRate = retailProdInfo.saleTaxRate;
                posSaleOrderDetail.ischange = retailProdInfo.IsChange;
                posSaleOrderDetail.freegoodsid = retailProdInfo.FreeGoodsId;
                posSaleOrderDetail.orderRowChanged = retailProdInfo.orderRowChanged;
                posSaleOrderDetail.posOrderRowId = posSaleOrderDetail.posOrderRowId == 0 ? retailProdInfo.OrderRowID : posSaleOrderDetail.posOrderRowId;
                posSaleOrderDetail.DscQuantity = retailProdInfo.DscQuantity;
                posSaleOrderDetail.coupnDsc = retailProdInfo.CoupnDsc;
                posSaleOrderDetail.coupnSalePrice = retailProdInfo.CoupnSalePrice;
                posSaleOrderDetail.jhtgCode = retailProdInfo.JHTGCode ?? "";
                posSaleOrderDetail.jhtgWayCode = retailProdInfo.JHTGWayCode ?? "";

                if (ZJJZID != "")
                {
                    posSaleOrderDetail.saleid = ZJJZID;
                }

                // Duplicate guard: for a non-refund row with a positive posOrderRowId, the row is
                // inserted only if the database has no non-refund row with the same posOrderRowId
                // and saleid. Example: row id 7 already saved for this saleid means the new copy
                // is dropped and both versions are logged. Refund rows and rows with row id 0 are
                // always inserted.
                if (posSaleOrderDetail.posOrderRowId > 0 && posSaleOrderDetail.isrefund != true)
                {
                    PosSaleOrderDetail posSaleOrderDetail2 = mybasicMsg.PosSaleOrderDetail.Where(x => x.posOrderRowId == posSaleOrderDetail.posOrderRowId && x.isrefund == false && x.saleid == posSaleOrderDetail.saleid).FirstOrDefault();
                    if (null == posSaleOrderDetail2)
                    {
                        mybasicMsg.PosSaleOrderDetail.InsertOnSubmit(posSaleOrderDetail);

                        posSaleOrderDetail.quantity = posSaleDetail.quantity;
                        CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(posSaleOrderDetail);
                    }
                    else
                    {
                        _log.Debug("商品:[" + posSaleOrderDetail.goodsid + "-" + posSaleOrderDetail.datailname + "],posOrderRowId:" + posSaleOrderDetail.posOrderRowId +
                            "已存在,无需存库,当前商品信息:" + JsonUtil.ObjectToJson(posSaleOrderDetail)+",数据库商品信息:"+ JsonUtil.ObjectToJson(posSaleOrderDetail2));
                    }
                }
                else
                {
                    // Rows that cannot be matched by row id are inserted without a duplicate
                    // check.
                    mybasicMsg.PosSaleOrderDetail.InsertOnSubmit(posSaleOrderDetail);
                    posSaleOrderDetail.quantity = posSaleDetail.quantity;
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(posSaleOrderDetail);
                }
                #endregion
            }

        }

        /// <summary>
        /// Saves the order detail for one package member line. orderdetail is the existing order
        /// row it relates to, and mGoodTemp supplies the price, surcharge and local ids. It either
        /// updates a matching row and submits at once, or queues a new row that the caller must
        /// submit.
        /// </summary>
        private static void SavePackageDetailOrderDetail(PosSaleDetail posSaleDetail, PosSaleOrderDetail orderdetail, CashierDataContext mybasicMsg, GoodTemp mGoodTemp, bool bDirectBill = false, int dishStatus = 1)
        {
            //如果点餐列表中已经存在该商品的号，那么就不用添加其订单详情了
            if (orderdetail.DetailLocalCode == null || (!orderdetail.DetailLocalCode.Equals(posSaleDetail.DetailLocalCode) && orderdetail.DetailLocalCode != null && !bDirectBill))
            {
                // The row to update must match both the goods id and orderdetail's
                // DetailLocalCode. When none is found, nothing is written.
                PosSaleOrderDetail posSaleOrderDetail = mybasicMsg.PosSaleOrderDetail.Where(oo => oo.goodsid == posSaleDetail.goodsid && oo.DetailLocalCode == orderdetail.DetailLocalCode).FirstOrDefault();
                if (posSaleOrderDetail != null)
                {
                    posSaleOrderDetail.quantity = posSaleDetail.quantity;
                    // A mGoodTemp.SalePrice of 0 means "no override", and the sale line's price is
                    // used instead.
                    posSaleOrderDetail.saleprice = mGoodTemp.SalePrice == 0 ? posSaleDetail.saleprice : mGoodTemp.SalePrice;
                    posSaleOrderDetail.primeSaleprice = posSaleDetail.primeSaleprice;
                    posSaleOrderDetail.salepriceactual = posSaleDetail.salepriceactual;
                    posSaleOrderDetail.datailname = posSaleDetail.datailname;
                    posSaleOrderDetail.saleTaxRate = posSaleDetail.saleTaxRate;
                    posSaleOrderDetail.isfreeofcharge = posSaleDetail.isfreeofcharge;
                    posSaleOrderDetail.cashierdiscount = posSaleDetail.cashierdiscount;
                    posSaleOrderDetail.totalamount = posSaleDetail.totalamount;
                    posSaleOrderDetail.receivedamount = posSaleDetail.receivedamount;
                    posSaleOrderDetail.freegoodsid = posSaleDetail.freegoodsid;
                    posSaleOrderDetail.des = posSaleDetail.des;
                    posSaleOrderDetail.promotiontype = posSaleDetail.promotiontype;
                    posSaleOrderDetail.DscRate = posSaleDetail.DscRate;
                    posSaleOrderDetail.addprice = mGoodTemp.AddPrice;
                    // A posOrderRowId of 0 on the sale line falls back to orderdetail's row id.
                    posSaleOrderDetail.posOrderRowId = posSaleDetail.posOrderRowId == 0 ? orderdetail.posOrderRowId : posSaleDetail.posOrderRowId;
                    if (!string.IsNullOrEmpty(posSaleOrderDetail.DetailLocalCode))
                    {
                        posSaleOrderDetail.DetailLocalCode = posSaleOrderDetail.DetailLocalCode;
                    }
                    else
                    {
                        posSaleOrderDetail.DetailLocalCode = posSaleDetail.DetailLocalCode;
                    }
                    // Coupon sale price and the two jhtg codes are cleared for package members,
                    // while the coupon discount is still taken from the sale line.
                    posSaleOrderDetail.coupnDsc = posSaleDetail.coupnDsc;
                    posSaleOrderDetail.coupnSalePrice = 0;
                    posSaleOrderDetail.jhtgCode = "";
                    posSaleOrderDetail.jhtgWayCode = "";
                    // As in SaveOrderDetail, only a status of 0 is replaced by dishStatus.
                    posSaleOrderDetail.status = posSaleOrderDetail.status == 0 ? dishStatus : posSaleOrderDetail.status;
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(posSaleOrderDetail);
                    mybasicMsg.SubmitChanges();
                }
            }
            else
            {

                // Unlike SaveOrderDetail's insert path, quantity is not set again here, so the row
                // keeps whatever CopyToT copied from the sale line. receivedamount and detailoldid
                // come from orderdetail, not from the sale line.
                PosSaleOrderDetail posSaleOrderDetail = belbebex.pos.utils.JsonUtil.CopyToT<belbebex.pos.model.cashierdb.table.PosSaleOrderDetail>(posSaleDetail, new PosSaleOrderDetail());
                posSaleOrderDetail.saleprice = mGoodTemp.SalePrice == 0 ? posSaleDetail.saleprice : mGoodTemp.SalePrice;
                posSaleOrderDetail.addprice = mGoodTemp.AddPrice;
                posSaleOrderDetail.RetailLocalId = mGoodTemp.RetailLocalId;
                posSaleOrderDetail.status = dishStatus;//点餐单明细菜现做标注
                posSaleOrderDetail.detailoldid = orderdetail.detailoldid;
                posSaleOrderDetail.receivedamount = orderdetail.receivedamount;
                posSaleOrderDetail.ParentRetailLocalId = mGoodTemp.ParterRetailLocalId;
                posSaleOrderDetail.saleTaxRate = posSaleDetail.saleTaxRate;
                posSaleOrderDetail.freegoodsid = posSaleDetail.freegoodsid;
                posSaleOrderDetail.coupnDsc = posSaleDetail.coupnDsc;
                posSaleOrderDetail.coupnSalePrice = 0;
                posSaleOrderDetail.jhtgCode = "";
                posSaleOrderDetail.jhtgWayCode = "";
                // The same duplicate guard as in SaveOrderDetail applies. A non-refund row whose
                // posOrderRowId is already stored for this saleid is logged and skipped.
                if (posSaleOrderDetail.posOrderRowId > 0 && posSaleOrderDetail.isrefund != true)
                {
                    PosSaleOrderDetail posSaleOrderDetail2 = mybasicMsg.PosSaleOrderDetail.Where(x => x.posOrderRowId == posSaleOrderDetail.posOrderRowId && x.isrefund == false && x.saleid == posSaleOrderDetail.saleid).FirstOrDefault();
                    if (null == posSaleOrderDetail2)
                    {
                        mybasicMsg.PosSaleOrderDetail.InsertOnSubmit(posSaleOrderDetail);
                        CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(posSaleOrderDetail);
                    }
                    else
                    {
                        _log.Debug("商品:[" + posSaleOrderDetail.goodsid + "-"+posSaleOrderDetail.datailname+"],posOrderRowId:" + posSaleOrderDetail.posOrderRowId +
                            "已存在,无需存库,当前商品信息:" + JsonUtil.ObjectToJson(posSaleOrderDetail) + ",数据库商品信息:" + JsonUtil.ObjectToJson(posSaleOrderDetail2));
                    }
                }
                else
                {
                    mybasicMsg.PosSaleOrderDetail.InsertOnSubmit(posSaleOrderDetail);
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(posSaleOrderDetail);
                }

            }
        }
    }
}
