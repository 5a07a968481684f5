/*
 * One line of a multi-line button, with a colour for each state; alignment starts as MiddleCenter
 * and size as Small (10.5pt in MetroFonts), and unset colours are Color.Empty.
 */
using System.Drawing;

namespace belbebex.ui.metro.Drawing
{
    /// <summary>
    /// 多行文字按钮中的一行：文字、对齐、字号，以及常态、悬停、按下、禁用时的字色。
    /// </summary>
    public class MultiColor
    {
        public string Text { get; set; }

        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;

        public ButtonFontSize FontSize { get; set; } = ButtonFontSize.Small;

        public Color DefaultColor { get; set; }

        public Color HoverColor { get; set; }

        public Color PressColor { get; set; }

        public Color DisableColor { get; set; }
    }
}
