/*
 * Pairs one promotion header (Body) with its detail rows (Details, held as plain objects because
 * each promotion type uses a different row class), and answers questions about it for the trade
 * screen. These include whether it is valid at this moment, what label to show, which threshold
 * band applies to an amount, and whether a goods item or package falls inside its scope. All
 * lookups read the cached promotion and goods lists under CurrUserLogin.CurrReadAllOpt.
 * IsExistDetail is the gate that PromotionId, PromotionType, PromotionName and both scope strings
 * check first. PromotionName also sets isDiscount as a side effect, so read isDiscount only after
 * PromotionName.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class PromotionModel
    {
        /// <summary>
        /// Logger used only by GetEffectiveDetail, when a detail object can be neither cast nor
        /// deserialized into a quantity band.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PromotionModel));

        public PromotionModel()
        { }

        /// <summary>
        /// Takes the caller's header and detail list as given; nothing is looked up or checked
        /// here, so validity is decided later by IsExistDetail.
        /// </summary>
        public PromotionModel(PosPromotion body, List<object> details)
        {
            Body = body;
            Details = details;
        }


        /// <summary>
        /// Wraps a single detail in a one-element list. A null detail still gives Count 1, which
        /// IsExistDetail treats as present.
        /// </summary>
        public PromotionModel(PosPromotion body, object detail)
        {
            Body = body;
            Details = new List<object>
            {
                detail
            };
        }


        /// <summary>
        /// Builds the model from the cached promotion lists by id. If bodyPromotionid is 0 or
        /// negative, or no header matches, both Body and Details stay null, and every gated
        /// property reports an empty or zero value.
        /// </summary>
        public PromotionModel(int bodyPromotionid, int Goodsid)
        {
            if (bodyPromotionid > 0)
            {
                Body = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.FirstOrDefault(x => x.id == bodyPromotionid);
                if (Body != null)
                {
                    // Most types store one detail row per goods item, so the row for Goodsid is
                    // picked. WHOLE_ORDER and Quantity keep every band of the promotion, whatever
                    // the goods, because GetEffectiveDetail later chooses among bands.
                    switch ((PromotionType)Body.promotiontype)
                    {
                        case belbebex.pos.constant.PromotionType.BUY_GIFT:
                            Details = new List<object> { CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives.FirstOrDefault(x => x.dietpromotionid == Body.id && x.goodsid == Goodsid) };
                            break;
                        case belbebex.pos.constant.PromotionType.PARITY:
                            Details = new List<object> { CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts.FirstOrDefault(x => x.dietpromotionid == Body.id && x.goodsid == Goodsid) };
                            break;
                        case belbebex.pos.constant.PromotionType.CASH_BACK:
                            Details = new List<object> { CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces.FirstOrDefault(x => x.dietpromotionid == Body.id && x.goodsid == Goodsid) };
                            break;
                        case belbebex.pos.constant.PromotionType.WHOLE_ORDER:
                            Details = new List<object>();
                            Details.AddRange(CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce.FindAll(x => x.dietpromotionid == Body.id));
                            break;
                        case belbebex.pos.constant.PromotionType.SPECIFIED_PRODUCT:
                            Details = new List<object> { CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial.FirstOrDefault(x => x.dietpromotionid == Body.id && x.goodsid == Goodsid) };
                            break;
                        case belbebex.pos.constant.PromotionType.Quantity:
                            Details = new List<object>();
                            Details.AddRange(CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities.FindAll(x => x.dietpromotionid == Body.id));
                            break;
                        // An unlisted type leaves Details null. The check below then skips it, so
                        // Body is kept even though there are no details.
                        default:
                            break;
                    }
                    // Drops the header when the lookup found nothing. For example, a BUY_GIFT
                    // promotion with no row for this Goodsid gives a list holding one null, so
                    // Body becomes null and the model reads as "no promotion".
                    if (Details != null && (Details.Count == 0 || Details[0] == null)) Body = null;
                }
            }
        }


        /// <summary>
        /// 当前时间是否有效
        /// </summary>
        public bool IsExistDetail
        {
            // Valid only when the current date lies between startdate and enddate, both inclusive,
            // compared by date only. Unless the type is exempt, the current time of day must also
            // fall inside the daily window. If any date or time fails to parse, the result is
            // false. The clock is read on every call.
            get
            {
                if (Body == null || Details == null || Details.Count == 0)
                {
                    return false;
                }
                //时间是否包含当前时间
                DateTime dateTime = DateTime.Now;
                PosPromotion posPromotion = Body;
                DateTime start;
                DateTime end;
                if (DateTime.TryParse(posPromotion.startdate, out start) && DateTime.TryParse(posPromotion.enddate, out end))
                {
                    DateTime date = DateTime.Now.Date;
                    if (start <= date && end >= date)
                    {
                        TimeSpan timeOfDay = dateTime.TimeOfDay;
                        // Promotion types 9 and 16 skip the daily time window and only need the
                        // date range.
                        if (posPromotion.promotiontype == 9 || posPromotion.promotiontype == 16)
                        {
                            return true;
                        }
                        TimeSpan startTime;
                        TimeSpan endTime;
                        // The end time is extended by one minute, so the whole end minute counts.
                        // With endtime "21:00", 21:00:59 is still valid and 21:01:00 is not. The
                        // start time is inclusive.
                        if (TimeSpan.TryParse(posPromotion.starttime, out startTime) && TimeSpan.TryParse(posPromotion.endtime, out endTime) && startTime <= timeOfDay && timeOfDay < endTime.Add(new TimeSpan(0, 1, 0)))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// 活动类型ID
        /// </summary>
        public int PromotionId
        {
            // Returns 0 instead of the id whenever the promotion is not valid right now, so
            // callers can treat 0 as "no active promotion".
            get
            {
                if (Body == null || !IsExistDetail)
                {
                    return 0;
                }
                return Body.id;
            }
        }


        /// <summary>
        /// 活动类型
        /// </summary>
        public int PromotionType
        {
            // Like PromotionId, this yields 0 when Body is missing or outside its date or time
            // window.
            get
            {
                if (Body == null || !IsExistDetail)
                {
                    return 0;
                }
                return Body.promotiontype;
            }
        }


        /// <summary>
        /// 促销头
        /// </summary>
        public PosPromotion Body { get; set; }


        /// <summary>
        /// 促销单
        /// </summary>
        public List<object> Details { get; set; }


        /// <summary>
        /// 促销活动名称
        /// </summary>
        public string PromotionName
        {
            // Builds display text from the first effective detail, with threshold 0, through
            // GetEffectiveDetail. Any type that has no branch, or no usable detail, falls through
            // to an empty string.
            get
            {
                if (Body != null && IsExistDetail)
                {
                    switch ((PromotionType)Body.promotiontype)
                    {
                        case belbebex.pos.constant.PromotionType.BUY_GIFT: // 买赠
                            // Gives text of the form "buy N get <name> M". The gift name is looked
                            // up first among goods and then among packages. If neither has the id,
                            // nothing is returned from this branch and the result is empty.
                            PosDietPromotionBuyGive buyGive = GetEffectiveDetail<PosDietPromotionBuyGive>(0);
                            if (buyGive != null)
                            {
                                Item item = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(x => x.id == buyGive.givegoodsid);
                                string giveGoodsName = string.Empty;
                                if (item != null)
                                {
                                    giveGoodsName = item.goodsname;
                                }
                                else
                                {
                                    Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(x => x.id == buyGive.givegoodsid);
                                    if (package != null)
                                    {
                                        giveGoodsName = package.packagename;
                                    }
                                }
                                if (!string.IsNullOrEmpty(giveGoodsName))
                                {
                                    return "买" + buyGive.buynum.ToString() + "赠" + giveGoodsName + buyGive.givenum.ToString();
                                }
                            }
                            break;
                        case belbebex.pos.constant.PromotionType.PARITY: // 平价
                            PosDietPromotionDiscount parityDiscount = GetEffectiveDetail<PosDietPromotionDiscount>(0);
                            if (parityDiscount != null)
                            {
                                // Shows the discount percentage for the second item, using the
                                // value stored in the detail unchanged.
                                return "买第二份享" + parityDiscount.discount.ToString() + "%优惠";
                            }
                            break;
                        case belbebex.pos.constant.PromotionType.CASH_BACK: // 返现
                            PosDietPromotionSatisfyReduce satisfyReduce = GetEffectiveDetail<PosDietPromotionSatisfyReduce>(0);
                            if (satisfyReduce != null)
                            {
                                // Shows "spend satisfy, take off reduction" using the stored
                                // amounts unchanged.
                                return "满" + satisfyReduce.satisfy.ToString() + "减" + satisfyReduce.reduction.ToString();
                            }
                            break;
                        case belbebex.pos.constant.PromotionType.WHOLE_ORDER: // 满减
                            break;
                        case belbebex.pos.constant.PromotionType.SPECIFIED_PRODUCT: // 特价
                            PosDietPromotionSpecial special = GetEffectiveDetail<PosDietPromotionSpecial>(0);
                            if (special != null)
                            {
                                // For specified-product promotions the result is a bare number,
                                // not a name. promotionType 2 returns the percentage and sets
                                // isDiscount true. Any other value returns the special price and
                                // sets isDiscount false. Callers must read PromotionName before
                                // isDiscount.
                                if (special.promotionType == 2)
                                {
                                    isDiscount = true;
                                    return special.promotionpercent.ToString();
                                }
                                else
                                {
                                    isDiscount = false;
                                    return special.promotionprice.ToString();
                                }
                            }
                            break;
                        case belbebex.pos.constant.PromotionType.BUNDLE:
                            return "组合";
                        case belbebex.pos.constant.PromotionType.GROUPING:
                            return "分组";
                        case belbebex.pos.constant.PromotionType.GIFT_BACK:
                            return "满赠";
                        case belbebex.pos.constant.PromotionType.Quantity:
                            PosDietPromotionQuantity quantity = GetEffectiveDetail<PosDietPromotionQuantity>(0);
                            if (quantity != null)
                            {
                                string result = "满" + quantity.satisfy.ToString() + "件";
                                switch ((PromotionReduceType)quantity.reducetype)
                                {
                                    case PromotionReduceType.FixedAmount:
                                        result += "减" + quantity.reduction.ToString();
                                        break;
                                    case PromotionReduceType.Discount:
                                        result += "打" + (quantity.discount / 100).ToString() + "折";
                                        break;
                                }
                            }
                            break;
                    }
                }
                return string.Empty;
            }
            set { }
        }

        #region 活动范围和排除范围处理
        /// <summary>
        /// 特价返回：isDiscount=true 打折，=flase 返回金额
        /// </summary>
        private bool _isDiscount = false;
        /// <summary>
        /// Written only by PromotionName, in the specified-product branch. It keeps its last value,
        /// false at construction, until that branch runs again.
        /// </summary>
        public bool isDiscount
        {
            get { return _isDiscount; }
            set { _isDiscount = value; }
        }

        /// <summary>
        /// 活动范围
        /// </summary>
        private string IncludeScope
        {
            // For WHOLE_ORDER and Quantity promotions only, collects the selected category ids
            // (includeScope 2) or brand ids (includeScope 3) plus all their descendants. It
            // returns them as ",a,b,c," so that Contains(",id,") matches whole ids only. Every
            // other case returns an empty string.
            get
            {
                if (Body == null || !IsExistDetail)
                {
                    return string.Empty;
                }
                String tempScope;

                string result_Include;
                switch ((PromotionType)Body.promotiontype)
                {
                    case belbebex.pos.constant.PromotionType.WHOLE_ORDER:
                    case belbebex.pos.constant.PromotionType.Quantity:
                        result_Include = string.Empty;
                        if (Body.includeScope == 2)//品类下所有商品
                        {
                            tempScope = result_Include = (string.Join(",", CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCategoryV4.FindAll(cat => cat.dietPromotionId == Body.id && !cat.exclude && !cat.isDeleted).Select(cat => cat.categoryId).ToArray()));//当前单品所属品类
                            // Walks the tree breadth first, one level per pass. Each pass finds
                            // the non-deleted nodes whose parent is in the previous level and
                            // appends them. For example, category 5 with children 7 and 8, where 7
                            // has child 12, gives "5,7,8" and then "5,7,8,12". The loop stops when
                            // a level has no children.
                            while (!string.IsNullOrEmpty(tempScope))
                            {
                                // The previous level is wrapped in commas before matching
                                // parentid, so parent 1 does not match inside "10" or "21".
                                tempScope = string.Join(",", CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(cat => ("," + tempScope + ",").Contains("," + cat.parentid + ",") && !cat.isdeleted).Select(cat => cat.id).ToArray());
                                result_Include += (string.IsNullOrEmpty(tempScope) ? "" : ("," + tempScope));
                            }
                        }
                        if (Body.includeScope == 3)//品牌下所有商品
                        {
                            // Same descendant walk as above, using brand rows with exclude false
                            // and brand parentId.
                            tempScope = result_Include = (string.Join(",", CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionBrandV4.FindAll(brand => brand.dietPromotionId == Body.id && !brand.exclude && !brand.isDeleted).Select(brand => brand.brandId).ToArray()));//当前单品所属品牌
                            while (!string.IsNullOrEmpty(tempScope))
                            {
                                tempScope = string.Join(",", CurrUserLogin.CurrReadAllOpt.GoodsInfo.BrandV4.FindAll(brand => ("," + tempScope + ",").Contains("," + brand.parentId + ",") && !brand.isDeleted).Select(brand => brand.id).ToArray());
                                result_Include += (string.IsNullOrEmpty(tempScope) ? "" : ("," + tempScope));
                            }
                        }
                        // An empty result is returned without commas, so a Contains(",id,") test
                        // against it is always false.
                        return string.IsNullOrEmpty(result_Include) ? result_Include : "," + result_Include + ",";
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 活动排除范围
        /// </summary>
        private string ExcludeScope
        {
            // Mirror of IncludeScope, built from the excludeScope setting and the category or
            // brand rows flagged exclude. ExistGoods_Enhance negates its Contains test.
            get
            {
                if (Body == null || !IsExistDetail)
                {
                    return string.Empty;
                }
                String tempScope;
                string result_Exclude;
                switch ((PromotionType)Body.promotiontype)
                {
                    case belbebex.pos.constant.PromotionType.WHOLE_ORDER:
                    case belbebex.pos.constant.PromotionType.Quantity:
                        result_Exclude = string.Empty;
                        if (Body.excludeScope == 2)//品类下所有商品
                        {
                            // Only category rows marked exclude are taken here. Their descendants
                            // are then added by the same level-by-level walk used for the include
                            // list.
                            tempScope = result_Exclude = (string.Join(",", CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCategoryV4.FindAll(cat => cat.dietPromotionId == Body.id && cat.exclude && !cat.isDeleted).Select(cat => cat.categoryId).ToArray()));//当前单品所属品类
                            while (!string.IsNullOrEmpty(tempScope))
                            {
                                tempScope = string.Join(",", CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(cat => ("," + tempScope + ",").Contains("," + cat.parentid + ",") && !cat.isdeleted).Select(cat => cat.id).ToArray());
                                result_Exclude += (string.IsNullOrEmpty(tempScope) ? "" : ("," + tempScope));
                            }
                        }
                        if (Body.excludeScope == 3)//品牌下所有商品
                        {
                            // Only brand rows marked exclude are taken, then expanded through
                            // child brands the same way as categories.
                            tempScope = result_Exclude = (string.Join(",", CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionBrandV4.FindAll(brand => brand.dietPromotionId == Body.id && brand.exclude && !brand.isDeleted).Select(brand => brand.brandId).ToArray()));//当前单品所属品牌
                            while (!string.IsNullOrEmpty(tempScope))
                            {
                                tempScope = string.Join(",", CurrUserLogin.CurrReadAllOpt.GoodsInfo.BrandV4.FindAll(brand => ("," + tempScope + ",").Contains("," + brand.parentId + ",") && !brand.isDeleted).Select(brand => brand.id).ToArray());
                                result_Exclude += (string.IsNullOrEmpty(tempScope) ? "" : ("," + tempScope));
                            }
                        }
                        return string.IsNullOrEmpty(result_Exclude) ? result_Exclude : "," + result_Exclude + ",";
                }
                return string.Empty;
            }
        }
        #endregion

        #region Helper
        /// <summary>
        /// 活动明细
        /// 满赠正价各档都一起返回,显示出来.特价时只返回一个band.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="thresholdValue"></param>
        /// <returns></returns>
        public T GetEffectiveDetail<T>(decimal thresholdValue = 0) where T : class
        {
            // With no details, every type yields null. This covers both the null list from an
            // unlisted promotion type and an empty list.
            if (this.Details == null || this.Details.Count == 0)
            {
                return default(T);
            }
            Type resultType = typeof(T);
            // Quantity details may arrive either as typed objects or as serialized text. Each
            // element is cast when possible, otherwise deserialized from its ToString(). An
            // element that fails both is logged and becomes null in the list.
            if (resultType == typeof(PosDietPromotionQuantity))
            {
                List<PosDietPromotionQuantity> validBands = Details.ConvertAll(new Converter<object, PosDietPromotionQuantity>(
                    delegate(object x)
                    {
                        try
                        {
                            return (PosDietPromotionQuantity)x;
                        }
                        catch (Exception)
                        {
                            try
                            {
                                return JsonUtil.DeserializeJsonToObject<PosDietPromotionQuantity>(x.ToString());
                            }
                            catch (Exception ex2)
                            {
                                _log.Error("GetEffectiveDetail: deserialize detail to PosDietPromotionQuantity failed", ex2);
                                return null;
                            }
                        }
                    }));
                if(validBands.Count == 0){
                    return default(T);
                }
                // Times are compared as "HH:mm:ss" strings. The fixed width and zero padding make
                // string order match time order, so "09:30:00" sorts before "14:00:00".
                var nowHhmmss = DateTime.Now.ToString("HH:mm:ss");
                // 1-满赠正价各档都返回; 2-特价时每次只返回一个档位.
                PosDietPromotionQuantity effective;
                // When timeorreduce is 2, the band chosen is the one with the highest satisfy that
                // does not exceed thresholdValue and whose start and end times include the current
                // time. With bands at 2 and 5 and a threshold of 6, band 5 wins. With the default
                // threshold of 0, only bands with satisfy 0 or less qualify.
                if (Body.timeorreduce == 2)
                {
                    effective = validBands.Where(x => x.satisfy <= thresholdValue && x.starttime.CompareTo(nowHhmmss) <= 0 && x.endtime.CompareTo(nowHhmmss) >= 0).OrderByDescending(x => x.satisfy).FirstOrDefault();
                }
                else
                {
                    // In any other mode, the first band in list order whose time window includes
                    // now is returned, and thresholdValue is ignored.
                    effective = validBands.FirstOrDefault(x => x.starttime.CompareTo(nowHhmmss) <= 0 && x.endtime.CompareTo(nowHhmmss) >= 0);
                }
                return effective as T;
            }
            else if (resultType == typeof(PosDietPromotionTotalReduce))
            {
                // Whole-order details are cast directly without the deserialization fallback, so
                // every element must already be a PosDietPromotionTotalReduce.
                List<PosDietPromotionTotalReduce> validBands = Details.ConvertAll(new Converter<object, PosDietPromotionTotalReduce>(
                    delegate(object x)
                    {
                        return (PosDietPromotionTotalReduce)x;
                    }));
                PosDietPromotionTotalReduce effective;
                // 1-满赠正价各档都返回; 2-特价时每次只返回一个档位.
                if (Body.timeorreduce == 2)
                {
                    string nowHhmmss = DateTime.Now.ToString("HH:mm:ss");
                    // Same choice as for quantity bands: the highest satisfy not above
                    // thresholdValue, within the time window.
                    effective = validBands.Where(x => x.satisfy <= thresholdValue && x.starttime.CompareTo(nowHhmmss) <= 0 && x.endtime.CompareTo(nowHhmmss) >= 0).OrderByDescending(x => x.satisfy).FirstOrDefault();
                }
                else
                {
                    string nowHhmmss = DateTime.Now.ToString("HH:mm:ss");
                    // Unlike the quantity branch, this mode still applies the threshold, but it
                    // takes the first qualifying band in list order rather than the highest.
                    effective = validBands.FirstOrDefault(x => x.satisfy <= thresholdValue && x.starttime.CompareTo(nowHhmmss) <= 0 && x.endtime.CompareTo(nowHhmmss) >= 0);
                }
                return effective as T;
            }
            else if (typeof(List<T>) == Details[0].GetType())
            {
                List<T> l = (Details[0] as List<T>);
                if (l == null)
                {
                    return default(T);
                }
                return l[0];
            }
            else
            {
                // For single-row types, returns the first detail when it is a T, and null when it
                // holds another type.
                return (Details[0] as T);
            }
        }

        /// <summary>
        /// 判断商品是否可参加当前促销活动
        /// </summary>
        /// <param name="id">商品ID</param>
        /// <param name="promotionId">促销ID</param>
        /// <param name="isPackage">组合包</param>
        /// <returns></returns>
        public bool ExistGoods(int id, int promotionId, bool isPackage)
        {
            // Returns false when Body is null. goodsscope 0 admits every item. Only WHOLE_ORDER
            // and Quantity promotions look at the goods list; other types, and unknown scope
            // values, admit every item.
            if (Body != null)
            {
                if (Body.goodsscope == 0)
                {
                    return true;
                }
                switch ((PromotionType)Body.promotiontype)
                {
                    case belbebex.pos.constant.PromotionType.WHOLE_ORDER:
                    case belbebex.pos.constant.PromotionType.Quantity:
                        switch ((PromotionGoodsScope)Body.goodsscope)
                        {
                            case PromotionGoodsScope.Goods:
                                // Goods scope admits an item only when a goods row links it to
                                // promotionId. NotGoods admits it only when no such row exists.
                                // The promotionId argument is used, not Body.id.
                                return CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionGoodsrs.Exists(x => x.dietpromotionid == promotionId && x.goodsid == id);
                            case PromotionGoodsScope.NotGoods:
                                return !CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionGoodsrs.Exists(x => x.dietpromotionid == promotionId && x.goodsid == id);
                            default:
                                return true;
                        }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断商品是否可参加当前促销活动（活动范围和排除范围）
        /// </summary>
        /// <param name="id">商品ID</param>
        /// <param name="promotionId">促销ID</param>
        /// <param name="isPackage">组合包</param>
        /// <returns></returns>
        public bool ExistGoods_Enhance(int id, int promotionId, bool isPackage)
        {
            // Returns false when Body is null, and true when both includeScope and excludeScope
            // are 0. Otherwise the item must pass the include check and the exclude check. Both
            // flags start false, so an id found neither among goods nor among packages is
            // rejected.
            if (Body != null)
            {
                if (Body.includeScope == 0 && Body.excludeScope == 0)
                {
                    return true;
                }

                bool result_excludeScope = false;//活动排除范围
                bool result_includeScope = false;//活动范围

                Item currGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(g => g.id == id && !g.isdeleted).FirstOrDefault();
                bool currPackageExist = false;
                // Packages have no catid, brandId or supplierId of their own, so a placeholder
                // Item is built from an empty GoodTemp to let the scope checks run. The isPackage
                // argument then steers the category, brand and supplier branches away from the
                // placeholder's fields.
                if (currGoods == null)
                {
                    currPackageExist = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(g => g.id == id && !g.isdeleted).FirstOrDefault() != null;
                    if (currPackageExist)
                    {
                        GoodTemp temp = new GoodTemp();
                        currGoods = new Item(temp);
                    }
                }
                if (currGoods != null)
                {
                    switch ((PromotionType)Body.promotiontype)
                    {
                        case belbebex.pos.constant.PromotionType.WHOLE_ORDER:
                        case belbebex.pos.constant.PromotionType.Quantity:
                            #region 活动范围
                            switch ((PromotionIncludeScope)Body.includeScope)
                            {
                                case PromotionIncludeScope.All:
                                    result_includeScope = true;
                                    break;
                                case PromotionIncludeScope.Goods:
                                    result_includeScope = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionGoodsrs.Exists(x => x.dietpromotionid == promotionId && x.goodsid == id && x.exclude == false && x.isdeleted == false);
                                    break;
                                case PromotionIncludeScope.Category:
                                    // The include list must contain the item's category id. For a
                                    // package, the fixed category id -9900 is looked for instead.
                                    result_includeScope = IncludeScope.Contains(isPackage ? ("," + (-9900).ToString() + ",") : ("," + currGoods.catid.ToString() + ","));//组合包品类ID为-9900
                                    break;
                                case PromotionIncludeScope.Brand:
                                    // Packages are never inside a brand include scope.
                                    result_includeScope = !isPackage && IncludeScope.Contains("," + currGoods.brandId.ToString() + ",");//组合包没有品牌
                                    break;
                                case PromotionIncludeScope.Supplier:
                                    // A non-package is included only when a live, non-excluded
                                    // supplier row for this promotion matches the item's
                                    // supplierId. Packages are never included by supplier.
                                    result_includeScope = !isPackage && CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionSupplierV4.Exists(x => x.dietPromotionId == promotionId && x.exclude == false && x.supplierId == currGoods.supplierId && x.isDeleted == false);//包装没有供应商
                                    break;
                                default:
                                    result_includeScope = true;
                                    break;
                            }
                            #endregion

                            #region 排除范围
                            switch ((PromotionExcludeScope)Body.excludeScope)
                            {
                                case PromotionExcludeScope.Not:
                                    result_excludeScope = true;
                                    break;
                                case PromotionExcludeScope.NotGoods:
                                    // Rejects the item when a live goods row for this promotion
                                    // marks it as excluded.
                                    result_excludeScope = !CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionGoodsrs.Exists(x => x.dietpromotionid == promotionId && x.goodsid == id && x.exclude == true && x.isdeleted == false);
                                    break;
                                case PromotionExcludeScope.NotCategory:
                                    // Rejects the item when its category id, or -9900 for a
                                    // package, appears in the expanded exclude list.
                                    result_excludeScope = !ExcludeScope.Contains(isPackage ? ("," + (-9900).ToString() + ",") : ("," + currGoods.catid.ToString() + ","));//组合包品类ID为-9900
                                    break;
                                case PromotionExcludeScope.NotBrand:
                                    // Packages always pass the brand and supplier exclusions,
                                    // because they carry no brand or supplier.
                                    result_excludeScope = isPackage || !ExcludeScope.Contains("," + currGoods.brandId.ToString() + ",");//组合包没有品牌
                                    break;
                                case PromotionExcludeScope.NotSupplier:
                                    result_excludeScope = isPackage || !CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionSupplierV4.Exists(x => x.dietPromotionId == promotionId && x.exclude == true && x.supplierId == currGoods.supplierId && x.isDeleted == false);//包装没有供应商
                                    break;
                                default:
                                    result_excludeScope = true;
                                    break;
                            }
                            #endregion
                            break;
                        default:
                            // Promotion types other than whole-order and quantity only need
                            // includeScope. result_excludeScope is set to true here, so the final
                            // AND passes for them.
                            result_includeScope = true;
                            result_excludeScope = true;
                            break;
                    }
                }
                return result_includeScope && result_excludeScope;
            }
            return false;
        }
        #endregion


        //享受折扣里判断 满减里的打折

        internal int GetReduceType<T>()
        {
            // Reads reducetype from the first detail when it is of the requested band type. It
            // returns 0 when there is no first detail, when the detail is a different type, or
            // when T is any other type.
            if(Details != null && Details.Count>0 && Details[0] != null){
                if (typeof(T) == typeof(PosDietPromotionTotalReduce))
                {
                    var p = Details[0] as PosDietPromotionTotalReduce;
                    if (p != null)
                    {
                        // The whole-order reducetype is nullable and is read through Value, while
                        // the quantity reducetype below is read directly.
                        return p.reducetype.Value;
                    }
                }
                else if (typeof(T) == typeof(PosDietPromotionQuantity))
                {
                    var p = Details[0] as PosDietPromotionQuantity;
                    if (p != null)
                    {
                        return p.reducetype;
                    }
                }
            }
            return 0;
        }
    }
}
