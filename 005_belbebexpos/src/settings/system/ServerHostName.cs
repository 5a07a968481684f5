using System;
using System.Xml.Serialization;

namespace belbebex.pos.settings.system
{
    /// <summary>
    /// 服务器主机名信息类
    /// </summary>
    [Serializable]
    public class ServerHostName
    {
        /// <summary>
        /// 主机名
        /// </summary>
        [XmlAttribute("HostName")]
        public String HostName { get; set; }

        /// <summary>
        /// 服务器端口名
        /// </summary>
        [XmlAttribute("ServerPortName")]
        public String ServerPortName { get; set; }

        /// <summary>
        /// 服务器镜像名
        /// </summary>
        [XmlAttribute("ServerImageName")]
        public String ServerImageName { get; set; }

        /// <summary>
        /// 回溯时间
        /// </summary>
        [XmlAttribute("Backtracking")]
        public String Backtracking { get; set; }
    }
}
