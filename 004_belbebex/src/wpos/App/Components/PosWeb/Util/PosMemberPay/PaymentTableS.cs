namespace belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay
{
    /// <summary>
    /// A member payment record; amount, isDeleted and the ids are all strings, so callers parse
    /// them.
    /// </summary>
    public class PaymentTableS
    {
        /// <summary>
        /// 线上的支付的主键id
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 线上销售的主键
        /// </summary>
        public string saleId { get; set; }

        /// <summary>
        /// 支付的金额
        /// </summary>
        public string amount { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string memo { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public string isDeleted { get; set; }
        /// <summary>
        /// 支付小票号
        /// </summary>
        public string paymentCode { get; set; }
        /// <summary>
        /// 销售单号
        /// </summary>
        public string saleCode { get; set; }

        /// <summary>
        /// 开单日期
        /// </summary>
        public string createAt { get; set; }

        /// <summary>
        /// 收银员
        /// </summary>
        public string cashier { get; set; }
        /// <summary>
        /// 线上支付主键
        /// </summary> 
        public string posPaymentId { get; set; }
        /// <summary>
        /// vipId and mainVipId are both strings with no relation enforced here.
        /// </summary>
        public string vipId { get; set; }
        public string lastUpdateAt { get; set; }
        /// <summary>
        /// 支付人
        /// </summary>
        public string createBy { get; set; }
        /// <summary>
        /// PayType and TransTerminal are Pascal-cased unlike the other fields; the serialized names
        /// follow that casing.
        /// </summary>
        public int PayType { get; set; }
        public int TransTerminal { get; set; }
        /// <summary>
        /// 销售导购员
        /// </summary>
        public int guideId { get; set; }

        public string mainVipId { get; set; }
    }
}
