/*
 * Checks amounts the till prints by calling its formatting code directly through reflection. One
 * test builds a delivery slip from a single free order line and reads the subtotal back twice:
 * from the goods list and from the template field with id "amount". The other runs the handover
 * report's detail printing over a one-sale shift and searches the collected records for the sales
 * heading and the total. Both tests first reset the shared static CurrUserLogin.CurrReadAllOpt,
 * which the formatting code reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using Xunit;

namespace belbebex.tests.Printing
{
    /// <summary>
    /// Amounts the till writes on its slips: the delivery slip's lines (配送单) and the handover report's sales
    /// section (交班), each built by the till's own formatting code from a plain order or shift.
    /// </summary>
    public class PrintedAmountsTests
    {
        [Fact]
        public void AFreeDeliveryLineOfThreeWithASpecSurchargeChargesTheWholeSurcharge()
        {
            // Fresh settings, so the goods catalogue holds only item 101, the item the order line
            // names, and nothing left by another test.
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Item> { new Item { id = 101, goodsname = "可乐", saleprice = 3.5m, goodsunitname = "瓶", catid = 3 } };
            // 3 可乐 given free, in the large size that adds 2 a bottle: the line's surcharge is 6.
            var free = new PosOrderDetail { id = 1, goodsinfoid = 101, goodsinfoname = "可乐", quantity = 3, saleprice = 3.5m, salepriceactual = 0m, isfreeofcharge = true, specAddAmount = 6m };
            // No spec rows are passed, so the surcharge the test expects comes from the line's
            // specAddAmount alone.
            var api = new PosCustomPrintAPI(new PosOrderInfo { isrefund = false }, new List<PosOrderDetail> { free }, new List<PosSaleGoodsSpec>());
            var amount = new CustomizeSettlementTemplate { id = "amount" };

            // InitDeliveryGoodsList is non-public, so it is invoked by reflection with the slip's
            // templates; it fills PrintGoodsInfos and writes the slip total into the "amount"
            // template.
            typeof(PosCustomPrintAPI).GetMethod("InitDeliveryGoodsList", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(api, new object[] { new List<CustomizeSettlementTemplate> { amount } });

            // The line is free, so its price counts as 0: 3 × 0 + the surcharge of 6 gives 6,
            // written with no decimals. The line under test is read at index 1.
            Assert.Equal("6", api.PrintGoodsInfos[1].Subtotal);
            // With only one line on the slip, the slip's amount must equal that line's subtotal.
            Assert.Equal("6", amount.value);
        }

        [Fact]
        public void AHandoverReportOfAShiftWithSalesButNoReturnsShowsItsSalesAmount()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            // Checked out two minutes ago, which is after the shift's log-in an hour ago as set
            // below.
            var sale = new PosSale { id = Guid.NewGuid().ToString(), salecode = "0012601010005", isrefund = false, totalamount = 7m, checkoutat = DateTime.Now.AddMinutes(-2) };
            // The detail's saleid is set to the sale's salecode, not to its id.
            var line = new PosSaleDetail { localid = Guid.NewGuid().ToString(), saleid = sale.salecode, goodsid = 101, datailname = "可乐", quantity = 2, totalamount = 7m, isrefund = false };
            var records = new List<TransferPrintRecord>();

            // The controller is found by its full name in the assembly that holds
            // PosPrintController, because the test does not name the type directly.
            Type controller = typeof(PosPrintController).Assembly.GetType("belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi.PrintFormatController");
            // PrintDetail has overloads; Single picks the one whose first parameter is
            // List<PosSale> and throws if none or several match. The records list passed here
            // collects the printed lines.
            controller.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).Single(m => m.Name == "PrintDetail" && m.GetParameters()[0].ParameterType == typeof(List<PosSale>))
                .Invoke(Activator.CreateInstance(controller), new object[]
                {
                    new List<PosSale> { sale }, new List<PosSaleDetail> { line }, new List<PosPrintPayment>(), new List<PosPrintPayment>(), new List<VipTradeHistory>(),
                    records, new List<LogoutCardHistory>(), new PosCashierWork { loginat = DateTime.Now.AddHours(-1) }, new Hashtable(), new Hashtable(), "0", false
                });

            Assert.Contains(records, r => r.content == "销售额");
            // The total of 7m is printed with two decimals, 7.00; trailing padding is trimmed
            // before the end is compared.
            Assert.Contains(records, r => r.content.StartsWith("合计") && r.content.TrimEnd().EndsWith("7.00"));
        }
    }
}
