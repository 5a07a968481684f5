/*
 * Holds the member setting, read from an XML attribute, that blocks editing member details when it
 * is true.
 */
using System.Xml.Serialization;

namespace belbebex.pos.settings.@global
{
    public class MemberSettingInfo
    {
        /// <summary>
        /// 不允许修改会员信息
        /// </summary>
        [XmlAttribute("NotModifyMember")]
        public bool NotModifyMember { get; set; }
    }
}
