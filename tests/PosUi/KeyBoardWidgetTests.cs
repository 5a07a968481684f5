/*
 * Types into a one-decimal TextBoxEx through the on-screen keypad and checks the text the box
 * keeps. It also checks that 确定 reaches the form's KeyDown and that 取消 raises CancelButtonClicked.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosKeyBoard;
using Xunit;

namespace belbebex.tests.PosUi
{
    /// <summary>
    /// 屏幕数字小键盘：按键像实体键盘一样送到窗体上有焦点的输入框(经过输入框自己的按键过滤)，
    /// “确定”的回车到达窗体的 KeyDown(KeyPreview)，“取消”触发 CancelButtonClicked
    /// </summary>
    public class KeyBoardWidgetTests
    {
        [Fact]
        public void Keys_ReachTheFocusedBox_ThroughItsKeyFilters()
        {
            // KeyPreview lets the form's own KeyDown see the Enter that 确定 sends to the box.
            using (Form form = new Form { KeyPreview = true })
            {
                // 两位以内的小数框：第二个小数点被按键过滤挡掉，多出的小数位被去掉
                TextBoxEx box = new TextBoxEx { Dock = DockStyle.Top, TxtType = TxtInputType.Decimal, DecimalPlaces = 1 };
                KeyBoardWidget keypad = new KeyBoardWidget { Dock = DockStyle.Bottom };
                form.Controls.Add(keypad);
                form.Controls.Add(box);
                bool enterSeen = false, cancelSeen = false;
                string typed = null;
                form.KeyDown += (s, e) => enterSeen |= e.KeyCode == Keys.Return;
                keypad.CancelButtonClicked += (s, e) => cancelSeen = true;
                // The keys are pressed in Shown because Focus only works on a visible control.
                // Close then ends ShowDialog.
                form.Shown += (s, e) =>
                {
                    box.Focus();
                    // Trace with DecimalPlaces = 1: 1, 12, 129, then ← gives 12 and . gives 12.
                    // The second . is blocked, 7 gives 12.7, and 5, a second decimal place, is
                    // dropped.
                    foreach (string key in new[] { "1", "2", "9", "←", ".", ".", "7", "5" })
                    {
                        Press(keypad, key);
                    }
                    typed = box.Text;
                    Press(keypad, "确定");
                    Press(keypad, "取消");
                    form.Close();
                };

                form.ShowDialog();

                Assert.Equal("12.7", typed);
                Assert.True(enterSeen);
                Assert.True(cancelSeen);
            }
        }

        /// <summary>
        /// 按一个键：按键不可获得焦点，PerformClick 不起作用，这里和鼠标点击一样触发 Click
        /// </summary>
        private static void Press(KeyBoardWidget keypad, string text)
        {
            // Buttons are looked up by exact text among the ImageButtons of the keypad's first
            // child. First throws if no button has that text.
            ImageButton key = keypad.Controls[0].Controls.OfType<ImageButton>().First(b => b.Text == text);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(key, new object[] { EventArgs.Empty });
        }
    }
}
