using System.Xml;
using System.Xml.Serialization;

using belbebex.pos.constant;


namespace belbebex.pos.settings.global
{
    /// <summary>
    /// 收银设置类
    /// </summary>
    public class CashierSettingInfo
    {
        /// <summary>
        /// 抹零和应付
        /// </summary>
        public WipeZeroAndPayInfo WipeZeroAndPay { get; set; }

        /// <summary>
        /// 单品折扣
        /// </summary>
        [XmlAttribute("SingleDiscount")]
        public int SingleDiscount { get; set; }

        /// <summary>
        /// 整单折扣
        /// </summary>
        [XmlAttribute("EntireDiscount")]
        public int EntireDiscount { get; set; }

        /// <summary>
        /// 参加促销商品收银员是否可修改
        /// </summary>
        [XmlAttribute("IsInputClerk")]
        public int IsInputClerk { get; set; }

        /// <summary>
        /// 支付成功时是否打开钱箱
        /// </summary>
        [XmlAttribute("IsOpenCashierBox")]
        public bool IsOpenCashbox { get; set; }

        /// <summary>
        /// 支付成功时是否默认打开挂单卖单窗体
        /// </summary>
        [XmlAttribute("IsDefaultForm")]
        public bool IsOpenCashierForm { get; set; }
    }
}
