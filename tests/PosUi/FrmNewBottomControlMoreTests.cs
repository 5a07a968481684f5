/*
 * Starts a window manager so that the popup is activated and deactivated as on the till. It then
 * checks that the popup disposes itself when its owner is activated again, and when one of its
 * buttons opens a modal dialog. WaitUntil pumps the message loop while polling. Openbox starts the
 * window manager and keeps it for the length of the test. The test drives the popup both ways in
 * turn.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using belbebex.app.galvivio.application;
using belbebex.pos.constant;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using Xunit;

namespace belbebex.tests.PosUi
{
    /// <summary>
    /// 收银页“更多”弹出框：点回主窗口时失去激活即关闭；它的按钮打开模态对话框时也随之消失
    /// （Mono 在对话框期间禁用它而不使它失去激活，也拒绝 Close）。窗体的激活要靠窗口管理器，
    /// 测试在自己的显示上按 start-till.sh 的方式启动 openbox（conf/openbox.xml）。
    /// </summary>
    public class FrmNewBottomControlMoreTests
    {
        /// <summary>
        /// Polls every 20 ms and calls Application.DoEvents between checks, so the window messages
        /// the condition depends on are handled. It fails with what after 10 s.
        /// </summary>
        private static void WaitUntil(Func<bool> condition, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Debian 的 openbox，启动完成（--startup）后才返回；测试结束时关闭
        /// </summary>
        internal sealed class Openbox : IDisposable
        {
            private readonly Process _process;

            public Openbox()
            {
                string here = Path.GetDirectoryName(new Uri(typeof(Openbox).Assembly.CodeBase).LocalPath);
                // The file name is unique to each start, so a file left by another run cannot pass
                // as readiness. openbox touches it from its --startup command, and the constructor
                // waits for the file and then deletes it.
                string ready = Path.Combine(Path.GetTempPath(), "belbebex-openbox-" + Guid.NewGuid().ToString("N"));
                _process = Process.Start(new ProcessStartInfo("openbox",
                    "--config-file \"" + Path.Combine(here, "conf", "openbox.xml") + "\" --startup \"touch " + ready + "\"") { UseShellExecute = false });
                WaitUntil(() => File.Exists(ready), "openbox 未启动（apt-get install -y openbox）");
                File.Delete(ready);
            }

            public void Dispose()
            {
                // WaitForExit after Kill makes sure the process is gone before Dispose returns.
                _process.Kill();
                _process.WaitForExit();
            }
        }

        [Fact]
        public void ThePopupClosesWhenTheMainWindowIsActivatedAndWhenADialogOpensFromIt()
        {
            DatabaseCreator.CreateIfMissing(Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db"));
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            // The window manager runs before the main form is shown. As the outer using, it is
            // killed only after the form has been disposed.
            using (new Openbox())
            using (var main = new Form { Text = "收银台" })
            {
                main.Show();
                WaitUntil(() => Form.ActiveForm == main, "主窗口未激活");

                var more = new FrmNewBottomControlMore();
                bool active = false;
                more.Activated += (s, e) => active = true;
                // The popup is shown with main as its owner. Once Activated has fired,
                // reactivating main must dispose the popup.
                more.Show(main);
                WaitUntil(() => active, "弹出框未激活");
                main.Activate();
                WaitUntil(() => more.IsDisposed, "点回主窗口后弹出框未关闭");

                // 退货按钮打开确认对话框（如已点商品时的“是否进入退货模式”），对话框里点确定
                more = new FrmNewBottomControlMore();
                bool shownUnderDialog = true;
                // The handler opens the dialog modally over main. Its Shown records whether the
                // popup is still visible at that moment, then presses OK, so ShowDialog returns
                // OK.
                more.btnReturnGoods.BtnClick += (sender, e) =>
                {
                    using (var dialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        dialog.SetInit("已存在已点商品，您是否确认进入退货模式", "提示", "确定", "取消", true, false, false, false, 10);
                        dialog.Shown += (s, a) =>
                        {
                            shownUnderDialog = more.Visible;
                            dialog.btnOk.PerformClick();
                        };
                        Assert.Equal(DialogResult.OK, dialog.ShowDialog(main));
                    }
                };
                more.Show(main);
                WaitUntil(() => Form.ActiveForm == more, "弹出框未激活");
                // Invokes BtnEx's private lbl_MouseDown directly, with the button as sender, as a
                // press on its label would. The dialog only opens, and shownUnderDialog only
                // changes, if this raises BtnClick.
                typeof(BtnEx).GetMethod("lbl_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(more.btnReturnGoods, new object[] { more.btnReturnGoods, EventArgs.Empty });
                Assert.False(shownUnderDialog, "对话框打开时弹出框仍显示");
                WaitUntil(() => more.IsDisposed, "对话框关闭后弹出框未关闭");
            }
        }
    }
}
