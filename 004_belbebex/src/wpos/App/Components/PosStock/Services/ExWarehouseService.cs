/*
 * Handles delivery out-of-warehouse bills for the POS. It lists them from the server, loads their
 * details from the local store or the server, pages through the goods a requesting branch may
 * receive, and creates, edits, reviews, deletes and prints bills. Every server call sends a
 * JSON-serialized anonymous object built from CurrUserLogin and the BillModel, and reads the reply
 * string as a JObject through the Obj2* conversions. The bill status chooses the path: 9 is a bill
 * held only locally, 0 is submitted and awaiting review, and any other value is treated as
 * reviewed. Before a bill is created, its rows become TempDetail objects and pass a stock check
 * that can ask the user to confirm; once the server accepts the bill, the local copy is deleted.
 * Downloaded goods are also appended to CurrCache.GoodsModelInRanges.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.@extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.Service.melnolia.Cache;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.Components.PosStock.Services
{
    /// <summary>
    /// The private constructor means callers obtain the object only through Instance. Every public
    /// operation reports failure as a non-empty message string, and success as an empty one.
    /// </summary>
    public class ExWarehouseService : BaseStockService, IBaseService
    {
        /// <summary>
        /// Written to only by VerifyStockQuantityGlobal, which logs the start of a stock query and
        /// any reply it cannot accept.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(ExWarehouseService));
        /// <summary>
        /// Created on the first read of Instance, then reused for the rest of the process.
        /// </summary>
        private static ExWarehouseService _instance = null;
        private ExWarehouseService() { }

        /// <summary>
        /// 单例实例
        /// </summary>
        public static ExWarehouseService Instance
        {
            get
            {
                // The first read creates the object, and every later read returns that same
                // object, so state such as BtnClickAction persists between callers.
                if (_instance == null)
                {
                    _instance = new ExWarehouseService();
                }
                return _instance;
            }
        }
        /// <summary>
        /// 可以修改父类按钮点击方法
        /// </summary>
        public Action<GoodsBtn> BtnClickAction { get; set; }
        /// <summary>
        /// 新增修改单据里的商品按钮点击方法
        /// </summary>
        /// <param name="btn"></param>
        public void BtnGoods_Click(object btn, EventArgs e)
        {
            // With no action assigned, a click does nothing. The sender is cast with as, so a
            // sender that is not a GoodsBtn reaches the action as null.
            if (BtnClickAction != null)
            {
                BtnClickAction(btn as GoodsBtn);
            }
        }
        /// <summary>
        /// 审核单据
        /// </summary>
        /// <returns></returns>
        public string ReviewBill(BillModel billModel)
        {
            // Starts empty, so a status-0 bill whose reply passes every check returns an empty
            // string, which callers read as success.
            string failedMessage = string.Empty;
            // A status-9 bill exists only locally, so it is rejected before any request is sent.
            if (billModel.Bill.status == 9)
            {
                return "该单据未提交，请提交后再审核";
            }
            // Only status 0 reaches the server; any other value falls through to the
            // already-reviewed message.
            if (billModel.Bill.status == 0)
            {
                #region 网络审核单据
                // The request names the bill by code and sends the Version held on the model. For
                // server bills, DownloadExInStorageBillDetails sets that Version when the detail
                // reply has type 2.
                string resultStr = PosApi.ReviewDeliverBill(JsonUtil.ObjectToJson(new
                {
                    tenantId = CurrUserLogin.PosTenantId,
                    branchId = CurrUserLogin.BranchId,
                    cashierId = CurrUserLogin.CurrentUserRight.CashierID,
                    deliverGoodsCode = billModel.Bill.code,
                    version = billModel.Version
                }));

                // Review succeeds only when code is 0, result is "SUCCESS" and isSuccess is true.
                // An empty or unparsable reply keeps the generic retry text as the error.
                failedMessage = "请求失败，请重试";
                if (!string.IsNullOrEmpty(resultStr))
                {
                    JObject o = JsonUtil.JsonToJObject(resultStr);
                    if (o != null)
                    {
                        // A parsed reply clears the default text before the checks, so only the
                        // field tests below decide failure.
                        failedMessage = string.Empty;
                        var code = o["code"].Obj2Int();
                        var result = o["result"].Obj2String();
                        bool isSuccess = o["isSuccess"].Obj2Bool();
                        if (code != 0 || result != "SUCCESS" || !isSuccess)
                        {
                            // The server's own message is preferred, and a blank one falls back to
                            // the retry text.
                            failedMessage = o["message"].Obj2String();
                            if (string.IsNullOrEmpty(failedMessage))
                            {
                                failedMessage = "请求失败，请重试";
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // For example, status 1 returns this message without contacting the server.
                return "该单据已审核";
            }
            // Empty means the server accepted the review.
            return failedMessage;
        }

        /// <summary>
        /// 获取配送出库单据
        /// </summary>
        /// <param name="deliveryBranchId"></param>
        /// <returns></returns>
        public override List<PosStockBill> GetBills(int deliveryBranchId, RequestIndexModel requestModel)
        {
            // Returns the bill list for one page. requestModel.TotalRows receives the server's
            // total as a side effect, for paging.
            var list = new List<PosStockBill>();
            // branchId is the delivering branch passed in, and requestBranchId is the logged-in
            // branch. type, searchType and queryType are fixed. The date range and the page come
            // from requestModel.
            string resultStr = PosApi.GetExBills(JsonUtil.ObjectToJson(new
            {
                branchId = deliveryBranchId,
                tenantId = CurrUserLogin.PosTenantId,
                requestBranchId = CurrUserLogin.BranchId,
                type = 1,
                searchType = 0,//单据类型：配送
                queryType = 2,//用于显示列表中状态列的取值(1,已审核，0:已提交,2:提交中)
                startDate = requestModel.startDate2Minute,
                endDate = requestModel.endDate2Minute,
                pageIndex = requestModel.CurrPage,
                pageSize = requestModel.PageSize,
            }));
            if (!string.IsNullOrEmpty(resultStr))
            {
                var decl = JsonUtil.JsonToJObject(resultStr);
                if (decl != null)
                {
                    var dataToken = decl["data"];
                    var data = dataToken as JObject;
                    if (data != null)
                    {
                        // Written whenever a data object is present, even if it has no rows.
                        // TotalRows keeps its old value when the reply is empty or has no data
                        // object.
                        requestModel.TotalRows = data["total"].Obj2Int();
                        var declResult = data["rows"] as JArray;
                        if (declResult != null && declResult.Count > 0)
                        {
                            // Each row is cast to JObject by the foreach.
                            foreach (JObject item in declResult)
                            {
                                var bill = new PosStockBill();
                                bill.deliverybranchid = item["branchId"].Obj2Int();
                                // Every bill built from this list gets bill type 9, whatever the
                                // server row holds.
                                bill.billtype = 9;
                                bill.makeempid = item["makeBy"].Obj2Int();
                                bill.amount = item["amount"].Obj2Decimal();
                                // The server code fills both code and exbillcode, so later edits
                                // and prints can use either field.
                                bill.code = bill.exbillcode = item["code"].Obj2String();
                                bill.quantity = item["quantity"].Obj2Decimal();
                                bill.auditempid = item["auditBy"].Obj2Int();
                                bill.orderid = item["orderId"].Obj2Int();
                                bill.createtime = item["makeAt"].Obj2DateTime();
                                bill.deliverybranchname = item["branchName"].Obj2String();
                                bill.auditempid = item["auditBy"].Obj2Int();
                                // The mapping crosses over: the row's branchId goes to
                                // deliverybranchid, and targetBranchId goes to branchid.
                                bill.branchid = item["targetBranchId"].Obj2Int();
                                // requireGoodsCode is kept as yhbillcode on the list row.
                                // DownloadExInStorageBillDetails instead puts it into exbillcode.
                                bill.yhbillcode = item["requireGoodsCode"].Obj2String();
                                bill.auditempname = item["auditName"].Obj2String();
                                bill.makeempname = item["makeName"].Obj2String();
                                bill.status = item["status"].Obj2Int(); //0:待审核 1：已审核       

                                list.Add(bill);
                            }
                        }
                    }
                }
            }
            // Empty when the reply is empty, unparsable, has no data object or has no rows.
            return list;
        }


        #region 下载商品
        /// <summary>
        /// Fetches one page of goods and maps each row twice. The Item is returned to the caller,
        /// and the GoodsModelInRange is appended to the shared cache.
        /// </summary>
        private List<Item> DownloadExWarehouseGoodsInRangeByPage(int yhBranchId, int psBranchId, int page, int rows)
        {
            // The bill's branch is passed as yhBranchId and the logged-in branch as psBranchId.
            // The last argument is 1 when IsUseHQGoods equals true, otherwise 0.
            string resultStr = PosApi.GetYHGoodsInRange(yhBranchId, psBranchId, page, rows, CurrUserLogin.IsUseHQGoods == true ? 1 : 0);
            var goodsList = new List<Item>();
            if (!string.IsNullOrEmpty(resultStr))
            {
                var decl = JsonUtil.JsonToJObject(resultStr);
                if (decl != null)
                {
                    var dataToken = decl["data"];
                    var data = dataToken as JObject;
                    if (data != null)
                    {
                        var declResult = data["rows"] as JArray;
                        if (declResult != null && declResult.Count > 0)
                        {

                            foreach (JObject item in declResult)
                            {
                                // The chained assignments below give the Item and the cached model
                                // the same values for every shared field.
                                Item goodModel = new Item();
                                var goodsInRange = new GoodsModelInRange();
                                goodModel.id = goodsInRange.goodsId = item["goodsId"].Obj2Int();
                                goodModel.goodsname = goodsInRange.goodsName = item["goodsName"].Obj2String();
                                // One server price fills four fields. For example, gPrice 3.5
                                // gives purchase, sale and shipping price 3.5, and the cached
                                // gPrice is also 3.5.
                                goodModel.purchaseprice = goodModel.saleprice = goodModel.shippingprice = goodsInRange.gPrice = item["gPrice"].Obj2Decimal();
                                goodModel.catid = goodsInRange.categoryId = item["categoryId"].Obj2Int();
                                goodModel.goodsunitname = goodsInRange.goodsUnitName = item["goodsUnitName"].Obj2String();
                                goodModel.goodscode = goodsInRange.goodsCode = item["goodsCode"].Obj2String();
                                goodModel.barcode = goodsInRange.barCode = item["barCode"].Obj2String();
                                goodModel.unitrelation = goodsInRange.unitRelation = item["unitRelation"].Obj2Decimal();
                                goodModel.mnemonic = goodsInRange.mnemonic = item["mnemonic"].Obj2String();
                                goodModel.goodstype = goodsInRange.goodsType = item["goodsType"].Obj2Int();
                                // Ingredient-type goods are moved to category 0 in both objects,
                                // after the server category was copied.
                                if (goodsInRange.goodsType == (int)CombinationStatus.IngredientType)
                                {
                                    goodModel.catid = 0;
                                    goodsInRange.categoryId = 0;
                                }
                                goodModel.imagename = item["photo"].Obj2String(); //图片   
                                // All slashes are removed from the photo value, so "a/b.jpg"
                                // becomes "ab.jpg".
                                goodModel.imagename = goodModel.imagename.Replace("/", "");

                                goodsInRange.categoryName = item["categoryName"].Obj2String();//分类名称
                                goodsInRange.combinationType = item["combinationType"].Obj2Int();//是否是组合商品
                                goodsInRange.yhQuantity = item["yhQuantity"].Obj2Decimal();
                                goodsInRange.packingUnitName = item["packingUnitName"].Obj2String();
                                // Only combination goods read their details array. Each detail
                                // records its own combinationType, but no deeper details are read.
                                if (goodsInRange.combinationType == (int)CombinationStatus.CombinationType)
                                {
                                    var details = item["details"] as JArray;
                                    if (details != null && details.Count > 0)
                                    {
                                        var list = new List<GoodsModelInRange>();
                                        foreach (JObject detailItem in details)
                                        {
                                            var detailModel = new GoodsModelInRange();
                                            detailModel.mnemonic = detailItem["mnemonic"].Obj2String();
                                            detailModel.goodsId = detailItem["goodsId"].Obj2Int();
                                            detailModel.goodsName = detailItem["goodsName"].Obj2String();
                                            detailModel.gPrice = detailItem["gPrice"].Obj2Decimal();
                                            detailModel.categoryId = detailItem["categoryId"].Obj2Int();
                                            detailModel.goodsUnitName = detailItem["goodsUnitName"].Obj2String();
                                            detailModel.goodsCode = detailItem["goodsCode"].Obj2String();
                                            detailModel.barCode = detailItem["barCode"].Obj2String();
                                            detailModel.categoryName = detailItem["categoryName"].Obj2String();
                                            detailModel.combinationType = detailItem["combinationType"].Obj2Int();
                                            detailModel.yhQuantity = detailItem["yhQuantity"].Obj2Decimal();
                                            detailModel.packingUnitName = detailItem["packingUnitName"].Obj2String();
                                            detailModel.unitRelation = detailItem["unitRelation"].Obj2Decimal();
                                            list.Add(detailModel);
                                        }
                                        goodsInRange.goodsDetails = list;
                                    }
                                }
                                // The cache is only appended to here, so it collects rows from
                                // every page of every download.
                                CurrCache.GoodsModelInRanges.Add(goodsInRange);
                                goodsList.Add(goodModel);

                            }
                        }
                    }
                }
            }
            // An empty list tells GetGoodsInRange that there are no more pages.
            return goodsList;
        }

        /// <summary>
        /// 获取分页的配送商品
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public List<Item> GetGoodsInRange(BillModel billModel)
        {
            // Gathers every page of goods the bill's branch may receive from the logged-in branch,
            // and returns them in server order.
            var allList = new List<Item>();
            // Pages hold 2000 rows each, starting at page 1.
            int page = 1; int rows = 2000;

            var tempList = DownloadExWarehouseGoodsInRangeByPage(billModel.Bill.branchid, CurrUserLogin.BranchId, page, rows);
            while (tempList.Count > 0)
            {
                allList.AddRange(tempList);
                // A full page may have more goods after it, so the next page is requested; a
                // shorter page is the last. For example, 4500 goods arrive as pages of 2000, 2000
                // and 500, and the loop stops after adding the 500. With exactly 4000, a third
                // request returns none and the while condition ends the loop.
                if (tempList.Count == rows)
                {
                    tempList = DownloadExWarehouseGoodsInRangeByPage(billModel.Bill.branchid, CurrUserLogin.BranchId, ++page, rows);

                }
                else
                {
                    break;
                }
            }

            return allList;
        }
        #endregion
        /// <summary>
        /// 单据列表
        /// </summary>
        /// <param name="requestModel"></param>
        /// <returns></returns>
        public List<BillModel> GetBills(RequestIndexModel requestModel)
        {
            // Delegates to GetStockBills, unlike the override above, which queries the server.
            return GetStockBills(requestModel);
        }
        /// <summary>
        /// 单据明细列表
        /// </summary>
        /// <param name="requestModel"></param>
        /// <returns></returns>
        public List<PosStockBillDetail> GetBillDetails(RequestIndexModel requestModel, BillModel currBillModel = null)
        {
            // A non-zero localId means the bill exists in the local store. Zero means it exists
            // only on the server.
            if (requestModel.localId != 0)
            {
                // The stock bill type is passed so that local lookups use the delivery-out rows,
                // along with the flag that asks for a total row.
                return GetLocalBillDetails(requestModel.localId, belbebex.wpos.App.Components.PosStock.Model.StockBillType.Deliver_Ex_Warehouse, requestModel.IsAddTotalItem);
            }
            else
            {
                //从服务器下载单据明细
                return DownloadExInStorageBillDetails(requestModel, currBillModel);
            }
        }
        #region 网络的单据
        /// <summary>
        /// Reads the server bill details into display rows. When currBillModel is given and the
        /// reply header has type 2, it also copies header fields into currBillModel.
        /// </summary>
        private List<PosStockBillDetail> DownloadExInStorageBillDetails(RequestIndexModel requestModel, BillModel currBillModel = null)
        {
            List<PosStockBillDetail> list = new List<PosStockBillDetail>();
            string resultStr = string.Empty;


            #region 通用的
            // The bill is identified by requestModel.branchId, requestModel.currBillCode and
            // requestModel.remoteId as orderId.
            resultStr = PosApi.GetExInStorageBillDetails(JsonUtil.ObjectToJson(new
            {
                tenantId = CurrUserLogin.PosTenantId,
                branchId = requestModel.branchId,
                deliverGoodsCode = requestModel.currBillCode,
                orderId = requestModel.remoteId
            }));

            #endregion

            if (!string.IsNullOrEmpty(resultStr))
            {
                var decl = JsonUtil.JsonToJObject(resultStr);
                if (decl != null)
                {
                    var dataToken = decl["data"];
                    var data = dataToken as JObject;
                    if (data != null)
                    {
                        // An empty details array adds no rows but still lets the header block
                        // below run.
                        var declResult = data["details"] as JArray;
                        if (declResult != null)
                        {

                            foreach (JObject item in declResult)
                            {
                                var detail = new PosStockBillDetail();
                                detail.amount = item["amount"].Obj2Decimal();
                                detail.quantity = item["quantity"].Obj2Decimal();
                                detail.packingunitname = item["packingUnitName"].Obj2String();
                                detail.unitrelation = item["unitRelation"].Obj2Decimal();
                                detail.goodsid = item["goodsId"].Obj2Int();
                                detail.unittype = item["unitType"].Obj2Int();
                                detail.unitname = item["goodsUnitName"].Obj2String();
                                // Pack-unit rows show the packing unit name, and all other rows
                                // show the base unit name.
                                detail.unitnamedisplay = detail.unittype == (int)UnitTypeEnum.PackUnit ? detail.packingunitname : detail.unitname;
                                detail.goodsname = item["goodsName"].Obj2String(); ;
                                // The unit price is read from distributionPrice, the same field
                                // SubmitBillInfo sends back.
                                detail.price = item["distributionPrice"].Obj2Decimal();
                                detail.barcode = item["barCode"].Obj2String();
                                detail.goodscode = item["goodsCode"].Obj2String();
                                // billid comes from the reply's orderId, so every row carries the
                                // same value.
                                detail.billid = data["orderId"].Obj2Int();
                                // Both display strings are formatted by GetShowValue for the
                                // delivery-out type.
                                detail.pricedisplay = this.GetShowValue(StockBillType.Deliver_Ex_Warehouse, detail.price);
                                detail.amountdisplay = this.GetShowValue(StockBillType.Deliver_Ex_Warehouse, detail.amount);
                                list.Add(detail);
                            }
                        }
                    }
                    // Only a type-2 header updates the open bill. It copies Version, the target
                    // branch into the delivery-branch fields, requireGoodsCode into exbillcode,
                    // and isUpdatePrice. EditBill2Server and ReviewBill later send these values.
                    if (data != null && data["type"].Obj2Int() == 2 && currBillModel != null)
                    {
                        currBillModel.Version = data["version"].Obj2Int();
                        currBillModel.Bill.deliverybranchid = data["targetBranchId"].Obj2Int();
                        currBillModel.Bill.deliverybranchname = data["targetBranchName"].Obj2String();
                        currBillModel.Bill.exbillcode = data["requireGoodsCode"].Obj2String();
                        currBillModel.Bill.isupdateprice = data["isUpdatePrice"].Obj2Bool();
                    }
                }
            }
            // The total row is added only for a non-empty list when IsAddTotalItem is set. For
            // example, rows with quantities 3 and 5 and amounts 30 and 25 give a total of 8 and
            // 55. Its goodsid stays 0 and its price display is blank, so code that sums the
            // returned list must skip this last row.
            if (list.Count > 0 && requestModel.IsAddTotalItem)
            {
                var total = new PosStockBillDetail();
                total.goodsname = "合计：";
                total.quantity = list.Sum(x => x.quantity);
                total.amount = list.Sum(x => x.amount);
                total.pricedisplay = "";
                total.amountdisplay = this.GetShowValue(StockBillType.Deliver_Ex_Warehouse, total.amount);
                list.Add(total);
            }
            return list;
        }
        #endregion

        /// <summary>
        /// 提交单据信息
        /// 如果单据未上传服务器(BillRemoteId=0)，新增单据并删除本地单据
        /// 否则编辑服务器上的单据
        /// </summary>
        /// <param name="submitModel"></param>
        public string SubmitBillInfo(BillModel submitModel, System.Windows.Forms.Form ownerForm)
        {
            // Empty when both the server step and any local cleanup succeed.
            string failedMessage = string.Empty;
            // Each GoodsDetails row becomes a TempDetail whose amount is recalculated as price
            // times quantity, so price 2.5 and quantity 4 give 10, whatever the row's stored
            // amount is. The list is typed as object, and VerifyStockQuantityGlobal casts its
            // items back to TempDetail.
            List<object> detailList = (from row in submitModel.GoodsDetails

                                       select new TempDetail()
                                       {
                                           distributionPrice = row.price,
                                           unitType = row.unittype,
                                           unitRelation = row.unitrelation,
                                           goodsId = row.goodsid,
                                           quantity = row.quantity,
                                           goodsCode = row.goodscode,
                                           goodsName = row.goodsname,
                                           barCode = row.barcode,
                                           unitName = row.unitname,
                                           amount = row.price * row.quantity,
                                           memo = ""
                                       }).ToList<object>();
            // BillRemoteId 0 means the server has never seen the bill, so it is created. Otherwise
            // the existing server bill is edited.
            if (submitModel.BillRemoteId == 0)
            {
                failedMessage = CreateBill2Server(submitModel, detailList, ownerForm, 2);
                // The local copy is removed only after the server accepted the bill. The delete's
                // own message then becomes the result, so a failed local delete is reported even
                // though the server already holds the bill.
                if (failedMessage == "")
                {
                    //提交成功，删除本地的单据数据
                    failedMessage = DeleteLocalBill(submitModel.Bill.localid);
                }
            }
            else
            {
                // Editing leaves the local store untouched.
                failedMessage = EditBill2Server(submitModel, detailList, 2);
            }
            return failedMessage;
        }


        /// <summary>
        /// Runs the stock check, then posts a new bill with version 0. Returns an empty string only
        /// when the reply parses with isSuccess true.
        /// </summary>
        private string CreateBill2Server(BillModel submitModel, List<object> detailList, System.Windows.Forms.Form ownerForm, int type = 2)
        {
            string failedMessage;
            // Both a stock shortage and a failed stock query show the same confirm dialog with
            // that message. OK continues to the server, and any other answer returns the
            // cancellation text without sending anything.
            if (!this.VerifyStockQuantityGlobal(detailList, out failedMessage))
            {
                FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                frmNewConfirmDialog.SetInit(failedMessage, "温馨提示", "确定", "取消", true);
                if (frmNewConfirmDialog.ShowDialog(ownerForm) != System.Windows.Forms.DialogResult.OK)
                {
                    return "用户取消操作";
                }
            }
            // Kept as the result for an empty or unparsable reply.
            string message = "新增失败:请求失败，请重试";
            string resultStr = string.Empty;

            #region 通用的
            // A new bill always goes out with version 0 and an empty tenantCode. The cashier is
            // the bill's maker, not the logged-in user.
            resultStr = PosApi.SubmitDeliverBill(JsonUtil.ObjectToJson(new
            {
                cashier = submitModel.Bill.makeempid,
                tenantId = CurrUserLogin.PosTenantId,
                tenantCode = string.Empty,
                branchId = submitModel.Bill.branchid,
                targetBranchId = submitModel.Bill.deliverybranchid,
                deliverGoodsCode = submitModel.Bill.code,
                type = type,
                version = 0,
                requireGoodsCode = submitModel.Bill.exbillcode,
                details = detailList
            }));

            #endregion

            // An empty reply, or one that does not parse, keeps the generic failure message. Only
            // an explicit isSuccess of true clears the message and counts as success.
            if (!string.IsNullOrEmpty(resultStr))
            {
                var decl = JsonUtil.JsonToJObject(resultStr);
                if (decl != null)
                {
                    var isSuccess = decl["isSuccess"].Obj2Bool();
                    if (!isSuccess)
                    {
                        // Both the capitalized and the lowercase message keys are appended,
                        // because JObject key lookup is case-sensitive and either one may carry
                        // the text.
                        message = "新增失败:" + decl["Message"].Obj2String() + decl["message"].Obj2String();
                    }
                    else
                    {
                        message = string.Empty;
                    }
                }
            }
            return message;
        }

        /// <summary>
        /// 编辑单据
        /// </summary>
        /// <param name="submitModel"></param>
        /// <param name="detailList"></param>
        /// <returns></returns>
        private string EditBill2Server(BillModel submitModel, List<object> detailList, int type = 2)
        {
            // Starts empty, so unlike creation, an empty or unparsable reply counts as success.
            string message = string.Empty;
            string resultStr = string.Empty;

            #region 通用的
            // Sends the Version and isupdateprice loaded into the model, with the bool written as
            // 1 or 0. The bill's own branch is sent as both branchId and requestBranchId.
            resultStr = PosApi.EditDeliverBill(JsonUtil.ObjectToJson(new
            {
                tenantId = CurrUserLogin.PosTenantId,
                branchId = submitModel.Bill.branchid,
                targetBranchId = submitModel.Bill.deliverybranchid,
                cashier = submitModel.Bill.makeempid,
                deliverGoodsCode = submitModel.Bill.code,
                requireGoodsCode = submitModel.Bill.exbillcode,
                goodsName = "",
                type = type,
                isUpdatePrice = submitModel.Bill.isupdateprice ? 1 : 0,
                details = detailList,
                version = submitModel.Version,
                requestBranchId = submitModel.Bill.branchid,
                orgCode = CurrUserLogin.PosTenantCode
            }));

            #endregion

            if (!string.IsNullOrEmpty(resultStr))
            {
                var decl = JsonUtil.JsonToJObject(resultStr);
                if (decl != null)
                {
                    var isSuccess = decl["isSuccess"].Obj2Bool();
                    if (!isSuccess)
                    {
                        // Only an explicit failure sets a message; it joins both message key
                        // spellings after the edit-failed prefix.
                        message = "编辑失败:" + decl["Message"].Obj2String() + decl["message"].Obj2String();
                    }
                }
            }
            return message;
        }

        /// <summary>
        /// 删除配送出库单据
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public string DeleteBill(BillModel billModel)
        {
            // Status picks the store to delete from: 9 deletes the local bill by BillLocalId, and
            // 0 deletes the server bill by BillCode and Version. Any other status is refused
            // without a request.
            string failedMessage = string.Empty;
            if (billModel.Bill.status == 9)
            {
                failedMessage = DeleteLocalBill(billModel.BillLocalId);
            }
            else if (billModel.Bill.status == 0)
            {
                failedMessage = DeleteRemoteDeliverBill(billModel.BillCode, billModel.Version);
            }
            else
            {
                failedMessage = "已审核单据不可以删除";
            }
            return failedMessage;
        }

        /// <summary>
        /// Public, so a server bill can be deleted by code and version without a BillModel. Unlike
        /// ReviewBill, it does not test isSuccess.
        /// </summary>
        public string DeleteRemoteDeliverBill(string billCode, int billVersion)
        {

            string failedMessage = string.Empty;
            // The logged-in branch and cashier are sent, not the bill's own branch and maker.
            string svrResult = PosApi.DelDeliverBill(JsonUtil.ObjectToJson(new
            {
                tenantId = CurrUserLogin.PosTenantId,
                branchId = CurrUserLogin.BranchId,
                deliverGoodsCode = billCode,
                version = billVersion,
                cashier = CurrUserLogin.CurrentUserRight.CashierID
            }));
            if (!string.IsNullOrEmpty(svrResult))
            {
                JObject o = JsonUtil.JsonToJObject(svrResult);
                if (o != null)
                {
                    var code = o["code"].Obj2Int();
                    var result = o["result"].Obj2String();
                    // A reply with a non-zero code or a result other than "SUCCESS" returns the
                    // server message, or a generic retry text when that is blank. Any other reply,
                    // or none, yields an empty string.
                    if (code != 0 || result != "SUCCESS")
                    {
                        failedMessage = o["message"].Obj2String();
                        if (string.IsNullOrEmpty(failedMessage))
                        {
                            failedMessage = "请求失败，请重试";
                        }
                    }
                }
            }
            // Also empty when the reply is empty or does not parse.
            return failedMessage;

        }

        /// <summary>
        /// Sets the print API's bill type before building the template, so the custom printer uses
        /// the stock-bill layout.
        /// </summary>
        public void PrintBill(BillModel requireGoodsBillModel)
        {
            PosCustomPrintAPI customizePrintApi = new PosCustomPrintAPI();
            customizePrintApi.BillType = belbebex.pos.constant.BillType.KuCunDanJu;
            PrintBillCustomize(requireGoodsBillModel, customizePrintApi);
        }
        #region 自定义打印单据
        /// <summary>
        /// Builds an ordered list of print templates, with orderId rising from 0 to 9: the header,
        /// the goods table, then the maker and audit lines. It then loads the goods rows and prints
        /// once.
        /// </summary>
        private void PrintBillCustomize(BillModel billModel, PosCustomPrintAPI customizePrintApi)
        {
            #region 小票头部
            List<CustomizeSettlementTemplate> jsonDataHeadList = new List<CustomizeSettlementTemplate>();

            #region 门店名称
            // The store name comes from the logged-in user, centered in the WH font.
            CustomizeSettlementTemplate branch = new CustomizeSettlementTemplate()
            {
                text = CurrUserLogin.BranchName,
                attrs = new Attrs()
                {
                    align = "center",
                    font = "WH"
                },
                orderId = 0,
                show = true
            };
            jsonDataHeadList.Add(branch);
            #endregion
            #region 单据标题
            CustomizeSettlementTemplate deliverTitle = new CustomizeSettlementTemplate()
            {
                text = "配送出库单",
                attrs = new Attrs()
                {
                    align = "center",
                    lineBottom = true
                },
                value = "",
                orderId = 0,
                show = true
            };
            jsonDataHeadList.Add(deliverTitle);
            #endregion

            #region 单号
            CustomizeSettlementTemplate billCodeText = new CustomizeSettlementTemplate()
            {
                text = "单据号:",
                value = billModel.BillCode,
                orderId = 1,
                attrs = new Attrs()
                {

                },
                show = true//显示
            };

            jsonDataHeadList.Add(billCodeText);
            #endregion

            #region 要货单号
            // Falls back to the bill's own code only when exbillcode is null. An empty string
            // prints as empty.
            CustomizeSettlementTemplate exBillCodeText = new CustomizeSettlementTemplate()
            {
                text = "要货单号:",
                value = billModel.Bill.exbillcode ?? billModel.BillCode,
                orderId = 2,
                attrs = new Attrs()
                {

                },
                show = true//显示
            };

            jsonDataHeadList.Add(exBillCodeText);
            #endregion

            #region 要货机构
            CustomizeSettlementTemplate branchNameInfo = new CustomizeSettlementTemplate()
            {
                text = "要货机构:",
                value = billModel.Bill.deliverybranchname,
                orderId = 3,
                attrs = new Attrs()
                {

                },
                show = true//显示
            };
            jsonDataHeadList.Add(branchNameInfo);
            #endregion
            #region 单据状态
            // The status value is turned into text by GetBillStatusString. A bottom line closes
            // the header block.
            CustomizeSettlementTemplate billStatusText = new CustomizeSettlementTemplate()
            {
                text = "状态:",
                value = GetBillStatusString(billModel.Bill.status),
                orderId = 4,
                attrs = new Attrs()
                {
                    lineBottom = true
                },
                show = true//显示
            };

            jsonDataHeadList.Add(billStatusText);

            #endregion




            #endregion 小票头部
            #region 商品编辑
            // The first row holds the column captions; the detail rows built from GoodsDetails for
            // this BillType follow it.
            List<PrintGoodsInfo> printGoodList = new List<PrintGoodsInfo>();
            printGoodList.Add(new PrintGoodsInfo() { GoodsName = "商品", GoodsPrice = "配送价", Count = "数量", Subtotal = "金额" });//添加头部
            printGoodList.AddRange(GetPrintGoodsDetails(billModel.GoodsDetails, billModel.BillType));//添加明细
            List<CustomizeSettlementTemplate> resultChilds = new List<CustomizeSettlementTemplate>();
            // The goods table has four columns of equal proportion. The name column is set to
            // print on a line of its own.
            resultChilds.Add(new CustomizeSettlementTemplate()
            {
                name = "名称",
                id = "dish-name",
                attrs = new Attrs
                {
                    lineBottom1 = true
                },
                show = true,
                proportion = 1,
                isOneLine = true
            });
            resultChilds.Add(new CustomizeSettlementTemplate()
            {
                name = "数量",
                id = "dish-count",
                attrs = new Attrs
                {
                    align = "right"
                },
                show = true,
                proportion = 1
            });
            resultChilds.Add(new CustomizeSettlementTemplate()
            {
                name = "单价",
                id = "dish-univalent",
                attrs = new Attrs
                {
                    align = "right"
                },
                show = true,
                proportion = 1
            });
            resultChilds.Add(new CustomizeSettlementTemplate()
            {
                name = "小计",
                id = "dish-actualPrice",
                attrs = new Attrs
                {
                    align = "right"
                },
                show = true,
                proportion = 1
            });

            // Placed at orderId 5, between the header fields and the maker lines, and holds the
            // four columns above.
            CustomizeSettlementTemplate printGoodInfo = new CustomizeSettlementTemplate()
            {
                childs = resultChilds,
                id = "dish-goods",
                orderId = 5,
                attrs = new Attrs
                {
                    lineBottom = true,
                    lineBottom1 = true,
                },
                show = true
            };
            jsonDataHeadList.Add(printGoodInfo);
            #endregion
            #region 制单及审核信息
            CustomizeSettlementTemplate tableHeadInfo = new CustomizeSettlementTemplate()
            {
                text = "制单人:",
                value = billModel.Bill.makeempname,
                orderId = 6,
                attrs = new Attrs()
                {

                }
            };
            jsonDataHeadList.Add(tableHeadInfo);
            CustomizeSettlementTemplate makeDate = new CustomizeSettlementTemplate()
            {
                text = "制单时间:",
                value = billModel.Bill.createtime.ToString("yyyy-MM-dd HH:mm"),
                orderId = 7,
                attrs = new Attrs()
                {

                }
            };
            jsonDataHeadList.Add(makeDate);
            // Audit name and time are printed only when an auditor id is set, which happens once a
            // bill has been reviewed on the server.
            if (billModel.Bill.auditempid != 0)
            {
                CustomizeSettlementTemplate auditPerson = new CustomizeSettlementTemplate()
                {
                    text = "审核人:",
                    value = billModel.Bill.auditempname,
                    orderId = 8,
                    attrs = new Attrs()
                    {

                    }
                };
                jsonDataHeadList.Add(auditPerson);
                CustomizeSettlementTemplate auditDate = new CustomizeSettlementTemplate()
                {
                    text = "审核时间:",
                    value = billModel.Bill.audittime.ToString("yyyy-MM-dd HH:mm"),
                    orderId = 9,
                    attrs = new Attrs()
                    {

                    }
                };
                jsonDataHeadList.Add(auditDate);
            }
            #endregion
            #region 调用自定义打印
            // The goods rows are loaded before Print is called, and IsFromAutoPrint is cleared
            // because this print is requested by hand.
            customizePrintApi.ReloadData(printGoodList);
            customizePrintApi.IsFromAutoPrint = false;
            customizePrintApi.Print(null, jsonDataHeadList, true, false);
            #endregion

        }
        #endregion
        /// <summary>
        /// 新增的默认单据
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public PosStockBill GetDefaultCreateBill(RespSelectModel billModel)
        {
            // A new bill takes its maker, branch and creation time from the logged-in user and the
            // current clock. The delivery branch comes from the selection, and every code and name
            // field starts as an empty string.
            PosStockBill model = new PosStockBill();
            model.makeempid = CurrUserLogin.CurrentUserRight.CashierID;
            model.makeempname = CurrUserLogin.CurrentUserRight.CashierName;
            model.branchid = CurrUserLogin.BranchId;
            model.suppliername = "";
            model.createtime = DateTime.Now;
            model.billtype = (int)billModel.BillType;
            model.deliverybranchname = billModel.BranchName;
            model.deliverybranchid = billModel.BranchId;
            model.auditempname = "";
            model.yhbillcode = "";
            model.exbillcode = "";
            model.inbillcode = "";
            return model;
        }

        /// <summary>
        /// Returns true with an empty message when stock may be used. Returns false with a message
        /// listing short goods, or reporting a failed query.
        /// </summary>
        public bool VerifyStockQuantityGlobal(List<object> objectDetails, out string faildMessage)
        {
            // The check runs only in online mode with a cloud connection. In any other mode it
            // passes at once without a request.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                _log.Debug("查询库存情况");
                // Items that are not TempDetail become null here, since the conversion uses as.
                var submitDetails = objectDetails?.Select(item => item as TempDetail)?.ToList();
                // Quantities are summed per goods id, keyed by the id as a string. For example,
                // two rows of goods 12 with quantities 3 and 2 send {"12": 5}.
                string result = PosApi.QueryIsAllowSell(submitDetails?.GroupBy(detail => detail.goodsId).ToDictionary(detail => detail.Key.ToString(), detail => detail.Sum(d => d.quantity)));
                // A blank reply skips every check and passes.
                if (!string.IsNullOrWhiteSpace(result))
                {
                    var resultJson = JsonUtil.JsonToJObject(result);
                    // A missing isSuccess is read as "false". Only a value that parses as true
                    // enters the shortage branch.
                    if (bool.TryParse((resultJson["isSuccess"] ?? "false").ToString(), out bool isSuccess) && isSuccess)
                    {
                        // When the reply lists goods, each one is added as name and remaining
                        // quantity followed by a comma, so the message ends with a comma. When the
                        // list is empty or absent, the check falls through and passes.
                        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("部分商品库存不足，是否继续？库存不足商品：");
                        if (resultJson["data"] != null && resultJson["data"].HasValues)
                        {
                            foreach (var item in resultJson["data"].ToList())
                            {
                                // Entries without a goodsId are skipped. An id that matches no
                                // submitted row adds nothing, but the result is still false.
                                if (item["goodsId"] == null)
                                {
                                    continue;
                                }
                                // Ids are compared as strings, and the first submitted row with
                                // that id supplies the name.
                                TempDetail currDetail = submitDetails?.FirstOrDefault(detail => detail.goodsId.ToString() == item["goodsId"].ToString());
                                if (currDetail != null)
                                {
                                    stringBuilder.Append(currDetail.goodsName);
                                    stringBuilder.Append("(剩余：");
                                    stringBuilder.Append(item["quantity"]);
                                    stringBuilder.Append("),");
                                }
                            }
                            faildMessage = stringBuilder.ToString();
                            return false;
                        }
                    }
                    else
                    {
                        // Any reply that does not report success is logged in full and turned into
                        // a network error. CreateBill2Server still lets the user choose to
                        // continue after it.
                        _log.Info($"验证库存失败，返回值：{result}");
                        faildMessage = "验证库存数量时发生网络数据异常！请检查网络。";
                        return false;
                    }
                }
            }
            // Reached in offline mode, on a blank reply, or when a successful reply lists no short
            // goods.
            faildMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// One detail row as SubmitBillInfo builds it. The same list goes to SubmitDeliverBill or
        /// EditDeliverBill, and VerifyStockQuantityGlobal reads goodsId, quantity and goodsName
        /// back from it.
        /// </summary>
        public class TempDetail
        {
            /// <summary>
            /// 配送价格
            /// </summary>
            public decimal distributionPrice;
            /// <summary>
            /// 单位级别
            /// goodsunitid是单品级别，packingunitid是包装级别，
            /// unittype是单位级别 1-单品单位 2-包装单位
            /// </summary>
            public decimal unitType;
            /// <summary>
            /// 单位关系
            /// </summary>
            public decimal unitRelation;
            /// <summary>
            /// 商品ID
            /// </summary>
            public int goodsId;
            /// <summary>
            /// 数量
            /// </summary>
            public decimal quantity;
            /// <summary>
            /// 商品编码
            /// </summary>
            public string goodsCode;
            /// <summary>
            /// 商品名称
            /// </summary>
            public string goodsName;
            /// <summary>
            /// 条码
            /// </summary>
            public string barCode;
            /// <summary>
            /// 单位名称
            /// </summary>
            public string unitName;
            /// <summary>
            /// 总金额
            /// </summary>
            public decimal amount;
            /// <summary>
            /// 商品备注
            /// </summary>
            public string memo;
        }
    }
}
