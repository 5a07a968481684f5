/*
 * Data types for the result of a sale lookup across POS terminals. An envelope carries message,
 * error and isSuccess. Its data holds the sale header, detail lines, payments, refunds and
 * promotions. Most types extend an existing table or promotion class and add extra fields, several
 * of which recur across the types, such as guideId, localSign and isRefund.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// data is a reference property with no default, so readers should check it for null before
    /// using it.
    /// </summary>
    public class CrossPosSale
    {
        public String message { get; set; }
        public String error { get; set; }
        public Boolean isSuccess { get; set; }
        public CrossPosSaleDetail data { get; set; }
    }

    /// <summary>
    /// Groups every part of one sale; each list can be null when it was not set.
    /// </summary>
    public class CrossPosSaleDetail
    {
        public CrossPosSaleTable sale { get; set; }
        public List<CrossPosSaleDetailTable> saleDetail { get; set; }
        public List<CrossPaymentTableS> salePayment { get; set; }
        public List<CrossPosRefundList> refundList { get; set; }
        public List<Promotion> promotionList { get; set; }
        /// <summary>
        /// refundCount is a separate value; nothing here ties it to the number of entries in
        /// refundList.
        /// </summary>
        public decimal refundCount { get; set; }
    }

    public class Promotion : PromotionList
    {
        public String saleDetailLocalSign { get; set; }
        public int? guideId { get; set; }
        public String localSign { get; set; }
    }

    /// <summary>
    /// One refund pairs the goods it returned (detailList) with the payments that were reversed
    /// (payList).
    /// </summary>
    public class CrossPosRefundList
    {
        //退货信息列表
        public List<CrossPosRefundDetailList> detailList { get; set; }
        public List<CrossPosRefundPayList> payList { get; set; }
    }
    public class CrossPosRefundDetailList
    {
        public String goodsId { get; set; }
        public decimal quantity { get; set; }
        public decimal receivedAmount { get; set; }
    }
    public class CrossPosRefundPayList
    {
        public string paymentCode { get; set; }
        public decimal payTotal { get; set; }
        public string payVipId { get; set; }
    }

    /// <summary>
    /// The nullable int? and decimal? fields stay null when a value is absent. The Boolean flags
    /// fall back to false instead.
    /// </summary>
    public class CrossPosSaleTable : SalesTableS
    {
        public Boolean isFreeOfCharge { get; set; }
        public Boolean isRefund { get; set; }
        public int? saleType { get; set; }
        public int? guideId { get; set; }
        public decimal? changeAmount { get; set; }
        public int? promotionId { get; set; }
        public int? tableId { get; set; }
        public String localSign { get; set; }
        public int? posId { get; set; }
        public int? orderStatus { get; set; }
        public int? deliveryStatus { get; set; }
    }
    /// <summary>
    /// The nullable fields can tell "not given" apart from zero, but the Boolean flags cannot.
    /// </summary>
    public class CrossPosSaleDetailTable : SaleDetailTableS
    {
        public Boolean isServed { get; set; }
        public int? PayType { get; set; }
        public Boolean isPackage { get; set; }
        public Boolean isFreeOfCharge { get; set; }
        public Boolean isPrinted { get; set; }
        public Boolean isProduced { get; set; }
        public Boolean isRefund { get; set; }
        public decimal? changedPrice { get; set; }
        public int? guideId { get; set; }
        public int? promotionId { get; set; }
        /// <summary>
        /// The name datailname must stay as it is.
        /// </summary>
        public String datailname { get; set; }
        public String localSign { get; set; }
        public String id { get; set; }
        public decimal? specAmount { get; set; }
    }
    /// <summary>
    /// Extends the payment table with the flags and names used in this sale result.
    /// </summary>
    public class CrossPaymentTableS : SalesAndPaymentTableS
    {
        public Boolean isManualMark { get; set; }
        public Boolean isDeleted { get; set; }
        public Boolean isRefund { get; set; }
        public int? guideId { get; set; }
        public String pospaymentname { get; set; }
        public String salePaymentCode { get; set; }
        public int? PayType { get; set; }
    }
}
