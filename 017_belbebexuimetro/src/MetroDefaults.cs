/*
 * Fixes the fallback accent, Blue, and theme, Light, and resolves a control's effective values
 * from them. Each resolver returns the first value that is not Default among the control's own
 * setting, the manager's and the constant; e.g. own Default with manager Dark gives Dark. Custom
 * counts as set, so it comes back unchanged.
 */
using belbebex.ui.metro.Components;

namespace belbebex.ui.metro
{
    /// <summary>
    /// 控件没有自己设定主题/强调色、也没有 StyleManager 时使用的默认值。
    /// </summary>
    public static class MetroDefaults
    {
        public const MetroColorStyle Style = MetroColorStyle.Blue;

        public const MetroThemeStyle Theme = MetroThemeStyle.Light;

        /// <summary>
        /// 取值顺序：控件自己设定的值，其次 StyleManager 的值，最后 MetroDefaults。
        /// </summary>
        internal static MetroColorStyle ResolveStyle(MetroColorStyle own, MetroStyleManager manager)
        {
            if (own != MetroColorStyle.Default)
            {
                return own;
            }
            // A null manager is skipped rather than treated as an error.
            if (manager != null && manager.Style != MetroColorStyle.Default)
            {
                return manager.Style;
            }
            return Style;
        }

        internal static MetroThemeStyle ResolveTheme(MetroThemeStyle own, MetroStyleManager manager)
        {
            if (own != MetroThemeStyle.Default)
            {
                return own;
            }
            if (manager != null && manager.Theme != MetroThemeStyle.Default)
            {
                return manager.Theme;
            }
            return Theme;
        }
    }
}
