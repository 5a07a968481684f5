namespace belbebex.pos.constant
{
    /// <summary>
    /// 称重区位置（PosOptPrm.WeighingArea，存数值，设置界面下拉框的序号）。
    /// 0 底部，1 顶端，2 不显示，3 中部（新称重控件）。
    /// </summary>
    public enum WeightDisplayLocation
    {
        /// <summary>
        /// 底部
        /// </summary>
        Bottom = 0,
        /// <summary>
        /// 顶端
        /// </summary>
        Top = 1,
        /// <summary>
        /// 不显示
        /// </summary>
        RightSide = 2,
        /// <summary>
        /// 中部（称重控件）
        /// </summary>
        Model = 3,
    }
}
