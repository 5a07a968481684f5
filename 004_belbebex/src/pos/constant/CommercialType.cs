namespace belbebex.pos.constant
{
    /// <summary>
    /// 门店商户类型（门店的 commercialType 为 3 时是农贸）
    /// </summary>
    public enum CommercialType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 农贸
        /// </summary>
        Agricultural = 3,
    }
}
