using System.Drawing;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 自绘控件的文字排版方法
    /// </summary>
    public static class ControlUtil
    {
        /// <summary>
        /// 把 ContentAlignment 换成画文字用的 StringFormat：Top/Middle/Bottom 对应 LineAlignment，Left/Center/Right 对应 Alignment
        /// </summary>
        public static StringFormat ContentAlignment2StringFormat(ContentAlignment align)
        {
            StringFormat format = new StringFormat();
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    format.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    format.Alignment = StringAlignment.Far;
                    break;
                default:
                    format.Alignment = StringAlignment.Center;
                    break;
            }
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    format.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    format.LineAlignment = StringAlignment.Far;
                    break;
                default:
                    format.LineAlignment = StringAlignment.Center;
                    break;
            }
            return format;
        }
    }
}
