namespace belbebex.ui.metro
{
    /// <summary>
    /// 控件主题（底色深浅）。Default 表示跟随 StyleManager 或 MetroDefaults.Theme。
    /// </summary>
    public enum MetroThemeStyle
    {
        Default,
        Light,
        Dark,
        White,
        Red
    }
}
