/*
 * Handles inventory-count bills for the stock screens. It lists them from the local database or
 * the server, loads their lines, sends them to the server, deletes or voids them, and prints them.
 * A bill with a non-zero remote id is edited on the server. Any other bill is created there and,
 * once that succeeds, removed from the local tables. Public methods that change data report
 * success with an empty string and failure with a message instead of throwing. Helpers such as
 * GetLocalBills, DownloadStockBills, GetLocalBillDetails and GetShowValue are inherited from
 * BaseStockService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.model.cashierdb.table;

using belbebex.wpos.App.Components.PosStock.Model;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.utils;
using Newtonsoft.Json.Linq;
using System.Data;
using belbebex.pos.goods.models;
using belbebex.pos.constant;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.pos.ui.Controls;
using belbebex.pos.@extension;

namespace belbebex.wpos.App.Components.PosStock.Services
{
    /// <summary>
    /// One shared instance is handed out through GetInstance, and the private constructor keeps
    /// other code from creating more.
    /// </summary>
    public class InventoryService : BaseStockService, IBaseService
    {
        private static InventoryService instance;
        private InventoryService() { }
        public static InventoryService GetInstance()
        {
            // The instance is created on the first GetInstance call and reused on every later
            // call.
            if (instance == null)
            {
                lock (new object())
                {
                    instance = new InventoryService();
                }
            }
            return instance;
        }

        /// <summary>
        /// Set by the hosting screen to receive the clicked goods button; while it is null, clicks
        /// are ignored.
        /// </summary>
        public Action<GoodsBtn> BtnClickAction { get; set; }
        /// <summary>
        /// 商品按钮点击事件
        /// </summary>
        public void BtnGoods_Click(object btn, EventArgs e)
        {
           if(BtnClickAction!=null)
            { 
                // The sender is cast with as, so a sender that is not a GoodsBtn reaches the
                // handler as null.
                BtnClickAction(btn as GoodsBtn); 
            }
        }
        /// <summary>
        /// 下载单据信息
        /// </summary>
        /// <returns></returns>
        private List<PosStockBillDetail> DownloadInventoryBillDetails(RequestIndexModel requestModel)
        {
            // The list stays empty when the response is empty, fails to parse, or lacks data or
            // details, so the caller then gets an empty list and no total row.
            List<PosStockBillDetail> temp = new List<PosStockBillDetail>();

            // The server looks the bill up by its POS order code and branch id, both taken from
            // the request model.
            string result = PosApi.GetInventoryBillDetails(JsonUtil.ObjectToJson(new { posOrderCode = requestModel.currBillCode, branchId = requestModel.branchId }, "yyyy-MM-dd HH:mm:ss"));

            if (!string.IsNullOrEmpty(result))
            {
                JObject jo = JsonUtil.JsonToJObject(result);
                if (jo != null)
                {
                    // These explicit casts throw if data or details are present but are not an
                    // object and an array respectively; a missing key leaves null and skips the
                    // loop.
                    var data = (JObject)jo["data"];
                    if (data != null)
                    {
                        var list = (JArray)data["details"];
                        if (list != null )
                        {
                            foreach (JObject goods in list)
                            {
                                PosStockBillDetail item = new PosStockBillDetail();
                                item.unitname = goods["unitName"].Obj2String();
                                item.packingunitname = goods["packingUnitName"].Obj2String();
                                item.unitrelation = goods["unitRelation"].Obj2Decimal();
                                // reallyQuantity fills the bill quantity, while checkQuantity
                                // fills quantitypal, whose string form is the value shown for the
                                // count.
                                item.quantity = goods["reallyQuantity"].Obj2Decimal();
                                item.goodsid = goods["goodsId"].Obj2Int();
                                item.unittype = goods["unitType"].Obj2Int();
                                // Unit type 2 displays the packing unit name and any other type
                                // displays the base unit name. This choice is made before a
                                // packing name of "0" is cleared below, so a type-2 line whose
                                // packing name is "0" still displays "0".
                                item.unitnamedisplay = item.unittype == 2 ? item.packingunitname : item.unitname;
                                item.goodsname = goods["goodsName"].Obj2String();
                                // Every line takes its bill id from the response's orderId rather
                                // than from the request.
                                item.billid = data["orderId"].Obj2Int();
                                if (item.packingunitname == "0")
                                    item.packingunitname = "";
                                // price and amount are not read from the response, so these
                                // display strings come from GetShowValue applied to the values the
                                // new detail already holds.
                                item.pricedisplay = GetShowValue(StockBillType.Inventory, item.price);
                                item.amountdisplay = GetShowValue(StockBillType.Inventory, item.amount);
                                item.quantitypal = goods["checkQuantity"].Obj2Decimal();
                                item.quantitypaldisplay = item.quantitypal.ToString();
                                temp.Add(item);
                            }
                        }
                    }
                }
            }
            // A total row is appended only when lines exist and the request asks for one. For
            // counted quantities 3 and 2.5, its quantitypaldisplay reads "5.5", and its price and
            // amount displays stay blank.
            if (temp.Count > 0 && requestModel.IsAddTotalItem)
            {
                PosStockBillDetail total = new PosStockBillDetail();
                total.goodsname = "合计：";
                total.quantity = temp.Sum(x => x.quantity);
                total.quantitypaldisplay = temp.Sum(x => x.quantitypal).ToString();
                total.pricedisplay = "";
                total.amountdisplay = "";
                temp.Add(total);
            }
            return temp;
        }
        /// <summary>
        /// 提交盘点单信息到服务器
        /// </summary>
        public string SubmitBillInfo(BillModel submitModel, Form ownerForm)
        {
            // Returns an empty string on success and a message on failure, including when the
            // model, its bill or its detail list is null.
            string erroInfo = string.Empty;

            List<object> detailList = new List<object>();
            if (submitModel == null || submitModel.GoodsDetails == null || submitModel.Bill == null)
                return "空数据";
            // Each detail is reduced to goods id, quantity, unit type and unit relation; the bill
            // quantity is sent under the name planQuantity.
            submitModel.GoodsDetails.ForEach(row =>
            {
                detailList.Add(new
                {
                    goodsId = row.goodsid,
                    planQuantity = row.quantity,
                    unitType = row.unittype,
                    unitRelation = row.unitrelation,
                }
                    );
            });
            // A non-zero remote id means the server already has the bill, so it is edited there;
            // the local copy is deleted only after a successful create.
            if (submitModel.BillRemoteId != 0)
            {
                //编辑
                erroInfo = EditBill2Server(submitModel, detailList);
            }
            else
            {
                //新增
                erroInfo = CreateBill2Server(submitModel, detailList);
                //提交成功， 删除本地单据
                if (erroInfo == "")
                {
                    // If the create succeeds but the local delete fails, the delete error is
                    // returned even though the server already holds the bill.
                    erroInfo = DeleteLocalBill(submitModel.Bill.localid);
                }
            }
            return erroInfo;
        }
        /// <summary>
        /// 新增盘点单
        /// </summary>
        private string CreateBill2Server(BillModel submitModel, List<object> detailList)
        {
            string result = "新增失败";

            string response = PosApi.SubmitInventoryBill(JsonUtil.ObjectToJson(new { tenantId = CurrUserLogin.PosTenantId, branchId = submitModel.Bill.branchid, operatorId = submitModel.Bill.makeempid, posOrderCode = submitModel.Bill.code, details = detailList }, "yyyy-MM-dd HH:mm:ss"));
            // A null or empty response, or one that fails to parse, counts as failure because
            // result keeps its failure text.
            if (!string.IsNullOrEmpty(response))
            {
                var jobj = JsonUtil.JsonToJObject(response);
                if (jobj != null)
                {
                    // A parsed response counts as success unless isSuccess reads false; the
                    // failure text then appends the values found under both Message and message.
                    result = string.Empty;
                    if (!jobj["isSuccess"].Obj2Bool())
                    {
                        result = "新增失败:" + jobj["Message"].Obj2String() + jobj["message"].Obj2String(); ;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 编辑盘点单
        /// </summary>
        private string EditBill2Server(BillModel submitModel, List<object> detailList)
        {
            // Unlike the create path, result starts empty, so an empty or unparsable response is
            // reported as success; only an explicit false isSuccess yields a message.
            string result = string.Empty;
            // The edit request carries the bill's Version in addition to the fields the create
            // request sends.
            string response = PosApi.EditInventoryBill(JsonUtil.ObjectToJson(new { tenantId = CurrUserLogin.PosTenantId, branchId = submitModel.Bill.branchid, operatorId = submitModel.Bill.makeempid, posOrderCode = submitModel.Bill.code, version = submitModel.Version, details = detailList }, "yyyy-MM-dd HH:mm:ss"));
            if (!string.IsNullOrEmpty(response))
            {
                var jobj = JsonUtil.JsonToJObject(response);
                if (jobj != null)
                {
                    if (!jobj["isSuccess"].Obj2Bool())
                    {
                        result = "编辑失败:" + jobj["Message"].Obj2String() + jobj["message"].Obj2String(); ;
                    }
                }
            }
            return result;

        }
        /// <summary>
        /// 删除本地单据
        /// </summary>
        private string DeleteLocalBill(int id)
        {
            // Holding ReadAllOpt._dbLock keeps this delete from overlapping other database work
            // that takes the same lock.
            lock (ReadAllOpt._dbLock)
            {
                using (IDbConnection cn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dbTable = new pos.model.cashierdb.CashierDataContext(cn))
                    {
                        try
                        {
                            // The connection is opened only if it is closed, so a connection that
                            // is already open is used as it is.
                            if (dbTable.Connection.State == ConnectionState.Closed)
                                dbTable.Connection.Open();
                            // A bill that is not found is not an error: nothing is deleted and an
                            // empty string is returned.
                            PosStockBill localBill = dbTable.PosStockBill.Where(x => x.localid == id).FirstOrDefault();
                            if (localBill != null)
                            {
                                dbTable.PosStockBill.DeleteOnSubmit(localBill);
                                // Detail rows whose billid equals the local id are queued together
                                // with the header, so one SubmitChanges call removes both.
                                var lists = dbTable.PosStockBillDetail.Where(x => x.billid == id).ToList();
                                if (lists != null && lists.Count() > 0)
                                {
                                    dbTable.PosStockBillDetail.DeleteAllOnSubmit(lists);
                                }
                                dbTable.SubmitChanges();
                            }
                            return "";
                        }
                        catch
                        {
                            // Any exception, from opening the connection through submitting, is
                            // turned into this fixed failure message.
                            return "删除本地要货单失败";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 删除/作废单据
        /// </summary>
        public string DeleteBill(BillModel billModel)
        {
            string result = string.Empty;
            // Status 9 deletes the bill from the local tables by BillLocalId. Status 0 voids it on
            // the server through DeleteRemoteBill with code, version and 4. Any other status is
            // refused with a message.
            if (billModel.Bill.status == 9)
            {
                result = DeleteLocalBill(billModel.BillLocalId);
            }
            else if (billModel.Bill.status == 0)
            {
                //作废
               result = DeleteRemoteBill(billModel.BillCode,billModel.Version, 4);
            }
            else
            {
                result = "已审核单据不可以删除";
            }
            return result;
        }
        /// <summary>
        /// 获得单据状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private string GetBillStatusString(int status)
        {
            // Reviewed and Submited both map to the same audited text, while Delivered and any
            // value not listed give an empty string.
            switch ((BillStatusEnum)status)
            {
                case BillStatusEnum.Not_Submit:
                    return "未审核";
                case BillStatusEnum.Reviewed:
                case BillStatusEnum.Submited:
                    return "已审核";
                case BillStatusEnum.Delivered:
                    return "";
                case BillStatusEnum.Paid:
                    return "已付款";
                case BillStatusEnum.Local_Temporary_Storage:
                    return "已暂存";
            }
            return "";
        }
        /// <summary>
        /// 打印单据
        /// </summary>
        public  void PrintBill(BillModel requireGoodsBillModel)
        {
            PosCustomPrintAPI _customizePrintApi = new PosCustomPrintAPI();
            _customizePrintApi.BillType = BillType.KuCunDanJu;
            // A new print API is created for each call, so no goods or settings carry over from an
            // earlier print.
            PrintBillCustomize(requireGoodsBillModel,_customizePrintApi);
        }
        /// <summary>
        /// 常规打印盘点单
        /// </summary>
        private void PrintBillCustomize(BillModel billModel, PosCustomPrintAPI _customizePrintApi)
        {
            List<CustomizeSettlementTemplate> templates = new List<CustomizeSettlementTemplate>();
            // Every slip row carries an orderId: branch name and title use 0, bill code 1, status
            // 4, goods block 5, maker 6, creation time 7, and auditor name and time 8 and 9.
            var branchTemplate = new CustomizeSettlementTemplate() { text = CurrUserLogin.BranchName, attrs = new Attrs() { align = "center", font = "WH" }, orderId = 0 };
            templates.Add(branchTemplate);
            var billTypeTemplate = new CustomizeSettlementTemplate() { text = "盘点单", attrs = new Attrs() {  align = "center", lineBottom = true }, value = "", orderId = 0 };
            templates.Add(billTypeTemplate);

            var codeTemplate = new CustomizeSettlementTemplate() { text = "单据号:", value = billModel.BillCode, orderId = 1 ,attrs=new Attrs()};
            templates.Add(codeTemplate);
            
           
            var statusTemplate = new CustomizeSettlementTemplate() { text = "状态:", value = GetBillStatusString(billModel.Bill.status), orderId = 4, attrs = new Attrs() { lineBottom = true } };
            templates.Add(statusTemplate);
          
            List<PrintGoodsInfo> goodsList = new List<PrintGoodsInfo>();
            // The first goods entry is a header row for the goods and counted-quantity columns;
            // the bill's lines from GetPrintGoodsDetails follow it.
            goodsList.Add(new PrintGoodsInfo() { GoodsName = "商品", Count = "实盘数量" });
            goodsList.AddRange(GetPrintGoodsDetails(billModel.GoodsDetails,billModel.BillType));
            List<CustomizeSettlementTemplate> gdTemplates = new List<CustomizeSettlementTemplate>();
            // The dish-goods block has two child columns, dish-name and dish-count, each given
            // proportion 1.
            gdTemplates.Add(new CustomizeSettlementTemplate() { name = "名称", id = "dish-name", attrs = new Attrs() {lineBottom1 = true }, show = true, proportion = 1, isOneLine = true });
            gdTemplates.Add(new CustomizeSettlementTemplate() { name = "数量", id = "dish-count", attrs = new Attrs() { align = "right"}, show = true, proportion = 1 });
            var orderGoodsTemplate = new CustomizeSettlementTemplate() { childs = gdTemplates, id = "dish-goods", orderId = 5 , attrs = new Attrs() { lineBottom = true, lineBottom1=true } };
            templates.Add(orderGoodsTemplate);

            var operatorTemplate = new CustomizeSettlementTemplate() { text = "制单人:", value = billModel.Bill.makeempname, orderId = 6, attrs = new Attrs() };
            templates.Add(operatorTemplate);
            var createTimeTemplate = new CustomizeSettlementTemplate() { text = "制单时间:", value = billModel.Bill.createtime.ToString("yyyy-MM-dd HH:mm"), orderId = 7, attrs = new Attrs() };
            templates.Add(createTimeTemplate);
            // Auditor name and audit time are added only when auditempid is non-zero.
            if (billModel.Bill.auditempid != 0)
            {
                var checkOperatorTemplate = new CustomizeSettlementTemplate() { text = "审核人:", value = billModel.Bill.auditempname, orderId = 8, attrs = new Attrs() };
                templates.Add(checkOperatorTemplate);
                var checkTimeTemplate = new CustomizeSettlementTemplate() { text = "审核时间:", value = billModel.Bill.audittime.ToString("yyyy-MM-dd HH:mm"), orderId = 9, attrs = new Attrs() };
                templates.Add(checkTimeTemplate);

            }
            // The goods rows are loaded into the API before Print is called with the templates, so
            // the dish-goods block has data to fill.
            _customizePrintApi.ReloadData(goodsList);
            _customizePrintApi.IsFromAutoPrint = false;
            _customizePrintApi.Print(null, templates, true, false);

        }
        public List<Item> GetGoodsInRange(BillModel billModel)
        {
            // The bill model is not used; every bill gets the same in-store goods list.
            return GetGoodsInStore();
        }
        /// <summary>
        /// 获取单据信息
        /// </summary>
        /// <param name="requestModel"></param>
        /// <returns></returns>
        public List<BillModel> GetBills(RequestIndexModel requestModel)
        {
            List<BillModel> list = new List<BillModel>();
            // Offline requests wrap each local bill in a BillModel carrying its local id, remote
            // order id and code; online requests take the list from DownloadStockBills as it is.
            if (!requestModel.IsOnline)
            {
                var localBill = GetLocalBills(requestModel);
                if (localBill != null && localBill.Count > 0)
                {
                    foreach (var tempbill in localBill)
                    {
                        var convertEntity = new BillModel(StockBillType.Inventory) { BillLocalId = tempbill.localid, BillRemoteId = tempbill.orderid, BillCode = tempbill.code,Bill = tempbill };
                        list.Add(convertEntity);
                    }
                }
            }
            else
            {
                list = DownloadStockBills(requestModel);
            }
            return list;
        }

        public List<PosStockBillDetail> GetBillDetails(RequestIndexModel requestModel, BillModel currBillModel = null)
        {
            // A non-zero local id reads the lines from the local tables with the total-row flag
            // set to true; otherwise they are downloaded by bill code. currBillModel is not used
            // on either path.
            if (requestModel.localId != 0)
            {
                return GetLocalBillDetails(requestModel.localId, StockBillType.Inventory, true);
            }
            else
                return DownloadInventoryBillDetails(requestModel);
        }
        public  PosStockBill GetDefaultCreateBill(RespSelectModel billModel)
        {
            // A new bill is made by the current cashier for the current branch, which serves as
            // both branch and delivery branch, and is stamped with local time and billtype 7;
            // billModel is not used.
            return new PosStockBill()
            {
                makeempid = CurrUserLogin.CurrentUserRight.CashierID,
                makeempname = CurrUserLogin.CurrentUserRight.CashierName,
                deliverybranchid = CurrUserLogin.BranchId,
                branchid = CurrUserLogin.BranchId,
                createtime = DateTime.Now,
                billtype = 7
            };
        }
     }
}
