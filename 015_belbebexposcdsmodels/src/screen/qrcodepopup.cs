namespace belbebex.pos.cds.models.screen
{
    /// <summary>
    /// All three strings stay null until set; QRCode is held as text and is not checked or encoded
    /// here.
    /// </summary>
    public class QRCodePopup
    {
        /// <summary>
        /// 标题文字
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 二维码
        /// </summary>
        public string QRCode { get; set; }
        /// <summary>
        /// 底部Tip文字
        /// </summary>
        public string Tip { get; set; }
    }
}
