namespace belbebex.wpos.App.POS.PosTrade.Models
{
    /// <summary>
    /// 数字输入窗的用途
    /// </summary>
    public enum DigitalFormTypeEnum
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,
        /// <summary>
        /// 改数量
        /// </summary>
        ChangeQuantity,
        /// <summary>
        /// 改价
        /// </summary>
        ChangePrice,
        /// <summary>
        /// 改折扣
        /// </summary>
        ChangeDiscRate,
    }
}
