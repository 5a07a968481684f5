/*
 * Holds seven colors: foreground, prompt and background, each with a _Move variant, plus a
 * rectangle color. The fields start with a light scheme. The constructor replaces every one of
 * them with a dark scheme, but only for ThemeColorEnum.Default; any other value keeps the light
 * initializers. It sets no inherited theme members such as ThemeColor or BackImg. Every property
 * is a plain read/write wrapper over its field, so callers may change any color after
 * construction.
 */
using System.Drawing;

namespace belbebex.pos.ui.themes
{
    public class UCBriefBillTheme : BaseTheme
    {
        /// <summary>
        /// 前景色
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return foreColor;
            }

            set
            {
                foreColor = value;
            }
        }
        /// <summary>
        /// 触控前景色
        /// </summary>
        public Color ForeColor_Move
        {
            get
            {
                return foreColor_Move;
            }

            set
            {
                foreColor_Move = value;
            }
        }
        /// <summary>
        /// 提示前景色
        /// </summary>
        public Color PromptColor
        {
            get
            {
                return promptColor;
            }

            set
            {
                promptColor = value;
            }
        }
        /// <summary>
        /// 触控提示前景色
        /// </summary>
        public Color PromptColor_Move
        {
            get
            {
                return promptColor_Move;
            }

            set
            {
                promptColor_Move = value;
            }
        }

        /// <summary>
        /// This declaration hides the BackColor inherited through BaseTheme. Code that holds the
        /// object as BaseTheme reads the inherited member, not this field.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return backColor;
            }

            set
            {
                backColor = value;
            }
        }

        public Color BackColor_Move
        {
            get
            {
                return backColor_Move;
            }

            set
            {
                backColor_Move = value;
            }
        }

        public Color RectColor
        {
            get
            {
                return rectColor;
            }

            set
            {
                rectColor = value;
            }
        }

        private Color foreColor = Color.FromArgb(51, 51, 51);

        private Color foreColor_Move = Color.White;

        private Color promptColor = Color.FromArgb(196, 196, 196);

        /// <summary>
        /// Color.FromArgb(alpha, baseColor) keeps White's RGB and sets alpha to 100 of 255, giving
        /// a partly transparent white.
        /// </summary>
        private Color promptColor_Move = Color.FromArgb(100, Color.White);

        private Color backColor = Color.White;

        private Color backColor_Move = Color.FromArgb(85, 168, 253);

        private Color rectColor = Color.FromArgb(36, 116, 255);

        /// <summary>
        /// The switch has only a Default case; White and any other value fall through and leave the
        /// light initializers in place.
        /// </summary>
        public UCBriefBillTheme(ThemeColorEnum themeColor)
        {
            switch (themeColor)
            {
                case ThemeColorEnum.Default:
                    foreColor = Color.FromArgb(202, 208, 215);

                    foreColor_Move = Color.FromArgb(202, 208, 215);

                    promptColor = Color.FromArgb(121, 132, 141);

                    promptColor_Move = Color.FromArgb(49, 119, 126);

                    // Alpha 25 of 255 is white at about 10% opacity, so whatever is beneath mostly
                    // shows through.
                    backColor = Color.FromArgb(25, Color.White);

                    // Alpha 120 over RGB (0, 63, 62) gives a roughly half-transparent dark teal
                    // for the pressed state.
                    backColor_Move = Color.FromArgb(120, 0, 63, 62);

                    rectColor = Color.FromArgb(56, 206, 203);
                    break;
            }
        }
    }
}
