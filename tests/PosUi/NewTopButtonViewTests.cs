/*
 * Both tests drive real WinForms windows and pump messages with Application.DoEvents instead of a
 * message loop, after making sure BasicInfor.db exists and giving CurrUserLogin a fresh
 * ReadAllOpt. The first test clicks 修改密码 through BtnEx's private mouse handler, records whether
 * the menu was still visible while the dialog showed, then waits for the menu to be disposed. The
 * second test hides and shows a button before its form appears, then checks the resulting layout.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using belbebex.app.galvivio.application;
using belbebex.pos.constant;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using Xunit;

namespace belbebex.tests.PosUi
{
    /// <summary>
    /// 顶栏用户菜单（修改密码 / 修改姓名）：菜单项打开的对话框期间菜单随之消失，对话框关闭后菜单关闭
    /// （Mono 在对话框期间禁用它而不使它失去激活，也拒绝 Close）。
    /// </summary>
    public class NewTopButtonViewTests
    {
        [Fact]
        public void TheMenuClosesAfterTheDialogItsItemOpens()
        {
            DatabaseCreator.CreateIfMissing(Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db"));
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            using (var main = new Form { Text = "收银台" })
            {
                main.Show();
                var menu = new NewTopButtonView();
                // Starts as true, so if the click handler never ran, the later Assert.False fails.
                bool shownUnderDialog = true;
                // 修改密码 打开它的对话框，对话框里取消
                menu.btnChangePwd.BtnClick += (sender, e) =>
                {
                    using (var dialog = new Form { Text = "修改密码" })
                    {
                        dialog.Shown += (s, a) =>
                        {
                            shownUnderDialog = menu.Visible;
                            // Closing from Shown ends ShowDialog at once, so the handler returns
                            // without any input.
                            dialog.Close();
                        };
                        dialog.ShowDialog(main);
                    }
                };
                menu.Show(main);
                Application.DoEvents();
                // Before any click, the last menu item must fit within the menu's client area.
                Assert.True(menu.btnChangeName.Bottom <= menu.ClientSize.Height, "修改姓名 没有整个显示");
                // Invoke is synchronous and ShowDialog blocks inside the handler, so by the next
                // line the dialog has opened and closed and shownUnderDialog is set.
                typeof(BtnEx).GetMethod("lbl_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(menu.btnChangePwd, new object[] { menu.btnChangePwd, EventArgs.Empty });
                Assert.False(shownUnderDialog, "对话框打开时菜单仍显示");
                var watch = Stopwatch.StartNew();
                // The menu closes later, through messages, so this pumps them every 20 ms and
                // treats disposal as closed, failing after 10 s.
                while (!menu.IsDisposed)
                {
                    Assert.True(watch.ElapsedMilliseconds < 10000, "对话框关闭后菜单未关闭");
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// 左上栏的挂单按钮在窗口显示前隐藏后再打开：窗口显示后挂单按钮和它的底行都在
        /// </summary>
        [Fact]
        public void TheHoldOrderButtonShowsAgainAfterItWasHiddenBeforeTheWindowShowed()
        {
            DatabaseCreator.CreateIfMissing(Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db"));
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            using (var main = new Form { Text = "收银台" })
            {
                var view = new NewControlsTopLeftView();
                main.Controls.Add(view);
                // Hiding and then showing again before main.Show is the case under test; showing
                // it only once would not exercise it.
                view.btnDisbursementsVisible = false;
                view.btnDisbursementsVisible = true;
                main.Show();
                Application.DoEvents();
                Assert.True(view.btnDisbursements.Visible, "挂单按钮没有显示");
                // The height checks that the row holding the button is laid out again, not only
                // that the button's Visible flag is set.
                Assert.Equal(127, view.Height);
            }
        }
    }
}
