using System;
using System.Collections.Generic;
using belbebex.pos.extension;
using belbebex.pos.utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Pos
{
    /// <summary>
    /// Conversions the sale and the data download rest on.
    /// </summary>
    public class DataExtensionsTests
    {
        [Theory]
        [InlineData("2.345", "2.35")]
        [InlineData("-2.345", "-2.35")]
        [InlineData("2.344", "2.34")]
        public void MoneyRoundsHalfAwayFromZeroToTwoPlaces(string value, string expected)
        {
            Assert.Equal(decimal.Parse(expected), decimal.Parse(value).DecRound());
        }

        [Fact]
        public void IntegerConversionFollowsItsCallers()
        {
            // Flags from the server ("true"/"1") are stored as 1.
            Assert.Equal(1, "true".Obj2Int());
            Assert.Equal(1, "1".Obj2Int());
            // A PLU that is not an integer gives 0 (NewGoodsQuickCreateS refuses it).
            Assert.Equal(0, "12.5".Obj2Int());
            // A missing error_code falls back to the given 1, so it counts as a failure.
            var reply = JObject.Parse("{\"data\":{}}");
            Assert.Equal(1, reply["data"]["error_code"].Obj2Int(1));
            Assert.Equal(0, JObject.Parse("{\"error_code\":0}")["error_code"].Obj2Int(1));
        }

        [Fact]
        public void SaleSerialIsPaddedWithZerosToFourPlaces()
        {
            // PosCalculate pads the till's serial number this way.
            Assert.Equal("0007", "7".StrByRightFormat(4, "0"));
            Assert.Equal("1234", "1234".StrByRightFormat(4, "0"));
        }

        [Fact]
        public void RequestParametersKeepBracketsAndNullsInValues()
        {
            // PosApi sends this as paramsJson, e.g. a refund remark and a vipId left out.
            var sent = JsonUtil.ParamsToStringObj(new Dictionary<string, object> { { "remark", "[退款]" }, { "vipId", null } });
            Assert.Equal("{\"remark\":\"[退款]\",\"vipId\":null}", Uri.UnescapeDataString(sent));
        }
    }
}
