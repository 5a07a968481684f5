/*
 * Sets up a store in table mode with one stock row at zero, registers and logs in a till against
 * it, then opens the main window the way the login window does and checks that the start-up 库存预警
 * names the short goods. The window work runs on its own thread through
 * LetterKeyTests.OnWindowsThread. ShowMainWindowAndCloseTheWarning drives it there: a WinForms
 * timer reads the warning and closes it after about a second. The test then clicks 账单 to show that
 * the main window is still enabled and switches pages.
 */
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
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.tests.Cloud;
using belbebex.tests.Mqtt;
using belbebex.tests.PosUi;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.POS.POSMain;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.MainWindow
{
    /// <summary>
    /// A store that turns table mode on as the README says (LaunchMode 1 in the settings backup) and keeps 薯片 at 0:
    /// at the next start the main window opens on the tables inside the login window's ShowDialog, as
    /// FrmNewLogin.StartMainChooseForm opens it, and its start-up stock check brings up 库存预警.
    /// </summary>
    public class TableModeStockWarningTests
    {
        private sealed class TillApp : App
        {
        }

        /// <summary>The login window as far as the main window sees it: StartMainChooseForm, run from its own loop.</summary>
        private sealed class LoginWindow : Form
        {
            public NewFrmMainChoose Main;

            /// <summary>
            /// The main window is opened only after Shown, and through BeginInvoke, so it is made
            /// inside the login window's ShowDialog loop, as StartMainChooseForm makes it.
            /// </summary>
            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                BeginInvoke(new Action(() =>
                {
                    // Hidden first so only the main window is up while the login form is torn
                    // down; Main must be set before the loop ends because the caller reads it
                    // after ShowDialog returns.
                    Hide();
                    Main = new NewFrmMainChoose();
                    Main.Show();
                    Dispose();
                    Close();
                }));
            }
        }

        private static readonly MethodInfo OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);

        [Fact]
        public void InTableModeTheStartsStockWarningShowsUntilClosedAndTheMainWindowGoesOn()
        {
            using (var broker = new MosquittoBroker())
            using (var till = new CloudTill())
            {
                ServiceLocator.CustomSettings = XmlConfigurationHelper.LoadCustomSetting(SystemFilePath.FilePathCustomSetting);
                ServiceLocator.MachineSetting = XmlConfigurationHelper.LoadMachineSetting(SystemFilePath.FilePathMachineConfigSetting);
                JObject store = till.Store();
                var tenant = (JObject)store["tenants"][0];
                var backup = JObject.Parse((string)tenant["cache"]["PRINTERINFOwT100101"]);
                ((JArray)backup["Opt"]).Add(new JObject { ["name"] = "LaunchMode", ["value"] = "1" });
                tenant["cache"]["PRINTERINFOwT100101"] = backup.ToString();
                // Single throws unless exactly one stock row matches branch 2001 and goods 102, so
                // the store data must keep that row.
                tenant["stock"].Single(s => (int)s["branchId"] == 2001 && (int)s["goodsId"] == 102)["quantity"] = 0;
                System.IO.File.WriteAllText(till.Cloud.StorePath, store.ToString());
                Assert.Equal("", till.Register());
                till.UseMqttPort(broker.Port);
                // BranchArea and BranchTable are downloaded besides Employee so table mode has
                // tables to open on.
                foreach (var table in new[] { "Employee", "BranchArea", "BranchTable" })
                {
                    DowloadBaseData.PagingDownloadTableData(table, true, 1, 100);
                }
                DowloadBaseData.CommitData(true);
                // The first download restores the backup (NewloginView.DownloadDataTask); the next start reads it in.
                ReadAllOpt.InitParam(((string)PosApi.GetRedis().JsonToJObject()["data"]).JsonToObject<RedisConfig>(), null);
                // A fresh ReadAllOpt and a second InitParam(null) read the options as a new start
                // would, from what the restore just wrote.
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                ReadAllOpt.InitParam(null);
                Assert.True(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable);
                Assert.True(CurrUserLogin.CurrReadAllOpt.PosOptPrm.InventoryWarning);
                // The test broker speaks plain TCP, so SSL is turned off after the options are
                // read in; setting it earlier would be overwritten.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.MQTTUseSsl = false;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFirstLogin = false;
                CurrUserLogin.CurrentUserRight = new LoginController().CrBack("0001", "123456", out var message, out _);
                Assert.True(CurrUserLogin.CurrentUserRight != null, "CrBack message " + message);
                CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
                CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo>();
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
                new MainChooseBC().UpdateCashierLoginNum();
                if (ContextHolder.App == null)
                {
                    ContextHolder.Create(new TillApp());
                }

                string warning = null;
                // The warning text comes back through the closure; OnWindowsThread fails the test
                // if the thread does not end within its limit and rethrows any exception from it.
                LetterKeyTests.OnWindowsThread(() => warning = ShowMainWindowAndCloseTheWarning(), "login window's");
                Assert.StartsWith("以下商品库存不足", warning);
                Assert.Contains("薯片", warning);
            }
        }

        /// <summary>
        /// Opens the main window from the login window's loop, reads 库存预警 while it is up and closes it (关闭) a second
        /// later as a cashier would (a timer looks for it, as its ticks also come in the dialog's own loop); then 账单
        /// opens its page. Returns the warning's text.
        /// </summary>
        private static string ShowMainWindowAndCloseTheWarning()
        {
            string warning = null;
            var shownFor = new Stopwatch();
            NewFrmMainChoose main = null;
            using (new FrmNewBottomControlMoreTests.Openbox())
            using (var answer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The timer ticks also run inside the dialog's own modal loop, which is why a
                // timer is used instead of code after ShowDialog.
                answer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault(x => x.Visible);
                    if (dialog == null)
                        return;
                    warning = dialog.Controls.Find("lblText", true).Single().Text;
                    // Start on a running Stopwatch does nothing, so the time counts from the first
                    // tick that saw the dialog; for example it is closed on the first tick after
                    // 1000 ms, roughly 1.1 s in.
                    shownFor.Start();
                    if (shownFor.ElapsedMilliseconds > 1000)
                    {
                        // Stopping before the click makes IsRunning false, which is the signal the
                        // wait loop below takes for closed.
                        shownFor.Stop();
                        OnClick.Invoke(dialog.Controls.Find("btnCancel", true).Single(), new object[] { EventArgs.Empty });
                    }
                };
                answer.Start();
                try
                {
                    using (var login = new LoginWindow())
                    {
                        login.ShowDialog();
                        main = login.Main;
                    }
                    var watch = Stopwatch.StartNew();
                    // Waits until the warning has been both seen and closed, pumping messages so
                    // the timer keeps ticking, for up to 20 s.
                    while ((warning == null || shownFor.IsRunning) && watch.ElapsedMilliseconds < 20000)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.False(warning == null || shownFor.IsRunning, "库存预警 not seen or not closed: " + warning);
                    // Checks that no confirm dialog is still visible, so a second warning or a
                    // leftover one fails here.
                    Assert.DoesNotContain(Application.OpenForms.OfType<FrmNewConfirmDialog>(), x => x.Visible);

                    // The window goes on: 账单 opens its page.
                    OnClick.Invoke(main.Controls.Find("btnBills", true).Single(), new object[] { EventArgs.Empty });
                    Application.DoEvents();
                    // An enabled main window shows that the modal warning gave control back to it.
                    Assert.True(main.Enabled);
                    Assert.IsType<FrmNewPosBill>(main.Controls.Find("pnlControl", true).Single().Controls.OfType<UserControl>().Single(x => x.Visible));
                }
                finally
                {
                    if (main != null)
                    {
                        // Closed only after its MQTT loop connects, so the loop does not carry on
                        // into the next test's broker.
                        LetterKeyTests.CloseConnected(main);
                        main.Dispose();
                    }
                }
            }
            return warning;
        }
    }
}
