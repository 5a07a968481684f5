namespace belbebex.pos.settings.machine
{
    /// <summary>
    /// 客显
    /// </summary>
    public class GuestDisplayerInfo
    {
        /// <summary>
        /// 设备参数
        /// </summary>
        public ParamInfo Parameter { get; set; }
    }
}
