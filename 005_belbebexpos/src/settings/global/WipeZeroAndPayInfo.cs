namespace belbebex.pos.settings.@global
{
    /// <summary>
    /// 抹零与支付
    /// </summary>
    public class WipeZeroAndPayInfo
    {
        /// <summary>
        /// 抹零
        /// </summary>
        public WipeZeroInfo WipeZero { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public PayInfo Pay { get; set; }
    }
}
