using System;
using System.Xml.Serialization;

namespace belbebex.pos.settings.system
{
    /// <summary>
    /// 收银机注册信息类
    /// </summary>
    [Serializable]
    public class ProxyInfo
    {
        /// <summary>
        /// 商户编码
        /// </summary>
        [XmlAttribute("Tenant")]
        public string Tenant { get; set; }

        /// <summary>
        /// 门店编码
        /// </summary>
        [XmlAttribute("Branch")]
        public string Branch { get; set; }

        /// <summary>
        /// 收银机编码
        /// </summary>
        [XmlAttribute("PosCode")]
        public string PosCode { get; set; }

        /// <summary>
        /// 收银机密码
        /// </summary>
        [XmlAttribute("PosPwd")]
        public string PosPwd { get; set; }

        /// <summary>
        /// 设备编码
        /// </summary>
        [XmlAttribute("DeviceCode")]
        public string DeviceCode { get; set; }

        /// <summary>
        /// 本地数据库版本
        /// </summary>
        [XmlAttribute("DBVersion")]
        public string DBVersion { get; set; }
    }
}
