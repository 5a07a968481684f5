using System.Xml.Serialization;

namespace belbebex.pos.settings.@global
{
    /// <summary>
    /// 支付方式设置
    /// </summary>
    public class PayInfo
    {
        /// <summary>
        /// 默认方式
        /// </summary>
        [XmlAttribute("PayMode")]
        public string PayMode { get; set; }

        /// <summary>
        /// 小数点后展示数
        /// </summary>
        [XmlAttribute("AmountDigits")]
        public int AmountDigits { get; set; }
    }
}
