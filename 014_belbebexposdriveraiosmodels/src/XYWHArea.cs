namespace belbebex.pos.driver.ai.os.models
{
    /// <summary>
    /// Valid recognition rectangle in video pixels; for a 1920x1080 video, x+w should stay within
    /// 1920 and y+h within 1080.
    /// </summary>
    public struct XYWHArea
    {
        /// <summary>
        /// 有效识别区域的左上角坐标X
        /// </summary>
        public uint x;
        /// <summary>
        /// 有效识别区域的左上角坐标Y
        /// </summary>
        public uint y;
        /// <summary>
        /// 有效识别区域的宽度
        /// </summary>
        public uint w;
        /// <summary>
        /// 有效识别区域的高度
        /// </summary>
        public uint h;
        /// <summary>
        /// 视频的宽度
        /// </summary>
        public uint area_w;
        /// <summary>
        /// 视频的高度
        /// </summary>
        public uint area_h;
    }
}
