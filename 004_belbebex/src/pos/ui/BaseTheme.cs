/*
 * Holds a theme's name, outer and inner background colors and background image; colors and image
 * can only be set by subclasses, and the default-theme flag comes from the logged-in user's option
 * parameters.
 */
using System.Drawing;

namespace belbebex.pos.ui
{
    public class BaseTheme
    {
        //序列化主题的名称
        public string ThemeColor { get; set; } = "DefaultTheme";
        //界面背景颜色
        public Color AroundColor { get; protected set; } = Color.FromArgb(80, 83, 93);
        //内部panel背景颜色
        public Color BackColor { get; protected set; } = Color.FromArgb(91, 106, 125);
        //界面背景图片
        public Image BackImg { get; protected set; }
        //获取主题是否是默认的主题
        public bool IsDefaultTheme
        {
            get
            {
                // In design mode this answers true without reading the login options.
                if (Theme.IsDesignMode())
                {
                    return true;
                }
               return wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDefaultTheme;
            }
        }
    }
}
