/*
 * Rebuilds in-memory trade state from a stored sale order and its detail rows. Header fields are
 * copied into the trade info, and each top-level detail becomes a RetailProdInfo appended to the
 * caller's list. A package header collects its member rows as GoodTemp entries. When
 * containPackageDetail is set, those members are also expanded into zero-priced child rows whose
 * flavors are read from the database. A caller-supplied data context is used as is; otherwise a
 * connection is opened here and closed in the finally block. After all rows are built, promotion
 * recalculation and two wipe-out passes run over the whole list.
 */
using belbebex.wpos.App.Components.PosStock;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.goods.models;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using System;
using System.Collections.Generic;
using System.Linq;
using DbLinq.Data.Linq;
using Newtonsoft.Json;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        /// 临时绑定数据到单据
        /// </summary>
        public static void tempBindingData(PosSaleOrder posSaleOrder, List<PosSaleOrderDetail> posSaleOrderDetails, ref CurrTradeInfo tempCurrSaleTradeInfo, ref List<RetailProdInfo> tempCurrRetailProdInfo, bool isScanOrder = false, bool containPackageDetail = false, bool isVersionUp = false, CashierDataContext mybasicMsg=null)
        {
            // A non-null context means the caller owns the connection, so this method neither
            // creates nor closes it.
            bool isInTransaction = mybasicMsg != null;
            System.Data.IDbConnection myconn = null;
            try {
                if (!isInTransaction)
                {
                    myconn = ReadAllOpt.GetConnectionNew(0);
                    mybasicMsg = new CashierDataContext(myconn);
                }

                // The flavor queries further down need an open connection. A caller's context may
                // arrive closed; it is opened here, and when it belongs to the caller it is left
                // open afterwards.
                if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                {
                    mybasicMsg.Connection.Open();
                }
                //单据金额
                tempCurrSaleTradeInfo.Total = posSaleOrder.totalamount;
                //单据号码
                tempCurrSaleTradeInfo.LsNo = posSaleOrder.salecode;

                //退货原因
                tempCurrSaleTradeInfo.RetreatReasonSring = posSaleOrder.retreatreason;
                // The remaining header fields are copied straight across. A null vipid or
                // tableamount becomes 0.
                tempCurrSaleTradeInfo.PosOrderId = posSaleOrder.posOrderid;
                tempCurrSaleTradeInfo.TableopenAt = posSaleOrder.tableopenat;
                tempCurrSaleTradeInfo.TableId = posSaleOrder.tableid;
                tempCurrSaleTradeInfo.VipID = posSaleOrder.vipid ?? 0;
                tempCurrSaleTradeInfo.PeopleAmount = posSaleOrder.tableamount??0;
                // Only a value equal to false gives 0. Any other value gives 1, including null if
                // the field is nullable.
                tempCurrSaleTradeInfo.isToPay = posSaleOrder.IsToPay != false ? 1 : 0;

                // Output rows follow input order. Package children, when expanded, are inserted
                // directly after their header.
                foreach (PosSaleOrderDetail detail in posSaleOrderDetails)
                {
                    // Rows carrying both a package id and a goods id are package members. They are
                    // not emitted on their own; they are collected from their header through the
                    // FindAll below.
                    if (detail.packageid != 0 && detail.goodsid != 0)
                    {
                        continue;
                    }

                    //一件商品一条数据 数量不管
                    RetailProdInfo retailProdInfo = new RetailProdInfo();

                    //是否是否是套内明细
                    retailProdInfo.IsPackage = Convert.ToBoolean(detail.ispackage);

                    //明细id
                    retailProdInfo.DetailId = detail.id;

                    //老明细id
                    retailProdInfo.DetailOldId = detail.detailoldid == null ? 0 : Convert.ToInt32(detail.detailoldid);
                    //是否退货
                    retailProdInfo.IsRefund = detail.isrefund == null ? false : Convert.ToBoolean(detail.isrefund);

                    //订单明细的行ID
                    retailProdInfo.OrderRowID = detail.posOrderRowId;

                    //单据状态
                    if (isScanOrder)
                    {
                        // For scanned orders the stored status is kept, and a null status falls
                        // back to NewOrderCode.
                        retailProdInfo.Status = detail.status ?? (int)OrderStatus.NewOrderCode;
                    }
                    else
                    {
                        // Otherwise only status 0 maps to NewOrderCode. Every other value,
                        // including null, maps to FinishOrderCode.
                        if (detail.status == 0)
                            retailProdInfo.Status = (int)OrderStatus.NewOrderCode;
                        else
                            retailProdInfo.Status = (int)OrderStatus.FinishOrderCode;
                    }

                    retailProdInfo.RetailLocalId = detail.RetailLocalId;
                    retailProdInfo.ParentRetailLocalId = detail.ParentRetailLocalId;
                    retailProdInfo.Lastupdateat = detail.lastupdateat;
                    retailProdInfo.CoupnDsc = Convert.ToDecimal(detail.coupnDsc);
                    retailProdInfo.CoupnSalePrice = Convert.ToDecimal(detail.coupnSalePrice);
                    retailProdInfo.JHTGCode = detail.jhtgCode;
                    retailProdInfo.JHTGWayCode = detail.jhtgWayCode;
                    retailProdInfo.changedPriceType = detail.changedPriceType;
                    retailProdInfo.changedPrice = detail.changedprice ?? 0m;
                    // Any positive price-change type marks the row as changed.
                    retailProdInfo.IsChange = retailProdInfo.changedPriceType > 0;
                    // By default the promotion is keyed by goods id. Package headers replace it
                    // with one keyed by package id.
                    retailProdInfo.PromotionInfo = new PromotionModel(detail.promotionid, Convert.ToInt32(detail.goodsid));
                    //G-二维码模式 13位同时满足商品为称重并且系统参数不是金额码时会获取到商品数量
                    //囧-金额码模式 18位同时满足商品为称重并且系统参数为金额码时会获取到商品数量
                    //囧-非后期改价 18位同时满足商品为称重并且系统参数不是金额码并且系统参数为后期改价时会获取到价格
                    //中文：是否是13位条码称重或18位金额码称重
                    bool isTiWeightBarcode = detail.isTiWeight == true && !string.IsNullOrEmpty(detail.barcode) && detail.barcode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode == false;
                    // These two flags classify weighed goods by barcode form. A 13-digit code is a
                    // weight code when the amount-code setting is off and an amount code when it
                    // is on. An 18-digit code is an amount code when ScaleTotalType is 0, or when
                    // it is 2 and price change is allowed. The flags are only used when a row is
                    // free.
                    bool isTiAmountBarcode = detail.isTiWeight == true && !string.IsNullOrEmpty(detail.barcode) && ((detail.barcode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode == true) ||
                        (detail.barcode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && retailProdInfo.IsAllowChangePrice))));

                    // Package header branch: the row represents the whole package, and its goods
                    // id is the package id.
                    if (retailProdInfo.IsPackage)
                    {
                        retailProdInfo.GoodsId = detail.packageid == null ? 0 : Convert.ToInt32(detail.packageid);
                        retailProdInfo.PromotionInfo = new PromotionModel(detail.promotionid, Convert.ToInt32(detail.packageid));

                        retailProdInfo.Quantity = detail.quantity;
                        retailProdInfo.SalePrice = detail.saleprice;
                        retailProdInfo.PrimeSalePrice = detail.primeSaleprice;
                        retailProdInfo.SalePriceActual = detail.salepriceactual;
                        retailProdInfo.VipDscPrice = detail.VipDscPrice == null ? 0m : Convert.ToDecimal(detail.VipDscPrice);
                        retailProdInfo.DscRate = detail.DscRate;
                        // The cashier discount is added onto the initial DscTotal rather than
                        // replacing it.
                        retailProdInfo.DscTotal = retailProdInfo.DscTotal + Convert.ToDecimal(detail.cashierdiscount);

                        retailProdInfo.GoodsName = detail.datailname;
                        retailProdInfo.IsFree = detail.isfreeofcharge == null ? false : Convert.ToBoolean(detail.isfreeofcharge);
                        retailProdInfo.DscTran = detail.cashierdiscount == null ? 0m : Convert.ToDecimal(detail.cashierdiscount);
                        // A custom-payment price change takes the received amount, with null
                        // giving 0. Otherwise the total is rounded gross minus rounded discount.
                        // Example: quantity 2, price 10, flavor price 0, DscRate 90 gives
                        // round(20) − round(2×10×10/100 = 2) = 18.
                        if (detail.changedPriceType == (int) ChangedPriceType.ZiDingYiZhiFu)
                        {
                            retailProdInfo.Total = detail.receivedamount ?? 0m;
                        }
                        else
                            retailProdInfo.Total = Math.Round(detail.quantity * retailProdInfo.SalePrice + retailProdInfo.flavor_price * detail.quantity, 2, MidpointRounding.AwayFromZero) -
                                                    Math.Round(detail.quantity * retailProdInfo.SalePrice * (100 - detail.DscRate) / 100, 2, MidpointRounding.AwayFromZero);
                        retailProdInfo.FreeReasonString = detail.freereason;
                        retailProdInfo.DetailLocalCode = detail.DetailLocalCode;
                        retailProdInfo.isUnPayRefund = detail.isUnPayRefund;

                        // Members must match the header's package id and DetailLocalCode. This
                        // keeps two copies of the same package in one order from sharing members.
                        List<PosSaleOrderDetail> subPosSaleOrderDetails = posSaleOrderDetails.FindAll(x => x.packageid == detail.packageid && x.goodsid != 0 && detail.DetailLocalCode == x.DetailLocalCode);
                        List<GoodTemp> goodTemps = new List<GoodTemp>();
                        if (subPosSaleOrderDetails.Count > 0)
                        {
                            foreach (PosSaleOrderDetail subPosSaleOrderDetail in subPosSaleOrderDetails)
                            {
                                // corrRetailLocalId is a fresh Guid each time this runs, so it
                                // does not survive between loads.
                                GoodTemp goodTemp = new GoodTemp()
                                {
                                    Id = subPosSaleOrderDetail.goodsid == null ? 0 : Convert.ToInt32(subPosSaleOrderDetail.goodsid),
                                    Quantity = subPosSaleOrderDetail.quantity,
                                    ProdName = subPosSaleOrderDetail.datailname,
                                    SalePrice = subPosSaleOrderDetail.saleprice,
                                    corrRetailLocalId = Guid.NewGuid().ToString(),
                                    DetailId = subPosSaleOrderDetail.id,
                                    RetailLocalId = subPosSaleOrderDetail.RetailLocalId,
                                    AddPrice = subPosSaleOrderDetail.addprice,
                                    posOrderRowId = subPosSaleOrderDetail.posOrderRowId,
                                    PromotionInfo = new PromotionModel(detail.promotionid, Convert.ToInt32(subPosSaleOrderDetail.goodsid))
                                };

                                // Joins package groups to their goods by group id and takes the
                                // first group in this package containing this goods. CodeId
                                // becomes that group's id, and a non-main group marks the member
                                // as optional.
                                var codeItem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses, a => a.id, b => b.groupid, (a, b) => new { a, b }).Where(y => y.a.packageid == detail.packageid && y.b.goodsid == subPosSaleOrderDetail.goodsid).Select(x => x.a).FirstOrDefault();
                                if (codeItem != null)
                                {
                                    goodTemp.CodeId = codeItem.id;
                                    goodTemp.IsPackageOptionalGroup = !codeItem.ismain;
                                }

                                // isPricetag comes from the cached goods list. When the goods is
                                // not found, the GoodTemp default is kept.
                                var tempGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(x => x.id == goodTemp.Id).FirstOrDefault();
                                if (tempGoods != null) goodTemp.isPricetag = tempGoods.ispricetag ?? false;
                                goodTemps.Add(goodTemp);
                            }
                        }
                        retailProdInfo.GoodTemps = goodTemps;

                        //单据状态
                        if (isScanOrder)
                        {
                            // The same status rule as above is applied again, giving the same
                            // result for this row.
                            retailProdInfo.Status = detail.status ?? (int)OrderStatus.NewOrderCode;
                        }
                        else
                        {
                            if (detail.status == 0)
                                retailProdInfo.Status = (int)OrderStatus.NewOrderCode;
                            else
                                retailProdInfo.Status = (int)OrderStatus.FinishOrderCode;
                        }

                        // A null freegoodsid becomes 0.
                        retailProdInfo.FreeGoodsId = detail.freegoodsid == null ? 0 : (int)detail.freegoodsid;
                        if (retailProdInfo.IsFree)
                        {
                            // A free package header gets the gift mark appended to SpecNotice.
                            retailProdInfo.SpecNotice += "赠";
                            retailProdInfo.Total = 0m; //因为是赠，需要总价为0，不然打印出来是有套餐价格的
                            retailProdInfo.MljTotal = 0m;
                            // For a free header, DscTotal is replaced, not added to, by the
                            // helper's result. The cashier discount added earlier is therefore
                            // dropped.
                            retailProdInfo.DscTotal = Barcode13WeightCodeDeal(retailProdInfo.PrimeSalePrice, detail.quantity, isTiWeightBarcode, isTiAmountBarcode, detail.totalamount);
                        }

                        // The header is added before its children, so the expanded members follow
                        // it in the list.
                        tempCurrRetailProdInfo.Add(retailProdInfo);

                        // Expansion into separate child rows happens only on request and only when
                        // members were found.
                        if (containPackageDetail && retailProdInfo.GoodTemps != null && retailProdInfo.GoodTemps.Count > 0)
                        {
                            foreach (GoodTemp tempGoodTemp in retailProdInfo.GoodTemps)
                            {
                                // Child rows carry no price of their own. The package price stays
                                // on the header; only flavor surcharges give a child a nonzero
                                // total.
                                RetailProdInfo tempGoodsDetail = new RetailProdInfo();
                                tempGoodsDetail.Lastupdateat = retailProdInfo.Lastupdateat;
                                tempGoodsDetail.AddPrice = tempGoodTemp.AddPrice;
                                tempGoodsDetail.GoodsId = Convert.ToInt32(tempGoodTemp.Id);
                                tempGoodsDetail.IsPackage = false;
                                tempGoodsDetail.IsPackageRetail = true;
                                tempGoodsDetail.Status = retailProdInfo.Status;
                                tempGoodsDetail.Quantity = tempGoodTemp.Quantity;
                                tempGoodsDetail.SalePrice = 0m;
                                tempGoodsDetail.PrimeSalePrice = 0m;
                                tempGoodsDetail.SalePriceActual = 0m;
                                tempGoodsDetail.DscRate = 0m;
                                tempGoodsDetail.VipDscPrice = 0m;
                                tempGoodsDetail.IsRefund = Convert.ToBoolean(detail.isrefund);
                                tempGoodsDetail.DetailLocalCode = detail.DetailLocalCode;
                                tempGoodsDetail.OrderRowID = tempGoodTemp.posOrderRowId;
                                tempGoodsDetail.DetailId = tempGoodTemp.DetailId;
                                tempGoodsDetail.corrRetailLocalId = tempGoodTemp.corrRetailLocalId;
                                tempGoodsDetail.IsPricetag = tempGoodTemp.isPricetag;
                                tempGoodsDetail.RetailLocalId = tempGoodTemp.RetailLocalId;
                                //套餐组
                                var codeItem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses, a => a.id, b => b.groupid, (a, b) => new { a, b }).Where(y => y.a.packageid == detail.packageid && y.b.goodsid == tempGoodTemp.Id).Select(x => x.a).FirstOrDefault();
                                // The same join as above on the same ids, so CodeId and the
                                // optional flag receive the same values again.
                                if (codeItem != null)
                                {
                                    tempGoodTemp.CodeId = codeItem.id;
                                    tempGoodTemp.IsPackageOptionalGroup = !codeItem.ismain;
                                }

                                tempGoodsDetail.RetailLocalId = tempGoodTemp.RetailLocalId;

                                // A child of a free gift package with a FreeGoodsId links to the
                                // header's own parent. Any other child links to the header.
                                if(retailProdInfo.IsFree && retailProdInfo.FreeGoodsId>0)
                                {
                                    tempGoodsDetail.ParentRetailLocalId = retailProdInfo.ParentRetailLocalId;
                                }
                                else
                                tempGoodsDetail.ParentRetailLocalId = retailProdInfo.RetailLocalId;
                                // SalePrice was set to 0 above, so this evaluates to 0.
                                tempGoodsDetail.Total = detail.quantity * tempGoodsDetail.SalePrice * detail.DscRate / 100;
                                // Promotion types 7 and 11 are checked, with a null type
                                // converting to 0. VipDscPrice was set to 0 above, so MljTotal
                                // becomes 0 here.
                                if (7 == Convert.ToInt32(detail.promotiontype) || 11 == Convert.ToInt32(detail.promotiontype))
                                {
                                    if (tempGoodsDetail.VipDscPrice <= 0)
                                    {
                                        tempGoodsDetail.MljTotal = 0;
                                    }
                                    else
                                    {
                                        tempGoodsDetail.MljTotal = detail.quantity * (tempGoodsDetail.SalePrice - detail.salepriceactual) - Convert.ToDecimal(detail.cashierdiscount);
                                    }
                                }
                                tempGoodsDetail.FreeGoodsId = detail.freegoodsid == null ? 0 : (int)detail.freegoodsid;
                                tempGoodsDetail.Description = detail.des;
                                // The child's discount total starts at zero and changes only if
                                // the child is free.
                                tempGoodsDetail.DscTotal = 0;
                                if (detail.DscRate != 100)
                                {
                                    tempGoodsDetail.DscTotal = 0;
                                }
                                tempGoodsDetail.GoodsName = tempGoodTemp.ProdName;

                                // Free flags are inherited from the package header. orgIsFree
                                // keeps that original value.
                                tempGoodsDetail.IsFree = Convert.ToBoolean(detail.isfreeofcharge);
                                tempGoodsDetail.orgIsFree = Convert.ToBoolean(detail.isfreeofcharge);
                                tempGoodsDetail.DscTran = Convert.ToDecimal(detail.cashierdiscount);
                                if (tempGoodsDetail.IsFree)
                                {
                                    tempGoodsDetail.Total = 0;
                                    // A free child's DscTotal comes from the helper with a zero
                                    // prime price, no barcode flags and zero amount.
                                    tempGoodsDetail.DscTotal = Barcode13WeightCodeDeal(tempGoodsDetail.PrimeSalePrice, detail.quantity, false, false, 0m);
                                }
                                tempGoodsDetail.FreeReasonString = detail.freereason;

                                string localId = string.Empty;
                                // Each GoodTemp was built from this member list, so a match
                                // exists. If two members share a goods id, both children read the
                                // first member's flavors.
                                localId = subPosSaleOrderDetails.Find(v => v.goodsid == tempGoodTemp.Id).localid;

                                // Flavor rows are linked to the sale detail by its local id, and
                                // this query needs the open connection.
                                var lsPosSpect = mybasicMsg.PosSaleGoodsSpec.Where(v => v.saledetaillocalid == localId).ToList();

                                List<GoodsSpec> goodsSpecs = new List<GoodsSpec>();

                                foreach (var item in lsPosSpect)
                                {
                                    // The spec type goes to id and the description goes to
                                    // goodsspectype. Each spec gets a new local id.
                                    GoodsSpec goodsSpec = new GoodsSpec()
                                    {
                                        id = item.goodsspectype,
                                        goodsspectype = item.goodsspecdescription,
                                        price = item.price,
                                        orderkey = 0,
                                        isdeleted = false,
                                        localid = Guid.NewGuid().ToString()

                                    };
                                    goodsSpecs.Add(goodsSpec);
                                    // Flavor prices are summed per unit of the child.
                                    tempGoodsDetail.flavor_price += goodsSpec.price.Value;
                                }

                                // The flavor descriptions are joined with commas; the result is
                                // empty when the child has none.
                                tempGoodsDetail.Taste = string.Join(",",lsPosSpect.Select(x => x.goodsspecdescription));

                                // With a flavor surcharge, SalePriceActual becomes the surcharge,
                                // and the total grows by surcharge × child quantity × package
                                // quantity. Example: surcharge 2, child quantity 1, package
                                // quantity 3 adds 6.
                                if(tempGoodsDetail.flavor_price!=0)
                                {
                                    tempGoodsDetail.SalePriceActual = tempGoodsDetail.flavor_price;
                                    tempGoodsDetail.Total = tempGoodsDetail.Total + tempGoodsDetail.flavor_price * tempGoodsDetail.Quantity * retailProdInfo.Quantity;
                                }
                                tempGoodsDetail.GoodsSpecs = goodsSpecs;
                                tempCurrRetailProdInfo.Add(tempGoodsDetail);
                            }
                        }
                    }
                    else
                    {
                        // Ordinary goods branch, which also covers package members stored with a
                        // parentpackagid.
                        retailProdInfo.GoodsId = detail.goodsid == null ? 0 : Convert.ToInt32(detail.goodsid);
                        retailProdInfo.Quantity = detail.quantity;
                        retailProdInfo.SalePrice = detail.saleprice;
                        retailProdInfo.PrimeSalePrice = detail.primeSaleprice;
                        retailProdInfo.SalePriceActual = detail.salepriceactual;
                        retailProdInfo.DscRate = detail.DscRate;
                        retailProdInfo.DetailLocalCode = detail.DetailLocalCode;
                        // A positive parentpackagid marks the row as part of a package.
                        retailProdInfo.IsPackageRetail = detail.parentpackagid>0;
                        var tempGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(x => x.id == retailProdInfo.GoodsId).FirstOrDefault();
                        // isPricetag comes from the cached goods; missing goods leaves the
                        // default.
                        if (tempGoods != null) retailProdInfo.IsPricetag = tempGoods.ispricetag ?? false;
                        // If the VIP discount price fails to convert, it falls back to 0.
                        try
                        {
                            retailProdInfo.VipDscPrice = Convert.ToDecimal(detail.VipDscPrice);
                        }
                        catch {
                            retailProdInfo.VipDscPrice = 0;
                        }
                        // Any failure in the flavor lookup is swallowed. flavor_price then keeps
                        // whatever was summed before the failure, and Taste and GoodsSpecs may
                        // stay unset.
                        try
                        {
                            //套内商品的口味
                            var lsPosSpect = mybasicMsg.PosSaleGoodsSpec.Where(v => v.saledetaillocalid == detail.localid).ToList();
                            List<GoodsSpec> goodsSpecs = new List<GoodsSpec>();
                            foreach (var item in lsPosSpect)
                            {
                                GoodsSpec goodsSpec = new GoodsSpec()
                                {
                                    id = item.goodsspectype,
                                    goodsspectype = item.goodsspecdescription,
                                    price = item.price,
                                    orderkey = 0,
                                    isdeleted = false,
                                    localid = Guid.NewGuid().ToString()

                                };
                                goodsSpecs.Add(goodsSpec);
                                // Flavor prices are summed per unit and feed the total and
                                // MljTotal below.
                                retailProdInfo.flavor_price += item.price;
                                
                            }
                            retailProdInfo.Taste= string.Join(",", lsPosSpect.Select(x => x.goodsspecdescription));
                            retailProdInfo.GoodsSpecs = goodsSpecs;
                        }
                        catch (Exception) {
                        }
                        // Rows belonging to a package total 0 because the package header carries
                        // the price.
                        if (retailProdInfo.IsPackageRetail || (detail.parentpackagid != null && detail.parentpackagid != 0))
                        {
                            retailProdInfo.Total = 0;
                        }
                        else if (detail.changedPriceType == (int)ChangedPriceType.ZiDingYiZhiFu)
                        {
                            // Custom-payment price change: the received amount is the total, with
                            // null giving 0.
                            retailProdInfo.Total = detail.receivedamount ?? 0m;
                        }
                        else
                            retailProdInfo.Total = Math.Round(detail.quantity * retailProdInfo.SalePrice + retailProdInfo.flavor_price * detail.quantity, 2, MidpointRounding.AwayFromZero) -
                                                    Math.Round(detail.quantity * retailProdInfo.SalePrice * (100 - detail.DscRate) / 100, 2, MidpointRounding.AwayFromZero);

                        if (detail.ischange != true)
                        {
                            // This applies only to unchanged rows under promotion types 7 or 11.
                            // SalePrice equals detail.saleprice here, so both branches give
                            // quantity × (price + flavor − actual). Example: 2 × (10 + 1 − 8) = 6.
                            if (detail.promotiontype == 7 || detail.promotiontype == 11)
                            {
                                if (retailProdInfo.VipDscPrice <= 0)
                                {
                                    retailProdInfo.MljTotal = detail.quantity * (detail.saleprice + retailProdInfo.flavor_price - detail.salepriceactual);
                                }
                                else
                                {
                                    retailProdInfo.MljTotal = detail.quantity * (retailProdInfo.SalePrice + retailProdInfo.flavor_price- detail.salepriceactual);
                                }
                            }
                        }

                        // A null freegoodsid becomes 0, and the description is copied from the
                        // detail.
                        retailProdInfo.FreeGoodsId = detail.freegoodsid == null ? 0 : (int)detail.freegoodsid;
                        retailProdInfo.Description = detail.des;
                        // The cashier discount is added onto the initial DscTotal.
                        retailProdInfo.DscTotal = retailProdInfo.DscTotal + Convert.ToDecimal(detail.cashierdiscount);
                        retailProdInfo.GoodsName = detail.datailname;
                        retailProdInfo.IsFree = detail.isfreeofcharge == null ? false : Convert.ToBoolean(detail.isfreeofcharge);
                        retailProdInfo.DscTran = detail.cashierdiscount == null ? 0m : Convert.ToDecimal(detail.cashierdiscount);
                        // A free row still charges its flavors: flavor 1 at quantity 2 gives a
                        // total of 2. It is marked changed, its promotion amounts are cleared, and
                        // DscTotal is replaced by the helper's result.
                        if (retailProdInfo.IsFree)
                        {
                            retailProdInfo.SpecNotice += "赠";
                            retailProdInfo.IsChange = true;
                            retailProdInfo.Total = retailProdInfo.flavor_price * detail.quantity;
                            retailProdInfo.DscTotal = Barcode13WeightCodeDeal(retailProdInfo.PrimeSalePrice, detail.quantity, isTiWeightBarcode, isTiAmountBarcode, detail.totalamount);
                            retailProdInfo.MljTotal = 0;
                            retailProdInfo.DscQuantity = 0;
                        }
                        retailProdInfo.FreeReasonString = detail.freereason;
                        // The finished ordinary row is appended to the caller's list.
                        tempCurrRetailProdInfo.Add(retailProdInfo);
                    }
                    // Applies to the header or ordinary row, not to expanded children. IsDsc is
                    // set only when there is no promotion and the rate is strictly between 0 and
                    // 100, for example 90.
                    if (isVersionUp)
                    {
                        retailProdInfo.IsDsc = detail.promotiontype == 0 && detail.DscRate > 0 && detail.DscRate < 100;
                    }
                }

                // Promotions are recalculated once over the complete list. The VIP flag comes from
                // VipID, and VipType is whatever the trade info already held.
                PromotionUtil.Instance.RecalcPromotionAfterVip(tempCurrRetailProdInfo,
                    tempCurrSaleTradeInfo.VipID > 0, true,false,0,false,true,tempCurrSaleTradeInfo.VipType);

                // The barcode wipe-out pass runs before the general single wipe-out pass over the
                // same list.
                BarcodeSingleWipeOutAmount(tempCurrRetailProdInfo);
                SingleWipeOutAmount(tempCurrRetailProdInfo);

            }
            finally
            {
                // Only the context and connection created in this method are closed and disposed;
                // a caller's context is left untouched.
                if (!isInTransaction)
                {
                    mybasicMsg?.Connection.Close();
                    mybasicMsg?.Dispose();
                    if (myconn != null) myconn.Close();
                    if (myconn != null) myconn.Dispose();
                }
            }
        }
    }
}
