/*
 * Maps point-of-sale records between three shapes: local cashier-database rows (PosSale,
 * PosSaleDetail, PosSalePayment), the in-memory trade being rung up (CurrTradeInfo,
 * RetailProdInfo), and the flat DTOs sent out or received (detailList, SalesTableS, payList,
 * PaymentTableS, OrderInfoS and the Cross* tables). Most outgoing/incoming pairs are inverses, so
 * a field packed one way is unpacked the other way, for example tableamount travelling in
 * openAttendant. The print builders turn the current trade into a PosSale plus detail rows and a
 * flat spec list linked by saledetailid, the shape that NewSaledetailList walks when it pairs
 * package headers with children. The class holds no state of its own apart from a logger, but many
 * methods read the logged-in session through CurrUserLogin (settings, goods catalogue, cashier),
 * so that session must be loaded first. Small helpers cover JSON field reads, number truncation,
 * Unix-style timestamps, key labels and a reflection-based property copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using belbebex.pos.model.cashierdb.table;
using System.Data;
using DbLinq.Data.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay;
using belbebex.wpos.App.Components.PosPayOut.Info;
using log4net;
using Newtonsoft.Json.Linq;
using System.Web;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using System.Reflection;
using static wpos_OutsideCatering.ShareInfo.PrintInfo;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.pos.@extension;
using belbebex.pos.goods.models;
using belbebex.wpos.App.Components.PosTrade.Info;
namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// 类型转换
    /// </summary>
    public static class PosConvert
    {
        /// <summary>
        /// Written to only by CheckId and ConvertToPrintSale, both of which swallow their exception
        /// after logging it here.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosConvert));
        #region 销售相关
        /// <summary>
        /// 创建销售单Detail实例
        /// </summary>
        /// <returns></returns>
        public static detailList NewSaledetailList(PosSaleDetail posSaleDetail, List<PosSaleGoodsSpec> listSpec, List<PosSaleDetail> listpossaleDetail)
        {
            // Any exception in the mapping goes to the catch at the end and is thrown again, so
            // the caller never receives a half-filled detailList.
            try
            {
                detailList detailList = new detailList();

                detailList.localId = posSaleDetail.localid;
                // A null guide id becomes -1, not 0, matching the -1 default the other sale and
                // payment mappers use.
                detailList.guideId = posSaleDetail.guideId == null ? -1 : Convert.ToInt32(posSaleDetail.guideId);
                //规格信息
                foreach (PosSaleGoodsSpec item in listSpec)
                {
                    // Only specs whose goodsspectype is negative add text to memo, each followed
                    // by a comma; the free reason is appended after the loop, so two specs and a
                    // reason give "desc1,desc2,reason".
                    if (item.goodsspectype < 0)
                    {
                        detailList.memo = detailList.memo + item.goodsspecdescription + ",";//规格描述
                    }
                }
                // Tax fields are filled only for a non-zero rate, and saleTaxAmount also needs a
                // received amount; otherwise they keep the DTO defaults. The value is
                // receivedamount / (1 + rate/100), rounded to two places away from zero: 113 at
                // 13% gives 113 / 1.13 = 100.00.
                if (posSaleDetail.saleTaxRate != 0)
                {
                    detailList.saleTaxRate = posSaleDetail.saleTaxRate;
                    if (posSaleDetail.receivedamount != null)
                        detailList.saleTaxAmount = Math.Round(Convert.ToDecimal(posSaleDetail.receivedamount) / (1 + posSaleDetail.saleTaxRate / 100), 2, MidpointRounding.AwayFromZero);
                }

                detailList.memo += posSaleDetail.freereason;
                // Convert.ToBoolean and Convert.ToInt64 on a boxed null yield false and 0, so
                // missing flags and ids come out as "not refunded" and id 0.
                detailList.isRefund = Convert.ToBoolean(posSaleDetail.isrefund);//退单标记
                detailList.packageId = Convert.ToInt64(posSaleDetail.packageid);
                detailList.goodsId = Convert.ToInt64(posSaleDetail.goodsid);
                // packageNo is the detail's local code read as a number; if that conversion throws
                // (for example, text that is not a number), the package id stands in for it.
                try
                {
                    detailList.packageNo = Convert.ToInt64(posSaleDetail.DetailLocalCode);
                }
                catch
                {
                    detailList.packageNo = detailList.packageId;
                }
                // Only the list price is rounded here (12.345 becomes 12.35); salePriceActual is
                // passed through unchanged.
                detailList.salePrice = Math.Round(posSaleDetail.primeSaleprice, 2, MidpointRounding.AwayFromZero);
                detailList.salePriceActual = posSaleDetail.salepriceactual;


                //后台算法 如果是做法包子商品，则下单数量计算为 做法数量*购买数量
                detailList.quantity = Convert.ToDecimal(posSaleDetail.quantity);//数量
                // A child row inside a package (goods id and package id both set, plus a local
                // code) has its quantity scaled by the package header row, found as the package
                // row whose packageid equals this row's parentpackagid under the same
                // DetailLocalCode. A child quantity of 2 under a header quantity of 3 gives 6.
                if (posSaleDetail.goodsid > 0 && posSaleDetail.packageid > 0 && posSaleDetail.DetailLocalCode != null)
                {
                    detailList.quantity = detailList.quantity * listpossaleDetail.FindAll(p => { if (p.ispackage == true && p.packageid == posSaleDetail.parentpackagid && p.DetailLocalCode == posSaleDetail.DetailLocalCode) return true; return false; }).FirstOrDefault().quantity;
                }
                bool IsAllowChangePrice = false;
                // A top-level package header has a package id, no goods id, no parent and a local
                // code. Its specAmount is its own flavour price plus the flavour prices of every
                // package row whose parentpackagid points to it under the same local code, with
                // null prices counting as 0. Any other row uses only its own flavour price.
                if (posSaleDetail.ispackage == true && posSaleDetail.parentpackagid == null && posSaleDetail.packageid > 0 && posSaleDetail.DetailLocalCode != null && posSaleDetail.goodsid == 0)
                {
                    List<PosSaleDetail> listDetial = listpossaleDetail.FindAll(p => { if (p.ispackage == true && p.parentpackagid == posSaleDetail.packageid && p.DetailLocalCode == posSaleDetail.DetailLocalCode) return true; return false; }).ToList();
                    if (listDetial != null && listDetial.Count > 0)
                    {
                        //获取做法价格
                        detailList.specAmount = Convert.ToDecimal(posSaleDetail.flavorprice) + listDetial.Sum(p => Convert.ToDecimal(p.flavorprice));
                    }
                    Package pack = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.id == posSaleDetail.packageid).FirstOrDefault();
                    if (pack != null)
                        IsAllowChangePrice = pack.isAllowChangePrice.Obj2Bool();
                }
                else
                {
                    //获取做法价格
                    detailList.specAmount = Convert.ToDecimal(posSaleDetail.flavorprice);
                    Item item = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(v => v.id == posSaleDetail.goodsid);
                    if (item != null)
                        IsAllowChangePrice = item.isAllowChangePrice.Obj2Bool();
                }
                var isWeightCode13 = posSaleDetail.isTiWeight && !string.IsNullOrEmpty(posSaleDetail.barcode) && posSaleDetail.barcode.Length == 13 &&
                        !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode;
                var isAmountCode = posSaleDetail.isTiWeight && !string.IsNullOrEmpty(posSaleDetail.barcode) && (posSaleDetail.barcode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode ||
                    posSaleDetail.barcode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == POSENUM.SCALETOTALTYPE.NET ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == POSENUM.SCALETOTALTYPE.TOTAL &&
                    IsAllowChangePrice)
                );


                // totalAmount is rounded to two places, while received and discount amounts are
                // copied unrounded; null values become 0.
                detailList.totalAmount = Math.Round(posSaleDetail.totalamount, 2, MidpointRounding.AwayFromZero);
                detailList.receivedAmount = Convert.ToDecimal(posSaleDetail.receivedamount);
                detailList.discountAmount = Convert.ToDecimal(posSaleDetail.discountamount);
                detailList.boxPrice = posSaleDetail.boxPrice;
                detailList.batchId = posSaleDetail.batchId;
                // The barcode is trimmed when present and a null barcode stays null, because of
                // the null-conditional call.
                detailList.batchGoodsCode = posSaleDetail.barcode?.Trim();
                // isFreeOfCharge is assigned only when the flag is true, so non-gift rows keep the
                // DTO's default value.
                if (Convert.ToBoolean(posSaleDetail.isfreeofcharge))
                {
                    detailList.isFreeOfCharge = Convert.ToBoolean(posSaleDetail.isfreeofcharge);//是否赠送
                }
                return detailList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 创建销售单优惠明细
        /// </summary>
        /// <returns></returns>
        public static List<PromotionList> NewSaleListPromotion(string localId, int guideId, PosTrade.Info.RetailProdInfo p, PosSaleDetail mPosSaleDetail = null)
        {
            // Builds the discount rows for one retail line. Each row gets a new GUID as its
            // localId, points back to the detail through detailLocalId, and uses GoodsId as
            // packageId only for packages (0 otherwise). Apart from the first if/else-if pair,
            // every block is an independent if, so one line can yield several rows, for example a
            // member discount, a whole-order discount and a wipe-off row together. A line with no
            // discounts returns an empty list.
            List<PromotionList> PromotonLists = new List<PromotionList>();
            //优惠信息处理并添加到优惠集合
            //赠送活动
            if (p.IsFree && p.PromotionInfo != null && p.PromotionInfo.PromotionType == (int)POSENUM.SALEPROMOTIONTYPE.GIVE_OR_FREE)
            {
                PromotionList giveitem = new PromotionList();
                giveitem.guideId = guideId;
                giveitem.localId = Guid.NewGuid().ToString();//活动ID
                giveitem.isRefund = p.IsRefund;
                giveitem.detailLocalId = localId;//销售详情ID字段
                if (p.IsPackage)
                    giveitem.packageId = (long)p.GoodsId;
                else
                    giveitem.packageId = 0;
                giveitem.goodsId = (long)p.GoodsId;//商品或套餐Id
                giveitem.quantity = p.Quantity;//赠送数量
                giveitem.promotionId = p.PromotionInfo.PromotionId;//活动ID
                giveitem.type = (int)POSENUM.PROMOTIONTYPE.GOODSPROMOTION;//活动类型 商品
                giveitem.discountAmount = p.DscTotal;//优惠
                giveitem.memo = p.Description == null ? "" : p.Description;//优惠描述
                PromotonLists.Add(giveitem);
            }
            else if (p.PromotionInfo != null && p.PromotionInfo.PromotionId != 0 && p.MljTotal > 0)//处理多类型优惠的
            {
                PromotionList Item = new PromotionList();
                Item.guideId = guideId;
                Item.localId = Guid.NewGuid().ToString();//活动ID
                Item.detailLocalId = localId;//销售详情ID字段
                Item.isRefund = p.IsRefund;
                if (p.IsPackage)
                    Item.packageId = (long)p.GoodsId;
                else
                    Item.packageId = 0;
                Item.goodsId = (long)p.GoodsId;//商品或套餐Id
                // For a second-item promotion with a positive limit, the row's quantity is the
                // limit rather than the line quantity: buying 5 with a limit of 2 records 2.
                if (p.PromotionInfo.PromotionType == (int)POSENUM.PROMOTIONTYPE.SECONDPROMOTION && p.limitQuantity > 0)
                    Item.quantity = p.limitQuantity;//数量
                else
                    Item.quantity = p.Quantity;//数量
                Item.promotionId = p.PromotionInfo.PromotionId;//活动ID
                Item.type = (int)POSENUM.PROMOTIONTYPE.GOODSPROMOTION;//活动类型 商品
                Item.discountAmount = p.MljTotal;//优惠
                Item.memo = p.Description == null ? "" : p.Description;//优惠描述
                PromotonLists.Add(Item);
            }
            // A member-price row needs four things: a non-zero VipDscPrice, a changedPriceType of
            // 0 or 2, a detail passed in, and a positive vipid on that detail. Its type is the
            // literal 2 and it carries no promotionId.
            if (p.VipDscPrice != 0)//会员价格单品优惠记录
            {
                if (p.changedPriceType == 0 || p.changedPriceType == 2)
                {

                    if (mPosSaleDetail != null)
                    {
                        if (mPosSaleDetail.vipid > 0)
                        {
                            PromotionList Item = new PromotionList();
                            Item.guideId = guideId;
                            Item.localId = Guid.NewGuid().ToString();//活动ID
                            Item.detailLocalId = localId;//销售详情ID字段
                            Item.isRefund = p.IsRefund;
                            if (p.IsPackage)
                                Item.packageId = (long)p.GoodsId;
                            else
                                Item.packageId = 0;
                            Item.goodsId = (long)p.GoodsId;//商品或套餐Id
                            Item.quantity = p.Quantity;//数量
                            Item.type = 2;//活动类型 会员
                            Item.discountAmount = p.VipDscPrice;//优惠
                            Item.memo = "会员优惠";//优惠描述
                            PromotonLists.Add(Item);
                        }
                    }
                }
            }
            // A whole-order promotion row is added whenever ZhengDanPromotionId is set,
            // independent of the rows above, with DscZhengDan as the amount.
            if (p.ZhengDanPromotionId != 0)//整单优惠
            {
                PromotionList Item = new PromotionList();
                Item.guideId = guideId;
                Item.localId = Guid.NewGuid().ToString();//活动ID
                Item.detailLocalId = localId;//销售详情ID字段
                Item.isRefund = p.IsRefund;
                if (p.IsPackage)
                    Item.packageId = (long)p.GoodsId;
                else
                    Item.packageId = 0;
                Item.goodsId = (long)p.GoodsId;//商品或套餐Id
                Item.quantity = p.Quantity;//数量
                Item.promotionId = p.ZhengDanPromotionId;//活动ID
                Item.type = (int)POSENUM.PROMOTIONTYPE.GOODSPROMOTION;//活动类型 商品
                Item.discountAmount = p.DscZhengDan;//优惠
                Item.memo = p.Description == null ? "" : p.Description;//优惠描述
                PromotonLists.Add(Item);
            }
            // A quantity-promotion row uses QuantityPromotionId and DscQuantity in the same way.
            if (p.QuantityPromotionId != 0)//数量优惠
            {
                PromotionList Item = new PromotionList();
                Item.guideId = guideId;
                Item.localId = Guid.NewGuid().ToString();//活动ID
                Item.detailLocalId = localId;//销售详情ID字段
                Item.isRefund = p.IsRefund;
                if (p.IsPackage)
                    Item.packageId = (long)p.GoodsId;
                else
                    Item.packageId = 0;
                Item.goodsId = (long)p.GoodsId;//商品或套餐Id
                Item.quantity = p.Quantity;//数量
                Item.promotionId = p.QuantityPromotionId;//活动ID
                Item.type = (int)POSENUM.PROMOTIONTYPE.GOODSPROMOTION;//活动类型 商品
                Item.discountAmount = p.DscQuantity;//优惠
                Item.memo = p.Description == null ? "" : p.Description;//优惠描述
                PromotonLists.Add(Item);
            }

            // A coupon row needs both a non-zero CoupnDsc and a non-empty JHTGCode. It reads
            // PromotionInfo.PromotionId with no null check, so PromotionInfo must be set whenever
            // both conditions hold.
            if (p.CoupnDsc != 0 && !string.IsNullOrEmpty(p.JHTGCode))
            {
                PromotionList Item = new PromotionList();
                Item.guideId = guideId;
                Item.localId = Guid.NewGuid().ToString();//活动ID
                Item.detailLocalId = localId;//销售详情ID字段
                Item.isRefund = p.IsRefund;
                if (p.IsPackage)
                    Item.packageId = (long)p.GoodsId;
                else
                    Item.packageId = 0;
                Item.goodsId = (long)p.GoodsId;//商品或套餐Id
                Item.quantity = p.Quantity;//数量
                Item.promotionId = p.PromotionInfo.PromotionId;//活动ID
                Item.type = (int)POSENUM.PROMOTIONTYPE.COUPONS;//活动类型 商品
                Item.discountAmount = p.CoupnDsc;//优惠
                Item.memo = p.Description == null ? "" : p.Description;//优惠描述
                PromotonLists.Add(Item);
            }
            // Manual whole-order amount and percentage discounts are merged into one row (3 + 1.5
            // gives 4.5). Gift lines under a give-or-free promotion are skipped, since their
            // first-block row already carries DscTotal.
            if (p.zhengdanyouhui != 0 || p.zhengdanzhekou != 0)
            {
                if (!(p.IsFree && p.PromotionInfo != null && p.PromotionInfo.PromotionType == (int)POSENUM.SALEPROMOTIONTYPE.GIVE_OR_FREE))
                {
                    PromotionList Item = new PromotionList();
                    Item.guideId = guideId;
                    Item.localId = Guid.NewGuid().ToString();//活动ID
                    Item.detailLocalId = localId;//销售详情ID字段
                    Item.isRefund = p.IsRefund;
                    if (p.IsPackage)
                        Item.packageId = (long)p.GoodsId;
                    else
                        Item.packageId = 0;
                    Item.goodsId = (long)p.GoodsId;//商品或套餐Id
                    Item.quantity = p.Quantity;//数量
                    Item.type = (int)POSENUM.PROMOTIONTYPE.ENTIRE;//活动类型 商品
                    Item.discountAmount = p.zhengdanyouhui + p.zhengdanzhekou;//优惠
                    Item.memo = "手动整单优惠";//优惠描述
                    PromotonLists.Add(Item);
                }
            }
            // Manual single-item price changes (changedPriceType above 0, not a gift) add a row.
            // For type 2 the amount is DscTotal minus the manual whole-order parts: 10 − (3 + 1.5)
            // = 5.5. Other types use VipDscPrice.
            if (p.DscTotal != 0 || p.VipDscPrice != 0)
            {
                if (p.changedPriceType > 0 && !p.IsFree)
                {
                    PromotionList Item = new PromotionList();
                    Item.guideId = guideId;
                    Item.localId = Guid.NewGuid().ToString();//活动ID
                    Item.detailLocalId = localId;//销售详情ID字段
                    Item.isRefund = p.IsRefund;
                    if (p.IsPackage)
                        Item.packageId = (long)p.GoodsId;
                    else
                        Item.packageId = 0;
                    Item.goodsId = (long)p.GoodsId;//商品或套餐Id
                    Item.quantity = p.Quantity;//数量
                    Item.type = (int)POSENUM.PROMOTIONTYPE.ENTIRE;//活动类型 商品
                    if (p.changedPriceType == 2)
                        Item.discountAmount = p.DscTotal - (p.zhengdanyouhui + p.zhengdanzhekou);//优惠
                    else
                        Item.discountAmount = p.VipDscPrice;//优惠
                    Item.memo = "手动单品优惠";//优惠描述
                    PromotonLists.Add(Item);
                }
            }
            // A gift line whose promotion type is 0 records its whole DscTotal as a manual-gift
            // row of the whole-order type.
            if (p.DscTotal != 0 && p.IsFree && p.PromotionInfo != null && p.PromotionInfo.PromotionType == 0)
            {
                PromotionList Item = new PromotionList();
                Item.guideId = guideId;
                Item.localId = Guid.NewGuid().ToString();//活动ID
                Item.detailLocalId = localId;//销售详情ID字段
                Item.isRefund = p.IsRefund;
                if (p.IsPackage)
                    Item.packageId = (long)p.GoodsId;
                else
                    Item.packageId = 0;
                Item.goodsId = (long)p.GoodsId;//商品或套餐Id
                Item.quantity = p.Quantity;//数量
                Item.type = (int)POSENUM.PROMOTIONTYPE.ENTIRE;//活动类型 商品
                Item.discountAmount = p.DscTotal;//优惠
                Item.memo = "手工赠送优惠";//优惠描述
                PromotonLists.Add(Item);

            }
            // Because && binds tighter than ||, a row is added when a detail with a non-zero
            // RoundingOff is passed, or whenever the barcode wipe-out is non-zero, even with no
            // detail. The amount adds both, with a missing detail counting as 0: 0.3 + 0.2 gives
            // 0.5.
            if (mPosSaleDetail != null && mPosSaleDetail.RoundingOff != 0 || p.BarcodeSingleWipeOutAmount != 0)//抹零
            {
                PromotionList Item = new PromotionList();
                Item.guideId = guideId;
                Item.localId = Guid.NewGuid().ToString();//活动ID
                Item.detailLocalId = localId;//销售详情ID字段
                Item.isRefund = p.IsRefund;
                if (p.IsPackage)
                    Item.packageId = (long)p.GoodsId;
                else
                    Item.packageId = 0;
                Item.goodsId = (long)p.GoodsId;//商品或套餐Id
                Item.quantity = p.Quantity;//数量
                Item.type = (int)POSENUM.PROMOTIONTYPE.WIPEZERO;
                Item.discountAmount = (mPosSaleDetail?.RoundingOff ?? 0) + p.BarcodeSingleWipeOutAmount;
                Item.memo = "抹零";
                PromotonLists.Add(Item);
            }
            return PromotonLists;
        }
        /// <summary>
        /// Rebuilds a local detail from a cross-POS row. saleprice and primeSaleprice both take
        /// salePrice, totalamount is recomputed as salePrice × quantity (8.5 × 2 = 17), and cashier
        /// is the currently logged-in cashier rather than any value on the row.
        /// </summary>
        public static PosSaleDetail NewPosSaleDetail(CrossPosSaleDetailTable posSaleDetail)
        {
            PosSaleDetail saleDetail = new PosSaleDetail() { batchId = posSaleDetail.batchId };
            //1.基本需要赋值的字段
            saleDetail.remark = posSaleDetail.remark ?? "";//备注
            saleDetail.salepriceactual = posSaleDetail.salePriceActual;//实际售价=调价之后的菜品价格 应收的时候会用到这个价格
            saleDetail.primeSaleprice = posSaleDetail.salePrice;//原始价格
            saleDetail.saleprice = posSaleDetail.salePrice;//销售价格

            saleDetail.ispackage = posSaleDetail.isPackage;//是否是套餐
            saleDetail.isserved = posSaleDetail.isServed;//是否上菜
            saleDetail.isfreeofcharge = posSaleDetail.isFreeOfCharge;//是否是赠菜
            saleDetail.packageid = Convert.ToInt32(posSaleDetail.packageId);//没有就为0
            saleDetail.goodsid = posSaleDetail.goodsId;//商品id 非套餐
            saleDetail.isrefund = posSaleDetail.isRefund;//是否是退菜
            saleDetail.isproduced = posSaleDetail.isProduced;//是否是后厨自制菜品
            saleDetail.changedprice = posSaleDetail.changedPrice;//菜品是否调价
            saleDetail.promotionid = posSaleDetail.promotionId ?? 0;//0是没有使用优惠
            saleDetail.isprinted = posSaleDetail.isPrinted;//是否已打印
            saleDetail.totalamount = posSaleDetail.salePrice * posSaleDetail.quantity;//详情总金额（价格*数量）
            // createAt is a numeric string read as milliseconds; long.Parse throws on null, empty
            // or non-numeric text, which aborts the whole conversion.
            saleDetail.createat = TimeStampToDatetime(long.Parse(posSaleDetail.createAt), true);
            saleDetail.quantity = posSaleDetail.quantity;
            saleDetail.receivedamount = posSaleDetail.receivedAmount;
            saleDetail.localid = posSaleDetail.localSign;

            saleDetail.PayType = posSaleDetail.PayType;
            saleDetail.TransTerminal = posSaleDetail.TransTerminal;
            saleDetail.guideId = posSaleDetail.guideId;
            saleDetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;
            saleDetail.vipid = posSaleDetail.vip_id;
            saleDetail.freereason = posSaleDetail.memo;
            saleDetail.datailname = posSaleDetail.datailname;
            saleDetail.Printpriceactual = posSaleDetail.salePriceActual;
            saleDetail.lastupdateat = DateTime.Now;//最后更新时间
            saleDetail.discountamount = posSaleDetail.discountAmount;//折扣价格
            // The member price is reset to 0 and the rate to 100 so that the discount maths in
            // SaleDeletTableS adds nothing for them. The row's discount amount is carried in
            // cashierdiscount instead.
            saleDetail.VipDscPrice = 0;//0
            saleDetail.DscRate = 100;//百分之一百
            saleDetail.cashierdiscount = posSaleDetail.discountAmount;
            saleDetail.parentpackagid = posSaleDetail.parentPackagId;//套餐里套菜的时候用来标识是哪个套餐
            return saleDetail;

        }
        /// <summary>
        /// 创建销售单DTO对象
        /// </summary>
        /// <returns></returns>
        public static PosDeletDetial SaleDeletTableS(SaleDetailAbnormal posSaleDetail, decimal saleTaxRate)
        {
            // Builds the DTO for a deleted or abnormal line. Boolean flags become 1/0 integers,
            // batch fields are blanked, and the tax rate comes from the caller rather than from
            // the row.
            PosDeletDetial saleDetail = new PosDeletDetial();

            //1.基本需要赋值的字段
            saleDetail.memo = posSaleDetail.remark ?? "";//备注
            saleDetail.salePriceActual = posSaleDetail.salepriceactual;//实际售价
            saleDetail.salePrice = posSaleDetail.saleprice;//销售单价
            saleDetail.isFreeOfCharge = Convert.ToBoolean(posSaleDetail.isfreeofcharge) ? 1 : 0;//是否是赠送
            saleDetail.packageId = Convert.ToString(posSaleDetail.packageid) ?? "";//没有就为0
            saleDetail.goodsId = Convert.ToInt32(posSaleDetail.goodsid);//商品id
            saleDetail.isRefund = Convert.ToBoolean(posSaleDetail.isrefund) ? 1 : 0;//是否是退货
            saleDetail.isPrinted = Convert.ToBoolean(posSaleDetail.isprinted) ? 1 : 0;//是否已打印
            // totalAmount comes from PosCalculate.Barcode13WeightCodeDeal with both barcode flags
            // off and a zero total, using primeSaleprice and the raw quantity.
            saleDetail.totalAmount = PosCalculate.Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, posSaleDetail.quantity, false, false, 0);
            // Quantity keeps three decimals, rounded away from zero: 1.2345 becomes 1.235.
            saleDetail.quantity = Math.Round(Convert.ToDecimal(posSaleDetail.quantity), 3, MidpointRounding.AwayFromZero);
            saleDetail.receivedAmount = Convert.ToDecimal(posSaleDetail.receivedamount);
            saleDetail.localId = posSaleDetail.localid;
            saleDetail.guideId = posSaleDetail.guideId == null ? 0 : Convert.ToInt32(posSaleDetail.guideId);
            saleDetail.deleteType = posSaleDetail.deleteType;
            saleDetail.weightType = posSaleDetail.weightType;
            saleDetail.packageNo = posSaleDetail.DetailLocalCode;
            saleDetail.batchId = string.Empty;
            saleDetail.batchGoodsCode = string.Empty;
            saleDetail.boxPrice = posSaleDetail.boxPrice;
            // Uses the same divisor formula as NewSaledetailList, so 113 at 13% gives 100.00. A
            // zero rate writes explicit zeros instead of leaving the fields unset.
            if (saleTaxRate != 0)
            {
                saleDetail.saleTaxRate = saleTaxRate;
                saleDetail.saleTaxAmount = Math.Round(Convert.ToDecimal(posSaleDetail.receivedamount) / (1 + saleTaxRate / 100), 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                saleDetail.saleTaxRate = 0;
                saleDetail.saleTaxAmount = 0;
            }
            // A gift line with no flavour price reports no discount, and its received amount is
            // receivedamount plus flavorprice.
            if (1 == saleDetail.isFreeOfCharge && (posSaleDetail.flavorprice == 0 || posSaleDetail.flavorprice == null))
            {
                saleDetail.discountAmount = 0;
                saleDetail.receivedAmount = Convert.ToDecimal(posSaleDetail.receivedamount + posSaleDetail.flavorprice);
            }
            else
            {
                // Otherwise the discount is the sum of three parts: |member price × quantity|, the
                // cashier discount, and quantity × saleprice × (100 − DscRate)/100. For example,
                // member 1 × 2 = 2, cashier 0.5, and 2 × 10 × (100 − 90)/100 = 2, which gives 4.5.
                saleDetail.discountAmount = (posSaleDetail.VipDscPrice != null ? Math.Abs(Convert.ToDecimal(posSaleDetail.VipDscPrice * posSaleDetail.quantity)) : 0) + Convert.ToDecimal(posSaleDetail.cashierdiscount);
                saleDetail.discountAmount += Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100);
            }
            return saleDetail;
        }
        #endregion 销售相关
        #region 模型转换
        /// <summary>
        /// 保存秤的数据
        /// </summary>
        /// <param name="mPosScaledata"></param>
        /// <returns></returns>
        public static PosScaleDate SaveScaledata(PosScaledata mPosScaledata)
        {
            // Both timestamps become "yyyy-MM-dd HH:mm:ss" text. A missing goods id is sent as 1,
            // not 0.
            PosScaleDate posPosScaleData = new PosScaleDate();
            posPosScaleData.datetime = Convert.ToDateTime(mPosScaledata.datetime).ToString("yyyy-MM-dd HH:mm:ss");
            posPosScaleData.goodsid = mPosScaledata.goodsid == null ? 1 : Convert.ToInt32(mPosScaledata.goodsid);
            posPosScaleData.lastupdateat = Convert.ToDateTime(mPosScaledata.lastupdateat).ToString("yyyy-MM-dd HH:mm:ss"); ;
            posPosScaleData.saleid = mPosScaledata.saleid;
            posPosScaleData.scaledata = mPosScaledata.Scaledata;
            posPosScaleData.updatedBy = mPosScaledata.updatedBy;
            posPosScaleData.weightType = mPosScaledata.weightType;
            return posPosScaleData;
        }
        /// <summary>
        /// 创建销售单TableS实例
        /// </summary>
        /// <returns></returns>
        public static SalesTableS NewSalesTableS(PosSale posSale)
        {

            // Flattens a stored sale into the upload row. Flags become 1/0 integers and attendant
            // ids become strings. The total is rebuilt from the stored amounts, as shown below.
            SalesTableS saleTableS = new SalesTableS();

            saleTableS.serviceAttendant = Convert.ToString(posSale.serviceattendant);//点菜员
            saleTableS.serviceFee = posSale.servicefee;//是
            saleTableS.truncAmount = posSale.truncamount;//是
            saleTableS.orderAttendant = Convert.ToString(posSale.orderattendant);//是
            saleTableS.isRefund = Convert.ToBoolean(posSale.isrefund) == true ? 1 : 0;//是
            saleTableS.posCode = posSale.poscode;//是
            saleTableS.giveAmount = posSale.giveamount;//赠送金额
            saleTableS.truncAmount = posSale.truncamount;//抹零金额
            saleTableS.discountAmount = posSale.discountamount;//整单优惠
            saleTableS.saleType = posSale.salemode;
            saleTableS.saleMode = posSale.salemode;
            saleTableS.saleCode = posSale.salecode;
            saleTableS.promotionId = 0;//0优惠活动
            saleTableS.tableId = posSale.tableid;//是
            // For a refund, the wipe-off and the discount are negated and the total is totalamount
            // − discount + |give| − trunc. For a sale, the total is totalamount + discount +
            // |give| + trunc: 90 + 5 + |−3| + 0.5 = 98.5.
            if (posSale.isrefund)
            {
                saleTableS.truncAmount = posSale.truncamount * -1;//是
                saleTableS.totalAmount = posSale.totalamount - posSale.discountamount + Math.Abs(posSale.giveamount) - posSale.truncamount;
                saleTableS.discountAmount = -1 * posSale.discountamount;
            }
            else
            {
                saleTableS.totalAmount = posSale.totalamount + posSale.discountamount + Math.Abs(posSale.giveamount) + posSale.truncamount;//总价
            }
            saleTableS.changeAmount = posSale.changeamount;//找零
            // openAttendant carries the table amount as text; NewPosSale reads openAttendant back
            // into both openattendant and tableamount.
            saleTableS.openAttendant = posSale.tableamount.ToString();//开台人员
            saleTableS.orderAmount = 0;//总消费
            saleTableS.payAt = Convert.ToDateTime(posSale.payat).ToString("yyyy-MM-dd HH:mm:ss");//付款时间
            // receivedAmount takes the stored totalamount, and orderAmount is always 0.
            saleTableS.receivedAmount = posSale.totalamount;//消费金额
            saleTableS.cashier = posSale.cashier;//结算员
            saleTableS.isFreeOfCharge = Convert.ToInt32(posSale.isfreeofcharge);//0
            saleTableS.vipId = Convert.ToInt64(posSale.vipid);//0
            saleTableS.localId = posSale.id;//0
            #region 增加了支付方式字段
            // A missing pay type or terminal defaults to 1 and a missing guide to -1, the same
            // defaults the payment mappers use.
            saleTableS.PayType = posSale.PayType == null ? 1 : Convert.ToInt32(posSale.PayType);
            saleTableS.TransTerminal = posSale.TransTerminal == null ? 1 : Convert.ToInt32(posSale.TransTerminal);
            #endregion
            saleTableS.guideId = posSale.guideId == null ? -1 : Convert.ToInt32(posSale.guideId);
            // UTC ticks minus a fixed tick offset, divided by 10,000,000 ticks per second, gives
            // whole seconds as a string; integer division drops any fraction of a second.
            saleTableS.checkoutat = ((posSale.checkoutat.ToUniversalTime().Ticks - 621355968000000000) / 10000000).ToString();
            // The original refund number travels in saleOrderCode.
            saleTableS.saleOrderCode = posSale.OriginalRefundNumber;

            return saleTableS;
        }
        /// <summary>
        /// 创建POSSales实例
        /// </summary>
        /// <returns></returns>
        public static PosSale NewPosSale(CrossPosSaleTable sales)
        {
            // Both totalamount and receivedamount take the incoming receivedAmount, and a missing
            // table id becomes 0.
            PosSale sale = new PosSale()
            {
                salecode = sales.saleCode,
                SaleType = sales.saleType.ToString(),
                salemode = sales.saleMode,
                tableid = sales.tableId ?? 0,
                poscode = sales.posCode,
                giveamount = sales.giveAmount,
                discountamount = sales.discountAmount,
                truncamount = sales.truncAmount,
                totalamount = sales.receivedAmount,
                isfreeofcharge = sales.isFreeOfCharge,
                servicefee = sales.serviceFee,
                receivedamount = sales.receivedAmount
            };
            // Each attendant id arrives as text and is parsed with TryParse; anything non-numeric,
            // including null, becomes 0. The out variable and the field receive the same value in
            // one statement.
            int orderattendant = sale.orderattendant = int.TryParse(sales.orderAttendant, out orderattendant) ? orderattendant : 0;

            int serviceattendant = sale.serviceattendant = int.TryParse(sales.serviceAttendant, out serviceattendant) ? serviceattendant : 0;

            int openattendant = sale.openattendant = int.TryParse(sales.openAttendant, out openattendant) ? openattendant : 0;

            // tableamount is restored from openAttendant, the inverse of what NewSalesTableS
            // writes.
            sale.tableamount = openattendant;
            // The cashier is always the logged-in cashier, not a value from the incoming row.
            sale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
            sale.promotionid = (int)(sales.promotionId ?? 0);
            sale.isrefund = sales.isRefund;
            sale.orderstatus = Convert.ToInt32(sales.orderStatus);
            sale.deliverystatus = sales.deliveryStatus;
            sale.changeamount = sales.changeAmount.GetValueOrDefault();
            sale.vipid = sales.vipId;

            sale.PayType = sales.PayType;
            sale.TransTerminal = sales.TransTerminal;
            sale.guideId = sales.guideId;
            // checkoutat is parsed as a millisecond timestamp; long.Parse throws on empty or
            // non-numeric text.
            sale.checkoutat = TimeStampToDatetime(long.Parse(sales.checkoutat), true);
            // The local id is localSign with every occurrence of "posId-" removed, so "12-abc"
            // with posId 12 becomes "abc". A null localSign throws here.
            sale.id = sales.localSign.Replace(sales.posId.ToString().Trim() + "-", string.Empty);
            return sale;
        }
        /// <summary>
        /// 创建销售单和支付方式TableS实例
        /// </summary>
        /// <returns></returns>
        public static SalesAndPaymentTableS NewSalesAndPaymentTableS(PosSalePayment posSalePayment, DateTime DateTimeNow)
        {
            // Builds the upload row for one payment. createAt is the caller's DateTimeNow rather
            // than a time stored on the payment, so every payment mapped with one value shares its
            // timestamp.
            SalesAndPaymentTableS SalesAndPaymentTableS = new SalesAndPaymentTableS();
            SalesAndPaymentTableS.amount = posSalePayment.amount;//金额
            // Codes containing "DYQ" send an empty memo; other codes send the memo, or "" when it
            // is null. These tests match substrings, not whole codes.
            SalesAndPaymentTableS.memo = posSalePayment.paymentcode.Contains("DYQ") ? "" : posSalePayment.memo ?? "";
            SalesAndPaymentTableS.isDeleted = Convert.ToBoolean(posSalePayment.isdelete) ? 1 : 0;//删除 0否 1是
            SalesAndPaymentTableS.paymentCode = posSalePayment.paymentcode;//付款code
            SalesAndPaymentTableS.saleCode = posSalePayment.salecode;// 销售code
            SalesAndPaymentTableS.createAt = DateTimeNow.ToString("yyyy-MM-dd HH:mm:ss"); //当前时间
            SalesAndPaymentTableS.paymentId = posSalePayment.pospaymentid;//付款id
            SalesAndPaymentTableS.localId = posSalePayment.localid;//本地id
            SalesAndPaymentTableS.is_score = Convert.ToInt32(posSalePayment.isscore);
            SalesAndPaymentTableS.payTotal = posSalePayment.amount;//付款总额
            // Both reference fields are chosen by substring tests on the payment code. For the
            // listed codes, otherCode takes OtherCode and otherCode1 takes outtradeno; for any
            // other code, otherCode takes outtradeno and otherCode1 takes the memo. "JHTG" is in
            // the first list but not the second. NewPosSalePayment performs the reverse mapping.
            SalesAndPaymentTableS.otherCode = posSalePayment.paymentcode.Contains("MTTG") || posSalePayment.paymentcode.Contains("DYQ") || posSalePayment.paymentcode.Contains("MZK") || posSalePayment.paymentcode.Contains("MYQ") || posSalePayment.paymentcode.Contains("YHQ") || posSalePayment.paymentcode.Contains("JHTG") ? posSalePayment.OtherCode : posSalePayment.outtradeno;
            SalesAndPaymentTableS.otherCode1 = posSalePayment.paymentcode.Contains("MTTG") || posSalePayment.paymentcode.Contains("DYQ") || posSalePayment.paymentcode.Contains("MZK") || posSalePayment.paymentcode.Contains("MYQ") || posSalePayment.paymentcode.Contains("YHQ") ? posSalePayment.outtradeno : posSalePayment.memo;
            var temp = posSalePayment.isbalance;
            // A null balance flag is sent as false.
            SalesAndPaymentTableS.isLongAmount = temp == null ? false : temp.Value;//是否挂账 1是 0否
            SalesAndPaymentTableS.PayType = posSalePayment.PayType == null ? 1 : Convert.ToInt32(posSalePayment.PayType);
            SalesAndPaymentTableS.TransTerminal = posSalePayment.TransTerminal == null ? 1 : Convert.ToInt32(posSalePayment.TransTerminal);
            SalesAndPaymentTableS.guideId = posSalePayment.guideId == null ? -1 : Convert.ToInt32(posSalePayment.guideId);
            SalesAndPaymentTableS.isManualMark = posSalePayment.isManualMark;
            SalesAndPaymentTableS.saleType = posSalePayment.saleType;
            SalesAndPaymentTableS.payVipId = posSalePayment.payVipId;
            SalesAndPaymentTableS.isRefund = Convert.ToBoolean(posSalePayment.isrefund) ? 1 : 0;
            SalesAndPaymentTableS.vipId = Convert.ToInt64(posSalePayment.vipid);
            SalesAndPaymentTableS.remark = posSalePayment.remark;
            return SalesAndPaymentTableS;
        }
        /// <summary>
        /// 创建销售单和支付方式List实例
        /// </summary>
        /// <returns></returns>
        public static payList NewSalesAndpayList(PosSalePayment posSalePayment)
        {
            // Builds the per-payment entry in the sale upload. It uses the same substring-based
            // otherCode choice as NewSalesAndPaymentTableS, except that the otherCode1 list here
            // leaves out "DYQ" as well as "JHTG".
            payList SalesAndPaymentTableS = new payList();
            SalesAndPaymentTableS.amount = posSalePayment.amount;//金额 
            SalesAndPaymentTableS.paymentCode = posSalePayment.paymentcode;
            SalesAndPaymentTableS.paymentId = posSalePayment.pospaymentid;
            SalesAndPaymentTableS.localId = posSalePayment.localid;
            SalesAndPaymentTableS.payTotal = posSalePayment.amount;//付款总额
            SalesAndPaymentTableS.otherCode = posSalePayment.paymentcode.Contains("MTTG") || posSalePayment.paymentcode.Contains("DYQ") || posSalePayment.paymentcode.Contains("MZK") || posSalePayment.paymentcode.Contains("MYQ") || posSalePayment.paymentcode.Contains("YHQ") || posSalePayment.paymentcode.Contains("JHTG") ? posSalePayment.OtherCode : posSalePayment.outtradeno;
            SalesAndPaymentTableS.otherCode1 = posSalePayment.paymentcode.Contains("MTTG") || posSalePayment.paymentcode.Contains("MZK") || posSalePayment.paymentcode.Contains("MYQ") || posSalePayment.paymentcode.Contains("YHQ") ? posSalePayment.outtradeno : posSalePayment.memo;
            SalesAndPaymentTableS.isLongAmount = posSalePayment.isbalance == null ? false : posSalePayment.isbalance.Value;
            SalesAndPaymentTableS.guideId = posSalePayment.guideId == null ? -1 : Convert.ToInt32(posSalePayment.guideId);
            SalesAndPaymentTableS.payVipId = posSalePayment.payVipId;
            SalesAndPaymentTableS.isRefund = Convert.ToBoolean(posSalePayment.isrefund);
            // channelCode is filled from the memo only for codes containing "HZF" or "JHTG"; other
            // payments keep the DTO default.
            if (posSalePayment.paymentcode.Contains("HZF") || posSalePayment.paymentcode.Contains("JHTG"))
            {
                SalesAndPaymentTableS.channelCode = posSalePayment.memo ?? "";//渠道支付类型
            }
            SalesAndPaymentTableS.payTotal = posSalePayment.amount;
            SalesAndPaymentTableS.changeAmount = 0M;
            // paymentAt is the payment's last update time in milliseconds, from
            // DatetimeToTimeStamp.
            SalesAndPaymentTableS.paymentAt = DatetimeToTimeStamp(Convert.ToDateTime(posSalePayment.lastupdateat));
            // Reassigns isLongAmount; Convert.ToBoolean turns a null flag into false, which agrees
            // with the earlier assignment.
            SalesAndPaymentTableS.isLongAmount = Convert.ToBoolean(posSalePayment.isbalance);
            return SalesAndPaymentTableS;
        }
        /// <summary>
        /// 创建销售单POSSalePayment实例
        /// </summary>
        /// <returns></returns>
        public static PosSalePayment NewPosSalePayment(CrossPaymentTableS posSalePayment)
        {
            // Rebuilds a local payment from a downloaded row, reversing the otherCode/otherCode1
            // split. The id and the pos payment id both take paymentId, and createAt is read as a
            // millisecond timestamp. The payment name is looked up by exact code in the configured
            // pay list, so a code missing from PayInfoList makes the FirstOrDefault result null
            // and the property access throws.
            PosSalePayment salePayment = new PosSalePayment()
            {
                id = posSalePayment.paymentId,
                memo = posSalePayment.paymentCode.Contains("DYQ") || posSalePayment.paymentCode.Contains("JHTG") ? posSalePayment.otherCode1 : (posSalePayment.memo ?? ""),
                isdelete = Convert.ToBoolean(posSalePayment.isDeleted),
                paymentcode = posSalePayment.paymentCode,
                salecode = posSalePayment.saleCode,
                lastupdateat = TimeStampToDatetime(long.Parse(posSalePayment.createAt), true),
                pospaymentid = posSalePayment.paymentId,
                localid = posSalePayment.localId,
                isscore = Convert.ToInt32(posSalePayment.is_score),
                amount = posSalePayment.payTotal,
                OtherCode = posSalePayment.otherCode,
                isbalance = Convert.ToBoolean(posSalePayment.isLongAmount),
                PayType = posSalePayment.PayType,
                TransTerminal = posSalePayment.TransTerminal,
                guideId = posSalePayment.guideId,
                isManualMark = posSalePayment.isManualMark ? 1 : 0,
                saleType = posSalePayment.saleType,
                payVipId = posSalePayment.payVipId,
                isrefund = Convert.ToBoolean(posSalePayment.isRefund) ? true : false,
                vipid = posSalePayment.vipId == null ? 0 : Convert.ToInt64(posSalePayment.vipId),
                remark = posSalePayment.remark,
                outtradeno = posSalePayment.paymentCode.Contains("MTTG") || posSalePayment.paymentCode.Contains("DYQ") || posSalePayment.paymentCode.Contains("MZK") || posSalePayment.paymentCode.Contains("MYQ") || posSalePayment.paymentCode.Contains("YHQ") ? posSalePayment.otherCode1 : posSalePayment.otherCode,
                pospaymentname = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(p => p.paymentcode == posSalePayment.paymentCode).FirstOrDefault().paymentname
            };
            return salePayment;
        }


        /// <summary>
        /// 创建销售单和支付方式TableS实例
        /// </summary>
        /// <returns></returns>
        public static PaymentTableS NewPaymentTableS(PosSalePayment posSalePayment, int id)
        {
            // The caller's integer serves as both id and saleId. Numbers and flags are sent as
            // strings, and any code containing "HYQB" is collapsed to exactly "HYQB".
            PaymentTableS posPayment = new PaymentTableS();
            posPayment.id = id.ToString();
            posPayment.saleId = id.ToString();
            posPayment.amount = posSalePayment.amount.ToString();
            posPayment.memo = posSalePayment.memo ?? "";
            posPayment.isDeleted = Convert.ToBoolean(posSalePayment.isdelete) ? " 1" : "0";
            posPayment.paymentCode = posSalePayment.paymentcode.Contains("HYQB") ? "HYQB" : posSalePayment.paymentcode;
            posPayment.saleCode = posSalePayment.salecode;
            posPayment.createAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            posPayment.posPaymentId = posSalePayment.pospaymentid.ToString();
            posPayment.cashier = CurrUserLogin.CurrentUserRight.CashierID.ToString();
            posPayment.vipId = posSalePayment.vipid.ToString();
            posPayment.memo = "0";
            posPayment.lastUpdateAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrentUserRight.CashierName))
            {
                // The cashier name is URL-encoded as UTF-8; when the name is empty, createBy keeps
                // its default.
                posPayment.createBy = HttpUtility.UrlEncode(CurrUserLogin.CurrentUserRight.CashierName, Encoding.GetEncoding("UTF-8"));
            }
            #region 增加了支付方式字段
            posPayment.PayType = posSalePayment.PayType == null ? 1 : Convert.ToInt32(posSalePayment.PayType);
            posPayment.TransTerminal = posSalePayment.TransTerminal == null ? 1 : Convert.ToInt32(posSalePayment.TransTerminal);
            #endregion
            posPayment.guideId = posSalePayment.guideId == null ? -1 : Convert.ToInt32(posSalePayment.guideId);
            return posPayment;
        }
        #endregion
        /// <summary>
        /// 创建外卖单Detail实例
        /// </summary>
        /// <returns></returns>
        public static OrderInfoS NewOrderInfoS(PosOrderInfo posOrderInfo, List<PosOrderDetail> posOrderDetails)
        {
            // Builds a delivery-order DTO from a stored order and its lines. orderStatus,
            // payStatus, id, orderMode and the address and branch ids are fixed literals rather
            // than values from the order, and the creator is the logged-in cashier's name.
            OrderInfoS orderInfoS = new OrderInfoS();
            orderInfoS.orderCode = posOrderInfo.ordercode;//订单号
            orderInfoS.allocationDate = posOrderInfo.allocationdate;//指派时间
            orderInfoS.posCode = CurrUserLogin.PosCode;
            orderInfoS.amount = Convert.ToDecimal(posOrderInfo.amount);//消费金额
            orderInfoS.vipAddressName = posOrderInfo.address;
            orderInfoS.cashier = (CurrUserLogin.CurrentUserRight.CashierName); //创建者
            orderInfoS.consignee = posOrderInfo.consignee;//收货人
            orderInfoS.mobilePhone = posOrderInfo.mobilephone;//手机电话
            orderInfoS.isUsePrivilege = Convert.ToBoolean(posOrderInfo.isuseprivilege);
            orderInfoS.isRefund = Convert.ToBoolean(posOrderInfo.isrefund);//是否退货
            // receivedAmount and totalAmount both come from totalamount, while amount comes from
            // the order's own amount field.
            orderInfoS.receivedAmount = Convert.ToDecimal(posOrderInfo.totalamount);//实际支付
            orderInfoS.isFreeOfCharge = Convert.ToBoolean(posOrderInfo.isfreeofcharge);//是否赠送
            // A null remark is sent as an empty string.
            orderInfoS.remark = posOrderInfo.remark?.ToString() ?? "";//备注
            orderInfoS.isDeleted = Convert.ToBoolean(posOrderInfo.isdeleted);
            orderInfoS.totalAmount = Convert.ToDecimal(posOrderInfo.totalamount);
            orderInfoS.orderStatus = 2;
            orderInfoS.payStatus = 0;
            orderInfoS.id = 1;
            orderInfoS.orderMode = 4;
            orderInfoS.vipAddressId = 0;//地址ID
            orderInfoS.branchId = 0;
            // A missing member id is sent as 0.
            orderInfoS.vipId = posOrderInfo.vipid.HasValue ? Convert.ToInt64(posOrderInfo.vipid) : 0;
            //创建单Details实例
            if (posOrderDetails.Count > 0)
            {
                // Lines get sequential ids starting at 1, and every line uses orderInfoId 1 to
                // match the fixed order id. With no lines, JsonMap is never assigned and keeps its
                // default.
                List<OrderDetailS> orderDetailStemps = new List<OrderDetailS>();
                int i = 0;
                foreach (PosOrderDetail item in posOrderDetails)
                {
                    i++;

                    // Package lines take the package name and other lines take the goods name. The
                    // size fields are fixed values.
                    OrderDetailS orderDetailS = new OrderDetailS()
                    {
                        goodsName = item.ispackage ? item.goodspackagename : item.goodsinfoname,
                        tasteName = item.tasteName,//口味
                        sizeName = "",//是
                        size = 3,//菜品大中小份 实例1
                        isRefund = Convert.ToBoolean(item.isrefund),//是否退货单品
                        orderInfoId = 1,
                        packageId = Convert.ToInt32(item.goodspackageid),//判断是否为促销或套餐
                        isPackage = item.ispackage,//是否是套餐
                        quantity = Convert.ToDecimal(item.quantity),//数量
                        receivedAmount = Convert.ToDecimal(item.receivedamount),//实计销售价-优惠
                        salePrice = Convert.ToDecimal(item.saleprice),//销售价
                        salePriceActual = Convert.ToDecimal(item.salepriceactual),//实计销售价
                        isFreeOfCharge = Convert.ToBoolean(item.isfreeofcharge),//是否赠送
                        isDeleted = Convert.ToBoolean(item.isdeleted),//是否删除
                        id = i,//id
                        goodsId = Convert.ToInt32(item.goodsinfoid),//是 菜品ID
                        totalAmount = Convert.ToDecimal(item.totalamount),//详情总金额（价格*数量）
                        createAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),//创建时间
                        retailLocalId = item.retailLocalId,
                    };
                    orderDetailStemps.Add(orderDetailS);

                }
                orderInfoS.JsonMap = orderDetailStemps;
            }
            return orderInfoS;
        }

        /// <summary>
        /// Reads an integer field from a JSON object. If the key is missing, null, or cannot be
        /// cast to int, the cast throws and the method returns -999 instead, so callers must treat
        /// -999 as "no value".
        /// </summary>
        public static int GetValueByObj(JObject tmpObj, string p)
        {
            int iOut = 0;
            try
            {
                iOut = (int)tmpObj[p];
            }
            catch
            {
                iOut = -999;
            }
            return iOut;
        }


        /// <summary>
        /// The long version of GetValueByObj, with the same -999 result on any failed read.
        /// </summary>
        public static long GetValueByObjLong(JObject tmpObj, string p)
        {
            long iOut = 0;
            try
            {
                iOut = (long)tmpObj[p];
            }
            catch
            {
                iOut = -999;
            }
            return iOut;
        }



        /// <summary>
        /// The decimal version of GetValueByObj, with the same -999 result on any failed read.
        /// </summary>
        public static decimal GetValueByObjDec(JObject tmpObj, string p)
        {
            decimal iOut = 0;
            try
            {
                iOut = (decimal)tmpObj[p];
            }
            catch
            {
                iOut = -999;
            }
            return iOut;
        }

        /// <summary>
        /// 统一数据格式
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static string FormatNum(object i)
        {
            // Always produces two decimals using the current culture's format; Convert.ToDecimal
            // maps null to 0, giving "0.00". Non-numeric text throws.
            return Convert.ToDecimal(i).ToString("0.00");
        }

        /// <summary>
        /// Cuts a number to 1, 2 or 3 decimals according to the NumShow setting, using Math.Floor,
        /// so 2.789 becomes 2.78 at two places and −2.781 becomes −2.79. Any other NumShow value
        /// returns 0.
        /// </summary>
        public static decimal FormatNumShow(decimal i)
        {
            decimal fun = 0;
            if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)//保留一位小数
            {
                fun = Math.Floor((i) * 10) / 10;
            }
            else if (2 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)//保留两位小数
            {
                fun = Math.Floor((i) * 100) / 100;
            }
            else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)//保留三位小数
            {
                fun = Math.Floor((i) * 1000) / 1000;
            }
            return fun;
        }


        /// <summary>
        /// 是否后台传入直接错误处理
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static List<CheckInfo> CheckId(JObject tmpObj, out string message)
        {

            // Reads the server's "errors" array into CheckInfo items, each with its "id" read
            // through GetValueByObj (-999 when absent) and its "mes" text. message is the first
            // item's text, or "" for an empty array. Any exception, including a response with no
            // "errors" key or an entry that is not an object, is logged and reported as one item
            // with id 0 and a fixed network-failure message.
            List<CheckInfo> tmps = new List<CheckInfo>();
            try
            {
                JArray jsonArray = (JArray)tmpObj["errors"];
                for (int i = 0; i < jsonArray.Count; i++)
                {
                    JObject tempData = (JObject)jsonArray[i];
                    CheckInfo tmpInfo = new CheckInfo();
                    tmpInfo.ObjInt = GetValueByObj(tempData, "id");
                    tmpInfo.ObjString = (string)tempData["mes"];
                    tmps.Add(tmpInfo);
                }
                if (tmps.Count > 0)
                {
                    message = tmps[0].ObjString;
                }
                else
                {
                    message = "";
                }
                return tmps;
            }
            catch (Exception e)
            {
                CheckInfo tmpInfo = new CheckInfo();
                tmpInfo.ObjInt = 0;
                tmpInfo.ObjString = "与服务器通信失败,请检查您的网络状态";
                message = "与服务器通信失败,请检查您的网络状态";
                tmps.Add(tmpInfo);
                _log.Error("与服务器通信失败,请检查您的网络状态", e);
                return tmps;
            }
        }

        /// <summary>
        /// Truncates toward zero to s decimals without rounding. The integer part is kept, and the
        /// fractional part is scaled by 10^s, floored for positive values or ceilinged for negative
        /// ones, and scaled back. 3.14159 with s = 2 gives 3 + 14/100 = 3.14, and −3.14159 gives −3
        /// − 14/100 = −3.14.
        /// </summary>
        public static decimal ToFixed(decimal d, int s)
        {
            decimal n = Convert.ToDecimal(Math.Pow(10, s));
            if (d < 0)
            {
                return Math.Truncate(d) + Math.Ceiling((d - Math.Truncate(d)) * n) / n;
            }
            else
            {
                return Math.Truncate(d) + Math.Floor((d - Math.Truncate(d)) * n) / n;
            }
        }


        /// <summary>
        /// Takes a snapshot of the print settings, the print plans and selected POS options from
        /// the loaded session into a RedisConfig. Each option becomes a name/value string pair, and
        /// readers of the pairs look them up by these exact names. The lists are shared by
        /// reference, not copied.
        /// </summary>
        public static RedisConfig ConvertToConfig()
        {
            RedisConfig redisConfig = new RedisConfig();
            redisConfig.BillPrint = CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint;
            redisConfig.ChudaPrint = CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint;
            redisConfig.TakeFood = CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood;
            redisConfig.PosPrintPlans = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans;
            if (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.Count < 0)
            {
                redisConfig.PosPrintPlans = new List<PosPrintPlan>();
            }
            redisConfig.PosPrintPlanGoodrs = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs;
            if (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Count < 0)
            {
                redisConfig.PosPrintPlanGoodrs = new List<PosPrintPlanGoodr>();
            }
            List<RedisConfigOpt> RedisConfigOpts = new List<RedisConfigOpt>();
            RedisConfigOpt CUTDEGREE = new RedisConfigOpt { name = "CUTDEGREE", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree.ToString() };
            RedisConfigOpts.Add(CUTDEGREE);
            RedisConfigOpt AUTOCUT = new RedisConfigOpt { name = "AUTOCUT", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut.ToString() };
            RedisConfigOpts.Add(AUTOCUT);
            RedisConfigOpt RoundRange = new RedisConfigOpt { name = "RoundRange", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange.ToString() };
            RedisConfigOpts.Add(RoundRange);
            RedisConfigOpt IsNeedDeskNum = new RedisConfigOpt { name = "IsNeedDeskNum", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum.ToString() };
            RedisConfigOpts.Add(IsNeedDeskNum);
            RedisConfigOpt NumShow = new RedisConfigOpt { name = "NumShow", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow.ToString() };
            RedisConfigOpts.Add(NumShow);
            // ImageShow is cast to int before ToString, so its numeric value is stored rather than
            // a name.
            RedisConfigOpt ImageShow = new RedisConfigOpt { name = "ImageShow", value = ((int)CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow).ToString() };
            RedisConfigOpts.Add(ImageShow);
            RedisConfigOpt RowCountBtnGoods = new RedisConfigOpt { name = "RowCountBtnGoods", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.RowCountBtnGoods.ToString() };
            RedisConfigOpts.Add(RowCountBtnGoods);
            RedisConfigOpt ColCountBtnGoods = new RedisConfigOpt { name = "ColCountBtnGoods", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ColCountBtnGoods.ToString() };
            RedisConfigOpts.Add(ColCountBtnGoods);
            RedisConfigOpt FontSizeBtnGoods = new RedisConfigOpt { name = "FontSizeBtnGoods", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods.ToString() };
            RedisConfigOpts.Add(FontSizeBtnGoods);
            RedisConfigOpt IsAutoMerge = new RedisConfigOpt { name = "IsAutoMerge", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge.ToString() };
            RedisConfigOpts.Add(IsAutoMerge);
            RedisConfigOpt IsPrintPrefix = new RedisConfigOpt { name = "IsPrintPrefix", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix.ToString() };
            RedisConfigOpts.Add(IsPrintPrefix);
            // PrintPrefixNew is already text and is stored without conversion, so a null prefix
            // stays null.
            RedisConfigOpt PrintPrefixNew = new RedisConfigOpt { name = "PrintPrefixNew", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew };
            RedisConfigOpts.Add(PrintPrefixNew);
            RedisConfigOpt PrintNoDigit = new RedisConfigOpt { name = "PrintNoDigit", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit.ToString() };
            RedisConfigOpts.Add(PrintNoDigit);
            RedisConfigOpt IsAutoPrint = new RedisConfigOpt { name = "IsAutoPrint", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint.ToString() };
            RedisConfigOpts.Add(IsAutoPrint);
            RedisConfigOpt ReceiveAppOrder = new RedisConfigOpt { name = "ReceiveAppOrder", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder.ToString() };
            RedisConfigOpts.Add(ReceiveAppOrder);
            RedisConfigOpt ReceiveWxOrder = new RedisConfigOpt { name = "ReceiveWxOrder", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder.ToString() };
            RedisConfigOpts.Add(ReceiveWxOrder);
            RedisConfigOpt IsShowShortKeyValue = new RedisConfigOpt { name = "IsShowShortKeyValue", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue.ToString() };
            RedisConfigOpts.Add(IsShowShortKeyValue);
            RedisConfigOpt IsAutoUpdate = new RedisConfigOpt { name = "IsAutoUpdate", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoUpdate.ToString() };
            RedisConfigOpts.Add(IsAutoUpdate);
            RedisConfigOpt IsAutoPopupCardEdit = new RedisConfigOpt { name = "IsAutoPopupCardEdit", value = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPopupCardEdit.ToString() };
            RedisConfigOpts.Add(IsAutoPopupCardEdit);
            redisConfig.Opt = RedisConfigOpts;
            return redisConfig;
        }

        /// <summary>
        /// Turns a key name into a display label. Null becomes "", letters and F1–F3 map to
        /// themselves, and left/right variants collapse into one label (both shift keys become
        /// "shift", both control keys "ctrl", both menu keys "Alt"). Any name not listed, such as
        /// "F4", is returned unchanged.
        /// </summary>
        public static string ConvertKeyCode(string code)
        {
            if (code == null)
            {
                return "";
            }
            string name = "";
            switch (code)
            {
                case "Escape":
                    name = "Esc";
                    break;
                case "A":
                    name = "A";
                    break;
                case "B":
                    name = "B";
                    break;
                case "C":
                    name = "C";
                    break;
                case "D":
                    name = "D";
                    break;
                case "E":
                    name = "E";
                    break;
                case "F":
                    name = "F";
                    break;
                case "G":
                    name = "G";
                    break;
                case "H":
                    name = "H";
                    break;
                case "I":
                    name = "I";
                    break;
                case "J":
                    name = "J";
                    break;
                case "K":
                    name = "K";
                    break;
                case "L":
                    name = "L";
                    break;
                case "M":
                    name = "M";
                    break;
                case "N":
                    name = "N";
                    break;
                case "O":
                    name = "O";
                    break;
                case "P":
                    name = "P";
                    break;
                case "Q":
                    name = "Q";
                    break;
                case "R":
                    name = "R";
                    break;
                case "S":
                    name = "S";
                    break;
                case "T":
                    name = "T";
                    break;
                case "U":
                    name = "U";
                    break;
                case "V":
                    name = "V";
                    break;
                case "W":
                    name = "W";
                    break;
                case "X":
                    name = "X";
                    break;
                case "Y":
                    name = "Y";
                    break;
                case "Z":
                    name = "Z";
                    break;
                case "F1":
                    name = "F1";
                    break;
                case "F2":
                    name = "F2";
                    break;
                case "F3":
                    name = "F3";
                    break;
                case "ShiftKey":
                    name = "shift";
                    break;
                case "RShiftKey":
                    name = "shift";
                    break;
                case "RControlKey":
                    name = "ctrl";
                    break;
                case "ControlKey":
                    name = "ctrl";
                    break;
                case "Oemtilde":
                    name = "~";
                    break;
                case "Capital":
                    name = "CapsLock";
                    break;
                case "Menu":
                    name = "Alt";
                    break;
                case "RMenu":
                    name = "Alt";
                    break;
                case "OemMinus":
                    name = "-";
                    break;
                case "Subtract":
                    name = "-";
                    break;
                case "Oemplus":
                    name = "+";
                    break;
                case "Add":
                    name = "+";
                    break;
                case "Divide":
                    name = "/";
                    break;
                case "Multiply":
                    name = "*";
                    break;
                case "OemCloseBrackets":
                    name = "}";
                    break;
                // Comma, period, question mark, semicolon and the quote keys map to full-width
                // characters, while tilde, minus, plus, braces, bar and colon map to ASCII.
                // Several key names share one label, such as OemCloseBrackets and Oem6 both
                // mapping to "}".
                case "Oemcomma":
                    name = "，";
                    break;
                case "OemOpenBrackets":
                    name = "{";
                    break;
                case "OemPeriod":
                    name = "。";
                    break;
                case "OemQuestion":
                    name = "？";
                    break;
                case "OemQuotes":
                    name = "“";
                    break;
                case "Oem6":
                    name = "}";
                    break;
                case "Oem5":
                    name = "|";
                    break;
                case "Oem1":
                    name = ":";
                    break;
                case "Oem7":
                    name = "“";
                    break;
                case "OemSemicolon":
                    name = "；";
                    break;
                default:
                    name = code;
                    break;
            }
            return name;
        }

        public static PosSale ConvertToPrintSale(CurrTradeInfo currTradeInfo, decimal dflovePrice, bool isOrderPrint = false)
        {
            //是否存在对应Guideid
            var lsno = currTradeInfo.LsNo;
            int? guideId = null;
            string saleid = null;
            PosSale posSale = null;
            // The amount paid is read before the database lookup and later stored as
            // receivedamount.
            decimal DataTemp = currTradeInfo.TotalPay;
            try
            {
                // Looks up any stored sale with this sale code so that the print copy reuses its
                // id and guide id. A database failure is logged and ignored, and the method goes
                // on with a new PosSale.
                using (IDbConnection connect = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext db = new CashierDataContext(connect))
                    {
                        // The data context is given an already-created connection, which is opened
                        // here only if it is still closed.
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        // The first sale matching the code supplies the id and guide id; a second
                        // query then loads the full row by that id.
                        var t = db.PosSale.Where(oo => oo.salecode == lsno).FirstOrDefault();
                        if (t != null)
                        {
                            guideId = t.guideId;
                            saleid = t.id;
                        }
                        posSale = db.PosSale.Where(p => p.id == saleid).FirstOrDefault<PosSale>();

                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("将当前sale信息转换为打印信息时出现异常", e);
            }

            decimal aoumntDiscount = 0;
            // For a refund ("R"), the discount is |DscTotal + FreeTotal|, so −8 and −2 give 10.
            // Otherwise the gift total is subtracted: 10 − 2 gives 8.
            if (currTradeInfo.TradeFlag == "R")//退单,折扣＋赠送
            {
                aoumntDiscount = Math.Abs(currTradeInfo.DscTotal + currTradeInfo.FreeTotal);
            }
            else
            {
                aoumntDiscount = currTradeInfo.DscTotal - currTradeInfo.FreeTotal;
            }
            //桌台编号
            int id = currTradeInfo.TableId;
            string ordercode = "";
            // The table's configured code becomes saleordercode and stays "" when no table has
            // this id. tableid itself is set to 0 below, and the desk number goes into tablecode.
            var PosTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(p => p.Id == id).FirstOrDefault();
            if (PosTable != null)
            {
                ordercode = PosTable.Code;
            }

            // Whether loaded or new, the PosSale is then overwritten field by field from the
            // current trade, so only id, guideId and fields not assigned below survive from the
            // stored row.
            if (posSale == null)
            {
                posSale = new PosSale();
            }
            posSale.salecode = lsno;//销售流水号不为空
            posSale.salemode = (int)POSENUM.SALEMODE.SALE;//覆盖
            posSale.tableid = 0;//覆盖
            posSale.tablecode = currTradeInfo.DeskNo;//覆盖
            posSale.saleordercode = ordercode;//覆盖
            posSale.poscode = CurrUserLogin.PosCode.ToString();
            posSale.totalamount = currTradeInfo.Total;//总金额
            posSale.discountamount = aoumntDiscount;//进去
            posSale.giveamount = (currTradeInfo.FreeTotal) ;//赠送金额
            posSale.truncamount = (currTradeInfo.AutoDscTotal);//零头
            posSale.isfreeofcharge = currTradeInfo.IsFreeofCharge;//赠送行为
            posSale.changeamount = ((currTradeInfo.Change));//找回零钱
            posSale.servicefee = 0;//无
            posSale.receivedamount = DataTemp;
            posSale.des = currTradeInfo.Des;//备注
            posSale.retreatreason = currTradeInfo.RetreatReasonSring;//退单原因
            posSale.orderattendant = 1;//开台
            posSale.serviceattendant = 1;//下单
            posSale.tableopenat = currTradeInfo.TableopenAt;//开台时间
            posSale.openattendant = 0;
            posSale.cashier = CurrUserLogin.CurrentUserRight.CashierID;//收款员覆盖
            posSale.checkoutat = DateTime.Now;//最后结算时间
            posSale.promotionid = 1;//优惠方案
            posSale.isrefund = false;
            posSale.flavorprice = dflovePrice;//做法费用

            // The refund flag is set only when the current step is the return step and the call is
            // not an order print; otherwise it stays false.
            if (CurrUserLogin.MstepCopy == "退货" && (false == isOrderPrint))
            {
                posSale.isrefund = true;
            }
            //固定参数
            posSale.orderstatus = (int)POSENUM.SALESTATUS.PRINTED;
            //固定参数
            posSale.payat = DateTime.Now;
            posSale.createat = DateTime.Now;
            posSale.vipid = currTradeInfo.VipID;

            posSale.remark = CurrUserLogin.newDescription;
            posSale.zhengdanyouhui= currTradeInfo.DscAmt;
            posSale.zhengdanzhekou= currTradeInfo.DscPerAmt;
            posSale.printcount = currTradeInfo.printCount;
            posSale.tableamount = currTradeInfo.PeopleAmount;
            // guideId and id are replaced only when the lookup found them, so a new PosSale keeps
            // its default id.
            if (guideId.HasValue)
            {
                posSale.guideId = guideId;
            }
            if (saleid != null)
            {
                posSale.id = saleid;
            }
            return posSale;
        }

        /// <summary>
        /// Turns trade lines into print detail rows plus a flat spec list linked by saledetailid.
        /// The counter i increases for every kept line and every package child, so ids start at 1
        /// and are unique within one call. Deleted and zero-quantity lines are skipped. Lines
        /// flagged IsPackageRetail that are not packages add nothing themselves and are only read
        /// as package children. The spec list is always created, even for empty input.
        /// </summary>
        public static System.Collections.Generic.List<PosSaleDetail> ConverToPrintSaleDetail(List<RetailProdInfo> retails, out List<PosSaleGoodsSpec> posSaleGoodsSpecs, bool isPrint = false, PosSale mPosSale = null)
        {
            posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();
            List<PosSaleDetail> details = new List<PosSaleDetail>();
            int i = 0;
            foreach (RetailProdInfo p in retails)
            {
                //1.过滤掉不需要添加的菜品
                if (p.IsDel || p.Quantity == 0)
                {
                    continue;
                }

                i++;
                PosSaleDetail details1 = new PosSaleDetail();//销售详情

                details1.Printpriceactual = p.SalePriceActual;
                details1.isrefund = p.IsRefund;//是否退货
                // A row counts as printed only when this call is not itself a print and the line's
                // status is non-zero.
                details1.isprinted = !isPrint && p.Status != 0;//是否已打印

                details1.isHandle = false;
                details1.zhengdanyouhui = p.zhengdanyouhui;
                details1.zhengdanzhekou = p.zhengdanzhekou;
                details1.BarcodeSingleWipeOutAmount = p.BarcodeSingleWipeOutAmount;
                details1.isTiWeight = p.isTiWeight;
                details1.barcode = p.BarCode;
                details1.coupnDsc = p.CoupnDsc;
                details1.localid = p.detaillocalid;
                details1.VipDscPrice = p.VipDscPrice;
                details1.vipPrice = p.VipPrice;
                details1.status = p.Status;
                //这里处理做法
                //处理套餐里的做法====================================和下面的保持一致
                if (p.IsPackage)
                {
                    details1.id = i;
                    details1.packageid = p.GoodsId;
                    details1.goodsid = 0;
                    details1.issupply = p.IsSupply;
                    details1.quantity = p.Quantity;
                    details1.saleprice = p.SalePrice;
                    details1.salepriceactual = p.SalePriceActual;
                    details1.primeSaleprice = p.PrimeSalePrice;
                    details1.totalamount = p.Total;
                    details1.datailname = p.GoodsName;
                    details1.specInfo = p.Taste;
                    details1.flavorprice = p.flavor_price;
                    details1.ispackage = true;

                    details1.isfreeofcharge = p.IsFree;
                    details1.freereason = p.FreeReasonString;//转入销售表
                    details1.DetailLocalCode = p.DetailLocalCode;
                    details.Add(details1);

                    // Each chosen spec becomes a spec row carrying its id and price. A non-empty
                    // description is added as one more spec row with price 0 and no spec type.
                    if (p.GoodsSpecs != null && p.GoodsSpecs.Count > 0)//有做法
                    {
                        foreach (GoodsSpec goodsSpec in p.GoodsSpecs)
                        {
                            PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                            posSaleGoodsSpec.saledetailid = details1.id;
                            posSaleGoodsSpec.goodsspectype = goodsSpec.id;
                            posSaleGoodsSpec.goodsspecdescription = goodsSpec.goodsspectype;
                            posSaleGoodsSpec.price = Convert.ToDecimal(goodsSpec.price);
                            posSaleGoodsSpecs.Add(posSaleGoodsSpec);
                        }
                    }

                    if (!string.IsNullOrEmpty(p.Description))
                    {
                        PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                        posSaleGoodsSpec.saledetailid = details1.id;
                        posSaleGoodsSpec.goodsspecdescription = p.Description;
                        posSaleGoodsSpec.price = 0;
                        posSaleGoodsSpecs.Add(posSaleGoodsSpec);
                    }

                    // Each component of the package becomes a child row with price 0, goods id =
                    // component id and parentpackagid = the package's goods id. Its quantity is
                    // component quantity × package quantity (2 × 3 = 6). It shares the header's
                    // DetailLocalCode, and it copies the printed flag only when the header is
                    // printed.
                    if (p.GoodTemps != null && p.GoodTemps.Count > 0)
                    {
                        foreach (GoodTemp goodtmp in p.GoodTemps)
                        {
                            PosSaleDetail details1tmp = new PosSaleDetail();
                            details1tmp.goodsid = (goodtmp.Id);
                            details1tmp.parentpackagid = (p.GoodsId);//父主菜的ID
                            details1tmp.packageid = details1.packageid;//这里也有套餐ID
                            details1tmp.isrefund = (p.IsRefund);
                            details1tmp.quantity = (goodtmp.Quantity * p.Quantity);//菜的数量
                            details1tmp.isHandle = false;
                            details1tmp.saleprice = 0;//菜的单价默认为0
                            details1tmp.salepriceactual = 0;
                            details1tmp.datailname = goodtmp.ProdName;//菜的名字
                            details1tmp.totalamount = 0;
                            details1tmp.DetailLocalCode = p.DetailLocalCode;
                            details1tmp.issupply = p.IsSupply;
                            #region 有做法套餐
                            i++;
                            details1tmp.id = i;
                            details1tmp.isfreeofcharge = (p.IsFree);
                            if (Convert.ToBoolean(details1.isprinted))
                            {
                                details1tmp.isprinted = details1.isprinted;
                            }
                            details.Add(details1tmp);
                            //查找副菜对应的做法
                            var tempRetail = retails.FindAll(p2 => p2.DetailLocalCode == p.DetailLocalCode
                            || p2.ParentRetailLocalId == p.RetailLocalId
                            || p2.ParentRetailLocalId == p.ParentRetailLocalId)
                            .Where(p3 => p3.GoodsId == goodtmp.Id && (p3.RetailLocalId == goodtmp.RetailLocalId
                            || (!string.IsNullOrEmpty(goodtmp.corrRetailLocalId) && p3.corrRetailLocalId == goodtmp.corrRetailLocalId))).FirstOrDefault();

                            if (tempRetail != null && tempRetail.GoodsSpecs != null && tempRetail.GoodsSpecs.Count > 0)
                            {
                                foreach (GoodsSpec goodsSpec in tempRetail.GoodsSpecs)
                                {
                                    PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                                    posSaleGoodsSpec.saledetailid = details1tmp.id;
                                    posSaleGoodsSpec.goodsspectype = goodsSpec.id;
                                    posSaleGoodsSpec.goodsspecdescription = goodsSpec.goodsspectype;
                                    posSaleGoodsSpec.price = Convert.ToDecimal(goodsSpec.price);
                                    posSaleGoodsSpecs.Add(posSaleGoodsSpec);
                                }
                            }
                            if (tempRetail != null && !string.IsNullOrEmpty(tempRetail.Description))
                            {
                                PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                                posSaleGoodsSpec.saledetailid = details1tmp.id;
                                posSaleGoodsSpec.goodsspecdescription = tempRetail.Description;
                                posSaleGoodsSpec.price = 0;
                                posSaleGoodsSpecs.Add(posSaleGoodsSpec);
                            }
                            #endregion
                        }
                    }
                    decimal flavorPrice;
                    // A package header has no parentpackagid set here, so it takes the else
                    // branch. That branch sums flavour price × quantity over every line whose
                    // parent is this package (1.5 × 2 + 0.5 × 1 = 3.5), or uses 0 when there are
                    // none.
                    if (!details1.ispackage.GetValueOrDefault() || details1.parentpackagid != null)
                    {
                        flavorPrice = Convert.ToDecimal(details1.flavorprice);//做法费用单独累加
                    }
                    else
                    {
                        flavorPrice = retails.FindAll(p2 => p2.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? 0
                        : retails.FindAll(p2 => p2.ParentRetailLocalId == p.RetailLocalId).Sum(
                        p2 => p2.flavor_price * p2.Quantity);
                    }

                    // Whole-order discounts booked on the package's child lines are summed so they
                    // can be subtracted from the header.
                    decimal offerPriceThree = retails.FindAll(v => v.IsPackageRetail && v.ParentRetailLocalId == p.RetailLocalId)
                        .Sum(v => v.DscZhengDan);
                    // The header total is the base amount from
                    // PosCalculate.Barcode13WeightCodeDeal plus the children's flavour cost,
                    // rounded to two places.
                    details1.totalamount = Math.Round(
                        PosCalculate.Barcode13WeightCodeDeal(details1.primeSaleprice, details1.quantity, p.isWeightCode13, p.isAmountCode, p.Total) + flavorPrice,
                        2, MidpointRounding.AwayFromZero);//详情总金额（价格*数量）

                    // A gift package charges only its flavour cost.
                    if (p.IsFree)
                    {
                        details1.receivedamount = flavorPrice;
                    }
                    else
                    {
                        // With erase-style rounding on (RoundRange ERASE, a non-zero cut degree,
                        // and nAutoCut neither 0 nor 4), the received amount is rebuilt from the
                        // base amount minus every discount, including the full-reduction total and
                        // the barcode wipe-out. The percentage part is (100 − DscRate)/100 × price
                        // × quantity rounded to two places: a rate of 90 on 20 × 2 gives 4.00.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == (int)POSENUM.ROUNDRANGE.ERASE && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
                        {
                            details1.receivedamount = Math.Round(PosCalculate.Barcode13WeightCodeDeal(details1.primeSaleprice, details1.quantity, p.isWeightCode13, p.isAmountCode, p.Total) + flavorPrice - p.DscTran - p.MljTotal - p.VipDscPrice - p.DscZhengDan - offerPriceThree - p.DscQuantity - p.CoupnDsc
                                - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero)
                  - p.BarcodeSingleWipeOutAmount, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (p.PromotionInfo.PromotionId <= 0)
                        {
                            // Without a promotion id, the full-reduction total is not subtracted;
                            // the else branch below subtracts it. Neither branch subtracts the
                            // barcode wipe-out.
                            details1.receivedamount = Math.Round(details1.totalamount - p.DscTran - p.VipDscPrice - p.DscZhengDan - offerPriceThree - p.DscQuantity - p.CoupnDsc
                                - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero),
                        2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            details1.receivedamount = Math.Round(details1.totalamount - p.DscTran - p.VipDscPrice - p.DscZhengDan - offerPriceThree - p.DscQuantity - p.CoupnDsc - p.MljTotal -
              Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero),
                        2, MidpointRounding.AwayFromZero);
                        }
                    }
                }
                else if (!p.IsPackageRetail)
                {
                    // A plain goods line becomes one row with package ids set to 0. Its flavour
                    // price is stored as the flavour cost of the whole line, not per unit.
                    details1.id = i;
                    details1.packageid = 0;
                    details1.parentpackagid = 0;
                    details1.goodsid = (p.GoodsId);
                    details1.promotionid = (p.PromotionInfo.PromotionId);
                    details1.quantity = (p.Quantity);
                    details1.saleprice = (p.SalePrice);
                    details1.salepriceactual = p.SalePriceActual;
                    details1.primeSaleprice = p.PrimeSalePrice;
                    details1.datailname = p.GoodsName;
                    details1.totalamount = p.Total;
                    details1.isfreeofcharge = p.IsFree;
                    details1.freereason = p.FreeReasonString;//转入销售表
                    details1.createat = DateTime.Now;
                    details1.issupply = (p.IsSupply);
                    details1.specInfo = (p.Taste);
                    details1.flavorprice = (p.flavor_price);

                    // A gift line totals 0, and its received amount and actual price both equal
                    // the flavour cost of the whole line (flavour × quantity).
                    if (p.IsFree)//赠送
                    {
                        details1.totalamount = 0;//详情总金额（价格*数量）
                        details1.flavorprice = p.Quantity * p.flavor_price;//做法费用
                        details1.receivedamount = p.flavor_price * p.Quantity;
                        details1.salepriceactual = p.flavor_price * p.Quantity;
                    }
                    else
                    {
                        details1.flavorprice = p.Quantity * p.flavor_price;//做法费用
                        // The total is the base amount plus quantity × flavour price rounded to
                        // two places, so 3 × 0.35 adds 1.05.
                        details1.totalamount = PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, details1.quantity, p.isWeightCode13, p.isAmountCode, p.Total) + Math.Round(details1.quantity * p.flavor_price, 2, MidpointRounding.AwayFromZero);//详情总金额（价格*数量）

                        // A fixed-price promotion with a rate other than 100 subtracts no
                        // percentage part. With erase-style rounding on, and unless the line is a
                        // weighed item flagged isTiWeight, the amount is rebuilt from the base and
                        // the barcode wipe-out is also subtracted.
                        if (p.PromotionInfo != null && p.PromotionInfo.PromotionType == (int)POSENUM.MAKEPRICED.FIXED_PRICE && p.DscRate != 100)
                        {
                            if (!(p.Isweigh == "1" && p.isTiWeight) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == (int)POSENUM.ROUNDRANGE.ERASE && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
                            {
                                details1.receivedamount = Math.Round(PosCalculate.Barcode13WeightCodeDeal(details1.primeSaleprice, details1.quantity, p.isWeightCode13, p.isAmountCode, p.Total) + p.flavor_price * p.Quantity - p.DscTran - p.VipDscPrice - p.DscQuantity - p.MljTotal - p.CoupnDsc
                                - p.DscZhengDan - p.BarcodeSingleWipeOutAmount, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                details1.receivedamount = Math.Round(details1.totalamount - p.DscTran - p.VipDscPrice - p.DscQuantity - p.MljTotal - p.DscZhengDan - p.CoupnDsc,2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // Every other non-gift line subtracts all discounts, the rounded
                            // percentage part and the barcode wipe-out from the total, then rounds
                            // to two places.
                            details1.receivedamount = Math.Round(details1.totalamount - p.DscTran - p.VipDscPrice - p.DscQuantity - p.MljTotal - p.CoupnDsc
                            - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero) - p.DscZhengDan - p.BarcodeSingleWipeOutAmount, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    details.Add(details1);
                    if (p.GoodsSpecs != null && p.GoodsSpecs.Count > 0)//有做法
                    {
                        foreach (GoodsSpec goodsSpec in p.GoodsSpecs)
                        {
                            PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                            posSaleGoodsSpec.saledetailid = details1.id;
                            posSaleGoodsSpec.goodsspectype = goodsSpec.id;
                            posSaleGoodsSpec.goodsspecdescription = goodsSpec.goodsspectype;
                            posSaleGoodsSpec.price = Convert.ToDecimal(goodsSpec.price);
                            posSaleGoodsSpecs.Add(posSaleGoodsSpec);
                        }
                    }
                    if (!string.IsNullOrEmpty(p.Description))
                    {
                        PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                        posSaleGoodsSpec.saledetailid = details1.id;
                        posSaleGoodsSpec.goodsspecdescription = p.Description;
                        posSaleGoodsSpec.price = 0;
                        posSaleGoodsSpecs.Add(posSaleGoodsSpec);
                    }
                }
            }
            return details;
        }


        public static List<PosSalePayment> ConverToPrintSalePayments(string sLsno, List<HistLsPayDetailEntityInfo> hisLsPayInfos)
        {
            // A null history list yields an empty list. The previous balance goes into memo
            // formatted to two decimals, and also into oldbanlance and storeamount; the manual
            // flag becomes 1/0.
            List<PosSalePayment> posSalePayments = new List<PosSalePayment>();
            if (hisLsPayInfos != null)
            {
                foreach (HistLsPayDetailEntityInfo hlPayInfo in hisLsPayInfos)
                {
                    PosSalePayment posSalePayment = new PosSalePayment();
                    posSalePayment.salecode = sLsno;
                    posSalePayment.pospaymentid = hlPayInfo.id;
                    posSalePayment.paymentcode = hlPayInfo.PayType;
                    posSalePayment.pospaymentname = hlPayInfo.PayName;
                    posSalePayment.amount = hlPayInfo.PayTotal;
                    posSalePayment.memo = hlPayInfo.OldBalance.ToString("0.00");
                    posSalePayment.isbalance = hlPayInfo.IsBalance;
                    posSalePayment.oldbanlance = hlPayInfo.OldBalance;
                    posSalePayment.outtradeno = hlPayInfo.OutTradeNo;
                    posSalePayment.vipid = hlPayInfo.VipID;
                    posSalePayment.isManualMark = hlPayInfo.IsByHand ? 1 : 0;
                    posSalePayment.discountAmount = hlPayInfo.DiscountAmount;
                    posSalePayment.merchantDiscountAmount = hlPayInfo.MerchantDiscountAmount;
                    posSalePayment.platDiscountAmount = hlPayInfo.PlatDiscountAmount;
                    posSalePayment.receiptAmount = hlPayInfo.ReceiptAmount;
                    posSalePayment.YHQCode = hlPayInfo.YHQCode;
                    posSalePayment.storeamount = hlPayInfo.OldBalance;
                    posSalePayments.Add(posSalePayment);
                }
            }
            return posSalePayments;
        }






        /// <summary>
        /// 转List<Object>
        /// </summary>
        /// <param name="posOrderDetails"></param>
        /// <returns></returns>
        public static List<object> ConvertToListObject(List<PosOrderDetail> posOrderDetails)
        {
            // The items are not copied; the new list holds the same order-detail objects typed as
            // object.
            List<object> tPosOrderDetails = new List<object>();
            foreach (PosOrderDetail item in posOrderDetails)
            {
                tPosOrderDetails.Add(item);
            }
            return tPosOrderDetails;
        }

        /// <summary>
        /// The argument must be an ORDERANDDETAILINFOS.OrderInfo, or the cast throws
        /// InvalidCastException. lowIncomeOrder is true only when the source value is exactly true,
        /// so null becomes false.
        /// </summary>
        public static PosOrderInfo ConvertToPosOrderInfo(object ordertemp)
        {
            ORDERANDDETAILINFOS.OrderInfo info = (ORDERANDDETAILINFOS.OrderInfo)ordertemp;
            return new PosOrderInfo()
            {
                address = info.address,
                allocationdate = info.allocationdate,
                amount = info.amount,
                appointmentdate = info.appointmentdate,
                arrivedate = info.arrivedate,
                branchid = info.branchid,
                branchname = info.branchname,
                cashier = info.cashier,
                consignee = info.consignee,
                createat = info.createat,
                createby = info.createby,
                createscore = info.createscore,
                discountamount = info.discountamount,
                eatpeople = info.eatpeople,
                eatstatus = info.eatstatus,
                giveamount = info.giveamount,
                id = info.id,
                isdeleted = info.isdeleted,
                isfreeofcharge = info.isfreeofcharge,
                isrefund = info.isrefund,
                isuseprivilege = info.isuseprivilege,
                lastupdateat = info.lastupdateat,
                lastupdateby = info.lastupdateby,
                memberinfoid = info.memberinfoid,
                mobilephone = info.mobilephone,
                ordercode = info.ordercode,
                ordermode = info.ordermode,
                elemeSubResource = info.elemeSubResource,
                lowIncomeOrder = info.lowIncomeOrder == true ? true : false,
                orderAttributeModify = info.orderAttributeModify,
                orderstatus = info.orderstatus,
                payat = info.payat,
                paystatus = info.paystatus,
                poscode = info.poscode,
                receivedamount = info.receivedamount,
                remark = info.remark,
                tablecode = info.tablecode,
                tableopenat = info.tableopenat,
                totalamount = info.totalamount,
                truncamount = info.truncamount,
                usescore = info.usescore,
                meituandayseq = info.meituandayseq,
                elemeorderstatus = info.elemeorderstatus,
                takeOutBarCode = info.takeOutBarCode,

            };
        }

        /// <summary>
        /// Each item must be an ORDERANDDETAILINFOS.OrderDetailInfo. The price-tag flag is not
        /// copied from the item but looked up in the goods catalogue by goods id.
        /// </summary>
        public static List<PosOrderDetail> ConvertPosOrderDetails(List<object> orderDetails)
        {
            List<PosOrderDetail> tempOrderDetails = new List<PosOrderDetail>();
            foreach (object item in orderDetails)
            {
                ORDERANDDETAILINFOS.OrderDetailInfo info = (ORDERANDDETAILINFOS.OrderDetailInfo)item;
                PosOrderDetail detail = new PosOrderDetail();
                detail.cashierdiscount = info.cashierdiscount;
                detail.createat = info.createat;
                detail.createby = info.createby;
                detail.goodsinfoid = info.goodsinfoid;
                detail.goodsinfoname = info.goodsinfoname;
                detail.goodspackageid = info.goodspackageid;
                detail.goodspackagename = info.goodspackagename;
                detail.id = info.id;
                detail.isdeleted = info.isdeleted;
                detail.isfreeofcharge = info.isfreeofcharge;
                detail.ispackage = info.ispackage;
                detail.isrefund = info.isrefund;
                detail.lastupdateat = info.lastupdateat;
                detail.lastupdateby = info.lastupdateby;
                detail.orderinfoid = info.orderinfoid;
                detail.quantity = info.quantity;
                detail.receivedamount = info.receivedamount;
                detail.saleprice = info.saleprice;
                detail.salepriceactual = info.salepriceactual;
                detail.size = info.size;
                detail.taste = info.taste;
                detail.totalamount = info.totalamount;
                var temp = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == detail.goodsinfoid).FirstOrDefault();
                // Goods not found in the catalogue, or with no price-tag value, are not
                // price-tagged.
                detail.ispricetag = temp != null && temp.ispricetag == true;
                tempOrderDetails.Add(detail);
            }

            return tempOrderDetails;
        }

        /// <summary>
        /// 时间戳转换为Datetime
        /// </summary>
        /// <param name="TimeStamp">Unix时间戳格式</param>
        /// <param name="AccurateToMilliseconds">精确到毫秒，默认为精确到秒</param>
        /// <returns></returns>
        public static DateTime TimeStampToDatetime(long TimeStamp, bool AccurateToMilliseconds = false)
        {
            // The base is 1970-01-01 converted to local time using the current time zone offset.
            // The stamp is added as ticks: 10,000 per millisecond or 10,000,000 per second, so
            // 1000 with milliseconds selected gives the base plus one second.
            System.DateTime time = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            if (AccurateToMilliseconds)
            {
                //毫秒级时间戳
                return time.AddTicks(TimeStamp * 10000);
            }
            else
            {
                return time.AddTicks(TimeStamp * 10000000);
            }
        }

        /// <summary>
        /// Datetime转换为时间戳毫秒级
        /// </summary>
        /// <param name="mDateTime"></param>
        /// <returns></returns>
        public static long DatetimeToTimeStamp(DateTime mDateTime)
        {
            // The inverse of the millisecond form of TimeStampToDatetime, using the same local
            // base. Integer division drops sub-millisecond ticks, so a value converted there and
            // back returns the same stamp.
            DateTime dStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            long lTime = (mDateTime.Ticks - dStart.Ticks) / 10000;//除10000调整为13位 
            return lTime;
        }

        /// <summary>
        /// Copies same-named public properties from any object into a new T. A missing or null
        /// source value leaves the target property at its default. Values go through
        /// Convert.ChangeType, with Nullable&lt;&gt; targets converted to their underlying type, so
        /// a value that does not implement IConvertible or does not fit the target type throws. A
        /// null source returns an empty new T.
        /// </summary>
        public static T ConvertObject<T>(object asObject) where T : new()
        {
            T target = new T();//创建T对象
            if (asObject != null)
            {
                //通过反射获取对象的类型
                Type asObjectType = asObject.GetType();
                //遍历T类型的所有属性，属性名必须和asObject的属性名一致
                foreach (PropertyInfo tproperty in typeof(T).GetProperties())
                {
                    object objectValue = null;
                    //在asObject对象中查找是否存在tproperty.Name这个名称的属性
                    PropertyInfo property = asObjectType.GetProperty(tproperty.Name);
                    object value = property?.GetValue(asObject, null);
                    if (value is object)//如果存在这个属性
                    {
                        if (tproperty.PropertyType.IsGenericType == false)
                        {
                            objectValue = Convert.ChangeType(value, tproperty.PropertyType);//按照T property的类型转成对应的类型
                        }
                        else
                        { //判断是否为Nullable类型
                            if (tproperty.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                            {
                                //获取可null类型中的实际类型信息
                                objectValue = Convert.ChangeType(value, Nullable.GetUnderlyingType(tproperty.PropertyType));
                            }
                            else
                            {
                                objectValue = Convert.ChangeType(value, tproperty.PropertyType);
                            }
                        }
                        //设置asObject属性的值
                        tproperty.SetValue(target, objectValue, null);
                    }
                }
            }
            return target;
        }
    }
}
