/*
 * Builds a table-order update request from the local list of dish rows, sends it through PosApi
 * and turns the JSON reply into a TableOrderDetail. It also wraps the server calls that call up
 * waiting dishes, set dish status, query an order's details with retries and move an order to
 * another table. The public TableOrderUpdate sorts rows into new lines, gift lines and changed
 * lines, then hands the assembled TableOrderGoods to the private overload that does the call.
 * Every reply is judged by its isSuccess field read as text. Order, member, tenant and table data
 * come from the shared CurrUserLogin session, and every outcome is written to _log.
 */
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosOrder.Controller;

namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosTableBc
    {
        #region 当前订单

        /// <summary>
        /// 目前只支持新增菜品
        /// 新增菜品
        /// </summary>
        /// <param name="retailProdInfos">本地菜品列表</param>
        /// <param name="tableCode">桌台编码</param>
        /// <param name="errorMsg"></param>
        /// <param name="dishStatus">菜品状态</param>
        /// <param name="tempCurrSaleTradeInfo"></param>
        /// <param name="transferDishes">转台菜品，当并台时有用</param>
        /// <returns></returns>
        public TableOrderDetail TableOrderUpdate(List<RetailProdInfo> retailProdInfos, string tableCode, ref string errorMsg, int dishStatus = 2, CurrTradeInfo tempCurrSaleTradeInfo = null, string orderCode = "", string orgOrderId="", List<RetailProdInfo> transferDishes = null)
        {
            // Fixed at 1 and used only as the number of each group-buy coupon attached below.
            var orderNum = 1;//为费餐食券订单中的食券订单叫菜接口预留字段
            // Logs the whole incoming list before any filtering, so the log shows gift, component
            // and refunded rows that are dropped later.
            _log.Debug("加减商品信息:" + JsonUtil.ObjectToJson(retailProdInfos));
            //打包菜品
            List<RetailProdInfo> packageRetailProdInfos = retailProdInfos.FindAll(x => x.IsPackageRetail);
            TableOrderDetail tableOrderDetail = null;
            //赠送菜品(包括规格菜品，包括打包)
            List<RetailProdInfo> giveRetailProdInfos = retailProdInfos.FindAll(x => x.OrderRowID == 0 && !x.IsDel && x.IsFree && x.FreeGoodsId > 0 && !x.IsPackage && !x.IsPackageRetail && x.GoodsSpecs != null && x.GoodsSpecs.Count > 0);
            // Gift packages are handled apart from the rows above. Each unsent, linked, free
            // package row is checked for rows that are the package itself or its children
            // (ParentRetailLocalId equal to its RetailLocalId) and carry specs.
            foreach (var packageInfo in retailProdInfos.FindAll(x => x.OrderRowID == 0 && !x.IsDel && x.IsFree && x.FreeGoodsId > 0 && x.IsPackage))
            {
                List<RetailProdInfo> packageGiveRetailProdInfos = retailProdInfos.FindAll(x =>
                {
                    if (x.ParentRetailLocalId == packageInfo.RetailLocalId || x.RetailLocalId == packageInfo.RetailLocalId)
                    {
                        if (x.GoodsSpecs != null)

                        {
                            return x.GoodsSpecs.Count > 0;
                        }
                    }

                    return false;
                });
                // The package row and its spec-bearing matches join the gift list only when at
                // least one match exists. A package whose parts have no specs contributes nothing
                // to giveSpecInfo.
                if (packageGiveRetailProdInfos!=null&&packageGiveRetailProdInfos.Count>0)
                {
                    giveRetailProdInfos.Add(packageInfo);
                    giveRetailProdInfos.AddRange(packageGiveRetailProdInfos);
                }
            }
            //本地订单做过减商品的情况，菜品行数据需要状态为送完,但是依然上送，因为需要返回
            retailProdInfos = retailProdInfos.FindAll(x => x.IsRefund == false && x.IsDel == false && (!x.IsFree || x.FreeGoodsId <= 0 || x.orderRowChanged != 0) && !x.IsPackageRetail).ToList();
            // When nothing survives the filter, no request is built and the method returns null.
            if (retailProdInfos != null && retailProdInfos.Count > 0)
            {
                // Set only when new lines or changed lines exist. It decides at the end whether
                // the server is called at all.
                var hasGoods = false;
                TableOrderGoods tableOrderGoods = new TableOrderGoods();
                tableOrderGoods.branchId = CurrUserLogin.BranchId;
                if (!string.IsNullOrEmpty(orderCode))
                {
                    tableOrderGoods.orderCode = orderCode;
                }
                // A supplied tempCurrSaleTradeInfo replaces the session trade for order id,
                // member, remark and people count. Without it the remark comes from
                // CurrUserLogin.Description, not from the trade.
                tableOrderGoods.orderId = (tempCurrSaleTradeInfo == null ? CurrUserLogin.CurrSaleTradeInfo.PosOrderId.ToString():  tempCurrSaleTradeInfo.PosOrderId.ToString());
                // vipId is filled only for a positive member id and otherwise keeps its default.
                if ((tempCurrSaleTradeInfo == null ? CurrUserLogin.CurrSaleTradeInfo.VipID : tempCurrSaleTradeInfo.VipID) > 0)
                {
                    tableOrderGoods.vipId = (tempCurrSaleTradeInfo == null ? CurrUserLogin.CurrSaleTradeInfo.VipID : tempCurrSaleTradeInfo.VipID);
                }
                tableOrderGoods.remark = (tempCurrSaleTradeInfo == null ? CurrUserLogin.Description : tempCurrSaleTradeInfo.Des);
                tableOrderGoods.tableCode = tableCode;
                tableOrderGoods.eatPeople = (tempCurrSaleTradeInfo == null ? CurrUserLogin.CurrSaleTradeInfo.PeopleAmount : tempCurrSaleTradeInfo.PeopleAmount);
                tableOrderGoods.tenantId = Convert.ToInt32(CurrUserLogin.PosTenantId);
                tableOrderGoods.clientCode = CurrUserLogin.PosCode;
                tableOrderGoods.clientType = "POS";
                var tableGoodsInfos = new List<TableGoodsInfo>();
                // New lines are rows with no server row id that are not linked gifts.
                List<RetailProdInfo> newRetailProdInfos = retailProdInfos.FindAll(x => x.OrderRowID == 0 && x.IsDel == false && (!x.IsFree || !(x.FreeGoodsId > 0)));
                _log.Debug("加减商品 新增菜品:" + JsonUtil.ObjectToJson(newRetailProdInfos));
                bool isTransfer = false;
                // When transfer dishes are present, every line in this request takes its status
                // from its own Status instead of dishStatus. That includes the new local lines,
                // not just the transferred ones.
                if (transferDishes != null && transferDishes.Count > 0)
                {
                    isTransfer = true; 
                    _log.Debug("加减商品 新增转菜菜品:" + JsonUtil.ObjectToJson(transferDishes));

                    newRetailProdInfos.AddRange(transferDishes);
                }
                if (newRetailProdInfos != null && newRetailProdInfos.Count > 0)
                {
                    hasGoods = true;
                    foreach (var item in newRetailProdInfos)
                    {
                        TableGoodsInfo tableGoodsInfo = new TableGoodsInfo();
                        tableGoodsInfo.specDesc = item.SpecsDescription;
                        tableGoodsInfo.goodsName = item.GoodsName;
                        //桌台菜品状态转换，与桌台业务相同
                        tableGoodsInfo.goodsStatus = ((isTransfer?item.Status:dishStatus) == 3) ? 1 : 2;
                        // The market time is the local clock at the moment of sending, not the
                        // time the dish was ordered.
                        tableGoodsInfo.marketTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        tableGoodsInfo.quantity = item.Quantity;
                        // A discount is sent only when IsDsc is set and the rate lies strictly
                        // between 0 and 100. Otherwise 100 is sent. Example: DscRate 85 sends 85,
                        // while DscRate 0 or 100 sends 100.
                        tableGoodsInfo.posDiscountRate =
                            (item.IsDsc && item.DscRate > 0 && item.DscRate < 100) ? item.DscRate : 100;
                        tableGoodsInfo.salePrice = item.SalePrice;
                        tableGoodsInfo.goodsId = item.GoodsId;
                        // Spec surcharge for the whole line. Example: flavor_price 2 with quantity
                        // 3 gives 6.
                        tableGoodsInfo.specAddAmount = item.flavor_price * item.Quantity;
                        // A direct price is sent only for changedPriceType 1. Every other type
                        // sends -1.
                        tableGoodsInfo.posSalePrice = item.changedPriceType == 1 ? item.changedPrice : -1;
                        // Weighed goods send their barcode as amountCode. Other goods send an
                        // empty code.
                        tableGoodsInfo.amountCode = item.isTiWeight ? item.BarCode : "";
                        tableGoodsInfo.amountGoods = item.isTiWeight;
                        //新逻辑 1.修改价格 折扣为100  2.折扣不为100  3.时价且金额大于0的时候标记为改价
                        if (item.isChangedPrice || (item.IsDsc && item.DscRate > 0 && item.DscRate < 100)
                            || (item.changedPriceType == 3 && item.changedPrice > 0))
                        {
                            //老收银标识是改价金额
                            if (item.changedPriceType == 3)
                            {
                                // Market-price rows (type 3) are flagged posChangeReceivedAmount,
                                // and changedPrice is sent as the actual price as it stands.
                                // Unlike the other branches, it is not multiplied by quantity and
                                // no flavour surcharge is added.
                                tableGoodsInfo.posChangeReceivedAmount = true;
                                tableGoodsInfo.posActualPrice = item.changedPrice;
                            }
                            else if (item.changedPriceType == 1 && item.DscRate == 100)
                            {
                                // Type 1 with DscRate exactly 100 gives the line total
                                // (changedPrice + flavor_price) × Quantity, rounded to 2 places.
                                // Example: 18.5 with flavour 1 and quantity 2 gives 39.00.
                                tableGoodsInfo.posActualPrice = Math.Round((item.changedPrice * item.Quantity + (item.flavor_price * item.Quantity)), 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // Otherwise the base is changedPrice × Quantity for type 1, or
                                // SalePrice × Quantity, reduced by DscRate percent, with the
                                // flavour surcharge added and the result rounded half away from
                                // zero. Example: SalePrice 20, quantity 3, DscRate 85 and flavour
                                // 2 give 51 + 6 = 57.00. This branch applies DscRate whether or
                                // not IsDsc is set.
                                decimal needChangePrice=0m;
                                if (item.changedPriceType == 1)
                                {
                                    needChangePrice= item.changedPrice * item.Quantity;
                                }
                                else
                                {
                                    needChangePrice = item.SalePrice * item.Quantity; 
                                }
                                    tableGoodsInfo.posActualPrice = Math.Round((needChangePrice * item.DscRate / 100) + item.flavor_price * item.Quantity, 2,
                                    MidpointRounding.AwayFromZero);
                           
                            }
                        }
                        else
                        {
                            // No price change and no discount means an actual price of 0.
                            tableGoodsInfo.posActualPrice = 0m;
                        }

                        //商品类型对应平板商品类型 0-称重商品、1-定价商品、2-时价商品
                        //1:按价商品goodstype=0(一口价)2:计重商品goodstype=4(计重商品)5:计数商品goodstype=5(计数商品)1:时价商品goodstype=1(时价商品)time_amount
                        tableGoodsInfo.goodsType = item.PriceType.Obj2Int(1);
                        tableGoodsInfo.specDescJson = GetGoodsSpecDescJson(item.GoodsSpecs);
                        // Uses the same test as the price branch, except that type 3 counts here
                        // even when changedPrice is 0. Such a row is flagged as changed while its
                        // actual price stays 0.
                        tableGoodsInfo.posChangePrice = item.isChangedPrice || (item.IsDsc && item.DscRate > 0 && item.DscRate < 100) || item.changedPriceType==3;
                        tableGoodsInfo.freeOfCharge = item.IsFree;
                        // Goods whose code is eight zeros are flagged as having no code.
                        tableGoodsInfo.noCode = item.GoodsCode == "00000000";

                        //赠菜 主菜 所有信息从另外一个菜获取  赠送规格
                        if (giveRetailProdInfos != null && giveRetailProdInfos.Count > 0)
                        {
                            // Takes the first gift row whose FreeGoodsId equals this line's
                            // GoodsId, skipping component rows. Its specs and surcharge describe
                            // the gift attached to this main dish.
                            var mainGiveProd = giveRetailProdInfos.FindAll(x => x.FreeGoodsId == item.GoodsId && !x.IsPackageRetail).FirstOrDefault();
                            if (mainGiveProd != null)
                            {
                                GiveSpecInfo giveSpecInfo = new GiveSpecInfo();
                                giveSpecInfo.goodsId = mainGiveProd.GoodsId;
                                giveSpecInfo.specDescJson = GetGoodsSpecDescJson(mainGiveProd.GoodsSpecs);
                                giveSpecInfo.specDesc = mainGiveProd.SpecsDescription;
                                giveSpecInfo.specAddAmount = mainGiveProd.flavor_price * mainGiveProd.Quantity;
                                // When the gift is a package, its component rows from the gift
                                // list are attached as required items. Each carries its specs and
                                // a zero surcharge.
                                List<RetailProdInfo> giveProdSpec = giveRetailProdInfos.FindAll(x => x.IsPackageRetail && ((x.ParentRetailLocalId == mainGiveProd.RetailLocalId) || x.RetailLocalId == mainGiveProd.RetailLocalId));
                                List<PackageRequireInfo> giveSpecs = new List<PackageRequireInfo>();
                                foreach (var giveProd in giveProdSpec)
                                {
                                    PackageRequireInfo packageRequireInfo = new PackageRequireInfo();
                                    packageRequireInfo.specDescJson = GetGoodsSpecDescJson(giveProd.GoodsSpecs);
                                    packageRequireInfo.specDesc = giveProd.SpecsDescription;
                                    packageRequireInfo.goodsId = giveProd.GoodsId;
                                    packageRequireInfo.specAddAmount = 0m;
                                    giveSpecs.Add(packageRequireInfo);
                                }
                                giveSpecInfo.packageRequireInfos = giveSpecs;
                                tableGoodsInfo.giveSpecInfo = giveSpecInfo;
                            }
                        }



                            // Optional choices from package groups are collected per group id, and
                            // fixed package items go into a separate required list.
                            List<PackageGroupInfo> packageGroupInfos = new List<PackageGroupInfo>();
                        List<PackageRequireInfo> packageRequireInfos = new List<PackageRequireInfo>();
                        if (item.GoodTemps != null && item.GoodTemps.Count > 0)
                        {
                            foreach (var goods in item.GoodTemps)
                            {
                                if (goods.IsPackageOptionalGroup)
                                {
                                    // Looks up a group already started for this template's CodeId.
                                    // The catalog's group entry for the same group and goods id
                                    // supplies quantitynew.
                                    var packageGroupInfo = packageGroupInfos.FindAll(x => x.groupId == goods.CodeId).FirstOrDefault();
                                    var packageGroupGoods =
                                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses.FindAll(x =>
                                            x.groupid == goods.CodeId && x.goodsid == goods.Id).FirstOrDefault();
                                    if (packageGroupInfo != null)
                                    {
                                        GroupGoodsInfo groupGoodsInfo = new GroupGoodsInfo();
                                        // Specs come from this package's own component row for the
                                        // same goods id when one exists. Otherwise the template's
                                        // spec list and description are used.
                                        var prod = packageRetailProdInfos.FindAll(x => (x.ParentRetailLocalId == item.RetailLocalId || x.RetailLocalId == item.RetailLocalId) && x.GoodsId == goods.Id).FirstOrDefault();
                                        if (prod != null)
                                        {
                                            groupGoodsInfo.specDescJson = GetGoodsSpecDescJson(prod.GoodsSpecs);
                                            groupGoodsInfo.specDesc = prod.SpecsDescription;
                                        }
                                        else
                                        {
                                            groupGoodsInfo.specDescJson = GetGoodsSpecDescJson(goods.GoodsSpecsList);
                                            groupGoodsInfo.specDesc = goods.SpecsDescription;
                                        }

                                        if (packageGroupGoods != null)
                                        {
                                            // The template quantity is divided by the catalog's
                                            // quantitynew. Example: Quantity 4 with quantitynew 2
                                            // sends 2. Without a catalog entry the quantity is
                                            // sent unchanged.
                                            groupGoodsInfo.quantity = goods.Quantity / packageGroupGoods.quantitynew;
                                        }
                                        else
                                        {
                                            groupGoodsInfo.quantity = goods.Quantity;
                                        }
                                        groupGoodsInfo.goodsId = goods.Id;
                                        groupGoodsInfo.specAddAmount = 0m;
                                        // The add price is per unit of the sent quantity. Example:
                                        // AddPrice 6 over quantity 2 gives 3.
                                        groupGoodsInfo.addPrice = goods.AddPrice / groupGoodsInfo.quantity;
                                        packageGroupInfo.groupGoodsInfos.Add(groupGoodsInfo);
                                    }
                                    else
                                    {
                                        // The first goods of a group creates the group and
                                        // registers it in the list. Later goods with the same
                                        // CodeId are added to it by the branch above.
                                        packageGroupInfo = new PackageGroupInfo();
                                        packageGroupInfo.groupGoodsInfos = new List<GroupGoodsInfo>();
                                        packageGroupInfo.groupId = goods.CodeId;
                                        GroupGoodsInfo groupGoodsInfo = new GroupGoodsInfo();
                                        var prod = packageRetailProdInfos.FindAll(x => (x.ParentRetailLocalId == item.RetailLocalId || x.RetailLocalId == item.RetailLocalId) && x.GoodsId == goods.Id).FirstOrDefault();
                                        if (prod != null)
                                        {
                                            groupGoodsInfo.specDescJson = GetGoodsSpecDescJson(prod.GoodsSpecs);
                                            groupGoodsInfo.specDesc = prod.SpecsDescription;
                                        }
                                        else
                                        {
                                            groupGoodsInfo.specDescJson = GetGoodsSpecDescJson(goods.GoodsSpecsList);
                                            groupGoodsInfo.specDesc = goods.SpecsDescription;
                                        }

                                        if (packageGroupGoods != null)
                                        {
                                            groupGoodsInfo.quantity = goods.Quantity / packageGroupGoods.quantitynew;
                                        }
                                        else
                                        {
                                            groupGoodsInfo.quantity = goods.Quantity;
                                        }
                                        groupGoodsInfo.goodsId = goods.Id;
                                        groupGoodsInfo.specAddAmount = 0m;
                                        groupGoodsInfo.addPrice = goods.AddPrice / groupGoodsInfo.quantity;
                                        packageGroupInfo.groupGoodsInfos.Add(groupGoodsInfo);
                                        packageGroupInfos.Add(packageGroupInfo);
                                    }
                                }
                                else
                                {
                                    // Fixed package items are sent with specs and goods id only,
                                    // without quantity or add price.
                                    PackageRequireInfo packageRequireInfo = new PackageRequireInfo();
                                    var prod = packageRetailProdInfos.FindAll(x => (x.ParentRetailLocalId == item.RetailLocalId || x.RetailLocalId == item.RetailLocalId) && x.GoodsId == goods.Id).FirstOrDefault();
                                    if (prod != null)
                                    {
                                        packageRequireInfo.specDescJson = GetGoodsSpecDescJson(prod.GoodsSpecs);
                                        packageRequireInfo.specDesc = prod.SpecsDescription;
                                    }
                                    else
                                    {
                                        packageRequireInfo.specDescJson = GetGoodsSpecDescJson(goods.GoodsSpecsList);
                                        packageRequireInfo.specDesc = goods.SpecsDescription;
                                    }

                                    packageRequireInfo.goodsId = goods.Id;
                                    packageRequireInfo.specAddAmount = 0m;
                                    packageRequireInfos.Add(packageRequireInfo);
                                }
                            }
                        }

                        // The package lists are attached only when non-empty. Otherwise the fields
                        // keep their defaults.
                        if (packageGroupInfos.Count > 0)
                        {
                            tableGoodsInfo.packageGroupInfos = packageGroupInfos;
                        }
                        if (packageRequireInfos.Count > 0)
                        {
                            tableGoodsInfo.packageRequireInfos = packageRequireInfos;
                        }
                        if (!string.IsNullOrEmpty(item.JHTGCode))
                        {
                            // The group-buy coupon sends CoupnSalePrice as both face value and
                            // purchase amount.
                            OrderGroupCoupon orderGroupCoupon = new OrderGroupCoupon();
                            orderGroupCoupon.couponCode = item.JHTGCode;
                            orderGroupCoupon.channel = item.JHTGWayCode;
                            orderGroupCoupon.faceValue = item.CoupnSalePrice;
                            orderGroupCoupon.purchaseAmount = item.CoupnSalePrice;
                            orderGroupCoupon.number = orderNum;
                            tableGoodsInfo.orderGroupCoupon = orderGroupCoupon;

                        }
                        tableGoodsInfos.Add(tableGoodsInfo);
                    }
                }
                // goodsInfos is set even when it is empty, for instance on a request that only
                // changes existing lines.
                tableOrderGoods.goodsInfos = tableGoodsInfos;

                // Changed lines are rows already on the server (OrderRowID above 0) with
                // orderRowChanged exactly 1. They go out as detail updates keyed by detailId, not
                // as new lines.
                List<RetailProdInfo> updateRetailProdInfos = retailProdInfos.FindAll(x => x.orderRowChanged == 1 && x.OrderRowID > 0 && x.IsDel == false);
                _log.Debug("加减商品 更新菜品:" + JsonUtil.ObjectToJson(updateRetailProdInfos));
                if (updateRetailProdInfos != null && updateRetailProdInfos.Count > 0)
                {
                    hasGoods = true;
                    List<UpdateDetail> updateDetails = new List<UpdateDetail>();
                    foreach (var item in updateRetailProdInfos)
                    {
                        UpdateDetail updateDetail = new UpdateDetail();
                        updateDetail.specDescJson = GetGoodsSpecDescJson(item.GoodsSpecs);
                        updateDetail.specDesc = item.SpecsDescription;
                        updateDetail.quantity = item.Quantity;
                        updateDetail.specAddAmount = item.flavor_price * item.Quantity;
                        updateDetail.detailId = item.OrderRowID;
                        // Each detail carries orgOrderId, which defaults to an empty string and
                        // may differ from the request's own orderId.
                        updateDetail.orderId = orgOrderId;
                        updateDetails.Add(updateDetail);
                    }
                    tableOrderGoods.updateDetails = updateDetails;
                }
                // Without new or changed lines no call is made and null is returned.
                if (hasGoods)
                    tableOrderDetail = TableOrderUpdate(tableOrderGoods, ref errorMsg);
            }
            return tableOrderDetail;
        }
        /// <summary>
        /// 获取GetGoodsSpecDescJson
        /// </summary>
        /// <param name="specs"></param>
        /// <returns></returns>
        private static string GetGoodsSpecDescJson(List<GoodsSpec> specs)
        {
            // Maps each spec to its id, type and price as strings, serialises the list to JSON and
            // URL-encodes it. A null or empty list yields an empty string.
            var goodsSpecMaches = new List<GoodsSpecMach>();
            if (specs != null)
            {
                foreach (GoodsSpec spec in specs)
                {
                    GoodsSpecMach goodsSpecMach = new GoodsSpecMach();
                    goodsSpecMach.goodsSpecId = spec.id.ToString();
                    goodsSpecMach.property = spec.goodsspectype;
                    goodsSpecMach.price = spec.price.ToString();
                    goodsSpecMaches.Add(goodsSpecMach);
                }
            }
            if (goodsSpecMaches.Count > 0)
                return HttpUtility.UrlEncode(JsonUtil.ObjectToJson(goodsSpecMaches));
            return "";
        }

        /// <summary>
        /// 更新订单
        /// </summary>
        /// <param name="tableOrderGoods"></param>
        /// <returns></returns>
        private TableOrderDetail TableOrderUpdate(TableOrderGoods tableOrderGoods, ref string errorMsg)
        {
            // Starts with an empty detail, so the caller receives a non-null object even on
            // failure and must check errorMsg. Null is returned only by the public overload when
            // no call was made.
            TableOrderDetail tableOrderDetail = new TableOrderDetail();
            try
            {
                string data =
                    PosApi.TableOrderUpdate(JsonUtil.ObjectToJson(tableOrderGoods));
                JObject jObject = (JObject)JsonUtil.JsonToJObject(data);
                // Success is the text of isSuccess compared case-insensitively with TRUE. A reply
                // without that field throws here, and the catch below handles it.
                if (jObject["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                {
                    JObject jData = (JObject)jObject["data"];
                    if (jData != null)
                    {
                        // The data field is deserialised only when present. Otherwise the empty
                        // detail is returned even though the call succeeded.
                        tableOrderDetail = JsonUtil.DeserializeJsonToObject<TableOrderDetail>(jData.ToString());
                    }

                    _log.Info("桌台：" + tableOrderGoods.tableCode + "订单ID：" + tableOrderGoods.orderId + "更新订单成功");
                }
                else
                {
                    // The lowercase message is read first and the capitalised Message is appended
                    // to it. Only the second one causes the reply to be logged. If both are empty,
                    // a fixed network message is used.
                    errorMsg = (string)jObject["message"];
                    var apiMessage = (string)jObject["Message"];
                    if(!string.IsNullOrEmpty(apiMessage))
                    {
                        errorMsg +=  apiMessage;
                        _log.Error("桌台：" + tableOrderGoods.tableCode + "订单ID：" + tableOrderGoods.orderId + data);
                    }
                    if (string.IsNullOrEmpty(errorMsg))
                    {
                        errorMsg = "菜品添加失败，请检查网络";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the transport or from parsing, produces the same fixed
                // message and logs the exception with table and order id.
                errorMsg = "菜品添加失败，请检查网络";
                _log.Error("桌台：" + tableOrderGoods.tableCode + "订单ID：" + tableOrderGoods.orderId + "更新订单失败,原因:", ex);
            }
            return tableOrderDetail;
        }

        /// <summary>
        /// 叫起所有等叫菜品
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public bool TableOrderUpAllGoods(string orderId, ref string errorMsg)
        {
            // Not wrapped in try, so transport or parse exceptions reach the caller. True only on
            // a successful reply.
            bool bl = false;
            string data =
            PosApi.TableOrderUpAllGoods(orderId);
            JObject jObject = (JObject)JsonUtil.JsonToJObject(data);
            if (jObject["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                bl = true;
                // The log names the session's current table, not a table derived from orderId.
                _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId.ToString() + "订单ID:" + orderId + "叫起所有等叫菜品成功");
            }
            else
            {
                // The failure text prefers the lowercase message and falls back to the capitalised
                // Message.
                errorMsg = jObject["message"].Obj2String("");
                if (string.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = jObject["Message"].Obj2String("");
                }
                _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId.ToString() + "订单ID:" + orderId + "叫起所有等叫菜品失败，原因:" + errorMsg);
            }
            return bl;
        }
        /// <summary>
        /// 更新订单菜品状态 
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="detailIds"></param>
        /// <param name="dishStatus">叫起1，等叫2</param>
        public void TableOrderUpdateDetail(int orderId, string detailIds, int dishStatus = 1)
        {
            // The outcome is only logged and the caller gets no result. detailIds is passed
            // through as the caller built it.
            string data =
            PosApi.TableOrderUpdateDetail(orderId, detailIds, dishStatus);
            JObject jObject = (JObject)JsonUtil.JsonToJObject(data);
            if (jObject["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId.ToString() + "订单ID：" + orderId.ToString() + "商品:" + detailIds + ";更新状态" + dishStatus.ToString() + "成功");
            }
            else
            {
                _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId.ToString() + "订单ID：" + orderId.ToString() + "商品:" + detailIds + ";更新状态" + dishStatus.ToString() + "失败");
            }
        }
        /// <summary>
        /// 查询订单明细
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="retryCount"></param>
        /// <returns></returns>
        public TableOrderDetail QueryTableOrderDetail(int orderId, int retryCount = 3)
        {
            // Makes at most retryCount calls, counting from 1. With retryCount 0 or less no call
            // is made and an empty detail is returned.
            int count = 1;
            TableOrderDetail tableOrderDetail = new TableOrderDetail();
            while (count <= retryCount)
            {
                var data = PosApi.QueryTableOrderDetail(orderId);
                _log.Debug("查询订单明细:" + data);
                JObject jObject = (JObject)JsonUtil.JsonToJObject(data);

                if (jObject["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                {
                    JObject jData = (JObject)jObject["data"];
                    if (jData != null)
                    {
                       
                        tableOrderDetail = JsonUtil.DeserializeJsonToObject<TableOrderDetail>(jData.ToString());
                    }
                   
                    _log.Info("第" + count.ToString() + "次订单ID：" + orderId.ToString() + "查询订单成功");
                    // The first successful reply ends the loop, whether or not it carried data.
                    break;
                }
                else
                {
                    _log.Error("第" + count.ToString() + "次订单ID：" + orderId.ToString() + "查询订单失败");
                    // A failed reply stops the retries unless it carries a true FormatErrorJson
                    // flag. Example: with the default of 3, a reply flagged that way on each
                    // attempt gives three calls.
                    if (!jObject["FormatErrorJson"].Obj2Bool())
                    {
                        break;
                    }
                }
                count++;
            }


            return tableOrderDetail;
        }
        /// <summary>
        /// 转台服务端转台ID跟随桌台
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public bool OrderChangeTable(string orderId, string from, string to, string orderCode, ref string errorMsg)
        {
            bool bl = false;
            // Only orderId and the two table codes go to the server. orderCode is used solely for
            // the local updates after success.
            var data = PosApi.OrderChangeTable(orderId, from, to);
            JObject jObject = (JObject)JsonUtil.JsonToJObject(data);
            if (jObject["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                bl = true;
                _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId.ToString() + "订单ID：" + orderId + "转台成功");
                // After the server confirms, ChangeTableOrderId runs twice in this order. The
                // first call gets an empty table code with true, and the second gets the target
                // table with false and the current local time as text.
                ChangeTableOrderId("", orderId, orderCode, true);
                ChangeTableOrderId(to, orderId, orderCode, false, DateTime.Now.ToString());
            }
            else
            {
                // The failure text prefers the lowercase message and falls back to Message. No
                // local update happens on failure.
                errorMsg = jObject["message"].Obj2String("");
                if (string.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = jObject["Message"].Obj2String("");
                }
                _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId.ToString() + "订单ID：" + orderId + "转台失败,原因:" + errorMsg);
            }
            return bl;
        }
        #endregion
    }

}
