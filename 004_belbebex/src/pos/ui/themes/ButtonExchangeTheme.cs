/*
 * Supplies the text and background colours for a two-state button in its default and selected
 * state. The constructor picks one palette for the white theme and another for every other theme
 * value.
 */
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.themes;

namespace belbebex.pos.ui.themes
{
    public class ButtonExchangeTheme
    {
        #region ForeColorDefault
        /// <summary>
        /// 文本字体颜色default
        /// </summary>
        public Color ForeColorDefault { get; private set; } = Color.Black;
        #endregion
        #region ForeColorSelected
        /// <summary>
        /// 文本字体颜色Selected
        /// </summary>
        public Color ForeColorSelected { get; private set; }
        #endregion
        #region BackColorDefault
        /// <summary>
        /// 按钮背景色default
        /// </summary>
        public Color BackColorDefault { get; private set; } = Color.WhiteSmoke;
        #endregion
        #region BackColorSelected
        /// <summary>
        /// 按钮背景色Move
        /// </summary>
        public Color BackColorSelected { get; private set; }
        #endregion

        #region BorderColor
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor { get; set; }
        #endregion

        public ButtonExchangeTheme(ThemeColorEnum themeColor)
        {
            SetTheme(themeColor);
        }

        #region 设置主题
        /// <summary>
        /// White theme: blue text on white at rest, white on blue when selected. Every other theme:
        /// dark gray text on a dark background at rest, white on a teal background when selected.
        /// BorderColor is never set here.
        /// </summary>
        private void SetTheme(ThemeColorEnum themeColor)
        {
            if (themeColor == ThemeColorEnum.白色主题)
            {
                ForeColorDefault = Color.FromArgb(36, 116, 255);
                ForeColorSelected = Color.White;

                BackColorDefault = Color.White;
                BackColorSelected = Color.FromArgb(36, 116, 255);


            }
            else
            {
                ForeColorDefault = Color.DarkGray;
                ForeColorSelected = Color.White;

                BackColorDefault = Color.FromArgb(51, 61, 75);
                BackColorSelected = Color.FromArgb(56, 206, 203);
            }
        }
        #endregion
    }
}
