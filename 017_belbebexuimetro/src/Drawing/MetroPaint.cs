/*
 * Gives the colours controls draw with, chosen by theme, along with accent colours and
 * TextRenderer flags. Every theme-dependent accessor in BackColor, ForeColor and BorderColor
 * passes a light, a dark and a red value to Pick, so a theme change only needs the theme argument.
 * GetStyleColor maps each accent to a fixed RGB value and resolves Default and Custom through
 * MetroDefaults.Style. Colours are structs, so returning them leaves nothing to clean up.
 */
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.ui.metro.Drawing
{
    /// <summary>
    /// 按主题（底色深浅）与强调色查颜色。主题分三组：浅色（Light、White）、深色（Dark）、红色（Red）；
    /// 传入 Default 时按 MetroDefaults.Theme / MetroDefaults.Style 取。
    /// </summary>
    public static class MetroPaint
    {
        /// <summary>
        /// 按主题在浅色、深色、红色三组颜色中取一个。
        /// </summary>
        private static Color Pick(MetroThemeStyle theme, Color light, Color dark, Color red)
        {
            // Only MetroDefaults.Theme is read here, not a StyleManager; to follow a manager, pass
            // a theme already resolved by MetroDefaults.ResolveTheme. Since that constant is
            // Light, Default ends up with the light colour.
            if (theme == MetroThemeStyle.Default)
            {
                theme = MetroDefaults.Theme;
            }
            // Light, White and any undefined cast value reach default and get the light colour.
            switch (theme)
            {
                case MetroThemeStyle.Dark:
                    return dark;
                case MetroThemeStyle.Red:
                    return red;
                default:
                    return light;
            }
        }

        public static class BackColor
        {
            /// <summary>窗体、面板、标签的底色</summary>
            public static Color Form(MetroThemeStyle theme)
            {
                // E.g. Dark gives (39,50,63) and Red gives (183,28,28); in those two themes the
                // button fills below are a little lighter than the form.
                return Pick(theme, Color.White, Color.FromArgb(39, 50, 63), Color.FromArgb(183, 28, 28));
            }

            public static class Button
            {
                public static Color Normal(MetroThemeStyle theme)
                {
                    // In the light theme the fill darkens from normal 235 to hover 215 to press
                    // 190; in dark, hover lightens to (68,80,96) while press darkens to
                    // (29,38,50).
                    return Pick(theme, Color.FromArgb(235, 235, 235), Color.FromArgb(51, 61, 75), Color.FromArgb(211, 47, 47));
                }

                public static Color Hover(MetroThemeStyle theme)
                {
                    return Pick(theme, Color.FromArgb(215, 215, 215), Color.FromArgb(68, 80, 96), Color.FromArgb(229, 57, 53));
                }

                public static Color Press(MetroThemeStyle theme)
                {
                    return Pick(theme, Color.FromArgb(190, 190, 190), Color.FromArgb(29, 38, 50), Color.FromArgb(150, 20, 20));
                }

                public static Color Disabled(MetroThemeStyle theme)
                {
                    // The dark and red values equal BorderColor.Disabled's, so in those themes a
                    // disabled button's border matches its fill, while in light the 245 fill is
                    // paler than the 230 border.
                    return Pick(theme, Color.FromArgb(245, 245, 245), Color.FromArgb(60, 66, 74), Color.FromArgb(190, 110, 110));
                }
            }
        }

        public static class ForeColor
        {
            public static class Button
            {
                public static Color Normal(MetroThemeStyle theme)
                {
                    // Same triple as ForeColor.Label.Normal, but as separate literals, so changing
                    // one leaves the other unchanged.
                    return Pick(theme, Color.FromArgb(33, 33, 33), Color.FromArgb(238, 241, 245), Color.White);
                }

                public static Color Hover(MetroThemeStyle theme)
                {
                    // Hover moves light-theme text to pure black and dark-theme text to pure
                    // white; red stays white here and becomes (255,235,235) on press.
                    return Pick(theme, Color.Black, Color.White, Color.White);
                }

                public static Color Press(MetroThemeStyle theme)
                {
                    return Pick(theme, Color.Black, Color.White, Color.FromArgb(255, 235, 235));
                }

                public static Color Disabled(MetroThemeStyle theme)
                {
                    // Same triple as Label.Disabled; in the red theme this is (230,170,170) text
                    // on the (190,110,110) disabled fill.
                    return Pick(theme, Color.FromArgb(160, 160, 160), Color.FromArgb(109, 116, 125), Color.FromArgb(230, 170, 170));
                }
            }

            /// <summary>标签、复选框、文本框等的字色</summary>
            public static class Label
            {
                public static Color Normal(MetroThemeStyle theme)
                {
                    return Pick(theme, Color.FromArgb(33, 33, 33), Color.FromArgb(238, 241, 245), Color.White);
                }

                public static Color Disabled(MetroThemeStyle theme)
                {
                    return Pick(theme, Color.FromArgb(160, 160, 160), Color.FromArgb(109, 116, 125), Color.FromArgb(230, 170, 170));
                }
            }
        }

        /// <summary>边框色</summary>
        public static class BorderColor
        {
            public static Color Normal(MetroThemeStyle theme)
            {
                // Red-theme borders are light, (239,154,154), against the darker red fills.
                return Pick(theme, Color.FromArgb(212, 212, 212), Color.FromArgb(86, 94, 104), Color.FromArgb(239, 154, 154));
            }

            public static Color Disabled(MetroThemeStyle theme)
            {
                return Pick(theme, Color.FromArgb(230, 230, 230), Color.FromArgb(60, 66, 74), Color.FromArgb(190, 110, 110));
            }
        }

        /// <summary>
        /// 强调色。Default 按 MetroDefaults.Style 取；Custom 没有自己的颜色，也按默认强调色取。
        /// </summary>
        public static Color GetStyleColor(MetroColorStyle style)
        {
            // Default, Custom and any undefined cast value reach default.
            switch (style)
            {
                case MetroColorStyle.Black:
                    return Color.FromArgb(33, 33, 33);
                case MetroColorStyle.White:
                    return Color.FromArgb(250, 250, 250);
                case MetroColorStyle.Silver:
                    return Color.FromArgb(158, 158, 158);
                case MetroColorStyle.Blue:
                    return Color.FromArgb(0, 120, 215);
                case MetroColorStyle.Cyan:
                    return Color.FromArgb(0, 188, 212);
                case MetroColorStyle.Teal:
                    return Color.FromArgb(0, 150, 136);
                case MetroColorStyle.Orange:
                    return Color.FromArgb(255, 152, 0);
                case MetroColorStyle.Red:
                    return Color.FromArgb(229, 57, 53);
                case MetroColorStyle.Yellow:
                    return Color.FromArgb(255, 193, 7);
                default:
                    // MetroDefaults.Style is the constant Blue, a listed case, so this recursion
                    // stops after one call and returns (0,120,215).
                    return GetStyleColor(MetroDefaults.Style);
            }
        }

        /// <summary>强调色画笔，用完由调用方释放</summary>
        public static Pen GetStylePen(MetroColorStyle style)
        {
            // Builds a new 1-pixel Pen on every call.
            return new Pen(GetStyleColor(style));
        }

        /// <summary>
        /// 把对齐方式换成 TextRenderer 的格式；wrapToLine 为 true 时自动换行，否则一行放不下时以省略号结尾。
        /// </summary>
        public static TextFormatFlags GetTextFormatFlags(ContentAlignment textAlign, bool wrapToLine)
        {
            // The wrap flags are chosen once here and then combined with exactly one vertical and
            // one horizontal flag below.
            TextFormatFlags flags = wrapToLine ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            // Only exact ContentAlignment members match; BottomRight and any value that is not a
            // member both get Bottom|Right.
            switch (textAlign)
            {
                case ContentAlignment.TopLeft:
                    return flags | TextFormatFlags.Top | TextFormatFlags.Left;
                case ContentAlignment.TopCenter:
                    return flags | TextFormatFlags.Top | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.TopRight:
                    return flags | TextFormatFlags.Top | TextFormatFlags.Right;
                case ContentAlignment.MiddleLeft:
                    return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
                case ContentAlignment.MiddleCenter:
                    return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.MiddleRight:
                    return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                case ContentAlignment.BottomLeft:
                    return flags | TextFormatFlags.Bottom | TextFormatFlags.Left;
                case ContentAlignment.BottomCenter:
                    return flags | TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                default:
                    return flags | TextFormatFlags.Bottom | TextFormatFlags.Right;
            }
        }
    }
}
