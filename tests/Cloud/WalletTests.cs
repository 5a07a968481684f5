using System.Collections.Generic;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// 会员钱包 (HYQB) and 积分 (JF) payments against the cloud stand-in's example store (张三 60001: balance 100,
    /// 50 points, 普通会员 at 10 points a yuan), through the till's own calls: the payment upload
    /// (PosPayOutNewBC.HYQBOrJFPay), its cancel, the points query after a restart and the 退货 correction.
    /// </summary>
    public class WalletTests
    {
        private static string Pay(string token, string saleCode, string code, string amount)
        {
            var line = new PaymentTableS { vipId = "60001", mainVipId = "60001", paymentCode = code, saleCode = saleCode, amount = amount, posPaymentId = code == "JF" ? "12" : "11" };
            return (string) JsonUtil.JsonToJObject(PosApi.UploadVipGlide(token, JsonUtil.ObjectToJson(new List<PaymentTableS> { line })))["result"];
        }

        private static decimal Zhang(string field)
        {
            return (decimal) JsonUtil.JsonToJObject(PosApi.QryVipById("60001"))["data"][field];
        }

        [Fact]
        public void AWalletPaymentTakesTheBalanceOnceIsRefusedAboveItAndComesBackOnCancelAndOnReturn()
        {
            using (MemberTests.AuthorisedTill())
            {
                Assert.Equal("SUCCESS", Pay("S1070908", "S1", "HYQB", "1.80"));
                Assert.Equal("SUCCESS", Pay("S1070908", "S1", "HYQB", "1.80"));
                Assert.Equal(98.20m, Zhang("vipStore"));

                JObject refused = JsonUtil.JsonToJObject(PosApi.UploadVipGlide("S2070910", JsonUtil.ObjectToJson(new List<PaymentTableS>
                    { new PaymentTableS { vipId = "60001", paymentCode = "HYQB", saleCode = "S2", amount = "98.30" } })));
                Assert.Equal("FAILURE", (string) refused["result"]);
                Assert.Contains("余额不足", (string) refused["message"]);
                Assert.Equal(98.20m, Zhang("vipStore"));

                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.CancelVipTrade("60001", "S1", "S1070908"))["isSuccess"]);
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.CancelVipTrade("60001", "S1", "S1070908"))["isSuccess"]);
                Assert.Equal(100m, Zhang("vipStore"));

                // 退货 of a wallet sale: the refunded amount comes back, no more than the sale paid from the wallet
                Assert.Equal("SUCCESS", Pay("S3070920", "S3", "HYQB", "1.80"));
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.VipStoreCorrectForPos("60001", "1.8", "R1", "S3", "60001", out _))["isSuccess"]);
                Assert.False((bool) JsonUtil.JsonToJObject(PosApi.VipStoreCorrectForPos("60001", "1.8", "R2", "S3", "60001", out _))["isSuccess"]);
                Assert.Equal(100m, Zhang("vipStore"));
            }
        }

        [Fact]
        public void APointsPaymentTakesItsPointsIsRefusedAboveThemAndTheQueryAfterARestartFollowsItsCancel()
        {
            using (MemberTests.AuthorisedTill())
            {
                Assert.Equal(10m, (decimal) JsonUtil.JsonToJObject(PosApi.QryVipScoreRule("1"))["data"]["scoreUsage"]);
                Assert.Equal("FAILURE", Pay("P1070930", "P1", "JF", "51.00"));
                Assert.Equal("SUCCESS", Pay("P2070931", "P2", "JF", "8.00"));
                Assert.Equal(42m, Zhang("remainingScore"));
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.ScorePayQuery("P2070931", 60001))["data"]["paid"]);

                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.CancelVipTrade("60001", "P2", "P2070931"))["isSuccess"]);
                Assert.Equal(50m, Zhang("remainingScore"));
                Assert.False((bool) JsonUtil.JsonToJObject(PosApi.ScorePayQuery("P2070931", 60001))["data"]["paid"]);
            }
        }
    }
}
