/*
 * Picks theme objects for POS controls and dialogs. SwitchTheme turns a requested name into one of
 * three known names and stores it in CurrentTheme. Each InfoOf method follows one pattern: a null
 * component or the designer gets the default theme; otherwise the theme name is read from the
 * logged-in user's option parameters, and any exception while reading it or building the theme
 * falls back to the default. IsDesignMode is shared by these methods and by BaseTheme, so designer
 * previews return before the login data is read.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using belbebex.ui.metro;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components;
using PosTrade = belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui.themes;

namespace belbebex.pos.ui
{
    public static class Theme
    {
        /// <summary>
        /// These are the three names SwitchTheme can return; DEFAULT_THEME is also the fallback
        /// name passed to ThemeHelper and MoreDialogTheme.
        /// </summary>
        private const string DEFAULT_THEME = "DefaultTheme";
        private const string WHITE_THEME = "WhiteTheme";
        private const string BLACK_THEME = "BlackTheme";

        /// <summary>
        /// Starts as the default and changes only through SwitchTheme; the InfoOf methods read the
        /// login's ThemeColor, not this field.
        /// </summary>
        private static string _currentTheme = DEFAULT_THEME;

        public static string CurrentTheme
        {
            get { return _currentTheme; }
        }

        //更换皮肤
        public static string SwitchTheme(string newTheme)
        {
            // The designer always gets the default, whatever name was asked for.
            if (IsDesignMode())
            {
                return _currentTheme = Theme.DEFAULT_THEME;
            }
            
            // Matching ignores case and stores the canonical spelling, so "whitetheme" stores and
            // returns "WhiteTheme"; null, empty or unknown names fall through to the default.
            if (string.Compare(WHITE_THEME, newTheme, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return _currentTheme = Theme.WHITE_THEME;
            }

            if (string.Compare(BLACK_THEME, newTheme, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return _currentTheme = Theme.BLACK_THEME;
            }

            return _currentTheme = Theme.DEFAULT_THEME;
        }

        /// <summary>
        /// For a live component, builds UCNormalTheme from the current login's ThemeColor; the
        /// parameterless constructor serves the null, designer and failure cases, and any exception
        /// is swallowed rather than reaching the caller.
        /// </summary>
        public static UCNormalTheme UcNormalThemeInfoOf(IComponent component)
        {
            if (component == null || IsDesignMode(component))
            {
                return new UCNormalTheme();
            }

            try
            {
                return new UCNormalTheme(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            catch
            {
                return new UCNormalTheme();
            }
        }

        /// <summary>
        /// Same fallback pattern as UcNormalThemeInfoOf, for NormalDialogTheme.
        /// </summary>
        public static NormalDialogTheme NormalDialogThemeInfoOf(IComponent component)
        {
            if (component == null || IsDesignMode(component))
            {
                return new NormalDialogTheme();
            }

            try
            {
                return new NormalDialogTheme(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            catch
            {
                return new NormalDialogTheme();
            }
        }

        /// <summary>
        /// ThemeHelper builds the theme here, and the fallback passes DEFAULT_THEME by name instead
        /// of using a parameterless constructor.
        /// </summary>
        public static ComplexDialogTheme1 ComplexDialogTheme1InfoOf(IComponent component)
        {
            if (component == null || IsDesignMode(component))
            {
                return ThemeHelper.GetComplexDialogTheme1(DEFAULT_THEME);
            }

            try
            {
                return ThemeHelper.GetComplexDialogTheme1(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            catch
            {
                return ThemeHelper.GetComplexDialogTheme1(DEFAULT_THEME);
            }
        }

        /// <summary>
        /// Same pattern as ComplexDialogTheme1InfoOf, for ComplexDialogTheme2.
        /// </summary>
        public static ComplexDialogTheme2 ComplexDialogTheme2InfoOf(IComponent component)
        {
            if (component == null || IsDesignMode(component))
            {
                return ThemeHelper.GetComplexDialogTheme2(DEFAULT_THEME);
            }

            try
            {
                return ThemeHelper.GetComplexDialogTheme2(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            catch
            {
                return ThemeHelper.GetComplexDialogTheme2(DEFAULT_THEME);
            }
        }

        /// <summary>
        /// Same pattern, for SampleInputDialogTheme.
        /// </summary>
        public static SampleInputDialogTheme SampleInputDialogThemeInfoOf(IComponent component)
        {
            if (component == null || IsDesignMode(component))
            {
                return ThemeHelper.GetSampleInputDialogTheme(DEFAULT_THEME);
            }

            try
            {
                return ThemeHelper.GetSampleInputDialogTheme(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            catch
            {
                return ThemeHelper.GetSampleInputDialogTheme(DEFAULT_THEME);
            }
        }

        /// <summary>
        /// Same pattern, for SampleBtnDialogTheme.
        /// </summary>
        public static SampleBtnDialogTheme SampleBtnDialogThemeInfoOf(IComponent component)
        {
            if (component == null || IsDesignMode(component))
            {
                return ThemeHelper.GetSampleBtnDialogTheme(DEFAULT_THEME);
            }

            try
            {
                return ThemeHelper.GetSampleBtnDialogTheme(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            catch
            {
                return ThemeHelper.GetSampleBtnDialogTheme(DEFAULT_THEME);
            }
        }

        /// <summary>
        /// Constructs MoreDialogTheme directly, passing DEFAULT_THEME by name on each fallback
        /// path.
        /// </summary>
        public static MoreDialogTheme MoreDialogThemeInfoOf(IComponent component)
        {
            if (component == null || IsDesignMode(component))
            {
                return new MoreDialogTheme(DEFAULT_THEME);
            }

            try
            {
                return new MoreDialogTheme(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            catch
            {
                return new MoreDialogTheme(DEFAULT_THEME);
            }
        }

        /// <summary>
        /// 检查是否在WinForm设计器
        /// 适用于在VisualStudio中
        /// </summary>
        /// <param name="component">可以为空的组件类型</param>
        public static bool IsDesignMode(IComponent component = null)
        {
            // LicenseManager reports design time while the designer runs a control's constructor,
            // before Site is assigned, so this check comes first; the process-name checks catch
            // Visual Studio and the Rider WinForms designer host outside construction.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return true;
            }
            else if (System.Diagnostics.Process.GetCurrentProcess().ProcessName == "devenv")
            {
                return true;
            }
            else if (System.Diagnostics.Process.GetCurrentProcess().ProcessName == "RiderWinFormsDesignerLauncher32")
            {
                return true;
            }
            if (component != null)
            {
                // Site.DesignMode covers a sited component after construction; a null or unsited
                // component skips this and yields false.
                System.ComponentModel.ISite site = component.Site;
                if (site != null && site.DesignMode)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
