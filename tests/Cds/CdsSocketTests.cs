/*
 * Tests that the till's CdsMaster serves the customer display over its socket. A class fixture
 * sets the logged-in statics CdsMaster reads, starts a placeholder process under the display's
 * process name so that it is adopted rather than launched, and runs the startup call on a task
 * until the socket server reports itself started. Each test connects a Display client that queues
 * message bodies in arrival order and picks out the next body with a given token. xunit creates
 * the fixture once for the class, so both tests share its server, process and Started task;
 * Dispose waits for startup before closing and checks that the server stopped.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using belbebex.tests.Startup;
using belbebex.core.socket;
using belbebex.core.socket.client;
using belbebex.core.socket.server;
using belbebex.pos.cds.master;
using belbebex.pos.cds.models.cart;
using belbebex.pos.cds.models.screen;
using belbebex.pos.cds.models.store;
using belbebex.pos.constant;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cds
{
    /// <summary>
    /// 收银程序的 CdsMaster 与副屏：CdsMaster 经登录后的同一入口启动 Socket 服务（61106），副屏进程已另行开启时
    /// 沿用它而不再启动 belbebex-app-cds.exe；副屏一端是 belbebex.core.socket 客户端（副屏 CdsSocketClient 的基类）。
    /// </summary>
    public class CdsSocketTests : IClassFixture<CdsSocketTests.TillWithDisplay>
    {
        /// <summary>
        /// The single fixture instance shared by every test in this class.
        /// </summary>
        private readonly TillWithDisplay _till;

        public CdsSocketTests(TillWithDisplay till)
        {
            _till = till;
        }

        /// <summary>
        /// 收银程序的副屏设置与启动（同 FrmNewLogin：样式 0），副屏进程以其进程名另行开启
        /// </summary>
        public sealed class TillWithDisplay : IDisposable
        {
            /// <summary>
            /// A fresh directory for each run, so the copied executable never collides with the
            /// copy of another run.
            /// </summary>
            private readonly string _tmp = Path.Combine(Path.GetTempPath(), "till-cds-" + Guid.NewGuid().ToString("N"));
            private readonly Process _display;

            /// <summary>
            /// The result of StartCdsApplicationIfNotStarted, which may still be running when a
            /// display connects; the first test reads it only after the screen style has arrived.
            /// </summary>
            public Task<bool> Started { get; }

            public TillWithDisplay()
            {
                FirstStartDatabase.PutInPlace();
                // CdsMaster builds its messages from these statics: the branch name becomes the
                // ScreenConfig title and the StoreInfo store name, and the trade's
                // PaymentTotalAmount and DscTotal become the cart payment's total and discount
                // checked later.
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                CurrUserLogin.BranchName = "测试门店";
                CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { TradeFlag = "T", PaymentTotalAmount = 1234.5m, DscTotal = 12.3m };

                // 副屏进程（WPF 在 Mono 下不能运行）：一个名为 belbebex-app-cds 的进程，CdsMaster 按进程名找到并沿用它
                Directory.CreateDirectory(_tmp);
                string exe = Path.Combine(_tmp, "belbebex-app-cds");
                // Copying /bin/sleep gives a process named belbebex-app-cds without building
                // anything; it exits by itself after 120 seconds if nothing has killed it first.
                File.Copy("/bin/sleep", exe);
                _display = Process.Start(exe, "120");

                // The call runs on the thread pool because it may not return before the server is
                // up; the constructor continues once the server flag is set.
                Started = Task.Run(() => CdsMaster.StartCdsApplicationIfNotStarted(0));
                // SpinUntil returns false after 10 seconds, so a server that never starts fails
                // this assertion instead of hanging the run.
                Assert.True(SpinWait.SpinUntil(() => SocketServerHelper.IsStarted, 10000), "Socket 服务未启动（端口 61106 被占用？）");
                Assert.Equal(61106, SocketServerHelper.Port);
            }

            public void Dispose()
            {
                // Waits at most 30 seconds for startup to finish before closing; the result of
                // Wait is not checked.
                Started.Wait(30000);
                CdsMaster.CloseCdsApplication();
                Assert.False(SocketServerHelper.IsStarted);
                // CdsMaster 关闭它沿用的副屏进程；同机另一次测试运行的同名进程也可能被沿用，故自己的进程在此确保关闭
                if (!_display.HasExited) _display.Kill();
                _display.Dispose();
                Directory.Delete(_tmp, true);
            }
        }

        /// <summary>
        /// 副屏一端：按到达顺序取出收到的消息
        /// </summary>
        private sealed class Display : IDisposable
        {
            /// <summary>
            /// The socket's receive thread adds bodies here while the test thread blocks in
            /// TryTake.
            /// </summary>
            private readonly BlockingCollection<string> _received = new BlockingCollection<string>();

            /// <summary>
            /// The property initializer runs before the constructor body, so the client exists when
            /// the handler is attached.
            /// </summary>
            public Client Client { get; } = new Client("127.0.0.1", SocketServerHelper.Port);

            public Display()
            {
                // The handler is attached before StartClient so that a message pushed right after
                // the connection is made is not lost.
                Client.MessageReceived += (s, e) => _received.Add(e.Message.MessageBody);
                Client.StartClient();
            }

            /// <summary>
            /// 跳过其他消息，取下一条 Token 相符的消息（SaleInfoPageViewModel.OnMessageReceived 的解析方式）
            /// </summary>
            public SocketModel WaitFor(string token)
            {
                // Each TryTake waits up to 10 seconds for one message, so the limit applies per
                // message; bodies with other tokens are dropped and a later WaitFor cannot see
                // them.
                while (_received.TryTake(out string body, 10000))
                {
                    var model = JsonConvert.DeserializeObject<SocketModel>(body);
                    if (model.Token == token) return model;
                }
                throw new TimeoutException("副屏未收到 " + token);
            }

            /// <summary>
            /// CdsSocketClient.SendMessageAsync 的发送方式
            /// </summary>
            public void Send(string body)
            {
                // Sends by enqueuing a SEND message on the client's own connection, looked up
                // under ClientName.
                Client.Connections[Client.ClientName].MessageQueue.Enqueue(new Message(Message.CommandType.SEND, body));
            }

            public void Dispose() => Client.StopClient();
        }

        private static List<RetailProdInfo> Cart(int count)
        {
            return Enumerable.Range(1, count).Select(i => new RetailProdInfo
            {
                GoodsId = i,
                GoodsName = "进口红富士苹果" + i,
                UnitName = "斤",
                SalePriceActual = 12.8m,
                Quantity = i,
                Total = i * 12.8m,
            }).ToList();
        }

        [Fact]
        public void TheTillPushesItsScreenAndCartToTheDisplayAndAnswersTheDisplaysStyle()
        {
            using (var display = new Display())
            {
                // 连接后 OnCdsConnected 推送页面样式；启动等待结束后推送双屏配置与门店信息
                Assert.True(Enum.TryParse(display.WaitFor("ScreenStyle").Data.ToString(), out ScreenStyle style));
                Assert.Equal(ScreenStyle.FirstStyle, style);
                // Checked only after the style arrives, since the config and store info follow the
                // end of the startup wait.
                Assert.True(_till.Started.Result);
                Assert.Equal("测试门店", ((JObject)display.WaitFor("ScreenConfig").Data).ToObject<ScreenConfig>().Title);
                Assert.Equal("测试门店", ((JObject)display.WaitFor("StoreInfo").Data).ToObject<StoreInfo>().StoreName);

                // 一个跨越多个 TCP 分段的大购物车，商品名为多字节的中文
                CurrUserLogin.CurrRetailProdInfo = Cart(2000);
                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);

                var cart = ((JObject)display.WaitFor("ShoppingCart").Data).ToObject<ShoppingCart>();
                // The package count is the sum of the quantities: 1 + … + 2000 = 2000 × 2001 / 2 =
                // 2001000.
                Assert.Equal(2000m * 2001m / 2m, cart.PackageCount);
                Assert.Equal(1234.5m, cart.Payment.TotalPrice);
                Assert.Equal(12.3m, cart.Payment.DiscountPrice);
                var items = cart.Items.ToList();
                Assert.Equal(2000, items.Count);
                Assert.Equal("进口红富士苹果2000", items[1999].Name);
                // The unit price is shown with two decimals and the unit name, so 12.8 and 斤 give
                // "12.80/斤".
                Assert.Equal("12.80/斤", items[1999].UnitPrice);
                Assert.Equal(25600m, items[1999].TotalPrice);

                // 副屏报告切换到样式一：CdsMaster.OnCdsMessageReceived 向这条连接回发双屏配置
                display.Send(JsonConvert.SerializeObject(new SocketModel<ScreenStyle>(ScreenStyle.FirstStyle)));
                Assert.Equal("测试门店", ((JObject)display.WaitFor("ScreenConfig").Data).ToObject<ScreenConfig>().Title);
            }
        }

        [Fact]
        public void ADisplayReconnectingAfterItsConnectionDroppedGetsTheStyleAndTheCartAgain()
        {
            // The cart is set before connecting so that both sends below have three lines to push.
            CurrUserLogin.CurrRetailProdInfo = Cart(3);
            using (var first = new Display())
            {
                // Leaving this block stops the client, which drops the connection while the server
                // keeps running.
                first.WaitFor("ScreenStyle");
            }
            // 副屏进程退出：连接随之关闭，之后的发送不影响服务
            CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
            // A send to the dropped connection must not stop the server.
            Assert.True(SocketServerHelper.IsStarted);

            using (var restarted = new Display())
            {
                restarted.WaitFor("ScreenStyle");
                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                // The new connection gets the style again and then the full three-line cart.
                Assert.Equal(3, ((JObject)restarted.WaitFor("ShoppingCart").Data).ToObject<ShoppingCart>().Items.Count());
            }
        }
    }
}
