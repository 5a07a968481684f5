/*
 * Handles delivery inbound stock bills for the POS: it downloads bill details from the server,
 * creates, edits, reviews and deletes bills through PosApi, and prints them with either a custom
 * template or a plain layout. Callers obtain one shared instance through GetInstance. Bills are
 * routed by status: local temporary bills go to local-storage helpers, submitted bills go to
 * remote API calls, and any other status is refused with a message. The server-calling methods
 * return an empty string when no failure is detected and a user-facing message otherwise.
 * SubmitBillInfo chooses between edit and create by the remote id, and removes the local copy only
 * after a create succeeds.
 */
using belbebex.pos.extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosReport.ReportModel;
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
    /// Builds on helpers this class calls without qualification, such as GetStockBills,
    /// GetLocalBillDetails, DeleteLocalBill, GetShowValue and GetPrintGoodsDetails, and adds the
    /// delivery-inbound specific request shapes and status rules.
    /// </summary>
    public class InStorageService : BaseStockService, IBaseService
    {
        /// <summary>
        /// The constructor is private, so this lazily created field, handed out by GetInstance, is
        /// the only instance.
        /// </summary>
        private static InStorageService instance;
        private InStorageService()
        {

        }
        /// <summary>
        /// The first call creates the instance and every later call returns the same object, so
        /// state set on it, such as BtnClickAction, is seen by all callers.
        /// </summary>
        public static InStorageService GetInstance()
        {
            if (instance == null)
            {
                instance = new InStorageService();
            }
            return instance;
        }

        /// <summary>
        /// This callback receives a clicked GoodsBtn. Because the service is shared, the last
        /// assignment replaces any earlier one for every user.
        /// </summary>
        public Action<pos.ui.Controls.GoodsBtn> BtnClickAction
        {
            get;
            set;
        }

        #region 入库单

        /// <summary>
        /// 下载出库单信息
        /// </summary>
        /// <param name="requestModel"></param>
        /// <param name="currBillModel"></param>
        private List<PosStockBillDetail> DownloadExInStorageBillDetails(RequestIndexModel requestModel, BillModel currBillModel = null)
        {
            // Returns an empty list when the response is empty, cannot be parsed, or has no data
            // or details, so callers always get a list and never null.
            var ret = new List<PosStockBillDetail>();
            // The request sends currBillCode as voucherCode and remoteId as version, together with
            // the logged-in tenant and the requested branch.
            var response = PosApi.GetExInStorageBillDetails(JsonUtil.ObjectToJson(new { tenantId = PosTrade.CurrUserLogin.PosTenantId, branchId = requestModel.branchId, voucherCode = requestModel.currBillCode, version = requestModel.remoteId }));
            if (!string.IsNullOrEmpty(response))
            {
                var jToken = JsonUtil.JsonToJObject(response);
                if (jToken != null)
                {
                    // The cast assumes "data" is a JSON object, and "details" below is read as an
                    // array.
                    var jData = (Newtonsoft.Json.Linq.JObject)jToken["data"];
                    if (jData != null)
                    {
                        var goodsArray = (Newtonsoft.Json.Linq.JArray)jData["details"];
                        if (goodsArray != null)
                        {
                            foreach (Newtonsoft.Json.Linq.JObject goods in goodsArray)
                            {
                                var model = new PosStockBillDetail();
                                model.amount = goods["amount"].Obj2Decimal();
                                model.quantity = goods["quantity"].Obj2Decimal();
                                model.packingunitname = goods["packingUnitName"].Obj2String();
                                model.unitrelation = goods["unitRelation"].Obj2Decimal();
                                model.goodsid = goods["goodsId"].Obj2Int();
                                model.unittype = goods["unitType"].Obj2Int();
                                model.unitname = goods["goodsUnitName"].Obj2String();
                                // A unitType of 2 shows the packing unit name and any other value
                                // shows the goods unit name. For example, unitType 2 with
                                // packingUnitName "box" displays "box".
                                model.unitnamedisplay = model.unittype == 2 ? model.packingunitname : model.unitname;
                                model.goodsname = goods["goodsName"].Obj2String();
                                // The row price comes from distributionPrice, so the bill is
                                // priced at the delivery price and not at a sale price.
                                model.price = goods["distributionPrice"].Obj2Decimal();
                                model.barcode = goods["barCode"].Obj2String();
                                model.goodscode = goods["goodsCode"].Obj2String();
                                // billid is read from the envelope's orderId, so every row of one
                                // response carries the same bill id.
                                model.billid = jData["orderId"].Obj2Int();
                                // The display strings are produced by GetShowValue for the
                                // Deliver_In_Storage bill type, separately from the raw numeric
                                // price and amount.
                                model.pricedisplay = GetShowValue(StockBillType.Deliver_In_Storage, model.price);
                                model.amountdisplay = GetShowValue(StockBillType.Deliver_In_Storage, model.amount);
                                ret.Add(model);
                            }

                        }
                    }
                    // Header fields are copied only when data exists, its type equals 1, and the
                    // caller passed a bill model. Otherwise currBillModel is left untouched. This
                    // block runs even when the details array was missing.
                    var isGetRichData = jData != null && jData["type"].Obj2Int() == 1;
                    if (isGetRichData && currBillModel != null)
                    {
                        // The stored Version is what the later edit request sends back to the
                        // server.
                        currBillModel.Version = jData["version"].Obj2Int();
                        currBillModel.Bill.deliverybranchid = jData["targetBranchId"].Obj2Int();
                        currBillModel.Bill.deliverybranchname = jData["targetBranchName"].Obj2String();
                        currBillModel.Bill.exbillcode = jData["requireGoodsCode"].Obj2String();
                        currBillModel.Bill.isupdateprice = jData["isUpdatePrice"].Obj2Bool();
                    }
                }
            }

            // The total row is added only when at least one detail exists and the caller asked for
            // it. For example, rows with quantities 2 and 3 and amounts 10 and 15 give a total row
            // of quantity 5 and amount 25.
            if (ret.Count > 0 && requestModel.IsAddTotalItem)
            {
                var totalLine = new PosStockBillDetail();
                totalLine.goodsname = "合计：";
                totalLine.quantity = ret.Sum(x => x.quantity);
                totalLine.amount = ret.Sum(x => x.amount);
                // The total row leaves the price display blank, because a summed price has no
                // meaning.
                totalLine.pricedisplay = "";
                totalLine.amountdisplay = GetShowValue(StockBillType.Deliver_In_Storage, totalLine.amount);
                ret.Add(totalLine);
            }

            return ret;
        }


        /// <summary>
        /// 保存单据到服务器
        /// </summary>
        /// <param name="submitModel"></param>
        /// <param name="detailList"></param>
        /// <param name="type"></param>
        private string CreateBill2Server(BillModel submitModel, List<object> detailList, int type = 1)
        {
            // The request posts a new bill with version 0 and an empty remark. The type defaults
            // to 1 unless the caller passes another value.
            var ret = string.Empty;
            var response = PosApi.SubmitDeliverBill(JsonUtil.ObjectToJson(new
            {
                tenantId = PosTrade.CurrUserLogin.PosTenantId,
                makeEmpId = submitModel.Bill.makeempid,
                branchId = submitModel.Bill.branchid,
                targetBranchId = submitModel.Bill.deliverybranchid,
                code = submitModel.Bill.code,
                type = type,
                version = 0,
                requireGoodsCode = submitModel.Bill.exbillcode,
                remark = "",
                details = detailList

            }));

            // An empty or unparsable response is reported as a failure, so the caller keeps the
            // local bill.
            ret = "新增失败";
            if (!string.IsNullOrEmpty(response))
            {
                var jToken = JsonUtil.JsonToJObject(response);
                if (jToken != null)
                {
                    // Once the response parses, the bill counts as created unless isSuccess is
                    // false.
                    ret = string.Empty;
                    var success = jToken["isSuccess"].Obj2Bool();
                    if (!success)
                    {
                        // The message is read under both "Message" and "message" and the two are
                        // concatenated, so whichever casing the server uses appears after the
                        // failure prefix.
                        ret = "新增失败:" + jToken["Message"].Obj2String() + jToken["message"].Obj2String();
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 编辑配送入库单
        /// </summary>
        /// <param name="submitModel"></param>
        /// <param name="detailList"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private string EditBill2Server(BillModel submitModel, List<object> detailList, int type = 1)
        {
            var ret = string.Empty;
            // Unlike create, this request sends the bill's stored Version and an isUpdatePrice
            // flag converted to 1 or 0.
            var response = PosApi.EditDeliverBill(JsonUtil.ObjectToJson(new
            {
                tenantId = PosTrade.CurrUserLogin.PosTenantId,
                branchId = submitModel.Bill.branchid,//出库ID
                targetBranchId = submitModel.Bill.deliverybranchid,//配送机构ID
                makeEmpId = submitModel.Bill.makeempid,//制单ID
                code = submitModel.Bill.code,
                requireGoodsCode = submitModel.Bill.exbillcode,
                remark = "",
                type = type,
                isUpdatePrice = submitModel.Bill.isupdateprice ? 1 : 0,
                details = detailList,
                version = submitModel.Version
            }));

            // ret is set only when a parsed response reports isSuccess false, so an empty or
            // unparsable response comes back as an empty string.
            if (!string.IsNullOrEmpty(response))
            {
                var jToken = JsonUtil.JsonToJObject(response);
                if (jToken != null)
                {
                    var success = jToken["isSuccess"].Obj2Bool();
                    if (!success)
                    {
                        ret = "编辑失败:" + jToken["Message"].Obj2String() + jToken["message"].Obj2String();
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// 审核单据
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public string ReviewBill(BillModel billModel)
        {
            // The bill status decides the path: a local temporary bill must be submitted first, a
            // submitted bill is sent for review, and any other status is reported as already
            // reviewed.
            var ret = string.Empty;
            if (billModel.Bill.status == (int)BillStatusEnum.Local_Temporary_Storage)
            {
                return "该单据未提交，请提交后再审核";
            }
            if (billModel.Bill.status == (int)BillStatusEnum.Submited)
            {
                // The review request uses the logged-in user's branch and cashier id as the
                // operator, not the branch stored on the bill, and it sends the bill's version.
                var response = PosApi.ReviewDeliverBill(JsonUtil.ObjectToJson(new
                {
                    tenantId = PosTrade.CurrUserLogin.PosTenantId,
                    branchId = PosTrade.CurrUserLogin.BranchId,
                    operatorId = PosTrade.CurrUserLogin.CurrentUserRight.CashierID,
                    code = billModel.Bill.code,
                    version = billModel.Version
                }));
                // An empty response keeps the generic retry text as the error.
                ret = "请求失败，请重试";
                if (!string.IsNullOrEmpty(response))
                {
                    var jToken = JsonUtil.JsonToJObject(response);
                    if (jToken != null)
                    {
                        ret = string.Empty;
                        // Success requires all three conditions: code 0, result "SUCCESS" and
                        // isSuccess true. Any other combination returns the server message, or the
                        // retry text when the message is empty.
                        var checkIsSuccess = jToken["code"].Obj2Int() == 0 && jToken["result"].Obj2String() == "SUCCESS" && jToken["isSuccess"].Obj2Bool();
                        if (!checkIsSuccess)
                        {
                            ret = jToken["message"].Obj2String();
                            if (string.IsNullOrEmpty(ret))
                            {
                                ret = "请求失败，请重试";
                            }
                        }
                    }
                }
                return ret;
            }
            else
            {
                return "该单据已审核";
            }
        }


        /// <summary>
        /// 删除单据，本地:逻辑删除，服务器:删除映射
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public string DeleteBill(BillModel billModel)
        {
            // A local temporary bill is deleted from local storage by its local id, a submitted
            // bill is deleted on the server by code and version, and bills in any other status are
            // refused.
            var ret = string.Empty;
            if (billModel.Bill.status == (int)BillStatusEnum.Local_Temporary_Storage)
            {
                ret = DeleteLocalBill(billModel.BillLocalId);
            }
            else if (billModel.Bill.status == (int)BillStatusEnum.Submited)
            {
                ret = DeleteRemoteDeliverBill(billModel.BillCode, billModel.Version);
            }
            else
            {
                ret = "已审核单据不可以删除";
            }
            return ret;
        }

        /// <summary>
        /// 删除配送入库单
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="billVersion"></param>
        /// <returns></returns>
        public string DeleteRemoteDeliverBill(string billCode, int billVersion)
        {
            // Success here is judged by code 0 and result "SUCCESS" only, without the isSuccess
            // check that review uses. An empty or unparsable response returns an empty string.
            var ret = string.Empty;
            var response = PosApi.DelDeliverBill(JsonUtil.ObjectToJson(new
            {
                tenantId = PosTrade.CurrUserLogin.PosTenantId,
                branchId = PosTrade.CurrUserLogin.BranchId,
                code = billCode,
                version = billVersion,
                operatorId = PosTrade.CurrUserLogin.CurrentUserRight.CashierID
            }));

            if (!string.IsNullOrEmpty(response))
            {
                var jToken = JsonUtil.JsonToJObject(response);
                if (jToken != null)
                {
                    // A successful delete returns an empty string; a failure returns the server
                    // message, or a generic retry text when none is given.
                    var checkIsSuccess = jToken["code"].Obj2Int() == 0 && jToken["result"].Obj2String() == "SUCCESS";
                    if (!checkIsSuccess)
                    {
                        ret = jToken["message"].Obj2String();
                        if (string.IsNullOrEmpty(ret))
                        {
                            ret = "请求失败，请重试";
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 打印单据
        /// </summary>
        /// <param name="billModel"></param>
        public void PrintBill(BillModel billModel)
        {
            // The custom print API is set to the stock-bill type before the check, because
            // IsEnableTemplateAndPlan("settlement", 0) is evaluated for that type and decides
            // between template printing and the plain layout.
            var _customizePrintApi = new PosCustomPrintAPI();
            _customizePrintApi.BillType = belbebex.pos.constant.BillType.KuCunDanJu;
            if (_customizePrintApi.IsEnableTemplateAndPlan("settlement", 0))
            {
                PrintBillCustomize(billModel, _customizePrintApi);
            }
            else
            {
                PrintBillNormal(billModel);
            }
        }

        private void PrintBillNormal(BillModel billModel)
        {
            // The plain layout sends header lines, one ChangXiao row per goods detail, and a title
            // with column captions to PosPrintController.
            var _posPrintController = new PosPrintController();
            List<string> head = new List<string>();
            head.Add("单据号:" + billModel.BillCode);
            head.Add("出库单号:" + billModel.Bill.exbillcode);
            head.Add("配送机构:" + billModel.Bill.deliverybranchname);
            head.Add("状态:" + GetBillStatusString(billModel.Bill.status));
            head.Add("制单人:" + billModel.Bill.makeempname);
            head.Add("制单时间:" + billModel.Bill.createtime.ToString("yyyy-MM-dd HH:mm"));
            // The auditor and audit time lines are printed only when an auditor id is set, that
            // is, when auditempid is nonzero.
            if (billModel.Bill.auditempid != 0)
            {
                head.Add("审核人:" + billModel.Bill.auditempname);
                head.Add("审核时间:" + billModel.Bill.audittime.ToString("yyyy-MM-dd HH:mm"));
            }

            List<ChangXiao> data = new List<ChangXiao>();
            foreach (var detail in billModel.GoodsDetails)
            {
                data.Add(new ChangXiao() { goodsname = detail.goodsname, goodsprice = detail.price, mount = detail.quantity, total = detail.amount });
            }

            // The last argument is true when the user lacks the purchase-price right, which is
            // passed through so the printer can treat prices accordingly.
            _posPrintController.PrintStockBill(data, head, "配送入库单", "配送价", "数量", "金额", StockBillType.YH, !PosTrade.CurrUserLogin.CurrentUserRight.IsPurchasePriceRight);
        }

        private void PrintBillCustomize(BillModel billModel, PosCustomPrintAPI _customizePrintApi)
        {
            // The template entries are ordered by orderId: 0 holds the branch name and title, 1 to
            // 4 hold the bill fields, 5 holds the goods block, and 6 to 9 hold the maker and, for
            // audited bills, the auditor.
            var list = new List<CustomizeSettlementTemplate>();
            //头部
            var model1 = new CustomizeSettlementTemplate() { text = PosTrade.CurrUserLogin.BranchName, attrs = new Attrs() { align = "center", font = "WH" }, orderId = 0 };
            list.Add(model1);

            var model2 = new CustomizeSettlementTemplate() { text = "配送入库单", attrs = new Attrs() { align = "center", lineBottom = true }, value = "", orderId = 0 };
            list.Add(model2);

            var model3 = new CustomizeSettlementTemplate() { text = "单据号:", value = billModel.BillCode, orderId = 1, attrs = new Attrs() };
            list.Add(model3);

            var model4 = new CustomizeSettlementTemplate() { text = "出库单号:", value = billModel.Bill.exbillcode, orderId = 2, attrs = new Attrs() };
            list.Add(model4);

            var model5 = new CustomizeSettlementTemplate() { text = "配送机构:", value = billModel.Bill.deliverybranchname, orderId = 3, attrs = new Attrs() };
            list.Add(model5);

            var model6 = new CustomizeSettlementTemplate() { text = "状态:", value = GetBillStatusString(billModel.Bill.status), orderId = 4, attrs = new Attrs() { lineBottom = true } };
            list.Add(model6);

            //主体
            var goodsData = new List<PrintGoodsInfo>();
            // The first goods row holds the column captions, and the bill details converted by
            // GetPrintGoodsDetails for this bill type follow it.
            goodsData.Add(new PrintGoodsInfo() { GoodsName = "商品", GoodsPrice = "配送价", Count = "数量", Subtotal = "金额" });
            goodsData.AddRange(GetPrintGoodsDetails(billModel.GoodsDetails, billModel.BillType));
            var childs = new List<CustomizeSettlementTemplate>();
            // The goods block defines four columns, name, count, unit price and subtotal, each
            // with proportion 1. Only the name column is marked isOneLine.
            childs.Add(new CustomizeSettlementTemplate() { name = "名称", id = "dish-name", attrs = new Attrs() { lineBottom1 = true }, show = true, proportion = 1, isOneLine = true });
            childs.Add(new CustomizeSettlementTemplate() { name = "数量", id = "dish-count", attrs = new Attrs() { align = "right" }, show = true, proportion = 1 });
            childs.Add(new CustomizeSettlementTemplate() { name = "单价", id = "dish-univalent", attrs = new Attrs() { align = "right" }, show = true, proportion = 1 });
            childs.Add(new CustomizeSettlementTemplate() { name = "小计", id = "dish-actualPrice", attrs = new Attrs() { align = "right" }, show = true, proportion = 1 });
            var model7 = new CustomizeSettlementTemplate() { childs = childs, id = "dish-goods", orderId = 5, attrs = new Attrs() { lineBottom = true, lineBottom1 = true } };
            list.Add(model7);

            //尾部
            var model8 = new CustomizeSettlementTemplate() { text = "制单人:", value = billModel.Bill.makeempname, orderId = 6, attrs = new Attrs() };
            list.Add(model8);

            var model9 = new CustomizeSettlementTemplate() { text = "制单时间:", value = billModel.Bill.createtime.ToString("yyyy-MM-dd HH:mm"), orderId = 7, attrs = new Attrs() };
            list.Add(model9);
            if (billModel.Bill.auditempid != 0)
            {
                var model10 = new CustomizeSettlementTemplate() { text = "审核人:", value = billModel.Bill.auditempname, orderId = 8, attrs = new Attrs() };
                list.Add(model10);

                var model11 = new CustomizeSettlementTemplate() { text = "审核时间:", value = billModel.Bill.audittime.ToString("yyyy-MM-dd HH:mm"), orderId = 9, attrs = new Attrs() };
                list.Add(model11);
            }

            // The goods rows are loaded into the print API before Print is called, so that the
            // dish-goods block has data to render.
            _customizePrintApi.ReloadData(goodsData);

            // The job is marked as a manual print, not an automatic one.
            _customizePrintApi.IsFromAutoPrint = false;
            _customizePrintApi.Print(null, list, true, false);
        }

        /// <summary>
        /// 搜索商品->订货单货号
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public List<Item> GetGoodsInRange(BillModel billModel)
        {
            // The bill argument is not used, and the full in-store goods list is returned for
            // every bill.
            return GetGoodsInStore();
        }

        /// <summary>
        /// 获取当前单据列表
        /// </summary>
        /// <param name="requestModel"></param>
        /// <returns></returns>
        public List<BillModel> GetBills(RequestIndexModel requestModel)
        {
            // Listing is handed entirely to GetStockBills with the same request.
            return GetStockBills(requestModel);
        }

        /// <summary>
        /// 获取单据详情
        /// </summary>
        /// <param name="requestModel"></param>
        /// <param name="currBillModel"></param>
        /// <returns></returns>
        public List<PosStockBillDetail> GetBillDetails(RequestIndexModel requestModel, BillModel currBillModel = null)
        {
            // A nonzero localId means the bill exists only locally, so its details are read from
            // local storage. Otherwise they are downloaded from the server by code and version.
            if (requestModel.localId != 0)
            {
                return GetLocalBillDetails(requestModel.localId, StockBillType.Deliver_In_Storage, requestModel.IsAddTotalItem);
            }
            else
            {
                return DownloadExInStorageBillDetails(requestModel, currBillModel);
            }
        }

        /// <summary>
        /// 提交单据信息
        /// </summary>
        /// <param name="submitModel"></param>
        /// <param name="ownerForm"></param>
        /// <returns></returns>
        public string SubmitBillInfo(BillModel submitModel, Form ownerForm)
        {
            // Returns an empty string on success, or the failure message from the edit, create or
            // local delete step.
            var ret = string.Empty;

            //参数处理
            List<object> detailList = new List<object>();
            // Each detail is reduced to price, unit type, unit relation, goods id and quantity.
            // Names, amounts and display strings are not sent.
            submitModel.GoodsDetails.ForEach(delegate (PosStockBillDetail row)
            {
                detailList.Add(new
                {
                    price = row.price,
                    unitType = row.unittype,
                    unitRelation = row.unitrelation,
                    goodsId = row.goodsid,
                    quantity = row.quantity,
                });
            });

            //提交数据
            if (submitModel.BillRemoteId != 0)
            {//当前为远程单据，执行编辑操作
                // A nonzero BillRemoteId means the server already has this bill, so it is edited
                // in place and no local record is removed.
                ret = EditBill2Server(submitModel, detailList);
            }
            else
            {//新增单据
                // A bill without a remote id is created on the server, and the local copy is
                // deleted only when the create returns an empty string.
                ret = CreateBill2Server(submitModel, detailList);
                //提交成功,则把本地的删除
                if (ret == "")
                {
                    // The result of the local delete becomes the return value, so a create that
                    // succeeds followed by a local delete that fails still reports that failure.
                    ret = DeleteLocalBill(submitModel.Bill.localid);
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取创建默认单据信息
        /// </summary>
        /// <returns></returns>
        public PosStockBill GetDefaultCreateBill(RespSelectModel billModel)
        {
            // The new bill takes the current cashier as maker, the logged-in branch, the current
            // time, and the bill type and delivery branch from the selection. All code fields
            // start as empty strings.
            return new PosStockBill()
            {
                makeempid = PosTrade.CurrUserLogin.CurrentUserRight.CashierID,
                makeempname = PosTrade.CurrUserLogin.CurrentUserRight.CashierName,
                branchid = PosTrade.CurrUserLogin.BranchId,
                suppliername = "",
                createtime = DateTime.Now,
                billtype = (int)billModel.BillType,
                deliverybranchname = billModel.BranchName,
                deliverybranchid = billModel.BranchId,
                auditempname = "",
                yhbillcode = "",
                exbillcode = "",
                inbillcode = ""//出库单记录入库单号
            };
        }
        #endregion
    }
}
