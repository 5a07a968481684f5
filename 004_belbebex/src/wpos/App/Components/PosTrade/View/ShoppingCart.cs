/*
 * Plain data holder with four settable properties and no logic of its own.
 */
using System;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public class ShoppingCart
    {
        /// <summary>
        /// Kept as a string, so no date parsing or validation happens here.
        /// </summary>
        public String lastupdateat { get; set; }
        public String RetailLocalId { get; set; }
        public int Goodsid { get; set; }
        public bool isDetaillines { get; set; }

    }

}
