using System;
using System.Xml.Serialization;

namespace belbebex.pos.settings.update
{
    /// <summary>
    /// 升级相关信息类
    /// </summary>
    [Serializable]
    public class LiveUpdateInfo
    {
        /// <summary>
        /// 服务器端版本
        /// </summary>
        [XmlAttribute("ServerVersion")]
        public String ServerVersion { get; set; }

        /// <summary>
        /// 强制升级时为真
        /// </summary>
        [XmlAttribute("MustUpdate")]
        public Boolean MustUpdate { get; set; }

        /// <summary>
        /// 升级文件
        /// </summary>
        [XmlElement("UpdateFiles")]
        public LiveUpdateFileInfo[] UpdateFiles { get; set; }
    }

    /// <summary>
    /// 升级相关信息列表类
    /// </summary>
    public class LiveUpdateInfoList
    {
        /// <summary>
        /// 升级文件信息列表
        /// </summary>
        [XmlElement("Version")]
        public LiveUpdateInfo[] LiveUpdateInfos { get; set; }
    }
}
