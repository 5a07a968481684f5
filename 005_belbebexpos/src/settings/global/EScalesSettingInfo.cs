using System.Xml.Serialization;

namespace belbebex.pos.settings.@global
{
    /// <summary>
    /// 电子秤设置信息
    /// </summary>
    public class EScalesSettingInfo
    {
        /// <summary>
        /// 是否启用
        /// </summary>
        [XmlAttribute("Enable")]
        public bool Enable { get; set; }

        /// <summary>
        /// 前缀长度
        /// </summary>
        [XmlAttribute("FlagLength")]
        public int FlagLength { get; set; }

        /// <summary>
        /// 称重标识
        /// </summary>
        [XmlAttribute("Flag")]
        public string Flag { get; set; }

        /// <summary>
        /// 商品编码长度
        /// </summary>
        [XmlAttribute("CodeLength")]
        public int CodeLength { get; set; }

        /// <summary>
        /// 重量或金额长度
        /// </summary>
        [XmlAttribute("AmountLength")]
        public int AmountLength { get; set; }
    }
}
