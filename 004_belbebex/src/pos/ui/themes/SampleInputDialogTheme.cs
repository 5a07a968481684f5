/*
 * Adds input-box and label colors and an input panel image to the general dialog theme. The fields
 * start with the dark scheme. SetChildProperties switches this instance to the light scheme when
 * it is non-default and named "WhiteTheme", and otherwise changes nothing. ThemeHelper builds it
 * with the parameterless constructor, copies the NormalDialogTheme properties onto it, and then
 * calls SetChildProperties. The properties declared here are not part of that copy, so they start
 * from these initializers.
 */
using System.Drawing;

namespace belbebex.pos.ui.themes
{
    public class SampleInputDialogTheme : NormalDialogTheme
    {
        private Color foreColorInput = Color.White;
        private Color foreColorLabel = Color.White;
        private Color backColorLabel = Color.Transparent;
        private Color backColorInput = Color.FromArgb(47, 57, 70);

        private Color borderColorInput = Color.FromArgb(212, 212, 212);

        private Image imgInputPanel = Properties.Resources.新版改数输入框背景;

        /// <summary>
        /// The default-theme constructor; AutoCopy's new() constraint needs it, and the copied base
        /// properties then overwrite what it set.
        /// </summary>
        public SampleInputDialogTheme() : base(ThemeColorEnum.Default) { }
        /// <summary>
        /// 设置子类特有的属性
        /// </summary>
        /// <param name="themeInfo"></param>
        public void SetChildProperties(SampleInputDialogTheme themeInfo)
        {
           // Writes this instance's fields; ThemeHelper passes the same object as the argument. A
           // repeated call writes the same values again.
           if ((!this.IsDefaultTheme)
                && this.ThemeColor == "WhiteTheme")
            {
                foreColorInput = Color.Black;
                foreColorLabel = ColorTranslator.FromHtml("#f3f4f9");
                backColorInput = ColorTranslator.FromHtml("#f1f4f8");
                backColorLabel = Color.Transparent;
                borderColorInput= ColorTranslator.FromHtml("#cccccc"); 
                // Only the white scheme replaces the panel image; every other theme keeps the
                // initializer image.
                imgInputPanel = global::belbebex.pos.ui.Properties.Resources.新版输入框长_白色主题;
            }
        }

        public Color ForeColorInput
        {
            get
            {
                return foreColorInput;
            }
            set
            {
                foreColorInput = value;
            }
        }

        public Color ForeColorLabel
        {
            get
            {
                return foreColorLabel;
            }
            set
            {
                foreColorLabel = value;
            }
        }

        public Color BackColorLabel
        {
            get
            {
                return backColorLabel;
            }
            set
            {
                backColorLabel = value;
            }
        }
        public Color BackColorInput
        {
            get
            {
                return backColorInput;
            }
            set
            {
                backColorInput = value;
            }
        }

        public Color BorderColorInput
        {
            get
            {
                return borderColorInput;
            }
            set
            {
                borderColorInput = value;
            }
        }

        public Image ImgInputPanel
        {
            get
            {
                return imgInputPanel;
            }
            set
            {
                imgInputPanel = value;
            }
        }
    }
}
