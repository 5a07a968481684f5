using System.Xml.Serialization;

namespace belbebex.pos.settings.global
{
    /// <summary>
    /// 内容基本信息类
    /// </summary>
    public class ContentInfo
    {
        /// <summary>
        /// 模板样式
        /// </summary>
        public StyleInfo Style { get; set; }

        /// <summary>
        /// 打印样式
        /// </summary>
        [XmlAttribute("PrintStyle")]
        public string PrintStyle { get; set; }
    }
}
