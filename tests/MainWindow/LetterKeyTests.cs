using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using belbebex.core.modular;
using belbebex.pos.configuration;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.tests.Cloud;
using belbebex.tests.Mqtt;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.POSMain;
using Xunit;

namespace belbebex.tests.MainWindow
{
    /// <summary>
    /// On the 收银 screen a cashier types a good's mnemonic (矿泉水 is KQS in the example store) and Enter: each letter
    /// goes through the main window's key delay timer, whose tick asks ShortCutList.CapsLockStatus whether the letter
    /// is a shortcut. Under Mono there is no user32 to read Caps Lock from.
    /// </summary>
    public class LetterKeyTests
    {
        private sealed class TillApp : App
        {
        }

        private static readonly MethodInfo OnKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>A key pressed on the main window, then its delay timer let tick.</summary>
        internal static void Press(Form main, Keys key)
        {
            OnKeyDown.Invoke(main, new object[] { new KeyEventArgs(key) });
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 300)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The main window closed once its MQTT loop has connected: the loop retries (5, 10, 30 s apart) until it connects,
        /// also after the window closes, and would then take the next test's broker under the same client id, or hang in a
        /// request to a stand-in that is gone; Close disconnects it.
        /// </summary>
        internal static void CloseConnected(NewFrmMainChoose main)
        {
            var connecting = Stopwatch.StartNew();
            while (main.PosMainChooseController?.GetMessageChannel()?.IsConnected != true && connecting.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            main.Close();
        }

        /// <summary>
        /// Runs the windows on a thread of their own, so that a window loop that never ends fails the test after a minute and
        /// a quit posted to a loop ends only that thread. Mono's X11 driver hands that thread the events of the earlier
        /// tests' windows too, which its cross-thread check would refuse; the check stays off while they run, as the till's own
        /// controls (the number keyboard, the order page) turn it back on when they are made.
        /// </summary>
        internal static void OnWindowsThread(Action run, string loop)
        {
            bool checkCrossThreadCalls = Control.CheckForIllegalCrossThreadCalls;
            Control.CheckForIllegalCrossThreadCalls = false;
            Exception failure = null;
            var windows = new Thread(() =>
            {
                try
                {
                    run();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            }) { IsBackground = true };
            windows.SetApartmentState(ApartmentState.STA);
            windows.Start();
            bool ended;
            using (new System.Threading.Timer(state => Control.CheckForIllegalCrossThreadCalls = false, null, 0, 5))
            {
                ended = windows.Join(90000);
            }
            Control.CheckForIllegalCrossThreadCalls = checkCrossThreadCalls;
            Assert.True(ended, "the " + loop + " loop did not end");
            if (failure != null)
                throw new Exception("on the windows' thread", failure);
        }

        /// <summary>The registered till's employees and goods downloaded, the employee logged in as the login window does.</summary>
        internal static void LogIn(CloudTill till, MosquittoBroker broker, string code, string password, params string[] tables)
        {
            ServiceLocator.CustomSettings = XmlConfigurationHelper.LoadCustomSetting(SystemFilePath.FilePathCustomSetting);
            ServiceLocator.MachineSetting = XmlConfigurationHelper.LoadMachineSetting(SystemFilePath.FilePathMachineConfigSetting);
            Assert.Equal("", till.Register());
            till.UseMqttPort(broker.Port);
            foreach (var table in tables)
            {
                DowloadBaseData.PagingDownloadTableData(table, true, 1, 100);
            }
            DowloadBaseData.CommitData(true);
            ReadAllOpt.InitParam(null);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.MQTTUseSsl = false;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFirstLogin = false;
            CurrUserLogin.CurrentUserRight = new LoginController().CrBack(code, password, out var message, out _);
            Assert.True(CurrUserLogin.CurrentUserRight != null, "CrBack message " + message);
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo>();
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
            new MainChooseBC().UpdateCashierLoginNum();
            if (ContextHolder.App == null)
            {
                ContextHolder.Create(new TillApp());
            }
        }

        [Fact]
        public void TypingKqsThenEnterOnTheCashierScreenPutsTheMineralWaterInTheCart()
        {
            using (var broker = new MosquittoBroker())
            using (var till = new CloudTill())
            {
                LogIn(till, broker, "0001", "123456", "Employee", "Goods", "GoodsBarCodeR");

                var main = new NewFrmMainChoose();
                try
                {
                    main.Show();
                    Application.DoEvents();
                    foreach (var key in new[] { Keys.K, Keys.Q, Keys.S, Keys.Return })
                    {
                        Press(main, key);
                    }
                    Assert.Equal(new[] { "矿泉水" }, CurrUserLogin.CurrRetailProdInfo.Select(x => x.GoodsName));
                }
                finally
                {
                    CloseConnected(main);
                    main.Dispose();
                }
            }
        }
    }
}
