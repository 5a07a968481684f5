namespace belbebex.pos.constant
{
    /// <summary>
    /// 客显界面模式（按 PosOptPrm.LaunchMode 比较，存数值）。0 零售，1 桌台（多媒体客显）。
    /// </summary>
    public enum DisplayScreenMode
    {
        /// <summary>
        /// 零售
        /// </summary>
        RetailModel = 0,
        /// <summary>
        /// 多媒体
        /// </summary>
        MutimediaModel = 1,
    }
}
