/*
 * Plain data shapes for uploading sale and scale records as JSON. uploadSaleData holds its money,
 * quantity and time fields as strings and nests lists of pay and detail, so whoever fills them
 * fixes the number and date formatting. PosUpScaledata wraps a list of PosScaleDate records, in
 * which goodsid and weightType are the only int fields.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosWeb.Util.PosSale
{
    public class PosUpScaledata
    {
        public List<PosScaleDate> PosScaledata { get; set; }
    }
    public class uploadSaleData
    {
        public string isRefund { get; set; }
        public string orgSaleCode { get; set; }
        public string saleCode { get; set; }
        public string saleTime { get; set; }
        public string totalAmount { get; set; }
        public string receivedAmount { get; set; }
        public string discountAmount { get; set; }
        public List<pay> pay { get; set; }
        public List<detail> detail { get; set; }
    }

    public class pay
    {
        public string payCode { get; set; }
        public string amount { get; set; }
    }

    public class detail
    {
        public string barCode { get; set; }
        public string saleActualPrice { get; set; }
        public string quantity { get; set; }
        public string receivedAmount { get; set; }
        public string saleType { get; set; }
    }

    public class PosScaleDate
    {
        public string datetime { get; set; }
        public int goodsid { get; set; }
        public string lastupdateat { get; set; }
        public string saleid { get; set; }
        public string scaledata { get; set; }
        public string updatedBy { get; set; }
        public int weightType { get; set; }
    }
}
