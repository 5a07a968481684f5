/*
 * Holds the edit state for one line in the shopping cart. The constructor copies quantity, prices,
 * discounts and gift flags from a RetailProdInfo. It then rebuilds the unit price, discount rate
 * and subtotal according to which price-change mode the line was last edited in. Caller-set
 * permission flags, the line's own settings, its promotion type and global POS options decide
 * which edits the IsCan properties allow. The Set...Tips methods write the first matching refusal
 * reason into the tip strings. Topping selections live in a lazily created ToppingsViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.@extension;
using belbebex.wpos.App.Components.PosCashier.Models;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.Components.PosTrade.ViewModels
{

    /// <summary>
    /// 已点商品修改数量、改折、改价、规格操作业务类
    /// </summary>
    public class CardDetailEditViewModel
    {
        /// <summary>
        /// Used only by PromotionType, to look up which promotion a free item belongs to.
        /// </summary>
        private TradeProdBC _tradeProdBc = TradeProdBC.Instance;

        /// <summary>
        /// 口味是否变动
        /// </summary>
        public bool TastesChange;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cardRetail"></param>
        public CardDetailEditViewModel(RetailProdInfo cardRetail)
        {
            // These copies run before the mode branch because the branch reads OriginalSalePrice
            // and the discount totals.
            Quantity = cardRetail.Quantity;
            OriginalSalePrice = cardRetail.PrimeSalePrice;
            IsGived = cardRetail.IsFree;
            GiveReason = cardRetail.FreeReason;
            CardRetail = cardRetail;
            IsSpecFree = cardRetail.IsSpecFree;
            DscQuantity = cardRetail.DscQuantity;
            DscZhengDan = cardRetail.DscZhengDan;
            MljTotal = cardRetail.MljTotal;
            BarcodeSingleWipeOutAmount = cardRetail.BarcodeSingleWipeOutAmount;

            // Each branch below overwrites this cast, so any changedPriceType other than 1, 2 or 3
            // ends up as None.
            PriceChangedFrom = (PriceChangedFromEnum)cardRetail.changedPriceType;
            ChangedPrice = cardRetail.changedPrice;
            if (CardRetail.changedPriceType == 1) //改方案2：修改价格（即折后单价）
            {
                PriceChangedFrom = PriceChangedFromEnum.ChangePrice;
                SalePrice = cardRetail.changedPrice;
                // DiscRate is a percentage. For example, an original price of 20 and a changed
                // price of 15 give 15 / 20 * 100 = 75. An original price of 0 gives 0 instead of
                // dividing by zero.
                DiscRate = OriginalSalePrice == 0 ? 0 : SalePrice / OriginalSalePrice * 100;
                // The subtotal is the total minus the rounding-off amount, the whole-order
                // discount and the promotion amount, then DecRound. For example, 50 - 0.5 - 2 - 0
                // = 47.5.
                SubTotalAmount = (cardRetail.Total - cardRetail.MljTotal - cardRetail.DscZhengDan - cardRetail.DscQuantity).DecRound(); //修改折后价的小计 数量*折后价   
            }
            else if (CardRetail.changedPriceType == 2) //改方案3：修改折扣
            {
                PriceChangedFrom = PriceChangedFromEnum.ChangeDiscRate;
                // In this mode changedPrice stores the discount rate, not a price.
                DiscRate = cardRetail.changedPrice;
                SubTotalAmount = (cardRetail.Total - cardRetail.MljTotal - cardRetail.DscZhengDan - cardRetail.DscQuantity).DecRound(); //修改折扣的小计 折后价总价
                // The unit price is derived back from the total: (Total - MljTotal - rounded
                // flavor_price * Quantity + BarcodeSingleWipeOutAmount) / Quantity, with a
                // quantity of 0 treated as 1. For example, total 30, MljTotal 0, flavor 1,
                // quantity 2 and wipe-out 0 give (30 - 2) / 2 = 14.
                SalePrice = ((cardRetail.Total - cardRetail.MljTotal - (cardRetail.flavor_price * cardRetail.Quantity).DecRound() + cardRetail.BarcodeSingleWipeOutAmount)
                    / (cardRetail.Quantity == 0 ? 1 : cardRetail.Quantity)).DecRound();
                // For a member whose preferential policy is 3, the stored rate is replaced by one
                // recomputed from the derived unit price. For example, 14 / 20 * 100 = 70.
                if (CurrUserLogin.CurrSaleTradeInfo.VipType != null && CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                {
                    DiscRate = OriginalSalePrice == 0 ? 0 : SalePrice / OriginalSalePrice * 100;//vip优惠方案 固定折扣
                }
            }
            else if (CardRetail.changedPriceType == 3) //改方案4：修改小计金额
            {
                PriceChangedFrom = PriceChangedFromEnum.ChangeTotal;
                // In this mode changedPrice is the subtotal, and the unit price is derived from it
                // by removing the toppings. For example, subtotal 25, flavor 0.5 and quantity 2
                // give (25 - 1) / 2 = 12.
                SubTotalAmount = cardRetail.changedPrice;
                SalePrice = ((SubTotalAmount - (cardRetail.flavor_price * cardRetail.Quantity).DecRound() + cardRetail.BarcodeSingleWipeOutAmount)
                    / (cardRetail.Quantity == 0 ? 1 : cardRetail.Quantity)).DecRound();
                DiscRate = OriginalSalePrice == 0 ? 0 : SalePrice / OriginalSalePrice * 100;
            }
            else
            {
                PriceChangedFrom = PriceChangedFromEnum.None;
                DiscRate = cardRetail.DscRate; //折扣百分比
                SubTotalAmount = (cardRetail.Total - cardRetail.MljTotal - cardRetail.DscZhengDan - cardRetail.DscQuantity).DecRound();//折后总价（考虑了赠品促销变类型）
                // SalePriceActual includes the per-unit topping price, so subtracting flavor_price
                // leaves the base price. For example, 12.5 - 0.5 = 12.
                SalePrice = cardRetail.SalePriceActual - cardRetail.flavor_price; //折后单价，不含小料金额
            }
        }

        /// <summary>
        /// 1.	在购物车界面可选择清空该商品绑定的已点小料
        /// </summary>
        public PosStackSell SellClearModel{set; get;}

        /// <summary>
        /// 商品规格+原料
        /// </summary>
        public List<GoodTemp> SpecList { get; set; }

        #region Property

        /// <summary>
        /// The line being edited. The constructor reads from it and writes nothing back to it.
        /// </summary>
        public RetailProdInfo CardRetail { get; set; }

        /// <summary>
        /// 规格，原料，加料
        /// </summary>
        private ToppingsViewModel _toppingsViewModel;
        public ToppingsViewModel ToppingsModel
        {
            // The getter never returns null. Assigning null makes the next read create a new,
            // empty model.
            get { return _toppingsViewModel ?? (_toppingsViewModel = new ToppingsViewModel()); }
            set { _toppingsViewModel = value; }
        }

        #region 控件是否可用
        /// <summary>
        /// 是否可删除
        /// </summary>
        public bool IsCanDelete
        {

            get
            {
                // Each rule returns false as soon as it fails: permission, the item's own delete
                // setting, a non-zero status on a table order, then package detail.
                if (!AuthDelete)//是否可删除
                    return false;

                if (!CardRetail.IsCanDel)//商品资料中配置是否可以删除
                    return false;

                //已打印的后接订单不可删除V1.0.18
                if (CardRetail.Status != 0 && IsHoujie)
                    return false;
                if (IsPackageRetail)//套餐明细
                    return false;
                return true;
            }
        }
        /// <summary>
        ///  回台未点设置是否可赠送
        /// </summary>
        public bool IsCanGive
        {
            get
            {
                if (!AuthGive)//是否可赠送
                    return false;
                if (!CardRetail.IsCanGive)//商品资料中配置是否可以赠送
                    return false;
                //已打印的后接订单不可赠送V1.0.18
                if (CardRetail.Status != 0 && IsHoujie)
                    return false;
                if (IsPackageRetail)//套餐明细
                    return false;

                if (!string.IsNullOrEmpty( CardRetail.JHTGCode ))//前置核销类型的商品
                    return false;
                // Reads PromotionInfo directly rather than PromotionType, so for a free item this
                // check does not repeat the promotion lookup.
                if (CardRetail.PromotionInfo.PromotionType == (int)PromotionTypeEnum.Matsu)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// 添加修改或挂起时如果不是后接 可以修改数量
        /// 判断是否未落单 是 可以修改价格 否 不可以修改
        /// </summary>
        public bool IsCanChangeQuantity
        {
            get
            {
                if (!AuthChangeQuantity)//改数权限
                    return false;
                if (CardRetail.IsFree && CardRetail.FreeGoodsId > 0)//最终数量从__数量促销方案__里取得的赠菜
                    return false;

                if (IsPackageRetail) // 套餐明细
                    return false;
                if (IsBarScaleInput)//商家设置条码称后，允许手工输入金额或者手工输入称重的条码不允许改数
                    return false;
                if (CardRetail.Isweigh == ((int)GeneralYesNoEnum.Yes).ToString() && IsAutoWeighing)//称重商品，且选择了自动称重的，不允许修改数量
                    return false;

                //已打印的后接订单不可改数V1.0.18
                if (CardRetail.Status != 0 && IsHoujie)
                    return false;

                //对于奇偶促销、赠菜不允许改数量
                if (PromotionType == (int)PromotionTypeEnum.OddEven)
                    return false;

                // 满金额减对套餐商品不允许改数量
                if (PromotionType == (int)PromotionTypeEnum.SubtractAmount && CardRetail.IsPackage)
                    return false;

                if (CardRetail.FreeGoodsId > 0)
                    return false;
                // A weighed item with PriceType "0" cannot change quantity.
                if ( CardRetail.Isweigh == "1" && CardRetail.PriceType == "0")  // 称重商品 如果价格类型为元/千克则修改数量某些情况会触发异常；
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(CardRetail.JHTGCode))//前置核销类型的商品
                    return false;
                return true;

            }

           
        }
        /// <summary>
        /// 添加修改或挂起时如果不是后接 可以改折
        /// </summary>
        public bool IsCanDiscRate
        {
            get
            {

                // Unlike IsCanPrice, every promotion type other than UnLimit blocks a discount
                // change, including quantity promotions.
                if (!AuthChangeDiscRate)//折扣改价权限
                    return false;
                // Both halves of this condition reduce to IsGived, so a line marked as a gift in
                // this editor is blocked whatever CardRetail.IsFree holds.
                if ((CardRetail.IsFree && IsGived) || (!CardRetail.IsFree && IsGived))
                    return false;
                if (!CardRetail.IsDiscOpen)//商品是否允许折扣
                    return false;
                if (IsPackageRetail) // 套餐明细
                    return false;
                if (IsBarScaleInput)//商家设置条码称后，允许手工输入金额或者手工输入称重的条码不允许改折
                    return false;
                if (CardRetail.Isweigh == ((int)GeneralYesNoEnum.Yes).ToString() && IsAutoWeighing)//称重商品，且选择了自动称重的，不允许修改折扣
                    return false;
                //已打印的后接订单不可改价V1.0.18
                if (CardRetail.Status != 0 && IsHoujie)
                    return false;
                //有促销的商品不允许改折扣
                if (PromotionType!= (int)PromotionTypeEnum.UnLimit)
                    return false;
                if ( !string.IsNullOrEmpty(CardRetail.JHTGCode) )//前置核销类型的商品
                    return false;
                return true;
            }
        }

        /// <summary>
        /// 是否允许改方案3：折扣
        /// </summary>
        public void SetDiscRateTips()
        {
            // The first matching condition picks the message. An empty string means none of the
            // listed reasons applies.
            if (!AuthChangeDiscRate)
            {
                DiscRateTips = "无折扣权限";
            }
            else if (!CardRetail.IsDiscOpen)
            {
                DiscRateTips = "不可折扣";
            }
            else if ((CardRetail.IsFree && IsGived) || (!CardRetail.IsFree && IsGived))
            {
                DiscRateTips = "赠品不可折扣";
            }
            else if (PromotionType == (int)PromotionTypeEnum.OddEven)
            {
                DiscRateTips = "奇偶促销不可折扣";
            }
            else if (PromotionType == (int)PromotionTypeEnum.FullDiscount)
            {
                DiscRateTips = "单品促销不可折扣";
            }
            else if (PromotionType == (int)PromotionTypeEnum.SubtractAmount)
            {
                DiscRateTips = "满减促销不可折扣";
            }
            else if (PromotionType == (int)PromotionTypeEnum.Qty)
            {
                DiscRateTips = "数量促销不可折扣";
            }
            else if (PromotionType == (int)PromotionTypeEnum.Matsu)
            {
                DiscRateTips = "买赠促销不可折扣";
            }
            else if (IsPackageRetail)
            {
                DiscRateTips = "套餐明细不可折扣"; //套餐明细
            }
            else if (IsBarScaleInput)
            {
                DiscRateTips = "条码秤商品不可折扣";//商家设置条码称后，允许手工输入金额或者手工输入称重的条码不允许改折
            }
            else if (CardRetail.Isweigh == ((int)GeneralYesNoEnum.Yes).ToString() && IsAutoWeighing)
            {
                DiscRateTips = "称重商品不可折扣";//称重商品，且选择了自动称重的，不允许折扣
            }
            else if (CardRetail.Status != 0 && IsHoujie)
            {
                DiscRateTips = "已落单不可折扣";//已打印的后接订单不可改价
            }
            else if (!string.IsNullOrEmpty(CardRetail.JHTGCode))
            {
                DiscRateTips = "前置核销商品不可折扣";//前置核销类型的商品
            }
            else
            {
                DiscRateTips = string.Empty;
            }
        }

        /// <summary>
        /// 是否允许改方案2：价格
        /// </summary>
        public bool IsCanPrice
        {
            get
            {
                // Quantity promotions are not in this list, so a line under a quantity promotion
                // can still have its price changed.
                if (!AuthChangePrice)
                    return false;
                if (!IsAllowChangePrice)
                    return false;
                if ((CardRetail.IsFree && IsGived) || (!CardRetail.IsFree && IsGived))
                    return false;
                if (PromotionType == (int)PromotionTypeEnum.OddEven)
                    return false;
                if (PromotionType == (int)PromotionTypeEnum.FullDiscount)
                    return false;
                if (PromotionType == (int)PromotionTypeEnum.SubtractAmount)
                    return false;
                if (PromotionType == (int)PromotionTypeEnum.Matsu)
                    return false;
                if (IsPackageRetail) // 套餐明细
                    return false;
                if (IsBarScaleInput)//商家设置条码称后，允许手工输入金额或者手工输入称重的条码不允许改价
                    return false;
                if (CardRetail.Isweigh == ((int)GeneralYesNoEnum.Yes).ToString() && IsAutoWeighing)//称重商品，且选择了自动称重的，不允许修改价格
                    return false;
                // Statuses 1, 2 and 3 on a table order each block a price change. Status 0, or any
                // value above 3, passes these checks.
                if (CardRetail.Status == 1 && IsHoujie)
                    return false;//已打印的后接订单不可改价V1.0.18
                if (CardRetail.Status == 2 && IsHoujie)
                    return false;
                if (CardRetail.Status == 3 && IsHoujie)
                    return false;
                if ( !string.IsNullOrEmpty(CardRetail.JHTGCode) )//前置核销类型的商品
                    return false;
                return true;
            }
        }

        /// <summary>
        /// 是否允许改价
        /// </summary>
        public void SetPriceTips()
        {
            // Follows the same order of checks as IsCanPrice. PriceTips is left empty when none of
            // the reasons applies.
            if (!AuthChangePrice)
            {
                PriceTips = "无改价权限";
            }
            else if (!IsAllowChangePrice)
            {
                PriceTips = "不允许改价";
            }
            else if ((CardRetail.IsFree && IsGived) || (!CardRetail.IsFree && IsGived))
            {
                PriceTips = "赠品不允许改价";
            }
            else if (PromotionType == (int)PromotionTypeEnum.OddEven)
            {
                PriceTips = "奇偶促销不允许改价";
            }
            else if (PromotionType == (int)PromotionTypeEnum.FullDiscount)
            {
                PriceTips = "单品促销不允许改价";
            }
            else if (PromotionType == (int)PromotionTypeEnum.SubtractAmount)
            {
                PriceTips = "满减促销不允许改价";
            }
            //数量促销允许改价
            else if (PromotionType == (int)PromotionTypeEnum.Matsu)
            {
                PriceTips = "买赠促销不允许改价";
            }
            else if (IsPackageRetail)
            {
                PriceTips = "套餐明细不允许改价"; //套餐明细
            }
            else if (IsBarScaleInput)
            {
                PriceTips = "条码秤商品不允许改价";
            }
            else if (CardRetail.Isweigh == ((int)GeneralYesNoEnum.Yes).ToString() && IsAutoWeighing)
            {
                PriceTips = "称重商品不允许改价";
            }
            else if (CardRetail.Status == 1 && IsHoujie)
            {
                PriceTips = "已落单状态不允许改价";
            }
            else if (CardRetail.Status == 2 && IsHoujie)
            {
                PriceTips = "已支付状态不允许改价";
            }
            else if (CardRetail.Status == 3 && IsHoujie)
            {
                PriceTips = "等叫状态不允许改价";
            }
            else if (!string.IsNullOrEmpty(CardRetail.JHTGCode))
            {
                PriceTips = "前置核销商品不允许改价";
            }
            else
            {
                PriceTips = string.Empty;
            }
        }

        /// <summary>
        /// Uses the same conditions as IsCanChangeQuantity, with the status check placed before the
        /// promotion checks; the order only affects which message is shown.
        /// </summary>
        public void SetQuantityTips()
        {
            if (!AuthChangeQuantity)
            {
                QuantityTips = "无改数权限";
            }
            else if (CardRetail.IsFree && CardRetail.FreeGoodsId > 0)
            {
                QuantityTips = "赠品不可改数";
            }
            else if (IsPackageRetail)
            {
                QuantityTips = "套餐明细不可改数";
            }
            else if (IsBarScaleInput)
            {
                QuantityTips = "条码秤商品不可改数";
            }
            else if (CardRetail.Isweigh == ((int)GeneralYesNoEnum.Yes).ToString() && IsAutoWeighing)
            {
                QuantityTips = "称重商品不可改数";
            }
            else if (CardRetail.Status != 0 && IsHoujie)
            {
                QuantityTips = "已落单不可改数"; //已打印的后接订单不可改价V1.0.18
            }
            //对于奇偶促销、赠菜不允许改数量
            else if (PromotionType == (int)PromotionTypeEnum.OddEven)
            {
                QuantityTips = "奇偶促销不可改数";
            }
            else if (PromotionType == (int)PromotionTypeEnum.SubtractAmount && CardRetail.IsPackage)
            {
                QuantityTips = "满减套餐不可改数";
            }
            else if (CardRetail.Isweigh == ((int)GeneralYesNoEnum.Yes).ToString() && CardRetail.PriceType == "0")
            {
                QuantityTips = "称重商品不允许改数";
            }
            else if (!string.IsNullOrEmpty(CardRetail.JHTGCode))
            {
                QuantityTips = "前置核销商品不可改数";
            }
            else
            {
                QuantityTips = string.Empty;
            }
        }

        /// <summary>
        /// 商品资料是否允许改价 开启该属性，允许在购物车中手工改动所有商品价格
        /// </summary>
        public bool IsAllowChangePrice { get; set; }
        /// <summary>
        /// 是否套餐明细
        /// </summary>
        public bool IsPackageRetail
        {
            // Read from CardRetail on every access. CardRetail must therefore be set, as the
            // constructor does, or this throws a NullReferenceException.
            get { return CardRetail.IsPackageRetail; }
        }
        #region 条码称称重扫入的情况
        /// <summary>
        /// 条码称称重扫入的情况
        /// </summary>
        public bool IsBarScaleInput
        {
            get
            {
                // True only for items read from a scale barcode. A 13-character code is locked
                // when the amount-code option is on, or when it is off and weighed-code price
                // changes are disallowed. An 18-character code is locked when ScaleTotalType is
                // NoEdit, or when it is UseBarcode and the item allows price changes. Codes of any
                // other length are never locked. Both sides of the single | are evaluated, and the
                // result matches ||.
                return (CardRetail.isTiWeight && //条码秤条码读入的商品
                    ((CardRetail.BarCode.Length == 13 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode || (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeigheCodeAllowedChangPrice))) || 
                    (CardRetail.BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == (Int32)BarcodeScaleTotalType.NoEdit | (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == (Int32)BarcodeScaleTotalType.UseBarcode && CardRetail.IsAllowChangePrice)))));
            }
        }
        #endregion
        /// <summary>
        /// 改折权限
        /// </summary>
        public bool AuthChangeDiscRate { get; set; }
        /// <summary>
        /// 赠送权限
        /// </summary>
        public bool AuthGive { get; set; }
        /// <summary>
        /// 删除权限
        /// </summary>
        public bool AuthDelete { get; set; }
        /// <summary>
        /// 改价权限
        /// </summary>
        public bool AuthChangePrice { get; set; }
        /// <summary>
        /// 改数权限
        /// </summary>
        public bool AuthChangeQuantity { get; set; }

        /// <summary>
        /// 是否回台单
        /// </summary>
        public bool IsHoujie
        {
            // Read from the global options on every access. The status checks use it as the
            // table-order flag.
            get { return CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable; }
        }
        /// <summary>
        /// 是否自动称重
        /// </summary>
        public bool IsAutoWeighing
        {
            get { return CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight; }
        }
        /// <summary>
        /// 促销类型
        /// </summary>
        public int PromotionType
        {
            get
            {
                // A line that is free but not gifted in this editor has its promotion looked up
                // again. The lookup uses the member, package and weighed-item flags, so the line
                // reports the promotion that produced it. Any other line returns the stored type.
                // Each read of this property may repeat the lookup.
                var promotionType = CardRetail.PromotionInfo.PromotionType;
                if (CardRetail.IsFree && !IsGived)//赠菜
                {
                    //赠菜需要重新确定其所属的促销方案
                    promotionType = _tradeProdBc.CheckPromotion(CardRetail.GoodsId,
                        !String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName),//会员
                        CardRetail.IsPackage,//套餐
                        (CardRetail.Isweigh == ((int)GeneralYesNoEnum.Yes).ToString() && CardRetail.PriceType == "0"),//称重商品
                        null,
                        false).PromotionType;
                }

                return promotionType;
            }
        }

        /// <summary>
        /// 规格是否发生变动
        /// </summary>
        public bool SpecChanged
        {
            // True when a spec whose Id differs from the line's current GoodsId is selected. A
            // null selection counts as no change.
            get { return SelectedSpec != null && SelectedSpec.Id != CardRetail.GoodsId; }
        }
        #endregion

        #region 折扣改价控件
        /// <summary>
        /// 改价方案选择
        /// </summary>
        public PriceChangedFromEnum PriceChangedFrom { get; set; }

        /// <summary>
        /// 改价内容
        /// </summary>
        public decimal ChangedPrice { get; set; }
        #endregion

        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// 是否修改过价格
        /// </summary>
        public bool updatePrice{get;set;}

        /// <summary>
        /// 是否赠送
        /// </summary>
        public bool IsGived { get; set; }

        /// <summary>
        /// 赠送原因
        /// </summary>
        public object GiveReason { get; set; }


        /// <summary>
        /// 是否特价商品
        /// </summary>
        public bool IsSpecFree { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// 折扣百分比
        /// </summary>
        public decimal DiscRate { get; set; }


        /// <summary>
        /// 小计
        /// </summary>
        public decimal SubTotalAmount { get; set; }

        /// <summary>
        /// 商品资料原价，选规格时单价为规格价
        /// </summary>
        public decimal OriginalSalePrice { get; set; }

        /// <summary>
        /// 当前折后价
        /// </summary>
        public decimal SalePrice { get; set; }

        /// <summary>
        /// 上一次折后价
        /// </summary>
        public decimal LastSalePrice { get; set; }

        /// <summary>
        /// 输入折后价
        /// </summary>
        public decimal InputSalePrice { get; set; }


        /// <summary>
        /// 单品折扣具体金额
        /// </summary>
        public decimal SingleDiscount { get; set; }

        /// <summary>
        /// 折扣金额
        /// </summary>
        public decimal DscZhengDan { get; set; }

        /// <summary>
        /// 促销金额
        /// </summary>
        public decimal DscQuantity { get; set; }

        /// <summary>
        /// 抹零金额
        /// </summary>
        public decimal MljTotal { get; set; }

        /// <summary>
        /// 条码称称重金额
        /// </summary>
        public decimal BarcodeSingleWipeOutAmount { get; set; }

        /// <summary>
        /// 加价总额
        /// </summary>
        public decimal ExtraPriceTotal
        {
            get
            {
                // Sums the prices of the selected toppings, skipping null prices. No selection
                // gives 0; for example, prices 1.5, null and 2 sum to 3.5.
                if (SelectedToppings == null)
                    return 0;
                return SelectedToppings.Where(x => x.price != null).Sum(x => x.price.Value);
            }
        }


        public GoodTemp SelectedSpec { get; set; }

        public List<GoodsSpec> SelectedToppings
        {
            // Forwards to ToppingsModel. Since that getter never returns null, the null checks
            // here always find a model.
            get { return ToppingsModel?.SelectedToppings; }
            set
            {
                if (ToppingsModel != null)
                    ToppingsModel.SelectedToppings = value;
            }
        }
        public string QuantityTips { get; set; }

        #endregion

        /// <summary>
        /// DiscRateTips and PriceTips are written only by SetDiscRateTips and SetPriceTips, and
        /// stay null until those methods run.
        /// </summary>
        public string DiscRateTips { get; private set; }

        public string PriceTips { get; private set; }
    }
}
