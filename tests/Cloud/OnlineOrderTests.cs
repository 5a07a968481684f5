using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.app.galvivio.application;
using belbebex.pos.constant;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.wpos.App.POS.PosOrder;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// The 订单 page's calls against the cloud stand-in's example orders, through the till's own code:
    /// the page's list (PosApi.DownloadOrder, DownloadPosOrder.ConvertToPosOrder) and detail, the 20-second
    /// poll (OrderAutoPrint.GetNewPosOrderList) bringing an order that arrives later, and accept/finish
    /// (PosTableBc.ChangeOrderStatusRetry, as the page's buttons send them) changing the order in the store.
    /// </summary>
    public class OnlineOrderTests
    {
        [Fact]
        public void OrdersAreListedANewOneIsPolledAndAcceptingAndFinishingChangeTheStore()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                int total = 0;

                // The window starts two days back so that all the example orders fall inside it;
                // total comes back through ref as the order count.
                var listed = DownloadPosOrder.ConvertToPosOrder(PosApi.DownloadOrder(DateTime.Now.AddDays(-2), DateTime.Now, 1, "20", true), ref total);
                Assert.Equal(3, total);
                // The codes are sorted first, so the check does not depend on the order the list
                // comes back in.
                Assert.Equal(new[] { "DD00000001", "DD00000002", "DD00000003" }, listed.Select(o => o.ordercode).OrderBy(c => c));
                var lines = DownloadPosOrder.ConvertPosOrderDetails(PosApi.DownloadOrderDetail("9001"));
                Assert.Equal(7.00m, lines.Single(l => l.goodsinfoname == "可乐").totalamount);

                var poll = new OrderAutoPrint();
                // On its first call the poll returns every order it has not seen, which here is
                // all three example orders.
                Assert.Equal(3, poll.GetNewPosOrderList().Count);
                var store = till.Store();
                ((JArray)store["tenants"][0]["orders"]).Add(new JObject
                {
                    ["id"] = 9004, ["branchId"] = 2001, ["orderCode"] = "DD00000004", ["orderMode"] = 4, ["orderStatus"] = 1, ["payStatus"] = 1
                });
                File.WriteAllText(till.Cloud.StorePath, store.ToString());
                // The poll remembers the orders it has already returned, so only the order added
                // after the first poll comes back.
                Assert.Equal("DD00000004", Assert.Single(poll.GetNewPosOrderList()).ordercode);

                var tables = new PosTableBc();
                // The order is accepted before it is finished, as the page's buttons do.
                Assert.Contains("\"success\":\"true\"", tables.ChangeOrderStatusRetry("9001", "ORDERSTATUS_YIJIEDAN", out _, "1"));
                Assert.Contains("\"success\":\"true\"", tables.ChangeOrderStatusRetry("9001", "ORDERSTATUS_YIPAISONG", out _));

                // The store is read again after the two status changes, because the copy taken
                // before the insert is out of date.
                var order = till.Store()["tenants"][0]["orders"].Single(o => (int)o["id"] == 9001);
                Assert.Equal(4, (int)order["orderStatus"]);
                Assert.Equal("001", (string)order["posCode"]);
                // The status change makes order 9001 show up again on the next poll, and it is the
                // only order that does.
                Assert.Equal("DD00000001", Assert.Single(poll.GetNewPosOrderList()).ordercode);
            }
        }

        /// <summary>
        /// The online-order amounts 日结 and the 交班对账单 read (PosApi.DownloadownOrderAmount): only orders finished
        /// in the window count, by platform; an order with no takeOutIdent is the tenant's own (ownOrder).
        /// </summary>
        [Fact]
        public void OrderAmountsCountTheOrdersFinishedInTheWindowByPlatform()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                var store = till.Store();
                var orders = (JArray)store["tenants"][0]["orders"];
                // Two orders are added that were finished a day apart, each created a day before
                // it was finished. Only the one finished today falls inside the window queried
                // below.
                foreach (var finishedAt in new[] { DateTime.Now, DateTime.Now.AddDays(-1) })
                {
                    // Count grows with each Add, so the two ids differ (9103 and 9104 beside the
                    // three example orders).
                    orders.Add(new JObject
                    {
                        ["id"] = 9100 + orders.Count, ["branchId"] = 2001, ["orderStatus"] = 4, ["takeOutIdent"] = "meituan", ["takeOutName"] = "美团",
                        ["totalAmount"] = 20, ["receivedAmount"] = 18, ["createAt"] = finishedAt.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"),
                        ["lastUpdateAt"] = finishedAt.ToString("yyyy-MM-dd HH:mm:ss")
                    });
                }
                File.WriteAllText(till.Cloud.StorePath, store.ToString());
                var tables = new PosTableBc();
                // Orders 9001 and 9002 are finished now, so they count in the window as the
                // tenant's own orders.
                tables.ChangeOrderStatusRetry("9001", "ORDERSTATUS_YIJIEDAN", out _, "1");
                tables.ChangeOrderStatusRetry("9001", "ORDERSTATUS_YIPAISONG", out _);
                tables.ChangeOrderStatusRetry("9002", "ORDERSTATUS_YIPAISONG", out _);

                var footer = JObject.Parse(PosApi.DownloadownOrderAmount(DateTime.Today, DateTime.Now))["data"]["footer"];
                // Three orders count: two own and today's meituan order. Received 40 is the own
                // orders' 22.00 plus meituan's 18.00.
                Assert.Equal(3, (int)footer["total"]);
                Assert.Equal(40m, (decimal)footer["receivedAmount"]);
                Assert.Equal(new[] { "ownOrder 微信 2 19.00 22.00", "meituan 美团 1 20.00 18.00" }, footer["takeOutIdentList"].Select(p =>
                    string.Join(" ", p["takeOutIdent"], p["takeOutName"], p["total"], p["totalAmount"], p["income"])));
            }
        }

        /// <summary>
        /// 配送方式选择 (FrmOrderSend, opened by the page's 配送): own delivery with no courier phone prompts for
        /// it, and cancelling the dialog then leaves the delivery way as it was.
        /// </summary>
        [Fact]
        public void CancellingTheDeliveryDialogAfterItsPromptKeepsTheDeliveryWay()
        {
            DatabaseCreator.CreateIfMissing(Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db"));
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.SendWay = "2";
            // The button's private mouse-down handler stands in for a click.
            MethodInfo click = typeof(BtnEx).GetMethod("lbl_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            // The field is looked up on the type that declares it, because GetField with NonPublic
            // does not return private fields declared on base classes. That is why btnOK and
            // btnCancel are read through BaseCornerDialog.
            Func<Type, object, string, object> field = (t, o, n) => t.GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
            using (var form = new FrmOrderSend())
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                string prompt = null;
                // The confirm prompt is modal and blocks the Shown handler, so this timer's tick
                // captures its text and presses OK.
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault();
                    if (dialog != null)
                    {
                        prompt = dialog.lblText.Text;
                        dialog.btnOk.PerformClick();
                    }
                };
                form.Shown += (s, e) =>
                {
                    timer.Start();
                    click.Invoke(field(typeof(FrmOrderSend), form, "btnSelfdelivery"), new object[] { null, EventArgs.Empty });
                    // OK with own delivery and no courier phone raises the prompt that the timer
                    // answers.
                    click.Invoke(field(typeof(BaseCornerDialog), form, "btnOK"), new object[] { null, EventArgs.Empty });
                    // The timer is stopped before Cancel, so that no further dialog gets answered.
                    timer.Stop();
                    click.Invoke(field(typeof(BaseCornerDialog), form, "btnCancel"), new object[] { null, EventArgs.Empty });
                };

                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                Assert.Equal("请输入自配送配送员电话", prompt);
                // The setting stays at the "2" that was set before the dialog opened.
                Assert.Equal("2", CurrUserLogin.CurrReadAllOpt.PosOptPrm.SendWay);
            }
        }
    }
}
