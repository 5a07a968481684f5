/*
 * Shows the confirm dialog modally and presses one of its buttons from its Shown event. It then
 * checks the returned DialogResult and the texts and buttons that were displayed. A second test
 * checks the layout when OK is the only button. The constructor gives the dialog the cashier
 * options it reads, and DrawWithChildren renders the shown dialog into an image.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosTrade;
using Xunit;

namespace belbebex.tests.PosUi
{
    /// <summary>
    /// 确认对话框：显示消息、标题和按钮，点“确定”返回 OK，点“取消”返回 Cancel(调用方按此分支)。
    /// 对话框读取已登录收银员的主题，所以先放一份默认主题的收银参数。
    /// </summary>
    public class FrmNewConfirmDialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before each one.
        /// GetUninitializedObject skips ReadAllOpt's constructor, and only the theme is set
        /// afterwards.
        /// </summary>
        public FrmNewConfirmDialogTests()
        {
            // 不经数据库读取参数，只放主题
            ReadAllOpt opt = (ReadAllOpt)FormatterServices.GetUninitializedObject(typeof(ReadAllOpt));
            opt.PosOptPrm.ThemeColor = "DefaultTheme";
            CurrUserLogin.CurrReadAllOpt = opt;
        }

        [Theory]
        [InlineData(true, DialogResult.OK)]
        [InlineData(false, DialogResult.Cancel)]
        public void ShowDialog_ClosesWithTheResultOfTheClickedButton(bool clickOk, DialogResult expected)
        {
            using (FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false))
            {
                dialog.SetInit("您尚未录入顾客外卖信息，请问该单是顾客自提不需外送的吗", "温馨提示", "直接结账", "录入信息", true, false, false, false, 10);
                string shownMessage = null;
                bool okVisible = false, cancelVisible = false;
                // The values are read in Shown while the dialog is on screen. The click made here
                // is what ends ShowDialog and closes the dialog.
                dialog.Shown += (s, e) =>
                {
                    shownMessage = dialog.lblText.Text;
                    okVisible = dialog.btnOk.Visible;
                    cancelVisible = dialog.btnCancel.Visible;
                    if (clickOk)
                    {
                        using (Bitmap bmp = new Bitmap(dialog.Width, dialog.Height))
                        {
                            DrawWithChildren(dialog, bmp, Point.Empty);
                            // Writes the rendered dialog as a PNG to a fixed path, replacing any
                            // earlier file there.
                            bmp.Save("/tmp/confirm.png", System.Drawing.Imaging.ImageFormat.Png);
                        }
                        dialog.btnOk.PerformClick();
                    }
                    else
                    {
                        dialog.btnCancel.PerformClick();
                    }
                };

                DialogResult result = dialog.ShowDialog();

                Assert.Equal(expected, result);
                Assert.Equal("您尚未录入顾客外卖信息，请问该单是顾客自提不需外送的吗", shownMessage);
                Assert.Equal("温馨提示", dialog.lblTitile.Text);
                Assert.Equal("直接结账", dialog.btnOk.Text);
                Assert.Equal("录入信息", dialog.btnCancel.Text);
                Assert.True(okVisible);
                Assert.True(cancelVisible);
            }
        }

        /// <summary>
        /// 截图：Mono 的 DrawToBitmap 只画控件本身，子控件按从后到前的顺序逐个画上
        /// </summary>
        private static void DrawWithChildren(Control control, Bitmap bmp, Point offset)
        {
            // Bitmap rejects a zero width or height, so an empty control still gets a 1 by 1
            // image.
            using (Bitmap own = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height)))
            {
                control.DrawToBitmap(own, new Rectangle(0, 0, own.Width, own.Height));
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.DrawImage(own, offset);
                }
            }
            // Index 0 is the front of the z-order, so counting down from the last child draws the
            // front controls last, on top. Each child's offset adds its Left and Top to its
            // parent's. A hidden child is skipped together with all of its children.
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                if (child.Visible)
                {
                    DrawWithChildren(child, bmp, new Point(offset.X + child.Left, offset.Y + child.Top));
                }
            }
        }

        /// <summary>
        /// 只有确定按钮时(cancelBtn 为 false)，取消按钮隐藏，确定按钮在窗体中间
        /// </summary>
        [Fact]
        public void SetInit_WithoutCancel_HidesCancelAndCentresOk()
        {
            using (FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false))
            {
                dialog.SetInit("已保存", false);
                Assert.False(dialog.btnCancel.Visible);
                // This uses integer division: for a 400 wide dialog and a 120 wide button, OK must
                // sit at 140.
                Assert.Equal((dialog.Width - dialog.btnOk.Width) / 2, dialog.btnOk.Left);
            }
        }
    }
}
