using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.settings.user;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.POS.PosReport;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// 账单, 账单 → 跨POS退单 and the 退货、赠送、支付方式 report pages, each opened as the till opens it,
    /// after a scan registration, the base-data download and a local log-in of 0001.
    /// </summary>
    public class BillScreenTests
    {
        /// <summary>
        /// Lets Call and Field reach the forms' private handlers and designer fields.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Logs the cashier in locally after a base-data download; every test calls it after a
        /// successful Register and before writing sales, since Sale reads the cashier id that it
        /// sets.
        /// </summary>
        internal static void LogIn()
        {
            foreach (var table in new[] { "Employee", "CategoryV2", "Goods", "Payment", "Res" })
            {
                // Only page 1, with 20 rows, is fetched for each of the five tables.
                DowloadBaseData.PagingDownloadTableData(table, true, 1, 20);
            }
            // The downloaded rows are committed before the options are read and before CrBack
            // checks the login.
            DowloadBaseData.CommitData(true);
            ReadAllOpt.InitParam(null);
            CurrUserLogin.CurrentUserRight = new LoginController().CrBack("0001", "123456", out var message, out _);
            // A null right fails the test and shows the message that CrBack gave.
            Assert.True(CurrUserLogin.CurrentUserRight != null, "CrBack message " + message);
            // The login time is ten minutes back, earlier than the sales, which are stamped two
            // minutes back.
            ServiceLocator.CurrentUser = new UserInfo { LoginName = "0001", UserName = CurrUserLogin.CurrentUserRight.CashierName, LoginTime = DateTime.Now.AddMinutes(-10) };
        }

        /// <summary>A finished cash sale (a return when <paramref name="original"/> is given) of the lines (goods id, price, quantity, gift reason), as the till stores it.</summary>
        private static PosSale Sale(string saleCode, string original, params (int goodsId, decimal price, decimal quantity, string freeReason)[] lines)
        {
            decimal total = lines.Where(l => l.freeReason == null).Sum(l => l.price * l.quantity);
            // The create, checkout and pay times are all two minutes back, within the same day as
            // the log-in.
            var sale = new PosSale
            {
                id = Guid.NewGuid().ToString(), salecode = saleCode, cashier = CurrUserLogin.CurrentUserRight.CashierID, poscode = CurrUserLogin.PosCode,
                totalamount = total, receivedamount = total, isrefund = original != null, OriginalRefundNumber = original,
                createat = DateTime.Now.AddMinutes(-2), checkoutat = DateTime.Now.AddMinutes(-2), payat = DateTime.Now.AddMinutes(-2)
            };
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                dc.PosSale.InsertOnSubmit(sale);
                foreach (var line in lines)
                {
                    // A gift line stores amount 0, so its actual price is 0 / quantity; every line
                    // therefore needs a nonzero quantity, or the decimal division throws.
                    decimal amount = line.freeReason == null ? line.price * line.quantity : 0;
                    dc.PosSaleDetail.InsertOnSubmit(new PosSaleDetail
                    {
                        localid = Guid.NewGuid().ToString(), saleid = sale.id, goodsid = line.goodsId, quantity = line.quantity, saleprice = line.price,
                        salepriceactual = amount / line.quantity, totalamount = amount, receivedamount = amount, isrefund = original != null,
                        isfreeofcharge = line.freeReason != null, freereason = line.freeReason, createat = sale.createat
                    });
                }
                // One cash payment covers the whole total and is negative for a return: a return
                // of one 2.00 line stores -2.00.
                dc.PosSalePayment.InsertOnSubmit(new PosSalePayment
                {
                    localid = Guid.NewGuid().ToString(), possaleid = sale.id, salecode = saleCode, paymentcode = "CSH", pospaymentid = 1,
                    pospaymentname = "现金", amount = (original != null ? -1 : 1) * total, lastupdateat = sale.createat
                });
                // The sale, its lines and its payment are written in one SubmitChanges on the same
                // connection.
                dc.SubmitChanges();
            }
            return sale;
        }

        private static string Scalar(string sql, string code)
        {
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db")))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@code", code);
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
        }

        private static object Call(object control, string method, params object[] args)
        {
            // The method is looked up by name alone; a missing name gives a null method and so a
            // NullReferenceException, and an overloaded one throws AmbiguousMatchException.
            return control.GetType().GetMethod(method, Private).Invoke(control, args);
        }

        private static T Field<T>(object form, string name)
        {
            // Only fields declared on the form's own runtime type are found, since GetField with
            // NonPublic does not return private fields of base classes.
            return (T) form.GetType().GetField(name, Private).GetValue(form);
        }

        private static void Show(Form form)
        {
            form.Show();
            Pump();
        }

        /// <summary>
        /// Always spends 500 ms calling DoEvents every 20 ms, whether or not anything is pending,
        /// so that timers and cross-thread updates reach the controls.
        /// </summary>
        private static void Pump()
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 500)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void APartRefundAcrossPosesListsTheBillsLinesAndPaymentsAndStoresAndUploadsTheOneLinePicked()
        {
            using (var till = new CloudTill())
            {
                // Register answers an empty string when the scan registration succeeds; anything
                // else is its error text.
                Assert.Equal("", till.Register());
                LogIn();
                // The main window has found the cloud online.
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode = true;
                var sale = Sale("0012601010001", null, (100, 2m, 1m, null), (102, 6m, 1m, null));
                // The original sale is uploaded first, before the refund form looks it up by its
                // code.
                new HistLsBC().UploadSale();
                // The main window's current trade holds the next sale number, which the refund takes.
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "0012601010002", TradeFlag = "T" };

                using (var form = new FrmCrossPOS())
                {
                    Show(form);
                    form.txtLookUp.Text = sale.salecode;
                    // The handler is called as a click would call it, with a null sender.
                    Call(form, "BtnSearch_Click", null, EventArgs.Empty);

                    // The goods grid lists the bill's two lines, 支付方式 its cash payment by name.
                    var rows = Field<MetroGrid>(form, "metroGrid2").Rows.Cast<DataGridViewRow>().ToList();
                    // The price column holds currency text, so the expected values are formatted
                    // with C2 in the current culture instead of being written as literals.
                    Assert.Equal(new[] { 2m.ToString("C2"), 6m.ToString("C2") }, rows.Select(r => r.Cells[2].Value));
                    // Each payment panel shows the payment's name as the text of its first child
                    // control.
                    Assert.Contains("现金", Field<FlowLayoutPanel>(form, "flpInfoPanel").Controls.Cast<Control>().Select(p => p.Controls[0].Text));

                    // 部分退款: + on the 薯片 line only (every line starts at 0), 下一步 with the one cash payment, saved.
                    Call(form, "btnRefundPart_Click", null, EventArgs.Empty);
                    Pump();
                    // There is one refund card per bill line in grid order, so card 1 is goods 102
                    // at 6.00.
                    var cards = Field<List<Refunds>>(form, "_mRefunds");
                    Assert.Equal(2, cards.Count);
                    // One add raises that card's quantity from 0 to 1; card 0 stays at 0 and is
                    // not refunded.
                    Call(cards[1].ucQuantity, "BtnAdd_BtnClick", null, EventArgs.Empty);
                    Call(form, "BtnNext_Click", null, EventArgs.Empty);
                    // SaveBill is called directly with the sale that the search loaded and the
                    // argument 1.
                    Call(form, "SaveBill", Field<PosSale>(form, "_currentPosSale"), 1);
                }

                // The refund is found by the original sale's code and its refund flag.
                string refundId = Scalar("select id from Pos_Sale where OriginalRefundNumber = @code and is_refund = 1", sale.salecode);
                var report = new PosReportBC();
                Assert.Equal(102, report.GetPosSaleDetail(refundId).Single().goodsid);
                var payment = report.GetPosSalePayment(refundId).Single();
                // Only the 6.00 line was refunded, so the single cash payment is -6.00.
                Assert.Equal(("CSH", "现金", -6m), (payment.paymentcode, payment.pospaymentname, payment.amount));

                new HistLsBC().UploadSale();
                var upload = till.Store()["tenants"][0]["uploads"].Single(u => (string) u["localId"] == refundId);
                Assert.True((bool) upload["body"]["isRefund"]);
            }
        }

        [Fact]
        public void TheBillCurrentWhenTheBillPageOpensShowsItsLines()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();
                Sale("0012601010001", null, (100, 2m, 1m, null), (102, 6m, 1m, null));

                using (var form = new Form { Size = new System.Drawing.Size(1600, 900) })
                using (var page = new FrmNewPosBill { Dock = DockStyle.Fill })
                {
                    form.Controls.Add(page);
                    Show(form);
                    // As the main window's 账单 button enters the page: the day's bills are read on a thread.
                    page.SetInit();
                    var bills = Field<MetroGrid>(page, "metroGrid1");
                    var watch = Stopwatch.StartNew();
                    // Pumps until the first row appears or 5 seconds pass; each Pump lasts 500 ms,
                    // giving at most about ten rounds.
                    while (bills.Rows.Count == 0 && watch.ElapsedMilliseconds < 5000)
                    {
                        Pump();
                    }

                    // The only bill is current, and its two lines (their amounts) show without another click.
                    Assert.Equal(0, bills.CurrentRow.Index);
                    var lines = Field<MetroGrid>(page, "metroGrid2").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                    // Column 4 holds each line's amount: 2.00 and 6.00.
                    Assert.Equal(new[] { 2m, 6m }, lines.Select(r => Convert.ToDecimal(r.Cells[4].Value)));
                }
            }
        }

        [Fact]
        public void TheReturnGiftAndPaymentReportsListTheDaysReturnsGiftsAndPayments()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();
                // Sale 1 sells goods 100 at 2.00 and two of goods 101 at 3.50, and gives goods 102
                // away for 试吃, so its cash is 9.00; sale 2 returns goods 100, paying out 2.00.
                Sale("0012601010001", null, (100, 2m, 1m, null), (101, 3.5m, 2m, null), (102, 6m, 1m, "试吃"));
                Sale("0012601010002", "0012601010001", (100, 2m, 1m, null));

                var pages = new Dictionary<string, List<string[]>>();
                // The form's Tag selects the report it shows: returns, gifts or payments.
                foreach (var tag in new[] { "tuicai", "zengsong", "zhifu" })
                {
                    using (var form = new NewFrmReportData { Tag = tag })
                    {
                        Show(form);
                        // Each row becomes an array of its cell values as text.
                        pages[tag] = Field<MetroGrid>(form, "metroGrid1").Rows.Cast<DataGridViewRow>()
                            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
                    }
                }

                // 退货统计: 商品, 分类; 赠送统计: 商品, 分类, 原因; 支付方式统计: 现金 9.00 less 2.00 returned.
                Assert.Equal(new[] { "矿泉水", "饮料" }, pages["tuicai"].Single().Skip(2).Take(2));
                // Goods 102, the gift line, shows as 薯片 in the category 零食.
                Assert.Equal(new[] { "薯片", "零食" }, pages["zengsong"].Single().Skip(2).Take(2));
                // Column 5 of the gift row holds the gift reason.
                Assert.Equal("试吃", pages["zengsong"].Single()[5]);
                // Cash nets 9.00 − 2.00 = 7.00, and with cash the only payment, the total row
                // shows the same amount.
                Assert.Contains(pages["zhifu"], r => r[1] == "现金" && r[2] == "7.00");
                Assert.Contains(pages["zhifu"], r => r[1] == "总计" && r[2] == "7.00");
            }
        }
    }
}
