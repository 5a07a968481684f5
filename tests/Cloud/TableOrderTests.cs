using System.Collections.Generic;
using System.Linq;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// Table mode with cloud ordering, through the till's own calls as PosTableBc sends them: 开台 (table/order/create),
    /// 落单 (table/order/update), 转台 (changeTable) and 关台 (close); the order's lines come back from table/order/detail,
    /// and each table's list (table) holds the order while it is open, on the table it was moved to.
    /// </summary>
    public class TableOrderTests
    {
        [Fact]
        public void ATableOrderIsOpenedOrderedMovedAndClosedWithTheTablesFollowingIt()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                // Opens an order on table A01 for two guests; the new order's id is read from the
                // reply's data.
                string orderId = (string)JsonUtil.JsonToJObject(PosApi.TableOrderCreate("A01", 2, 0))["data"]["orderId"];
                PosApi.TableOrderUpdate(JsonUtil.ObjectToJson(new TableOrderGoods
                {
                    orderId = orderId, tableCode = "A01", eatPeople = 2, clientType = "POS",
                    goodsInfos = new List<TableGoodsInfo> { new TableGoodsInfo { goodsId = 100, goodsName = "矿泉水", quantity = 2, salePrice = 2, goodsStatus = 2 } }
                }));

                // The detail is loaded back by id. The one line of two at 2.00 gives the total of
                // 4.
                TableOrderDetail detail = new PosTableBc().QueryTableOrderDetail(int.Parse(orderId));
                Assert.Equal(4m, detail.totalAmount);
                Assert.Equal("100", Assert.Single(detail.dietOrderDetails).goodsId);
                // While it is open, the order is listed under A01.
                Assert.Equal(new[] { orderId }, OpenOrders("A01"));

                // After the move the order appears only under A02.
                Assert.True((bool)JsonUtil.JsonToJObject(PosApi.OrderChangeTable(orderId, "A01", "A02"))["isSuccess"]);
                Assert.Empty(OpenOrders("A01"));
                Assert.Equal(new[] { orderId }, OpenOrders("A02"));

                Assert.True((bool)JsonUtil.JsonToJObject(PosApi.OrderClose(orderId))["isSuccess"]);
                Assert.Empty(OpenOrders("A02"));
                var kept = till.Store()["tenants"][0]["orders"].Single(o => (string)o["id"] == orderId);
                // The store keeps the closed order on A02 with status 6 and its single line.
                Assert.Equal("A02 6 1", string.Join(" ", kept["tableCode"], kept["orderStatus"], kept["dietOrderDetailShowVoList"].Count()));
            }
        }

        [Fact]
        public void AnOnlineBillKeepsTheAmountDueThatWasChangedOnThePos()
        {
            using (MemberTests.AuthorisedTill())
            {
                using (var connection = ReadAllOpt.GetConnectionNew())
                using (var data = new CashierDataContext(connection))
                {
                    // The goods are loaded so that the sale line can find goods 100.
                    ReadAllOpt.ReadGoodsInfo(data);
                }
                // 矿泉水 ×3 at 2.00, its amount due changed on the POS to 5.00 (1.67 a unit).
                var order = new TableOrderDetail
                {
                    id = "1", orderCode = "T1",
                    dietOrderDetails = new List<OrderDetail> { new OrderDetail { id = "1", goodsId = "100", goodsName = "矿泉水", quantity = 3, salePrice = 2, posChangeReceivedAmount = true, posActualPrice = 5 } }
                };
                var trade = new CurrTradeInfo();
                var lines = new List<RetailProdInfo>();
                // Turns the online order into a trade and its lines for the bill on table A01.
                new PosTableBc().GetOnlinePrintSaleInfo(order, new PosTableControl { Id = 1, Name = "A01" }, ref trade, ref lines);

                // The line keeps the POS-changed 5.00 instead of 3 × 2.00 = 6.00.
                Assert.Equal(5.00m, Assert.Single(lines).Total);
            }
        }

        [Fact]
        public void ARequiredItemPerGuestIsOrderedForEveryGuestAsFarAsTheStockGoes()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { PeopleAmount = 4 };
            // 米饭: 2 a guest, required at every opening, with 5 left of its sell-out limit.
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Item> { new Item { id = 100, goodsname = "米饭" } };
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.OrderingGoods = new List<OrderingGoods>
            {
                new OrderingGoods { goodsId = 100, goodsName = "米饭", required = true, requiredMode = 2, perRatio = 2 }
            };
            CurrUserLogin.CurrReadAllOpt.PosStackList.Add(new PosStackSell { goodsid = 100, quantity = 5 });

            // Four guests at 2 each would need 8, but only 5 are left, so the single entry's value
            // is capped at 5.
            Assert.Equal(5, Assert.Single(new PosTableBc().GetOrderingGoods(null)).Value);
        }

        private static IEnumerable<string> OpenOrders(string tableCode)
        {
            // The table is picked by code from the query's data, and it must be the only one with
            // that code.
            JToken table = JsonUtil.JsonToJObject(PosApi.TableFindAll("", tableCode))["data"].Single(t => (string)t["code"] == tableCode);
            return table["processingOrderList"].Select(o => (string)o["orderId"]).ToList();
        }
    }
}
