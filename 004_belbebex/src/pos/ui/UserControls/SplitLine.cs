using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.pos.ui.UserControls
{
    /// <summary>
    /// 横向分割线，线的颜色即背景色(BackColor)
    /// </summary>
    [ToolboxItem(true)]
    public class SplitLine_H : UserControl
    {
        public SplitLine_H()
        {
            this.TabStop = false;
            this.BackColor = Color.FromArgb(232, 232, 232);
            this.Size = new Size(100, 1);
        }

        //所在界面的主题，只作记录，线色由窗体按主题设置 BackColor
        [Description("主题")]
        [Category("自定义")]
        public ThemeColorEnum ThemeColor { get; set; }
    }

    /// <summary>
    /// 竖向分割线，线的颜色即背景色(BackColor)
    /// </summary>
    [ToolboxItem(true)]
    public class SplitLine_V : UserControl
    {
        public SplitLine_V()
        {
            this.TabStop = false;
            this.BackColor = Color.FromArgb(232, 232, 232);
            this.Size = new Size(1, 100);
        }

        //所在界面的主题，只作记录，线色由窗体按主题设置 BackColor
        [Description("主题")]
        [Category("自定义")]
        public ThemeColorEnum ThemeColor { get; set; }
    }
}
