namespace belbebex.pos.settings.@global
{
    /// <summary>
    /// 打印样式
    /// </summary>
    public class TicketStyleInfo
    {
        /// <summary>
        /// 小票头
        /// </summary>
        public TitleInfo Title { get; set; }

        /// <summary>
        /// 内容信息
        /// </summary>
        public ContentInfo Content { get; set; }

        /// <summary>
        /// 小票尾
        /// </summary>
        public EndTitleInfo EndTitle { get; set; }
    }
}
