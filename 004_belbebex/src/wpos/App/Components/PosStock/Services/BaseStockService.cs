/*
 * Supports the stock bill screens of the POS: it builds the lists of stocked goods and big
 * packages from the cached goods data, adds lines to a bill's BindingList of details, and saves,
 * reads and deletes local draft bills in the cashier database through DbLinq. It also calls PosApi
 * to search, number, review and delete bills on the server. Shared state comes from the static
 * CurrUserLogin (tenant, branch, cashier and purchase price right) and from the cached goods in
 * CurrUserLogin.CurrReadAllOpt.GoodsInfo and CurrCache. Bills saved locally get the status
 * Local_Temporary_Storage, and ReviewBill refuses them. Bills downloaded from the server carry the
 * Version that the review and delete calls send back. All price and amount text goes through
 * GetShowValue, and the local writes run under ReadAllOpt._dbLock.
 */
using DbLinq.Data.Linq;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.@extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.Service.melnolia.Cache;
using belbebex.wpos.Service.melnolia.ReadDbService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace belbebex.wpos.App.Components.PosStock.Services
{
   /// <summary>
   /// Holds no fields of its own, so every method works only on its arguments and on the static
   /// login and cache objects. The class is not sealed, and GetBills is virtual so that derived
   /// services can supply their own bill list.
   /// </summary>
   public class BaseStockService
    {
        /// <summary>
        /// 要货单、采购单、要货单的审核
        /// </summary>
        /// <param name="billModel">单据信息</param>
        public string ReviewBill(BillModel billModel)
        {
            // Review runs on the server only. The method returns an empty string on success and
            // message text in every other case, so callers test for emptiness.
            string resMsg = string.Empty;
            // A bill that is only stored locally has never reached the server, so it cannot be
            // reviewed there.
            if (billModel.Bill.status == (int)BillStatusEnum.Local_Temporary_Storage)
            {
                return "该单据未提交，请提交后再审核";
            }

            // Only a submitted bill is sent for review. Any other status, such as Reviewed, Paid
            // or Delivered, falls to the else branch and gets the already-reviewed message.
            if (billModel.Bill.status == (int)BillStatusEnum.Submited)//0 待审核，1 已审核
            {
                // The version sent is BillModel.Version, which DownloadStockBills fills from the
                // server row. BillAuditType is sent as its integer value.
                string resultMsg = PosApi.ReviewStockBill(JsonUtil.ObjectToJson(new
                {
                    tenantId = CurrUserLogin.PosTenantId,
                    branchId = CurrUserLogin.BranchId,
                    cashierId = CurrUserLogin.CurrentUserRight.CashierID,
                    BillType = (int)billModel.BillAuditType,
                    billCode = billModel.Bill.code,
                    version = billModel.Version
                }, "yyyy-MM-dd HH:mm:ss"));
                // An empty or unparsable reply returns a retry prompt.
                resMsg = "请求失败，请重试";
                if (!string.IsNullOrEmpty(resultMsg))
                {
                    JObject getjObjStore = JsonUtil.JsonToJObject(resultMsg);
                    if (getjObjStore != null)
                    {
                        // All three checks must pass: a zero code, the result text SUCCESS and a
                        // true isSuccess flag. If any one fails, the server message is used
                        // instead.
                        if (getjObjStore["code"].Obj2Int() == 0 && getjObjStore["result"].Obj2String() == "SUCCESS" && getjObjStore["isSuccess"].Obj2Bool())
                        {
                            //本地审核完成
                            resMsg = string.Empty;
                        }
                        else
                        {
                            // The server's message is shown as it is. The retry text below covers
                            // a refusal that comes back with no message.
                            resMsg = getjObjStore["message"].Obj2String();
                            if (string.IsNullOrEmpty(resMsg))
                            {
                                resMsg = "请求失败，请重试";
                            }
                        }
                    }
                }
                return resMsg;
            }
            else
            {
                return "该单据已审核";
            }
        }

        /// <summary>
        /// Maps a stored status integer to its display text. A value that is not in the switch
        /// returns an empty string.
        /// </summary>
        public string GetBillStatusString(int status)
        {
            switch ((BillStatusEnum)status)
            {
                case BillStatusEnum.Local_Temporary_Storage:
                    return "已暂存";
                case BillStatusEnum.Not_Submit:
                    return "未审核";
                case BillStatusEnum.Paid:
                    return "已付款";
                case BillStatusEnum.Reviewed:
                    return "已审核";
                // Submited shows the same text as Reviewed in this mapping.
                case BillStatusEnum.Submited:
                    return "已审核";
                case BillStatusEnum.B2BCancellation:
                    return "B2B作废";
                case BillStatusEnum.PartialDistribution:
                    return "部分配送";
                case BillStatusEnum.Delivered:
                    return "已配送";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 需求调整，如果商品属于子标准，但是其父标准库存扣取，则认为当前商品不参与进销存
        /// </summary>
        /// <returns></returns>
        public List<Item> GetGoodsInStore()
        {
            // Keeps goods whose isstore flag is set and true, and only those that are either
            // level-1 goods or level-2 goods with parentid 0. A null isstore counts as not
            // stocked.
            var getGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(x => x.isstore.HasValue ? (x.isstore.Value == true && (x.standardorlevel == 1 || (x.standardorlevel == 2 && x.parentid == 0))) : false).ToList().DeepCopy();
            // The extra list from ReadGoodsStatus_1 is filtered only by the standard level rule,
            // not by isstore, before it is appended.
            var tolist_Goods = BasicDataService.GetInstance().ReadGoodsStatus_1();
            if (tolist_Goods != null && tolist_Goods.Count > 0)
            {
                tolist_Goods = tolist_Goods.Where(x => x.standardorlevel == 1 || (x.standardorlevel == 2 && x.parentid == 0)).ToList();
                if (tolist_Goods != null && tolist_Goods.Count > 0)
                {
                    getGoods.AddRange(tolist_Goods);
                }
            }
            // The standard name is appended in brackets, for example "Cola" with standard "500ml"
            // becomes "Cola(500ml)". This runs on both the cached goods and the extra goods, but
            // not on the big packages, which are added afterwards.
            getGoods.ForEach(x =>
            {
                if (!string.IsNullOrEmpty(x.standardname))
                {
                    x.goodsname = x.goodsname + "(" + x.standardname + ")";
                }
            });
            // Big packages are appended last, so in the returned list they follow all plain goods.
            var bigPacksInStore = GetBigPackageInStore();
            if (bigPacksInStore != null && bigPacksInStore.Count > 0)
            {
                getGoods.AddRange(bigPacksInStore);
            }
            return getGoods;
        }
        /// <summary>
        /// 铺货单使用
        /// </summary>
        /// <returns></returns>
        private List<Item> GetBigPackageInStore()
        {
            // Builds Item rows for big packages whose linked goods are stocked. Each row reuses
            // the package's own fields, so its id is the package id and not a goods id.
            List<Item> resList = new List<Item>();
            // Only packages with a positive goodsUnitId qualify, both from the cache and from
            // ReadPackageStatus_1.
            var getPacks = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(x => x.goodsUnitId.HasValue && x.goodsUnitId > 0).ToList().DeepCopy();
            var tolist_Packs = BasicDataService.GetInstance().ReadPackageStatus_1();
            if (tolist_Packs != null && tolist_Packs.Count > 0)
            {
                tolist_Packs = tolist_Packs.Where(x => x.goodsUnitId.HasValue && x.goodsUnitId > 0).ToList();
                if (tolist_Packs != null && tolist_Packs.Count > 0)
                {
                    getPacks.AddRange(tolist_Packs);
                }
            }
            if (getPacks != null && getPacks.Count > 0)
            {
                getPacks.ForEach(x =>
                {
                    // Finds the linked goods by joining package groups to their goods on group id,
                    // then taking the first goods id for this package. A result of 0 means no
                    // group links the package to any goods.
                    int goodsId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses, a => a.id, b => b.groupid, (a, b) => new { a, b }).Where(y => y.a.packageid == x.id).Select(y => y.b.goodsid).FirstOrDefault();//对应的商品

                    if (goodsId != 0)
                    {
                        // The stocked check reads the goods from GoodsInfo.Goodses, so a goods id
                        // that exists only outside that list skips the package.
                        var goodsEntity = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(y => y.id == goodsId).FirstOrDefault();//对应的商品
                        if (goodsEntity != null)
                        {
                            if (goodsEntity.isstore.HasValue)
                            {
                                // A package is listed only when its goods has isstore set and
                                // true. A null or false flag drops it.
                                if (goodsEntity.isstore.Value)
                                {
                                    Item goods = new Item();
                                    goods.id = x.id;
                                    // The fixed category id and the bag goods type set these rows
                                    // apart from plain goods in later code.
                                    goods.catid = -9900;
                                    goods.goodscode = x.packagecode;

                                    goods.barcode = x.barCode;
                                    goods.goodsname = x.packagename;
                                    goods.mnemonic = x.mnemonic;
                                    goods.purchaseprice = x.purchaseprice;
                                    goods.shippingprice = x.shippingprice;
                                    goods.saleprice = x.totalprice;
                                    goods.imagename = x.imagename;
                                    goods.webimagename = x.webimagename;
                                    // A missing unit id becomes 0, although the filter above has
                                    // already kept only positive ones.
                                    goods.goodsunitid = x.goodsUnitId.HasValue ? x.goodsUnitId.Value : 0;
                                    goods.goodsunitname = x.goodsUnitName;
                                    goods.neworderid = x.neworderid;
                                    goods.orderid = x.orderid;
                                    goods.goodstype = (int)BigPackageType.bag;//大包装
                                    resList.Add(goods);
                                }
                            }
                        }
                    }
                });
            }
            return resList;
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="packId"></param>
        /// <returns></returns>
        public Item GetGoodsEntityByBigPackageId(int packId)
        {
            // Uses the same group join as GetBigPackageInStore to go from a package id to its
            // first linked goods id.
            int goodsId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses, a => a.id, b => b.groupid, (a, b) => new { a, b }).Where(x => x.a.packageid == packId).Select(x => x.b.goodsid).FirstOrDefault();//对应的商品
            if (goodsId != 0)
            {
                // The goods is looked up in CurrCache.Goodses, not in GoodsInfo.Goodses, so the
                // two sources must agree for a match. The method returns null when no group links
                // the package.
                return GetGoodsEntity(goodsId);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first cached range model for the goods id, or null when there is none.
        /// </summary>
        public GoodsModelInRange GetGoodsModel(int goodsId)
        {
            return CurrCache.GoodsModelInRanges.Where(x => x.goodsId == goodsId).FirstOrDefault();
        }
        /// <summary>
        /// Returns the first cached goods with this id, or null when there is none.
        /// </summary>
        public Item GetGoodsEntity(int goodsId)
        {
            return CurrCache.Goodses.Where(x => x.id == goodsId).FirstOrDefault();
        }

        /// <summary>
        /// Adds a goods from a range model to the bill lines. If a line for the same goodsid
        /// already exists, the quantity is merged into it; otherwise a new goods-unit line is
        /// appended. A null bindingList makes this do nothing.
        /// </summary>
        public void AddBillDetail(GoodsModelInRange goods, decimal realQuantity, decimal realPrice, BindingList<PosStockBillDetail> bindingList, StockBillType billType)
        {
            if (bindingList != null)
            {
                // Lines are matched on goodsid alone, so adding the same goods again never creates
                // a second line.
                var model = bindingList.Where(x => x.goodsid == goods.goodsId).FirstOrDefault();
                if (model != null)
                {
                    model.quantity = model.quantity + realQuantity;
                    // The latest price replaces the line price, and the amount is recalculated
                    // for the whole merged quantity.
                    model.price = realPrice;
                    model.pricedisplay = GetShowValue(billType, realPrice);
                    // With a merge, for example 2 units already present plus 3 at 1.5, the line
                    // becomes quantity 5 and amount 7.5. The rounding is to 3 decimals, away from
                    // zero, so 1 × 1.2345 gives 1.235.
                    model.amount = Math.Round(model.quantity * realPrice, 3, MidpointRounding.AwayFromZero);
                    model.amountdisplay = GetShowValue(billType, model.amount);
                }
                else
                {
                    PosStockBillDetail detail = new PosStockBillDetail();
                    detail.quantity = realQuantity;
                    detail.price = realPrice;
                    detail.unitname = goods.goodsUnitName;
                    detail.goodsname = goods.goodsName;
                    detail.goodsid = goods.goodsId;
                    // New lines are always in the goods unit. Packing data is copied only so that
                    // the line can be shown in packing units later.
                    detail.unittype = (int)UnitTypeEnum.GoodsUnit;
                    detail.unitrelation = goods.unitRelation;
                    detail.packingunitname = goods.packingUnitName;
                    detail.amount = Math.Round(detail.quantity * detail.price, 3, MidpointRounding.AwayFromZero);
                    detail.pricedisplay = GetShowValue(billType, detail.price);
                    detail.amountdisplay = GetShowValue(billType, detail.amount);
                    // Adding to the BindingList raises its change event, so a bound grid shows the
                    // new line at once.
                    bindingList.Add(detail);
                }
            }
        }

        /// <summary>
        /// Does the same as the overload above, but takes its line data from a goods Item instead
        /// of a range model: it merges on goodsid, uses the latest price, rounds the amount to 3
        /// decimals and appends a goods-unit line when there is no match.
        /// </summary>
        public void AddBillDetail(Item goods, decimal realQuantity, decimal realPrice, BindingList<PosStockBillDetail> bindingList, StockBillType billType)
        {
            if (bindingList != null)
            {
                var model = bindingList.Where(x => x.goodsid == goods.id).FirstOrDefault();
                if (model != null)
                {
                    model.quantity = model.quantity + realQuantity;
                    model.price = realPrice;
                    model.pricedisplay = GetShowValue(billType, realPrice);
                    model.amount = Math.Round(model.quantity * realPrice, 3, MidpointRounding.AwayFromZero);
                    model.amountdisplay = GetShowValue(billType, model.amount);
                }
                else
                {
                    PosStockBillDetail detail = new PosStockBillDetail();
                    detail.quantity = realQuantity;
                    detail.goodsname = goods.goodsname;
                    detail.goodsid = goods.id;
                    detail.price = realPrice;
                    detail.unitname = goods.goodsunitname;
                    detail.amount = Math.Round(detail.quantity * detail.price, 3, MidpointRounding.AwayFromZero);
                    detail.unittype = (int)UnitTypeEnum.GoodsUnit;
                    detail.unitrelation = goods.unitrelation;
                    detail.packingunitname = goods.packingunitname;
                    detail.pricedisplay = GetShowValue(billType, detail.price);
                    detail.amountdisplay = GetShowValue(billType, detail.amount);
                    bindingList.Add(detail);
                }
            }
        }
        #region 单据
        /// <summary>
        /// 单据查询
        /// </summary>
        /// <returns></returns>
        public List<BillModel> GetStockBills(RequestIndexModel requestModel)
        {
            List<BillModel> list = new List<BillModel>();
            // Online search asks the server for every matching bill. Offline search reads only the
            // local draft bills, because GetLocalBills filters on the temporary storage status.
            if (requestModel.IsOnline)
            {
                list = DownloadStockBills(requestModel);
            }
            else
            {
                var tlist = GetLocalBills(requestModel);
                // GetLocalBills returns null when the query throws, and here that is treated the
                // same as no rows, so the caller gets an empty list.
                if (tlist != null && tlist.Count > 0)
                {
                    foreach (var t in tlist)
                    {
                        // Only local bills get BillLocalId set. Downloaded bills keep the default
                        // local id.
                        BillModel tmodel = new BillModel((StockBillType)requestModel.billType);
                        tmodel.BillLocalId = t.localid;
                        tmodel.BillRemoteId = t.orderid;
                        tmodel.BillCode = t.code;
                        tmodel.Bill = t;
                        list.Add(tmodel);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 获取下一个单据编号
        /// </summary>
        /// <param name="billType"></param>
        /// <returns></returns>
        public string GetNextBillNumber(int billType)
        {
            string resMsg = string.Empty;
            // Asks the server for the next code for this bill type in the current tenant and
            // branch.
            string resultMsg = PosApi.GetNextBillNumber(JsonUtil.ObjectToJson(new
            {
                tenantId = CurrUserLogin.PosTenantId,
                branchId = CurrUserLogin.BranchId,
                BillType = billType,
            }, "yyyy-MM-dd HH:mm:ss"));
            if (!string.IsNullOrEmpty(resultMsg))
            {
                JObject getjObjStore = JsonUtil.JsonToJObject(resultMsg);
                if (getjObjStore != null)
                {
                    // Unlike ReviewBill, this accepts the reply without checking isSuccess. The
                    // data field is returned as text.
                    if (getjObjStore["code"].Obj2Int() == 0 && getjObjStore["result"].Obj2String() == "SUCCESS")
                    {
                        resMsg = getjObjStore["data"].Obj2String();
                        return resMsg;
                    }
                }
            }
            // An empty, unparsable or refused reply all give an empty string, so an empty result
            // means no number was obtained.
            return "";
        }
        /// <summary>
        /// 获取本地要货单
        /// </summary>
        public List<PosStockBill> GetLocalBills(RequestIndexModel requestModel)
        {
            // Each call opens its own connection and data context and disposes of both on return.
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
            {
                using (CashierDataContext cashierDataContext = new CashierDataContext(conn))
                {
                    try
                    {
                        if (cashierDataContext.Connection.State == ConnectionState.Closed)
                        {
                            cashierDataContext.Connection.Open();
                        }

                        // Only bills of the requested type that are still in local temporary
                        // storage are returned.
                        var billsData = cashierDataContext.PosStockBill.Where(x => x.billtype == requestModel.billType && x.status == (int)BillStatusEnum.Local_Temporary_Storage);
                        if (!string.IsNullOrEmpty(requestModel.codeLike))
                        {
                            // The code filter is a substring match, applied only when codeLike is
                            // non-empty.
                            billsData = billsData.Where(x => x.code.Contains(requestModel.codeLike));
                        }
                        // TotalRows is written back into the request as the count before paging,
                        // so the caller can work out the page count.
                        requestModel.TotalRows = billsData.Count();
                        // Returns the newest bills first. For example, page 3 with a page size of
                        // 20 skips 40 rows and takes the next 20.
                        return billsData.OrderByDescending(x => x.localid).Skip((requestModel.CurrPage - 1) * requestModel.PageSize).Take(requestModel.PageSize).ToList();
                    }
                    catch (Exception)
                    {
                        // Any failure while opening or querying gives null rather than an
                        // exception.
                        return null;
                    }
                }
            }
        }
        /// <summary>
        /// 下载检索单据
        /// </summary>
        /// <returns></returns>
        public List<BillModel> DownloadStockBills(RequestIndexModel requestModel)
        {
            List<BillModel> list = new List<BillModel>();
            string Msg = string.Empty;
            // Sends the date range, branch, type, page and code filter, with paging done by the
            // server.
            string resMsg = PosApi.GetStockBills(PosJsonPub.Obj2JsonStr(new
            {
                startDate = requestModel.startDate2Day,
                endTime = requestModel.endDate2Day,
                branchId = requestModel.branchId,
                tenantId = CurrUserLogin.PosTenantId,
                billType = requestModel.billType,
                page = requestModel.CurrPage,
                limit = requestModel.PageSize,
                code = requestModel.codeLike,
            }, true));
            if (!string.IsNullOrEmpty(resMsg))
            {
                JObject getjObj = JsonUtil.JsonToJObject(resMsg);
                if (getjObj != null)
                {
                    var data = (JObject)getjObj["data"];
                    if (data != null)
                    {
                        // TotalRows is updated only when the reply has a data object. The server's
                        // total covers all pages.
                        requestModel.TotalRows = data["total"].Obj2Int();
                        var jArray = (JArray)data["rows"];
                        if (jArray != null)
                        {
                            // Each row becomes a BillModel whose Bill is filled from the JSON
                            // fields. Missing fields become whatever the Obj2 conversions return
                            // for null.
                            foreach (JObject item in jArray)
                            {
                                BillModel model = new BillModel((StockBillType)requestModel.billType);
                                model.Bill.suppliername = item["supplierName"].Obj2String();//供应商名称
                                model.Bill.branchid = item["branchId"].Obj2Int();
                                model.Bill.amount = item["amount"].Obj2Decimal();
                                model.Bill.code = item["code"].Obj2String();
                                model.Bill.quantity = item["quantity"].Obj2Decimal();
                                model.Bill.supplierid = item["supplierId"].Obj2Int();
                                model.Bill.auditempid = item["auditBy"].Obj2Int();
                                model.Bill.auditempname = item["auditEmpName"].Obj2String();
                                model.Bill.orderid = item["orderId"].Obj2Int();
                                model.Bill.createtime = item["makeAt"].Obj2DateTime();
                                model.Bill.makeempid = item["makeBy"].Obj2Int();
                                model.Bill.makeempname = item["empName"].Obj2String();//制单人名
                                model.Bill.audittime = item["auditAt"].Obj2DateTime();
                                model.Bill.status = item["status"].Obj2Int();
                                // The server version is kept on the model so that ReviewBill and
                                // DeleteRemoteBill can send it back.
                                model.Version = item["version"].Obj2Int();
                                model.BillCode = model.Bill.code;
                                model.BillRemoteId = model.Bill.orderid;
                                list.Add(model);
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 废弃线上单据
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public string DeleteRemoteBill(string billCode, int billVersion, int delType)
        {
            string resMsg = string.Empty;
            // The bill version and delType are sent unchanged along with the current tenant,
            // branch and cashier.
            string resultMsg = PosApi.DelStockBill(JsonUtil.ObjectToJson(new
            {
                tenantId = CurrUserLogin.PosTenantId,
                branchId = CurrUserLogin.BranchId,
                billCode = billCode,
                version = billVersion,
                cashierId = CurrUserLogin.CurrentUserRight.CashierID,
                delType = delType
            }, "yyyy-MM-dd HH:mm:ss"));
            if (!string.IsNullOrEmpty(resultMsg))
            {
                JObject getjObjStore = JsonUtil.JsonToJObject(resultMsg);
                if (getjObjStore != null)
                {
                    // A successful delete returns an empty string; a refused one returns the
                    // server message, or a generic retry text when none is given.
                    if (getjObjStore["code"].Obj2Int() != 0 || getjObjStore["result"].Obj2String() != "SUCCESS")
                    {
                        resMsg = getjObjStore["message"].Obj2String();
                        if (string.IsNullOrEmpty(resMsg))
                        {
                            resMsg = "请求失败，请重试";
                        }
                    }
                }
            }
            return resMsg;
        }
        /// <summary>
        /// Loads a local bill's lines and fills their display fields. When isAddTotalItem is true
        /// and at least one line exists, a total row is appended at the end.
        /// </summary>
        public List<PosStockBillDetail> GetLocalBillDetails(int billId, StockBillType billType, bool isAddTotalItem = true)
        {
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
            {
                using (CashierDataContext cashierDataContext = new CashierDataContext(conn))
                {
                    try
                    {
                        if (cashierDataContext.Connection.State == ConnectionState.Closed)
                        {
                            cashierDataContext.Connection.Open();
                        }
                        var posStockBillDetails = cashierDataContext.PosStockBillDetail.Where(x => x.billid == billId).ToList();
                        if (posStockBillDetails != null && posStockBillDetails.Count > 0)
                        {
                            posStockBillDetails.ForEach(x =>
                            {
                                // Lines read from the database get the "-" placeholder for this
                                // display field.
                                x.quantitypaldisplay = "-";
                                x.pricedisplay = GetShowValue(billType, x.price);
                                x.amountdisplay = GetShowValue(billType, x.amount);
                                // Lines in the packing unit show the packing unit name, and all
                                // other lines show the goods unit name.
                                x.unitnamedisplay = x.unittype == (int)UnitTypeEnum.PackUnit ? x.packingunitname : x.unitname;
                            });

                            if (isAddTotalItem)
                            {
                                PosStockBillDetail model = new PosStockBillDetail();
                                // This label also marks the total row. GetPrintGoodsDetails checks
                                // for it on the last row to blank that row's price.
                                model.goodsname = "合计：";
                                // The total sums the raw quantities and amounts of all lines,
                                // whatever unit each line uses.
                                model.quantity = posStockBillDetails.Sum(x => x.quantity);
                                model.amount = posStockBillDetails.Sum(x => x.amount);
                                model.pricedisplay = "";
                                model.amountdisplay = GetShowValue(billType, model.amount);
                                model.quantitypaldisplay = "-";
                                posStockBillDetails.Add(model);
                            }
                        }
                        // A bill with no lines returns an empty list without a total row.
                        return posStockBillDetails;
                    }
                    catch (Exception)
                    {
                        // Any failure while opening or querying gives null, so callers must handle
                        // null as well as an empty list.
                        return null;
                    }
                }
            }
        }
        /// <summary>
        /// Writes a local draft bill and all its lines in one transaction. Holding
        /// ReadAllOpt._dbLock keeps this from interleaving with DeleteLocalBill and any other code
        /// that takes the same lock.
        /// </summary>
        public void SaveLocal(BillModel saveModel)
        {
            lock (ReadAllOpt._dbLock)
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierDataContext = new CashierDataContext(conn))
                    {
                        if (cashierDataContext.Connection.State == ConnectionState.Closed)
                        {
                            cashierDataContext.Connection.Open();
                        }
                        using (var posStockBillTran = cashierDataContext.Transaction = cashierDataContext.Connection.BeginTransaction())
                        {
                            try
                            {
                                // A non-zero local id means the bill was saved before, so its
                                // header is updated and its lines are replaced. Zero means a new
                                // bill is inserted.
                                if (saveModel.Bill.localid != 0)
                                {
                                    var model = cashierDataContext.PosStockBill.Where(x => x.localid == saveModel.BillLocalId).FirstOrDefault();
                                    if (model != null)
                                    {
                                        // Only the maker fields of an existing header are written
                                        // back. Other header changes in saveModel.Bill are not
                                        // saved here.
                                        model.makeempid = saveModel.Bill.makeempid;
                                        model.makeempname = saveModel.Bill.makeempname;
                                    }
                                    // All old lines of this bill are deleted by billid, so a line
                                    // removed from GoodsDetails does not stay in the database.
                                    var posDetailDelete = cashierDataContext.PosStockBillDetail.Where(x => x.billid == saveModel.BillLocalId).ToList();
                                    cashierDataContext.PosStockBillDetail.DeleteAllOnSubmit(posDetailDelete);
                                    saveModel.GoodsDetails.ForEach(x =>
                                    {
                                        // Each line is tied to the stored bill's local id before
                                        // it is inserted again.
                                        x.billid = model.localid;
                                        SetDefaultValue(x);
                                    });
                                    cashierDataContext.PosStockBillDetail.InsertAllOnSubmit(saveModel.GoodsDetails);
                                }
                                else
                                {
                                    // Null text fields are replaced with empty strings before the
                                    // insert.
                                    SetDefaultValue(saveModel.Bill);
                                    // New bills always start as local drafts, which is the status
                                    // that GetLocalBills filters on.
                                    saveModel.Bill.status = (int)BillStatusEnum.Local_Temporary_Storage;//本地暂存
                                    cashierDataContext.PosStockBill.InsertOnSubmit(saveModel.Bill);
                                    // This first submit inserts the header so that its generated
                                    // localid is set on saveModel.Bill before the lines copy it
                                    // into billid.
                                    cashierDataContext.SubmitChanges();
                                    saveModel.GoodsDetails.ForEach(x =>
                                    {
                                        x.billid = saveModel.Bill.localid;
                                        // Resetting the line ids lets every line be inserted as a
                                        // new row with its own key.
                                        x.id = 0;
                                        SetDefaultValue(x);
                                    });
                                    cashierDataContext.PosStockBillDetail.InsertAllOnSubmit(saveModel.GoodsDetails);

                                }
                                // The line changes and the header changes are submitted and
                                // committed together, so a failure leaves neither in the database.
                                cashierDataContext.SubmitChanges();
                                cashierDataContext.Transaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    // A failing rollback is ignored so that the original exception
                                    // is the one rethrown to the caller.
                                    cashierDataContext.Transaction.Rollback();
                                }
                                catch
                                { }
                                throw ex;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces null values in four text fields of a line with empty strings. Other fields are
        /// left as they are.
        /// </summary>
        public void SetDefaultValue(PosStockBillDetail x)
        {
            if (x.memo == null)
            {
                x.memo = "";
            }
            if (x.packingunitname == null)
            {
                x.packingunitname = "";
            }
            if (x.barcode == null)
            {
                x.barcode = "";
            }
            if (x.goodscode == null)
            {
                x.goodscode = "";
            }
        }

        /// <summary>
        /// Does the same for six text fields of a bill header. It is called only for a new bill in
        /// SaveLocal.
        /// </summary>
        private void SetDefaultValue(PosStockBill model)
        {
            if (model.deliverybranchname == null)
            {
                model.deliverybranchname = "";
            }
            if (model.suppliername == null)
            {
                model.suppliername = "";
            }
            if (model.auditempname == null)
            {
                model.auditempname = "";
            }
            if (model.exbillcode == null)
            {
                model.exbillcode = "";
            }
            if (model.yhbillcode == null)
            {
                model.yhbillcode = "";
            }
            if (model.inbillcode == null)
            {
                model.inbillcode = "";
            }
        }

        /// <summary>
        /// Deletes a local bill and its lines in one submit, under the same lock as SaveLocal. It
        /// returns an empty string on success, and also when no bill has that id, and a failure
        /// message on any exception.
        /// </summary>
        public string DeleteLocalBill(int id)
        {
            lock (ReadAllOpt._dbLock)
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierDataContext = new CashierDataContext(conn))
                    {
                        try
                        {
                            if (cashierDataContext.Connection.State == ConnectionState.Closed)
                            {
                                cashierDataContext.Connection.Open();
                            }
                            var posBill = cashierDataContext.PosStockBill.Where(x => x.localid == id).FirstOrDefault();
                            if (posBill != null)
                            {
                                cashierDataContext.PosStockBill.DeleteOnSubmit(posBill);
                                // Lines are found by billid, which SaveLocal sets to the header's
                                // localid.
                                var posDetail = cashierDataContext.PosStockBillDetail.Where(x => x.billid == id).ToList();
                                if (posDetail != null && posDetail.Count > 0)
                                {
                                    cashierDataContext.PosStockBillDetail.DeleteAllOnSubmit(posDetail);
                                }
                                cashierDataContext.SubmitChanges();
                            }
                            return "";
                        }
                        catch
                        {
                            return "删除本地要货单失败";
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// The result depends only on the current user's purchase price right. With the right, the
        /// decimal is shown as it is stored, for example 3.0, and without it the text is masked as
        /// "***".
        /// </summary>
        public string GetShowValue(StockBillType billType, decimal currRowValue)
        {
            string resultValue = string.Empty;
            if (CurrUserLogin.CurrentUserRight.IsPurchasePriceRight)
            {
                resultValue = currRowValue.ToString();
            }
            else
            {
                resultValue = "***";

            }
            return resultValue;
        }

        public string GetDeliverSupplierName(PosStockBill posStockBill)
        {
            // A supplier name takes priority. The delivery branch is used only when there is no
            // supplier name.
            if (!string.IsNullOrEmpty(posStockBill.suppliername))
            {
                return "供应商：" + posStockBill.suppliername;
            }
            else if (!string.IsNullOrEmpty(posStockBill.deliverybranchname))
            {
                // Inbound delivery bills label the branch as the receiving branch, and every other
                // type labels it as the delivering branch.
                return (posStockBill.billtype == (int)StockBillType.Deliver_In_Storage ? "收货机构：" : "配送机构：") + posStockBill.deliverybranchname;
            }
            return "";
        }

        /// <summary>
        /// Returns the display name for a bill type, or an empty string for a type not in the
        /// switch.
        /// </summary>
        public string GetBillName(StockBillType billTypeEnum)
        {
            switch (billTypeEnum)
            {
                case StockBillType.YH:
                    return "要货单";
                case StockBillType.Purchase_Return:
                    return "采购退货单";
                case StockBillType.Purchase:
                    return "采购进货单";
                case StockBillType.PAL:
                    return "损溢单";
                case StockBillType.Inventory:
                    return "盘点单";
                case StockBillType.Deliver_In_Storage:
                    return "配送入库单";
                case StockBillType.Deliver_Ex_Warehouse:
                    return "配送出库单";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Turns bill lines into print rows, masking price and subtotal in the same way as on
        /// screen. Count uses the raw quantity, which is never masked.
        /// </summary>
        internal List<PrintGoodsInfo> GetPrintGoodsDetails(List<PosStockBillDetail> list, StockBillType billType)
        {
            List<PrintGoodsInfo> printGoods = new List<PrintGoodsInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                printGoods.Add(new PrintGoodsInfo()
                {
                    GoodsName = item.goodsname,
                    GoodsPrice = (i == list.Count - 1 && item.goodsname == "合计：") ? "  " : GetShowValue(billType, item.price),
                    Count = item.quantity.ToString(),
                    /////此处的subtotal是指商品价格乘以商品数量得出的总额
                    Subtotal = GetShowValue(billType, item.amount)
                });
            }
            return printGoods;
        }

        /// <summary>
        /// Returns a limit message once the current row count reaches the limit, and an empty
        /// string otherwise. Requisition bills allow 200 rows and all other types 1000, so 199 rows
        /// passes but 200 returns the message.
        /// </summary>
        public string IsRowsOverLimit(StockBillType billTypeEnum, int currRows)
        {
            if (billTypeEnum == StockBillType.YH)
            {
                if (currRows >= 200)
                {
                    return "最多支持200条！";
                }
            }
            else
            {
                if (currRows >= 1000)
                {
                    return "最多支持1000条！";
                }
            }
            return "";
        }
        /// <summary>
        /// Searches the given goods in four stages: barcode, extra barcodes, mnemonic and goods
        /// code. A later stage runs only while fewer than maxCount matches have been found, so
        /// earlier stages have priority in the result.
        /// </summary>
        public List<Item> GetGoodsByCode(string code, List<Item> list, int maxCount = 18)
        {
            var resList = new List<Item>();
            var codeList = list.Where(x => x.barcode.Contains(code)).Skip(0).Take(maxCount).ToList();
            if (codeList != null && codeList.Count > 0)
            {
                resList.AddRange(codeList);
            }
            if (resList.Count < maxCount)
            {
                // Extra barcodes come from GoodsBarCodeR, joined back to the passed list so that
                // only goods from that list are returned. This stage has no Take, so the list can
                // grow past maxCount before the final trim.
                var goodBarCodes = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR.Join(list, a => a.goodsId, b => b.id, (a, b) => new { a, b }).Where(x => x.a.barCode.Contains(code)).Select(p => p.b).ToList();
                if (goodBarCodes != null && goodBarCodes.Count > 0)
                {
                    resList.AddRange(goodBarCodes);
                }
            }
            if (resList.Count < maxCount)
            {
                // The mnemonic match ignores case, and shorter mnemonics come first. For example,
                // "ABC" is listed before "ABCDE" for the input "ab".
                var mnemonicList = list.Where(x => x.mnemonic.ToUpper().Contains(code.ToUpper())).OrderBy(x => x.mnemonic.Length).Skip(0).Take(maxCount).ToList();
                if (mnemonicList != null && mnemonicList.Count > 0)
                {
                    resList.AddRange(mnemonicList);
                }

                if (resList.Count < maxCount)
                {

                    var goodsCodeList = list.Where(x => x.goodscode.Contains(code)).Skip(0).Take(maxCount).ToList();
                    if (goodsCodeList != null && goodsCodeList.Count > 0)
                    {
                        resList.AddRange(goodsCodeList);
                    }
                }
            }
            // A goods found by more than one stage is kept once, at its first position. The list
            // is then cut to maxCount, for example 22 gathered matches down to 18.
            resList = resList.Distinct().ToList();
            resList = resList.Skip(0).Take(maxCount).ToList();
            return resList;
        }

        /// <summary>
        /// Maps match results to goods by exact goodscode, keeping only goods with parentid 0, in
        /// the order of the match list, up to maxCount.
        /// </summary>
        public List<Item> GetGoodsByAi(List<belbebex.core.ai.api.PluMatchInfo> mlistpluInfo, List<Item> list, int maxCount = 18)
        {
            List<GoodTemp> mlist = new List<GoodTemp>();
            List<Item> resList = new List<Item>();
            foreach (var pluItem in mlistpluInfo)
            {
                string PluName = pluItem.Name;
                string Plu_code = pluItem.Code;
                // The loop stops at the first entry with an empty code, so entries after it are
                // not looked at.
                if (string.IsNullOrEmpty(Plu_code))
                {
                    break;
                }
                var entityList = list.Where(p => p.goodscode == Plu_code && p.parentid == 0).ToList();
                resList.AddRange(entityList);
            }
            if (resList != null && resList.Count > 0)
            {
                resList = resList.Take(maxCount).ToList();
                return resList;
            }
            else
            {
                return resList;
            }
        }
        /// <summary>
        /// The base version returns an empty list for any branch and request. Derived services can
        /// override it to supply real bills.
        /// </summary>
        public virtual List<PosStockBill> GetBills(int deliveryBranchId, RequestIndexModel requestModel)
        {
            return new List<PosStockBill>();
        }
    }
}
