/*
 * Puts the two interface themes and the button and label colors into one int-backed enum. Many
 * names share a value, so any of those spellings, parsed by name, gives the same theme.
 */
namespace belbebex.pos.ui
{
    /// <summary>
    /// 主题颜色。
    /// 界面只分默认(深色)主题和白色主题两种，各窗体对同一主题用了多种写法，
    /// 这些写法在这里作为同值的别名：默认主题一组与 Default 同值(BlackTheme 也按默认主题处理，见 ThemeHelper.Str2ThemeColorEnum)，
    /// 白色主题一组与 White 同值；其余是按钮、标签的配色。
    /// </summary>
    public enum ThemeColorEnum
    {
        //默认主题
        Default = 0,
        /// <summary>
        /// Every name in this group equals 0. Because values repeat, Enum.ToString on 0 may return
        /// any of these names, so compare values rather than names.
        /// </summary>
        DefaultTheme = Default,
        默认主题 = Default,
        默认 = Default,
        DEFAULT = Default,
        default_ = Default,
        defaultColor = Default,
        DefaultColor = Default,
        Normal = Default,
        Standard = Default,
        Theme = Default,
        Theme1 = Default,
        Main = Default,
        Dark = Default,
        DarkTheme = Default,
        DARK_STYLE = Default,
        Black = Default,
        BlackTheme = Default,
        BLACK = Default,
        黑 = Default,
        ThemeColorBlack = Default,

        //白色主题
        White = 1,
        WhiteTheme = White,
        白色主题 = White,
        白 = White,
        WHITE = White,
        white = White,
        WhiteColor = White,
        ThemeColorWhite = White,
        Light = White,

        //其它配色
        None = 2,
        none = None,
        /// <summary>
        /// Enum.Parse is case-sensitive by default, so "BLUE" gives 3 only because it is declared
        /// here as its own name.
        /// </summary>
        Blue = 3,
        BLUE = Blue,
        BULE = Blue,
        蓝色主题 = Blue,
        Blue1 = 4,
        BlueDark = 5,
        BlueWhite = 6,
        DeepBlue = 7,
        LightBlue = 8,
        Green = 9,
        GREEN = Green,
        /// <summary>
        /// GreenTheme is a separate value (10), not an alias of Green (9).
        /// </summary>
        GreenTheme = 10,
        Light_Green = 11,
        Red = 12,
        Orange = 13,
        orange = Orange,
        Gradient = 14,
        Gray = 15,
        GRAY = Gray,
        YELLOW = 16,
        Zise = 17,
        Autumn = 18,
        Color1 = 19,
        COLOR1 = Color1,
        Image = 20,
        PayNo = 21,
        SuccessColor = 22,
        Strong = 23,
        Suqian = 24,
        Classic = 25,
        Cashier = 26,
        /// <summary>
        /// WhiteTheme_Dark is 27, not White's 1, so a value comparison against White does not match
        /// it.
        /// </summary>
        WhiteTheme_Dark = 27,
    }
}
