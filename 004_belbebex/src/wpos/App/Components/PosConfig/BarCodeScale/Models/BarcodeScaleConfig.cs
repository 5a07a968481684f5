/*
 * Holds one scale setup on top of BaseData's name, type and IP fields. It carries local and
 * numeric ids, four range flags with matching category, goods and supplier id strings that default
 * to empty, a hot key list, and a ScaleCode that starts as "0".
 */
using System.Collections.Generic;
namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models
{
    public class BarcodeScaleConfig : BaseData
    {
        public string LocalId { get; set; }

        public long id { get; set; }


        public bool rangeAll { get; set; }

        public bool rangeCategory { get; set; }


        public bool rangeGoods { get; set; }

        public bool rangeSupplier { get; set; } 

        public List<HotKeyInfo> HotKeyModel { get; set; }

        public string ScaleCode { get { return _scaleCode; } set { _scaleCode = value; } }

        public string CatIds { get; set; } = string.Empty;

        public string GoodsIds { get; set; } = string.Empty;

        public string SupplierIds { get; set; } = string.Empty;

        private string _scaleCode = "0";
    }
}
