/*
 * Each test starts from the database put in place as after a first start and a fresh ShortCutList
 * on CurrUserLogin. Dispose clears that list and calls SQLiteConnection.ClearAllPools, which
 * closes pooled connections before the next test puts the database in place again. The tests cover
 * key matching, clash detection, and the button texts of the shortcut settings form.
 */
using System;
using System.Data.SQLite;
using System.Runtime.Serialization;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.tests.Startup;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.Handlers;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosConfig.ShortCutSetting;
using Xunit;

namespace belbebex.tests.PosUi
{
    /// <summary>
    /// 快捷键：锁屏是首次启动写入 User_ShortCut 的 Shift+F2（组合键 Shift，按键值 113）。Mono 的
    /// KeyEventArgs.KeyValue 带着修饰键（Shift+F2 为 65649），按键值要按不含修饰键的键码比较。
    /// </summary>
    public class HotKeyHandlerTests : IDisposable
    {
        public HotKeyHandlerTests()
        {
            FirstStartDatabase.PutInPlace();
            // The list is created after the database is in place, since the shortcuts these tests
            // expect are the ones the first start writes there.
            CurrUserLogin.ShortCuts = new ShortCutList();
        }

        public void Dispose()
        {
            CurrUserLogin.ShortCuts = null;
            SQLiteConnection.ClearAllPools();
        }

        [Fact]
        public void ShiftF2IsTheLockScreenKey()
        {
            Assert.True(HotKeyHandler.VerifyKey("suoping", new KeyEventArgs(Keys.Shift | Keys.F2)));
            // Plain F2 must not match: the modifier is part of the binding, not just the key code.
            Assert.False(HotKeyHandler.VerifyKey("suoping", new KeyEventArgs(Keys.F2)));
        }

        /// <summary>
        /// 会员退出(VipLogOut，56 号)也是收银界面的功能键：改成锁屏的 Shift+F2 时查出与锁屏冲突
        /// </summary>
        [Fact]
        public void TheMemberLogOutKeyClashesWithTheLockScreenKey()
        {
            // The result is the entry that already holds Shift+F2; the assertions read its Name.
            ShortCutUtil clash = CurrUserLogin.ShortCuts.CheckShortCut("VipLogOut", 56, "Shift+F2");

            Assert.NotNull(clash);
            Assert.Equal("suoping", clash.Name);
        }

        /// <summary>
        /// 快捷功能设置里“切换取重方式”按钮不显示规格(GuiGe)的快捷键
        /// </summary>
        [Fact]
        public void TheWeightMethodButtonShowsNotTheSpecificationKey()
        {
            ReadAllOpt before = CurrUserLogin.CurrReadAllOpt;
            // GetUninitializedObject skips the constructor, so nothing it would load runs; the one
            // option the form reads is set by hand.
            ReadAllOpt opt = (ReadAllOpt)FormatterServices.GetUninitializedObject(typeof(ReadAllOpt));
            opt.PosOptPrm.IsShowShortKeyValue = true;
            CurrUserLogin.CurrReadAllOpt = opt;
            try
            {
                using (NewFrmShortCutSettings frm = new NewFrmShortCutSettings())
                {
                    BtnEx spec = (BtnEx)frm.Controls.Find("btnSpecification", true)[0];
                    BtnEx weight = (BtnEx)frm.Controls.Find("btnWeightMethod", true)[0];

                    Assert.Equal("规格 X", spec.Text);
                    Assert.Equal("切换取重方式", weight.Text);
                }
            }
            finally
            {
                // Restored in finally so that a failing assertion does not leave these options in
                // the shared static for other tests.
                CurrUserLogin.CurrReadAllOpt = before;
            }
        }
    }
}
