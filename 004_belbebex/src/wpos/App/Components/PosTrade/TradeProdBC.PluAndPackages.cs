/*
 * Resolves scanned codes and ids against the in-memory catalog in
 * CurrUserLogin.CurrReadAllOpt.GoodsInfo and turns ordinary goods or packages into GoodTemp sale
 * lines. Barcode lookup tries goods first and falls back to packages, matching either the record's
 * own barcode or a row in the extra barcode table. Scale-code lookup by weighplu returns price,
 * unit and weighing settings through ref parameters. It takes the menu price when a POS menu is
 * loaded and applies the attached member's discount or member price. Package lookup keeps the
 * fixed groups' goods as the package contents and then reprices the package for the member plus
 * those goods' surcharges.
 */
using log4net;
using belbebex.pos.goods.models;
using belbebex.pos.@extension;
using belbebex.pos.goods;
using belbebex.pos.model.cashierdb.table;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.vip.models;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 当前交易模块商品
    /// </summary>
    public partial class TradeProdBC
    {
        /// <summary>
        /// 获取商品ID
        /// </summary>
        /// <returns></returns>
        public List<GoodTemp> GetProdId(string prodCode)
        {
            // Holds at most one entry: the first matching goods, or failing that the first
            // matching package; it stays empty when nothing matches.
            var result = new List<GoodTemp>();

            // Left join, so goods without extra barcodes still match on their own barcode; a goods
            // with several extra barcodes yields one row per barcode, and Distinct drops the
            // repeated goods object.
            var goodses =
                (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                 join o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on a.id equals o.goodsId into u
                 from v in u.DefaultIfEmpty()
                 where (a.barcode != null && a.barcode.Equals(prodCode)) || (v != null && v.barCode.Equals(prodCode))
                 select a
                 ).Distinct().ToList();
            // A goods match wins, and packages are searched only when no goods carries this code.
            if (goodses.Count > 0)
            {
                var goods = goodses[0];
                var temp = new GoodTemp(goods);
                temp.UnitName = goods.goodsunitname;
                result.Add(temp);
            }
            else
            {
                // Packages share the extra barcode table with goods, joined on the package id.
                var packages =
                    (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
                     join a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR on o.id equals a.goodsId into u
                     from v in u.DefaultIfEmpty()
                     where ((o.barCode != null && o.barCode.Equals(prodCode)) || (v != null && v.barCode.Equals(prodCode)))
                     select o
                         ).Distinct().ToList();

                if (packages.Count > 0)
                {
                    var package = packages[0];
                    var temp = new GoodTemp(package);
                    result.Add(temp);
                }
            }
            return result;
        }

        /// <summary>
        /// 根据商品Code，条码，获取商品信息
        /// </summary>
        /// <param name="ACode"></param>
        /// <param name="BarCode"></param>
        /// <param name="ProdID"></param>
        /// <param name="Price"></param>
        /// <param name="ScaleType"></param>
        /// <param name="msg"></param>
        /// <param name="pricetype">价格类别 0=普通价格 1=称重价格 2=数量价格</param>
        /// <param name="unitname">商品单位</param>
        /// <param name="isAllowChangePrice">是否允许变价</param>
        /// <returns></returns>
        public bool GetProdInfo(string ACode, string BarCode, ref int ProdID, ref decimal Price, ref string ScaleType, ref string msg, ref string pricetype, ref string unitname, ref bool isAllowChangePrice)
        {
            // With an active menu only goods listed on it can be found; otherwise the whole goods
            // list is searched. On failure only msg is written and the other ref values keep what
            // the caller passed.
            if (CurrUserLogin.CurrReadAllOpt.MenuId > 0 && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null)
            {
                var customPrice = CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice == 1;  //是否启用自定义售价

                // ACode is matched against weighplu, not the barcode, and deleted goods are
                // skipped; the first match is used.
                var tempGood = (from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                join aa in CurrUserLogin.CurrReadAllOpt.PosMenuGoodses on oo.id equals aa.goodsid
                                where oo.weighplu == ACode && oo.isdeleted == false
                                select new { oo, aa }).Select(a => new
                                {
                                    a.oo.id,
                                    saleprice = customPrice ? a.aa.saleprice : a.oo.saleprice,
                                    a.oo.toweigh,
                                    a.oo.pricetype,
                                    a.oo.isAllowVipDiscount,
                                    a.oo.isAllowChangePrice,
                                    a.oo.goodsunitname,
                                    POSMENUGOOD = a.aa,
                                    Goods = a.oo
                                }).FirstOrDefault();
                if (tempGood == null)
                {
                    msg = "输入的商品编码或者条码不存在，请重新输入！";
                    return false;
                }
                ProdID = tempGood.id;
                // A missing menu or goods price becomes zero rather than failing.
                Price = tempGood.saleprice == null ? decimal.Zero : Convert.ToDecimal(tempGood.saleprice);
                // BarCode is read only when a member is attached. Member pricing applies to
                // 13-digit codes unless they carry an amount, and to 18-digit codes when
                // ScaleTotalType is 1, or is 2 and the goods does not allow price change.
                if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0)
                {
                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy != null)
                    {
                        if ((BarCode.Length == 13 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                            || (BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 1 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && tempGood.isAllowChangePrice.ToLower() != "true"))))
                        {
                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                            {
                                // Policy 3 takes off the rounded discount share: price 10 with
                                // discountrate 85 gives 10 - round(10 × 15 / 100, 2) = 8.50; a
                                // null rate counts as 100 and leaves the price unchanged.
                                Price = Price - Math.Round(Price * ((100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate ?? 100)) / 100), 2, MidpointRounding.AwayFromZero);
                            }
                            else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 2)
                            {
                                if (customPrice)
                                {
                                    // Policy 2 uses the member price, taken from the menu row when
                                    // menu prices are in force and from the goods record
                                    // otherwise.
                                    Price = tempGood.POSMENUGOOD.GetRelayVipPrice(CurrUserLogin.CurrSaleTradeInfo.VipType, decimal.Zero);
                                }
                                else
                                {
                                    Price = tempGood.Goods.GetRelayMemPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                                }
                            }
                        }
                    }
                }

                unitname = tempGood.goodsunitname;
                // The flag is stored as text and counts as true only for "true" in any letter
                // case.
                isAllowChangePrice = tempGood.isAllowChangePrice.ToLower() == "true";

                pricetype = tempGood.pricetype.ToString();
                ScaleType = tempGood.toweigh.ToString();
            }
            else
            {
                // Same lookup and member pricing as the menu branch, but on the plain goods list
                // and always using the goods' own sale price.
                var tempGood = (from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                where oo.weighplu == ACode && oo.isdeleted == false
                                select oo).FirstOrDefault();
                if (tempGood == null)
                {
                    msg = "输入的商品编码或者条码不存在，请重新输入！";
                    return false;
                }
                ProdID = tempGood.id;
                Price = Convert.ToDecimal(tempGood.saleprice);
                if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0)
                {
                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy != null)
                    {
                        if ((BarCode.Length == 13 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                            || (BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 1 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && tempGood.isAllowChangePrice.ToLower() != "true"))))
                        {
                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                            {
                                Price = Price - Math.Round(Price * ((100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate ?? 100)) / 100), 2, MidpointRounding.AwayFromZero);
                            }
                            else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 2)
                            {
                                Price = tempGood.GetRelayMemPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                            }
                        }
                    }
                }

                unitname = tempGood.goodsunitname;
                isAllowChangePrice = tempGood.isAllowChangePrice.ToLower() == "true";

                pricetype = tempGood.pricetype.ToString();
                ScaleType = tempGood.toweigh.ToString();
            }
            // Reaching here means ProdID, Price, unitname, isAllowChangePrice, pricetype and
            // ScaleType have all been set.
            return true;
        }

        /// <summary>
        /// 获取组合分组信息
        /// </summary>
        /// <param name="packageId"></param>
        /// <returns></returns>
        public List<PackageGroup> GetPackageGroups(int packageId)
        {
            // Only live groups of the package, in id order, so the contents list follows a stable
            // order.
            return
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups.Where(oo => oo.packageid == packageId && !oo.isdeleted).OrderBy(oo => oo.id).ToList();
        }

        /// <summary>
        /// 获取组合分组信息
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public PackageGroup GetPackageGroup(int groupId)
        {
            // Deleted groups are not filtered here; if several rows share the id, the one with the
            // largest quantityrequired is returned.
            return
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups.Where(oo => oo.id == groupId).OrderByDescending(oo => oo.quantityrequired).FirstOrDefault();
        }

        /// <summary>
        /// 获取组合分组商品
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public List<PackageGroupGoods> GetPackageGroupGoodses(int groupId)
        {
            // Live goods of one group, in id order.
            return
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses.Where(oo => oo.groupid == groupId && !oo.isdeleted).OrderBy(p => p.id).ToList();
        }

        /// <summary>
        /// 获取组合商品的规则 组合分组和组合商品
        /// </summary>
        /// <param name="goodTemp"></param>
        /// <param name="packageList"></param>
        /// <returns></returns>
        public void GetPackage(GoodTemp goodTemp, List<PackageGroup> packageList)
        {
            // Collects only the goods of fixed groups; pkgNotice lists their names after the fixed
            // prefix.
            var goodTemps = new List<GoodTemp>();
            var pkgNotice = "已选商品：";//组合商品固定列表

            foreach (var group in packageList)
            {
                foreach (var groupGoods in GetPackageGroupGoodses(group.id))
                {
                    var goods = GetGoods(groupGoods.goodsid);
                    if (goods != null)
                    {
                        var temp = new GoodTemp(goods);
                        // The spec suffix is added only when StandardName is set and is not "0",
                        // e.g. "Tea" with spec "500g" becomes "Tea(500g)".
                        if (!string.IsNullOrEmpty(temp.StandardName))
                        {
                            temp.ProdName = (string.IsNullOrEmpty(temp.StandardName) || (!string.IsNullOrEmpty(temp.StandardName) && temp.StandardName.Equals("0")))
                                ? temp.ProdName
                                : goods.goodsname + "(" + temp.StandardName + ")";
                        }

                        temp.UnitName = goods.goodsunitname;
                        // CodeId records which group the goods came from.
                        temp.CodeId = @group.id;
                        // A quantityrequired of 0 marks a fixed group whose goods always come with
                        // the package; goods of choice groups are built but not kept.
                        if (@group.quantityrequired == 0)
                        {
                            pkgNotice = pkgNotice + goods.goodsname + "；";
                            temp.Quantity = groupGoods.quantitynew;
                            goodTemps.Add(temp);
                        }
                    }
                }
            }

            goodTemp.PackageNotice = pkgNotice;
            goodTemp.GoodTempsList = goodTemps;

            //重新组合价格
            decimal price;
            // Member pricing applies only when a named member with a type is attached and the
            // price has not been changed by hand.
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null && !goodTemp.IsChangePrice)
            {
                // Policy 0 gives no member benefit, and VipPrice is cleared.
                if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                {
                    price = goodTemp.SalePrice;
                    goodTemp.VipPrice = "";
                }
                else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                {
                    // The discount is computed from PrimeSalePrice, not SalePrice, so a price that
                    // was already adjusted is not discounted a second time. A null rate gives no
                    // discount.
                    price = goodTemp.PrimeSalePrice - Math.Round(goodTemp.PrimeSalePrice * ((100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate ?? 100)) / 100), 2, MidpointRounding.AwayFromZero);
                    price = price.DecRound(2);
                    goodTemp.VipPrice = price.ToString("0.##");
                }
                else
                {
                    // Other policies take the member price only if it is lower than the current
                    // sale price; VipPrice is left as it was.
                    var vipprice = goodTemp.GetRelayMemPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                    price = vipprice < goodTemp.SalePrice ? vipprice : goodTemp.SalePrice;
                }
            }
            else
            {
                price = goodTemp.SalePrice;
                goodTemp.VipPrice = "";
            }
            // SalePrice is overwritten in place, so calling this again on the same GoodTemp adds
            // the surcharges a second time.
            goodTemp.SalePrice = price;
            foreach (var item in goodTemp.GoodTempsList)
            {
                // Each fixed goods' surcharge is scaled by DscRate: SalePrice 20 with AddPrice 2
                // and 3 at DscRate 90 gives 20 + 1.8 + 2.7 = 24.5.
                goodTemp.SalePrice += item.AddPrice * (goodTemp.DscRate / 100);//与会员折扣率共适用
            }
        }

        /// <summary>
        /// 是否有 选择组合
        /// </summary>
        /// <param name="packageList"></param>
        /// <returns></returns>
        public bool IsChoosePackage(List<PackageGroup> packageList)
        {
            // Any group with nonzero quantityrequired means the cashier must pick goods; an empty
            // list returns false.
            foreach (var item in packageList)
            {
                if (item.quantityrequired != 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public Item GetGoods(int goodsId)
        {
            // Returns null when no goods has this id; deleted goods are not excluded.
            return CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(oo => oo.id == goodsId).FirstOrDefault();
        }


        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public GoodTemp GetGoodTemp(int goodsId)
        {
            try
            {
                GoodTemp goodTemp = null;
                // Goods are tried first, so a goods and a package with the same id resolve to the
                // goods.
                var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(oo => oo.id == goodsId).FirstOrDefault();
                if (goods != null)
                {
                    goodTemp = new GoodTemp(goods);
                }
                else
                {
                    var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(oo => oo.id == goodsId).FirstOrDefault();
                    if (package != null)
                    {
                        goodTemp = new GoodTemp(package);
                        // A package is returned fully built, with its fixed contents, notice and
                        // member-adjusted price.
                        var packageList = GetPackageGroups(goodTemp.Id);
                        GetPackage(goodTemp, packageList);
                    }
                }
                return goodTemp;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as null, which is also the result when
                // neither a goods nor a package has this id.
                _log.Error("GetGoodTemp", ex);
                return null;
            }
        }
    }
}
