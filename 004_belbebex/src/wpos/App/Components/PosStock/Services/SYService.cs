/*
 * Manages stock loss/overflow slips, shown in the printout as 损溢单, for the POS stock screens
 * through one shared instance. Slip lists and slip lines come from the local store when a request
 * is offline or carries a local id, and otherwise from the server through PosApi. Submitting sends
 * only each line's goods id, quantity, unit type and unit relation: it edits when the slip already
 * has a remote id, and otherwise creates the slip on the server and then deletes the local copy.
 * Printing builds a branch-headed template list and hands it, with the goods rows, to the
 * customizable print API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.pos.goods.models;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.utils;
using Newtonsoft.Json.Linq;
using belbebex.pos.extension;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.pos.constant;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosStock.Services
{
    /// <summary>
    /// 损溢
    /// </summary>
    public class SYService : BaseStockService, IBaseService
    {
        //单例
        private static SYService instance = null;
        private SYService()
        {


        }
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static SYService GetInstance()
        {
            if (instance == null)
            {
                lock (new object())
                {
                    instance = new SYService();
                }
            }
            return instance;
        }

        /// <summary>
        /// 商品按钮点击的统一响应函数
        /// </summary>
        public System.Action<GoodsBtn> BtnClickAction { get; set; }
        /// <summary>
        /// Forwards the sender, cast to GoodsBtn, to BtnClickAction. Nothing happens when no action
        /// is set, and a sender of another type is passed on as null.
        /// </summary>
        public void BtnGoods_Click(object btn, EventArgs e)
        {
            if (BtnClickAction != null)
            {
                BtnClickAction(btn as GoodsBtn);
            }

        }


        /// <summary>
        /// Returns the store's whole goods list from GetGoodsInStore, whatever slip is passed in.
        /// </summary>
        public List<Item> GetGoodsInRange(BillModel billModel)
        {

            List<Item> goods = this.GetGoodsInStore();
            return goods;
        }


        //查询单据列表
        public List<BillModel> GetBills(RequestIndexModel requestModel)
        {
            // Starts empty, so the offline path returns an empty list rather than null when no
            // local slips match.
            List<BillModel> bills = new List<BillModel>();
            // Offline requests read saved local slips; online requests take the downloaded list as
            // it comes back.
            if (!requestModel.IsOnline)
            {
                List<PosStockBill> orders = GetLocalBills(requestModel);
                if (orders != null && orders.Count > 0)
                {
                    foreach (var PosStockBill in orders)
                    {
                        // Each local row is wrapped as a PAL BillModel that keeps both ids and the
                        // code, so later delete and submit calls can tell local slips from remote
                        // ones.
                        BillModel model = new BillModel(StockBillType.PAL);
                        model.BillLocalId = PosStockBill.localid;
                        model.BillRemoteId = PosStockBill.orderid;
                        model.BillCode = PosStockBill.code;
                        model.Bill = PosStockBill;
                        bills.Add(model);
                    }
                }

            }
            else
            {
                bills = DownloadStockBills(requestModel);
            }
            return bills;

        }


        //得到单据详情
        public List<PosStockBillDetail> GetBillDetails(RequestIndexModel requestModel, BillModel currBillModel = null)
        {
            // A non-zero local id means the slip was opened from the local list. Zero means it is
            // a server slip, fetched by the bill code and branch id carried in the request.
            if (requestModel.localId != 0)
            {
                return GetLocalBillDetails(requestModel.localId, StockBillType.PAL, true);
            }
            else
            {
                return DownloadSYBillDetails(requestModel);
            }
        }

        //为新增单据准备默认信息
        public PosStockBill GetDefaultCreateBill(RespSelectModel billModel)
        {
            // Pre-fills the maker and the branch from the logged-in cashier and stamps the
            // creation time; goods lines are added later by the caller.
            PosStockBill bill = new PosStockBill()
            {
                makeempid = CurrUserLogin.CurrentUserRight.CashierID,
                makeempname = CurrUserLogin.CurrentUserRight.CashierName,
                deliverybranchid = CurrUserLogin.BranchId,
                branchid = CurrUserLogin.BranchId,
                createtime = DateTime.Now,
                billtype = 6,
            };

            return bill;
        }


        //提交新的单据信息
        public string SubmitBillInfo(BillModel submitModel, Form ownerForm)
        {
            string error = string.Empty;
            var detailList = new List<object>();
            // Rejects the submission before any server call when the model, its lines or its slip
            // header is missing.
            if (submitModel == null || submitModel.GoodsDetails == null || submitModel.Bill == null)
            {
                return "空数据";
            }
            // Projects each line to an anonymous object holding only these four fields;
            // ObjectToJson serializes those lines into the request's details array.
            submitModel.GoodsDetails.ForEach(row =>
            {
                detailList.Add(new
                {
                row.goodsid,
                row.quantity,
                row.unittype,
                row.unitrelation
                });
            });
            // A non-zero remote id means the server already holds this slip, so it is edited in
            // place with its version instead of being created again.
            if (submitModel.BillRemoteId != 0)
            {
                error = EditBill2Server(submitModel, detailList);
            }
            else
            {
                error = CreateBill2Server(submitModel, detailList);
                if (error == "")
                {
                    // Deletion runs only after CreateBill2Server returns an empty string. If the
                    // server call fails, the local slip stays available for another attempt.
                    error = DeleteLocalBill(submitModel.Bill.localid);
                }
            }
            return error;
        }


        //删除单据信息
        public string DeleteBill(BillModel billModel)
        {
            string error = string.Empty;
            // Status 9 slips exist only locally, so they are removed from the local store. Status
            // 0 slips are deleted on the server by code and version. Any other status is refused
            // with a message.
            if (billModel.Bill.status == 9)
            {
                error = DeleteLocalBill(billModel.BillLocalId);
            }
            else if (billModel.Bill.status == 0)
            {
                error = DeleteRemoteBill(billModel.BillCode, billModel.Version, 2);
            }
            else
            {
                error = "已审核单据不可以删除";
            }
            return error;
        }


        /// <summary>
        /// Walks data.details in the response and builds one detail row per element. Any missing
        /// level, or an empty response, yields an empty list, and then no total row is added.
        /// </summary>
        private List<PosStockBillDetail> DownloadSYBillDetails(RequestIndexModel requestModel)
        {
            List<PosStockBillDetail> detailList = new List<PosStockBillDetail>();

            string error = string.Empty;
            var paraObj = new { BillCode = requestModel.currBillCode, BranchId = requestModel.branchId };
            var para = JsonUtil.ObjectToJson(paraObj);
            string result = PosApi.GetSYBillDetails(para);
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonobj = JsonUtil.JsonToJObject(result);
                if (jsonobj != null)
                {
                    JObject obj = (JObject)jsonobj["data"];
                    if (obj != null)
                    {
                        JArray jayy = (JArray)obj["details"];
                        if (jayy != null)
                        {
                            foreach (JObject item in jayy)
                            {
                                PosStockBillDetail bill = new PosStockBillDetail();
                                bill.unitname = item["unitName"].Obj2String("");
                                bill.packingunitname = item["packingUnitName"].Obj2String("");
                                bill.unitrelation = item["unitRelation"].Obj2Decimal();
                                bill.quantity = item["quantity"].Obj2Decimal();
                                bill.goodsid = item["goodsId"].Obj2Int();
                                bill.unittype = item["unitType"].Obj2Int();
                                // For unit type 2 the packing unit name is shown; for any other
                                // type the base unit name is shown.
                                bill.unitnamedisplay = bill.unittype == 2 ? bill.packingunitname : bill.unitname;
                                bill.goodsname = item["goodsName"].Obj2String("");
                                // The order id comes from the data object rather than the detail
                                // item, so every row gets the same bill id.
                                bill.billid = obj["orderId"].Obj2Int();
                                // A packing unit name of "0" is blanked in the stored field. This
                                // happens after unitnamedisplay has already been chosen on the
                                // line above.
                                if (bill.packingunitname == "0")
                                {
                                    bill.packingunitname = "";
                                }
                                bill.pricedisplay = GetShowValue(StockBillType.PAL, bill.price);
                                bill.amountdisplay = GetShowValue(StockBillType.PAL, bill.amount);
                                detailList.Add(bill);
                            }
                        }
                    }
                }
            }
            // The total row is appended last and only sums quantity. For example, lines with
            // quantities 3 and -2 give a 合计 row of 1, with blank price and amount text.
            if (detailList.Count > 0 && requestModel.IsAddTotalItem) //增加总计行
            {
                PosStockBillDetail totalItem = new PosStockBillDetail();
                totalItem.goodsname = "合计：";
                totalItem.quantity = detailList.Sum(x => x.quantity);
                totalItem.pricedisplay = "";
                totalItem.amountdisplay = "";
                detailList.Add(totalItem);
            }
            return detailList;

        }


        private string CreateBill2Server(BillModel submitModel,List<object> detailList)
        {
            string error = string.Empty;
            // The create request carries the tenant, the branch, the maker, the slip code and the
            // projected lines. Unlike the edit request, it has no version.
            var para1 = new { tenantid = CurrUserLogin.PosTenantId, branchid = submitModel.Bill.branchid, makeempid = submitModel.Bill.makeempid, code = submitModel.Bill.code, details = detailList };
            var para = JsonUtil.ObjectToJson(para1);
            string result = PosApi.SubmitSYBill(para);
            // An empty or unparseable response is reported as a failure, so SubmitBillInfo keeps
            // the local slip.
            error = "新增失败";
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonobj = JsonUtil.JsonToJObject(result);
                if (jsonobj != null)
                {
                    // The error is cleared once the JSON parses, so success depends only on
                    // isSuccess. On failure, both the Message and the message fields are appended,
                    // because either one may carry the server's text.
                    error = string.Empty;
                    if (!jsonobj["isSuccess"].Obj2Bool())
                    {
                        error = "新增失败:" + jsonobj["Message"].Obj2String("") + jsonobj["message"].Obj2String("");
                    }
                }
            }
            return error;


        }

        private string EditBill2Server(BillModel submitModel,List<object> detailList)
        {
            string error = string.Empty;
            // The same payload as the create request, plus the slip's version, sent to the edit
            // endpoint.
            var para1 = new { tenantid = CurrUserLogin.PosTenantId, branchid = submitModel.Bill.branchid, makeempid = submitModel.Bill.makeempid, code = submitModel.Bill.code, version = submitModel.Version, details = detailList };
            var para = JsonUtil.ObjectToJson(para1);
            string result = PosApi.EditSYBill(para);
            // The result is left empty unless a parsed response reports isSuccess false, so
            // SubmitBillInfo treats every other case as success.
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonobj = JsonUtil.JsonToJObject(result);
                if (jsonobj != null)
                {
                    if (!jsonobj["isSuccess"].Obj2Bool())
                    {
                        error = "编辑失败:" + jsonobj["Message"].Obj2String("") + jsonobj["message"].Obj2String("");
                    }
                }
            }
            return error;
        }

        public void PrintBill(BillModel requireGoodsBillModel)
        {
            // Uses the stock-document template type for the printout.
            PosCustomPrintAPI posCustomPrintAPI = new PosCustomPrintAPI();
            posCustomPrintAPI.BillType = BillType.KuCunDanJu;
            PrintBillCustomize(requireGoodsBillModel, posCustomPrintAPI);
        }

        private void PrintBillCustomize(BillModel billModel, PosCustomPrintAPI _customizePrintApi)
        {
            List<CustomizeSettlementTemplate> topList = new List<CustomizeSettlementTemplate>();
            // Header entries are placed by orderId: the branch name and title at 0, then the code
            // at 1, the status at 4, the goods block at 5, the maker at 6 and 7, and the auditor
            // at 8 and 9.
            CustomizeSettlementTemplate name = new CustomizeSettlementTemplate { text = CurrUserLogin.BranchName, attrs = new Attrs() { align = "center", font = "WH" }, orderId = 0 };
            topList.Add(name);
            CustomizeSettlementTemplate title = new CustomizeSettlementTemplate { text = "损溢单", attrs = new Attrs() { align = "center", lineBottom = true }, value = "", orderId = 0 };
            topList.Add(title);
            CustomizeSettlementTemplate orderId = new CustomizeSettlementTemplate { text = "单据号:", value = billModel.BillCode, orderId = 1, attrs = new Attrs() };
            topList.Add(orderId);
            CustomizeSettlementTemplate state = new CustomizeSettlementTemplate { text = "状态:", value = GetBillStatusString(billModel.Bill.status), orderId = 4, attrs = new Attrs() { lineBottom = true } };
            topList.Add(state);
            List<PrintGoodsInfo> details = new List<PrintGoodsInfo>();
            // The first goods row is a caption row, so the real lines from GetPrintGoodsDetails
            // follow below the 商品 / 损溢数量 heading.
            details.Add(new PrintGoodsInfo { GoodsName = "商品", Count = "损溢数量" });
            details.AddRange(GetPrintGoodsDetails(billModel.GoodsDetails, billModel.BillType));
            List<CustomizeSettlementTemplate> goodsList = new List<CustomizeSettlementTemplate>();
            goodsList.Add(new CustomizeSettlementTemplate() { name = "名称", id = "dish-name", attrs = new Attrs() { lineBottom1 = true }, show = true, proportion = 1, isOneLine = true });
            goodsList.Add(new CustomizeSettlementTemplate() { name = "数量", id = "dish-count", attrs = new Attrs() { align = "right" }, show = true, proportion = 1 });

            // The goods block has two child columns, a name column and a right-aligned count
            // column. They are read by the ids dish-name and dish-count.
            CustomizeSettlementTemplate goodsParent = new CustomizeSettlementTemplate { childs = goodsList, id = "dish-goods", orderId = 5, attrs = new Attrs() { lineBottom = true, lineBottom1 = true } };
            topList.Add(goodsParent);



            CustomizeSettlementTemplate makeEmpName = new CustomizeSettlementTemplate { text = "制单人:", value = billModel.Bill.makeempname, orderId = 6, attrs = new Attrs() };
            topList.Add(makeEmpName);
            CustomizeSettlementTemplate makeTime = new CustomizeSettlementTemplate { text = "制单时间:", value = billModel.Bill.createtime.ToString("yyyy-MM-dd HH:mm"), orderId = 7, attrs = new Attrs() };
            topList.Add(makeTime);

            // A non-zero auditor id marks an audited slip. Only then are the auditor name and the
            // audit time printed.
            if (billModel.Bill.auditempid != 0)
            {
                CustomizeSettlementTemplate auditempName = new CustomizeSettlementTemplate { text = "审核人:", value = billModel.Bill.auditempname, orderId = 8, attrs = new Attrs() };
                topList.Add(auditempName);
                CustomizeSettlementTemplate auditTime = new CustomizeSettlementTemplate { text = "审核时间:", value = billModel.Bill.audittime.ToString("yyyy-MM-dd HH:mm"), orderId = 9, attrs = new Attrs() };
                topList.Add(auditTime);
            }
            // The goods rows must be loaded into the print API before Print is called with the
            // header list. IsFromAutoPrint is set to false because this printout is requested by
            // hand.
            _customizePrintApi.ReloadData(details);
            _customizePrintApi.IsFromAutoPrint = false;
            _customizePrintApi.Print(null, topList, true);
        }




    }




}
