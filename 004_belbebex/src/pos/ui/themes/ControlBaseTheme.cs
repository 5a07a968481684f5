/*
 * Holds fill and outline colors; only the white theme sets them, and otherwise both stay
 * Color.Empty.
 */
using System.Drawing;

namespace belbebex.pos.ui.themes
{
    public class ControlBaseTheme
    {
        public Color FillColor { get; set; }
        public Color RectColor { get; set; }

        public ControlBaseTheme(ThemeColorEnum themeColor)
        {
            if (themeColor == ThemeColorEnum.WhiteTheme)
            {
                FillColor = Color.White;
                RectColor = Color.Blue;
            }
        }
    }
}
