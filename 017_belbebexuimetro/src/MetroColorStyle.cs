namespace belbebex.ui.metro
{
    /// <summary>
    /// 控件强调色。Default 表示跟随 StyleManager 或 MetroDefaults.Style；
    /// Custom 表示控件用自己的 BackColor/ForeColor，强调处仍取默认强调色。
    /// </summary>
    public enum MetroColorStyle
    {
        Default,
        Black,
        White,
        Silver,
        Blue,
        Cyan,
        Teal,
        Orange,
        Red,
        Yellow,
        Custom
    }
}
