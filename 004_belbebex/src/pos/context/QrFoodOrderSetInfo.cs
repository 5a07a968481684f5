namespace belbebex.pos.context
{
    /// <summary>
    /// Qr点餐配置
    /// </summary>
    public class QrFoodOrderSetInfo
    {
        /// <summary>
        /// 是否允许Qr点餐
        /// </summary>
        public bool allowQrFoodOrder { get; set; }
        /// <summary>
        /// 是否允许App点餐
        /// </summary>
        public bool allowAppFoodOrder { get; set; }
        /// <summary>
        /// 是否允许Pos点餐
        /// </summary>
        public bool allowPosFoodOrder { get; set; }
    }
}
