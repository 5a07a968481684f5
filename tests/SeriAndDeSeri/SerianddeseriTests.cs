/*
 * Checks serianddeseri both ways: an ORDER with a nested info object and a detail list makes the
 * trip to text and back, and text made from another type is written but not read back.
 */
using System.Collections.Generic;
using SeriAndDeSeri;
using Xunit;

namespace belbebex.tests.SeriAndDeSeri
{
    public class SerianddeseriTests
    {
        [Fact]
        public void OrderRoundTripsThroughString()
        {
            var order = new ORDER
            {
                printType = 2,
                orderinfo = new OrderInfo { branchname = "总店", discountamount = 1.5m },
                orderdetailinfo = new List<OrderDetailInfo> { new OrderDetailInfo { goodsinfoname = "可乐", quantity = 3m } }
            };
            var s = new serianddeseri();
            Assert.True(s.serializeObjToStr(order, out var text));
            Assert.True(s.deserializeStrToObj(text, out var back));
            // The root, a nested object and a list element are each checked, so each level of the
            // object survives the trip.
            Assert.Equal(2, back.printType);
            Assert.Equal("总店", back.orderinfo.branchname);
            Assert.Equal(3m, back.orderdetailinfo[0].quantity);
        }

        [Fact]
        public void ForeignPayloadIsRefused()
        {
            var s = new serianddeseri();
            // An ArrayList serializes without trouble; the test expects deserializeStrToObj to
            // return false for that text.
            Assert.True(s.serializeObjToStr(new System.Collections.ArrayList { "x" }, out var text));
            Assert.False(s.deserializeStrToObj(text, out _));
        }
    }
}
