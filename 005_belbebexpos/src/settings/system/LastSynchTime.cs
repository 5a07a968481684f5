using System;
using System.Xml.Serialization;

namespace belbebex.pos.settings.system 
{
    /// <summary>
    /// 同步时间类
    /// </summary>
    public class LastSynchTime
    {
        /// <summary>
        /// 权限同步时间
        /// </summary>
        [XmlAttribute("Authority")]
        public DateTime Authority { get; set; }

        /// <summary>
        /// 基础信息同步时间
        /// </summary>
        [XmlAttribute("Base")]
        public DateTime Base { get; set; }

        /// <summary>
        /// 组织信息同步时间
        /// </summary>
        [XmlAttribute("Organization")]
        public DateTime Organization { get; set; }

        /// <summary>
        /// 商品信息同步时间
        /// </summary>
        [XmlAttribute("Product")]
        public DateTime Product { get; set; }

        /// <summary>
        /// 价格同步时间
        /// </summary>
        [XmlAttribute("Price")]
        public DateTime Price { get; set; }

        /// <summary>
        /// 会员同步时间
        /// </summary>
        [XmlAttribute("Member")]
        public DateTime Member { get; set; }

        /// <summary>
        /// 积分同步时间
        /// </summary>
        [XmlAttribute("Points")]
        public DateTime Points { get; set; }

        /// <summary>
        /// POS单数据同步时间
        /// </summary>
        [XmlAttribute("POS")]
        public DateTime POS { get; set; }

        /// <summary>
        /// 往来帐单同步时间
        /// </summary>
        [XmlAttribute("Party")]
        public DateTime Party { get; set; }
    }
}
