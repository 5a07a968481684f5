/*
 * Turns each control's size and shape enums into a point size plus Bold or Regular, then hands out
 * one shared Font of the family in FontFamilyName for that pair. Each public method maps its enums
 * through a switch or a test and calls Get. Get looks the pair up in Cache under a lock and builds
 * the Font only on the first request, so repeated calls return the same object. Nothing removes or
 * disposes these fonts, and a caller that disposed one would break every control sharing it.
 */
using System.Collections.Generic;
using System.Drawing;

namespace belbebex.ui.metro.Drawing
{
    /// <summary>
    /// 按字号、字形取控件字体（微软雅黑）。同一字号字形只建一次字体，各控件共用，不要释放。
    /// </summary>
    public static class MetroFonts
    {
        private const string FontFamilyName = "微软雅黑";

        /// <summary>
        /// Keyed by the text of size and style, e.g. 10.5 with Bold gives "10.5|Bold", so there is
        /// one entry per distinct pair ever requested.
        /// </summary>
        private static readonly Dictionary<string, Font> Cache = new Dictionary<string, Font>();

        private static Font Get(float size, FontStyle style)
        {
            string key = size + "|" + style;
            // The lookup and the insert run as one step, so two threads asking for the same new
            // pair cannot each build a Font and have one overwrite the other in the cache.
            lock (Cache)
            {
                Font font;
                if (!Cache.TryGetValue(key, out font))
                {
                    // The sizes passed here are points, not pixels.
                    font = new Font(FontFamilyName, size, style, GraphicsUnit.Point);
                    Cache[key] = font;
                }
                return font;
            }
        }

        public static Font LabelFont(LabelFontSize size, LabelFontShape shape)
        {
            // MediumBold forces Bold whatever the shape, e.g. (MediumBold, Regular) gives 12pt
            // Bold; any shape IsBold accepts gives Bold at every size.
            FontStyle style = IsBold(shape) || size == LabelFontSize.MediumBold ? FontStyle.Bold : FontStyle.Regular;
            return Get(LabelPoints(size), style);
        }

        public static Font ButtonFont(ButtonFontSize size, ButtonFontShape shape)
        {
            // Only Bold and Heavy give Bold; Light, Medium and the rest give Regular.
            FontStyle style = shape == ButtonFontShape.Bold || shape == ButtonFontShape.Heavy ? FontStyle.Bold : FontStyle.Regular;
            return Get(ButtonPoints(size), style);
        }

        public static Font CheckBoxFont(CheckBoxFontSize size)
        {
            // Medium and any undefined value fall to default at 12pt; every checkbox font is
            // Regular.
            switch (size)
            {
                case CheckBoxFontSize.Sufsmall:
                    return Get(9f, FontStyle.Regular);
                case CheckBoxFontSize.Small:
                    return Get(10.5f, FontStyle.Regular);
                case CheckBoxFontSize.Large:
                    return Get(14f, FontStyle.Regular);
                default:
                    return Get(12f, FontStyle.Regular);
            }
        }

        public static Font ComboBoxFont(ComboBoxFontSize size)
        {
            // Always 12pt Regular; ComboBoxFontSize has only Medium.
            return Get(12f, FontStyle.Regular);
        }

        public static Font TextBoxFont(TextBoxFontSize size, TextBoxFontShape shape)
        {
            // Small gives 10.5pt and Medium 12pt, always Regular; TextBoxFontShape has only
            // Default.
            return Get(size == TextBoxFontSize.Small ? 10.5f : 12f, FontStyle.Regular);
        }

        public static Font LinkFont(LinkFontShape shape)
        {
            return Get(10.5f, shape == LinkFontShape.Bold ? FontStyle.Bold : FontStyle.Regular);
        }

        private static bool IsBold(LabelFontShape shape)
        {
            return shape == LabelFontShape.Bold || shape == LabelFontShape.Heavy
                || shape == LabelFontShape.Thick || shape == LabelFontShape.Maximum;
        }

        private static float LabelPoints(LabelFontSize size)
        {
            // Several names share one size, e.g. Tall, Font4, LabelTitle and 中标题 all give 14pt, so
            // with the same style Get returns the very same Font for all of them.
            switch (size)
            {
                case LabelFontSize.Micro:
                    return 8f;
                case LabelFontSize.Smaller:
                    return 9f;
                case LabelFontSize.Small:
                case LabelFontSize.P1:
                case LabelFontSize.助记码:
                    return 10.5f;
                case LabelFontSize.Tall:
                case LabelFontSize.Font4:
                case LabelFontSize.LabelTitle:
                case LabelFontSize.中标题:
                    return 14f;
                case LabelFontSize.Large:
                    return 15f;
                case LabelFontSize.Larger:
                case LabelFontSize.Font3:
                case LabelFontSize.Size16:
                    return 16f;
                case LabelFontSize.ExtraLarge:
                case LabelFontSize.Huge:
                case LabelFontSize.Size18:
                    return 18f;
                case LabelFontSize.Tallest:
                case LabelFontSize.Size20:
                    return 20f;
                case LabelFontSize.Size24:
                    return 24f;
                default:
                    // Default、Medium、medium、Middle、MediumBold、Size12、小标题
                    return 12f;
            }
        }

        private static float ButtonPoints(ButtonFontSize size)
        {
            // E.g. (Big, Heavy) gives 15pt, so ButtonFont returns 15pt Bold.
            switch (size)
            {
                case ButtonFontSize.Shot:
                case ButtonFontSize.Size9:
                    return 9f;
                case ButtonFontSize.Small:
                    return 10.5f;
                case ButtonFontSize.Tall:
                case ButtonFontSize.Large:
                case ButtonFontSize.FontSize4:
                    return 14f;
                case ButtonFontSize.Big:
                case ButtonFontSize.Size15:
                case ButtonFontSize.MediumTooBig:
                    return 15f;
                case ButtonFontSize.Larger:
                case ButtonFontSize.Bigger:
                case ButtonFontSize.Size16:
                    return 16f;
                default:
                    // Default、Regular、Medium、Middle、Size12、小标题
                    return 12f;
            }
        }
    }
}
