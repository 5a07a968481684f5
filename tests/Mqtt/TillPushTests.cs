using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using belbebex.tests.Cloud;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.POSMain.Controller;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Mqtt
{
    /// <summary>
    /// The till's push channel as the main screen joins it after login: NewPosMainChooseController
    /// takes its MQTT account from the cloud stand-in (getClientAccount, pointed at a local mosquitto),
    /// connects and subscribes its tenant's topics; a bd/updated message published with mosquitto_pub
    /// reaches its handler, whose AutoUpdate (the main screen's, which hands the tables to
    /// AutoUpdateData) pulls the named tables from the cloud into the till's database.
    /// </summary>
    public class TillPushTests
    {
        private const string Topic = "notice/tenants/1001/branches/2001/bd/updated";

        /// <summary>Lets the test wait for an async void method (MQTTConnect) started under it to end.</summary>
        private sealed class AsyncVoidEnd : SynchronizationContext
        {
            public readonly ManualResetEventSlim Ended = new ManualResetEventSlim();

            public override void OperationCompleted()
            {
                Ended.Set();
            }
        }

        [Fact]
        public void BdUpdatedPushPullsTheNamedTablesOnceFromTheCloud()
        {
            using (var broker = new MosquittoBroker())
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                till.UseMqttPort(broker.Port);
                // Logged in and online, with automatic updates, scale sync and tables on (so all three
                // topics are subscribed); the stand-in broker is plain TCP (the till takes SSL unless
                // its MQTTUseSsl option is 0).
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode = true;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoUpdate = true;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleDataSync = true;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = true;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.MQTTUseSsl = false;

                var controller = new NewPosMainChooseController(null, null, null);
                var pulls = new BlockingCollection<JArray>();
                controller.AutoUpdate = tables =>
                {
                    controller.AutoUpdateData(tables);
                    pulls.Add(tables);
                };

                var connect = new AsyncVoidEnd();
                var outer = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(connect);
                try
                {
                    controller.MQTTConnect(true);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(outer);
                }
                Assert.True(connect.Ended.Wait(15000), "MQTTConnect did not end");
                // A failed connect or subscribe drops the channel, and a new one would not be connected.
                Assert.True(controller.GetMessageChannel().IsConnected);

                broker.Publish(Topic, "{\"businessMsgId\":\"m1\",\"data\":[\"Goods\",\"GoodsUnit\"]}");
                // A redelivery of m1 is dropped: the next pull is m2's.
                broker.Publish(Topic, "{\"businessMsgId\":\"m1\",\"data\":[\"Goods\",\"GoodsUnit\"]}");
                broker.Publish(Topic, "{\"businessMsgId\":\"m2\",\"data\":[\"CategoryV2\"]}");

                Assert.True(pulls.TryTake(out var first, 30000), "the push did not reach the handler");
                Assert.Equal(new[] { "Goods", "GoodsUnit" }, first.Select(t => (string) t));
                Assert.True(pulls.TryTake(out var second, 30000), "the second push did not reach the handler");
                Assert.Equal(new[] { "CategoryV2" }, second.Select(t => (string) t));

                // The cloud saw the till ask for each named table, and the rows came down into its database.
                var pulled = (JObject) till.Store()["tenants"][0]["poses"][0]["pulled"];
                Assert.Equal(new[] { "CategoryV2", "Goods", "GoodsUnit" }, pulled.Properties().Select(p => p.Name).OrderBy(n => n));
                var synced = CurrUserLogin.CurrReadAllOpt.GetPosDownload("").ToDictionary(d => d.tablename, d => d.synctime);
                Assert.All(pulled.Properties(), p => Assert.Equal("2026-01-01 08:00:00", synced[p.Name]));
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var cmd = conn.CreateCommand())
                {
                    conn.Open();
                    cmd.CommandText = "select count(*) from Goods";
                    Assert.Equal(6L, Convert.ToInt64(cmd.ExecuteScalar()));
                }

                controller.MQTTDisconnect();
            }
        }
    }
}
