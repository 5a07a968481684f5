/*
 * Runs the member pages through the till's own code against the example store: member lookup and
 * member price, adding and stopping members, points, stored value, times cards, points earned on a
 * sale, and a member promotion's daily limit. AuthorisedTill is the shared setup and is also used
 * by the coupon and card tests. It registers a till, downloads and commits employees and goods,
 * logs in as 0001, adds vipCardAuthorize, fetches the secret key and hands the till back for the
 * caller to dispose. PutIn runs the member entry window's private lookup, so tests see what the
 * cashier would see, and Vip reads a member's record back from the cloud.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// The member pages against the cloud stand-in's example store (types 普通会员 with member price and
    /// 金卡会员 at 90%, members 张三 13800000001 / card 8800000001 and 李四 13900000002), each through the
    /// till's own calls after a scan registration, the employee and goods download, a local log-in as
    /// 0001 and 授权 (the employee rights are set here, as the Res table is not in the example store).
    /// </summary>
    public class MemberTests
    {
        internal static CloudTill AuthorisedTill()
        {
            var till = new CloudTill();
            Assert.Equal("", till.Register());
            // CommitData runs after both downloads, so employees and goods are stored before the
            // log-in and the goods lookups read them.
            DowloadBaseData.PagingDownloadTableData("Employee", true, 1, 20);
            DowloadBaseData.PagingDownloadTableData("Goods", true, 1, 20);
            DowloadBaseData.CommitData(true);
            // CrBack returns the rights or null. On null, the message goes into the assert text.
            CurrUserLogin.CurrentUserRight = new LoginController().CrBack("0001", "123456", out var message, out _);
            Assert.True(CurrUserLogin.CurrentUserRight != null, "CrBack message " + message);
            CurrUserLogin.CurrentUserRight.Authority.Add(AuthorityRight.vipCardAuthorize);
            // The key and card auth are cleared first, so the assert depends on this fetch and not
            // on a value left over from an earlier test.
            CurrUserLogin.SecretKey = "";
            CurrUserLogin.AuthCard = "";
            Assert.True(CurrUserLogin.CurrentUserRight.GetSecretKey(true));
            return till;
        }

        /// <summary>录入会员 as the cashier's OK button runs it: FrmNewMemberPutIn.GetVipInfo on the typed text.</summary>
        internal static PosMemberUtil PutIn(string text, out bool available)
        {
            // The window is built with the current option parameters and is disposed after the
            // lookup. It is never shown.
            using (var form = new FrmNewMemberPutIn(CurrUserLogin.CurrReadAllOpt.PosOptPrm))
            {
                form.txtCode1.Text = text;
                // GetVipInfo(false) gives the member found for the typed text, or null.
                // _isMemberAvailable is read afterwards so callers can tell a refused member from
                // one not found.
                var util = (PosMemberUtil) typeof(FrmNewMemberPutIn).GetMethod("GetVipInfo", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { false });
                available = (bool) typeof(FrmNewMemberPutIn).GetField("_isMemberAvailable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                return util;
            }
        }

        private static JObject Vip(string id)
        {
            return JsonUtil.JsonToJObject(PosApi.QryVipById(id));
        }

        [Fact]
        public void AMemberFoundByPhoneAtTheTillGetsTheMemberPriceForMineralWater()
        {
            using (AuthorisedTill())
            {
                PosMemberUtil member = PutIn("13800000001", out _);
                Assert.Equal("张三", member.posMember.vipname);
                Assert.Equal("普通会员", member.posMemberGrade.gradename);
                // The member's card number finds the same member as the phone number.
                Assert.Equal(60001, PutIn("8800000001", out _).posMember.id);

                // 矿泉水 goes into the sale, then the member is applied as FrmNewMainController.AfterVIPMember does.
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "20260101000001", TradeFlag = "T" };
                // A fresh sale and an empty line list ensure the water is the only line, so Single
                // below holds.
                CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
                int rec = 0;
                // Goods 100 goes in at 2.00, quantity 1.
                TradeProdBC.Instance.AddEntity(1, PosCalculate.GetGoodTemp("100", null), "6900000000017", false, 2.00m, 1, ref rec);
                // The member is set on the sale before AfterVIPDealGoods reprices the line.
                PosCalculate.SetCurrSaleTradeVipInfo(member);
                RetailProdInfo water = CurrUserLogin.CurrRetailProdInfo.Single();
                PosCalculate.AfterVIPDealGoods(water, CurrUserLogin.CurrRetailProdInfo, member, new List<RetailProdInfo>(), true);

                // The member price is 1.80, so the discount is 2.00 − 1.80 = 0.20 and the total is
                // 1.80 × 1.
                Assert.Equal(1.80m, water.SalePrice);
                Assert.Equal(1.80m, water.Total);
                Assert.Equal(0.20m, water.VipDscPrice);
            }
        }

        [Fact]
        public void ANewMemberOfAStoreTypeIsAddedOnceAndFoundAgainByPhoneInTheMemberList()
        {
            using (var till = AuthorisedTill())
            {
                var bc = new PosMemberBC();
                List<belbebex.pos.model.cashierdb.table.PosMemberGrade> types = bc.GetPosMemberGradesFromLocal();
                // The types come back in this order, so types[1] is the gold type used below.
                Assert.Equal(new[] { "普通会员", "金卡会员" }, types.Select(t => t.gradename));
                // Only the existing phone number is found before the save.
                Assert.NotNull(bc.CheckVipExists("13800000001"));
                Assert.Null(bc.CheckVipExists("13700000003"));

                JObject saved = JsonUtil.JsonToJObject(PosApi.SaveVip(types[1].id, "王五", 2, "", "13700000003", "", 0, "店长", "", "", "", ""));
                Assert.Equal("SUCCESS", (string) saved["result"]);
                // A second member with the same phone number is refused, even under another type.
                Assert.Equal("FAILURE", (string) JsonUtil.JsonToJObject(PosApi.SaveVip(types[0].id, "王五二", 1, "", "13700000003", "", 0, "店长", "", "", "", ""))["result"]);
                long id = DowloadBaseData.JsonToPosMember((JObject) saved["data"]).id;
                Assert.Equal("金卡会员", bc.GetPosMemberGrade(types[1].id).gradename);

                // Searching on the first ten digits of the new phone number finds only the new
                // member.
                JObject list = JsonUtil.JsonToJObject(PosApi.QryVipByText("1370000000", "0", "1", "25"));
                Assert.Equal(1, (int) list["data"]["total"]);
                Assert.Equal(id.ToString(), (string) list["data"]["rows"][0]["id"]);
                // An empty search returns all three members, the two examples plus the new one.
                Assert.Equal(3, (int) JsonUtil.JsonToJObject(PosApi.QryVipByText("", "0", "1", "25"))["data"]["total"]);
                Assert.Equal("李四", (string) JsonUtil.JsonToJObject(PosApi.QryVipByText("李", "0", "1", "25"))["data"]["rows"].Single()["vipName"]);
                // The till's view of the store's data also holds three members, so the refused
                // save added nothing.
                Assert.Equal(3, till.Store()["tenants"][0]["vips"].Count());
            }
        }

        [Fact]
        public void AMemberStoppedOnTheCardPageIsRefusedAtTheTillAsStopped()
        {
            using (AuthorisedTill())
            {
                // The member's current fields are read and sent back unchanged except for the
                // eighth argument, 1, which stops the member.
                var li = DowloadBaseData.JsonToPosMember((JObject) Vip("60002")["data"]);

                JObject stopped = JsonUtil.JsonToJObject(PosApi.UpdateVip(li.id, li.gradeid, li.vipname, (int) li.sex, li.birthday, li.phone1, li.email, 1, "店长", "", "", li.cardFaceNum));

                Assert.Equal("SUCCESS", (string) stopped["result"]);
                // The name survives the update, which shows the other fields were kept.
                Assert.Equal("李四", (string) Vip("60002")["data"]["vipName"]);
                // A stopped member is not returned at the till, and the available flag is false,
                // not just a failed lookup.
                Assert.Null(PutIn("13900000002", out bool available));
                Assert.False(available);
            }
        }

        [Fact]
        public void PointsAdjustedOnTheCardPageChangeTheRemainingScoreAndADeductionBeyondItIsRefused()
        {
            using (AuthorisedTill())
            {
                // Starting from 50 points, adding 10 gives 60. Taking 61 is then more than is held
                // and is refused, and taking 25 leaves 60 − 25 = 35.
                Assert.Equal("SUCCESS", (string) JsonUtil.JsonToJObject(PosApi.AddVipScore(3, "10", "赠送", 60001))["result"]);
                Assert.Equal("FAILURE", (string) JsonUtil.JsonToJObject(PosApi.AddVipScore(2, "61", "", 60001))["result"]);
                Assert.Equal("SUCCESS", (string) JsonUtil.JsonToJObject(PosApi.AddVipScore(2, "25", "", 60001))["result"]);

                Assert.Equal(35m, (decimal) Vip("60001")["data"]["remainingScore"]);
            }
        }

        [Fact]
        public void ACashRechargeAddsItsRuleGiftOnceShowsInTheHistoryAndIsCorrectedOffTheBalance()
        {
            using (AuthorisedTill())
            {
                // FrmNewMemberManage.ReRreshMsg: the member's two latest stored-value records
                JObject history = JsonUtil.JsonToJObject(PosApi.checkVipStory("", "", "60001", "1", "2", "", "true"));
                JToken record = history["jsonMap"]["rows"].Single();
                Assert.Equal("1", (string) record["storeType"]);
                Assert.Equal(100m, (decimal) record["vipOperStore"]);
                Assert.Equal("8800000001", (string) record["cardCode"]);
                Assert.Empty(JsonUtil.JsonToJObject(PosApi.checkVipStory("", "", "60002", "1", "2", "", "true"))["jsonMap"]["rows"]);

                // FrmNewMemberUpdate: 50 in cash (the fixed rule's gift left to the store: 50 gives 5), sent twice under one token as its retry does
                Assert.Equal(155m, (decimal) JsonUtil.JsonToJObject(PosApi.VipStore("60001", "50", "1", "", "1", "20260101000000"))["data"]["vipStore"]);
                // The same token is sent again. The reply still reports the gift of 5, but the
                // balance stays at 155, so the top-up counts once.
                JObject again = JsonUtil.JsonToJObject(PosApi.VipStore("60001", "50", "1", "", "1", "20260101000000"));
                Assert.Equal(5m, (decimal) again["data"]["storeHistory"]["storeGift"]);
                Assert.Equal(155m, (decimal) Vip("60001")["data"]["vipStore"]);
                // This recharge is refused with a message containing 未支付, and the balance is not
                // changed.
                Assert.Contains("未支付", (string) JsonUtil.JsonToJObject(PosApi.VipStore("60001", "50", "3", "", "5", "20260101000001"))["message"]);
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.addPosStoreOrder("60001", "100"))["isSuccess"]);

                // NewFrmReportData: 重打 reads the gift back, 冲正 takes at most the top-up (50 + 5) off, once
                JToken topUp = JsonUtil.JsonToJObject(PosApi.checkVipStory("", "", "60001", "", "", "", ""))["jsonMap"]["rows"].First();
                Assert.Equal(155m, (decimal) topUp["vipStore"]);
                Assert.Equal("10", (string) JsonUtil.JsonToJObject(PosApi.checkVipPointAndCoupon((int) topUp["id"]))["data"]["giftScore"]);
                // The top-up was 50 + 5 = 55, so 55.01 is refused, 55.00 is taken off once and a
                // second 55.00 is refused, which leaves 155 − 55 = 100.
                Assert.False((bool) JsonUtil.JsonToJObject(PosApi.correctStoreHistory("60001", "55.01", (string) topUp["id"], "1"))["isSuccess"]);
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.correctStoreHistory("60001", "55.00", (string) topUp["id"], "1"))["isSuccess"]);
                Assert.False((bool) JsonUtil.JsonToJObject(PosApi.correctStoreHistory("60001", "55.00", (string) topUp["id"], "1"))["isSuccess"]);
                Assert.Equal(100m, (decimal) Vip("60001")["data"]["vipStore"]);
            }
        }

        [Fact]
        public void ABoughtTimesCardIsUsedDownByItsCountsAndAUseBeyondWhatIsLeftIsRefused()
        {
            using (AuthorisedTill())
            {
                // FrmNewMemberUpdate 次卡购买 of 可乐次卡 (5 uses) in cash, then FrmNewMemberConsumerCard's 确定
                Assert.Equal("SUCCESS", (string) JsonUtil.JsonToJObject(PosApi.BuyTimesCard("60001", "", "4", "13800000001", "1"))["result"]);
                // The card of type 4 with the highest id is taken, which is the one just bought.
                JToken card = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard("60001", "", "", ""))["data"]["rows"].Where(c => (string) c["typeId"] == "4").OrderBy(c => (int) c["id"]).Last();
                // Builds the one-entry JSON list of uses that UpdateOrRefundCheckTimesCard takes.
                string Use(int count) => "[{\"TimesCardId\":\"" + card["id"] + "\",\"Count\":\"" + count + "\"}]";

                // Six uses are more than the card's five and are refused. Two are accepted, which
                // leaves 5 − 2 = 3.
                Assert.False((bool) JsonUtil.JsonToJObject(PosApi.UpdateOrRefundCheckTimesCard(Use(6), "2", ""))["isSuccess"]);
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.UpdateOrRefundCheckTimesCard(Use(2), "2", ""))["isSuccess"]);

                Assert.Equal(3, (int) JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard("60001", "", "4", ""))["data"]["rows"].Single(c => (string) c["id"] == (string) card["id"])["tmRemainTimes"]);
            }
        }

        /// <summary>FrmNewMemberConsumerCard's 确定 when a web page answers in the cloud's place: the cashier is told the use failed.</summary>
        [Fact]
        public void ATimesCardUseTheCloudAnsweredWithAWebPageIsReportedToTheCashier()
        {
            using (var till = AuthorisedTill())
            using (var form = new FrmNewMemberConsumerCard { VipId = 60001 })
            using (var timer = new Timer { Interval = 100 })
            {
                // One entry is put in the window's private list of uses, so btnOK_Click has a use
                // to send.
                var uses = (Dictionary<string, List<FrmNewMemberConsumerCard.DataRecord>>) typeof(FrmNewMemberConsumerCard)
                    .GetField("_timesCardInformation", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                uses["1"] = new List<FrmNewMemberConsumerCard.DataRecord> { new FrmNewMemberConsumerCard.DataRecord() };
                string told = null;
                // The ShowDialog message loop runs the timer's ticks, which read any visible
                // confirm dialog and press its OK button so the dialog returns.
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault(x => x.Visible);
                    // When no dialog is open, the text already caught is kept.
                    told = dialog?.lblText.Text ?? told;
                    dialog?.btnOk.PerformClick();
                };
                // Shown runs inside ShowDialog. The click happens while the window is displayed,
                // and Close then ends ShowDialog.
                form.Shown += (s, e) =>
                {
                    timer.Start();
                    typeof(FrmNewMemberConsumerCard).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    form.Close();
                };

                // The web-page replies apply only while the window is showing.
                using (till.AnsweredByAWebPage())
                {
                    form.ShowDialog();
                }
                Assert.StartsWith("次卡核销异常", told);
            }
        }

        [Fact]
        public void AMembersSaleEarnsItsTypesPointsOnThePaidAmountOnceAndTheChangeEarnsNone()
        {
            using (AuthorisedTill())
            {
                // After a sale the till asks for its points (PosCalculate_SaveSaleInfoNotTable), again for a list ticket or reprint.
                var sale = new PosSale { salecode = "0012612130001" };
                // The lines take 6 + 1.8 = 7.8. A payment of 10 in cash with −2.20 change also
                // comes to 7.8 paid.
                var lines = new List<PosSaleDetail> { new PosSaleDetail { goodsid = 101, quantity = 2, receivedamount = 6m }, new PosSaleDetail { goodsid = 100, quantity = 1, receivedamount = 1.8m } };
                // A local function builds a fresh payment list for each call, so the second call
                // does not reuse the first call's objects.
                List<PosSalePayment> TenWithChange() => new List<PosSalePayment>
                {
                    new PosSalePayment { paymentcode = "CSH", pospaymentid = 1, amount = 10m }, new PosSalePayment { paymentcode = "0", amount = -2.20m }
                };

                // 张三, 普通会员 at 1 point a yuan, had 50
                JObject earned = new PosPrintController().getIntegralChange("60001", "2026-12-13 10:00:00", 0, sale, lines, TenWithChange());
                // 7.8 at one point a yuan gives 7 whole points, and 50 + 7 = 57.
                Assert.Equal("7", (string) earned["addScore"]);
                Assert.Equal("57", (string) earned["remainScore"]);
                // Asking again for the same sale reports the same 7 points, but the member's score
                // stays at 57, so the points are added once.
                JObject again = new PosPrintController().getIntegralChange("60001", "2026-12-13 10:00:00", 0, sale, lines, TenWithChange());
                Assert.Equal("7", (string) again["addScore"]);
                Assert.Equal(57m, (decimal) Vip("60001")["data"]["remainingScore"]);

                // 李四, 金卡会员 at 2 points a yuan, by bank card
                JObject gold = new PosPrintController().getIntegralChange("60002", "2026-12-13 10:05:00", 0, new PosSale { salecode = "0012612130002" }, lines,
                    new List<PosSalePayment> { new PosSalePayment { paymentcode = "CRD", pospaymentid = 2, amount = 7.80m } });
                // 7.8 at two points a yuan is 15.6, which gives 15 points. The member had none
                // before, so the score is 15.
                Assert.Equal("15", (string) gold["addScore"]);
                Assert.Equal(15m, (decimal) Vip("60002")["data"]["remainingScore"]);
            }
        }

        /// <summary>酸奶 for 张三 as the payment window works it out (FrmNewPayMeony: the member limits asked of the cloud).</summary>
        private static RetailProdInfo PayForYoghurt(PosMemberUtil member)
        {
            // A fresh sale with the yoghurt as its only line, so Single at the end holds.
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "20260101000001", TradeFlag = "T" };
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            int rec = 0;
            TradeProdBC.Instance.AddEntity(1, PosCalculate.GetGoodTemp("105", null), "6900000000069", false, 5.00m, 1, ref rec);
            PosCalculate.SetCurrSaleTradeVipInfo(member);
            // Promotions are worked out again with the member's id, so any limit per member
            // applies to this price.
            PromotionUtil.Instance.RecalcPromotionAfterVip(CurrUserLogin.CurrRetailProdInfo, true, true, false, member.posMember.id, true);
            return CurrUserLogin.CurrRetailProdInfo.Single();
        }

        [Fact]
        public void AMemberWhoBoughtTheDailyLimitOfAMemberPromotionPaysTheFullPriceInTheNextSale()
        {
            using (AuthorisedTill())
            {
                // The promotion tables are downloaded and committed before the member is looked up
                // and the first price is worked out.
                DowloadBaseData.PagingDownloadTableData("DietPromotion", true, 1, 20);
                DowloadBaseData.PagingDownloadTableData("DietPromotionSpecial", true, 1, 20);
                DowloadBaseData.CommitData(true);
                ReadAllOpt.InitParam(null);
                PosMemberUtil member = PutIn("13800000001", out _);
                // With no earlier purchase, the promotion price of 3.00 applies in place of 5.00.
                Assert.Equal(3.00m, PayForYoghurt(member).SalePriceActual);

                // An earlier sale today of 2 酸奶 to 张三 under promotion 503 (3.00 for at most 2 a member a day), uploaded.
                var sale = new PosSale
                {
                    id = Guid.NewGuid().ToString(), salecode = CurrUserLogin.PosCode + "2601010001", cashier = CurrUserLogin.CurrentUserRight.CashierID,
                    poscode = CurrUserLogin.PosCode, vipid = member.posMember.id, totalamount = 6m, receivedamount = 6m, discountamount = 4m,
                    createat = DateTime.Now.AddMinutes(-2), checkoutat = DateTime.Now.AddMinutes(-2), payat = DateTime.Now.AddMinutes(-2)
                };
                var line = new PosSaleDetail
                {
                    localid = Guid.NewGuid().ToString(), saleid = sale.id, goodsid = 105, datailname = "酸奶", quantity = 2, saleprice = 5m,
                    salepriceactual = 3m, totalamount = 10m, receivedamount = 6m, isrefund = false, createat = sale.createat
                };
                // The earlier sale, its line and its promotion record are written straight into
                // the local database.
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    dc.PosSale.InsertOnSubmit(sale);
                    dc.PosSaleDetail.InsertOnSubmit(line);
                    dc.PromotionList.InsertOnSubmit(new PromotionList
                    {
                        localId = Guid.NewGuid().ToString(), detailLocalId = line.localid, goodsId = 105, promotionId = 503, quantity = 2, discountAmount = 4m, type = 1, memo = ""
                    });
                    dc.SubmitChanges();
                }
                // UploadSale sends the stored sale to the cloud, so the cloud counts the two
                // already bought today.
                new HistLsBC().UploadSale();

                // The daily limit of 2 has been used up, so the next sale pays the full 5.00.
                Assert.Equal(5.00m, PayForYoghurt(member).SalePriceActual);
            }
        }
    }
}
