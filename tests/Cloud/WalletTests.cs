/*
 * Drives member wallet and points payments for member 60001 through PosApi, and checks the
 * member's balance or points after each step with QryVipById. Pay builds one payment line, uploads
 * it under a token and returns the reply's result string; Zhang reads one numeric field of the
 * member record. The tests share server state through MemberTests.AuthorisedTill or a CloudTill,
 * and their amounts assume the member starts each test at a balance of 100 and 50 points. The last
 * test also writes a sale into the cashier database so that the till's points and refund calls can
 * read it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay;
using belbebex.wpos.App.POS.PosBill;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// 会员钱包 (HYQB) and 积分 (JF) payments against the cloud stand-in's example store (张三 60001: balance 100,
    /// 50 points, 普通会员 at 10 points a yuan), through the till's own calls: the payment upload
    /// (PosPayOutNewBC.HYQBOrJFPay), its cancel, the points query after a restart, the 退货 correction and the return of a
    /// points sale.
    /// </summary>
    public class WalletTests
    {
        /// <summary>
        /// Sends a one-line list, the form in which the till uploads a payment. The line names
        /// 60001 as both the member and the main member, and its posPaymentId follows the payment
        /// code. Returns the reply's result, which is "SUCCESS" or "FAILURE" in these tests.
        /// </summary>
        private static string Pay(string token, string saleCode, string code, string amount)
        {
            var line = new PaymentTableS { vipId = "60001", mainVipId = "60001", paymentCode = code, saleCode = saleCode, amount = amount, posPaymentId = code == "JF" ? "12" : "11" };
            return (string) JsonUtil.JsonToJObject(PosApi.UploadVipGlide(token, JsonUtil.ObjectToJson(new List<PaymentTableS> { line })))["result"];
        }

        /// <summary>
        /// Reads one field of member 60001's record as a decimal, such as vipStore for the wallet
        /// balance or remainingScore for the points.
        /// </summary>
        private static decimal Zhang(string field)
        {
            return (decimal) JsonUtil.JsonToJObject(PosApi.QryVipById("60001"))["data"][field];
        }

        [Fact]
        public void AWalletPaymentTakesTheBalanceOnceIsRefusedAboveItAndComesBackOnCancelAndOnReturn()
        {
            using (MemberTests.AuthorisedTill())
            {
                // The same token and sale are sent twice, and the second upload must not take the
                // balance again: 100 − 1.80 leaves 98.20, not 96.40.
                Assert.Equal("SUCCESS", Pay("S1070908", "S1", "HYQB", "1.80"));
                Assert.Equal("SUCCESS", Pay("S1070908", "S1", "HYQB", "1.80"));
                Assert.Equal(98.20m, Zhang("vipStore"));

                // A new token asks for 98.30 against a balance of 98.20. It is refused with an
                // insufficient-balance message and takes nothing.
                JObject refused = JsonUtil.JsonToJObject(PosApi.UploadVipGlide("S2070910", JsonUtil.ObjectToJson(new List<PaymentTableS>
                    { new PaymentTableS { vipId = "60001", paymentCode = "HYQB", saleCode = "S2", amount = "98.30" } })));
                Assert.Equal("FAILURE", (string) refused["result"]);
                Assert.Contains("余额不足", (string) refused["message"]);
                Assert.Equal(98.20m, Zhang("vipStore"));

                // Cancelling the same sale twice reports success both times but gives the 1.80
                // back only once: 98.20 + 1.80 = 100.
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.CancelVipTrade("60001", "S1", "S1070908"))["isSuccess"]);
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.CancelVipTrade("60001", "S1", "S1070908"))["isSuccess"]);
                Assert.Equal(100m, Zhang("vipStore"));

                // 退货 of a wallet sale: the refunded amount comes back, no more than the sale paid from the wallet
                Assert.Equal("SUCCESS", Pay("S3070920", "S3", "HYQB", "1.80"));
                // The first correction returns 1.8 under R1, taking 98.20 back to 100. A second
                // one, R2, against the same sale would exceed the 1.80 the wallet paid, so it is
                // refused.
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
                // The score rule's scoreUsage of 10 is checked first. The JF amounts uploaded
                // below count points, as 8.00 taking 50 down to 42 shows.
                Assert.Equal(10m, (decimal) JsonUtil.JsonToJObject(PosApi.QryVipScoreRule("1"))["data"]["scoreUsage"]);
                // 51 points against the 50 held is refused, so nothing is taken before the 8-point
                // payment.
                Assert.Equal("FAILURE", Pay("P1070930", "P1", "JF", "51.00"));
                Assert.Equal("SUCCESS", Pay("P2070931", "P2", "JF", "8.00"));
                Assert.Equal(42m, Zhang("remainingScore"));
                // ScorePayQuery looks the payment up by its token and member id only, as the till
                // does after a restart, and reports it paid.
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.ScorePayQuery("P2070931", 60001))["data"]["paid"]);

                // After the cancel the 8 points are back, and the same query by token reports the
                // payment unpaid.
                Assert.True((bool) JsonUtil.JsonToJObject(PosApi.CancelVipTrade("60001", "P2", "P2070931"))["isSuccess"]);
                Assert.Equal(50m, Zhang("remainingScore"));
                Assert.False((bool) JsonUtil.JsonToJObject(PosApi.ScorePayQuery("P2070931", 60001))["data"]["paid"]);
            }
        }

        [Fact]
        public void AReturnOfASalePaidPartlyInPointsGivesItsPointsBack()
        {
            using (var till = new CloudTill())
            {
                // The test takes an empty string from Register as a successful registration.
                Assert.Equal("", till.Register());
                BillScreenTests.LogIn();
                // The current trade carries the same number as the sale code used by the upload
                // and the saved sale below.
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "0012612140001", TradeFlag = "T" };

                // 张三 (50 points) pays 9.20 for 2 可乐 and 2 矿泉水: 5.00 in points, taken by the payment's upload, and 4.20 cash,
                // which earns 4 points when the till asks for the sale's points (PosCalculate_SaveSaleInfoNotTable)
                var sale = new PosSale
                {
                    id = Guid.NewGuid().ToString(), salecode = "0012612140001", cashier = CurrUserLogin.CurrentUserRight.CashierID, poscode = CurrUserLogin.PosCode,
                    vipid = 60001, totalamount = 9.2m, receivedamount = 9.2m, createat = DateTime.Now, checkoutat = DateTime.Now, payat = DateTime.Now
                };
                // 2 × 2.80 + 2 × 1.80 = 5.60 + 3.60 = 9.20, the sale's total. The payments below
                // split it into 5.00 in points and 4.20 in cash.
                var lines = new List<PosSaleDetail>
                {
                    new PosSaleDetail { goodsid = 101, quantity = 2, saleprice = 2.8m, salepriceactual = 2.8m, totalamount = 5.6m, receivedamount = 5.6m },
                    new PosSaleDetail { goodsid = 100, quantity = 2, saleprice = 1.8m, salepriceactual = 1.8m, totalamount = 3.6m, receivedamount = 3.6m }
                };
                var payments = new List<PosSalePayment>
                {
                    new PosSalePayment { paymentcode = "JF", pospaymentid = 12, pospaymentname = "积分", amount = 5m, vipid = 60001 },
                    new PosSalePayment { paymentcode = "CSH", pospaymentid = 1, pospaymentname = "现金", amount = 4.2m }
                };
                // The points part is uploaded before the sale is saved: 5.00 yuan at 10 points a
                // yuan is 50 points, everything the member holds, which leaves 0.
                Assert.Equal("SUCCESS", Pay("0012612140001101500", sale.salecode, "JF", "50.00"));
                // The sale, its lines and its payments are written in one SubmitChanges, so the
                // till's calls below find them by the sale id. Each line and payment gets its own
                // local id plus the sale's id and time.
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    dc.PosSale.InsertOnSubmit(sale);
                    lines.ForEach(l => { l.localid = Guid.NewGuid().ToString(); l.saleid = sale.id; l.isrefund = false; l.createat = sale.createat; dc.PosSaleDetail.InsertOnSubmit(l); });
                    payments.ForEach(p => { p.localid = Guid.NewGuid().ToString(); p.possaleid = sale.id; p.salecode = sale.salecode; p.lastupdateat = sale.createat; dc.PosSalePayment.InsertOnSubmit(p); });
                    dc.SubmitChanges();
                }
                // The payments list is passed as a deep copy. The member goes from 0 to the 4
                // points that the cash earns.
                new PosPrintController().getIntegralChange("60001", "2026-12-14 10:15:00", 0, sale, lines, JsonUtil.DeepCopy(payments));
                Assert.Equal(4m, Zhang("remainingScore"));

                // 账单 → 退此单 (BillService.RefundSale): FrmNewConfigRefund refunds the bill's payments, then InsertPosSale saves the return
                using (var refund = new FrmNewConfigRefund(false, false, null, sale))
                {
                    // Refund is not public, so it is called by reflection. Its arguments are the
                    // bill's payments as read back from the database, and null.
                    typeof(FrmNewConfigRefund).GetMethod("Refund", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(refund, new object[] { new PosReportBC().GetPosSalePayment(sale.id), null });
                    // Saves the return using the payments that Refund built on the form.
                    new PosReportBC().InsertPosSale(sale, refund.NewPosSalePayment, false);
                }
                // The return takes the member from 4 back to the 50 points held before the sale.
                Assert.Equal(50m, Zhang("remainingScore"));
            }
        }
    }
}
