using System;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using belbebex.pos.configuration;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.web.token;
using belbebex.tests.Startup;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// A new till started as WinformsApp.InitDataSources/LoadConfiguration start it (the first start's
    /// BasicInfor.db, the conf/ settings files, PosServiceConfig from Settings.xml, a new
    /// ReadAllOpt), with PosServiceConfig pointed at a cloud stand-in on its own port. The till's
    /// SystemSettings.xml, which registration rewrites, is put back when the test ends.
    /// </summary>
    public sealed class CloudTill : IDisposable
    {
        public const string DeviceCode = "DEV-TEST-1";

        private readonly string _systemSettingsXml;

        public CloudTill()
        {
            Cloud = new CloudStandInServer();

            // InitDataSources and DatabaseMigration: the first start's database, put where ReadAllOpt opens it.
            FirstStartDatabase.PutInPlace();

            // LoadConfiguration
            _systemSettingsXml = File.ReadAllText(SystemFilePath.FilePathSystemSetting);
            ServiceLocator.SystemConfig = XmlConfigurationHelper.LoadSystemConfig(SystemFilePath.FilePathSystemConfigSetting);
            ServiceLocator.SystemSettings = XmlConfigurationHelper.LoadSystemSettings(SystemFilePath.FilePathSystemSetting);
            PosServiceConfig.PosHome = ServiceLocator.SystemConfig.ServerHostName.HostName;
            PosServiceConfig.PosServicePort = ":" + new Uri(Cloud.Host).Port;
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();

            // A new till holds no registration or token from an earlier test.
            TakenInfo.PosRegisterEd = null;
            TakenInfo.TakenEd = null;
            TakenInfo.TakenDateTime = DateTime.MinValue;
            CurrUserLogin.CurrentUserRight = null;
        }

        public CloudStandInServer Cloud { get; }

        /// <summary>
        /// Scan registration as the login window runs it: the phone app has bound this device to the
        /// store's POS 001 (bindDeviceCode), NewShowQRCode's poll reads the register info, and
        /// LoginController.AfterScanRegSuccess registers. Returns AfterScanRegSuccess's message ("" on success).
        /// </summary>
        public string Register()
        {
            var store = JObject.Parse(File.ReadAllText(Cloud.StorePath));
            store["tenants"][0]["poses"][0]["bindDeviceCode"] = DeviceCode;
            File.WriteAllText(Cloud.StorePath, store.ToString());

            string info = PosService.GetRegisterInfo("?deviceCode=" + DeviceCode, PosServiceConfig.GetPosRegisterInfoUrl);
            return new LoginController().AfterScanRegSuccess(info, DeviceCode);
        }

        public JObject Store()
        {
            return JObject.Parse(File.ReadAllText(Cloud.StorePath));
        }

        /// <summary>Points the store's MQTT account (getClientAccount's connect.tcp) at a local broker's port.</summary>
        public void UseMqttPort(int port)
        {
            var store = Store();
            store["mqtt"]["port"] = port;
            File.WriteAllText(Cloud.StorePath, store.ToString());
        }

        /// <summary>
        /// Until the listener is closed, the till's cloud calls are answered by a web page, as when a
        /// gateway or a captive portal answers in the cloud's place: status 200, HTML with a style block.
        /// </summary>
        public HttpListener AnsweredByAWebPage()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint) free.LocalEndpoint).Port;
            free.Stop();
            var page = new HttpListener();
            page.Prefixes.Add("http://127.0.0.1:" + port + "/");
            page.Start();
            new Thread(() =>
            {
                byte[] body = Encoding.UTF8.GetBytes("<html><head><style>body{margin:0}</style></head><body>网关错误</body></html>");
                try
                {
                    while (true)
                    {
                        var context = page.GetContext();
                        context.Response.ContentType = "text/html; charset=utf-8";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // closed
                }
            }) { IsBackground = true }.Start();
            PosServiceConfig.PosServicePort = ":" + port;
            return page;
        }

        public void Dispose()
        {
            Cloud.Dispose();
            File.WriteAllText(SystemFilePath.FilePathSystemSetting, _systemSettingsXml);
            SQLiteConnection.ClearAllPools();
        }
    }
}
