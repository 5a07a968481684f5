/*
 * Builds the goods rows and the goods total for a delivery-order receipt from the order lines in
 * `_posOrderDetails` and a list of `CustomizeSettlementTemplate` entries. `InitDeliveryGoodsList`
 * replaces `PrintGoodsInfos` with a header row from `GetTitleModelOfSale`, then appends one row
 * per order line, filling in its category, prices, subtotal, name prefixes and notes. It writes
 * the summed amount into the "amount" template entry, or hides that entry when there are no lines,
 * and always hides the two refund-dish entries. `InitKuCunGoodList` runs on rows that already
 * exist and overwrites each row's actual price with its original price.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        /// <summary>
        /// Builds the header row, which holds column titles as strings in the same fields later
        /// rows use for values. Defaults are set first, then overridden by the matching child texts
        /// of the "dish-goods" template entry. The "dish-actualPrice" child sets the Subtotal
        /// column, while "dish-univalent" sets the actual unit price column.
        /// </summary>
        private PrintGoodsInfo GetTitleModelOfSale(List<CustomizeSettlementTemplate> list)
        {
            var model = new PrintGoodsInfo
            {
                GoodsPriceActual = "单价",
                GoodsPrice = "原价",
                GoodsName = "名称",
                Count = "数量",
                UnitName = "单位",
                Subtotal = "小计",
            };

            var goodsCustomize = list.FirstOrDefault(x => x.id == "dish-goods");
            if (goodsCustomize != null)
            {
                var goodsNameCustomize = goodsCustomize.childs.FirstOrDefault(x => x.id == "dish-name");
                if (goodsNameCustomize != null)
                {
                    model.GoodsName = goodsNameCustomize.text;
                }

                var goodsCountCustomize = goodsCustomize.childs.FirstOrDefault(x => x.id == "dish-count");
                if (goodsCountCustomize != null)
                {
                    model.Count = goodsCountCustomize.text;
                }

                var goodsUnitCustomize = goodsCustomize.childs.FirstOrDefault(x => x.id == "dish-unit");
                if (goodsUnitCustomize != null)
                {
                    model.UnitName = goodsUnitCustomize.text;
                }

                var goodsUnivalentCustomize = goodsCustomize.childs.FirstOrDefault(x => x.id == "dish-univalent");
                if (goodsUnivalentCustomize != null)
                {
                    model.GoodsPriceActual = goodsUnivalentCustomize.text;
                }

                var goodsActualPriceCustomize = goodsCustomize.childs.FirstOrDefault(x => x.id == "dish-actualPrice");
                if (goodsActualPriceCustomize != null)
                {
                    model.Subtotal = goodsActualPriceCustomize.text;
                }
            }

            return model;
        }

        /// <summary>
        /// 初始化外卖订单商品
        /// </summary>
        /// <returns></returns>
        private void InitDeliveryGoodsList(List<CustomizeSettlementTemplate> list)
        {
            if (_posOrderDetails != null && _posOrderDetails.Count > 0)
            {
                // The header row is always at index 0, so any earlier contents of PrintGoodsInfos
                // are discarded here.
                PrintGoodsInfos = new List<PrintGoodsInfo> { GetTitleModelOfSale(list) };
                // Holds the receipt total that is written to the "amount" entry after the loop.
                decimal sumSalePrice = 0;
                for (var i = 0; i < _posOrderDetails.Count; i++)
                {
                    var currGoodsInfo = new PrintGoodsInfo()
                    {
                        Id = _posOrderDetails[i].id,
                        GoodsId = Convert.ToInt32(_posOrderDetails[i].goodsinfoid == null ? 0 : _posOrderDetails[i].goodsinfoid),
                        Count = _posOrderDetails[i].quantity.GetValueOrDefault().ToString("0.##"),
                        UnitName = GetUnitNameByPosOrderDetail(_posOrderDetails[i]),
                        GoodsName = _posOrderDetails[i].goodsinfoname,
                        GoodsPrice = _posOrderDetails[i].saleprice.GetValueOrDefault().ToString("0.##"),
                        GoodsPriceActual = _posOrderDetails[i].salepriceactual.GetValueOrDefault().ToString("0.##"),
                        Note = "",
                        isPackageRetail = _posOrderDetails[i].goodspackageid.GetValueOrDefault() > 0 && _posOrderDetails[i].goodsinfoid.GetValueOrDefault() > 0,
                        groupId = _posOrderDetails[i].groupId,
                        groupName = _posOrderDetails[i].groupName,
                        groupType = _posOrderDetails[i].groupType
                    };

                    #region 添加商品分类
                    //配菜套餐子项没有分类赋值
                    if (currGoodsInfo.isPackageRetail && !currGoodsInfo.GoodsName.Contains("(套)"))
                    {
                        // The contains check stops the package marker from being added twice to a
                        // name that already carries it.
                        currGoodsInfo.GoodsName = "(套)" + currGoodsInfo.GoodsName;
                    }
                    currGoodsInfo.PackageId = _posOrderDetails[i].goodspackageid.GetValueOrDefault();

                    currGoodsInfo.UnitName = GetUnitNameByGoodsId(_posOrderDetails[i].ispackage, _posOrderDetails[i].goodsinfoid, _posOrderDetails[i].goodspackageid);

                    #region 商品
                    // The category is looked up first in the current user's goods list, then in
                    // the full goods table, then among packages, then in the uncoded-goods entry,
                    // and falls back to a fixed value when nothing matches.
                    var goodsItem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(go => go.id == currGoodsInfo.GoodsId)
                            .Select(go => new
                            {
                                go.goodsname,
                                go.saleprice,
                                go.standardname,
                                go.catid
                            })
                            .FirstOrDefault();

                    if (goodsItem == null)
                    {   // 新增 临时服务费 通过全部获取（商品表） 为防止 非法商品  强制限制到商品分类商品
                        goodsItem = ReadAllOpt.GetAllGoodsInfo().Where(go => go.id == currGoodsInfo.GoodsId)
                            .Select(go => new
                            {
                                go.goodsname,
                                go.saleprice,
                                go.standardname,
                                go.catid
                            })
                            .FirstOrDefault();
                    }

                    if (goodsItem != null)
                    {
                        currGoodsInfo.catId = goodsItem.catid;
                    }
                    else
                    {
                        #region 套餐
                        var packageItem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(go => go.id == currGoodsInfo.PackageId)
                            .Select(go => new
                            {
                                go.packagename,
                                go.saleprice
                            })
                            .FirstOrDefault();

                        if (packageItem != null)
                        {
                            // Package lines with no goods record get this fixed category value in
                            // place of a catalogue category.
                            currGoodsInfo.catId = -9900;
                        }
                        #endregion

                        #region 手动输入
                        else if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null
                             && CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id == currGoodsInfo.GoodsId)
                        {
                            currGoodsInfo.catId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid;
                        }
                        #endregion

                        else
                        {
                            currGoodsInfo.catId = -99999;
                        }
                    }
                    #endregion
                    #endregion

                    #region 金额
                    //是否赠送
                    if (_posOrderDetails[i].isfreeofcharge.GetValueOrDefault())
                    {
                        // A free line prints a unit price of 0, whatever its sale price is.
                        currGoodsInfo.GoodsPriceActual = "0";

                        decimal mys = 0m;

                        //加上商品规格加价
                        if ((_posOrderDetails[i].specAddAmount > 0m) && (!_posOrderDetails[i].ispackage))
                        {
                            // Spec surcharge is stored per line, so it is taken whole, e.g. 6 for
                            // quantity 3.
                            mys += _posOrderDetails[i].specAddAmount;
                        }

                        // A free item's subtotal is only the line's spec surcharge; with no
                        // surcharge it prints 0, and the same amount goes into the total.
                        currGoodsInfo.Subtotal = mys.ToString("0.##");
                        sumSalePrice += mys;

                        // The prefixes stack in this order. For example, a free package sub-item
                        // in a refund order prints as "(退)<赠>(套)" followed by its name.
                        currGoodsInfo.GoodsName = "<赠>" + currGoodsInfo.GoodsName;
                    }
                    else if (_posOrderDetails[i].salepriceactual.HasValue && _posOrderDetails[i].quantity.HasValue)
                    {
                        // For a paid line, the surcharge is spread over the quantity and removed
                        // from the unit price. For example, price 12, surcharge 6 and quantity 3
                        // give a printed unit price of 10. A quantity of 0 divides by 1 instead.
                        var mys = _posOrderDetails[i].salepriceactual.Value;

                        if ((_posOrderDetails[i].specAddAmount > 0m) && (!_posOrderDetails[i].ispackage))
                        {
                            //修复商品规格加价不计算加价金额
                            var quantity = _posOrderDetails[i].quantity.GetValueOrDefault();
                            mys -= _posOrderDetails[i].specAddAmount / (quantity == 0m ? 1m : quantity);
                            currGoodsInfo.GoodsPriceActual = mys.ToString("0.##");
                        }
                        // When single-note printing is off, the subtotal uses the reduced price
                        // (10 × 3 = 30 in the example). When it is on, it uses the full actual
                        // price (12 × 3 = 36).
                        if (!_isPrintSingleNote)
                        {
                            currGoodsInfo.Subtotal = (mys * _posOrderDetails[i].quantity.Value).ToString("0.##");
                        }
                        else
                        {
                            currGoodsInfo.Subtotal = (_posOrderDetails[i].salepriceactual.Value * _posOrderDetails[i].quantity.Value).ToString("0.##");
                        }
                        // The total always adds the full actual price times the quantity, 36 in
                        // the example, whichever subtotal was printed.
                        sumSalePrice += _posOrderDetails[i].salepriceactual.Value * _posOrderDetails[i].quantity.Value;
                    }
                    #endregion

                    #region 原总价计算

                    // The original price is parsed back from its formatted string, so it has at
                    // most two decimals. For example, 9.99 and quantity 2 give 19.98.
                    currGoodsInfo.OriginalPriceSum = Math.Round((Convert.ToDecimal(currGoodsInfo.GoodsPrice) * _posOrderDetails[i].quantity.Value), 2).ToString("0.##");

                    #endregion

                    #region 退款商品
                    // The refund flag comes from the order, not the line, so every line of a
                    // refund order gets the refund prefix.
                    if (_posOrderInfo.isrefund.GetValueOrDefault())
                    {
                        currGoodsInfo.GoodsName = "(退)" + currGoodsInfo.GoodsName;
                    }
                    #endregion

                    #region 添加菜品做法
                    // Notes are added only after the name prefixes and prices above have been set.
                    GetNotesOfCurrGoods(currGoodsInfo, false);
                    #endregion

                    PrintGoodsInfos.Add(currGoodsInfo);
                }
                var customizeSettlementTemplate = list.Find(x => x.id == "amount");
                if (customizeSettlementTemplate != null)
                {
                    // Rounded to two places. Trailing zeros are dropped, so a total of 36.50
                    // prints as 36.5.
                    customizeSettlementTemplate.value = Math.Round(sumSalePrice, 2).ToString("0.##");
                }
            }
            else
            {
                // With no order lines, the amount entry is hidden and PrintGoodsInfos is left
                // unchanged.
                var customizeSettlementTemplate = list.Find(x => x.id == "amount");
                if (customizeSettlementTemplate != null)
                {
                    customizeSettlementTemplate.show = false;
                }
            }

            // Both refund-dish entries are hidden on every call, whether or not the order has
            // lines.
            var goodsCustomize = list.FirstOrDefault(x => x.id == "refund-dish");
            if (goodsCustomize != null)
            {
                goodsCustomize.show = false;
            }

            var goodsRefundCustomize = list.FirstOrDefault(x => x.id == "refund-dish-reason");
            if (goodsRefundCustomize != null)
            {
                goodsRefundCustomize.show = false;
            }
        }

        /// <summary>
        /// Overwrites the actual price of every existing row with its original price. If the list
        /// still starts with the header row, that row's unit-price title becomes the original-price
        /// title as well.
        /// </summary>
        private void InitKuCunGoodList()
        {
            PrintGoodsInfos.ForEach(x => { x.GoodsPriceActual = x.GoodsPrice; });
        }
    }
}
