namespace belbebex.wpos.App.Components
{
    /// <summary>
    /// 小键盘按键的键值（按钮 Tag 中的数值）。确认键的 Tag 为 13（回车）。
    /// </summary>
    public enum PosKeyCodeType
    {
        /// <summary>
        /// 确认
        /// </summary>
        Ok = 13,
    }
}
