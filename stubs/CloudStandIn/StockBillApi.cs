// 云端后台替身（无法获得的云服务器的替身）的库存单据与库存报表接口：采购进货/退货、损溢、盘点（storeOrder）与
// 要货、配送出入库（yhOrder）单据的取号、提交、修改、列表、明细、审核与作废，库存查询、同区域库存、库存预警，
// 以及这些页面要的机构、供应商、要货商品范围与导购员。单据存在商户的 stockBills 中（明细在 details），供应商在
// suppliers 中，取号的流水在 stockBillNo 中；审核单据时按单据类型改商户 stock 中单据门店各商品的库存数量
// （与 StockApi 同一张表：{"branchId","goodsId","quantity"}，没有记录的商品审核时新建）。
// 单据类型：1 采购进货 +，2 采购退货 -，6 损溢（数量带符号）+，7 盘点（库存改为实盘数量），8 配送入库 +，
// 9 配送出库 -，10 要货（不动库存）。状态：0 已提交待审核（可改、可作废），5 已审核。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class StockBillApi
    {
        private const int Submitted = 0;
        private const int Audited = 5;

        /// <summary>取号时收银机传的单据类型（1～7）对应的单号前缀</summary>
        private static readonly string[] CodePrefixes = { "", "CG", "CT", "PS", "SY", "PD", "YH", "RK" };

        private readonly CloudStore _store;

        public StockBillApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>/services 的库存动作；不是库存动作时返回 null。paramsJson 有的被收银机编码了两次</summary>
        public JObject Services(JObject tenant, JObject pos, NameValueCollection param)
        {
            string json = param["paramsJson"] ?? "{}";
            string action = param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"];
            switch (action)
            {
                case "rest/storeOrder/getNextCode":
                case "rest/storeOrder/queryOrderPager":
                case "rest/storeOrder/saveCgOrder":
                case "rest/storeOrder/updateCgOrder":
                case "rest/storeOrder/savePdOrder":
                case "rest/storeOrder/updatePdOrder":
                case "rest/storeOrder/saveSyOrder":
                case "rest/storeOrder/updateSyOrder":
                case "rest/yhOrder/saveYhOrder":
                case "rest/yhOrder/updateYhOrder":
                case "rest/yhOrder/savePsOrder":
                case "rest/yhOrder/updatePsOrder":
                case "rest/storeOrder/queryCgOrderInfo":
                case "rest/storeOrder/queryPdOrderInfo":
                case "rest/storeOrder/querySyOrderInfo":
                case "rest/yhOrder/queryYhOrderInfo":
                case "rest/yhOrder/queryPsOrderInfo":
                case "rest/storeOrder/auditOrder":
                case "rest/yhOrder/auditYhOrder":
                case "rest/yhOrder/auditPsOrder":
                case "rest/storeOrder/delOrder":
                case "rest/yhOrder/delYhOrder":
                case "rest/yhOrder/delPsOrder":
                case "rest/yhOrder/queryYhOrderPager":
                case "rest/yhOrder/queryPsOrderPager":
                case "rest/yhOrder/queryYhGoodsPager":
                case "rest/store/queryStorePager":
                case "rest/api/erp/stock/storeReport/queryAreaBranchStore":
                case "rest/reportWebService/storeWarningReport":
                case "rest/employee/queryGuide":
                case "rest/organization/listBranches":
                case "rest/supplier/querySupplierList":
                    JObject args = JObject.Parse(json.TrimStart().StartsWith("{") ? json : HttpUtility.UrlDecode(json));
                    // 没有 makeAt 的单据（如示例的出库单）视为此刻制单，第一次被读到时记上
                    foreach (JObject bill in CloudStore.Items(tenant, "stockBills").Where(b => Arg(b, "makeAt") == ""))
                    {
                        bill["makeAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
                        _store.Save();
                    }
                    return Answer(tenant, pos, param["controllerName"] + "/" + param["actionName"], args);
            }
            return null;
        }

        private JObject Answer(JObject tenant, JObject pos, string action, JObject args)
        {
            string branchId = CloudStore.Str(pos["branchId"]);
            switch (action)
            {
                case "storeOrder/getNextCode":
                    return NextCode(tenant, CloudStore.ToInt(Arg(args, "BillType")));
                case "storeOrder/queryOrderPager":
                    return Page(Bills(tenant, args, CloudStore.ToInt(Arg(args, "billType"))).Where(b => Arg(b, "branchId") == Arg(args, "branchId")
                        && Arg(b, "code").Contains(Arg(args, "code"))).Select(b => Row(tenant, b)), args, "page", "limit");
                case "storeOrder/saveCgOrder":
                case "storeOrder/updateCgOrder":
                    return Save(tenant, args, Arg(args, "type") == "2" ? 2 : 1, action.Contains("/save"));
                case "storeOrder/savePdOrder":
                case "storeOrder/updatePdOrder":
                    return Save(tenant, args, 7, action.Contains("/save"));
                case "storeOrder/saveSyOrder":
                case "storeOrder/updateSyOrder":
                    return Save(tenant, args, 6, action.Contains("/save"));
                case "yhOrder/saveYhOrder":
                case "yhOrder/updateYhOrder":
                    return Save(tenant, args, 10, action.Contains("/save"));
                case "yhOrder/savePsOrder":
                case "yhOrder/updatePsOrder":
                    return Save(tenant, args, Arg(args, "type") == "2" ? 9 : 8, action.Contains("/save"));
                case "storeOrder/queryCgOrderInfo":
                case "storeOrder/queryPdOrderInfo":
                case "storeOrder/querySyOrderInfo":
                case "yhOrder/queryYhOrderInfo":
                case "yhOrder/queryPsOrderInfo":
                    JObject bill = Find(tenant, args);
                    return bill == null ? Fail("单据不存在") : Success(Info(tenant, bill));
                case "storeOrder/auditOrder":
                case "yhOrder/auditYhOrder":
                case "yhOrder/auditPsOrder":
                    return Audit(tenant, args);
                case "storeOrder/delOrder":
                case "yhOrder/delYhOrder":
                case "yhOrder/delPsOrder":
                    return Delete(tenant, args);
                case "yhOrder/queryYhOrderPager":
                    // 选单（配送出库选要货单）带 yhBranchId：那个门店向 psBranchId 要货、已审核的要货单；否则本门店的要货单
                    bool forDelivery = Arg(args, "yhBranchId") != "";
                    return Page(Bills(tenant, args, 10).Where(b => forDelivery
                            ? Arg(b, "branchId") == Arg(args, "yhBranchId") && Arg(b, "targetBranchId") == Arg(args, "psBranchId") && CloudStore.ToInt(Arg(b, "status")) == Audited
                            : Arg(b, "branchId") == Arg(args, "branchId") && Arg(b, "code").Contains(Arg(args, "orderCode")))
                        .Select(b => Row(tenant, b)), args, "page", "rows");
                case "yhOrder/queryPsOrderPager":
                    // 选单（配送入库选出库单）：branchId 门店发往 requestBranchId、已审核、还没有入库单收货的出库单
                    var received = CloudStore.Items(tenant, "stockBills").Where(b => CloudStore.ToInt(Arg(b, "billType")) == 8).Select(b => Arg(b, "requireGoodsCode")).ToList();
                    return Page(Bills(tenant, args, 9).Where(b => Arg(b, "branchId") == Arg(args, "branchId") && Arg(b, "targetBranchId") == Arg(args, "requestBranchId")
                        && CloudStore.ToInt(Arg(b, "status")) == Audited && !received.Contains(Arg(b, "code"))).Select(b => Row(tenant, b)), args, "pageIndex", "pageSize");
                case "yhOrder/queryYhGoodsPager":
                    return Page(StockGoods(tenant).Select(g => GoodsRow(tenant, g)), args, "page", "rows");
                case "store/queryStorePager":
                    return StorePage(tenant, branchId, args);
                case "api/erp/stock/storeReport/queryAreaBranchStore":
                    var list = CloudStore.Items(tenant, "stock").Where(s => Arg(s, "goodsId") == Arg(args, "goodsId")).Select(s => new JObject
                    {
                        ["branchId"] = s["branchId"], ["branchCode"] = Arg(BranchOf(tenant, Arg(s, "branchId")), "code"),
                        ["branchName"] = Arg(BranchOf(tenant, Arg(s, "branchId")), "name"), ["quantity"] = s["quantity"]
                    }).ToList();
                    return Success(new JObject { ["list"] = new JArray(list), ["footer"] = new JObject { ["quantity"] = list.Sum(s => CloudStore.Dec(s["quantity"])) } });
                case "reportWebService/storeWarningReport":
                    // 库存不足（storeStatus 0）：本门店库存数量不大于 0 的商品
                    return Page(CloudStore.Items(tenant, "stock").Where(s => Arg(s, "branchId") == branchId && CloudStore.Dec(s["quantity"]) <= 0)
                        .Select(s => StockRow(tenant, s)).Where(s => s != null), args, "page", "rows");
                case "employee/queryGuide":
                    // 导购员：本门店未删除的员工，guideName 不空时姓名含有它的；state 1 为启用
                    return Page(CloudStore.Table(tenant, "Employee").Where(e => Arg(e, "isDeleted").ToLower() != "true"
                            && (Arg(e, "branchId") == "" || Arg(e, "branchId") == branchId) && Arg(e, "name").Contains(Arg(args, "guideName")))
                        .Select(e => new JObject
                        {
                            ["id"] = e["id"], ["code"] = e["code"], ["name"] = e["name"], ["phone"] = e["phone"], ["branchId"] = e["branchId"],
                            ["state"] = Arg(e, "state").ToLower() == "true" ? 1 : 0, ["isDeleted"] = false
                        }), args, "page", "rows");
                case "organization/listBranches":
                    return Page(CloudStore.Table(tenant, "Branch").Where(b => Arg(b, "isDeleted").ToLower() != "true").Select(b => new JObject
                    {
                        ["branchId"] = b["id"], ["branchCode"] = b["code"], ["branchName"] = b["name"]
                    }), args, "page", "rows");
                case "supplier/querySupplierList":
                default:
                    return Page(CloudStore.Items(tenant, "suppliers"), args, "page", "rows");
            }
        }

        /// <summary>取号：前缀 + 日期 + 商户的四位流水（每取一次加一，作废或没用掉的号不再给出）</summary>
        private JObject NextCode(JObject tenant, int codeType)
        {
            if (codeType < 1 || codeType >= CodePrefixes.Length)
            {
                return Fail("单据类型不正确");
            }
            int next = CloudStore.ToInt(Arg(tenant, "stockBillNo")) + 1;
            tenant["stockBillNo"] = next;
            _store.Save();
            return Success(CodePrefixes[codeType] + DateTime.Now.ToString("yyyyMMdd") + next.ToString("D4"));
        }

        /// <summary>
        /// 提交（新增）或修改单据：单号不能重复（修改时要已有、未审核、版本相同，修改后版本加一），要有商品且商品存在。
        /// 明细存商品、数量、单价、金额（没给时为单价×数量）、单位类型与单位关系。
        /// </summary>
        private JObject Save(JObject tenant, JObject args, int billType, bool isNew)
        {
            string code = Arg(args, "code", "posOrderCode", "orderCode", "deliverGoodsCode");
            JObject bill = FindByCode(tenant, code);
            var lines = (args["details"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            string refused = (code == "" ? "单据号不能为空" : isNew ? (bill != null ? "单据号已存在" : null) : Editable(bill, args))
                ?? (lines.Count == 0 ? "单据上没有商品" : null);
            string unknown = lines.Select(l => Arg(l, "goodsId")).FirstOrDefault(id => GoodsOf(tenant, id) == null);
            if (refused != null || unknown != null)
            {
                return Fail(refused ?? "商品不存在：" + unknown);
            }
            if (isNew)
            {
                int orderId = CloudStore.Items(tenant, "stockBills").Select(b => CloudStore.ToInt(Arg(b, "orderId"))).DefaultIfEmpty(0).Max() + 1;
                bill = new JObject
                {
                    ["orderId"] = orderId, ["code"] = code, ["billType"] = billType, ["branchId"] = CloudStore.ToInt(Arg(args, "branchId")), ["status"] = Submitted,
                    ["version"] = 0, ["makeBy"] = CloudStore.ToInt(Arg(args, "makeEmpId", "operatorId", "cashierId", "cashier")),
                    ["makeAt"] = DateTime.Now.ToString(CloudStore.TimeFormat)
                };
                CloudStore.Add(tenant, "stockBills", bill);
            }
            else
            {
                bill["version"] = CloudStore.ToInt(Arg(bill, "version")) + 1;
            }
            foreach (string field in new[] { "targetBranchId", "yhBranchId", "supplierId", "supplierName", "requireGoodsCode", "isUpdatePrice" })
            {
                if (Arg(args, field) != "")
                {
                    bill[field == "yhBranchId" ? "targetBranchId" : field] = args.GetValue(field, StringComparison.OrdinalIgnoreCase);
                }
            }
            bill["details"] = new JArray(lines.Select(l =>
            {
                decimal quantity = CloudStore.Dec(Arg(l, "quantity", "planQuantity")), price = CloudStore.Dec(Arg(l, "price", "distributionPrice"));
                string amount = Arg(l, "totalAmount", "amount");
                return new JObject
                {
                    ["goodsId"] = CloudStore.ToInt(Arg(l, "goodsId")), ["quantity"] = quantity, ["price"] = price,
                    ["amount"] = amount == "" ? Math.Round(quantity * price, 2) : CloudStore.Dec(amount),
                    ["unitType"] = Math.Max(1, CloudStore.ToInt(Arg(l, "unitType"))), ["unitRelation"] = CloudStore.Dec(Arg(l, "unitRelation")), ["memo"] = Arg(l, "memo")
                };
            }));
            _store.Save();
            return Success(new JObject { ["orderId"] = bill["orderId"], ["code"] = code, ["version"] = bill["version"] });
        }

        /// <summary>
        /// 审核：已提交、版本相同的单据改为已审核，按单据类型改单据门店的库存（包装单位的数量乘单位关系）；
        /// 盘点单记下每行审核时的盈亏数量（实盘减原库存）。
        /// </summary>
        private JObject Audit(JObject tenant, JObject args)
        {
            JObject bill = Find(tenant, args);
            string refused = Editable(bill, args);
            if (refused != null)
            {
                return Fail(refused);
            }
            int billType = CloudStore.ToInt(Arg(bill, "billType"));
            foreach (JObject line in bill["details"].OfType<JObject>())
            {
                JObject stock = Stock(tenant, Arg(bill, "branchId"), Arg(line, "goodsId"), true);
                decimal before = CloudStore.Dec(stock["quantity"]);
                decimal quantity = BaseQuantity(line);
                switch (billType)
                {
                    case 1:
                    case 6:
                    case 8:
                        stock["quantity"] = before + quantity;
                        break;
                    case 2:
                    case 9:
                        stock["quantity"] = before - quantity;
                        break;
                    case 7:
                        line["checkQuantity"] = quantity - before;
                        stock["quantity"] = quantity;
                        break;
                }
            }
            bill["status"] = Audited;
            bill["auditBy"] = CloudStore.ToInt(Arg(args, "cashierId", "operatorId"));
            bill["auditAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            _store.Save();
            return Success(null);
        }

        /// <summary>作废：已提交、版本相同的单据从存储中删去；data 为空表示成功（收银机把 data 当作提示）</summary>
        private JObject Delete(JObject tenant, JObject args)
        {
            JObject bill = Find(tenant, args);
            string refused = Editable(bill, args);
            if (refused != null)
            {
                return Fail(refused);
            }
            bill.Remove();
            _store.Save();
            return Success("");
        }

        /// <summary>单据能否修改、审核、作废：要存在、未审核，带版本时版本要相同；可以时返回 null</summary>
        private static string Editable(JObject bill, JObject args)
        {
            if (bill == null)
            {
                return "单据不存在";
            }
            if (CloudStore.ToInt(Arg(bill, "status")) != Submitted)
            {
                return "单据已审核";
            }
            string version = Arg(args, "version");
            return version != "" && CloudStore.ToInt(version) != CloudStore.ToInt(Arg(bill, "version")) ? "单据已被修改，请刷新后重试" : null;
        }

        /// <summary>单据明细：各单据的收银机按自己的字段名读数量、单价与金额（要货单的 amount 是数量，subtotal 是金额）</summary>
        private static JObject Info(JObject tenant, JObject bill)
        {
            int billType = CloudStore.ToInt(Arg(bill, "billType"));
            var details = new JArray();
            foreach (JObject line in bill["details"].OfType<JObject>())
            {
                JObject goods = GoodsOf(tenant, Arg(line, "goodsId")) ?? new JObject();
                decimal quantity = CloudStore.Dec(line["quantity"]);
                var detail = new JObject
                {
                    ["goodsId"] = line["goodsId"], ["goodsName"] = goods["goodsName"], ["goodsCode"] = goods["goodsCode"], ["barCode"] = goods["barCode"],
                    ["unitName"] = goods["goodsUnitName"], ["goodsUnitName"] = goods["goodsUnitName"], ["packingUnitName"] = Arg(goods, "packingUnitName"),
                    ["unitType"] = line["unitType"], ["unitRelation"] = line["unitRelation"], ["price"] = line["price"], ["memo"] = line["memo"]
                };
                switch (billType)
                {
                    case 1:
                    case 2:
                        detail["purchaseQuantity"] = quantity;
                        detail["purchaseAmount"] = line["price"];
                        detail["totalAmount"] = line["amount"];
                        break;
                    case 7:
                        detail["reallyQuantity"] = quantity;
                        detail["checkQuantity"] = line["checkQuantity"] ?? quantity - CloudStore.Dec(Stock(tenant, Arg(bill, "branchId"), Arg(line, "goodsId"), false)?["quantity"]);
                        break;
                    case 10:
                        detail["amount"] = quantity;
                        detail["subtotal"] = line["amount"];
                        break;
                    default:
                        detail["quantity"] = quantity;
                        detail["amount"] = line["amount"];
                        detail["distributionPrice"] = line["price"];
                        break;
                }
                details.Add(detail);
            }
            JObject info = Row(tenant, bill);
            info["type"] = billType == 9 ? 2 : 1;
            info["targetBranchName"] = Arg(BranchOf(tenant, Arg(bill, "targetBranchId")), "name");
            info["isUpdatePrice"] = Arg(bill, "isUpdatePrice").ToLower() == "true" || Arg(bill, "isUpdatePrice") == "1";
            info["details"] = details;
            return info;
        }

        /// <summary>列表行：各单据列表与选单按各自的字段名读同一张单据（要货单 yhBranchId 是要货门店，psBranchId 是配送门店）</summary>
        private static JObject Row(JObject tenant, JObject bill)
        {
            var lines = bill["details"].OfType<JObject>().ToList();
            string maker = Arg(EmployeeOf(tenant, Arg(bill, "makeBy")), "name"), auditor = Arg(EmployeeOf(tenant, Arg(bill, "auditBy")), "name");
            string branchName = Arg(BranchOf(tenant, Arg(bill, "branchId")), "name"), targetName = Arg(BranchOf(tenant, Arg(bill, "targetBranchId")), "name");
            return new JObject
            {
                ["orderId"] = bill["orderId"], ["code"] = bill["code"], ["orderCode"] = bill["code"], ["status"] = bill["status"], ["version"] = bill["version"],
                ["branchId"] = bill["branchId"], ["branchName"] = branchName, ["targetBranchId"] = bill["targetBranchId"],
                ["yhBranchId"] = bill["branchId"], ["yhBranchName"] = branchName, ["psBranchId"] = bill["targetBranchId"], ["psBranchName"] = targetName,
                ["supplierId"] = bill["supplierId"], ["supplierName"] = bill["supplierName"], ["requireGoodsCode"] = bill["requireGoodsCode"],
                ["quantity"] = lines.Sum(l => CloudStore.Dec(l["quantity"])), ["amount"] = lines.Sum(l => CloudStore.Dec(l["amount"])), ["totalAmount"] = lines.Sum(l => CloudStore.Dec(l["amount"])),
                ["makeBy"] = bill["makeBy"], ["makeEmpId"] = bill["makeBy"], ["empName"] = maker, ["makeName"] = maker, ["makeEmpName"] = maker, ["makeempname"] = maker,
                ["makeAt"] = bill["makeAt"], ["auditBy"] = bill["auditBy"], ["auditEmpId"] = bill["auditBy"], ["auditEmpName"] = auditor,
                ["auditName"] = auditor, ["auditempname"] = auditor, ["auditAt"] = bill["auditAt"]
            };
        }

        /// <summary>某类单据中制单日期在 startDate～endDate（或 endTime）之间的，新单在前</summary>
        private static IEnumerable<JObject> Bills(JObject tenant, JObject args, int billType)
        {
            DateTime from = (CloudStore.ParseTime(Arg(args, "startDate")) ?? DateTime.MinValue).Date;
            DateTime to = (CloudStore.ParseTime(Arg(args, "endDate", "endTime")) ?? DateTime.MaxValue.Date).Date;
            return CloudStore.Items(tenant, "stockBills").Where(b => CloudStore.ToInt(Arg(b, "billType")) == billType)
                .Where(b => CloudStore.ParseTime(Arg(b, "makeAt"))?.Date >= from && CloudStore.ParseTime(Arg(b, "makeAt"))?.Date <= to)
                .OrderByDescending(b => CloudStore.ToInt(Arg(b, "orderId")));
        }

        /// <summary>
        /// 库存查询：本门店有库存记录的商品，goodsNameOrCodeLike 不空时名称、编码、条码或助记码含有它的；成本价取商品进价，
        /// 库存金额为数量×成本价；footer 为合计数量、合计金额与加权成本价
        /// </summary>
        private static JObject StorePage(JObject tenant, string branchId, JObject args)
        {
            string like = Arg(args, "goodsNameOrCodeLike").ToUpper();
            List<JObject> rows = CloudStore.Items(tenant, "stock").Where(s => Arg(s, "branchId") == branchId).Select(s => StockRow(tenant, s))
                .Where(r => r != null && new[] { "goodsName", "goodsCode", "barCode", "mnemonic" }.Any(f => Arg(r, f).ToUpper().Contains(like))).ToList();
            decimal quantity = rows.Sum(r => CloudStore.Dec(r["quantity"])), amount = rows.Sum(r => CloudStore.Dec(r["storeAmount"]));
            JObject page = Page(rows, args, "currPage", "pageSize");
            page["data"]["footer"] = new JArray(new JObject
            {
                ["quantity"] = quantity, ["storeAmount"] = amount, ["avgAmount"] = quantity == 0 ? 0 : Math.Round(amount / quantity, 2)
            });
            return page;
        }

        private static JObject StockRow(JObject tenant, JObject stock)
        {
            JObject goods = GoodsOf(tenant, Arg(stock, "goodsId"));
            if (goods == null)
            {
                return null;
            }
            decimal cost = CloudStore.Dec(goods["purchasingPrice"]), quantity = CloudStore.Dec(stock["quantity"]);
            JObject category = CloudStore.Table(tenant, "CategoryV2").FirstOrDefault(c => Arg(c, "id") == Arg(goods, "categoryId"));
            return new JObject
            {
                ["goodsId"] = goods["id"], ["goodsName"] = goods["goodsName"], ["goodsCode"] = goods["goodsCode"], ["barCode"] = goods["barCode"],
                ["mnemonic"] = goods["mnemonic"], ["categoryName"] = category?["catName"], ["unitName"] = goods["goodsUnitName"],
                ["quantity"] = quantity, ["avgAmount"] = cost, ["storeAmount"] = Math.Round(quantity * cost, 2)
            };
        }

        /// <summary>要货、配送的商品范围：管库存（isStore）且未删除的商品，配送价取 shippingPrice1，没有时取进价</summary>
        private static IEnumerable<JObject> StockGoods(JObject tenant)
        {
            return CloudStore.Table(tenant, "Goods").Where(g => Arg(g, "isDeleted").ToLower() != "true" && new[] { "1", "true" }.Contains(Arg(g, "isStore").ToLower()));
        }

        private static JObject GoodsRow(JObject tenant, JObject goods)
        {
            JObject category = CloudStore.Table(tenant, "CategoryV2").FirstOrDefault(c => Arg(c, "id") == Arg(goods, "categoryId"));
            return new JObject
            {
                ["goodsId"] = goods["id"], ["goodsName"] = goods["goodsName"], ["goodsCode"] = goods["goodsCode"], ["barCode"] = goods["barCode"],
                ["mnemonic"] = goods["mnemonic"], ["categoryId"] = goods["categoryId"], ["categoryName"] = category?["catName"],
                ["goodsUnitName"] = goods["goodsUnitName"], ["packingUnitName"] = Arg(goods, "packingUnitName"), ["unitRelation"] = goods["unitRelation"],
                ["gPrice"] = Arg(goods, "shippingPrice1") != "" ? goods["shippingPrice1"] : goods["purchasingPrice"], ["goodsType"] = 1, ["photo"] = goods["photo"]
            };
        }

        /// <summary>某门店某商品的库存记录；create 时没有就新建一条数量为 0 的</summary>
        private static JObject Stock(JObject tenant, string branchId, string goodsId, bool create)
        {
            JObject stock = CloudStore.Items(tenant, "stock").FirstOrDefault(s => Arg(s, "branchId") == branchId && Arg(s, "goodsId") == goodsId);
            if (stock == null && create)
            {
                stock = new JObject { ["branchId"] = CloudStore.ToInt(branchId), ["goodsId"] = CloudStore.ToInt(goodsId), ["quantity"] = 0 };
                CloudStore.Add(tenant, "stock", stock);
            }
            return stock;
        }

        /// <summary>按基本单位计的数量：包装单位（unitType 2）的数量乘单位关系</summary>
        private static decimal BaseQuantity(JObject line)
        {
            decimal relation = CloudStore.Dec(line["unitRelation"]);
            return CloudStore.Dec(line["quantity"]) * (CloudStore.ToInt(Arg(line, "unitType")) == 2 && relation > 0 ? relation : 1);
        }

        private static JObject Find(JObject tenant, JObject args)
        {
            return FindByCode(tenant, Arg(args, "billCode", "code", "posOrderCode", "orderCode", "deliverGoodsCode", "voucherCode"));
        }

        private static JObject FindByCode(JObject tenant, string code)
        {
            return code == "" ? null : CloudStore.Items(tenant, "stockBills").FirstOrDefault(b => Arg(b, "code") == code);
        }

        private static JObject GoodsOf(JObject tenant, string id)
        {
            return CloudStore.Table(tenant, "Goods").FirstOrDefault(g => Arg(g, "id") == id);
        }

        private static JObject BranchOf(JObject tenant, string id)
        {
            return CloudStore.Table(tenant, "Branch").FirstOrDefault(b => Arg(b, "id") == id);
        }

        private static JObject EmployeeOf(JObject tenant, string id)
        {
            return CloudStore.Table(tenant, "Employee").FirstOrDefault(e => Arg(e, "id") == id);
        }

        /// <summary>按 page、rows（或收银机用的别的名字）取一页：data 中 total 为总数，rows 为本页</summary>
        private static JObject Page(IEnumerable<JObject> rows, JObject args, string pageName, string sizeName)
        {
            List<JObject> all = rows.ToList();
            int page = Math.Max(1, CloudStore.ToInt(Arg(args, pageName))), size = CloudStore.ToInt(Arg(args, sizeName));
            return Success(new JObject { ["total"] = all.Count, ["rows"] = new JArray(size > 0 ? all.Skip((page - 1) * size).Take(size) : all) });
        }

        /// <summary>第一个有值的参数（不分大小写：损溢单的参数名是小写的）</summary>
        private static string Arg(JObject args, params string[] names)
        {
            return names.Select(n => CloudStore.Str(args?.GetValue(n, StringComparison.OrdinalIgnoreCase))).FirstOrDefault(v => v != "") ?? "";
        }

        private static JObject Success(JToken data)
        {
            return new JObject { ["code"] = 0, ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = data };
        }

        private static JObject Fail(string message)
        {
            return new JObject { ["code"] = 1, ["result"] = "FAILURE", ["isSuccess"] = false, ["message"] = message };
        }
    }
}
