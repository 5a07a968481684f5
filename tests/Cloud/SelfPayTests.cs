using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using belbebex.pos.constant;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.POSMain;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// 自助称重收银's 惠支付 scan pay against the cloud stand-in, which answers every order unpaid, and the
    /// abnormal-payment upload that voiding a sale with a payment of unknown result sends; each after a
    /// scan registration, the download (with the example store's payment HZF) and 0001's log-in, with
    /// 矿泉水 in the sale.
    /// </summary>
    public class SelfPayTests
    {
        private static CloudTill TillWithASale()
        {
            var till = new CloudTill();
            Assert.Equal("", till.Register());
            foreach (var table in new[] { "Employee", "CategoryV2", "Goods", "Payment" })
            {
                DowloadBaseData.PagingDownloadTableData(table, true, 1, 20);
            }
            DowloadBaseData.CommitData(true);
            ReadAllOpt.InitParam(null);
            CurrUserLogin.CurrentUserRight = new LoginController().CrBack("0001", "123456", out var message, out _);
            Assert.True(CurrUserLogin.CurrentUserRight != null, "CrBack message " + message);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode = true;
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "0012601010001", TradeFlag = "T", Total = 2.00m };
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo>();
            int rec = 0;
            TradeProdBC.Instance.AddEntity(1, PosCalculate.GetGoodTemp("100", null), "6900000000017", false, 2.00m, 1, ref rec);
            return till;
        }

        private static string Scalar(string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db")))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// A definite unpaid answer ends the page's wait at once: 支付失败 with the service's message, and the
        /// sale's pending payment is dropped, so neither the page's poll nor the next start asks about it again.
        /// </summary>
        [Fact]
        public void AScanPayAnsweredUnpaidEndsInPaymentFailedWithNothingPending()
        {
            using (TillWithASale())
            using (var form = new Form())
            {
                var payment = new SelfPayment { Dock = DockStyle.Fill };
                form.Controls.Add(payment);
                string shown = null;
                var answer = new Timer { Interval = 200 };
                answer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault();
                    if (dialog != null)
                    {
                        shown = dialog.lblText.Text;
                        dialog.btnOk.PerformClick();
                    }
                };
                form.Shown += (s, e) =>
                {
                    answer.Start();
                    payment.ScanCodePay("134567890123456789", form);
                    answer.Stop();
                    form.Close();
                };
                form.ShowDialog();
                answer.Dispose();

                Assert.Equal(SelfPayment.PayStatus.PaymentFailed, payment.payStatus);
                Assert.StartsWith("未支付", shown);
                Assert.Equal("0", Scalar("select count(*) from Current_Transaction_Info"));
            }
        }

        /// <summary>
        /// 整单作废 with a payment whose result is unknown uploads it as an abnormal payment (pos/sale/saleAbnormal):
        /// the store keeps it and the till marks its local record uploaded, so it is not sent again.
        /// </summary>
        [Fact]
        public void AVoidedSalesUnknownPaymentIsKeptAndMarkedUploaded()
        {
            using (var till = TillWithASale())
            {
                var unknown = new FrmSelfWeighingController().GetPayInfo("HZF");
                unknown.IsPay = 2;
                unknown.PayTotal = 2.00m;
                unknown.OutTradeNo = "0012601010001120000";
                new HZFupLoad().SaveHZFAbnormalPaymentRecords(CurrUserLogin.CurrSaleTradeInfo, CurrUserLogin.CurrRetailProdInfo,
                    new List<HistLsPayDetailEntityInfo> { unknown }, 0, 0, 1, "");

                // The upload runs on its own thread.
                string uploadedAt = "";
                for (int i = 0; i < 100 && uploadedAt == ""; i++)
                {
                    Thread.Sleep(100);
                    uploadedAt = Scalar("select last_update_at from HZFAbnormalPaymentRecords");
                }
                Assert.NotEqual("", uploadedAt);
                var kept = till.Store()["tenants"][0]["uploads"].Single(u => (string) u["kind"] == "saleAbnormal");
                Assert.Equal("0012601010001120000", (string) kept["body"]["payInfo"][0]["orderCode"]);
            }
        }

        /// <summary>
        /// A refund's 抹零 spread over two weighed lines without trade rounding: the first line takes all of it and
        /// the second none, so the lines' write-offs add up to the refund's.
        /// </summary>
        [Fact]
        public void ARefundsWriteOffIsTakenOnceOverItsWeighedLines()
        {
            using (TillWithASale())
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange = 0;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode = false;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree = 1;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut = 1;
                var trade = new CurrTradeInfo { LsNo = "0012601010001", TradeFlag = "R", Total = 4.00m, AutoDscTotal = -0.30m };
                var lines = new[] { "2000001002005", "2000002002002" }.Select(code => new RetailProdInfo
                {
                    RetailLocalId = Guid.NewGuid().ToString(), GoodsId = 100, BarCode = code, Isweigh = "1", isTiWeight = true,
                    Quantity = 1, PrimeSalePrice = 2.00m, SalePrice = 2.00m, DscRate = 100, Total = 2.00m
                }).ToList();
                new HZFupLoad().SaveHZFAbnormalPaymentRecords(trade, lines, null, 0, 0, 1, "");

                Assert.Equal(new[] { -0.30m, 0m }, lines.Select(x => x.BarcodeSingleWipeOutAmount).ToArray());
            }
        }
    }
}
