/*
 * Covers ImageButton's pressed-image swapping through a nested subclass that calls its protected
 * mouse handlers, ControlBaseTheme's colours for each ThemeColorEnum value, and two views that
 * read options from CurrUserLogin.CurrReadAllOpt. Tests that change that static put in a
 * ReadAllOpt made without its constructor, set the single option needed, and restore the previous
 * value in finally. Private members of the forms are reached by reflection.
 */
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using Xunit;

namespace belbebex.tests.PosUi
{
    /// <summary>
    /// 收银界面控件包的规则：图片按钮的按下/抬起图片，主题枚举的别名决定控件取哪套颜色
    /// </summary>
    public class PosUiKitTests
    {
        /// <summary>
        /// 翻页按钮(SaleCountNinfoView 的 btnUp/btnDown)靠它显示按下效果：
        /// 按下换成 BackgroundImageDown，抬起、禁用时换回 BackgroundImageUp
        /// </summary>
        [Fact]
        public void ImageButton_SwapsToDownImageWhilePressed_AndBackToUpImage()
        {
            // The images are compared only by identity (Assert.Same), so 2x2 bitmaps are enough.
            using (Bitmap up = new Bitmap(2, 2))
            using (Bitmap down = new Bitmap(2, 2))
            using (PressableImageButton btn = new PressableImageButton())
            {
                // Starts from the up image, as a button at rest would.
                btn.BackgroundImage = up;
                btn.BackgroundImageUp = up;
                btn.BackgroundImageDown = down;

                btn.Press();
                Assert.Same(down, btn.BackgroundImage);
                btn.Release();
                Assert.Same(up, btn.BackgroundImage);

                btn.Press();
                // Disabling while pressed must restore the up image without any Release; otherwise
                // a disabled button would stay drawn as pressed.
                btn.Enabled = false;
                Assert.Same(up, btn.BackgroundImage);
            }
        }

        /// <summary>
        /// 没有按下图片的按钮(如 FrmNewConfirmDialog 的确定/取消，图片由窗体在鼠标移入移出时设置)，按下时不动 BackgroundImage
        /// </summary>
        [Fact]
        public void ImageButton_WithoutDownImage_KeepsItsBackgroundImage()
        {
            using (Bitmap img = new Bitmap(2, 2))
            using (PressableImageButton btn = new PressableImageButton())
            {
                // BackgroundImageDown is left unset, so a press has no image to swap in.
                btn.BackgroundImage = img;
                btn.Press();
                Assert.Same(img, btn.BackgroundImage);
                btn.Release();
                Assert.Same(img, btn.BackgroundImage);
            }
        }

        /// <summary>
        /// 各窗体对白色主题的几种写法(Light、白色主题、WhiteTheme)都得到白色主题的颜色；
        /// 默认主题(及按默认处理的 BlackTheme)不填色
        /// </summary>
        [Theory]
        [InlineData(ThemeColorEnum.WhiteTheme)]
        [InlineData(ThemeColorEnum.Light)]
        [InlineData(ThemeColorEnum.白色主题)]
        public void ControlBaseTheme_WhiteThemeNames_GiveWhiteFillAndBlueBorder(ThemeColorEnum themeColor)
        {
            // The three aliases must each give the same colours as WhiteTheme.
            ControlBaseTheme theme = new ControlBaseTheme(themeColor);
            Assert.Equal(Color.White, theme.FillColor);
            Assert.Equal(Color.Blue, theme.RectColor);
        }

        [Theory]
        [InlineData(ThemeColorEnum.Default)]
        [InlineData(ThemeColorEnum.BlackTheme)]
        [InlineData(ThemeColorEnum.Blue)]
        public void ControlBaseTheme_OtherThemes_LeaveColoursEmpty(ThemeColorEnum themeColor)
        {
            ControlBaseTheme theme = new ControlBaseTheme(themeColor);
            // default(Color) equals Color.Empty; Color equality also compares name and state, so a
            // theme that filled with any named colour, even Transparent, would fail.
            Assert.Equal(default(Color), theme.FillColor);
            Assert.Equal(default(Color), theme.RectColor);
        }

        /// <summary>
        /// 日结报表的行在白色和默认主题以外的主题下，文字和行底色不能是同一种颜色
        /// </summary>
        [Fact]
        public void DailySettlementRow_UnderAnotherTheme_KeepsTextAndBackgroundApart()
        {
            ReadAllOpt before = CurrUserLogin.CurrReadAllOpt;
            ReadAllOpt opt = (ReadAllOpt)FormatterServices.GetUninitializedObject(typeof(ReadAllOpt));
            // "GreenTheme" is a theme that is neither white nor default, the case the row colours
            // must still keep apart.
            opt.PosOptPrm.ThemeColor = "GreenTheme";
            CurrUserLogin.CurrReadAllOpt = opt;
            try
            {
                using (NewFrmDailySettlement frm = new NewFrmDailySettlement())
                {
                    // CreatePanel adds a row to flpCenter; the last child is then taken as the row
                    // just added.
                    typeof(NewFrmDailySettlement).GetMethod("CreatePanel", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(frm, new object[] { "销售额", "", "10.00元", false });
                    Control rows = (Control)typeof(NewFrmDailySettlement).GetField("flpCenter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                    Control row = rows.Controls[rows.Controls.Count - 1];
                    // Compared with ToArgb, because Color equality would treat a named colour and
                    // an unnamed colour with the same ARGB as different.
                    Assert.NotEqual(row.BackColor.ToArgb(), row.Controls[0].ForeColor.ToArgb());
                }
            }
            finally
            {
                CurrUserLogin.CurrReadAllOpt = before;
            }
        }

        /// <summary>
        /// 新版程序(ProgramVersion 为 New)的翻页控件加载后换成紧凑布局：115 x 62，两个 52 x 52 的翻页按钮
        /// </summary>
        [Fact]
        public void SaleCountNinfoView_UnderTheNewVersion_TakesTheCompactLayoutWhenLoaded()
        {
            ReadAllOpt before = CurrUserLogin.CurrReadAllOpt;
            ReadAllOpt opt = (ReadAllOpt)FormatterServices.GetUninitializedObject(typeof(ReadAllOpt));
            // Only ProgramVersion is set; the uninitialized options leave everything else at its
            // default.
            opt.PosOptPrm.ProgramVersion = "New";
            CurrUserLogin.CurrReadAllOpt = opt;
            try
            {
                using (SaleCountNinfoView view = new SaleCountNinfoView())
                {
                    // CreateControl makes the handle without a parent form; for a UserControl this
                    // raises Load, where the compact layout is applied.
                    view.CreateControl();
                    Assert.Equal(new Size(115, 62), view.Size);
                    Assert.Equal(new Size(52, 52), view.btnUp.Size);
                    Assert.Equal(new Size(52, 52), view.btnDown.Size);
                }
            }
            finally
            {
                CurrUserLogin.CurrReadAllOpt = before;
            }
        }

        /// <summary>
        /// Exposes ImageButton's protected mouse handlers so the tests can press and release the
        /// button without a window or real input.
        /// </summary>
        private class PressableImageButton : ImageButton
        {
            public void Press()
            {
                // The order follows a real press: the pointer enters first, then the left button
                // goes down at (1, 1) with one click and no wheel delta.
                OnMouseEnter(System.EventArgs.Empty);
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            }

            public void Release()
            {
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            }
        }
    }
}
