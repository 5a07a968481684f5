/*
 * Manages goods-request bills for the stock screens. It lists bills from local storage or the
 * server, loads their lines, creates or edits them on the server, reviews, deletes and prints
 * them, and downloads the goods one branch may request from another. All callers share one
 * instance obtained through GetInstance. Each server call sends a JSON body through PosApi, parses
 * the reply as a JObject and maps its fields onto PosStockBill, PosStockBillDetail or Item
 * objects, with missing keys falling back to 0 or an empty string. Bill status steers the flow:
 * status 9 bills are handled locally, status 0 bills on the server with the version read when the
 * list was downloaded, and methods that change a bill return an empty string on success and a
 * user-facing message otherwise.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.@extension;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.utils;
using belbebex.wpos.Service.melnolia;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosStock.Services
{
    /// <summary>
    /// 要货数据逻辑处理
    /// </summary>
    public class YHService : BaseStockService, IBaseService
    {
        /// <summary>
        /// The shared instance, created by GetInstance on its first call and then reused.
        /// </summary>
        private static YHService instance;

        /// <summary>
        /// The constructor is private, so GetInstance is the only way to obtain the object.
        /// </summary>
        private YHService() { }

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        public static YHService GetInstance()
        {
            // The first call creates the instance and every later call returns that same object.
            // State such as BtnClickAction, once set by one screen, is therefore seen by all
            // callers.
            if (instance == null)
            {
                lock (new object())
                {
                    instance = new YHService();
                }
            }
            return instance;
        }

        /// <summary>
        /// 商品点击事件
        /// </summary>
        public Action<GoodsBtn> BtnClickAction { get; set; }

        /// <summary>
        /// 商品点击事件
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="e"></param>
        public void BtnGoods_Click(Object btn, EventArgs e)
        {
            // With no handler assigned, clicks are ignored.
            if (BtnClickAction != null)
            {
                // The sender passes through an as cast, so a sender that is not a GoodsBtn reaches
                // the handler as null.
                BtnClickAction.Invoke(btn as GoodsBtn);
            }
        }

        

        /// <summary>
        /// 获取要货范围内的所有商品
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public List<Item> GetGoodsInRange(BillModel billModel)
        {
            // Pages of 2000 rows are downloaded until a page comes back short or empty. With 4500
            // goods, pages 1 and 2 hold 2000 each and page 3 holds 500, which stops the loop. With
            // exactly 4000 goods, page 3 returns zero rows and the while condition ends it.
            List<Item> resultList = new List<Item>();
            int page = 1;//默认在下载的时候首先下载第一页数据
            // The requesting branch is the bill's branchid and the supplying branch is its
            // deliverybranchid. Each page call also appends its goods to the shared in-range goods
            // cache.
            List<Item> pageGoodsInRange = DownloadYHGoodsInRangeByPage(billModel.Bill.branchid, billModel.Bill.deliverybranchid, page, 2000);//默认在下载的时候首先下载第一页数据
            while (pageGoodsInRange.Count > 0)
            {
                resultList.AddRange(pageGoodsInRange);
                if (pageGoodsInRange.Count != 2000)
                {//如果数量不等于2000，那么这一页是从服务器上获得的最后一页数据，直接结束循环，否则继续循环
                    break;
                }
                // The page number is incremented before the call, so the requests go on to page 2,
                // 3 and so on.
                pageGoodsInRange = DownloadYHGoodsInRangeByPage(billModel.Bill.branchid, billModel.Bill.deliverybranchid, ++page, 2000);
            }
            return resultList;
        }

        /// <summary>
        /// 获取单据列表
        /// </summary>
        /// <param name="requestModel"></param>
        /// <returns></returns>
        public List<BillModel> GetBills(RequestIndexModel requestModel)
        {
            List<BillModel> bills = new List<BillModel>();
            // Offline requests read bills saved on this machine. Online requests ask the server,
            // which also fills requestModel.TotalRows for paging.
            if (!requestModel.IsOnline)
            {
                List<PosStockBill> localPosStockBills = GetLocalBills(requestModel);
                // A null or empty local result gives an empty list, never null.
                if (localPosStockBills != null && localPosStockBills.Count > 0)
                {
                    foreach (PosStockBill posStockBill in localPosStockBills)
                    {
                        // The local id, remote id and code are copied onto the wrapper because
                        // later submit, delete and detail calls choose their path by these values.
                        BillModel bm = new BillModel(StockBillType.YH);
                        bm.BillLocalId = posStockBill.localid;
                        bm.BillRemoteId = posStockBill.orderid;
                        bm.BillCode = posStockBill.code;
                        bm.Bill = posStockBill;
                        bills.Add(bm);
                    }
                }
            }
            else
            {
                // Returns only the page described by requestModel's page number and page size.
                bills = DownloadYHBills(requestModel);
            }
            return bills;
        }

        /// <summary>
        /// 获取单据详情
        /// </summary>
        public List<PosStockBillDetail> GetBillDetails(RequestIndexModel requestModel, BillModel currBillModel = null)
        {
            // A non-zero localId means the lines are read from local storage. Zero means they are
            // fetched from the server by requestModel.currBillCode and branchId.
            if (requestModel.localId != 0)
            {
                return GetLocalBillDetails(requestModel.localId, StockBillType.YH, true);
            }
            else
            {
                return DownloadYHBillDetails(requestModel);
            }
        }

        /// <summary>
        /// 获取默认的新建单据
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public PosStockBill GetDefaultCreateBill(RespSelectModel billModel)
        {
            // The maker is the logged-in cashier, the requesting branch is the login branch, and
            // the supplying branch comes from the user's selection. billtype 10 is the same value
            // given to bills parsed from the server. Text fields start as empty strings instead of
            // null.
            PosStockBill billInfoModel = new PosStockBill()
            {
                makeempid = CurrUserLogin.CurrentUserRight.CashierID,
                makeempname = CurrUserLogin.CurrentUserRight.CashierName,
                deliverybranchid = billModel.BranchId,
                branchid = CurrUserLogin.BranchId,
                deliverybranchname = billModel.BranchName,
                createtime = DateTime.Now,
                billtype = 10,
                suppliername = "",
                auditempname = "",
                yhbillcode = "",
                exbillcode = "",
                inbillcode = "",
            };
            return billInfoModel;
        }

        /// <summary>
        /// 提交单据
        /// </summary>
        /// <param name="submitModel"></param>
        /// <param name="ownerForm"></param>
        /// <returns></returns>
        public string SubmitBillInfo(BillModel submitModel, Form ownerForm)
        {
            string errorMessage = string.Empty;
            // Details are reshaped into anonymous objects whose property names become the JSON
            // keys of the request. Only these six fields are sent.
            List<Object> detailList = new List<Object>();
            // A missing bill, missing detail list or null model returns "空数据" without contacting
            // the server.
            if (submitModel == null || submitModel.GoodsDetails == null || submitModel.Bill == null)
            {
                return "空数据";
            }
            submitModel.GoodsDetails.ForEach((PosStockBillDetail row) =>
            {
                detailList.Add(new
                {
                    price = row.price,
                    memo = row.memo,
                    unittype = row.unittype,
                    unitrelation = row.unitrelation,
                    goodsId = row.goodsid,
                    quantity = row.quantity
                });
            });
            // A non-zero remote id means the server already holds the bill, so it is edited.
            // Otherwise it is created.
            if (submitModel.BillRemoteId != 0)
            {
                errorMessage = EditBill2Server(submitModel, detailList);
            }
            else
            {
                errorMessage = CreateBill2Server(submitModel, detailList);
                //如果提交成功，那么删除本地的单据
                if (errorMessage == "")
                {
                    // After a successful create the local copy is deleted by its localid. The
                    // returned text is then the result of that local delete, so a failure there is
                    // reported even though the server has accepted the bill.
                    errorMessage = DeleteLocalBill(submitModel.Bill.localid);
                }
            }
            return errorMessage;
        }

        /// <summary>
        /// 审核单据
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public string ReviewBill(BillModel billModel)
        {
            string errorMessage = string.Empty;
            // Status 9 means the bill was never submitted, status 0 means it was submitted and is
            // awaiting review, and any other value is treated as already reviewed, as the message
            // returned in each branch states.
            if (billModel.Bill.status == 9)
            {
                return "该单据未提交，请提交后再审核";
            }
            else if (billModel.Bill.status == 0)
            {
                // The request asks for status 1 and carries the bill's version. It passes only
                // when all three checks below hold: code 0, result "SUCCESS" and isSuccess true.
                string result = PosApi.ReviewYHBill(JsonUtil.ObjectToJson(new
                {
                    tenantId = CurrUserLogin.PosTenantId,
                    branchId = CurrUserLogin.BranchId,
                    cashierId = CurrUserLogin.CurrentUserRight.CashierID,
                    status = 1,
                    orderCode = billModel.Bill.code,
                    version = billModel.Version
                }, "yyyy-MM-dd HH:mm:ss"));
                // An empty or unparsable response keeps the generic retry text as the error.
                errorMessage = "请求失败，请重试";
                if (!string.IsNullOrEmpty(result))
                {
                    JObject jsonResult = JsonUtil.JsonToJObject(result);
                    if (jsonResult != null)
                    {
                        // A missing code reads as 0, so the result and isSuccess checks decide the
                        // outcome.
                        int code = DataExtensions.Obj2Int(jsonResult["code"], 0);
                        string resultStr = DataExtensions.Obj2String(jsonResult["result"], "");
                        bool isSuccess = DataExtensions.Obj2Bool(jsonResult["isSuccess"]);
                        // If any one check fails, the reply becomes an error that uses the server
                        // message, or the retry text when that message is empty.
                        if (code != 0 || resultStr != "SUCCESS" || !isSuccess)
                        {
                            errorMessage = DataExtensions.Obj2String(jsonResult["message"], "");
                            if (string.IsNullOrEmpty(errorMessage))
                            {
                                errorMessage = "请求失败，请重试";
                            }
                        }
                        else
                        {
                            errorMessage = string.Empty;
                        }
                    }
                }
                return errorMessage;
            }
            else
            {
                return "该单据已审核";
            }
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public string DeleteBill(BillModel billModel)
        {
            string errorMessage = string.Empty;
            // Follows the same status rule as ReviewBill. Unsubmitted bills are removed locally by
            // BillLocalId, submitted ones are removed on the server by code and version, and
            // reviewed ones are refused.
            if (billModel.Bill.status == 9)
            {
                errorMessage = DeleteLocalBill(billModel.BillLocalId);
            }
            else if (billModel.Bill.status == 0)
            {
                errorMessage = DeleteRemoteBill(billModel.BillCode, billModel.Version);
            }
            else
            {
                errorMessage = "已审核单据不可以删除";
            }
            return errorMessage;
        }

        #region 私有方法
        /// <summary>
        /// Fetches one page of goods that the requesting branch may order from the supplying
        /// branch. Each row builds two objects: an Item for the goods grid, which is returned, and
        /// a GoodsModelInRange, which is appended to the shared cache. A missing response, data
        /// object or rows array gives an empty list, and GetGoodsInRange treats that as the last
        /// page.
        /// </summary>
        private List<Item> DownloadYHGoodsInRangeByPage(int yhBranchId, int psBranchId, int page, int rows)
        {
            // The last argument is 1 when headquarters goods are in use and 0 otherwise.
            string result = PosApi.GetYHGoodsInRange(yhBranchId, psBranchId, page, rows, CurrUserLogin.IsUseHQGoods ? 1 : 0);
            List<Item> yhGoodsInRanges = new List<Item>();
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonResult = JsonUtil.JsonToJObject(result);
                if (jsonResult != null)
                {
                    JObject dataJson = (JObject)jsonResult["data"];
                    if (dataJson != null)
                    {
                        JArray itemsData = (JArray)dataJson["rows"];
                        if (itemsData != null)
                        {
                            if (itemsData.Count > 0)
                            {
                                foreach (JObject itemData in itemsData)
                                {
                                    Item yhGoodsInRangeModel = new Item();
                                    GoodsModelInRange goodsModel = new GoodsModelInRange();
                                    // The chained assignments write each parsed value into both
                                    // objects. The price fills the Item's sale price and shipping
                                    // price alike. Absent keys fall back to 0 or "".
                                    yhGoodsInRangeModel.id = goodsModel.goodsId = DataExtensions.Obj2Int(itemData["goodsId"], 0);
                                    yhGoodsInRangeModel.goodsname = goodsModel.goodsName = DataExtensions.Obj2String(itemData["goodsName"], "");
                                    yhGoodsInRangeModel.saleprice = yhGoodsInRangeModel.shippingprice = goodsModel.gPrice = DataExtensions.Obj2Decimal(itemData["gPrice"], 0);
                                    yhGoodsInRangeModel.catid = goodsModel.categoryId = DataExtensions.Obj2Int(itemData["categoryId"], 0);
                                    yhGoodsInRangeModel.goodsunitname = goodsModel.goodsUnitName = DataExtensions.Obj2String(itemData["goodsUnitName"], "");
                                    yhGoodsInRangeModel.goodscode = goodsModel.goodsCode = DataExtensions.Obj2String(itemData["goodsCode"], "");
                                    yhGoodsInRangeModel.barcode = goodsModel.barCode = DataExtensions.Obj2String(itemData["barCode"], "");
                                    yhGoodsInRangeModel.unitrelation = yhGoodsInRangeModel.unitrelation = goodsModel.unitRelation = DataExtensions.Obj2Decimal(itemData["unitRelation"], 0);
                                    yhGoodsInRangeModel.mnemonic = goodsModel.mnemonic = DataExtensions.Obj2String(itemData["mnemonic"], "");
                                    yhGoodsInRangeModel.goodstype = goodsModel.goodsType = DataExtensions.Obj2Int(itemData["goodsType"], 0);
                                    yhGoodsInRangeModel.imagename = DataExtensions.Obj2String(itemData["photo"], "");
                                    // Every slash is removed from the photo path, so "a/b.jpg"
                                    // becomes "ab.jpg".
                                    yhGoodsInRangeModel.imagename = yhGoodsInRangeModel.imagename.Replace("/", "");
                                    if (goodsModel.goodsType == 2)//服务项目
                                    {
                                        yhGoodsInRangeModel.catid = 0;//服务项目不准有分类（统一的分类：服务/项目作为打印归类用的自带的虚拟分类）
                                        goodsModel.categoryId = 0;//服务项目不准有分类（统一的分类：服务/项目作为打印归类用的自带的虚拟分类）
                                    }
                                    goodsModel.categoryName = DataExtensions.Obj2String(itemData["categoryName"], "");//需要先赋值再判断是否是服务项目,，不然服务项目打印时没有标签名称
                                    goodsModel.combinationType = DataExtensions.Obj2Int(itemData["combinationType"], 0);
                                    goodsModel.yhQuantity = DataExtensions.Obj2Decimal(itemData["yhQuantity"], 0);//当前商品可要货数量,客户端新加参数
                                    goodsModel.packingUnitName = DataExtensions.Obj2String(itemData["packingUnitName"], "");
                                    // Only goods with combinationType 3 get sub-goods parsed from
                                    // their "details" array, and an empty array leaves
                                    // goodsDetails unset. Sub-goods are not given a goodsType, so
                                    // the service-item category reset above does not apply to
                                    // them.
                                    if (goodsModel.combinationType == 3)
                                    {
                                        JArray detailsData = (JArray)itemData["details"];
                                        if (detailsData != null && detailsData.Count > 0)
                                        {
                                            List<GoodsModelInRange> subGoodsDetails = new List<GoodsModelInRange>();
                                            foreach (JObject detailData in detailsData)
                                            {
                                                GoodsModelInRange subGoods = new GoodsModelInRange();
                                                subGoods.mnemonic = DataExtensions.Obj2String(detailData["mnemonic"], "");
                                                subGoods.goodsId = DataExtensions.Obj2Int(detailData["goodsId"], 0);
                                                subGoods.goodsName = DataExtensions.Obj2String(detailData["goodsName"], "");
                                                subGoods.gPrice = DataExtensions.Obj2Decimal(detailData["gPrice"], 0);
                                                subGoods.categoryId = DataExtensions.Obj2Int(detailData["categoryId"], 0);
                                                subGoods.goodsUnitName = DataExtensions.Obj2String(detailData["goodsUnitName"], "");
                                                subGoods.goodsCode = DataExtensions.Obj2String(detailData["goodsCode"], "");
                                                subGoods.barCode = DataExtensions.Obj2String(detailData["barCode"], "");
                                                subGoods.categoryName = DataExtensions.Obj2String(detailData["categoryName"], "");
                                                subGoods.combinationType = DataExtensions.Obj2Int(detailData["combinationType"], 0);
                                                subGoods.yhQuantity = DataExtensions.Obj2Decimal(detailData["yhQuantity"], 0);//当前商品可要货数量,客户端新加参数
                                                subGoods.packingUnitName = DataExtensions.Obj2String(detailData["packingUnitName"], "");
                                                subGoods.unitRelation = DataExtensions.Obj2Decimal(detailData["unitRelation"], 0);
                                                subGoodsDetails.Add(subGoods);
                                            }
                                            goodsModel.goodsDetails = subGoodsDetails;
                                        }
                                    }
                                    // The cache only grows here. Nothing in this class clears it,
                                    // so repeated downloads add further entries.
                                    belbebex.wpos.Service.melnolia.Cache.CurrCache.GoodsModelInRanges.Add(goodsModel);
                                    yhGoodsInRanges.Add(yhGoodsInRangeModel);
                                }
                            }
                        }

                    }
                }
            }
            return yhGoodsInRanges;
        }

        /// <summary>
        /// Downloads one page of submitted bills for the list screen. psBranchId maps to
        /// deliverybranchid and yhBranchId maps to branchid. The server's total row count is
        /// written into requestModel.TotalRows.
        /// </summary>
        private List<BillModel> DownloadYHBills(RequestIndexModel requestModel)
        {
            List<BillModel> billModelList = new List<BillModel>();

            // The query uses the request's date range, branch, page, page size and code filter.
            string result = PosApi.GetYHBills(PosJsonPub.Obj2JsonStr(new
            {
                startDate = requestModel.startDate2Second,
                endDate = requestModel.endDate2Second,
                branchId = requestModel.branchId,
                page = requestModel.CurrPage,
                rows = requestModel.PageSize,
                orderCode = requestModel.codeLike,
                toPsStatus = 2//获取要货单已提交的单子
            }, true));
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonResult = JsonUtil.JsonToJObject(result);
                if (jsonResult != null)
                {
                    JObject dataJson = (JObject)jsonResult["data"];
                    if (dataJson != null)
                    {
                        // TotalRows is set whenever a data object exists, even when the rows array
                        // is missing.
                        requestModel.TotalRows = DataExtensions.Obj2Int(dataJson["total"], 0);
                        JArray itemsData = (JArray)dataJson["rows"];
                        if (itemsData != null)
                        {
                            foreach (JObject itemData in itemsData)
                            {
                                BillModel bm = new BillModel(StockBillType.YH);
                                bm.Bill.billtype = 10;
                                bm.BillType = StockBillType.YH;
                                bm.Bill.code = DataExtensions.Obj2String(itemData["orderCode"], "");
                                bm.Bill.deliverybranchid = DataExtensions.Obj2Int(itemData["psBranchId"], 0);
                                bm.Bill.makeempid = DataExtensions.Obj2Int(itemData["makeEmpId"], 0);
                                bm.Bill.makeempname = DataExtensions.Obj2String(itemData["makeEmpName"], "");
                                bm.Bill.auditempid = DataExtensions.Obj2Int(itemData["auditEmpId"], 0);
                                bm.Bill.auditempname = DataExtensions.Obj2String(itemData["auditEmpName"], "");
                                bm.Bill.branchid = DataExtensions.Obj2Int(itemData["yhBranchId"], 0);
                                bm.Bill.createtime = DataExtensions.Obj2DateTime(itemData["makeAt"]);
                                bm.Bill.audittime = DataExtensions.Obj2DateTime(itemData["auditAt"]);
                                bm.Bill.deliverybranchname = DataExtensions.Obj2String(itemData["psBranchName"], "");
                                bm.Bill.status = DataExtensions.Obj2Int(itemData["status"], 0);
                                bm.Bill.orderid = DataExtensions.Obj2Int(itemData["orderId"], 0);
                                // This version is the value that EditBill2Server, ReviewBill and
                                // DeleteRemoteBill later send back to the server.
                                bm.Version = DataExtensions.Obj2Int(itemData["version"], 0);
                                bm.BillCode = bm.Bill.code;
                                bm.BillRemoteId = bm.Bill.orderid;
                                billModelList.Add(bm);
                            }
                        }
                    }
                }
            }
            return billModelList;
        }

        /// <summary>
        /// Fetches the lines of one server bill by its code and branch. The server's "amount" holds
        /// the quantity and "subtotal" holds the money amount, which is why the names cross. Every
        /// line takes billid from the parent orderId in the data object, not from the line itself.
        /// </summary>
        private List<PosStockBillDetail> DownloadYHBillDetails(RequestIndexModel requestModel)
        {
            List<PosStockBillDetail> detailList = new List<PosStockBillDetail>();
            string result = PosApi.GetYHBillDetails(JsonUtil.ObjectToJson(new { orderCode = requestModel.currBillCode, branchId = requestModel.branchId }, "yyyy-MM-dd HH:mm:ss"));
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonResult = JsonUtil.JsonToJObject(result);
                if (jsonResult != null)
                {
                    JObject dataJson = (JObject)jsonResult["data"];
                    if (dataJson != null)
                    {
                        JArray detailsData = (JArray)dataJson["details"];
                        if (detailsData != null)
                        {
                            foreach (JObject detailData in detailsData)
                            {
                                PosStockBillDetail detail = new PosStockBillDetail();
                                detail.quantity = DataExtensions.Obj2Decimal(detailData["amount"], 0);//数量
                                detail.amount = DataExtensions.Obj2Decimal(detailData["subtotal"], 0);//金额
                                detail.goodsid = DataExtensions.Obj2Int(detailData["goodsId"], 0);
                                detail.goodsname = DataExtensions.Obj2String(detailData["goodsName"], "");
                                detail.price = DataExtensions.Obj2Decimal(detailData["price"], 0);
                                detail.billid = DataExtensions.Obj2Int(dataJson["orderId"], 0);
                                detail.unittype = DataExtensions.Obj2Int(detailData["unitType"], 0);
                                detail.unitname = DataExtensions.Obj2String(detailData["goodsUnitName"], "");
                                detail.unitrelation = DataExtensions.Obj2Decimal(detailData["unitRelation"], 0);
                                detail.packingunitname = DataExtensions.Obj2String(detailData["packingUnitName"], "");
                                // A packing unit name of "0" is treated as no packing unit.
                                if (detail.packingunitname == "0")
                                {
                                    detail.packingunitname = "";
                                }
                                // Unit type 2 shows the packing unit name, and any other unit type
                                // shows the base unit name. A line with packing unit "box" and
                                // base unit "piece" shows "box" only when unittype is 2.
                                detail.unitnamedisplay = detail.unittype == 2 ? detail.packingunitname : detail.unitname;
                                detail.amountdisplay = GetShowValue(StockBillType.YH, detail.amount);
                                detail.pricedisplay = GetShowValue(StockBillType.YH, detail.price);
                                detailList.Add(detail);
                            }
                        }
                    }
                }
            }

            //最后，添加合计行
            if (detailList.Count > 0)
            {
                // A total row is added only when there are lines. For lines with quantities 3 and
                // 2 and amounts 15 and 8, it shows "合计：" with quantity 5, amount 23 and a blank
                // price. An empty result has no total row, so callers must not assume the last row
                // is a total.
                PosStockBillDetail goodsRowTotal = new PosStockBillDetail();
                goodsRowTotal.goodsname = "合计：";
                goodsRowTotal.quantity = detailList.Sum(x => x.quantity);
                goodsRowTotal.amount = detailList.Sum(x => x.amount);
                goodsRowTotal.amountdisplay = GetShowValue(StockBillType.YH, goodsRowTotal.amount);
                goodsRowTotal.pricedisplay = "";
                detailList.Add(goodsRowTotal);
            }
            return detailList;
        }

        /// <summary>
        /// Creates a new bill on the server. It starts from the failure text "新增失败", which is
        /// returned unchanged when the response is empty or cannot be parsed.
        /// </summary>
        private string CreateBill2Server(BillModel submitModel, List<Object> detailList)
        {
            string errorMessage = "新增失败";
            // yhBranchId in this request carries the bill's deliverybranchid.
            string result = PosApi.SubmitYHBill(JsonUtil.ObjectToJson(new
            {
                cashierId = submitModel.Bill.makeempid,
                branchId = submitModel.Bill.branchid,
                yhBranchId = submitModel.Bill.deliverybranchid,
                orderCode = submitModel.Bill.code,
                details = detailList,
                tenantId = CurrUserLogin.PosTenantId,
                tenantCode = CurrUserLogin.PosTenantCode
            }, "yyyy-MM-dd HH:mm:ss"));
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonResult = JsonUtil.JsonToJObject(result);
                if (jsonResult != null)
                {
                    // Only isSuccess is checked here. An empty or unparsable response keeps the
                    // failure text.
                    bool isSuccess = DataExtensions.Obj2Bool(jsonResult["isSuccess"]);
                    if (!isSuccess)
                    {
                        // JObject lookups are case-sensitive, so both "Message" and "message" are
                        // read and joined. A missing key adds an empty string.
                        errorMessage = "新增失败:" + DataExtensions.Obj2String(jsonResult["Message"], "") + DataExtensions.Obj2String(jsonResult["message"], "");
                    }
                    else
                    {
                        errorMessage = string.Empty;
                    }
                }
            }
            return errorMessage;
        }

        /// <summary>
        /// Sends the edited details together with the bill's version. The default result is an
        /// empty string, so an empty or unparsable response returns no error. Only an explicit
        /// isSuccess of false produces "编辑失败:" followed by the server message.
        /// </summary>
        private string EditBill2Server(BillModel submitModel, List<Object> detailList)
        {
            string errorMessage = string.Empty;
            string result = PosApi.EditYHBill(JsonUtil.ObjectToJson(new
            {
                cashierId = submitModel.Bill.makeempid,
                branchId = submitModel.Bill.branchid,
                orderCode = submitModel.Bill.code,
                details = detailList,
                tenantId = CurrUserLogin.PosTenantId,
                tenantCode = CurrUserLogin.PosTenantCode,
                version = submitModel.Version
            }, "yyyy-MM-dd HH:mm:ss"));
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonResult = JsonUtil.JsonToJObject(result);
                if (jsonResult != null)
                {
                    bool isSuccess = DataExtensions.Obj2Bool(jsonResult["isSuccess"]);
                    if (!isSuccess)
                    {
                        errorMessage = "编辑失败:" + DataExtensions.Obj2String(jsonResult["Message"], "") + DataExtensions.Obj2String(jsonResult["message"], "");
                    }
                }
            }
            return errorMessage;
        }

        /// <summary>
        /// Removes a submitted bill on the server by code and version. Tenant, branch and cashier
        /// come from the current login, not from the bill.
        /// </summary>
        private string DeleteRemoteBill(string billCode, int billVersion)
        {
            string errorMessage = "请求失败，请重试";
            string result = PosApi.DelYHBill(JsonUtil.ObjectToJson(new
            {
                tenantId = CurrUserLogin.PosTenantId,
                branchId = CurrUserLogin.BranchId,
                orderCode = billCode,
                version = billVersion,
                cashierId = CurrUserLogin.CurrentUserRight.CashierID
            }, "yyyy-MM-dd HH:mm:ss"));
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonResult = JsonUtil.JsonToJObject(result);
                if (jsonResult != null)
                {
                    // A missing code reads as 0, so in that case the result text alone decides
                    // success.
                    int code = DataExtensions.Obj2Int(jsonResult["code"], 0);
                    string resultStr = DataExtensions.Obj2String(jsonResult["result"], "");
                    // A code-0 "SUCCESS" reply returns an empty string. Any other reply, or no
                    // reply, returns the server message or a generic retry text.
                    if (code == 0 && resultStr == "SUCCESS")
                    {
                        errorMessage = string.Empty;
                    }
                    else
                    {
                        errorMessage = DataExtensions.Obj2String(jsonResult["message"], "");
                        if (string.IsNullOrEmpty(errorMessage))
                        {
                            errorMessage = "请求失败，请重试";
                        }
                    }
                }
            }
            return errorMessage;
        }
        #endregion

        #region 打印功能
        /// <summary>
        /// 打印单据
        /// </summary>
        /// <param name="requireGoodsBillModel"></param>
        public void PrintBill(BillModel requireGoodsBillModel)
        {
            // The print type is set to the stock-bill kind before the template is built.
            PosCustomPrintAPI _customizePrintAPI = new PosCustomPrintAPI();
            _customizePrintAPI.BillType = BillType.KuCunDanJu;//库存单据
            PrintBillCustomize(requireGoodsBillModel, _customizePrintAPI);
        }

        /// <summary>
        /// Builds a receipt template as a list of elements whose orderId runs from 0 for the header
        /// rows to 9 for the audit time. It fills the goods table from the bill details and then
        /// prints. Audit rows are added only when auditempid is non-zero.
        /// </summary>
        private void PrintBillCustomize(BillModel requireGoodsBillModel, PosCustomPrintAPI _customizePrintApi)
        {
            List<CustomizeSettlementTemplate> customizeSettlementTemplates = new List<CustomizeSettlementTemplate>();

            //创建商户名称元素
            CustomizeSettlementTemplate branchNameElem = new CustomizeSettlementTemplate
            {
                text = CurrUserLogin.BranchName,
                attrs = new Attrs
                {
                    align = "center",
                    font = "WH"
                },
                orderId = 0
            };
            customizeSettlementTemplates.Add(branchNameElem);

            //创建抬头元素
            CustomizeSettlementTemplate billTitleElem = new CustomizeSettlementTemplate
            {
                text = "要货单",
                attrs = new Attrs
                {
                    align = "center",
                    lineBottom = true
                },
                value = "",
                orderId = 0
            };
            customizeSettlementTemplates.Add(billTitleElem);

            //创单据号
            CustomizeSettlementTemplate codeElem = new CustomizeSettlementTemplate
            {
                text = "单据号:",
                value = requireGoodsBillModel.BillCode,
                orderId = 1,
                attrs = new Attrs
                {
                }
            };
            customizeSettlementTemplates.Add(codeElem);

            //创建要货机构元素
            CustomizeSettlementTemplate requireGoodsBranchNameElem = new CustomizeSettlementTemplate
            {
                text = "要货机构:",
                value = CurrUserLogin.BranchName,
                orderId = 2,
                attrs = new Attrs
                {

                }
            };
            customizeSettlementTemplates.Add(requireGoodsBranchNameElem);

            //创建配送机构元素
            CustomizeSettlementTemplate sendGoodsBranchNameElem = new CustomizeSettlementTemplate
            {
                text = "配送机构:",
                value = requireGoodsBillModel.Bill.deliverybranchname,
                orderId = 3,
                attrs = new Attrs
                {

                }
            };
            customizeSettlementTemplates.Add(sendGoodsBranchNameElem);

            //创建单据状态元素
            CustomizeSettlementTemplate billStatusElem = new CustomizeSettlementTemplate
            {
                text = "状态:",
                value = GetBillStatusString(requireGoodsBillModel.Bill.status),
                orderId = 4,
                attrs = new Attrs
                {
                    lineBottom = true
                }
            };
            customizeSettlementTemplates.Add(billStatusElem);

            //创建商品容器元素
            List<PrintGoodsInfo> goodsList = new List<PrintGoodsInfo>();//打印商品数据，完全由客户端控制，与模板无关
            // The first goods entry is a header row of column captions, and the formatted detail
            // rows follow it.
            goodsList.Add(new PrintGoodsInfo() { GoodsName = "商品", GoodsPrice = "配送价", Count = "数量", Subtotal = "金额" });
            goodsList.AddRange(GetPrintGoodsDetails(requireGoodsBillModel.GoodsDetails, requireGoodsBillModel.BillType));//格式化后的商品列表数据
            // Four columns of equal proportion make up the table. The name column is set to one
            // line with an underline, and the other three are right-aligned.
            List<CustomizeSettlementTemplate> goodsItemsChild = new List<CustomizeSettlementTemplate>
            {
                new CustomizeSettlementTemplate
                {
                    name = "名称",
                    id = "dish-name",
                    attrs = new Attrs()
                    {
                        lineBottom1 = true
                    },
                    show = true,
                    proportion = 1,
                    isOneLine = true
                },
                new CustomizeSettlementTemplate
                {
                    name = "数量",
                    id = "dish-count",
                    attrs = new Attrs()
                    {
                        align = "right"
                    },
                    show = true,
                    proportion = 1
                },
                new CustomizeSettlementTemplate
                {
                    name = "单价",
                    id = "dish-univalent",
                    attrs = new Attrs()
                    {
                        align = "right"
                    },
                    show = true,
                    proportion = 1
                },
                new CustomizeSettlementTemplate
                {
                    name = "小计",
                    id = "dish-actualPrice",
                    attrs = new Attrs()
                    {
                        align = "right"
                    },
                    show = true,
                    proportion = 1
                }
            };
            CustomizeSettlementTemplate goodsItemsElem = new CustomizeSettlementTemplate
            {
                childs = goodsItemsChild,
                id = "dish-goods",
                orderId = 5,
                attrs = new Attrs
                {
                    lineBottom = true,
                    lineBottom1 = true
                }
            };
            customizeSettlementTemplates.Add(goodsItemsElem);

            //创建制单人元素
            CustomizeSettlementTemplate makeEmpNameElem = new CustomizeSettlementTemplate
            {
                text = "制单人:",
                value = requireGoodsBillModel.Bill.makeempname,
                orderId = 6,
                attrs = new Attrs
                {
                }
            };
            customizeSettlementTemplates.Add(makeEmpNameElem);

            //创建制单时间元素
            CustomizeSettlementTemplate createTimeElem = new CustomizeSettlementTemplate
            {
                text = "制单时间:",
                value = requireGoodsBillModel.Bill.createtime.ToString("yyyy-MM-dd HH:mm"),
                orderId = 7,
                attrs = new Attrs
                {

                }
            };
            customizeSettlementTemplates.Add(createTimeElem);
            // Bills without an auditor leave out both audit rows instead of printing empty values.
            if (requireGoodsBillModel.Bill.auditempid != 0)
            {
                //创建审核人元素
                CustomizeSettlementTemplate auditEmpNameElem = new CustomizeSettlementTemplate
                {
                    text = "审核人:",
                    value = requireGoodsBillModel.Bill.auditempname,
                    orderId = 8,
                    attrs = new Attrs
                    {

                    }
                };
                customizeSettlementTemplates.Add(auditEmpNameElem);

                //创建审核时间元素
                CustomizeSettlementTemplate auditTimeElem = new CustomizeSettlementTemplate
                {
                    text = "审核时间:",
                    value = requireGoodsBillModel.Bill.audittime.ToString("yyyy-MM-dd HH:mm"),
                    orderId = 9,
                    attrs = new Attrs
                    {

                    }
                };
                customizeSettlementTemplates.Add(auditTimeElem);
            }

            // The goods rows are loaded into the print API before Print is called. No print
            // schemes are passed, only the custom template list.
            _customizePrintApi.ReloadData(goodsList);
            _customizePrintApi.IsFromAutoPrint = false;
            _customizePrintApi.Print((List<BillScheme>)null, customizeSettlementTemplates, true, false);
        }
        #endregion

        //废弃接口
        public override List<PosStockBill> GetBills(int deliveryBranchId, RequestIndexModel requestModel)
        {
            // The page size here is fixed at 5 instead of requestModel.PageSize. The request sends
            // the login branch as psBranchId and the given branch as yhBranchId.
            List<PosStockBill> billModelList = new List<PosStockBill>();

            string result = PosApi.GetYHBills(PosJsonPub.Obj2JsonStr(new
            {
                branchId = CurrUserLogin.BranchId,
                yhBranchId = deliveryBranchId,
                tenantId = CurrUserLogin.PosTenantId,
                psBranchId = CurrUserLogin.BranchId,
                payType = 0,
                startDate = requestModel.startDate2Second,
                endDate = requestModel.endDate2Second,
                page = requestModel.CurrPage,
                rows = 5
            }, true));
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonResult = JsonUtil.JsonToJObject(result);
                if (jsonResult != null)
                {
                    JObject dataJson = (JObject)jsonResult["data"];
                    if (dataJson != null)
                    {
                        requestModel.TotalRows = DataExtensions.Obj2Int(dataJson["total"], 0);
                        JArray itemsData = (JArray)dataJson["rows"];
                        // Only a non-empty rows array is parsed, but TotalRows is still taken from
                        // the total field.
                        if (itemsData != null && itemsData.Count > 0)
                        {
                            foreach (JObject itemData in itemsData)
                            {
                                PosStockBill bm = new PosStockBill();
                                bm.deliverybranchid = DataExtensions.Obj2Int(itemData["yhBranchId"], 0);
                                bm.billtype = 10;
                                bm.makeempid = DataExtensions.Obj2Int(itemData["makeEmpId"], 0);
                                bm.amount = DataExtensions.Obj2Decimal(itemData["totalAmount"], 0);
                                // The order code fills code, exbillcode and yhbillcode alike. The
                                // mapping is the reverse of DownloadYHBills: yhBranchId becomes
                                // deliverybranchid and psBranchId becomes branchid. Employee names
                                // are read from the lowercase keys "makeempname" and
                                // "auditempname".
                                bm.code = bm.exbillcode = DataExtensions.Obj2String(itemData["orderCode"], "");
                                bm.quantity = DataExtensions.Obj2Decimal(itemData["quantity"], 0);
                                bm.auditempid = DataExtensions.Obj2Int(itemData["auditEmpId"], 0);
                                bm.orderid = DataExtensions.Obj2Int(itemData["orderId"], 0);
                                bm.createtime = DataExtensions.Obj2DateTime(itemData["makeAt"]);
                                bm.deliverybranchname = DataExtensions.Obj2String(itemData["yhBranchName"], "");
                                bm.auditempid = DataExtensions.Obj2Int(itemData["auditEmpId"], 0);
                                bm.branchid = DataExtensions.Obj2Int(itemData["psBranchId"], 0);
                                bm.yhbillcode = DataExtensions.Obj2String(itemData["orderCode"], "");
                                bm.auditempname = DataExtensions.Obj2String(itemData["auditempname"], "");
                                bm.makeempname = DataExtensions.Obj2String(itemData["makeempname"], "");
                                bm.status = DataExtensions.Obj2Int(itemData["status"], 0);
                                billModelList.Add(bm);
                            }
                        }

                    }
                }
            }
            return billModelList;
        }
    }
}
