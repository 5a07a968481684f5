/*
 * Holds one item's price, display order, visibility, weighing code and two frequently sold flags
 * for repricing and sorting, with each public property reading and writing its own private field
 * and no logic of its own.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosCashier.Models;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.POS.PosTrade.Controller
{
    /// <summary>
    /// 改价和排序
    /// </summary>
    public class ChangePriceAndSort
    {
        public int Id { get => id; set => id = value; }
        public string Price { get => price; set => price = value; }
        public long New_orderid { get => new_orderid; set => new_orderid = value; }
        public bool Isshow { get => isshow; set => isshow = value; }
        public string Weightplu { get => weightplu; set => weightplu = value; }
        public bool IsFrequentlySold { get => isFrequentlySold; set => isFrequentlySold = value; }
        public bool IsFrequentlyCategory { get => isFrequentlyCategory; set => isFrequentlyCategory = value; }

        /// <summary>
        /// Before anything is set, price and weightplu are empty strings rather than null, isshow
        /// is true, and both frequently sold flags are false.
        /// </summary>
        private int id;
        private string price = string.Empty;
        private long new_orderid;
        private bool isshow = true;
        private string weightplu = string.Empty;
        private bool isFrequentlySold = false;
        private bool isFrequentlyCategory = false;
    }

}
