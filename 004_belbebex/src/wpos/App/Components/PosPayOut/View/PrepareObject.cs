/*
 * Data shapes for a prepare response. PrepareObject holds the envelope with timestamp, success
 * flag and code. PrepareData holds the coupon, certificate, verify token, validity times and
 * amounts. SkuInfo describes the item.
 */
namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public class PrepareObject
    {
        public string timestamp { get; set; }
        public bool isSuccess { get; set; }
        public string code { get; set; }
        public PrepareData data { get; set; }
    }
    public class PrepareData
    {
        public bool prepareStatus { get; set; }
        public string message { get; set; }
        public string verifyToken { get; set; }
        public string code { get; set; }
        public string couponOrderId { get; set; }
        public string certificateId { get; set; }
        public string title { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        /// <summary>
        /// Amounts and skuNum are nullable, so an absent value stays null rather than reading as 0.
        /// </summary>
        public decimal? payAmount { get; set; }
        public decimal? originalAmount { get; set; }
        public decimal? couponPayAmount { get; set; }
        public decimal? marketAmount { get; set; }
        public decimal? discountAmount { get; set; }
        public int? skuNum { get; set; }
        public SkuInfo skuInfo { get; set; }
    }

    public class SkuInfo
    {
        public string skuId { get; set; }
        public string skuName { get; set; }
        public string accountId { get; set; }
        public string thirdSkuId { get; set; }
        public decimal? skuPrice { get; set; }
    }

}
