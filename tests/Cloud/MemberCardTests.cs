/*
 * Checks the till's member-card calls and card refunds against the example store, and checks how
 * the IC reader cleans a card number. The two cloud tests open an authorised till through
 * MemberTests.AuthorisedTill and parse each reply with Card; the replies signal the outcome as
 * SUCCESS or FAILURE in a Result or result field. The reader test needs no till. It puts
 * JunkPrefixReader, a fixed fake ICard, in place of the worker's private _reader and calls
 * ReadCardNo.
 */
using System.Reflection;
using belbebex.pos.equipments.ic;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.pos.utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// Member cards (/pos/rsa's member-card actions) and 会员退款 / 退卡 through the till's own calls, on the
    /// example store's 张三 (60001, card 8800000001, 余额 100) and 李四 (60002, no card).
    /// </summary>
    public class MemberCardTests
    {
        private static JObject Card(string response)
        {
            return JsonUtil.JsonToJObject(response);
        }

        [Fact]
        public void ACardFindsOnlyItsOwnMemberAndNoLongerOnceReplaced()
        {
            using (MemberTests.AuthorisedTill())
            {
                // The key and card auth were fetched by GetSecretKey during AuthorisedTill and are
                // passed to every card call in this test.
                string key = CurrUserLogin.SecretKey, auth = CurrUserLogin.AuthCard;
                Assert.Equal("60001", (string) Card(PosApi.VerifyUserCard("8800000001", key))["Vip"]);
                // A card already bound to 60001 cannot be given to 60002, and 60001 cannot take a
                // second card while it has one.
                Assert.Equal("FAILURE", (string) Card(PosApi.InitUserCard("8800000001", auth, "60002", key))["Result"]);
                Assert.Equal("FAILURE", (string) Card(PosApi.InitUserCard("8800000002", auth, "60001", key))["Result"]);

                // 卡补办 as NewFrmMemberListViewController.RepairClick runs it
                string old = (string) JObject.Parse((string) Card(PosApi.checkCard(60001, key))["Card"])["code"];
                // The old card is deleted before the new one is bound. Binding while the old card
                // is still bound is refused, as the asserts above show.
                Assert.Equal("SUCCESS", (string) Card(PosApi.DeleCard(old, auth, key))["Result"]);
                Assert.Equal("SUCCESS", (string) Card(PosApi.InitUserCard("8800000009", auth, "60001", key))["Result"]);

                // After the replacement, a member is found only by the new card. The old card no
                // longer verifies and cannot be deleted again.
                Assert.Equal(60001, MemberTests.PutIn("8800000009", out _).posMember.id);
                Assert.Null(MemberTests.PutIn("8800000001", out _));
                Assert.Equal("FAILURE", (string) Card(PosApi.VerifyUserCard("8800000001", key))["Result"]);
                Assert.Equal("FAILURE", (string) Card(PosApi.DeleCard("8800000001", auth, key))["Result"]);
            }
        }

        [Fact]
        public void ARefundComesOffTheBalanceAndRefundingTheCardEndsCardAndMember()
        {
            using (MemberTests.AuthorisedTill())
            {
                // Refunding 10 of the 100 leaves 90. Then 91 is more than is held, and card
                // 8800000001 does not belong to member 60002, so both refunds are refused.
                Assert.Equal("SUCCESS", (string) Card(PosApi.RefundVipStore("8800000001", "", "10", "60001"))["result"]);
                Assert.Equal(90m, (decimal) Card(PosApi.QryVipById("60001"))["data"]["vipStore"]);
                Assert.Equal("FAILURE", (string) Card(PosApi.RefundVipStore("8800000001", "", "91", "60001"))["result"]);
                Assert.Equal("FAILURE", (string) Card(PosApi.RefundVipStore("8800000001", "", "5", "60002"))["result"]);

                // Refunding the whole 90 ends both the card and the member, so the card no longer
                // verifies and the member lookup fails.
                Assert.Equal("SUCCESS", (string) Card(PosApi.VipRefundCard("8800000001", "", "90"))["result"]);
                Assert.Equal("FAILURE", (string) Card(PosApi.VerifyUserCard("8800000001", CurrUserLogin.SecretKey))["Result"]);
                Assert.Equal("FAILURE", (string) Card(PosApi.QryVipById("60001"))["result"]);
            }
        }

        private class JunkPrefixReader : ICard
        {
            public bool ReadCard(string password, ref string cardNo, bool isCustomConfig, string sector, string piece, string cardNoLength)
            {
                // A control character and a semicolon come before the digits.
                cardNo = "\u0002;8800000001";
                return true;
            }
        }

        [Fact]
        public void TheIcReaderDropsEveryLeadingCharacterThatIsNoLetterOrDigit()
        {
            using (var worker = new IcCardReadingWorker(null, new IcCardOptions { ReaderType = "Urf_R330" }))
            {
                // The worker's reader is swapped after construction, so ReadCardNo reads from the
                // fake reader and not from a device.
                typeof(IcCardReadingWorker).GetField("_reader", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(worker, new JunkPrefixReader());
                // The expected value shows that both leading characters are removed and the digits
                // are kept.
                Assert.Equal("8800000001", typeof(IcCardReadingWorker).GetMethod("ReadCardNo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(worker, null));
            }
        }
    }
}
