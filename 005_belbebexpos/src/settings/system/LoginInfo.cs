using System;
using System.Xml.Serialization;

namespace belbebex.pos.settings.system 
{
    /// <summary>
    /// 登录信息
    /// </summary>
    public class LoginInfo
    {
        /// <summary>
        /// 之前登陆者
        /// </summary>
        [XmlAttribute("LoginNames")]
        public string LoginNames { get; set; }

        /// <summary>
        /// 最后登陆时间
        /// </summary>
        [XmlAttribute("LastTime")]
        public DateTime LastTime { get; set; }

        /// <summary>
        /// 是否在线 "真"表示在线版客户端，"假"表示离线版客户端
        /// </summary>
        [XmlAttribute("OnlineMode")]
        public bool OnlineMode { get; set; }
    }
}
