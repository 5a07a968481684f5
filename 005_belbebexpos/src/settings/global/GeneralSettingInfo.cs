using System.Xml.Serialization;

namespace belbebex.pos.settings.@global
{
    /// <summary>
    /// 常规
    /// </summary>
    public class GeneralSettingInfo
    {
        /// <summary>
        /// 数据同步检测间隔（分钟）
        /// </summary>
        [XmlAttribute("DataSynchronizationInterval")]
        public int DataSynchronizationInterval { get; set; }

        /// <summary>
        /// 请求间隔（分钟）
        /// </summary>
        [XmlAttribute("RequestInterval")]
        public int RequestInterval { get; set; }
    }
}
