/*
 * Data shapes for sale records exchanged as JSON through Newtonsoft.Json. PosSaleCheck is a sale
 * header that carries its line items in detailList, its payments in payList and a list of
 * PromotionList entries. PosDelet wraps lines of the PosDeletDetial shape, and PosSaleS groups
 * table row types from the cashier model. The classes hold no logic, and JSON keys are the C#
 * property names exactly as written, since no attribute renames them.
 */
using Newtonsoft.Json;
using belbebex.pos.data;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosWeb.Util.PosSale
{
    /// <summary>
    /// One sale line inside PosSaleCheck.detailList. NullValueHandling.Ignore omits a property only
    /// when its value is null. On value-typed members such as id, guideId or isPrinted it changes
    /// nothing, so they are always written, as 0 or false when unset.
    /// </summary>
    public class detailList
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long guideId { get; set; }

        /// <summary>
        /// localId has no Ignore attribute, so a null value is written as an explicit JSON null.
        /// </summary>
        public string localId { get; set; }

        public Boolean isRefund { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string memo { get; set; }

        public long packageId { get; set; }

        public long goodsId { get; set; }
        public long packageNo { get; set; }


        public decimal salePrice { get; set; }


        public decimal salePriceActual { get; set; }


        public decimal quantity { get; set; }


        public decimal specAmount { get; set; }

        public decimal totalAmount { get; set; }


        public decimal receivedAmount { get; set; }

        public decimal discountAmount { get; set; }


        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal saleTaxRate { get; set; }

        /// <summary>
        /// This property is nullable, so unlike saleTaxRate it is left out of the JSON when it
        /// holds no value.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? saleTaxAmount { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Boolean isFreeOfCharge { get; set; }


        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Boolean isPrinted { get; set; }

        /// <summary>
        /// batchId and batchGoodsCode are strings, so the attribute drops them from the JSON when
        /// null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string batchId { get; set; }//批次id
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string batchGoodsCode { get; set; }//批次条码
        public decimal boxPrice { get; set; }//包装费
    }

    /// <summary>
    /// One payment inside PosSaleCheck.payList. As in detailList, the Ignore attribute can omit
    /// only the string members memo, channelCode, otherCode and otherCode1. paymentCode and
    /// payVipId are written even when null.
    /// </summary>
    public class payList
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long guideId { get; set; }

        public string localId { get; set; }

        public Boolean isRefund { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string memo { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string channelCode { get; set; }

        public long paymentId { get; set; }

        public string paymentCode { get; set; }


        public decimal payTotal { get; set; }


        public decimal amount { get; set; }

        public decimal changeAmount { get; set; }


        public long paymentAt { get; set; }

        public Boolean isLongAmount { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string otherCode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string otherCode1 { get; set; }


        public string payVipId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Boolean isManualMark { get; set; }
    }

    /// <summary>
    /// 异常删除交易消费
    /// </summary>
    public class PosDeletDetial
    {
        /// <summary>
        /// Unlike detailList, this shape carries packageId and packageNo as strings and goodsId and
        /// guideId as int. Flags such as isRefund, isFreeOfCharge and isPrinted are int rather than
        /// bool, so values must be converted when built from a detailList. With no attributes,
        /// every property is written, nulls included.
        /// </summary>
        public string packageId { get; set; }

        public int goodsId { get; set; }

        public string packageNo { get; set; }

        public decimal salePrice { get; set; }

        public decimal salePriceActual { get; set; }

        public decimal quantity { get; set; }

        public decimal specAmount { get; set; }

        public decimal totalAmount { get; set; }

        public decimal receivedAmount { get; set; }

        public decimal discountAmount { get; set; }

        public decimal saleTaxRate { get; set; }

        public decimal boxPrice { get; set; }

        public decimal saleTaxAmount { get; set; }

        public int isFreeOfCharge { get; set; }

        public int guideId { get; set; }

        public string localId { get; set; }

        public int isRefund { get; set; }


        public int weightType { get; set; }


        public int deleteType { get; set; }

        public decimal income { get; set; }

        public string memo { get; set; }


        public int isPrinted { get; set; }

        public string batchId { get; set; }//批次id
        public string batchGoodsCode { get; set; }//批次条码
    }
    /// <summary>
    /// Sale header. Its id is a string and guideId an int, while detailList uses int id and long
    /// guideId, so values cannot be copied between them without conversion.
    /// </summary>
    public class PosSaleCheck
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int guideId { get; set; }

        public string localId { get; set; }

        public Boolean isRefund { get; set; }


        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string memo { get; set; }

        public string tenantId { get; set; }

        public string branchId { get; set; }

        public string posId { get; set; }


        public string saleCode { get; set; }


        public string saleMode { get; set; }


        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long tableId { get; set; }

        public string posCode { get; set; }


        public long checkoutAt { get; set; }


        public long businessDay { get; set; }


        public long tableOpenAt { get; set; }


        public decimal totalAmount { get; set; }


        public decimal receivedAmount { get; set; }


        public decimal discountAmount { get; set; }


        public decimal giveAmount { get; set; }

        public decimal truncAmount { get; set; }


        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal saleTaxAmount { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal serviceFee { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal boxPrice { get; set; }//餐盒费


        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string orderAttendant { get; set; }

        public long serviceAttendant { get; set; }


        public long openAttendant { get; set; }


        public long cashier { get; set; }

        /// <summary>
        /// vipId is nullable, so a sale with no value assigned leaves this key out of the JSON.
        /// cashier, openAttendant and serviceAttendant are plain longs and are always sent.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long? vipId { get; set; }


        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Boolean isFreeOfCharge { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string saleOrderCode { get; set; }

        public int transTerminal { get; set; }
        /// <summary>
        /// payType is declared decimal, so it serializes as a JSON number.
        /// </summary>
        public decimal payType { get; set; }

        public string username { get; set; }


        /// <summary>
        /// The nested lists are written as JSON arrays. A null list is written as null because
        /// these lists carry no Ignore attribute.
        /// </summary>
        public List<detailList> detailList { get; set; }


        public List<payList> payList { get; set; }

        public List<PromotionList> promotionList { get; set; }
    }
    /// <summary>
    /// Groups rows of the SalesTableS, SaleDetailTableS and SalesAndPaymentTableS types from the
    /// cashier table model under the keys Sale, SaleDetail and SalePayment.
    /// </summary>
    public class PosSaleS
    {
        public List<SalesTableS> Sale { get; set; }
        public List<SaleDetailTableS> SaleDetail { get; set; }
        public List<SalesAndPaymentTableS> SalePayment { get; set; }
        
    }
    /// <summary>
    /// Wrapper whose single key, SaleDetailAbnormal, holds the PosDeletDetial lines.
    /// </summary>
    public class PosDelet
    {
        public List<PosDeletDetial> SaleDetailAbnormal { get; set; }
    }
}
