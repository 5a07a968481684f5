/*
 * Extends BaseTheme with colors and an input-panel image for a numeric keypad dialog. For the
 * white theme, the constructor stores the theme name, then clears the background image and sets
 * the surround, background, title and input colors. The input panel image is never themed, but it
 * can be replaced through its setter.
 */
using System.Drawing;
using belbebex.pos.ui.Properties;

namespace belbebex.pos.ui.themes
{
    /// <summary>
    /// 键盘主题样式
    /// </summary>
    public class DigitalKeyboardDialogTheme : BaseTheme
    {
        private Color titleForecolor = Color.White;
        

        private Color inputForecolor = Color.White;
        

        private Image imgInputPanel = Resources.新版改数输入框背景;

        

        public DigitalKeyboardDialogTheme(string themeColor = "DefaultTheme")
        {
            ThemeColor = themeColor;

            // Both conditions must hold: BaseTheme must not report the default theme, and the name
            // must be exactly "WhiteTheme".
            if (!IsDefaultTheme && themeColor == "WhiteTheme")
            {
                BackImg = null;
                AroundColor = Color.FromArgb(80, 83, 93);
                BackColor = Color.FromArgb(57, 61, 68);

                titleForecolor = Color.FromArgb(196, 198, 206);
                inputForecolor = Color.FromArgb(153, 153, 153);

            }
        }

        public Color TitleForecolor { get { return titleForecolor; } }

        public Color InputForecolor { get { return inputForecolor; } }

        public Image ImgInputPanel { get { return imgInputPanel; } set { imgInputPanel = value; } }

        
    }
}
