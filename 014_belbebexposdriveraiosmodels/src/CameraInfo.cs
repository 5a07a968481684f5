namespace belbebex.pos.driver.ai.os.models
{
    /// <summary>
    /// Camera entry with a numeric id, display name and RTSP stream link; a value type, so
    /// assignments copy it.
    /// </summary>
    public struct CameraInfo
    {
        /// <summary>
        /// 相机编号
        /// </summary>
        public uint id;
        /// <summary>
        /// 相机名称
        /// </summary>
        public string name;
        /// <summary>
        /// 相机rtsp链接
        /// </summary>
        public string link;
    }
}
