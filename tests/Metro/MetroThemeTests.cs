/*
 * Checks how a Metro control resolves its theme, accent and colours. Its own setting comes first,
 * then its StyleManager, then MetroDefaults. Switches choose between theme lookups, the accent,
 * the disabled colour and assigned values. The MetroPaint lookups are also checked: White maps to
 * Light, and Default and Custom map to the default values.
 */
using System.Drawing;
using belbebex.ui.metro;
using belbebex.ui.metro.Components;
using belbebex.ui.metro.Controls;
using belbebex.ui.metro.Drawing;
using Xunit;

namespace belbebex.tests.Metro
{
    /// <summary>
    /// The rule every Metro control paints by: its theme and accent come from its own setting,
    /// then from its StyleManager, then from MetroDefaults, and its colours are looked up from them
    /// unless it is told to use its own.
    /// </summary>
    public class MetroThemeTests
    {
        [Fact]
        public void ThemeAndStyleComeFromOwnSettingThenStyleManagerThenDefaults()
        {
            var label = new MetroLabel();
            // With no setting of its own and no StyleManager, both values come from MetroDefaults.
            Assert.Equal(MetroDefaults.Theme, label.Theme);
            Assert.Equal(MetroDefaults.Style, label.Style);

            label.StyleManager = new MetroStyleManager { Theme = MetroThemeStyle.Dark, Style = MetroColorStyle.Orange };
            Assert.Equal(MetroThemeStyle.Dark, label.Theme);
            Assert.Equal(MetroColorStyle.Orange, label.Style);
            Assert.Equal(MetroPaint.BackColor.Form(MetroThemeStyle.Dark), label.BackColor);
            Assert.Equal(MetroPaint.ForeColor.Label.Normal(MetroThemeStyle.Dark), label.ForeColor);

            // A Theme set on the label outranks the StyleManager's Dark, and the Light form
            // background is expected to be white.
            label.Theme = MetroThemeStyle.Light;
            Assert.Equal(MetroThemeStyle.Light, label.Theme);
            Assert.Equal(Color.White, label.BackColor);
        }

        [Fact]
        public void ColoursFollowTheUseCustomAndUseStyleSwitches()
        {
            var label = new MetroLabel { Theme = MetroThemeStyle.Dark, Style = MetroColorStyle.Teal };
            // While the custom-colour switches are off, assigned colours are ignored and the
            // getters still return the theme lookups.
            label.BackColor = Color.Transparent;
            label.ForeColor = Color.Red;
            Assert.Equal(MetroPaint.BackColor.Form(MetroThemeStyle.Dark), label.BackColor);
            Assert.Equal(MetroPaint.ForeColor.Label.Normal(MetroThemeStyle.Dark), label.ForeColor);

            label.UseStyleColors = true;
            // UseStyleColors swaps the text colour to the Teal accent.
            Assert.Equal(MetroPaint.GetStyleColor(MetroColorStyle.Teal), label.ForeColor);

            label.Enabled = false;
            // When the label is disabled, the disabled colour outranks the accent.
            Assert.Equal(MetroPaint.ForeColor.Label.Disabled(MetroThemeStyle.Dark), label.ForeColor);

            label.UseCustomBackColor = true;
            label.UseCustomForeColor = true;
            // With both custom switches on, the assigned values come back unchanged, even though
            // the label is still disabled.
            Assert.Equal(Color.Transparent, label.BackColor);
            Assert.Equal(Color.Red, label.ForeColor);
        }

        [Fact]
        public void LookupTreatsWhiteAsLightAndDefaultOrCustomAsTheDefaultAccent()
        {
            // The NotEqual check guards against every theme returning the same colour, which would
            // make the equalities above pass trivially.
            Assert.Equal(MetroPaint.BackColor.Form(MetroThemeStyle.Light), MetroPaint.BackColor.Form(MetroThemeStyle.White));
            Assert.Equal(MetroPaint.BackColor.Form(MetroDefaults.Theme), MetroPaint.BackColor.Form(MetroThemeStyle.Default));
            Assert.NotEqual(MetroPaint.BackColor.Form(MetroThemeStyle.Light), MetroPaint.BackColor.Form(MetroThemeStyle.Dark));

            Color accent = MetroPaint.GetStyleColor(MetroDefaults.Style);
            Assert.Equal(accent, MetroPaint.GetStyleColor(MetroColorStyle.Default));
            Assert.Equal(accent, MetroPaint.GetStyleColor(MetroColorStyle.Custom));
            Assert.NotEqual(accent, MetroPaint.GetStyleColor(MetroColorStyle.Red));
        }
    }
}
