using System;
using ODOO.Entity.Commodity;
using belbebex.wpos.BLL.Sys;
using belbebex.wpos.module.Sys;
using belbebex.wpos.BLL.SynTask;
using belbebex.wpos.BLL.Commodity;
using Newtonsoft.Json.Linq;
using belbebex.wpos.module.Commodity;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// Plain property bag with no validation; every member defaults to null, zero or false until
    /// assigned.
    /// </summary>
    public class ShoppingCart
    {
        /// <summary>
        /// Kept as a string, so no date format is checked here.
        /// </summary>
        public String lastupdateat { get; set; }
        public String RetailLocalId { get; set; }
        public int Goodsid { get; set; }
        public bool isDetaillines { get; set; }

    }

}
