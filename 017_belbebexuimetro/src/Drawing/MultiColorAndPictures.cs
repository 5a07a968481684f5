/*
 * Holds data only; unset, both images are null and DateTime is DateTime.MinValue.
 */
using System;
using System.Drawing;

namespace belbebex.ui.metro.Drawing
{
    /// <summary>
    /// 带图标的一行文字：在 MultiColor 之外还有左、右两个图标和一个时间（如开台时间）。
    /// </summary>
    public class MultiColorAndPictures : MultiColor
    {
        public Image Image { get; set; }

        public Image Image2 { get; set; }

        public DateTime DateTime { get; set; }
    }
}
