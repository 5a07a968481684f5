/*
 * Holds a trade's promotion records and their per-kind detail rows, and works out which promotions
 * apply at the current moment. Callers assign the raw list through PosPromotions. Every read of
 * PosPromotions re-filters that list by today's date and by ReadAllOpt.CheckTime. For amount and
 * quantity reductions it also checks a time-of-day window taken from the logged-in user's shared
 * TradePromotion. EffectiveQuantityPromotion and GetEffectiveWholePromotion build on that filtered
 * view, pairing a chosen promotion with its detail rows matched by dietpromotionid. Several detail
 * lists create themselves empty on first read, so callers can query them without a null check.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class PosTradePromotion
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosTradePromotion));
        /// <summary>
        /// Static, so one lock covers every instance; it keeps swapping SourcePosPromotions apart
        /// from filtering it.
        /// </summary>
        private static readonly object _posPromotionsLocker = new object();

        public bool isPromition { get; set; }

        /// <summary>
        /// 系统有效的促销优惠活动 - 读取缓存
        /// </summary>
        public List<PosPromotion> SourcePosPromotions { get; private set; }

        /// <summary>
        /// 系统有效的促销优惠活动
        /// </summary>
        public List<PosPromotion> PosPromotions
        {
            get
            {
                lock (_posPromotionsLocker)
                {
                    DateTime now = DateTime.Now;
                    // Builds a new list on each read, so callers get a snapshot rather than the
                    // source list. A promotion is kept only if both dates parse, today lies
                    // between them inclusive, CheckTime accepts it, and, for the two reduction
                    // types, a time window matches. A promotion whose dates do not parse is
                    // dropped.
                    return SourcePosPromotions.FindAll(promotion =>
                    {
                        DateTime promotiionStartDate;
                        DateTime promotiionEndDate;
                        if (DateTime.TryParse(promotion.startdate, out promotiionStartDate) && DateTime.TryParse(promotion.enddate, out promotiionEndDate))
                        {
                            // Compared against midnight today, so a promotion whose end date is
                            // today still counts as active for the whole day.
                            DateTime dateNow = DateTime.Now.Date;
                            if (promotiionStartDate <= dateNow && promotiionEndDate >= dateNow)
                            {
                                if (!ReadAllOpt.CheckTime(promotion))
                                {
                                    return false;
                                }                                
                                else
                                {
                                    TimeSpan nowSpan = now.TimeOfDay;
                                    if (promotion.promotiontype == (int)PromotionType.FullReduceAmount)
                                    {
                                        // The window rows come from
                                        // CurrUserLogin.CurrReadAllOpt.TradePromotion, not from
                                        // this instance's own list. A row matches when it links to
                                        // this promotion's id, both times parse, and start <= now
                                        // < end plus one minute. So an end time of 14:30 still
                                        // matches at 14:30:59 but not at 14:31:00. Without a
                                        // matching row the promotion is dropped.
                                        if (CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce != null && CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce.Count > 0 && CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce.FindAll(kk =>
                        {
                            TimeSpan startTime;
                            TimeSpan endTime;
                            return kk.dietpromotionid == promotion.id && (TimeSpan.TryParse(kk.starttime, out startTime) && TimeSpan.TryParse(kk.endtime, out endTime) && startTime <= nowSpan && nowSpan < (endTime.Add(new TimeSpan(0, 1, 0))));
                        }).FirstOrDefault() != null)
                                        {
                                            return true;
                                        }
                                    }
                                    else if (promotion.promotiontype == (int)PromotionType.FullReduceQuantity)
                                    {
                                        // Same window test as for amount reductions, using the
                                        // shared quantity rows instead.
                                        if (CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities != null && CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities.Count > 0 && CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities.FindAll(kk =>
                        {
                            TimeSpan startTime;
                            TimeSpan endTime;
                            return kk.dietpromotionid == promotion.id && (TimeSpan.TryParse(kk.starttime, out startTime) && TimeSpan.TryParse(kk.endtime, out endTime) && startTime <= nowSpan && nowSpan < (endTime.Add(new TimeSpan(0,1,0))));
                        }).FirstOrDefault() != null)
                                        {
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        // Any other promotion type needs only the date range and
                                        // CheckTime to pass.
                                        return true;
                                    }
                                }
                            }
                        }
                        return false;
                    });
                     
                }
            }
            set
            {
                // Setting only swaps the source list; filtering happens on later reads.
                lock (_posPromotionsLocker)
                {
                    SourcePosPromotions = value;
                }
            }
        }

        /// <summary>
        /// 买赠
        /// </summary>
        public List<PosDietPromotionBuyGive> PosDietPromotionBuyGives
        {
            get;
            set;
        }

        /// <summary>
        /// 满额减
        /// </summary>
        public List<PosDietPromotionSatisfyReduce> PosDietPromotionSatisfyReduces
        {
            get;
            set;
        }

        /// <summary>
        /// 折扣
        /// </summary>
        public List<PosDietPromotionDiscount> PosDietPromotionDiscounts
        {
            get;
            set;
        }

        /// <summary>
        /// 特价
        /// </summary>
        public List<PosDietPromotionSpecial> PosDietPromotionSpecial
        {
            get;
            set;
        }

        /// <summary>
        /// 单品满额减
        /// </summary>
        public List<PosDietPromotionTotalReduce> PosDietPromotionTotalReduce
        {
            get;
            set;
        }

        /// <summary>
        /// 满件减
        /// </summary>
        private List<PosDietPromotionQuantity> posDietPromotionQuantities;
        public List<PosDietPromotionQuantity> PosDietPromotionQuantities
        {
            get
            {
                // Lazy creation: a null list, including one set to null explicitly, becomes a new
                // empty list on the next read.
                if (posDietPromotionQuantities == null) { posDietPromotionQuantities = new List<PosDietPromotionQuantity>(); }
                return posDietPromotionQuantities;
            }
            set { posDietPromotionQuantities = value; }
        }

        /// <summary>
        /// 商品类型对应促销 第二期增加
        /// </summary>
        private List<PosDietPromotionGoodsr> posDietPromotionGoodsrs;
        public List<PosDietPromotionGoodsr> PosDietPromotionGoodsrs
        {
            get
            {
                if (posDietPromotionGoodsrs == null) { posDietPromotionGoodsrs = new List<PosDietPromotionGoodsr>(); }
                return posDietPromotionGoodsrs;
            }
            set { posDietPromotionGoodsrs = value; }
        }

        /// <summary>
        /// 供应商
        /// </summary>
        private List<PromotionSupplierV4> promotionSupplierV4;
        public List<PromotionSupplierV4> PromotionSupplierV4
        {
            get
            {
                // Same lazy-empty pattern as the lists above.
                if (promotionSupplierV4 == null) { promotionSupplierV4 = new List<PromotionSupplierV4>(); }
                return promotionSupplierV4;
            }
            set { promotionSupplierV4 = value; }
        }
        /// <summary>
        /// 品牌
        /// </summary>
        private List<PromotionBrandV4> promotionBrandV4;
        public List<PromotionBrandV4> PromotionBrandV4
        {
            get
            {
                if (promotionBrandV4 == null) { promotionBrandV4 = new List<PromotionBrandV4>(); }
                return promotionBrandV4;
            }
            set { promotionBrandV4 = value; }
        }
        /// <summary>
        /// 品类
        /// </summary>
        private List<PromotionCategoryV4> promotionCategoryV4;
        public List<PromotionCategoryV4> PromotionCategoryV4
        {
            get
            {
                if (promotionCategoryV4 == null) { promotionCategoryV4 = new List<PromotionCategoryV4>(); }
                return promotionCategoryV4;
            }
            set { promotionCategoryV4 = value; }
        }
        /// <summary>
        /// 会员类型
        /// </summary>
        private List<PromotionCustomerV4> promotionCustomerV4;
        public List<PromotionCustomerV4> PromotionCustomerV4
        {
            get
            {
                if (promotionCustomerV4 == null) { promotionCustomerV4 = new List<PromotionCustomerV4>(); }
                return promotionCustomerV4;
            }
            set { promotionCustomerV4 = value; }
        }
        /// <summary>
        /// 卡计划
        /// </summary>
        private List<PromotionPlanV4> promotionPlanV4;
        public List<PromotionPlanV4> PromotionPlanV4
        {
            get
            {
                if (promotionPlanV4 == null) { promotionPlanV4 = new List<PromotionPlanV4>(); }
                return promotionPlanV4;
            }
            set { promotionPlanV4 = value; }
        }
        private List<PromotionModel> effectiveQuantityPromotion;
        /// <summary>
        /// 得到有效满件减促销
        /// </summary>
        public List<PromotionModel> EffectiveQuantityPromotion
        {
            get
            {
                // Rebuilt on every read, so the backing field only holds the most recent result.
                // Each entry pairs a promotion with this instance's quantity rows whose
                // dietpromotionid equals the promotion's id.
                effectiveQuantityPromotion = new List<PromotionModel>();
                // Keeps promotions whose forscopetype is not 2 and whose promotiontype is 16. A
                // promotion with no matching rows still appears, with empty Details.
                PosPromotions.FindAll(x => x.forscopetype != 2 && x.promotiontype == 16).ForEach(p =>
                {
                    PromotionModel promotion = new PromotionModel();
                    promotion.Body = p;
                    List<object> details = new List<object>(PosDietPromotionQuantities.Where(x => x.dietpromotionid == promotion.Body.id).ToList()); 
                    promotion.Details = details;
                    effectiveQuantityPromotion.Add(promotion);
                });
                return effectiveQuantityPromotion;
            }
        }

        // 得到整单促销信息
        public PromotionModel GetEffectiveWholePromotion(bool isVip, PosMemberGrade vipType, ref List<RetailProdInfo> promotionList)
        {
            // Always returns a model. Body stays null when no promotion qualifies, and in that
            // case promotionList is left as passed.
            PromotionModel effectiveWholePromotion = new PromotionModel();
            // Each access to PosPromotions runs the full filter again, so the check here and the
            // query below filter separately.
            if (PosPromotions != null && PosPromotions.Count > 0)
            {
                int customerType = (int)PromotionCustomerType.NonVip;
                if (isVip)
                {
                    customerType = (int)PromotionCustomerType.Vip;
                }
                TradeProdBC tradeProdBC = TradeProdBC.Instance;
                // A promotion qualifies if it targets all customers (forcustomertype 0) or the
                // caller's customer type; for VIPs, CheckVipType must also accept the grade.
                // Sorting by createat and taking the last picks the greatest createat. For
                // example, with two matches whose createat values are 1 and 2, the one at 2 wins.
                effectiveWholePromotion.Body = PosPromotions.Where(x => x.forscopetype != 2 && x.promotiontype == (int)PromotionType.FullReduceAmount && (x.forcustomertype==0 || (x.forcustomertype == customerType && (isVip ? tradeProdBC.CheckVipType(x.id, vipType) : true)))).OrderBy(x => x.createat).LastOrDefault();
                if (effectiveWholePromotion.Body != null)
                {
                    // Details come from this instance's total-reduce rows, not from the shared
                    // rows used by the time-window check.
                    List<object> details = new List<object>(PosDietPromotionTotalReduce.Where(x => x.dietpromotionid == effectiveWholePromotion.Body.id).ToList());
                    effectiveWholePromotion.Details = details;
                    // Replaces the caller's list with a new one. The new list holds only the items
                    // that ExistGoods_Enhance reports as covered by the chosen promotion, judged
                    // by goods id and package flag.
                    promotionList = promotionList.FindAll(item => effectiveWholePromotion.ExistGoods_Enhance(item.GoodsId, effectiveWholePromotion.Body.id, item.IsPackage));
                }
            }
            return effectiveWholePromotion;
        }

        internal int[] GetGoodsRIds(int promotionId)
        {
            // Returns the goods ids linked to a promotion, or an empty array when none are linked.
            // Each matched row must carry a goodsid, since .Value on a null one throws.
            return PosDietPromotionGoodsrs.Where(x => x.dietpromotionid == promotionId).Select(x => x.goodsid.Value).ToArray();
        }
    }
}
