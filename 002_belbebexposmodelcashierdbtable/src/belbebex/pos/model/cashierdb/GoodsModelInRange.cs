/*
 * Holds one goods entry, with its names, codes, price, quantity, unit and category as settable
 * properties and no logic of its own. Through goodsDetails, an entry can contain further entries
 * of the same type.
 */
using System.Collections.Generic;

namespace belbebex.pos.model.cashierdb
{
    public class GoodsModelInRange
    {
        public string packingUnitName { get; set; }
        public decimal unitRelation { get; set; }
        public int goodsId { get; set; }
        public string categoryName { get; set; }
        public string barCode { get; set; }
        public int combinationType { get; set; }
        public string goodsCode { get; set; }
        public decimal yhQuantity { get; set; }
        public string goodsName { get; set; }
        public decimal gPrice { get; set; }
        public int categoryId { get; set; }
        public string goodsUnitName { get; set; }
        public int goodsType { get; set; }
        public string mnemonic { get; set; }
        /// <summary>
        /// Stays null until it is set, and entries inside it can hold their own goodsDetails.
        /// </summary>
        public List<GoodsModelInRange> goodsDetails { get; set; }
    }
}
