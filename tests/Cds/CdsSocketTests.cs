using System;
using System.Linq;
using System.Threading;
using belbebex.core.socket;
using belbebex.core.socket.client;
using belbebex.core.socket.server;
using belbebex.pos.cds.models.cart;
using belbebex.pos.cds.models.screen;
using belbebex.pos.utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cds
{
    /// <summary>
    /// 主程序的 SocketServerHelper 与副屏的 belbebex.core.socket 客户端在本机回环上互通
    /// </summary>
    public class CdsSocketTests : IDisposable
    {
        private readonly Client _client;
        private readonly ManualResetEventSlim _connected = new ManualResetEventSlim();

        public CdsSocketTests()
        {
            SocketServerHelper.OnConnected += ServerConnected;
            // 端口 0：由系统分配空闲端口
            int port = SocketServerHelper.Start("127.0.0.1", 0);
            Assert.True(port > 0);
            Assert.True(SocketServerHelper.IsStarted);

            _client = new Client("127.0.0.1", SocketServerHelper.Port);
            _client.StartClient();
            Assert.True(_connected.Wait(5000), "服务端未收到连接");
        }

        private void ServerConnected(object sender, Connection e) => _connected.Set();

        public void Dispose()
        {
            SocketServerHelper.OnConnected -= ServerConnected;
            _client.StopClient();
            Assert.True(SocketServerHelper.Stop());
            Assert.False(SocketServerHelper.IsStarted);
        }

        [Fact]
        public void CartSentByTheTillArrivesWholeAtTheDisplay()
        {
            string received = null;
            var arrived = new ManualResetEventSlim();
            _client.MessageReceived += (s, e) => { received = e.Message.MessageBody; arrived.Set(); };

            // 一个跨越多个 TCP 分段的大购物车，商品名为多字节的中文
            var cart = new ShoppingCart
            {
                PackageCount = 2m,
                Payment = new PaymentInfo { TotalPrice = 1234.5m, DiscountPrice = 12.3m },
                Items = Enumerable.Range(1, 2000).Select(i => new ShoppingCartItem
                {
                    Name = "进口红富士苹果" + i,
                    UnitPrice = "12.80",
                    Quantity = i,
                    TotalPrice = i * 12.8m,
                    DscTotalPrice = i * 12m,
                    Tags = new[] { "促销" },
                    SubItems = new[] { new ShoppingCartItem { Name = "套餐子项" + i, Quantity = 1m } },
                }).ToList(),
            };
            // CdsMaster.SendShoppingCartData 的发送方式
            string sent = JsonUtil.ObjectToJson(new SocketModel<ShoppingCart>(cart), "yyyy-MM-dd HH:mm:ss");
            SocketServerHelper.SendMessageAsync(sent, null);

            Assert.True(arrived.Wait(10000), "副屏未收到购物车");
            Assert.Equal(sent, received);

            // SaleInfoPageViewModel.OnMessageReceived 的解析方式
            var model = JsonConvert.DeserializeObject<SocketModel>(received);
            Assert.Equal("ShoppingCart", model.Token);
            var back = ((JObject)model.Data).ToObject<ShoppingCart>();
            Assert.Equal(2m, back.PackageCount);
            Assert.Equal(1234.5m, back.Payment.TotalPrice);
            Assert.Equal(12.3m, back.Payment.DiscountPrice);
            var items = back.Items.ToList();
            Assert.Equal(2000, items.Count);
            Assert.Equal("进口红富士苹果2000", items[1999].Name);
            Assert.Equal(2000m * 12.8m, items[1999].TotalPrice);
            Assert.Equal("套餐子项7", items[6].SubItems.Single().Name);
        }

        [Fact]
        public void DisplayMessageReachesOnMessageReceivedAndReplyGoesToItsConnection()
        {
            SocketBase.MessageEventArgs got = null;
            var arrived = new ManualResetEventSlim();
            EventHandler<SocketBase.MessageEventArgs> handler = (s, e) => { got = e; arrived.Set(); };
            SocketServerHelper.OnMessageReceived += handler;
            try
            {
                // CdsSocketClient.SendMessageAsync 的发送方式
                string body = JsonConvert.SerializeObject(new SocketModel<ScreenStyle>(ScreenStyle.SecondStyle));
                Assert.True(_client.Connections.TryGetValue(_client.ClientName, out Connection conn));
                conn.MessageQueue.Enqueue(new Message(Message.CommandType.SEND, body));

                Assert.True(arrived.Wait(5000), "主程序未收到副屏消息");
                Assert.Equal(body, got.Message.MessageBody);

                // CdsMaster.OnCdsMessageReceived 的解析方式
                SocketModel socketModel = JsonUtil.JsonToObject<SocketModel>(got.Message.MessageBody);
                Assert.Equal("ScreenStyle", socketModel.Token);
                Assert.True(Enum.TryParse(socketModel.Data.ToString(), out ScreenStyle style));
                Assert.Equal(ScreenStyle.SecondStyle, style);
            }
            finally
            {
                SocketServerHelper.OnMessageReceived -= handler;
            }

            // 回复只发往发来消息的连接
            string reply = null;
            var replied = new ManualResetEventSlim();
            _client.MessageReceived += (s, e) => { reply = e.Message.MessageBody; replied.Set(); };
            SocketServerHelper.SendMessageAsync("{\"Token\":\"StoreInfo\"}", got.Connection.ConnectionName);
            Assert.True(replied.Wait(5000), "副屏未收到回复");
            Assert.Equal("{\"Token\":\"StoreInfo\"}", reply);
        }

        [Fact]
        public void DisplayRestartedAfterADroppedConnectionStillGetsMessages()
        {
            // 副屏进程退出：服务端的连接随之关闭，之后的发送不影响服务
            _client.StopClient();
            SocketServerHelper.SendMessageAsync("{\"Token\":\"PaymentInfo\"}", null);
            Assert.True(SocketServerHelper.IsStarted);

            // 副屏重新启动后连接同一端口，收到之后发送的消息
            _connected.Reset();
            var restarted = new Client("127.0.0.1", SocketServerHelper.Port);
            string received = null;
            var arrived = new ManualResetEventSlim();
            restarted.MessageReceived += (s, e) => { received = e.Message.MessageBody; arrived.Set(); };
            restarted.StartClient();
            try
            {
                Assert.True(_connected.Wait(5000), "服务端未收到新连接");
                SocketServerHelper.SendMessageAsync("{\"Token\":\"StoreInfo\"}", null);
                Assert.True(arrived.Wait(5000), "重启后的副屏未收到消息");
                Assert.Equal("{\"Token\":\"StoreInfo\"}", received);
            }
            finally
            {
                restarted.StopClient();
            }
        }
    }
}
