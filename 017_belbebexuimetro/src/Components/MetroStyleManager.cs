using System.ComponentModel;

namespace belbebex.ui.metro.Components
{
    /// <summary>
    /// 一组控件共用的主题与强调色。控件自己的 Theme/Style 为 Default 时取这里的值。
    /// </summary>
    public class MetroStyleManager : Component
    {
        [Category("外观(扩展)"), DefaultValue(MetroColorStyle.Default)]
        public MetroColorStyle Style { get; set; }

        [Category("外观(扩展)"), DefaultValue(MetroThemeStyle.Default)]
        public MetroThemeStyle Theme { get; set; }
    }
}
