/*
 * Holds grid colors for the background, the header text, and normal, odd and selected rows.
 * Initializers give the dark default, and the constructor replaces some of them for the white
 * theme.
 */
using System.Drawing;

namespace belbebex.pos.ui.themes
{
    /// <summary>
    /// 网格控件主题样式
    /// </summary>
    public class GridTheme
    {
        /// <summary>
        /// 网格控件背景颜色
        /// </summary>
        public Color BackColor { get; set; } = Color.FromArgb(36, 41, 48);

        /// <summary>
        /// 网格控件表头前景颜色
        /// </summary>
        public Color ForeColorTitle { get; set; } = Color.White;

        /// <summary>
        /// 网格控件奇数行行背景颜色
        /// </summary>
        public Color BackColorOddRow { get; set; } = Color.FromArgb(29, 33, 38);

        /// <summary>
        /// 网格控件行背景颜色
        /// </summary>
        public Color BackColorRow { get; set; } = Color.FromArgb(32, 39, 44);

        /// <summary>
        /// 网格控件选中行背景颜色
        /// </summary>
        public Color BackColorSelectedRow { get; set; } = Color.FromArgb(42, 111, 107);

        /// <summary>
        /// 网格控件行前景颜色
        /// </summary>
        public Color ForeColorRow { get; set; } = Color.LightGray;

        /// <summary>
        /// 网格控件选中行前景颜色
        /// </summary>
        public Color ForeColorSelectedRow { get; set; } = Color.White;

        public GridTheme(string themeColor)
        {
            // Only the exact "WhiteTheme" matches. It replaces six of the seven colors and leaves
            // BackColor at its dark initializer value. Normal and odd rows get different shades,
            // (89, 92, 102) and (76, 79, 89), so alternate rows stay distinguishable.
            if (themeColor == "WhiteTheme")
            {
                ForeColorTitle = Color.FromArgb(196, 198, 206);
                ForeColorRow = Color.FromArgb(243, 244, 249);
                ForeColorSelectedRow = Color.FromArgb(243, 244, 249);

                BackColorRow = Color.FromArgb(89, 92, 102);
                BackColorOddRow = Color.FromArgb(76, 79, 89);
                BackColorSelectedRow = Color.FromArgb(56, 60, 67);
            }
        }
    }
}
