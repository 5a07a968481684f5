using System.Xml.Serialization;

namespace belbebex.pos.settings.@global
{
    /// <summary>
    /// 抹零
    /// </summary>
    public class WipeZeroInfo
    {
        /// <summary>
        /// 抹零方式
        /// </summary>
        [XmlAttribute("WipeZeroOperation")]
        public string WipeZeroOperation { get; set; }

        /// <summary>
        /// 抹零精度
        /// </summary>
        [XmlAttribute("WipeZeroPrecision")]
        public string WipeZeroPrecision { get; set; }

        /// <summary>
        /// 起始金额
        /// </summary>
        [XmlAttribute("StartMoney")]
        public string StartMoney { get; set; }
    }
}
