/*
 * Decides which promotion applies to a goods item at sale time, and prepares trade item data.
 * CheckPromotion tries promotion kinds in a fixed priority against the promotion tables held in
 * CurrUserLogin.CurrReadAllOpt: buy-give, then amount reduction, then discount, then special
 * price, then quantity promotions. It uses CheckVipType to test member-grade limits, and
 * CheckQuantityPromotion repeats only the quantity step. InitRetailProdEntity resets a
 * RetailProdInfo to default values. GetProdIDNew and GetProdID open a modal new-product form and
 * hand back the chosen id through a ref parameter, with -999 meaning none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using log4net;
using System.Management.Instrumentation;
using belbebex.pos.constant;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 交易商品业务逻辑类
    /// </summary>
    public partial class TradeProdBC
    {
        #region 新加新商品时用到的方法

        /// <summary>
        /// 新加新商品弹出增加商品信息界面
        /// </summary>
        /// <returns></returns>
        public bool GetProdIDNew(List<GoodTemp> pp, ref int ProdID, Form ownerForm, bool isparentid = false)
        {

            // Passes an empty product code; the chosen id comes back through ProdID, which stays
            // -999 when the dialog yields nothing.
            return GetProdID(pp, ref ProdID, "", isparentid, ownerForm);
        }

        #endregion

        #region 促销与商品初始化

        /// <summary>
        /// 包装促销 - 根据商品Id 获取相应的商品促销.
        /// 如果 isJHTGProd= true, 则不处理促销
        /// </summary>
        /// <returns></returns>
        public PromotionModel CheckPromotion(int goodsId, bool isVip, bool isPackage,bool Isweigh, PosMemberGrade vipType = null,bool isJHTGProd=false)
        {
            // An empty model means "no promotion"; it is returned as is when promotions are off,
            // when isJHTGProd is set, or when no rule below matches.
            PromotionModel model = new PromotionModel();
            if (!CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition) { return model; } //判断促销是否启用
            if (isJHTGProd) { return model; }
            int customerType;
            // Only public or member is chosen here; the generic customer type is matched
            // separately inside each query.
            if (!isVip)
                customerType = (int)PromotionForCustomerType.公众客户;
            else
                customerType = (int)PromotionForCustomerType.会员;

            // An explicit grade argument wins; otherwise the current sale's member grade is used,
            // which may itself be null.
            var currVipType = vipType ?? CurrUserLogin.CurrSaleTradeInfo.VipType;

            // Any exception during the lookups is logged and turns the result into null, so
            // callers must handle null as well as the empty model.
            try
            {
                //1.判断是否有购物赠品
                var giveBuyGives = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives.
                    Join(CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions,
                    o => o.dietpromotionid,
                    pp => pp.id,
                    (o, pp) => new { o, pp })
                    .Where(a => a.o.goodsid == goodsId && a.o.isdeleted.Value == false
                        && a.pp.promotionstatus == (int)PromotionStatus.启用 && !a.pp.isdeleted
                        && (a.pp.forcustomertype == customerType &&
                        (isVip ? CheckVipType(a.o.dietpromotionid.GetValueOrDefault(), currVipType) : true) || a.pp.forcustomertype == (int)PromotionForCustomerType.通用)
                        && a.pp.promotiontype == (int)PromotionType.BuyGive && a.pp.forscopetype != (int)PromotionForScopeType.固定商品)
                    .Select(a => a.o)
                    .ToList()
                    ;
                // In the query above, && binds before ||, so a generic-customer promotion passes
                // without CheckVipType, while a member promotion must also pass the grade check.
                // Fixed-goods scope promotions are excluded in every step. When any buy-give row
                // matches, no other promotion kind is tried, even if none of these rows ends up
                // producing a model.
                if (giveBuyGives.Count > 0)
                {
                    // Every row is visited and each hit overwrites model, so the last qualifying
                    // row in list order is the one returned.
                    foreach (var buyGive in giveBuyGives)
                    {
                        // Rows with no gift goods id (zero or less) are skipped.
                        if (buyGive.givegoodsid > 0)
                        {
                            int promotionId = (int)buyGive.dietpromotionid;

                            PosPromotion datum = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions
                                .Where(o => o.id == promotionId)
                                .FirstOrDefault();
                            // A row whose promotion header is not found is skipped rather than
                            // failing.
                            if (datum == null)
                            {
                                continue;
                            }

                            //非套餐商品
                            Item prod = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                .Where(o => o.id == buyGive.givegoodsid)
                                .FirstOrDefault();
                            // The gift may be an ordinary goods item or a package; the package
                            // lookup only counts when no goods item has that id. If neither is
                            // found, model is left unchanged.
                            if (prod != null)
                            {
                                model = new PromotionModel(datum, buyGive);
                            }

                            //套餐商品
                            Package packDatum = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(o => o.id == buyGive.givegoodsid).FirstOrDefault();
                            if (prod == null && packDatum != null)
                            {
                                model = new PromotionModel(datum, buyGive);
                            }
                        }
                    }
                }
                else
                {
                    //2.1判断是否有满减
                    var satisfyReduce = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces.Join(
                       CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions,
                       o => o.dietpromotionid,
                       pp => pp.id,
                       (o, pp) => new { o, pp })
                       .Where(a => a.o.goodsid == goodsId && a.o.isdeleted.Value == false
                       && (a.pp.forcustomertype == customerType &&
                       (isVip ? CheckVipType(a.o.dietpromotionid.GetValueOrDefault(), currVipType) : true) || a.pp.forcustomertype == (int)PromotionForCustomerType.通用)
                       && a.pp.promotionstatus == (int)PromotionStatus.启用 && !a.pp.isdeleted
                       && a.pp.promotiontype == (int)PromotionType.金额满减 && a.pp.forscopetype != (int)PromotionForScopeType.固定商品)
                       .Select(a => a.o)
                       .FirstOrDefault();
                    // Only the first matching reduction row is used. If its header is missing,
                    // model stays empty and the later promotion kinds are still not tried.
                    if (satisfyReduce != null)
                    {
                        int promotionId = (int)satisfyReduce.dietpromotionid;
                        PosPromotion datum = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions
                            .Where(o => o.id == promotionId)
                            .FirstOrDefault();
                        if (datum != null)
                        {
                            model = new PromotionModel(datum, satisfyReduce);
                        }
                    }
                    else
                    {
                        //2.2判断是否有折扣
                        var disCount = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts.Join(
                            CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions,
                            o => o.dietpromotionid,
                            pp => pp.id,
                            (o, pp) => new { o, pp })
                            .Where(a => a.o.goodsid == goodsId && a.o.isdeleted.Value == false
                            && (a.pp.forcustomertype == customerType &&
                            (isVip ? CheckVipType(a.o.dietpromotionid.GetValueOrDefault(), currVipType) : true) || a.pp.forcustomertype == (int)PromotionForCustomerType.通用)
                            && a.pp.promotionstatus == (int)PromotionStatus.启用 && !a.pp.isdeleted
                            && a.pp.promotiontype == (int)PromotionType.折扣促销 && a.pp.forscopetype != (int)PromotionForScopeType.固定商品)
                            .Select(a => a.o)
                            .FirstOrDefault();
                        // Weighed goods never get a discount promotion: with Isweigh true, control
                        // falls through to the special-price step even if a discount row matched.
                        if (disCount != null && !Isweigh)
                        {
                            int promotionId = (int)disCount.dietpromotionid;
                            PosPromotion datum = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions
                                .Where(o => o.id == promotionId)
                                .FirstOrDefault();
                            if (datum != null)
                            {
                                model = new PromotionModel(datum, disCount);
                            }
                        }
                        else
                        {
                            //3.判断是否有固定折扣
                            var special = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial.Join(
                            CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions,
                            o => o.dietpromotionid,
                            pp => pp.id,
                            (o, pp) => new { o, pp })
                            .OrderByDescending(p => p.o.id)
                            .Where(a => a.o.goodsid == goodsId && a.o.isdeleted.Value == false
                                && Convert.ToDateTime(a.pp.starttime) <= DateTime.Now && Convert.ToDateTime(a.pp.endtime) >= DateTime.Now
                                && (a.pp.forcustomertype == customerType &&
                                (isVip ? CheckVipType(a.o.dietpromotionid.GetValueOrDefault(), currVipType) : true) || a.pp.forcustomertype == (int)PromotionForCustomerType.通用)
                                && a.pp.promotionstatus == (int)PromotionStatus.启用 && !a.pp.isdeleted
                                && a.pp.promotiontype == (int)PromotionType.下指定会员折 && a.pp.forscopetype != (int)PromotionForScopeType.固定商品)
                            .Select(a => a.o)
                            .FirstOrDefault();
                            // Special rows are sorted by row id descending before filtering, so
                            // the highest-id matching row wins. The row must also be inside its
                            // start and end time, compared with DateTime.Now.
                            if (special != null)
                            {
                                int promotionId = (int)special.dietpromotionid;
                                PosPromotion datum = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions
                                    .Where(o => o.id == promotionId)
                                    .FirstOrDefault();
                                if (datum != null)
                                {
                                    model = new PromotionModel(datum, special);
                                }
                            }
                            else
                            {
                                //4.判断是否有数量满减
                                var list = CurrUserLogin.CurrReadAllOpt.TradePromotion.EffectiveQuantityPromotion.OrderByDescending(x => x.Body.createat);
                                // Quantity promotions are tried newest createat first, and the
                                // first one that passes the customer checks and both goods checks
                                // is returned.
                                foreach (var item in list)
                                {
                                    if (item.Body != null)
                                    {
                                        PosPromotion posPromotion = item.Body;
                                        // Generic promotions skip both the customer-type and the
                                        // grade checks; others must match the customer type, and
                                        // for members the grade too.
                                        if (posPromotion.forcustomertype != (int)PromotionForCustomerType.通用)
                                        {
                                            if (posPromotion.forcustomertype != customerType)
                                            {
                                                continue;
                                            }
                                            if (isVip)
                                            {
                                                if (!CheckVipType(item.Body.id, currVipType))
                                                {
                                                    continue;
                                                }
                                            }
                                        }

                                        // ExistGoods and ExistGoods_Enhance must both be true. The
                                        // promotion item itself becomes the result.
                                        if (item.ExistGoods(goodsId, posPromotion.id, isPackage))
                                        {
                                            if (item.ExistGoods_Enhance(goodsId, posPromotion.id, isPackage))
                                            {
                                                model = item;
                                                break;
                                            }
                                        }
                                    }
                                }
                            } 
                        }
                    }
                }  
                return model;
            }
            catch (Exception e)
            {
                _log.Error("商品附加促销信息出错：", e);
                // Null here signals a failure, as distinct from the empty model that means "no
                // promotion".
                return null;
            }
        }

        /// <summary>
        /// Runs only the quantity-promotion step of CheckPromotion. The grade used is exactly
        /// vipType, with no fallback to the current sale's grade. Unlike CheckPromotion, it returns
        /// null rather than an empty model when promotions are disabled.
        /// </summary>
        public PromotionModel CheckQuantityPromotion(int goodsId, bool isVip, bool isPackage, PosMemberGrade vipType)
        {
           PromotionModel model = new PromotionModel();
            // Callers cannot tell "promotions off" from an exception, because both give null.
            if (!CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition) { return null; } //判断促销是否启用
            int customerType;
            if (!isVip)
                customerType = (int)PromotionForCustomerType.公众客户;
            else
                customerType = (int)PromotionForCustomerType.会员;
            try
            {
                var datum = CurrUserLogin.CurrReadAllOpt.TradePromotion.EffectiveQuantityPromotion.OrderByDescending(x => x.Body.createat);
                foreach (var item in datum)
                {
                    if (item.Body != null)
                    {
                        PosPromotion posPromotion = item.Body;
                        // Same customer filtering as in CheckPromotion: generic promotions pass
                        // directly, others need a matching customer type and, for members, a
                        // passing grade check.
                        if (posPromotion.forcustomertype != (int)PromotionForCustomerType.通用)
                        {
                            if (posPromotion.forcustomertype != customerType)
                            {
                                continue;
                            }
                            if (isVip)
                            {
                                if (!CheckVipType(item.Body.id, vipType))
                                {
                                    continue;
                                }
                            }
                        }

                        if (item.ExistGoods(goodsId, posPromotion.id, isPackage))
                        {
                            if (item.ExistGoods_Enhance(goodsId, posPromotion.id, isPackage))
                            {
                                model = item;
                                break;
                            }
                        }
                    }
                }

                // When nothing matched, this is the empty model created at the start.
                return model;
            }
            catch (Exception e)
            {
                _log.Error("商品附加数量促销信息出错：", e);
                return null;
            }
        }


        /// <summary>
        /// Collects the grade ids allowed by a promotion, ignoring deleted rows and rows flagged
        /// exclude, and tests whether the given grade is among them. A promotion with no such rows
        /// has no grade limit, so the result is true.
        /// </summary>
        public bool CheckVipType(int promotionId, PosMemberGrade vipType)
        {
            string typeIds = string.Join<int>(",",
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCustomerV4.FindAll(x =>
                 x.dietPromotionId == promotionId && !x.isDeleted && !x.exclude).Select(x => x.typeId).ToArray());

            // 验证促销是否有限制
            if (string.IsNullOrEmpty(typeIds)) { return true; }
            
            // Wrapping the list in commas lets a whole-id search work. For example, ids 3 and 12
            // give ",3,12,"; grade 2 searches for ",2," and is not found, whereas a bare "2" would
            // wrongly match inside "12".
            typeIds = string.IsNullOrEmpty(typeIds) ? typeIds : ("," + typeIds + ",");
            
            // When vipType is null, the search string is just ",", which the wrapped list always
            // contains, so the result is true.
            return typeIds.Contains("," + (vipType != null ? vipType.id.ToString() + "," : ""));
        }

        /// <summary>
        /// 试卖 - 初始化商品实体
        /// </summary>
        public void InitRetailProdEntity(RetailProdInfo tmp)
        {
            // Resets a trial-sale item to neutral values: one unit, zero prices and totals, and
            // -999 for cashier and handler ids as the "none" marker. Both rates start at 100,
            // while the discount and flag fields are cleared.
            tmp.Quantity = 1;
            tmp.BarCode = "";
            tmp.CashierID = -999;
            tmp.Total = 0;
            tmp.TradeFlag = "T";
            tmp.Vip1Price = 0;
            tmp.Vip2Price = 0;
            tmp.Vip3Price = 0;
            tmp.Vip4Price = 0;
            tmp.Vip5Price = 0;
            tmp.DefSCore = 0;
            tmp.DefSCoreRate = 100;
            tmp.DscFlag = "";
            tmp.DscTotal = 0;
            tmp.IsAdjust = false;
            tmp.IsDel = false;
            tmp.IsIntCount = false;
            tmp.IsFree = false;
            // The item counts towards score by default, while every discount flag starts off.
            tmp.IsScore = true;
            tmp.SalePrice = 0;
            tmp.PrimeSalePrice = 0;
            tmp.GoodsCode = "";
            tmp.GoodsId = 0;
            tmp.GoodsName = "";
            tmp.RecOrder = 0;
            tmp.IsDsc = false;//是否参与单品打折
            tmp.IsDiscOpen = false;//是否单品打折弥补记录
            tmp.PControl = "0000000000";
            tmp.HandUserId = -999;
            tmp.HandDscTotal = 0;
            tmp.IsPackage = false;
            tmp.AutoDsc = 0;
            tmp.DscTran = 0;
            tmp.MljTotal = 0;
            tmp.IsBarCodeProd = "0"; //是否是自定义产生的Barcode
            tmp.DscRate = 100;

            // A new list is assigned so the item does not share goods entries with any earlier
            // item.
            tmp.GoodTemps = new System.Collections.Generic.List<GoodTemp>();
        }

        #endregion

        #region 内部方法
        /// <summary>
        /// 弹出商品新增初始化信息
        /// </summary>
        /// <param name="prodId"></param>
        /// <returns></returns>
        bool GetProdID(List<GoodTemp> pp, ref int prodId, string proCode = "", bool isparentid = false, Form ownerForm = null)
        {
            // The sentinel is set first so that every failure path, including an exception, leaves
            // prodId at -999.
            prodId = -999;
            try
            {
                // The using block disposes the form once ProdId has been read.
                using (var frm = new FrmNewProdInfo(pp, proCode, false))
                {
                    // ShowDialog blocks until the form closes; ownerForm may be null, in which
                    // case no owner is given.
                    frm.ShowDialog(ownerForm);
                    // The form reports -999 when no product was created or chosen.
                    if (frm.ProdId != -999)
                    {
                        prodId = frm.ProdId;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and reported as false, with prodId still -999.
                _log.Error("GetProdID：", e);
                return false;
            }
        }
        #endregion
        
    }
}
