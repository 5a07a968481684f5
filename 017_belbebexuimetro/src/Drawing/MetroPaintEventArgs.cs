/*
 * Bundles the resolved back and fore colours of one paint pass with the Graphics to draw on; the
 * constructor sets all three and nothing outside the class can change them.
 */
using System;
using System.Drawing;

namespace belbebex.ui.metro.Drawing
{
    /// <summary>
    /// 自绘事件的参数：本次绘制用的底色、字色和画布。
    /// </summary>
    public class MetroPaintEventArgs : EventArgs
    {
        public Color BackColor { get; private set; }

        public Color ForeColor { get; private set; }

        public Graphics Graphics { get; private set; }

        public MetroPaintEventArgs(Color backColor, Color foreColor, Graphics g)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            Graphics = g;
        }
    }
}
