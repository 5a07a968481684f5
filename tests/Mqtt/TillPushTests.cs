using System;
using System.Collections.Concurrent;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using belbebex.app.galvivio.application;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.utils;
using belbebex.pos.web.token;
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
    public class TillPushTests : IDisposable
    {
        private const string Topic = "notice/tenants/1001/branches/2001/bd/updated";
        private readonly string _tmp = Path.Combine(Path.GetTempPath(), "till-push-" + Guid.NewGuid().ToString("N"));

        public TillPushTests()
        {
            // The till's database, created from the shipped schema and put where ReadAllOpt opens it.
            Directory.CreateDirectory(_tmp);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "BasicInfor.sql"), Path.Combine(_tmp, "BasicInfor.sql"));
            DatabaseCreator.CreateIfMissing(Path.Combine(_tmp, "BasicInfor.db"));
            SQLiteConnection.ClearAllPools();
            string db = Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db");
            // A write-ahead log left by an earlier test would be replayed onto the fresh copy.
            File.Delete(db + "-wal");
            File.Delete(db + "-shm");
            File.Copy(Path.Combine(_tmp, "BasicInfor.db"), db, true);

            // The logged-in till of the stand-in's example store (tenant 1001, branch 2001, till 001).
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode = true;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoUpdate = true;
            // The stand-in broker is plain TCP (the till takes SSL unless its MQTTUseSsl option says 0).
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.MQTTUseSsl = false;
            CurrUserLogin.PosTenantId = "1001";
            CurrUserLogin.PosTenantCode = "T1001";
            CurrUserLogin.BranchId = 2001;
            CurrUserLogin.PosCode = "001";
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_tmp, true); } catch (IOException) { }
        }

        /// <summary>Registers till 001 with the stand-in and holds its token as PosService does.</summary>
        private static void SignIn(CloudStandInServer cloud)
        {
            PosServiceConfig.PosHome = cloud.Host;
            PosServiceConfig.PosServicePort = "";
            cloud.PostForm("/pos/register", "pos_code=001&pos_password=pos001&branch_code=01&tenant_code=T1001&device_code=DEV-1", out var registerJson);
            TakenInfo.PosRegisterEd = JsonUtil.JsonToObject<PosRegister>(registerJson);
            cloud.PostForm("/oauth/token", "client_id=" + TakenInfo.PosRegisterEd.client_id + "&client_secret=" + TakenInfo.PosRegisterEd.client_secret + "&grant_type=client_credentials", out var takenJson);
            TakenInfo.TakenEd = JsonUtil.JsonToObject<Taken>(takenJson);
            TakenInfo.TakenDateTime = DateTime.Now.AddSeconds(TakenInfo.TakenEd.expires_in - 5);
        }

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
            using (var cloud = new CloudStandInServer())
            {
                var store = JObject.Parse(File.ReadAllText(cloud.StorePath));
                store["mqtt"]["port"] = broker.Port;
                File.WriteAllText(cloud.StorePath, store.ToString());
                SignIn(cloud);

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
                var pulled = (JObject) JObject.Parse(File.ReadAllText(cloud.StorePath))["tenants"][0]["poses"][0]["pulled"];
                Assert.Equal(new[] { "CategoryV2", "Goods", "GoodsUnit" }, pulled.Properties().Select(p => p.Name).OrderBy(n => n));
                var synced = CurrUserLogin.CurrReadAllOpt.GetPosDownload("").ToDictionary(d => d.tablename, d => d.synctime);
                Assert.All(pulled.Properties(), p => Assert.Equal("2026-01-01 08:00:00", synced[p.Name]));
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var cmd = conn.CreateCommand())
                {
                    conn.Open();
                    cmd.CommandText = "select count(*) from Goods";
                    Assert.Equal(3L, Convert.ToInt64(cmd.ExecuteScalar()));
                }

                controller.MQTTDisconnect();
            }
        }
    }
}
