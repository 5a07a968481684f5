using belbebex.ui.metro.Components;

namespace belbebex.ui.metro.Interfaces
{
    /// <summary>
    /// 按主题/强调色自绘的控件。
    /// </summary>
    public interface IMetroControl
    {
        MetroColorStyle Style { get; set; }

        MetroThemeStyle Theme { get; set; }

        MetroStyleManager StyleManager { get; set; }

        /// <summary>为 true 时用控件自己的 BackColor，不取主题底色</summary>
        bool UseCustomBackColor { get; set; }

        /// <summary>为 true 时用控件自己的 ForeColor，不取主题字色</summary>
        bool UseCustomForeColor { get; set; }

        /// <summary>为 true 时文字用强调色</summary>
        bool UseStyleColors { get; set; }

        /// <summary>控件能否获得焦点</summary>
        bool UseSelectable { get; set; }
    }
}
