/*
 * Runs the till's coupon and prepaid-card calls against the example store and checks the JSON
 * replies the payment window would get. Each test opens an authorised till through
 * MemberTests.AuthorisedTill and sets CurrUserLogin.CurrSaleTradeInfo to a sale before any coupon
 * or card call. Ok turns a reply's isSuccess into a bool, and CouponsOfZhangSan lists the coupon
 * codes member 60001 can still use. A test's calls change the store as they go, such as a coupon
 * used or a card balance lowered, so later asserts in that test depend on the earlier calls and
 * their order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.UCControls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// The shop's coupons and prepaid face-value cards (面值卡) against the cloud stand-in's example store (张三's
    /// 满10减5 coupon 9100000001 and 9折 coupon 9100000002, the card 7700000001 holding 100), through the calls the
    /// payment window's 券 and 面值卡 pages, 面值卡余额查询 and taking a payment line off make.
    /// </summary>
    public class CouponTests
    {
        /// <summary>
        /// Compares the string form of isSuccess with "True". A JSON true converts to "True"
        /// through the string cast, so false, any other value or a missing field all read as not
        /// successful.
        /// </summary>
        private static bool Ok(string reply)
        {
            return "True".Equals((string) JsonUtil.JsonToJObject(reply)["isSuccess"]);
        }

        /// <summary>
        /// The coupon codes in member 60001's list are sorted, so the asserts can compare them with
        /// a fixed ordered array whatever order the reply uses.
        /// </summary>
        private static string[] CouponsOfZhangSan()
        {
            return ((JArray) JsonUtil.JsonToJObject(PosApi.QryCouponsOfVip("60001", "0", 0m))["data"]).Select(c => (string) c["cardCode"]).OrderBy(c => c).ToArray();
        }

        [Fact]
        public void ACouponPaysOneOrderAboveItsLimitIsThenRefusedAndBackupCardMakesItUsableAgain()
        {
            // The till is disposed at the end of the block, after the asserts have run.
            using (MemberTests.AuthorisedTill())
            {
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "0012612140001", TradeFlag = "T" };
                // Both coupons must be usable at the start, or the later checks that a coupon
                // drops out of the list and comes back mean nothing.
                Assert.Equal(new[] { "9100000001", "9100000002" }, CouponsOfZhangSan());

                // An order amount of 8 is under this coupon's limit and is refused. An amount of
                // 10.8 passes, and the reply gives cardType "1" and the face value of 5 taken off.
                Assert.False(Ok(PosApi.useCardForCt("9100000001", 8m)));
                JObject used = JsonUtil.JsonToJObject(PosApi.useCardForCt("9100000001", 10.8m));
                Assert.Equal("1", (string) used["data"]["cardType"]);
                Assert.Equal(5m, (decimal) used["data"]["faceValue"]);
                // The coupon's use is now recorded as paid for this sale number and member 60001.
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.CouponPayQuery("0012612140001", "9100000001", 60001))["data"]["paid"]);

                // The same coupon cannot be used a second time, and it drops out of the member's
                // list.
                JObject again = JsonUtil.JsonToJObject(PosApi.useCardForCt("9100000001", 10.8m));
                Assert.Equal("该卡券已使用", (string) again["message"]);
                Assert.Equal(new[] { "9100000002" }, CouponsOfZhangSan());

                // backupCard returns the used coupon. A second return is refused because the
                // coupon is no longer used, and the coupon is back in the list and can pay again.
                Assert.True(Ok(PosApi.backupCard("9100000001", out _)));
                Assert.Equal("该卡券尚未使用!", (string) JsonUtil.JsonToJObject(PosApi.backupCard("9100000001", out _))["message"]);
                Assert.Equal(new[] { "9100000001", "9100000002" }, CouponsOfZhangSan());
                Assert.True(Ok(PosApi.useCardForCt("9100000001", 10.8m)));
            }
        }

        /// <summary>
        /// Cancelling a sale paid in part with coupons (NewPayOutController.BackICInfo, as PosCalculate.TradeCancle runs it)
        /// reports success only when the cloud has taken every coupon back.
        /// </summary>
        [Fact]
        public void CancellingASaleFailsWhenTheCloudDoesNotTakeACouponBack()
        {
            using (MemberTests.AuthorisedTill())
            {
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "0012612140003", TradeFlag = "T" };
                // The coupon is used under this sale first, so there is something for BackICInfo
                // to take back.
                Assert.True(Ok(PosApi.useCardForCt("9100000001", 10.8m)));

                // A single payment line of type YHQ names the coupon and its amount of 5.
                // BackICInfo is then run on this list.
                CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo> { new HistLsPayDetailEntityInfo { PayType = "YHQ", YHQCode = "9100000001", PayTotal = 5m } };
                Assert.True(NewPayOutController.BackICInfo());
                // The returned coupon shows in the member's list again.
                Assert.Equal(new[] { "9100000001", "9100000002" }, CouponsOfZhangSan());

                // Code 9100000009 is not among the store's coupons, so the cloud takes nothing
                // back and BackICInfo reports failure.
                CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo> { new HistLsPayDetailEntityInfo { PayType = "YHQ", YHQCode = "9100000009", PayTotal = 5m } };
                Assert.False(NewPayOutController.BackICInfo());
            }
        }

        [Fact]
        public void ShowingTheCouponsOfAMemberWithoutAnyAfterZhangSansDropsHisCardsAndSaysThereAreNone()
        {
            using (MemberTests.AuthorisedTill())
            using (var form = new Form())
            {
                // 会员 → 优惠券 shows the coupons only (JustShow), first 张三's two, then 李四's none.
                var coupons = new UCSelectCoupon { Dock = DockStyle.Fill, JustShow = true };
                // The control sits on a shown form. Control.Visible is true only when every parent
                // is visible, so without Show the check on lblNoCoupons could never pass.
                form.Controls.Add(coupons);
                form.Show();
                // Find searches all levels by name, and Single also asserts there is exactly one
                // list control.
                var list = coupons.Controls.Find("ucCouponList", true).Single();
                // lblNoCoupons and LoadCoupons are private, so they are reached through
                // reflection.
                var noCoupons = (Control) typeof(UCCouponList).GetField("lblNoCoupons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
                var load = typeof(UCSelectCoupon).GetMethod("LoadCoupons", BindingFlags.Instance | BindingFlags.NonPublic);

                // The member id goes second as a long. The first call loads member 60001.
                load.Invoke(coupons, new object[] { 0, 60001L, 0, 20m });
                // DoEvents handles queued window messages before the cards are counted.
                Application.DoEvents();
                Assert.Equal(2, list.Controls.Find("pnlMain", true).Single().Controls.OfType<CCCouponCard>().Count());

                load.Invoke(coupons, new object[] { 0, 60002L, 0, 20m });
                Application.DoEvents();
                // Loading a member who has no coupons must remove the previous member's cards and
                // show the label, not leave the old cards in place.
                Assert.Empty(list.Controls.Find("pnlMain", true).Single().Controls.OfType<CCCouponCard>());
                Assert.True(noCoupons.Visible);
            }
        }

        [Fact]
        public void APrepaidCardPaysWhatItHoldsAndNoMoreAndARefundPutsThePaymentBack()
        {
            using (MemberTests.AuthorisedTill())
            {
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "0012612140002", TradeFlag = "T" };

                // The fourth argument is this payment's own number. The same number is used below
                // to query the payment and to refund it.
                Assert.True(Ok(PosApi.DenominationCardVerificationpay("7700000001", "12", "30.50", "0012612140002071500", 0)));
                // The card held 100, and 100 − 30.50 = 69.5.
                Assert.Equal(69.5m, (decimal) JsonUtil.JsonToJObject(PosApi.DenominationCardQuery("7700000001"))["data"]["storeAmount"]);
                Assert.True(Ok(PosApi.DenominationCardVerificationquery("7700000001", "0012612140002071500")));

                // 70 is more than the 69.5 left, so the payment is refused.
                JObject tooMuch = JsonUtil.JsonToJObject(PosApi.DenominationCardVerificationpay("7700000001", "12", "70", "0012612140002071501", 0));
                Assert.StartsWith("卡中余额不足", (string) tooMuch["message"]);
                // The JObject indexer is case-sensitive, so this checks that the reply has only
                // the lowercase message key.
                Assert.Null(tooMuch["Message"]);
                // A refused payment leaves no record that the query could find.
                Assert.False(Ok(PosApi.DenominationCardVerificationquery("7700000001", "0012612140002071501")));
                Assert.False(Ok(PosApi.DenominationCardQuery("7700000009")));

                // The first refund succeeds. Repeating it with the same number is refused, so the
                // balance goes back to exactly 100 and the payment can no longer be found.
                Assert.True(Ok(PosApi.DenominationCardVerificationrefund("7700000001", "12", "30.50", "0012612140002071500", 1, out _)));
                Assert.False(Ok(PosApi.DenominationCardVerificationrefund("7700000001", "12", "30.50", "0012612140002071500", 1, out _)));
                Assert.Equal(100m, (decimal) JsonUtil.JsonToJObject(PosApi.DenominationCardQuery("7700000001"))["data"]["storeAmount"]);
                Assert.False(Ok(PosApi.DenominationCardVerificationquery("7700000001", "0012612140002071500")));
            }
        }
    }
}
