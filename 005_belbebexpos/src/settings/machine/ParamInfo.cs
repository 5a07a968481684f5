using System;
using System.Xml.Serialization;

namespace belbebex.pos.settings.machine
{
    /// <summary>
    /// 参数信息类
    /// </summary>
    public class ParamInfo
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        [XmlAttribute("Type")]
        public string Type { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        [XmlAttribute("Port")]
        public string Port { get; set; }

        /// <summary>
        /// 波特率
        /// </summary>
        [XmlAttribute("Baudrate")]
        public string Baudrate { get; set; }

        /// <summary>
        /// 数据位
        /// </summary>
        [XmlAttribute("DataBit")]
        public string DataBit { get; set; }

        /// <summary>
        /// 奇偶校验
        /// </summary>
        [XmlAttribute("OddEvenCheck")]
        public string OddEvenCheck { get; set; }

        /// <summary>
        /// 停止位
        /// </summary>
        [XmlAttribute("StopBit")]
        public string StopBit { get; set; }
    }
}
