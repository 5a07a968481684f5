using System.Xml.Serialization;

namespace belbebex.pos.settings.@global
{
    /// <summary>
    /// 打印样式
    /// </summary>
    public class StyleInfo
    {
        /// <summary>
        /// 字体名称
        /// </summary>
        [XmlAttribute("FontName")]
        public string FontName { get; set; }

        /// <summary>
        /// 字体大小
        /// </summary>
        [XmlAttribute("FontSize")]
        public string FontSize { get; set; }

        /// <summary>
        /// 字体样式
        /// </summary>
        [XmlAttribute("FontStyle")]
        public string FontStyle { get; set; }

        /// <summary>
        /// 文本位置
        /// </summary>
        [XmlAttribute("TextAlign")]
        public string TextAlign { get; set; }
    }
}
