namespace belbebex.pos.constant
{
    /// <summary>
    /// 自定义账单Type类型
    /// </summary>
    public struct CustomBillPrintType
    {
        /// <summary>
        /// 结算单
        /// </summary>
        public const string Settlement = "settlement";

        /// <summary>
        /// 自定义单
        /// </summary>
        public const string Custom = "custom";

        /// <summary>
        /// 出品单
        /// </summary>
        public const string Produce = "produce";

        /// <summary>
        /// 配送单
        /// </summary>
        public const string Distribution = "distribution";

        /// <summary>
        /// 交接班
        /// </summary>
        public const string ExchangCheck = "exchang_check";

        /// <summary>
        /// 充值单
        /// </summary>
        public const string RechargeCertificate = "recharge_certificate";


        /// <summary>
        /// 预售单
        /// </summary>
        public const string AdvanceStatement = "advance_statement";

        /// <summary>
        /// 日结单
        /// </summary>
        public const string DailyStatement = "daily_statement";


        /// <summary>
        /// 退款单
        /// </summary>
        public const string Refund = "refund";


        /// <summary>
        /// 清台单
        /// </summary>
        public const string ClearFood = "clear_food";


        
    }
}
