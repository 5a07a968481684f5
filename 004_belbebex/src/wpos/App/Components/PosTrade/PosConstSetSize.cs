namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 结账窗体的 Sign（FrmNewPayMeony.Set_1 的参数，存数值）。
    /// 快餐界面同一步骤传字面量 0。
    /// </summary>
    public enum PosConstSetSize
    {
        /// <summary>
        /// 默认（堂食）
        /// </summary>
        均分全部原大小 = 0,
    }
}
