namespace belbebex.wpos.App.Components.Util
{
    /// <summary>
    /// 启用状态（存入 printer.enabled 等字段，1 为启用）
    /// </summary>
    public enum EnabledEnum
    {
        /// <summary>
        /// 启用
        /// </summary>
        Enabled = 1
    }
}
