namespace belbebex.wpos.model
{
    /// <summary>
    /// 窗口显示相关的取值
    /// </summary>
    public class WindowsEntity
    {
        /// <summary>
        /// 双屏设置(参数 IsDoubleScreen)
        /// </summary>
        public enum UsbDoubleState
        {
            /// <summary>
            /// 双屏异显
            /// </summary>
            DoubleScreen = 1,
        }
    }
}
