/*
 * Plain data shapes with no logic: UpLoadScaleInfo wraps a list of ScaleInfos, each carrying
 * identifiers, an IP address, model and status values, four range flags, nested hot-key entries
 * and string id lists.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Services
{

    /// <summary>
    /// /// 服务端和Wpos交互封装UpLoadScaleInfoMo
    /// <summary>
    public class UpLoadScaleInfo
    {
        /// <summary>
        /// May be null, since nothing here creates the list.
        /// </summary>
        public List<ScaleInfos> list { get; set; }
    }

    public class ScaleInfos
    {
        public long id { get; set; }

        public long tenantId { get; set; }

        public long branchId { get; set; }

        public long empId { get; set; }

        public string scaleCode { get; set; }

        public string scaleName { get; set; }

        public string ip { get; set; }

        public string modelType { get; set; }

        public int useStatus { get; set; }

        public bool rangeAll { get; set; }

        public bool rangeCategory { get; set; }

        public bool rangeGoods { get; set; }

        public bool rangeSupplier { get; set; }

        public int operatorTerminal { get; set; }

        public bool upload { get; set; }

        /// <summary>
        /// Holds HotKeys entries whose goodsId is an int, whereas goodsIdList below stores ids as
        /// strings.
        /// </summary>
        public List<HotKeys> hotKeysList { get; set; }

        public List<string> goodsIdList { get; set; }

        public List<string> categoryIdList { get; set; }

        public List<string> supplierIdList { get; set; }

    }
    public class HotKeys
    {
        public int goodsId { get; set; }

        public string hotKeys { get; set; }
    }
}
