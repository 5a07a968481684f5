using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.core.modular;
using belbebex.pos.configuration;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.tests.Cloud;
using belbebex.tests.Mqtt;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.PosReport;
using belbebex.wpos.App.POS.POSMain;
using Xunit;

namespace belbebex.tests.MainWindow
{
    /// <summary>
    /// After a local cashier login the main window opens as FrmNewLogin.StartMainChooseForm opens it,
    /// and its left navigation (账单, 设置) and the top bar's menu (FrmMainMenu → 报表) switch pages,
    /// each through the buttons' own click handlers. With MAINWINDOW_SHOTS set to a folder, the screen
    /// is saved there (imagemagick import) after each step.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// The running application the main window registers itself with, as WinformsApp is at start.
        /// </summary>
        private sealed class TillApp : App
        {
        }

        private static readonly MethodInfo OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);

        private static void Click(Control control)
        {
            OnClick.Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T) parent.Controls.Find(name, true).Single();
        }

        private static Control ShownPage(Control pnlControl)
        {
            return pnlControl.Controls.OfType<UserControl>().Single(x => x.Visible);
        }

        private static void Shot(string name)
        {
            string dir = Environment.GetEnvironmentVariable("MAINWINDOW_SHOTS");
            if (string.IsNullOrEmpty(dir))
            {
                return;
            }
            Application.DoEvents();
            using (var import = Process.Start("import", "-window root " + System.IO.Path.Combine(dir, name + ".png")))
            {
                import.WaitForExit();
            }
        }

        [Fact]
        public void AfterLoginTheMainWindowShowsAndItsNavigationAndMenuOpenBillReportAndSettings()
        {
            using (var broker = new MosquittoBroker())
            using (var till = new CloudTill())
            {
                // The rest of WinformsApp.LoadConfiguration: the settings the main window reads.
                ServiceLocator.CustomSettings = XmlConfigurationHelper.LoadCustomSetting(SystemFilePath.FilePathCustomSetting);
                ServiceLocator.MachineSetting = XmlConfigurationHelper.LoadMachineSetting(SystemFilePath.FilePathMachineConfigSetting);
                Assert.Equal("", till.Register());
                // The main window connects its push channel on start; the store's account points at a
                // local plain-TCP broker (the till takes SSL unless its MQTTUseSsl option is 0).
                till.UseMqttPort(broker.Port);
                DowloadBaseData.PagingDownloadTableData("Employee", true, 1, 2);
                DowloadBaseData.CommitData(true);
                // The login window's helper task reads the settings and tables in after the download.
                ReadAllOpt.InitParam(null);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.MQTTUseSsl = false;
                // The cashier holds the report right (报表) as the cloud's employee rights would give it.
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    dc.PosEmployeer.InsertOnSubmit(new PosEmployeer { employeeid = 4002, localid = Guid.NewGuid().ToString(), posauthority = AuthorityRight.baobiao });
                    dc.SubmitChanges();
                }
                CurrUserLogin.CurrentUserRight = new LoginController().CrBack("0002", "888888", out var message, out _);
                Assert.True(CurrUserLogin.CurrentUserRight != null, "CrBack message " + message);

                // FrmNewLogin.OnLoginOrRegisterSuccess, then StartMainChooseForm.
                CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
                CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo>();
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
                CurrUserLogin.LastClerkName = "";
                new MainChooseBC().UpdateCashierLoginNum();
                if (ContextHolder.App == null)
                {
                    ContextHolder.Create(new TillApp());
                }
                // The till's prompts that come up modal are answered as a cashier would: a new till has
                // no printer, so the main window asks on load whether to set one up (忽略); the menu
                // opened from the top bar gets its 报表 icon clicked.
                bool printerPromptIgnored = false;
                bool menuShown = false;
                bool menuArmed = false;
                EventHandler answer = (sender, e) =>
                {
                    var prompt = Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault(x => x.Visible);
                    if (prompt != null)
                    {
                        printerPromptIgnored = true;
                        Shot("1-printer-prompt");
                        Click(Find<Control>(prompt, "btnCancel"));
                        return;
                    }
                    var menu = Application.OpenForms.OfType<FrmMainMenu>().FirstOrDefault(x => x.Visible);
                    if (menuArmed && menu != null)
                    {
                        menuArmed = false;
                        menuShown = true;
                        Shot("5-menu");
                        Click(Find<Control>(menu, "btnReports"));
                    }
                };
                Application.Idle += answer;
                var main = new NewFrmMainChoose();
                try
                {
                    main.Show();
                    Application.DoEvents();
                    var pnlControl = Find<Control>(main, "pnlControl");
                    Assert.True(main.Visible);
                    Assert.True(printerPromptIgnored);
                    Assert.IsType<FrmNewMain>(ShownPage(pnlControl));
                    Shot("2-main");

                    Click(Find<Control>(main, "btnBills"));
                    Assert.IsType<FrmNewPosBill>(ShownPage(pnlControl));
                    Shot("3-bill");

                    Click(Find<Control>(main, "btnSettings"));
                    Assert.IsType<NewFrmConfigMain>(ShownPage(pnlControl));
                    Shot("4-settings");

                    // The menu is shown modal from the top bar's menu button.
                    menuArmed = true;
                    Click(Find<Control>(Find<Control>(main, "posTopView1"), "btnReturn"));
                    Assert.True(menuShown);
                    Assert.IsType<NewFrmPosReport>(ShownPage(pnlControl));
                    Shot("6-report");
                }
                finally
                {
                    Application.Idle -= answer;
                    // Closed as the till closes it: its OnClosing disconnects MQTT. Under Mono the window stays
                    // disabled after the modal menu hides itself, and Mono's Close ignores a disabled form.
                    main.Enabled = true;
                    main.Close();
                    main.Dispose();
                    FrmMainMenu.DisposeInstance();
                }
            }
        }

        /// <summary>
        /// 快捷支付 on the fresh page with 16 letters left in the sale-view box: they are no payment code, so the payment
        /// goes on without one. 银行卡, set up as a 1.00 voucher, refuses the 2.00 sale, and the line is open again.
        /// </summary>
        [Fact]
        public void AQuickPayWithLettersInTheSaleViewBoxReachesThePaymentAndReopensTheLineWhenRefused()
        {
            using (var broker = new MosquittoBroker())
            using (var till = new CloudTill())
            {
                LetterKeyTests.LogIn(till, broker, "0001", "123456", "Employee", "Goods", "GoodsBarCodeR", "Payment");
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition = 1;
                var card = CurrUserLogin.CurrReadAllOpt.PayInfoList.Single(x => x.paymentcode == "CRD");
                card.isvoucher = 1;
                card.fixvalue = 1.00m;
                var shown = new List<string>();
                EventHandler answer = (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault(x => x.Visible);
                    if (dialog == null)
                        return;
                    shown.Add(dialog.Controls.Find("lblText", true).Single().Text);
                    dialog.DialogResult = DialogResult.OK;
                };
                var main = new NewFrmMainChoose();
                try
                {
                    main.Show();
                    Application.DoEvents();
                    var page = main._frmNewFreshMain;
                    int rec = 0;
                    TradeProdBC.Instance.AddEntity(1, PosCalculate.GetGoodTemp("100", null), "6900000000017", false, 2.00m, 1, ref rec);
                    CurrUserLogin.CurrSaleTradeInfo.Total = 2.00m;
                    Find<Control>(page, "txtCodeSaleView").Text = "abcdefghijklmnop";
                    Application.Idle += answer;
                    typeof(FrmNewFreshMain).GetMethod("FinishPayment", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(page, new object[] { "CRD", 2.00m, Find<BtnEx>(page, "btnExpressPaymentOne") });
                    Assert.Equal(new[] { "当前支付金额大于代金券固定额度，无法支付！", "本单快捷支付失败，请重新选择支付！" }, shown);
                    Assert.Equal(new[] { 0 }, CurrUserLogin.CurrRetailProdInfo.Select(x => x.Status).ToArray());
                }
                finally
                {
                    Application.Idle -= answer;
                    LetterKeyTests.CloseConnected(main);
                    main.Dispose();
                }
            }
        }
    }
}
