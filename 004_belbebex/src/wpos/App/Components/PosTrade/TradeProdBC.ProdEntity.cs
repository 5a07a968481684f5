/*
 * Builds the sale lines (RetailProdInfo) of the current trade from scanned or selected goods, and
 * writes operation records to the cashier database. AddEntity is the entry point. It first tries
 * to merge the goods into a matching line already in _retailEntity. Otherwise it calls
 * myProdEntity to build a new line, appends it, and for a package appends one zero-priced child
 * line per component right after it. myProdEntity copies goods data, applies the member price
 * policy (partly through GetGoodsVipSalePrice) and derives totals, the member discount and the
 * line discount from shared session state in CurrUserLogin; GetGoodsVipSalePrice also writes
 * VipPrice back onto the GoodTemp it receives. WritePosLog is static and independent of the rest,
 * and serialises its inserts through a shared database lock.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.cds.master;
using belbebex.pos.cds.models.goods;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using belbebex.pos.model.cashierdb;
using belbebex.pos.vip;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class TradeProdBC
    {
        #region 初始化方法

        /// <summary>
        /// 设置Entity
        /// </summary>
        /// <returns>RetailProdInfo</returns>
        public RetailProdInfo myProdEntity(GoodTemp goodTemp, string BarCode = "", List<GoodTemp> mGoodses = null, bool isJHTGAdd = false, bool isTiWeight = false)
        {
            // Builds a single sale line from goodTemp, or from the entries of mGoodses when that
            // list is given. A non-empty BarCode overrides the goods barcode. isJHTGAdd skips
            // member pricing, and isTiWeight is copied onto the line. If every candidate is null,
            // entity stays null and null is returned.
            List<GoodTemp> temps = new List<GoodTemp>();
            if (mGoodses != null)
            {
                temps = mGoodses;
            }
            else
            {
                temps.Add(goodTemp);
            }
            RetailProdInfo entity = null;
            int GroupCount = 0;
            foreach (GoodTemp item in temps)
            {
                if (item == null) continue;
                entity = new RetailProdInfo();
                InitRetailProdEntity(entity);
                // From == 1 marks a package. The line keeps the component list, and its prime
                // price is the package price plus every component's AddPrice, e.g. 30 + 2 + 3 =
                // 35.
                if (item.From == 1)
                {
                    entity.IsPackage = true;
                    entity.GoodTemps = new List<GoodTemp>();
                    if (item.GoodTempsList != null)
                    {
                        entity.GoodTemps = item.GoodTempsList;
                        entity.PrimeSalePrice = item.PrimeSalePrice + item.GoodTempsList.Sum(kk => kk.AddPrice);
                    }
                }

                entity.GoodsId = item.Id;
                entity.Specifications = item.StandardName;
                entity.GoodsCode = item.GoodScode;
                entity.GoodsName = item.ProdName;
                entity.saleTaxRate = item.saleTaxRate;
                entity.UnitName = item.UnitName;

                entity.BarCode = BarCode != "" ? BarCode : item.BarCode;
                entity.Quantity = item.Quantity;
                // Toweigh and PriceType are stored as strings; AddEntity later tests Isweigh
                // against "1".
                entity.Isweigh = item.Toweigh + "";
                entity.PriceType = item.PriceType + "";
                entity.Vip1Price = item.Memprice;
                entity.Vip2Price = item.Memprice2;
                entity.Vip3Price = item.Memprice3;
                entity.Vip4Price = item.Memprice4;
                entity.Vip5Price = item.Memprice5;
                entity.FreeGoodsId = item.FreeGoodsId;
                entity.IsPriceOpen = item.IsPriceOpen;
                entity.IsChangePrice = item.IsChangePrice;
                entity.IsAllowChangePrice = item.isAllowChangePrice;
                entity.IsTemp = item.IsTemp;
                entity.IsDiscOpen = item.IsDscOpen;
                entity.IsDsc = item.IsDsc;
                entity.IsQtyOpen = item.IsQtyOpen;
                entity.IsCanDel = item.IsCanDel;
                entity.PackageNotice = item.PackageNotice;
                entity.PromotionInfo = item.PromotionInfo;
                entity.IsCanGive = item.IsCanGive;
                entity.IsSupply = CurrUserLogin.IsSupply;//供应商还是本地
                entity.VipDscPrice = 0;
                entity.IsPricetag = item.isPricetag;
                // Packages already received their prime price above, so only plain goods take it
                // straight from item.
                if (!entity.IsPackage)
                {
                    entity.PrimeSalePrice = item.PrimeSalePrice;
                }
                entity.SalePrice = item.SalePrice;
                entity.isTiWeight = isTiWeight;
                // Member pricing runs only when a member is attached (VipID non-zero), outside a
                // JHTG add, and when goodTemp, the parameter rather than the loop item, is not
                // price-changed.
                if (!isJHTGAdd && !goodTemp.IsChangePrice&&CurrUserLogin.CurrSaleTradeInfo.VipID!=0)//复合条盘
                {
                    // The member price is applied only when there is no barcode or the goods are
                    // not weighed, or for weighed goods when the barcode is 13 digits long with
                    // isAmountCode off, or 18 digits long with ScaleTotalType 1, or with
                    // ScaleTotalType 2 on goods whose price may not be changed.
                    if (string.IsNullOrEmpty(BarCode) || item.Toweigh == 0 ||
                        (item.Toweigh == 1 && ((item.BarCode.Length == 13 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                        || (item.BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 1 ||
                        (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && !item.isAllowChangePrice))))))
                    {
                        // Policy 0 keeps goodTemp's own sale price rounded to two places. Policy 3
                        // discounts here. Every other policy (1, 2 or any unknown value) is
                        // resolved by GetGoodsVipSalePrice.
                        if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                        {
                            // 会员的价格策略，0:无优惠，按照商品的既定价格卖给会员
                            // 1:使用会员价销售 2:根据换算率 N  最后保留整形 3:折扣销售
                            entity.SalePrice = Math.Round(goodTemp.SalePrice , 2, MidpointRounding.AwayFromZero); //保证会员掉会员价后会掉到零售价
                        }
                        else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                        {
                            // Worked example: prime 12.50 and discountrate 88 give a reduction of
                            // round(12.50 × 12 / 100) = 1.50, so SalePrice is 11.00. A null
                            // discountrate counts as 100, which means no reduction. Only the
                            // reduction is rounded, with midpoints rounded away from zero.
                            entity.SalePrice = entity.PrimeSalePrice -  Math.Round(entity.PrimeSalePrice * (100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate ?? 100)) / 100,2, MidpointRounding.AwayFromZero);
                            entity.VipPrice = entity.SalePrice.ToString("0.##");
                        }
                        else
                        {
                            // The component add prices are passed separately, so the member price
                            // is worked out on the base price and then raised by them. The callee
                            // may also set goodTemp.VipPrice, which is read on the next line.
                            entity.SalePrice = GetGoodsVipSalePrice(goodTemp, item.GoodTempsList == null ? 0 : item.GoodTempsList.Sum(v => v.AddPrice));
                            entity.VipPrice = goodTemp.VipPrice;
                        }
                    }
                }

                // SalePriceActual starts as the sale price and is rewritten below only when a line
                // discount rate applies.
                entity.SalePriceActual = entity.SalePrice;
                // The member discount is the line amount at the prime price minus the amount at
                // the sale price, both taken from Barcode13WeightCodeDeal; free lines get zero.
                // The Total passed in is the value left by InitRetailProdEntity, because Total is
                // assigned only on the next line.
                entity.VipDscPrice = item.IsFree ? 0 : PosCalculate.Barcode13WeightCodeDeal(entity.PrimeSalePrice, entity.Quantity, entity.isWeightCode13, entity.isAmountCode, entity.Total) - PosCalculate.Barcode13WeightCodeDeal(entity.SalePrice, entity.Quantity, entity.isWeightCode13, entity.isAmountCode, entity.Total);
                entity.Total = PosCalculate.Barcode13WeightCodeDeal(entity.SalePrice, entity.Quantity, entity.isWeightCode13, entity.isAmountCode, entity.Total);

                entity.TakeOutPrice = item.Takeoutprice;
                entity.DscTotal = 0;
                entity.IsFree = item.IsFree;
                // A free line moves its whole prime amount into DscTotal and its total becomes
                // zero.
                if (entity.IsFree)
                {
                    entity.DscTotal = PosCalculate.Barcode13WeightCodeDeal(entity.PrimeSalePrice, entity.Quantity, entity.isWeightCode13, entity.isAmountCode, entity.Total);
                    entity.Total = 0;
                }

                // A DscRate other than 100 is a line discount in percent; 100 means no line
                // discount.
                if (item.DscRate.CompareTo(100) != 0)
                {
                    entity.DscRate = item.DscRate;
                    // MljTotal is the line-discount amount. With SalePriceActual 10, DscRate 90
                    // and quantity 3 it is 30 − 9.00 × 3 = 3.00. The discounted unit price is
                    // rounded before it is multiplied by the quantity.
                    entity.MljTotal = Math.Round((entity.SalePriceActual * entity.Quantity) - (Math.Round(entity.SalePriceActual * entity.DscRate / 100, 2, MidpointRounding.AwayFromZero) * entity.Quantity), 2, MidpointRounding.AwayFromZero);
                    // DscTotal is the gap between the prime and actual amounts minus the member
                    // discount, so the member discount is not counted twice.
                    entity.DscTotal = Math.Round(PosCalculate.Barcode13WeightCodeDeal(entity.PrimeSalePrice,
                            entity.Quantity, entity.isWeightCode13, entity.isAmountCode, entity.Total) - PosCalculate.Barcode13WeightCodeDeal(entity.SalePriceActual,
                            entity.Quantity, entity.isWeightCode13, entity.isAmountCode, entity.Total) - entity.VipDscPrice
                            , 2, MidpointRounding.AwayFromZero);
                    // SalePriceActual becomes the per-unit price left after the three discounts. A
                    // zero quantity would divide by zero, so the price is set to 0 instead.
                    if (entity.Quantity != 0)
                    {
                        entity.SalePriceActual = Math.Round((PosCalculate.Barcode13WeightCodeDeal(entity.PrimeSalePrice,
                            entity.Quantity, entity.isWeightCode13, entity.isAmountCode, entity.Total)
                            - entity.DscTotal - entity.MljTotal - entity.VipDscPrice) / entity.Quantity, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        entity.SalePriceActual = 0;
                    }

                }
                entity.IsDel = false;
                entity.IsAdjust = false;
                // AddEntity replaces this cashier id with the current cashier's id.
                entity.CashierID = -999;
                entity.TradeFlag = "T";
                entity.DscFlag = "";
                entity.IsScore = true;

                // Each line gets a fresh GUID, and package children point at their parent through
                // ParentRetailLocalId.
                entity.RetailLocalId = Guid.NewGuid().ToString();
                entity.ParentRetailLocalId = item.ParterRetailLocalId;
                entity.boxPrice = item.boxPrice;
                // GroupCount is 1 after the first non-null item, so the loop always stops there
                // and only that item's line is returned.
                GroupCount = GroupCount + 1;
                if (GroupCount > 0)//扫码出来的商品条码只取一个
                {
                    break;
                }
            }
            return entity;
        }
        //取商品会员价
        private decimal GetGoodsVipSalePrice(GoodTemp goodTemp, decimal addprice)
        {
            // Resolves a member-aware unit price from the loaded catalogue. The id is looked up
            // first in GoodsInfo.Goodses and, failing that, treated as a package. When a POS menu
            // is loaded (PosMenuGoodses non-empty), the menu entry for the same id is consulted,
            // and its saleprice replaces the catalogue price when the effective menu has
            // isCustomPrice 1. addprice is added to every result, and the final value is rounded
            // to two places, with midpoints rounded away from zero.
            Decimal _price = 0;
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(p => p.id == goodTemp.Id);
            if (goods != null)
            {
                if (null != CurrUserLogin.CurrReadAllOpt.PosMenuGoodses
                    && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                {
                    //套餐商品是不改价格 取当前商品的价格 别的是取套餐中商品的价格
                    var goodstemp = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FirstOrDefault(p => p.goodsid == goodTemp.Id);
                    //0:未启用；1:启用
                    bool isCustomPrice = false;
                    // A missing effective menu leaves custom pricing off.
                    if (CurrUserLogin.CurrReadAllOpt.EffectPosMenu != null)
                    {
                        isCustomPrice = CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice == 1;
                    }

                    if (goodstemp != null)
                    {
                        // Without a member code, the menu or catalogue price is used unchanged
                        // (the else branch below).
                        if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                        {
                            //会员的价格策略，0:无优惠，按照商品的既定价格卖给会员 1:使用会员价销售 2:根据换算率 N  最后保留整形 3:折扣销售
                            var m = CurrUserLogin.CurrSaleTradeInfo.VipType;
                            // Policy 0 sells at the plain price.
                            if (m.preferentialpolicy == 0)
                            {
                                if (isCustomPrice)
                                {
                                    _price = (Decimal)goodstemp.saleprice + addprice;
                                }
                                else
                                {
                                    _price = (Decimal)goods.saleprice + addprice;
                                }
                            }
                            else if (m.preferentialpolicy == 2)
                            {
                                // Policy 2 takes the price from the GetRelayVipPrice or
                                // GetRelayMemPrice helper with the member type as input. VipPrice
                                // is captured before addprice is added, so the shown member price
                                // excludes the component add prices.
                                if (isCustomPrice)
                                {
                                    _price = goodstemp.GetRelayVipPrice(m,0);
                                }
                                else
                                {
                                    _price = goods.GetRelayMemPrice(m);
                                }
                                goodTemp.VipPrice = _price.ToString("0.##");
                                _price += addprice;
                            }
                            else
                            {
                                // Any other policy, including 1 and 3, discounts by discountrate
                                // when it is present; a null rate falls back to the plain price.
                                if (m.discountrate == null)
                                {
                                    if (isCustomPrice)
                                    {
                                        _price = Convert.ToDecimal((Decimal?)goodstemp.saleprice + addprice);
                                    }
                                    else
                                    {
                                        _price = Convert.ToDecimal((Decimal?)goods.saleprice + addprice);
                                    }
                                }
                                else
                                {
                                    //会员折扣价格
                                    decimal _goodsscore = (decimal)goods.saleprice;
                                    if (isCustomPrice)
                                    {
                                        _goodsscore = (decimal)goodstemp.saleprice;
                                    }
                                    // Worked example: saleprice 20, addprice 2 and discountrate 95
                                    // give 22 − round(22 × 5 / 100) = 22 − 1.10 = 20.90. Here the
                                    // add prices are discounted too, and VipPrice includes them.
                                    _price = _goodsscore + addprice - Math.Round((_goodsscore + addprice) * ((100 - Convert.ToDecimal(m.discountrate))
                                                           / 100), 2, MidpointRounding.AwayFromZero);
                                    goodTemp.VipPrice = _price.ToString("0.##");
                                }
                            }
                        }
                        else
                        {
                            if (isCustomPrice)
                            {
                                _price = (Decimal)goodstemp.saleprice + addprice;
                            }
                            else
                            {
                                _price = (Decimal)goods.saleprice + addprice;
                            }
                        }
                    }
                    else
                    {
                        // Goods that have no entry in the loaded menu keep the price already on
                        // goodTemp, plus the add prices.
                        _price = goodTemp.SalePrice + addprice;
                    }
                }
                else if (null != goods)
                {
                    // With no menu loaded, the same policy choice is made against the catalogue
                    // goods only.
                    if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                    {
                        var m = CurrUserLogin.CurrSaleTradeInfo.VipType;
                        if (m.preferentialpolicy == 0)
                        {
                            _price = (Decimal)goods.saleprice + addprice;
                        }
                        else if (m.preferentialpolicy == 2)
                        {
                            _price = goods.GetRelayMemPrice(m);
                            goodTemp.VipPrice = _price.ToString("0.##");
                            _price += addprice;
                        }
                        else
                        {
                            if (m.discountrate == null)
                            {
                                _price = (Decimal)goods.saleprice + addprice;
                            }
                            else
                            {
                                // This uses the same discount formula as the menu branch, applied
                                // to the catalogue saleprice.
                                _price = goods.saleprice + addprice - Math.Round((goods.saleprice + addprice) * ((100 - Convert.ToDecimal(m.discountrate))
                                                       / 100), 2, MidpointRounding.AwayFromZero);
                                goodTemp.VipPrice = _price.ToString("0.##");
                            }
                        }
                    }
                    else
                    {
                        _price = (Decimal)goods.saleprice + addprice;
                    }
                    
                }
            }
            else
            {
                //查询套餐会员价
                Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(p => p.id == goodTemp.Id).FirstOrDefault();
                // The package path follows the goods path, with package.saleprice in place of the
                // goods price.
                if (null != CurrUserLogin.CurrReadAllOpt.PosMenuGoodses
                    && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                {
                    //套餐商品是不改价格 取当前商品的价格 别的是取套餐中商品的价格
                    var goodstemp = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FindAll(p => p.goodsid == goodTemp.Id).FirstOrDefault();
                    // With a loaded menu but no menu entry for this id, _price stays 0 and the
                    // method returns 0.
                    if (goodstemp != null)
                    {
                        //0:未启用；1:启用
                        bool isCustomPrice = false;
                        if (CurrUserLogin.CurrReadAllOpt.EffectPosMenu != null)
                        {
                            isCustomPrice = CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice == 1;
                        }

                        if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                        {
                            var vip = CurrUserLogin.CurrSaleTradeInfo.VipType;
                            if (vip.preferentialpolicy == 0)
                            {
                                if (isCustomPrice)
                                {
                                    _price = (decimal)goodstemp.saleprice + addprice;
                                }
                                else
                                {
                                    _price = package.saleprice + addprice;
                                }
                            }
                            else if (vip.preferentialpolicy == 2)
                            {
                                if (isCustomPrice)
                                {
                                    _price = goodstemp.GetRelayVipPrice(vip, 0);
                                }
                                else
                                {
                                    // package.GetRelayVipPrice receives the package saleprice as
                                    // its second argument, while the menu entry is called with 0.
                                    _price = package.GetRelayVipPrice(vip, package.saleprice);
                                }
                                goodTemp.VipPrice = _price.ToString("0.##");
                                _price += addprice;
                            }
                            else
                            {
                                // A package whose isDsc is "0" is left out of the member discount
                                // and keeps its plain price.
                                if (vip.discountrate == null || (!string.IsNullOrEmpty(package.isDsc) && package.isDsc.Equals("0")))
                                {
                                    if (isCustomPrice)
                                    {
                                        _price = (decimal)goodstemp.saleprice + addprice;
                                    }
                                    else
                                    {
                                        _price = package.saleprice + addprice;
                                    }
                                }
                                else
                                {
                                    //会员折扣价格
                                    decimal _goodsscore = 0;
                                    if (isCustomPrice)
                                    {
                                        _goodsscore = (decimal)goodstemp.saleprice;
                                    }
                                    else
                                    {
                                        _goodsscore = package.saleprice;
                                    }
                                    _price = _goodsscore + addprice - Math.Round((_goodsscore + addprice) * ((100 - Convert.ToDecimal(vip.discountrate))
                                                           / 100), 2, MidpointRounding.AwayFromZero);
                                    goodTemp.VipPrice = _price.ToString("0.##");
                                }
                            }
                        }
                        else
                        {
                            // Non-members pay the menu price here even when isCustomPrice is off,
                            // unlike the goods path.
                            _price = (decimal)goodstemp.saleprice + addprice;
                        }
                    }
                }
                else if (null != package)
                {
                    // With no menu loaded, the package price follows the same policy rules.
                    if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                    {
                        var vip = CurrUserLogin.CurrSaleTradeInfo.VipType;
                        if (vip.preferentialpolicy == 0)
                        {
                            _price = (decimal)package.saleprice + addprice;
                        }
                        else if (vip.preferentialpolicy == 2)
                        {
                            _price = package.GetRelayVipPrice(vip, package.saleprice);
                            goodTemp.VipPrice = _price.ToString("0.##");
                            _price += addprice;
                        }
                        else
                        {
                            if (vip.discountrate == null)
                            {
                                _price = (decimal)package.saleprice + addprice;
                            }
                            else
                            {
                                _price = package.saleprice + addprice - Math.Round((package.saleprice + addprice) * ((100 - Convert.ToDecimal(vip.discountrate))
                                                       / 100), 2, MidpointRounding.AwayFromZero);
                                goodTemp.VipPrice = _price.ToString("0.##");
                            }
                        }
                    }
                    else
                    {
                        _price = package.saleprice + addprice;
                    }
                }

            }
            // Every branch ends here; a case that matched nothing leaves 0.
            return Math.Round(_price, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 新建Entity
        /// </summary>
        /// <param name="Flag">Flag</param>
        public RetailProdInfo AddEntity(int Flag, GoodTemp goodTemp, string BarCode, bool isnew, decimal price, decimal amount, ref int _RecOrder, bool isJHTGAdd = false, string jhtgCode = "", string jhtgChannelCode = "", decimal coupnPriceActual = 0, bool isTiWeight = false)
        {
            // Adds goodTemp to the current trade and returns the affected line. Flag multiplies a
            // new line's quantity and total, and is added to a merged line's quantity. _RecOrder
            // returns the line's index in _retailEntity. When the customer display shows goods
            // images, the goods id and image path are sent to it first.
            if (CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsShowGoodsImage)
            {
                CdsMaster.SendGoodsInfo(new GoodsInfo
                {
                    GoodsId = goodTemp.Id.ToString(),
                    UpdateType = GoodsUpdateType.Add,
                    GoodsImagePath = Path.Combine(SystemFilePath.GoodsOriginalPictures, goodTemp.ImageName)
                });
            }

            // -1 is what the caller sees when no line is returned.
            _RecOrder = -1;

            // Merging is tried only for plain goods (From 0), not for JHTG adds, not when the
            // caller asks for a new line, and only while IsAutoMerge is 0. The uncoded goods item
            // is never merged.
            if (!isJHTGAdd && goodTemp.From == 0 && !isnew && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge == 0)
            {
                if ((CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null
                                && goodTemp.GoodScode != CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodscode)
                    ||
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods == null)
                {
                    int i = 0;
                    bool isNoSalesOrder = false;
                    // i tracks the position in _retailEntity, so _RecOrder can report the index of
                    // the merged line.
                    foreach (var item in _retailEntity)
                    {
                        // With table service on, only lines with Status 0 that are not refunds may
                        // take the new quantity; otherwise every line qualifies.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            isNoSalesOrder = item.Status == 0 && item.IsRefund == false;
                        }
                        else
                        {
                            isNoSalesOrder = true;
                        }
                        // A line matches on goods id, free-goods id and supply flag. It must not
                        // be a package child, deleted, voucher-promoted, flagged isTiWeight, or
                        // carry a JHTG code. A null PromotionInfo also blocks the match.
                        if (item.GoodsId == goodTemp.Id && !item.IsPackageRetail && goodTemp.From == 0
                            && item.FreeGoodsId == goodTemp.FreeGoodsId && !item.IsDel
                            && isNoSalesOrder && item.IsSupply == CurrUserLogin.IsSupply
                            && item.PromotionInfo != null && item.PromotionInfo.PromotionType != (int)SaleKind.PromotionVoucher
                            && item.isTiWeight==false
                            && string.IsNullOrEmpty(item.JHTGCode))//从主界面直接输入
                        {
                            // Unchanged lines without specs merge by adding Flag to their
                            // quantity.
                            if (!item.IsChange)
                            {
                                if (item.GoodsSpecs == null || item.GoodsSpecs.Count == 0)//规格处理
                                {
                                    // When RoundRange is 1, nCutDegree is non-zero and nAutoCut is
                                    // neither 0 nor 4, the line's wipe-out amount is reset before
                                    // its quantity changes.
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0
                                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 &&
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
                                    {
                                        PosCalculate.SingleWipeOutAmountReset(new List<RetailProdInfo> { item });
                                    }
                                    _RecOrder = i;
                                    item.Quantity += Flag;
                                    // The member discount is recomputed for the new quantity, and
                                    // Total becomes the sale price times the quantity.
                                    item.VipDscPrice = item.IsFree ? 0 : PosCalculate.Barcode13WeightCodeDeal(item.PrimeSalePrice, item.Quantity, item.isWeightCode13, item.isAmountCode, item.Total) - PosCalculate.Barcode13WeightCodeDeal(item.SalePrice, item.Quantity, item.isWeightCode13, item.isAmountCode, item.Total);
                                    item.Total = (item.SalePrice) * item.Quantity;
                                    return item;
                                }
                            }
                            // Lines tied to a free-goods id that are not free, not weighed and not
                            // price-changed have their quantity set to amount rather than
                            // incremented.
                            if (!item.IsChangePrice && item.FreeGoodsId != 0 && !item.IsFree && item.Isweigh != "1")//从主界面直接输入
                            {
                                _RecOrder = i;
                                item.Quantity = amount;
                                // Worked example: SalePrice 10, DscRate 90 and quantity 2 give
                                // MljTotal = 1 × 2 = 2 and DscTotal = 2 − 2 = 0. Total adds
                                // flavor_price for each unit, and SalePriceActual is the
                                // discounted unit price plus flavor_price, or 0 for a zero
                                // quantity.
                                item.MljTotal = (item.SalePrice * (100 - item.DscRate) / 100) * item.Quantity;
                                item.DscTotal = (item.SalePrice * (100 - item.DscRate) / 100) * item.Quantity - item.MljTotal;
                                item.VipDscPrice = item.IsFree ? 0 : PosCalculate.Barcode13WeightCodeDeal(item.PrimeSalePrice, item.Quantity, item.isWeightCode13, item.isAmountCode, item.Total) - PosCalculate.Barcode13WeightCodeDeal(item.SalePrice, item.Quantity, item.isWeightCode13, item.isAmountCode, item.Total);
                                item.Total = ((item.SalePrice) * item.Quantity) + item.flavor_price * item.Quantity;
                                item.SalePriceActual = (item.Quantity == 0) ? 0 : ((item.SalePrice * item.DscRate / 100) * item.Quantity / item.Quantity + item.flavor_price);
                                return item;
                            }
                        }
                        i = i + 1;
                    }

                }
            }

            // No line was merged, so a fresh line is built.
            RetailProdInfo entityTemp = myProdEntity(goodTemp, BarCode, null, isJHTGAdd, isTiWeight);
            // The specification name is appended in parentheses unless it is "0", e.g. "Tea" with
            // "Large" becomes "Tea(Large)".
            if (!String.IsNullOrEmpty(goodTemp.StandardName))
            {
                entityTemp.GoodsName = String.IsNullOrEmpty(goodTemp.StandardName) ||
                    (!String.IsNullOrEmpty(goodTemp.StandardName) && goodTemp.StandardName.Equals("0")) ?
                    entityTemp.GoodsName : entityTemp.GoodsName + "(" + goodTemp.StandardName + ")";
            }

            if (entityTemp == null)
            {
                return entityTemp;
            }

            // Flag scales both quantity and total, so Flag −1 on a quantity-1 line gives quantity
            // −1 and a negated total.
            entityTemp.Quantity = entityTemp.Quantity * Flag;
            entityTemp.Total = entityTemp.Total * Flag;
            // The count taken before Add is the new line's index.
            entityTemp.RecOrder = _retailEntity.Count;
            entityTemp.CashierID = CurrUserLogin.CurrentUserRight.CashierID;

            entityTemp.Tare = goodTemp.GoodTare;
            // JHTG adds drop the line discount, record the code and channel, and set the coupon
            // discount to the sale price minus the coupon price. For packages the component add
            // prices are taken off first, e.g. 25 − 3 − 18 = 4.
            if (isJHTGAdd)
            {
                entityTemp.DscTotal = 0;
                entityTemp.JHTGCode = jhtgCode;
                entityTemp.JHTGWayCode = jhtgChannelCode;
                entityTemp.CoupnSalePrice = coupnPriceActual;
                if (entityTemp.IsPackage && entityTemp.GoodTemps != null)//如果是优惠劵的套餐类型 不需要改套餐下的商品的价格
                {
                    decimal addprice = entityTemp.GoodTemps.Sum(x => x.AddPrice);
                    entityTemp.CoupnDsc = entityTemp.SalePrice - addprice - coupnPriceActual;
                }
                else
                {
                    entityTemp.CoupnDsc = entityTemp.SalePrice - coupnPriceActual;
                }

                // LaunchMode 1 marks the line as price-changed, clears MljTotal and sets Gaijiahou
                // to the coupon price.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
                {
                    entityTemp.isChangedPrice = true;
                    entityTemp.MljTotal = 0;
                    entityTemp.IsChange = true;
                    entityTemp.Gaijiahou = coupnPriceActual;
                }
                entityTemp.isTiWeight = false;//金街添加的商品 全部按照件来销售
            }
            else if (entityTemp.IsFree && entityTemp.PromotionInfo.PromotionType == (int)SaleKind.Promotion)
            {
                // Free lines from a Promotion-type promotion get this reason. The test reads
                // PromotionInfo.PromotionType, so a free line reaching it needs PromotionInfo set.
                entityTemp.FreeReasonString = "促销活动";
            }
            _RecOrder = entityTemp.RecOrder;
            _retailEntity.Add(entityTemp);
            // Each package component becomes its own line directly after the parent, with every
            // price and total zeroed so the money stays on the parent. Its quantity is the
            // component quantity times the parent's, e.g. 2 × 3 = 6.
            if (entityTemp.IsPackage)
            {
                foreach (var item in entityTemp.GoodTemps)
                {
                    RetailProdInfo entity = myProdEntity(item, "");
                    if (entity != null)
                    {
                        entity.AddPrice = item.AddPrice;
                        entity.DetailOldId = entityTemp.DetailId;
                        entity.RecOrder = _retailEntity.Count;
                        entity.IsPackageRetail = true;
                        // The parent link is set only when the component has none yet, and it is
                        // also written back into the source GoodTemp.
                        if (entity.ParentRetailLocalId == null)
                        {
                            entity.ParentRetailLocalId = entityTemp.RetailLocalId;
                            item.ParterRetailLocalId = entity.ParentRetailLocalId;
                        }
                        entity.IsPackageOptionalGroup = item.IsPackageOptionalGroup;     //组合中商品是否可换标记(0可换,1不可换)
                        entity.PackageOptionalGroupID = item.CodeId;                   //组合中商品的组合ID
                        entity.SalePrice = 0;
                        entity.SalePriceActual = 0;
                        entity.DscTotal = 0;
                        entity.Total = 0;
                        entity.PrimeSalePrice = 0;
                        entity.PreTotal = 0;
                        // The component's own RetailLocalId replaces the GUID that myProdEntity
                        // generated.
                        entity.RetailLocalId = item.RetailLocalId;
                        entity.PreDscTotal = 0;

                        entity.Vip1Price = 0;
                        entity.Vip2Price = 0;
                        entity.Vip3Price = 0;
                        entity.Vip4Price = 0;
                        entity.Vip5Price = 0;
                        entity.VipDscPrice = 0;
                        entity.HandDscTotal = 0;
                        entity.Quantity = entity.Quantity * entityTemp.Quantity;
                        if (!isJHTGAdd && item.IsFree && entityTemp.PromotionInfo.PromotionType == (int)SaleKind.Promotion)
                        {
                            entity.FreeReasonString = "促销活动";
                        }
                        entity.MljTotal = 0;
                        _retailEntity.Add(entity);
                    }
                }
            }

            if (!isJHTGAdd)
            {
                //清除已选商品的参与打折或者重算
                GetCurrProdDsc(goodTemp.Id, _retailEntity);
            }
            return entityTemp;
        }

        /// <summary>
        /// 修改Entity中利润最低的值
        /// </summary>
        /// <param name="PordID">商品ID</param>
        public void GetCurrProdDsc(int PordID, List<RetailProdInfo> RetailEntity)
        {
            // A goods id of 0 returns at once.
            if (PordID == 0)
            {
                return;
            }

            Decimal retailProdSum = 0;
            Decimal LeastPrice = 0;

            Decimal surveyDiscountRatesYXDscTotal = 0;
            Decimal surveyDiscountRatesYYHYDscTotal = 0;
            Decimal surveyDiscountRatesYQDYHQDscTotal = 0;

            // Sums the quantity of this goods id's lines that are not deleted, adjusted,
            // discounted or free.
            foreach (var item in RetailEntity)
            {
                if (item.IsDel == false && item.IsAdjust == false && item.IsDsc == false && item.IsFree == false && item.GoodsId == PordID)
                {
                    retailProdSum += item.Quantity;
                }
            }
            if (LeastPrice.CompareTo(surveyDiscountRatesYXDscTotal) > 0)
            {
                LeastPrice = surveyDiscountRatesYXDscTotal;
            }
            if (LeastPrice.CompareTo(surveyDiscountRatesYYHYDscTotal) > 0)
            {
                LeastPrice = surveyDiscountRatesYYHYDscTotal;
            }
            if (LeastPrice.CompareTo(surveyDiscountRatesYQDYHQDscTotal) > 0)
            {
                LeastPrice = surveyDiscountRatesYQDYHQDscTotal;
            }

        }

        #endregion

        #region Pos 写日志

        /// <summary>
        /// Inserts one HistLSPosLog row. The description is the tsysfunc name for funcCode, when
        /// one is found, followed by posLog. The timestamp uses the format "yyyy-MM-dd HH:mm:ss",
        /// and the row is stored with IsUpSend "0" and an empty UploadTime.
        /// </summary>
        public static void WritePosLog(string posLog, string funcCode = "")
        {
            // ReadAllOpt._dbLock serialises this write with any other code that locks the same
            // object. Each call opens its own connection and disposes of it.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection dbConnection = ReadAllOpt.GetConnectionNew())
                    {
                        using (var db = new CashierDataContext(dbConnection))
                        {
                            // The connection is opened explicitly only when it is closed.
                            if (db.Connection.State == ConnectionState.Closed)
                            {
                                db.Connection.Open();
                            }
                            // With the default empty funcCode the lookup usually finds no name,
                            // and the description is just posLog.
                            string temp = db.tsysfunc.Where(o => o.FuncCode == funcCode).Select(o => o.FuncName).FirstOrDefault();
                            string infoStr = "";
                            if (!String.IsNullOrEmpty(temp))
                            {
                                infoStr = temp;
                            }
                            HistLSPosLog log = new HistLSPosLog
                            {
                                ID = Convert.ToString(Guid.NewGuid()),
                                DesOperation = infoStr + posLog,
                                FuncCode = funcCode,
                                IsUpSend = "0",
                                OrganID = CurrUserLogin.OragId,
                                POSID = int.Parse(CurrUserLogin.PosCode),
                                StoreID = -999,
                                UploadTime = ""
                            };
                            // If reading CashierID throws, the error is logged and the row is
                            // still saved, with a null UserID.
                            try
                            {
                                log.UserID = CurrUserLogin.CurrentUserRight.CashierID;
                            }
                            catch (Exception ex)
                            {
                                _log.Error("WritePosLog 发生错误", ex);
                                log.UserID = null;
                            }
                            log.sDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            db.HistLSPosLog.InsertOnSubmit(log);
                            db.SubmitChanges();

                            _log.Debug("保存 POS 登录时间：" + DateTime.Now.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and swallowed, so callers never receive an exception
                    // from this method.
                    _log.Error("写操作日志失败", ex);
                }
            }
        }
        #endregion
    }
}
