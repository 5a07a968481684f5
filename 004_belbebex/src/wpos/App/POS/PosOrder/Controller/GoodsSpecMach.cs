/*
 * Plain data holder pairing a goods spec id with its property and price, all stored as strings.
 */
namespace belbebex.wpos.App.POS.PosOrder.Controller
{
    public  class GoodsSpecMach
    {

        public string goodsSpecId { get; set; }
        public string property { get; set; }
        public string price { get; set; }
    }
}
