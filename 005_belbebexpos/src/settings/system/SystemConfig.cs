using System.Xml.Serialization;

using belbebex.pos.constant;

namespace belbebex.pos.settings.system
{
    /// <summary>
    /// 系统设置类
    /// </summary>
    public class SystemConfig
    {
        /// <summary>
        /// 服务器主机名信息
        /// </summary>
        public ServerHostName ServerHostName{ get; set; }
    }
}
