/*
 * Clicks BtnIcon buttons through a subclass that reads IsRepeatedSelected while BtnClick runs. It
 * checks that only a second click on the last recorded button counts as repeated, and that a
 * button with IsUpdateSelectedRecord off leaves that record alone.
 */
using System;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using Xunit;

namespace belbebex.tests.PosUi
{
    /// <summary>
    /// 条码秤方案的分类按钮靠 IsRepeatedSelected 区分：第一次点一级分类只展开二级分类，
    /// 再点同一个才连同二级分类一起选中/取消；点二级分类(IsUpdateSelectedRecord = false)不改这份记录
    /// </summary>
    public class BtnIconTests
    {
        [Fact]
        public void IsRepeatedSelected_OnlyForASecondClickOnTheLastRecordedButton()
        {
            using (Panel first = new Panel())
            using (Panel second = new Panel())
            {
                ClickableBtnIcon a = new ClickableBtnIcon();
                ClickableBtnIcon b = new ClickableBtnIcon();
                ClickableBtnIcon child = new ClickableBtnIcon { IsUpdateSelectedRecord = false };
                first.Controls.Add(a);
                first.Controls.Add(b);
                second.Controls.Add(child);

                // Trace: a's first click is false and its second is true. The child click leaves
                // the record on a, so a is still true. b's click replaces the record (false), so a
                // is then false again.
                Assert.False(a.Click());
                Assert.True(a.Click());
                child.Click();
                Assert.True(a.Click());
                Assert.False(b.Click());
                Assert.False(a.Click());
            }
        }

        private class ClickableBtnIcon : BtnIcon
        {
            /// <summary>
            /// 点一下，返回 BtnClick 时读到的 IsRepeatedSelected
            /// </summary>
            public new bool Click()
            {
                bool repeated = false;
                EventHandler handler = (s, e) => repeated = IsRepeatedSelected;
                // The handler is attached for this one click and removed after, so the value
                // returned is the one read during this OnClick.
                BtnClick += handler;
                OnClick(EventArgs.Empty);
                BtnClick -= handler;
                return repeated;
            }
        }
    }
}
