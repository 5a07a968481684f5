/*
 * Holds the card reader's device parameters as one nested ParamInfo object.
 */
using System.Xml.Serialization;

namespace belbebex.pos.settings.machine
{
    public class CardReaderInfo
    {
        /// <summary>
        /// 设备参数
        /// </summary>
        public ParamInfo Parameter { get; set; }
    }
}
