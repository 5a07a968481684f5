/*
 * Dialog theme that adds a button theme and a label text theme on top of NormalDialogTheme. The
 * string constructor builds both from the colour name, and the parameterless one starts from the
 * default theme.
 */
using System.Windows.Forms;

namespace belbebex.pos.ui.themes
{
    public class ComplexDialogTheme1 : NormalDialogTheme
    {

        private ButtonTheme buttonTheme;
        private ButtonTheme buttonThemeEx;
        private TxtTheme txtTheme;
        private GridTheme gridTheme;

        public ComplexDialogTheme1() : base(ThemeColorEnum.默认主题)
        {

        }

        /// <summary>
        /// Fills the passed-in theme, not this instance, with Normal button and Label_1 text themes
        /// built from that theme's colour.
        /// </summary>
        public void SetChildProperties(ComplexDialogTheme1 theme)
        {
            theme.buttonTheme = new ButtonTheme(theme.ThemeColor, BtnType.Normal);
            theme.txtTheme = new TxtTheme(theme.ThemeColor, LabelType.Label_1);
        }



        #region properties
        public ButtonTheme ButtonTheme { get { return buttonTheme; } set { buttonTheme = value; } }
        public ButtonTheme ButtonThemeEx { get { return buttonThemeEx; } set { buttonThemeEx = value; } }
        public TxtTheme TxtTheme { get { return txtTheme; } set { txtTheme = value; } }
        public GridTheme GridTheme { get { return gridTheme; } set { gridTheme = value; } }
        #endregion
        public ComplexDialogTheme1(string themeColor) : base(themeColor)
        {
            buttonTheme = new ButtonTheme(themeColor, BtnType.Normal);
            txtTheme = new TxtTheme(themeColor, LabelType.Label_1);
        }
    }
}
