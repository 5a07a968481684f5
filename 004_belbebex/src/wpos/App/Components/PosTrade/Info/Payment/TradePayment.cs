namespace belbebex.wpos.App.Components.PosTrade.Info.Payment
{
    /// <summary>
    /// 销售支付方式：值为支付行的 paymentcode
    /// </summary>
    public static class TradePayment
    {
        /// <summary>
        /// 现金
        /// </summary>
        public const string SALEDETAIL_SalePaymentType_CashPayment = "CSH";

        /// <summary>
        /// 微信
        /// </summary>
        public const string SALEDETAIL_SalePaymentType_WechatPayment = "WX";

        /// <summary>
        /// 支付宝
        /// </summary>
        public const string SALEDETAIL_SalePaymentType_ALiPayment = "ZFB";

        /// <summary>
        /// 会员(储值卡)
        /// </summary>
        public const string SALEDETAIL_SalePaymentType_MemberPayment = "HYQB";

        /// <summary>
        /// 银行卡
        /// </summary>
        public const string SALEDETAIL_SalePaymentType_BankPayment = "CRD";

        /// <summary>
        /// 代金券(现金券)
        /// </summary>
        public const string SALEDETAIL_SalePaymentType_XianJinQuan = "DJQ";

        /// <summary>
        /// 聚合支付等其它方式
        /// </summary>
        public const string SALEDETAIL_SalePaymentType_MiddlePay = "HZF";
    }
}
