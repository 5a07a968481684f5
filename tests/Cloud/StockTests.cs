using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosStock.Services;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.POSMain.Controller;
using belbebex.wpos.Service.melnolia.Cache;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// The eight stock tiles against the cloud stand-in's example store (branch 01 keeps 矿泉水 100, 可乐 50, 薯片 20; the
    /// 配送中心 has sent it an audited out-bill of 矿泉水 24 and 可乐 12), after 授权, each through the till's own bill
    /// services as the bill windows join them (StockService by bill type), and the stock query and reports they read.
    /// </summary>
    public class StockTests
    {
        /// <summary>The authorised till with the goods read into memory as the log-in reads them.</summary>
        private static CloudTill Till()
        {
            // The authorised till comes first, and the goods are then read into memory from the
            // till's own database, which the bill services' goods lookups and the stock query rely
            // on.
            CloudTill till = MemberTests.AuthorisedTill();
            using (var connection = ReadAllOpt.GetConnectionNew())
            using (var data = new CashierDataContext(connection))
            {
                ReadAllOpt.ReadGoodsInfo(data);
            }
            return till;
        }

        /// <summary>
        /// Shared by every test that picks the centre, with branch 2002 as the delivering side.
        /// Created overwrites its BillType on each call, so it always carries the type of the bill
        /// being built.
        /// </summary>
        private static readonly RespSelectModel Centre = new RespSelectModel(StockBillType.YH) { BranchId = 2002, BranchName = "配送中心" };

        /// <summary>
        /// 新增 as FrmStockBillIndex.btnCreate and FrmStockBillCreate run it: the default bill for what the picker chose, its number,
        /// the goods range, each goods clicked in at a quantity and price, then 提交.
        /// </summary>
        private static BillModel Submitted(StockBillType type, RespSelectModel chosen, params (int goodsId, decimal quantity, decimal price)[] picks)
        {
            // Any message other than "" from SubmitBillInfo fails the test here, so a refused bill
            // is never mistaken for one that was submitted.
            BillModel bill = Created(type, chosen, picks);
            Assert.Equal("", new StockService(type).SubmitBillInfo(bill, null));
            return bill;
        }

        /// <summary>新增 up to the goods clicked in, before 提交 or 暂存.</summary>
        private static BillModel Created(StockBillType type, RespSelectModel chosen, params (int goodsId, decimal quantity, decimal price)[] picks)
        {
            // Each call builds its own service and view model for the type, so no bill state
            // carries over from one call to the next.
            var service = new StockService(type);
            var create = new CreateViewModel(type);
            // GetDefaultCreateBill reads the bill type from the chosen model, so the type is set
            // on it first. This matters most for the shared Centre.
            chosen.BillType = type;
            create.BillModel.Bill = service.GetDefaultCreateBill(chosen);
            create.BillModel.Bill.code = service.GetNextBillNumber((int)create.BillModel.BillCodeType);
            // The goods range for the new bill is cached before any goods is picked, in the same
            // order the create window follows.
            CurrCache.CachingGoodsInRange(service.GetGoodsInRange(create.BillModel));
            // BindingList wraps the bill model's own detail list rather than a copy, so every line
            // AddBillDetail adds ends up in the returned BillModel.GoodsDetails.
            var lines = new BindingList<PosStockBillDetail>(create.BillModel.GoodsDetails);
            foreach (var pick in picks)
            {
                // A requisition (YH) picks its goods through GetGoodsModel, while every other type
                // uses GetGoodsEntity. Both go on to the same AddBillDetail.
                if (type == StockBillType.YH)
                    service.BaseStockService.AddBillDetail(service.BaseStockService.GetGoodsModel(pick.goodsId), pick.quantity, pick.price, lines, type);
                else
                    service.BaseStockService.AddBillDetail(service.BaseStockService.GetGoodsEntity(pick.goodsId), pick.quantity, pick.price, lines, type);
            }
            return create.BillModel;
        }

        /// <summary>提交, then 审核 at the "是否审核单据" prompt.</summary>
        private static BillModel SubmitAndReview(StockBillType type, RespSelectModel chosen, params (int goodsId, decimal quantity, decimal price)[] picks)
        {
            BillModel bill = Submitted(type, chosen, picks);
            // The submitted bill goes to ReviewBill with its status at 0, just as the prompt's 审核
            // passes it on.
            bill.Bill.status = 0;
            Assert.Equal("", new StockService(type).ReviewBill(bill));
            return bill;
        }

        /// <summary>The bill as the tile's list (在线) shows it, with its lines as a click on its card loads them.</summary>
        private static BillModel Listed(StockBillType type, string code)
        {
            var service = new StockService(type);
            // Lists branch 2001's online bills of this type, five to a page. Single below fails if
            // the bill is absent from that first page or appears on it twice.
            var request = new RequestIndexModel { billType = (int)type, branchId = "2001", IsOnline = true, PageSize = 5 };
            BillModel bill = service.GetBills(request).Single(b => b.BillCode == code);
            request.currBillCode = code;
            // The bill's lines are fetched by its code together with the remote order id the list
            // returned. GetBillDetails appends a 合计 total row after the goods lines.
            request.remoteId = bill.Bill.orderid;
            bill.GoodsDetails = service.GetBillDetails(request, bill);
            return bill;
        }

        /// <summary>库存查询 for one goods, as FrmStockSearchIndex searches it.</summary>
        private static decimal StockShown(string goodsName)
        {
            var view = new StockSearchIndexViewModel();
            view.RequestModel.GoodsNameOrCodeLike = goodsName;
            // Single fails unless the search matches exactly one goods, so each name or code
            // passed in must be unique in the example store.
            return new StockSearchService().GetPageList(view).Single().StockQuantity;
        }

        /// <summary>A finished cash sale (or return of <paramref name="original"/>) of the given lines as the till stores it, then uploaded.</summary>
        private static void SaleUploaded(string saleCode, string original, params (int goodsId, string name, decimal quantity, decimal price)[] lines)
        {
            // For example, 20 薯片 at 6.00 plus 1.5 苹果 at 12.80 comes to 120.00 + 19.20 = 139.20.
            // The same total is used as both the sale amount and the amount received.
            decimal total = lines.Sum(l => l.quantity * l.price);
            var sale = new PosSale
            {
                id = Guid.NewGuid().ToString(), salecode = saleCode, cashier = CurrUserLogin.CurrentUserRight.CashierID, poscode = CurrUserLogin.PosCode,
                totalamount = total, receivedamount = total, isrefund = original != null, OriginalRefundNumber = original,
                createat = DateTime.Now.AddMinutes(-2), checkoutat = DateTime.Now.AddMinutes(-2), payat = DateTime.Now.AddMinutes(-2)
            };
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                dc.PosSale.InsertOnSubmit(sale);
                foreach (var line in lines)
                {
                    dc.PosSaleDetail.InsertOnSubmit(new PosSaleDetail
                    {
                        localid = Guid.NewGuid().ToString(), saleid = sale.id, goodsid = line.goodsId, datailname = line.name, quantity = line.quantity,
                        saleprice = line.price, salepriceactual = line.price, totalamount = line.quantity * line.price, receivedamount = line.quantity * line.price,
                        isrefund = original != null, createat = sale.createat
                    });
                }
                // A single cash payment covers the whole total. It is negated for a return, so
                // returning 5 薯片 at 6.00 books -30.00.
                dc.PosSalePayment.InsertOnSubmit(new PosSalePayment
                {
                    localid = Guid.NewGuid().ToString(), possaleid = sale.id, salecode = saleCode, paymentcode = "CSH", pospaymentid = 1,
                    pospaymentname = "现金", amount = (original != null ? -1 : 1) * total, lastupdateat = sale.createat
                });
                dc.SubmitChanges();
            }
            new HistLsBC().UploadSale();
        }

        [Fact]
        public void ASaleTakesStockKeptGoodsFromTheStockSoTheNextSaleIsRefusedAndItsReturnPutsThemBack()
        {
            using (var till = Till())
            {
                // Sells all 20 of 薯片's opening stock, together with 1.5 of 苹果.
                SaleUploaded("0012601010001", null, (102, "薯片", 20m, 6.00m), (103, "苹果", 1.5m, 12.80m));

                Assert.Equal(0m, StockShown("薯片"));
                // QueryIsAllowSell returns the goods it refuses. Only 102 comes back, since 薯片 now
                // has 0 in stock and 苹果 keeps no stock at all.
                var refused = JObject.Parse(PosApi.QueryIsAllowSell(new Dictionary<string, decimal> { { "102", 1m }, { "103", 1m } }));
                Assert.Equal("102", (string) refused["data"].Single()["goodsId"]);
                // 苹果 keeps no stock, so the sale books none for it
                Assert.DoesNotContain(till.Store()["tenants"][0]["stock"], s => (int) s["goodsId"] == 103);

                // A return of 5 薯片 that names the first sale as its original. It puts 5 back, so 0
                // becomes 5 and a sale of 5 is allowed again.
                SaleUploaded("0012601010002", "0012601010001", (102, "薯片", 5m, 6.00m));

                Assert.Equal(5m, StockShown("薯片"));
                Assert.Empty(JObject.Parse(PosApi.QueryIsAllowSell(new Dictionary<string, decimal> { { "102", 5m } }))["data"]);
            }
        }

        [Fact]
        public void APurchaseStockInRaisesTheStockThatTheStockQueryShows()
        {
            using (Till())
            {
                Assert.Equal(100m, StockShown("矿泉水"));
                var supplier = new OrganizationService().GetSuppliers().First();
                // Receives 10 of goods 100 at 1.00 and 6 of goods 101 at 2.00.
                BillModel bill = SubmitAndReview(StockBillType.Purchase, supplier, (100, 10m, 1.00m), (101, 6m, 2.00m));

                // 100 + 10 = 110. The 可乐 line is found through the search string KL: 50 + 6 = 56.
                Assert.Equal(110m, StockShown("矿泉水"));
                Assert.Equal(56m, StockShown("KL"));
                BillModel listed = Listed(StockBillType.Purchase, bill.Bill.code);
                // Once reviewed, the online list reports status 5 and the auditor's name.
                Assert.Equal(5, listed.Bill.status);
                Assert.Equal("店长", listed.Bill.auditempname);
                Assert.Equal(new[] { "矿泉水", "可乐", "合计：" }, listed.GoodsDetails.Select(d => d.goodsname));
                // The 合计 row totals 10 × 1.00 + 6 × 2.00 = 22.00.
                Assert.Equal(22.00m, listed.GoodsDetails.Last().amount);
            }
        }

        [Fact]
        public void APurchaseReturnLowersTheStock()
        {
            using (Till())
            {
                // Returns 4 薯片 to the last supplier, which takes its stock from 20 to 16.
                SubmitAndReview(StockBillType.Purchase_Return, new OrganizationService().GetSuppliers().Last(), (102, 4m, 3.50m));

                Assert.Equal(16m, StockShown("薯片"));
            }
        }

        [Fact]
        public void AStockCountShowsItsDifferenceAndSetsTheStockToTheCountedQuantity()
        {
            using (Till())
            {
                // Submitted only, not reviewed: 15 薯片 counted against the 20 in stock.
                string code = Submitted(StockBillType.Inventory, new RespSelectModel(StockBillType.Inventory), (102, 15m, 3.50m)).Bill.code;
                // The listed line's difference is 15 − 20 = -5.
                Assert.Equal(-5m, Listed(StockBillType.Inventory, code).GoodsDetails.First().quantitypal);

                var service = new StockService(StockBillType.Inventory);
                // Reviewing the listed count sets the stock to the counted 15, not to 20 − 5 + 15.
                Assert.Equal("", service.ReviewBill(Listed(StockBillType.Inventory, code)));
                Assert.Equal(15m, StockShown("薯片"));
                // A second review of the same count is refused with a message, so the count is
                // applied only once.
                Assert.Equal("该单据已审核", service.ReviewBill(Listed(StockBillType.Inventory, code)));
            }
        }

        [Fact]
        public void ALossLowersTheStockAndAGoodsOutOfStockIsWarnedOf()
        {
            using (Till())
            {
                // CheckStockWarning is private and is called through reflection. It returns ""
                // when nothing is short, and otherwise returns the short goods' names after a
                // heading line.
                var warning = typeof(NewPosMainChooseController).GetMethod("CheckStockWarning", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Equal("", warning.Invoke(new NewPosMainChooseController(), null));

                // Losses are entered as negative quantities: 可乐 50 − 3 = 47, and 薯片 20 − 20 = 0,
                // which brings on the warning.
                SubmitAndReview(StockBillType.PAL, new RespSelectModel(StockBillType.PAL), (101, -3m, 2.00m), (102, -20m, 3.50m));

                Assert.Equal(47m, StockShown("可乐"));
                Assert.Equal("以下商品库存不足:\r\n薯片", warning.Invoke(new NewPosMainChooseController(), null));
            }
        }

        [Fact]
        public void ARequisitionToTheDistributionCentreIsListedWithItsLinesAndLeavesTheStock()
        {
            using (Till())
            {
                // The centre is the only branch the store can pick.
                Assert.Equal(new[] { "配送中心" }, new OrganizationService().GetBranches().Select(b => b.BranchName));
                BillModel bill = SubmitAndReview(StockBillType.YH, Centre, (100, 48m, 1.00m));

                BillModel listed = Listed(StockBillType.YH, bill.Bill.code);
                Assert.Equal("配送中心", listed.Bill.deliverybranchname);
                Assert.Equal(48m, listed.GoodsDetails.First().quantity);
                // A requisition only asks the centre for goods, so 矿泉水 stays at its opening 100.
                Assert.Equal(100m, StockShown("矿泉水"));
            }
        }

        [Fact]
        public void AGoodsTakenOffALocalDraftStaysOffWhenTheDraftIsKeptAgain()
        {
            using (Till())
            {
                var service = new StockService(StockBillType.YH);
                BillModel created = Created(StockBillType.YH, Centre, (100, 48m, 1.00m), (101, 24m, 2.00m));
                // The first 暂存 keeps both lines, 矿泉水 and 可乐, in the local store.
                service.BaseStockService.SaveLocal(created);
                string code = created.Bill.code;

                // 编辑 of the draft as FrmStockBillIndex opens it (its lines without the 合计 row), 可乐 taken off, then 暂存.
                BillModel draft = Drafted(code);
                // Drops the 合计 row that Drafted's GetBillDetails appended, so that only goods
                // lines are saved again.
                draft.GoodsDetails.RemoveAt(draft.GoodsDetails.Count - 1);
                draft.GoodsDetails.RemoveAll(d => d.goodsid == 101);
                service.BaseStockService.SaveLocal(draft);

                // On reading back, only 矿泉水 is left, followed by the 合计 row that the details call
                // adds again.
                Assert.Equal(new[] { "矿泉水", "合计：" }, Drafted(code).GoodsDetails.Select(d => d.goodsname));
            }
        }

        /// <summary>The draft as the tile's list (本地) shows it, with its lines as a click on its card loads them.</summary>
        private static BillModel Drafted(string code)
        {
            var service = new StockService(StockBillType.YH);
            // The local list is read with no branch and IsOnline false, and the bill is then found
            // by its code.
            var request = new RequestIndexModel { billType = (int)StockBillType.YH, IsOnline = false, PageSize = 5 };
            BillModel bill = service.GetBills(request).Single(b => b.BillCode == code);
            request.localId = bill.Bill.localid;
            // A local draft's lines are looked up by its localid, with no listed bill passed in.
            bill.GoodsDetails = service.GetBillDetails(request, null);
            return bill;
        }

        [Fact]
        public void ADeliveryInReceivesTheCentresOutBillOnceAndRaisesTheStock()
        {
            using (Till())
            {
                // FrmInStorageCreate: 选单 lists the centre's out-bills to this store, then loads the chosen one's lines
                var request = new RequestIndexModel { PageSize = 5 };
                // The centre (2002) has exactly one out-bill to this store, holding 24 矿泉水 and 12
                // 可乐.
                PosStockBill outBill = ExWarehouseService.Instance.GetBills(2002, request).Single();
                var create = new CreateViewModel(StockBillType.Deliver_In_Storage);
                create.BillModel.Bill = InStorageService.GetInstance().GetDefaultCreateBill(new RespSelectModel(StockBillType.Deliver_In_Storage) { BranchId = 2002, BranchName = "配送中心" });
                create.BillModel.Bill.code = InStorageService.GetInstance().GetNextBillNumber(7);
                // The out-bill's code, set on the in-bill, ties the receipt to that out-bill.
                create.BillModel.Bill.exbillcode = outBill.exbillcode;
                // The lines are loaded without a total row, in the same shape in which they are
                // submitted.
                create.BillModel.GoodsDetails = InStorageService.GetInstance().GetBillDetails(new RequestIndexModel
                {
                    currBillCode = outBill.exbillcode, remoteId = outBill.orderid, branchId = "2002", IsAddTotalItem = false
                });
                Assert.Equal("", InStorageService.GetInstance().SubmitBillInfo(create.BillModel, null));
                // Unlike the other bills, this one is passed to ReviewBill with its status set to
                // 审核.
                create.BillModel.Bill.status = StockBillStatus.审核;
                Assert.Equal("", InStorageService.GetInstance().ReviewBill(create.BillModel));

                // 100 + 24 = 124 and 50 + 12 = 62.
                Assert.Equal(124m, StockShown("矿泉水"));
                Assert.Equal(62m, StockShown("可乐"));
                // The received out-bill no longer appears among the centre's out-bills, so it
                // cannot be received a second time.
                Assert.Empty(ExWarehouseService.Instance.GetBills(2002, request));
            }
        }

        [Fact]
        public void ADeliveryOutToTheCentreLowersTheStock()
        {
            using (Till())
            {
                // Sends 30 矿泉水 to the centre: 100 − 30 = 70.
                BillModel bill = SubmitAndReview(StockBillType.Deliver_Ex_Warehouse, Centre, (100, 30m, 1.00m));

                Assert.Equal(70m, StockShown("矿泉水"));
                Assert.Equal("配送中心", Listed(StockBillType.Deliver_Ex_Warehouse, bill.Bill.code).Bill.deliverybranchname);
            }
        }

        [Fact]
        public void TheShoppingGuidesAreTheStoresEmployees()
        {
            using (Till())
            {
                CurrUserLogin.CurrReadAllOpt.GetGuideList();

                // The guide list holds the store's two employees, in code order.
                Assert.Equal(new[] { "0001", "0002" }, CurrUserLogin.CurrReadAllOpt.GuideList.Select(g => g.code));
            }
        }
    }
}
