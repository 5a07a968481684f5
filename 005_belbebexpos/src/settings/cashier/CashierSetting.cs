using System.Xml.Serialization;

namespace belbebex.pos.settings.cashier
{
    /// <summary>
    /// 收银员界面
    /// </summary>
    public class CashierSetting
    {
        /// <summary>
        /// 销售单显示行数 
        /// </summary>
        [XmlAttribute("Priceline")]
        public int Priceline { get; set; }

        /// <summary>
        /// 是否显示外卖 
        /// </summary>
        [XmlAttribute("IsShowTakeOut")]
        public bool IsShowTakeOut { get; set; }
        /// <summary>
        /// 收银员界面店家备注
        /// </summary>
        [XmlAttribute("BussinessRemark")]
        public string BussinessRemark { get; set; }

        /// <summary>
        /// 是否5折：true 启用5折 false 不启用
        /// </summary>
        [XmlAttribute("IsHalfPrice")]
        public bool IsHalfPrice { get; set; }

        /// <summary>
        /// 留空时为 在线订单自动打印一联小票，有内容时为打印“软件加盟公告”
        /// </summary>
        [XmlAttribute("PrintGuideMsg")]
        public string PrintGuideMsg { get; set; }

        /// <summary>
        /// 收银员界面过账单要显示的内容
        /// </summary>
        [XmlAttribute("Delieiytitle")]
        public string Delieiytitle { get; set; }
    }
}
