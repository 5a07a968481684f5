/*
 * Converts an online or table order into the in-memory trade header and retail line list that the
 * sale and print flow work on, and counts the quantity of saved sale details.
 * GetOnlinePrintSaleInfo first fills the header: table, pay state, people, open time, discount and
 * member. It then turns each order row into a RetailProdInfo and prices it from the shared goods
 * and package catalog in CurrUserLogin. Package header rows gather their component rows as
 * GoodTemps and carry the package price, while component rows get their own lines with every
 * amount zeroed. GetDetailsSaleQuantity sums displayable quantities and counts package components
 * as zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.goods.models;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosTrade.Controller;
using Info = belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.pos.@extension;
using belbebex.pos.constant;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosTableView
{
    /// <summary>
    /// 桌台视图业务处理层
    /// </summary>
    public partial class PosTableBc
    {
        /// <summary>
        /// 生成线上单所需的各种信息列表
        /// </summary>
        public void GetOnlinePrintSaleInfo(TableOrderDetail orderDetail, PosTableModel.PosTableControl tableInfo, ref Info.CurrTradeInfo tempCurrSaleTradeInfo, ref List<Info.RetailProdInfo> tempCurrRetailProdInfo)
        {
            // Writes into the caller's ref objects; the line list is only appended to and never
            // cleared, so the caller decides whether it starts empty.
            tempCurrSaleTradeInfo.DeskNo = tableInfo.Name;
            tempCurrSaleTradeInfo.isToPay = orderDetail.payStatus.Obj2Int();
            // The people count is assigned again further down, and that later assignment wins, so
            // a missing eatPeople ends as 0 rather than the previous value.
            tempCurrSaleTradeInfo.PeopleAmount = orderDetail.eatPeople == null ? tempCurrSaleTradeInfo.PeopleAmount : orderDetail.eatPeople.GetValueOrDefault();
            tempCurrSaleTradeInfo.remark = orderDetail.remark;
            // The order mode and pay way choose the terminal flag: mode 1 with pay way 5 gives
            // scan ordering, mode 4 with pay way 3 gives takeaway, and mode 0 gives APP; any other
            // pair stays 0.
            int transTerminalInt = 0; //外卖的交易端标识,需要和客显保持一致
            if (orderDetail.orderMode == 1 && orderDetail.payWay == 5)
            { //	微餐厅扫码点餐
                transTerminalInt = Convert.ToInt32(CTransTerminal.微餐厅扫码点餐);
            }
            else if (orderDetail.orderMode == 4 && orderDetail.payWay == 3)
            { //	微餐厅微信点餐
                transTerminalInt = Convert.ToInt32(CTransTerminal.微餐厅外卖点餐);
            }
            else if (orderDetail.orderMode == 0)
            { //	wos点过来的餐
                transTerminalInt = Convert.ToInt32(CTransTerminal.APP);
            }
            // The order code becomes the trade number, and the order id is kept as a string so the
            // trade can be matched back to the online order.
            tempCurrSaleTradeInfo.LsNo = orderDetail.orderCode;
            tempCurrSaleTradeInfo.PosOrderId = orderDetail.id.ToString();
            tempCurrSaleTradeInfo.TableId = tableInfo.Id;
            // DateTime.Parse throws FormatException on a non-empty string it cannot read; an empty
            // allocation date falls back to the current time.
            if (!string.IsNullOrEmpty(orderDetail.allocationDate))
            {
                tempCurrSaleTradeInfo.TableopenAt = DateTime.Parse(orderDetail.allocationDate);
            }
            else
            {
                tempCurrSaleTradeInfo.TableopenAt = DateTime.Now;
            }
            tempCurrSaleTradeInfo.PeopleAmount = orderDetail.eatPeople == null ? 0 : orderDetail.eatPeople.GetValueOrDefault();
            tempCurrSaleTradeInfo.DscTotal = orderDetail.discountAmount == null ? 0 : orderDetail.discountAmount.GetValueOrDefault();
            // A null member id means a walk-in customer; a value must convert to a 64-bit integer.
            tempCurrSaleTradeInfo.VipID = orderDetail.vipId == null ? 0 : Convert.ToInt64(orderDetail.vipId);
            if (tempCurrSaleTradeInfo.VipID > 0)
            {
                // The member is confirmed through QryVipInYun; when found, its id, code, name and
                // grade replace what the order supplied.
                var tem = QryVipInYun(tempCurrSaleTradeInfo.VipID.ToString());
                if (tem != null)
                {
                    tempCurrSaleTradeInfo.CustType = "2";
                    tempCurrSaleTradeInfo.VipID = tem.id;
                    tempCurrSaleTradeInfo.VipCode = tem.vipcode;
                    tempCurrSaleTradeInfo.VipName = tem.vipname;
                    var posMemberBc = new PosMemberBC();
                    tempCurrSaleTradeInfo.VipType = posMemberBc.GetPosMemberGrade(tem.gradeid);
                }
                else
                {
                    // When the lookup fails, VipID is reset so later promotion checks treat the
                    // sale as non-member. VipCode is not touched here, and the member pricing
                    // below keys on VipCode.
                    tempCurrSaleTradeInfo.VipID = 0;
                }
            }
            // An order with no rows adds nothing to the line list, but the header fields above are
            // still set.
            if (orderDetail.dietOrderDetails != null && orderDetail.dietOrderDetails.Count > 0)
            {
                foreach (OrderDetail item in orderDetail.dietOrderDetails)
                {
                    // A fresh object per row matters because rows found in the catalog, and
                    // package component rows, are added to the list as separate references.
                    var tempRetailProdInfo = new Info.RetailProdInfo();   //每次都产生一个新的对象
                    if (transTerminalInt > 0)
                    {
                        //微外卖、微餐厅强制赋值交易端标识
                        tempRetailProdInfo.TransTerminal = transTerminalInt;
                    }
                    // A row counts as price-changed if it was changed online or on the POS; later
                    // this is narrowed to rows that also carry a POS sale price.
                    tempRetailProdInfo.isChangedPrice = item.changePrice || item.posChangePrice;
                    tempRetailProdInfo.IsFree = item.posFree;
                    // A null or -1 discount rate means no discount and becomes 100 (percent); any
                    // other value is kept, e.g. 80 for 20% off.
                    tempRetailProdInfo.DscRate = item.posDiscountRate == null || item.posDiscountRate == -1 ? 100.0M : item.posDiscountRate.GetValueOrDefault(100);
                    tempRetailProdInfo.SalePrice = item.posActualPrice.GetValueOrDefault();
                    // goodsStatus 1 gives Status 3, and any other value, including null (read as
                    // 2), gives Status 1.
                    tempRetailProdInfo.Status = item.goodsStatus.GetValueOrDefault(2) == 1 ? 3 : 1;   //预点的单 用于重绘红色
                    tempRetailProdInfo.OrderRowID = Convert.ToInt32(item.id);
                    // DscTotal starts at 0 and is only set again for POS price changes or free
                    // rows.
                    tempRetailProdInfo.DscTotal = 0.00M;  //开台点单这里默认设为0，否则秤重商品会出问题.  在+赠时细化它每个子项的值  
                    tempRetailProdInfo.isTiWeight = item.amountGoods;  //是否称重
                    tempRetailProdInfo.BarCode = item.amountCode; //商品条码
                    //晚堂调整日期取订单起台时间
                    if (tempRetailProdInfo.Lastupdateat == DateTime.MinValue)
                    {
                        tempRetailProdInfo.Lastupdateat = Convert.ToDateTime(item.marketTime);
                    }
                    // Package rows split two ways by goodsId: a zero goodsId marks the package
                    // header, and a non-zero goodsId marks one of its component dishes.
                    if (item.isPackage)
                    {
                        //判断是否套餐小商品
                        if (item.goodsId.Obj2Int() == 0)
                        {
                            // For the header, the package id becomes GoodsId and the package code
                            // becomes the local id, so component rows can point back to it through
                            // their packageCode.
                            tempRetailProdInfo.GoodsId = Convert.ToInt32(item.packageId);
                            tempRetailProdInfo.GoodsName = item.goodsName;
                            tempRetailProdInfo.IsPackage = true;
                            tempRetailProdInfo.Quantity = item.quantity.GetValueOrDefault();
                            tempRetailProdInfo.RetailLocalId = item.packageCode;
                            tempRetailProdInfo.DetailLocalCode = item.packageCode;
                            tempRetailProdInfo.GoodTemps = new List<GoodTemp>();
                            // The header collects every row in the same order that shares its
                            // package code and has a non-zero goodsId, so components are matched
                            // by package code, not by position.
                            var goodT = orderDetail.dietOrderDetails.FindAll(v => v.packageCode == tempRetailProdInfo.RetailLocalId && Convert.ToInt32(v.goodsId) != 0);
                            if (goodT != null && goodT.Count > 0)
                            {
                                foreach (var temp in goodT)
                                {
                                    // Components missing from the goods catalog are left out of
                                    // GoodTemps without any error.
                                    Item goodsModel = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(o => o.id == Convert.ToInt32(temp.goodsId)).FirstOrDefault();
                                    if (goodsModel != null)
                                    {
                                        var goodTemp = new GoodTemp(goodsModel);
                                        goodTemp.ParterRetailLocalId = tempRetailProdInfo.RetailLocalId;
                                        // Member prices are zeroed on the component. The quantity
                                        // set below is per single package: the component quantity
                                        // divided by the package quantity (1 if that is zero), so
                                        // 4 portions in a 2-package line give 2.
                                        goodTemp.Memprice = 0;
                                        goodTemp.Memprice2 = 0;
                                        goodTemp.Memprice3 = 0;   //自己的商品
                                        //计算套餐商品份数，为了加菜扣
                                        goodTemp.Quantity = Convert.ToDecimal(temp.quantity) /
                                                (tempRetailProdInfo.Quantity == 0
                                                    ? 1
                                                    : tempRetailProdInfo.Quantity);
                                        goodTemp.RetailLocalId = string.IsNullOrEmpty(goodTemp.RetailLocalId) ? Guid.NewGuid().ToString() : goodTemp.RetailLocalId;
                                        goodTemp.Id = goodsModel.id;
                                        // The add-on price is also per single package; for
                                        // example, 6.00 extra on a 2-package line gives 3.00. A
                                        // null add-on amount gives 0.
                                        goodTemp.AddPrice = temp.packageAddAmount == null ? 0 : temp.packageAddAmount.GetValueOrDefault() / (tempRetailProdInfo.Quantity == 0 ? 1 : tempRetailProdInfo.Quantity);  //这里仅是为了显示的加价 对应左侧套餐小条目价格，在添加商品明细是时 还需除以套餐份数
                                        goodTemp.posOrderRowId = Convert.ToInt32(temp.id);
                                        goodTemp.CodeId = temp.packageGroupId.GetValueOrDefault();
                                        // A new id is written onto the order row itself and onto
                                        // the GoodTemp. When that row is handled later in the
                                        // loop, it copies the id into its own line, which pairs
                                        // the two. This works only if the header row comes before
                                        // its components in the list.
                                        temp.corrRetailLocalId = Guid.NewGuid().ToString();
                                        goodTemp.corrRetailLocalId = temp.corrRetailLocalId;
                                        goodTemp.isPricetag = goodsModel.ispricetag == null ? false : goodsModel.ispricetag.GetValueOrDefault();
                                        goodTemp.StandardName = goodsModel.standardname;
                                        // A standard name that is empty or "0" is ignored;
                                        // otherwise it is appended in brackets, e.g.
                                        // "Rice(Large)".
                                        goodTemp.ProdName = (string.IsNullOrEmpty(goodsModel.standardname) || (!string.IsNullOrEmpty(goodsModel.standardname) && goodsModel.standardname.Equals("0")))
                                            ? goodsModel.goodsname
                                            : goodsModel.goodsname + "(" + goodsModel.standardname + ")";
                                        tempRetailProdInfo.GoodTemps.Add(goodTemp);  //套餐小商品
                                    }
                                }
                            }
                        }
                        else //套餐大商品 和普通商品走一样的流程
                        {
                            // Component rows are flagged IsPackageRetail and point to the header
                            // through ParentRetailLocalId. Their amounts are cleared further down,
                            // so the header carries the money.
                            tempRetailProdInfo.GoodsId = Convert.ToInt32(Convert.ToInt32(item.goodsId));
                            tempRetailProdInfo.Quantity = item.quantity.GetValueOrDefault();
                            tempRetailProdInfo.GoodsName = item.goodsName;
                            tempRetailProdInfo.IsPackageRetail = true;
                            tempRetailProdInfo.RetailLocalId = string.IsNullOrEmpty(tempRetailProdInfo.RetailLocalId) ? Guid.NewGuid().ToString() : tempRetailProdInfo.RetailLocalId;
                            tempRetailProdInfo.ParentRetailLocalId = item.packageCode;
                            tempRetailProdInfo.IsPackage = false;
                            tempRetailProdInfo.corrRetailLocalId = item.corrRetailLocalId;
                            tempRetailProdInfo.DetailLocalCode = item.packageCode;
                        }
                    }
                    else
                    {
                        // Ordinary goods get a new local id unless one is already set, and they
                        // are never treated as packages.
                        tempRetailProdInfo.RetailLocalId = string.IsNullOrEmpty(tempRetailProdInfo.RetailLocalId) ? Guid.NewGuid().ToString() : tempRetailProdInfo.RetailLocalId;
                        tempRetailProdInfo.GoodsId = Convert.ToInt32(item.goodsId);
                        tempRetailProdInfo.GoodsName = item.goodsName;
                        tempRetailProdInfo.Quantity = item.quantity.GetValueOrDefault();
                        tempRetailProdInfo.IsPackage = false;
                    }
                    // The braces below only group the pricing steps; they do not open a new scope
                    // that changes behaviour.
                    var goodsModel1 = new Goods();
                    {
                        if (tempRetailProdInfo.IsPackage)
                        {
                            var pgsmodel = new Package();
                            // The header's price and unit come from the package catalog. The
                            // header's later pricing builds on this SalePrice.
                            var packageModel = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(o => o.id == tempRetailProdInfo.GoodsId).FirstOrDefault();
                            if (packageModel != null)
                            {
                                pgsmodel = JsonUtil.CopyToT<Package>(packageModel, new Package());
                                tempRetailProdInfo.SalePrice = Convert.ToDecimal(pgsmodel.saleprice);
                                tempRetailProdInfo.PrimeSalePrice = Convert.ToDecimal(pgsmodel.saleprice);
                                tempRetailProdInfo.UnitName = pgsmodel.goodsUnitName;
                            }
                            else {
                                // A header whose package is not in the catalog is skipped with
                                // continue, unless IsPackageRetail is set, so that line never
                                // reaches the list.
                                if (!tempRetailProdInfo.IsPackageRetail)
                                {
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            Item goodsmodel = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(o => o.id == tempRetailProdInfo.GoodsId).FirstOrDefault();
                            // If an item is not in the catalog and is marked as no-code with the
                            // catalog's uncoded item id, the shared UncodedGoods entry is used,
                            // and this row's price and name are written onto it.
                            if (goodsmodel == null && item.isNoCode && CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id == tempRetailProdInfo.GoodsId)
                            {
                                goodsmodel = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods;
                                goodsmodel.saleprice = item.salePrice.GetValueOrDefault();
                                goodsmodel.goodsname = item.goodsName;
                            }
                            if (goodsmodel != null)
                            {
                                goodsModel1 = JsonUtil.CopyToT<Goods>(goodsmodel, new Goods());
                                // The catalog match gives the unit, code and name, but both prices
                                // come from the order row's sale price.
                                tempRetailProdInfo.SalePrice = Convert.ToDecimal(item.salePrice);
                                tempRetailProdInfo.PrimeSalePrice = Convert.ToDecimal(item.salePrice);
                                tempRetailProdInfo.UnitName = goodsModel1.goodsunitname;
                                tempRetailProdInfo.GoodsCode = goodsModel1.goodscode;
                                tempRetailProdInfo.IsPricetag = goodsModel1.ispricetag == null ? false : goodsModel1.ispricetag.GetValueOrDefault();
                                // The display name is rebuilt from the catalog with the same
                                // standard-name rule used for components.
                                tempRetailProdInfo.GoodsName = (string.IsNullOrEmpty(goodsModel1.standardname) || (!string.IsNullOrEmpty(goodsModel1.standardname) && goodsModel1.standardname.Equals("0")))
                                    ? goodsModel1.goodsname
                                    : goodsModel1.goodsname + "(" + goodsModel1.standardname + ")";
                            }
                        }
                        // This replaces the free flag set from posFree at the start of the row;
                        // free-line pricing further down still keys on posFree.
                        tempRetailProdInfo.IsFree = item.isFreeOfCharge;
                        // Promotion and actual-price work is skipped for component rows, because
                        // their amounts are zeroed anyway.
                        if (!tempRetailProdInfo.IsPackageRetail)
                        {
                            // Catalog goods are looked up again by id; a miss falls through to the
                            // package catalog, which is how package headers are priced.
                            var goodsModel2 = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(o => o.id == tempRetailProdInfo.GoodsId).FirstOrDefault();
                            if (goodsModel2 == null && item.isNoCode && CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id == tempRetailProdInfo.GoodsId)
                            {
                                goodsModel2 = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods;
                                goodsModel2.saleprice = item.salePrice.GetValueOrDefault();
                                goodsModel2.goodsname = item.goodsName;
                            }
                            if (goodsModel2 != null)
                            {
                                // The promotion check takes the goods id, whether a member is
                                // present, a non-package flag, whether the item is weighed with
                                // price type 0, and the member grade.
                                var goodTemp = new GoodTemp(goodsModel2);
                                //获取折扣
                                tempRetailProdInfo.PromotionInfo = _tradeProdBc.CheckPromotion(goodTemp.Id, tempCurrSaleTradeInfo.VipID > 0
                                   , false, goodTemp.Toweigh == 1 && goodTemp.PriceType == 0, tempCurrSaleTradeInfo.VipType);
                                tempRetailProdInfo.PackageNotice = goodTemp.PackageNotice;
                                tempRetailProdInfo.IsPricetag = goodTemp.isPricetag;
                                // The spec add-on is stored per unit: spec amount divided by
                                // quantity, or 0 when the quantity is 0. For example, 4.00 over 2
                                // units gives 2.00.
                                tempRetailProdInfo.flavor_price = item.quantity.GetValueOrDefault() == 0 ? 0 : (item.specAddAmount.GetValueOrDefault()) / item.quantity.GetValueOrDefault(); //规格价格
                                tempRetailProdInfo.SalePrice = tempRetailProdInfo.PrimeSalePrice;
                                tempRetailProdInfo.IsDiscOpen = goodTemp.IsDscOpen;
                                tempRetailProdInfo.GoodsCode = goodTemp.GoodScode;
                                // The actual unit price is picked in this order: a POS-changed
                                // sale price if present, otherwise the online actual price, or the
                                // sale price if it was changed online. It is rounded to cents and
                                // the spec add-on is added, e.g. 12.345 becomes 12.35, plus 2.00
                                // gives 14.35.
                                tempRetailProdInfo.SalePriceActual = Math.Round((item.posChangePrice && item.posSalePrice.GetValueOrDefault(-1) != -1) ? item.posSalePrice.GetValueOrDefault() : (!item.changePrice ? item.salePriceActual.GetValueOrDefault() : item.salePrice.GetValueOrDefault()), 2, MidpointRounding.AwayFromZero) + tempRetailProdInfo.flavor_price;
                            }
                            else
                            {
                                // Only package headers reach here. The promotion check passes true
                                // for the package flag.
                                var packageModel = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(o => o.id == tempRetailProdInfo.GoodsId).FirstOrDefault();
                                if (packageModel != null)
                                {
                                    var pan = new GoodTemp(packageModel);
                                    //获取折扣
                                    tempRetailProdInfo.PromotionInfo = _tradeProdBc.CheckPromotion(pan.Id, tempCurrSaleTradeInfo.VipID > 0
                                    , true, pan.Toweigh == 1 && pan.PriceType == 0, tempCurrSaleTradeInfo.VipType);
                                    tempRetailProdInfo.IsDiscOpen = pan.IsDscOpen;
                                    tempRetailProdInfo.PackageNotice = pan.PackageNotice;
                                    tempRetailProdInfo.IsPricetag = pan.isPricetag;
                                    tempRetailProdInfo.IsPackage = pan.IsPackage;
                                    tempRetailProdInfo.flavor_price = item.quantity.GetValueOrDefault() == 0 ? 0 : (item.specAddAmount.GetValueOrDefault()) / item.quantity.GetValueOrDefault(); //规格价格
                                    // The header's original price is the package price plus the
                                    // spec add-on plus each component's per-package add-on. For
                                    // example, 30 + 0 + 2 + 3 gives 35.
                                    tempRetailProdInfo.PrimeSalePrice = tempRetailProdInfo.SalePrice + tempRetailProdInfo.flavor_price;  //原价加上规格加价
                                    decimal heijy = 0;
                                    foreach (var item1 in tempRetailProdInfo.GoodTemps)
                                    {
                                        heijy += item1.AddPrice;
                                        tempRetailProdInfo.PrimeSalePrice += item1.AddPrice;  //原价加上加料加价
                                    }
                                    tempRetailProdInfo.SalePrice = tempRetailProdInfo.PrimeSalePrice;  //这套餐的加价
                                    // Without an online price change, a package's actual unit
                                    // price is the received amount divided by quantity (divided by
                                    // 1 when quantity is 0), e.g. 70 for 2 packages gives 35.
                                    tempRetailProdInfo.SalePriceActual = Math.Round((item.posChangePrice && item.posSalePrice.GetValueOrDefault(-1) != -1) ? item.posSalePrice.GetValueOrDefault() : (!item.changePrice ?
                                        (item.quantity.GetValueOrDefault() == 0 ? item.receivedAmount.GetValueOrDefault() / 1 : item.receivedAmount.GetValueOrDefault() / item.quantity.GetValueOrDefault())
                                        : item.salePrice.GetValueOrDefault()), 2, MidpointRounding.AwayFromZero) + tempRetailProdInfo.flavor_price;
                                }
                            }
                        }
                        //会员计算
                        if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipCode))
                        {
                            // With a member code, SalePrice becomes the actual price, minus the
                            // spec add-on for non-packages. The member discount is what
                            // Barcode13WeightCodeDeal returns for the original price, less the
                            // member line amount rounded to cents.
                            tempRetailProdInfo.SalePrice = tempRetailProdInfo.IsPackage ? tempRetailProdInfo.SalePriceActual : tempRetailProdInfo.SalePriceActual - tempRetailProdInfo.flavor_price;
                            tempRetailProdInfo.SetRelayVipPrice(tempCurrSaleTradeInfo.VipType, tempRetailProdInfo.SalePriceActual - tempRetailProdInfo.flavor_price);
                            tempRetailProdInfo.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(tempRetailProdInfo.PrimeSalePrice, tempRetailProdInfo.Quantity, tempRetailProdInfo.isWeightCode13, tempRetailProdInfo.isAmountCode, tempRetailProdInfo.Total)
                                - Math.Round(tempRetailProdInfo.SalePrice * tempRetailProdInfo.Quantity, 2, MidpointRounding.AwayFromZero); //查看明细时，处理Deposit会员改价不对问题
                        }
                        else
                        {
                            tempRetailProdInfo.SalePrice = tempRetailProdInfo.SalePrice;  //这套餐的加价
                            tempRetailProdInfo.VipDscPrice = 0;
                        }
                        //如果是套餐大商品  这里清理掉他的费用
                        if (tempRetailProdInfo.IsPackageRetail)
                        {
                            // Component lines carry no money at all; every price, discount and
                            // member figure is cleared so totals are counted only once, on the
                            // header.
                            tempRetailProdInfo.SalePrice = 0;
                            tempRetailProdInfo.SalePriceActual = 0;
                            tempRetailProdInfo.DscTotal = 0;
                            tempRetailProdInfo.Total = 0;
                            tempRetailProdInfo.PrimeSalePrice = 0;
                            tempRetailProdInfo.PreTotal = 0;
                            tempRetailProdInfo.PreDscTotal = 0;
                            tempRetailProdInfo.Vip1Price = 0;
                            tempRetailProdInfo.Vip2Price = 0;
                            tempRetailProdInfo.Vip3Price = 0;
                            tempRetailProdInfo.Vip4Price = 0;
                            tempRetailProdInfo.Vip5Price = 0;
                            tempRetailProdInfo.VipDscPrice = 0;
                            tempRetailProdInfo.HandDscTotal = 0;
                            tempRetailProdInfo.MljTotal = 0;
                        }
                        // No-code goods without a POS price change keep their actual price equal
                        // to the sale price worked out above.
                        if (item.isNoCode && !item.posChangePrice)
                        {
                            tempRetailProdInfo.SalePriceActual = tempRetailProdInfo.SalePrice;
                        }
                        // When the amount due was changed on the POS, the posted amount becomes
                        // Total, and the unit prices are worked back from it. This divides by
                        // Quantity.
                        if (item.posChangeReceivedAmount) //改应收金额属于重改
                        {
                            tempRetailProdInfo.changedPriceType = 3;  // YunPos同步过来的数据（在Pos端默认给其赋值为3，表示修改应收金额，1：修改折扣率，2：修改零售价）
                            tempRetailProdInfo.IsChange = true;
                            tempRetailProdInfo.Total = item.posActualPrice.GetValueOrDefault(); //实际应收
                            tempRetailProdInfo.MljTotal = 0;
                            tempRetailProdInfo.changedPrice = item.posActualPrice.GetValueOrDefault();
                            tempRetailProdInfo.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(tempRetailProdInfo.PrimeSalePrice, tempRetailProdInfo.Quantity, tempRetailProdInfo.isWeightCode13, tempRetailProdInfo.isAmountCode, tempRetailProdInfo.Total)
                                                             + (tempRetailProdInfo.flavor_price * tempRetailProdInfo.Quantity).DecRound(2) - tempRetailProdInfo.Total;  //会员价 - 应收总额
                            // Example: Total 50, quantity 2, spec add-on 1 gives SalePrice (50 -
                            // 2) / 2 = 24 and SalePriceActual 50 / 2 = 25.
                            tempRetailProdInfo.SalePrice = ((tempRetailProdInfo.Total - tempRetailProdInfo.flavor_price * tempRetailProdInfo.Quantity) / tempRetailProdInfo.Quantity).DecRound(2);
                            tempRetailProdInfo.SalePriceActual = (tempRetailProdInfo.Total / tempRetailProdInfo.Quantity).DecRound(2);
                        }
                        else
                        {
                            // A POS-changed price freezes the current actual price as the changed
                            // price, and the gap from the original price is recorded as both the
                            // member discount and the line discount.
                            if (tempRetailProdInfo.isChangedPrice && item.posSalePrice.GetValueOrDefault(-1) != -1)
                            {
                                tempRetailProdInfo.Gaijiahou = tempRetailProdInfo.SalePriceActual;
                                tempRetailProdInfo.SalePrice = tempRetailProdInfo.Gaijiahou;
                                tempRetailProdInfo.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(tempRetailProdInfo.PrimeSalePrice, tempRetailProdInfo.Quantity, tempRetailProdInfo.isWeightCode13, tempRetailProdInfo.isAmountCode, tempRetailProdInfo.Total)
                                                            - PosCalculate.Barcode13WeightCodeDeal(tempRetailProdInfo.SalePrice, tempRetailProdInfo.Quantity, tempRetailProdInfo.isWeightCode13, tempRetailProdInfo.isAmountCode, tempRetailProdInfo.Total);
                                tempRetailProdInfo.DscTotal = tempRetailProdInfo.VipDscPrice;
                                // Only the part without the spec add-on is discounted. For
                                // example, actual price 22, add-on 2 and rate 80 give 20 × 80 /
                                // 100 + 2 = 18.
                                if (tempRetailProdInfo.DscRate < 100)
                                    tempRetailProdInfo.SalePriceActual = (tempRetailProdInfo.SalePriceActual - tempRetailProdInfo.flavor_price) * tempRetailProdInfo.DscRate / 100 + tempRetailProdInfo.flavor_price;
                            }
                            else if (tempRetailProdInfo.isChangedPrice)
                            {
                                if (tempRetailProdInfo.DscRate < 100)
                                    tempRetailProdInfo.SalePriceActual = (tempRetailProdInfo.SalePriceActual - tempRetailProdInfo.flavor_price) * tempRetailProdInfo.DscRate / 100 + tempRetailProdInfo.flavor_price;
                            }
                        }
                        // From here on a line counts as price-changed only if the POS supplied a
                        // sale price.
                        tempRetailProdInfo.isChangedPrice = tempRetailProdInfo.isChangedPrice &&
                                                            item.posSalePrice.GetValueOrDefault(-1) != -1;
                        tempRetailProdInfo.Taste = item.specDesc;
                        // When structured spec JSON is present, the taste text is replaced by the
                        // spec types joined with commas.
                        if (!string.IsNullOrEmpty(item.specDescJson))
                        {
                            tempRetailProdInfo.GoodsSpecs = GetGoodsSpec(item.specDescJson);
                            tempRetailProdInfo.Taste = string.Join(",", tempRetailProdInfo.GoodsSpecs.Select(x => x.goodsspectype));
                        }
                        // Unless the amount due was set on the POS, Total is calculated again from
                        // the unit price, rounded to the nearest cent.
                        if (!item.posChangeReceivedAmount)
                            tempRetailProdInfo.Total = Math.Round(tempRetailProdInfo.SalePriceActual * tempRetailProdInfo.Quantity, 2, MidpointRounding.AwayFromZero);
                        // A free row keeps only its spec add-on as the amount due, and the rest of
                        // the price becomes the discount. For example, actual price 15, add-on 2
                        // and quantity 3 give DscTotal 39 and Total 6.
                        if (item.posFree)
                        {
                            tempRetailProdInfo.DscTotal = (tempRetailProdInfo.SalePriceActual - tempRetailProdInfo.flavor_price) * tempRetailProdInfo.Quantity;
                            tempRetailProdInfo.Total = tempRetailProdInfo.flavor_price * tempRetailProdInfo.Quantity;
                            tempRetailProdInfo.DscFlag = "0";
                            tempRetailProdInfo.MljTotal = 0;
                            tempRetailProdInfo.DscRate = 100;
                            tempRetailProdInfo.DscZhengDan = 0;
                            tempRetailProdInfo.DscQuantity = 0;
                            tempRetailProdInfo.SalePriceActual = tempRetailProdInfo.flavor_price;
                            tempRetailProdInfo.IsChange = true;    //和改了价一样的    这个只是为了让报表里在计入改价按钮金额时使其生效
                        }
                        // The row remark is appended to any existing description with a comma, so
                        // earlier text is kept.
                        if (!string.IsNullOrEmpty(item.remark))
                        {
                            if (!string.IsNullOrEmpty(tempRetailProdInfo.Description))
                            {
                                tempRetailProdInfo.Description += "," + item.remark;
                            }
                            else
                            {
                                tempRetailProdInfo.Description = item.remark;
                            }
                        }
                        // Lines without an order-mode terminal from the top of the loop are
                        // marked as 1.
                        if (transTerminalInt <= 0)
                            tempRetailProdInfo.TransTerminal = 1;
                        // Only rows that reach this point are added; rows skipped above leave no
                        // entry.
                        tempCurrRetailProdInfo.Add(tempRetailProdInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Sums each sale detail's quantity for display; a null or empty list gives 0.
        /// </summary>
        public decimal GetDetailsSaleQuantity(List<PosSaleDetail> saledetail, bool isrefund)
        {
            decimal sums = 0;
            if (saledetail != null && saledetail.Count > 0)
            { 
                sums = saledetail.Sum(item =>
               {
                 // A row with goods and a package or parent-package id is a package component and
                 // counts 0. Refunded rows also start at 0.
                 decimal detailCount = (item.goodsid > 0 && (item.packageid > 0 || item.parentpackagid > 0)) || (item.isrefund.GetValueOrDefault()) ? 0 : item.quantity;
                 bool b = (item.goodsid > 0 && (item.packageid > 0 || item.parentpackagid > 0));
                 if (!b)
                 {
                    // Refunded rows are counted only when isrefund asks for them; otherwise they
                    // add 0.
                    if (!item.isrefund.GetValueOrDefault()|| isrefund)
                         {
                        if (item.ispackage.GetValueOrDefault())
                        {
                            detailCount = item.quantity;
                        }
                        else
                            {
                            // Each non-package row is looked up in the goods catalog by goods id.
                            // A row not found there counts its stored quantity.
                            var goodsItem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(g => g.id == item.goodsid);
                            //称重时数量改为1
                            if (goodsItem != null && goodsItem.toweigh == 1 && goodsItem.pricetype == 0)
                                {
                                // A weighed item with price type 0 counts as one piece whatever
                                // its weight. For example, 2 normal units, 0.735 kg of a weighed
                                // item and one package component sum to 3.
                                detailCount = 1;
                                }
                            else
                            {
                                detailCount = item.quantity;
                            }
                        }
                        }
                    else
                    {
                        detailCount = 0;
                    }
            }
                 // Each row is rounded to the configured display decimals, with halves rounded
                 // away from zero, before it is summed.
                 return Decimal.Round(detailCount, CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero);
               });
            }
            return sums;
        }
    }
}
