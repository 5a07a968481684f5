namespace belbebex.pos.constant
{
    /// <summary>
    /// 是否开启双屏（PosOptPrm.IsDoubleScreen，存数值）。1 开启，同 WindowsEntity.UsbDoubleState.DoubleScreen。
    /// </summary>
    public enum DoubleScreenOption
    {
        /// <summary>
        /// 开启
        /// </summary>
        OPEN = 1,
    }
}
