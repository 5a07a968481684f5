/*
 * Holds one member coupon from the member coupon query, with each property mapped to a camelCase
 * JSON key, and builds it from JSON text with fixed serializer settings. The coupon selection
 * control builds the list from the server reply, sets IsEnabled itself, and later reads CardCode,
 * CardType, FaceValue and Discount to get the chosen coupon's code and amount.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Globalization;

namespace belbebex.wpos.App.Components.PosPayOut.UCControls
{
    /// <summary>
    /// 会员优惠券
    /// </summary>
    public class CouponModel
    {
        [JsonProperty("cardCode")]
        public string CardCode { get; set; }

        [JsonProperty("cardCouponsId")]
        public long CardCouponsId { get; set; }

        [JsonProperty("cardName")]
        public string CardName { get; set; }

        /// <summary>
        /// Picks the amount rule in the selection control: 1 takes FaceValue, 3 takes a share of
        /// the sale total from Discount, and any other value gives 0.
        /// </summary>
        [JsonProperty("cardType")]
        public int CardType { get; set; }

        [JsonProperty("createAt")]
        public DateTimeOffset CreateAt { get; set; }

        /// <summary>
        /// Properties typed as object take whatever JSON value arrives, with no conversion to a
        /// fixed type.
        /// </summary>
        [JsonProperty("createBy")]
        public object CreateBy { get; set; }

        [JsonProperty("deleted")]
        public bool Deleted { get; set; }

        /// <summary>
        /// Read as a percentage: the amount is total × (100 − Discount) / 100, so a total of 50
        /// with Discount 80 gives 10.
        /// </summary>
        [JsonProperty("discount")]
        public long Discount { get; set; }

        [JsonProperty("endTime")]
        public string EndTime { get; set; }

        [JsonProperty("faceValue")]
        public decimal FaceValue { get; set; }

        [JsonProperty("festivalId")]
        public object FestivalId { get; set; }

        [JsonProperty("giftGoodsId")]
        public object GiftGoodsId { get; set; }

        [JsonProperty("giftGoodsName")]
        public object GiftGoodsName { get; set; }

        [JsonProperty("giftGoodsPhoto")]
        public object GiftGoodsPhoto { get; set; }

        [JsonProperty("giftNum")]
        public object GiftNum { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("isDeleted")]
        public bool IsDeleted { get; set; }

        [JsonProperty("isOverLimit")]
        public long IsOverLimit { get; set; }

        [JsonProperty("isRead")]
        public bool IsRead { get; set; }

        [JsonProperty("isRelease")]
        public long IsRelease { get; set; }

        [JsonProperty("lastUpdateAt")]
        public DateTimeOffset LastUpdateAt { get; set; }

        [JsonProperty("lastUpdateBy")]
        public object LastUpdateBy { get; set; }

        [JsonProperty("limitBranchNames")]
        public string LimitBranchNames { get; set; }

        /// <summary>
        /// Spending threshold. The coupon list is sorted ascending by it, and a coupon is enabled
        /// only when it is at or below the amount passed to the query.
        /// </summary>
        [JsonProperty("limitValue")]
        public decimal LimitValue { get; set; }

        [JsonProperty("periodOfValidity")]
        public long PeriodOfValidity { get; set; }

        [JsonProperty("releaseDate")]
        public object ReleaseDate { get; set; }

        [JsonProperty("remark")]
        public string Remark { get; set; }

        [JsonProperty("startTime")]
        public object StartTime { get; set; }

        [JsonProperty("tenantId")]
        public long TenantId { get; set; }

        [JsonProperty("useEndTime")]
        public object UseEndTime { get; set; }

        [JsonProperty("useStartTime")]
        public object UseStartTime { get; set; }

        [JsonProperty("useStatus")]
        public int UseStatus { get; set; }

        [JsonProperty("vipId")]
        public long VipId { get; set; }

        [JsonProperty("week")]
        public string Week { get; set; }

        /// <summary>
        /// 是否满足使用门槛
        /// </summary>
        [JsonIgnore]
        public bool IsEnabled { get; set; }

        public static CouponModel FromJson(string json)
        {
            return JsonConvert.DeserializeObject<CouponModel>(json, Converter.Settings);
        }

        internal class Converter
        {
            /// <summary>
            /// Null JSON values are skipped, so those properties keep their defaults. Date text is
            /// not parsed while reading, so string properties such as EndTime keep the raw text.
            /// The DateTimeOffset properties go through the ISO converter, which reads a time
            /// without an offset as UTC.
            /// </summary>
            public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                DateParseHandling = DateParseHandling.None,
                Converters =
                {
                    new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
                }
            };
        }
    }
}
