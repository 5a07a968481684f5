using System;
using System.Collections.Generic;
using System.Reflection;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using Xunit;

namespace belbebex.tests.Printing
{
    /// <summary>
    /// Amounts the till writes on its slips: the delivery slip's lines (配送单), built by the till's own
    /// formatting code from a plain order.
    /// </summary>
    public class PrintedAmountsTests
    {
        [Fact]
        public void AFreeDeliveryLineOfThreeWithASpecSurchargeChargesTheWholeSurcharge()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Item> { new Item { id = 101, goodsname = "可乐", saleprice = 3.5m, goodsunitname = "瓶", catid = 3 } };
            // 3 可乐 given free, in the large size that adds 2 a bottle: the line's surcharge is 6.
            var free = new PosOrderDetail { id = 1, goodsinfoid = 101, goodsinfoname = "可乐", quantity = 3, saleprice = 3.5m, salepriceactual = 0m, isfreeofcharge = true, specAddAmount = 6m };
            var api = new PosCustomPrintAPI(new PosOrderInfo { isrefund = false }, new List<PosOrderDetail> { free }, new List<PosSaleGoodsSpec>());
            var amount = new CustomizeSettlementTemplate { id = "amount" };

            typeof(PosCustomPrintAPI).GetMethod("InitDeliveryGoodsList", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(api, new object[] { new List<CustomizeSettlementTemplate> { amount } });

            Assert.Equal("6", api.PrintGoodsInfos[1].Subtotal);
            Assert.Equal("6", amount.value);
        }
    }
}
