/*
 * Holds the state of a topping selection: the ToppingModel groups, the current group, the chosen
 * specs, a tips string and an IsSpecFree flag.
 */
using System.Collections.Generic;
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosCashier.Models
{
    public class ToppingsViewModel
    {
        #region 变量
        private List<ToppingModel> dataSource;
        private List<GoodsSpec> selectedToppings;
        #endregion

        #region 属性
        /// <summary>
        /// Like SelectedToppings, this creates an empty list when the field is null. The stored
        /// list itself is returned, so adding to it changes this model.
        /// </summary>
        public List<ToppingModel> DataSource
        {
            get
            {
                if (this.dataSource == null)
                {
                    dataSource = new List<ToppingModel>();
                }
                return this.dataSource;
            }
            set
            {
                this.dataSource = value;
            }
        }
        /// <summary>
        /// Nothing here checks that this is one of the DataSource entries.
        /// </summary>
        public ToppingModel CurrTopping { get; set; }
        public List<GoodsSpec> SelectedToppings
        {
            get
            {
                if (selectedToppings == null)
                {
                    selectedToppings = new List<GoodsSpec>();
                }
                return selectedToppings;
            }
            set { selectedToppings = value; }
        }
        public string TipsString { get; set; }
        public bool IsSpecFree { get; set; }
        #endregion
    }
}
