/*
 * Pairs a spec group with the list of goods specs that belong to it.
 */
using System.Collections.Generic;
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosCashier.Models
{
    public class ToppingModel
    {
        #region 变量
        private List<GoodsSpec> toppingsList;
        #endregion

        #region 属性
        public SpecGroup GroupInfo { get; set; }
        /// <summary>
        /// Never returns null: if the backing field is null, at first or after null is set, reading
        /// it stores and returns a new empty list.
        /// </summary>
        public List<GoodsSpec> ToppingList
        {
            get
            {
                if (this.toppingsList == null)
                {
                    this.toppingsList = new List<GoodsSpec>();
                }
                return this.toppingsList;
            }
            set
            {
                this.toppingsList = value;
            }
        }
        #endregion
    }
}
