/*
 * Opens the self-weighing page modally with the mode saved on, and drives it from timers on its
 * own message loop. One timer checks that btnExit lies within the screen and clicks it. The other
 * waits for FrmNewTLeave, types the password and clicks its login. After the page closes, the mode
 * must be off both in memory and in the PosOpt table.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.app.galvivio.application;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.tests.Startup;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.PosTrade;
using Xunit;

namespace belbebex.tests.Weighing
{
    /// <summary>
    /// The self-service weighing page (菜单 → 自助称重收银, and at each start while IsSelfWeighingCash is 1):
    /// its 退出 is placed from the screen width and, after the cashier's password in FrmNewTLeave, closes
    /// the page and saves the mode off.
    /// </summary>
    public sealed class SelfWeighingTests : IDisposable
    {
        public SelfWeighingTests()
        {
            // Each test starts from a fresh copy of the first-start cashier database.
            FirstStartDatabase.PutInPlace();
        }

        public void Dispose()
        {
            // Clearing the pools lets the next test's copy overwrite the database file.
            SQLiteConnection.ClearAllPools();
        }

        /// <summary>
        /// OnClick is protected, so it is called by reflection to raise Click without a mouse.
        /// </summary>
        private static readonly MethodInfo OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);

        [Fact]
        public void ExitIsOnScreenAndLeavesTheSelfWeighingMode()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingGoods = new List<SelfWeighingGoods>();
            // The stored password is the MD5 of 123456, the text typed into FrmNewTLeave below.
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierCode = "0001", CashierName = "店长", CashierPwd = UseMD5.EncryMd5("123456") };
            // Saved in PosOpt and set in memory, so the assertions at the end can see each one
            // turned off.
            new PosConfigBC().SaveOpt("IsSelfWeighingCash", "1");
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash = true;
            bool exitOnScreen = false;
            using (var page = new SelfWeighingCash())
            {
                var exit = page.Controls.Find("btnExit", true).Single();
                // A second timer answers FrmNewTLeave: the first one's tick is still running the click.
                var password = new Timer { Interval = 300 };
                password.Tick += (s, e) =>
                {
                    var leave = Application.OpenForms.OfType<FrmNewTLeave>().FirstOrDefault();
                    if (leave != null)
                    {
                        password.Stop();
                        leave.Controls.Find("txtPass", true).Single().Text = "123456";
                        // The click is raised on the direct child named lbl inside btnLogin.
                        OnClick.Invoke(leave.Controls.Find("btnLogin", true).Single().Controls.Find("lbl", false).Single(), new object[] { EventArgs.Empty });
                    }
                };
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // Stopped first so this tick, which stays inside the click while FrmNewTLeave
                    // is open, does not fire again.
                    timer.Stop();
                    // The page is maximized, so its client area is the screen.
                    exitOnScreen = Screen.GetBounds(page).Contains(exit.Bounds);
                    // Started before the click, since the click does not return until FrmNewTLeave
                    // closes.
                    password.Start();
                    OnClick.Invoke(exit, new object[] { EventArgs.Empty });
                };
                timer.Start();
                // ShowDialog runs the message loop that fires both timers and returns once the
                // page closes.
                page.ShowDialog();
                timer.Dispose();
                password.Dispose();
            }
            Assert.True(exitOnScreen);
            Assert.False(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash);
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db")))
            using (var cmd = new SQLiteCommand("select OptValue from PosOpt where OptName = 'IsSelfWeighingCash'", conn))
            {
                conn.Open();
                // OptValue is stored as the text 0, not as a number.
                Assert.Equal("0", cmd.ExecuteScalar());
            }
        }
    }
}
