namespace belbebex.pos.ui.themes
{
    /// <summary>
    /// Dialog theme that adds a Normal button theme and a package button theme, built from one
    /// colour.
    /// </summary>
    public class ComplexDialogTheme2 : NormalDialogTheme
    {
        private ButtonPackageTheme buttonPackageTheme;

        public ComplexDialogTheme2() : base(ThemeColorEnum.默认主题)
        {
        }

        private ButtonTheme buttonLabelTheme;


        public ComplexDialogTheme2(string themeColor) : base(themeColor)
        {
            this.buttonLabelTheme = new ButtonTheme(themeColor, BtnType.Normal);
            this.buttonPackageTheme = new ButtonPackageTheme(themeColor);
        }

        /// <summary>
        /// Rebuilds this instance's child themes from the colour of the theme passed in, which may
        /// be a different object.
        /// </summary>
        public void SetChildProperties(ComplexDialogTheme2 theme)
        {
            this.buttonLabelTheme = new ButtonTheme(theme.ThemeColor, BtnType.Normal);
            this.buttonPackageTheme = new ButtonPackageTheme(theme.ThemeColor);
        }

        public ButtonPackageTheme ButtonPackageTheme { get { return buttonPackageTheme; } set { buttonPackageTheme = value; } }
        public ButtonTheme ButtonLabelTheme { get { return buttonLabelTheme; } set { buttonLabelTheme = value; } }
    }
}
