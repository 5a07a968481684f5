using System.Drawing;
using belbebex.ui.metro.Components;
using belbebex.ui.metro.Drawing;

namespace belbebex.ui.metro.Controls
{
    /// <summary>
    /// 各 Metro 控件共有的设置（IMetroControl 的各项）与由它们算出的颜色：
    /// 主题/强调色先取控件自己的，再取 StyleManager 的，最后取 MetroDefaults。
    /// </summary>
    internal sealed class MetroControlState
    {
        public MetroColorStyle OwnStyle = MetroColorStyle.Default;
        public MetroThemeStyle OwnTheme = MetroThemeStyle.Default;
        public MetroStyleManager StyleManager;
        public bool UseCustomBackColor;
        public bool UseCustomForeColor;
        public bool UseStyleColors;

        public MetroColorStyle Style => MetroDefaults.ResolveStyle(OwnStyle, StyleManager);

        public MetroThemeStyle Theme => MetroDefaults.ResolveTheme(OwnTheme, StyleManager);

        /// <summary>自定义底色时为控件自己的底色，否则为主题底色</summary>
        public Color BackColor(Color own)
        {
            return UseCustomBackColor ? own : MetroPaint.BackColor.Form(Theme);
        }

        /// <summary>自定义字色时为控件自己的字色；否则禁用时为主题禁用字色，再按 UseStyleColors 取强调色或主题字色</summary>
        public Color ForeColor(Color own, bool enabled)
        {
            if (UseCustomForeColor)
            {
                return own;
            }
            if (!enabled)
            {
                return MetroPaint.ForeColor.Label.Disabled(Theme);
            }
            return UseStyleColors ? MetroPaint.GetStyleColor(Style) : MetroPaint.ForeColor.Label.Normal(Theme);
        }
    }
}
