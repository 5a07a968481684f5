namespace belbebex.pos.settings.@global
{
    /// <summary>
    /// 小票头
    /// </summary>
    public class TitleInfo
    {
        /// <summary>
        /// 样式
        /// </summary>
        public StyleInfo Style { get; set; }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text { get; set; }
    }
}
