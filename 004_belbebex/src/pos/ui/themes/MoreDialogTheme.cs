/*
 * Extends BaseTheme with the background image, button images and button text colors of a dialog.
 * The constructor stores the theme name and then runs InitTheme, which chooses between the default
 * and the alternate values. The button values cannot be changed afterwards.
 */
using belbebex.pos.ui.Properties;
using System.Drawing;

namespace belbebex.pos.ui.themes
{
    public class MoreDialogTheme : BaseTheme
    {
        private Image btnImg = Resources.新版按钮背景_默认状态;
        private Image btnImg_Move = Resources.新版按钮背景_点击状态;
        private Color btnForeColor = Color.FromArgb(0, 192, 188);
        private Color btnForeColor_Move = Color.FromArgb(0, 192, 188);

        public MoreDialogTheme(string themeColor = "DefaultTheme")
        {
            ThemeColor = themeColor;
            InitTheme();
        }

        private void InitTheme()
        {
            // Any theme that BaseTheme does not report as default gets these values, not only
            // "WhiteTheme". BackImg is assigned in both branches, so it is null for non-default
            // themes and the dialog image otherwise.
            if (!IsDefaultTheme)
            {
                AroundColor = Color.FromArgb(53, 57, 64);
                btnImg = Resources.新版按钮背景_默认状态白主题;
                btnImg_Move = Resources.新版按钮背景_点击状态白主题;
                btnForeColor = Color.FromArgb(61, 131, 254);
                btnForeColor_Move = Color.White;
                BackImg = null;
            }
            else
            {
                BackImg = Resources.新版更多系统弹窗;
            }
        }


        /// <summary>
        /// 按钮图片
        /// </summary>
        public Image BtnImg { get { return btnImg; } }
        /// <summary>
        /// 按钮按下图片
        /// </summary>
        public Image BtnImg_Move { get { return btnImg_Move; } }
        /// <summary>
        /// 按钮字体颜色
        /// </summary>
        public Color BtnForeColor { get { return btnForeColor; } }
        /// <summary>
        /// 按钮按下字体颜色
        /// </summary>
        public Color BtnForeColor_Move { get { return btnForeColor_Move; } }
    }
}
