/*
 * Rebuilds the on-screen sale from a stored order and its detail rows, holding the shared database
 * lock. It copies order-level fields into CurrUserLogin.CurrSaleTradeInfo, keeps a copy of the
 * current lines and clears CurrUserLogin.CurrRetailProdInfo. It then turns each detail row into a
 * RetailProdInfo with ids, prices, discounts and flavours. A set-meal row also collects its child
 * rows, and each child becomes its own zero-priced line linked to the set meal through
 * DetailLocalCode and ParentRetailLocalId. When isAntiCheckout is true, whole-order and cashier
 * discounts are cleared, the detail rows themselves are changed, and VIP pricing is applied again.
 * After the loop, transferDishes are appended, promotions are recalculated, two wipe-out passes
 * run and set-meal child quantities are rescaled.
 */
using DbLinq.Data.Linq;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using belbebex.pos.@extension;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using System.Transactions;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        ///     计算并绑定数据
        /// </summary>
        /// <param name="posSaleOrder"></param>
        /// <param name="posSaleOrderDetails"></param>
        public static void BindingData(PosSaleOrder posSaleOrder, List<PosSaleOrderDetail> posSaleOrderDetails, bool isAntiCheckout = false, List<RetailProdInfo> transferDishes = null)
        {
            // Holds ReadAllOpt._dbLock for the whole binding, so it cannot interleave with other
            // code that locks the same object. The database reads and the rebuild of the shared
            // line list therefore happen as one unit.
            lock (ReadAllOpt._dbLock)
            {
                // One catch at the end logs any failure and returns normally. CurrRetailProdInfo
                // is cleared early, so a failure part-way leaves the list holding only the lines
                // built before it.
                try
        {
            // Each call makes a new connection. The using blocks dispose of it, and of the data
            // context built on it, when binding ends, including on an exception.
            using (var sqlConnection = ReadAllOpt.GetConnectionNew())
            {
                using (var cashierDataContext = new CashierDataContext(sqlConnection))
                {
                    #region  连接

                    // Opens the connection only when it is closed, so a connection that
                    // GetConnectionNew returns already open is used as it is.
                    if (cashierDataContext.Connection.State == ConnectionState.Closed)
                    {
                        cashierDataContext.Connection.Open();
                    }

                    #endregion

                    //更新结算信息
                    CurrUserLogin.CurrSaleTradeInfo.Total = posSaleOrder.totalamount;
                        // Total and PaymentTotalAmount both start from the stored order total.
                        CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount = posSaleOrder.totalamount;
                    // During anti-checkout the current LsNo is kept and the stored salecode is
                    // ignored.
                    if (!isAntiCheckout)
                          CurrUserLogin.CurrSaleTradeInfo.LsNo = posSaleOrder.salecode;
                    CurrUserLogin.PosCode = posSaleOrder.poscode;
                    //更新销售数据
                    var dishes = new List<RetailProdInfo>(CurrUserLogin.CurrRetailProdInfo);
                    // Rebuilds the list from scratch. Every line added below comes from
                    // posSaleOrderDetails or from transferDishes.
                    CurrUserLogin.CurrRetailProdInfo.Clear();
                    //买家备注
                    CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring = posSaleOrder.retreatreason;
                    CurrUserLogin.CurrSaleTradeInfo.PosOrderId = posSaleOrder.posOrderid;
                    CurrUserLogin.CurrSaleTradeInfo.TableopenAt = posSaleOrder.tableopenat;
                    CurrUserLogin.Description = posSaleOrder.remark;

                        #region  更新整单的折扣信息

                        // Computes the whole-order discount from the order total plus truncamount
                        // before any line is bound. For example, a total of 99.50 with a
                        // truncamount of 0.50 is passed as 100.00.
                        GetAutoDscTotal(CurrUserLogin.CurrSaleTradeInfo.Total + posSaleOrder.truncamount);

                    #endregion

                    // One-based position of the row in posSaleOrderDetails. It is counted before
                    // the skip below, so skipped rows still use up a number. It offsets new detail
                    // ids when tables are launched.
                    int _id = 0;
                    foreach (var detail in posSaleOrderDetails)
                    {
                        _id++;
                        // A row with both packageid and goodsid set is a set-meal child. It is not
                        // bound on its own here; it is gathered through realDetails when the row
                        // with the same packageid and DetailLocalCode is bound.
                        if (detail.packageid != 0 && detail.goodsid != 0) //前面又个错误的数据
                            continue;

                        RetailProdInfo prod = new RetailProdInfo();
                        #region    明细公共属性绑定
                        
                        // Fields copied from the row whatever kind of line it becomes, set meal or
                        // goods.
                        prod.OrderRowID = detail.posOrderRowId;
                        prod.orderRowChanged = detail.orderRowChanged;
                        prod.saleTaxRate = detail.saleTaxRate;
                        prod.Lastupdateat = detail.lastupdateat;
                        prod.DscZhengDan = detail.discountzhengdanamount;
                        prod.IsPackage = Convert.ToBoolean(detail.ispackage);
                        prod.FreeGoodsId = Convert.ToInt32(detail.freegoodsid);
                        prod.DscQuantity = Convert.ToDecimal(detail.DscQuantity);
                        prod.CoupnDsc = Convert.ToDecimal(detail.coupnDsc);
                        prod.CoupnSalePrice = Convert.ToDecimal(detail.coupnSalePrice);
                        //客户订单交接号
                        prod.JHTGCode = detail.jhtgCode;
                        prod.JHTGWayCode = detail.jhtgWayCode;
                        prod.isTiWeight = detail.isTiWeight;
                        prod.BarCode = detail.barcode;
                        prod.isUnPayRefund = detail.isUnPayRefund;
                        // In anti-checkout, changedPriceType and changedPrice stay at their
                        // defaults, so a price change recorded on the stored row is not carried
                        // over.
                        if (!isAntiCheckout)
                        {
                            prod.changedPriceType = detail.changedPriceType;
                            // A null changedprice becomes 0.
                            prod.changedPrice = detail.changedprice ?? default(decimal);
                        }

                        // Only status 0 rows set IsCanDel here. A row that has a
                        // ParentRetailLocalId and the PromotionEnum.VIP会员价 or PromotionEnum.直接赠送
                        // promotion cannot be deleted; every other status 0 row can. Rows with
                        // another status do not get IsCanDel from this check.
                        if (detail.status == 0)
                        {
                            if (!string.IsNullOrEmpty(detail.ParentRetailLocalId) &&
                                (detail.promotiontype == PromotionEnum.VIP会员价 ||
                                detail.promotiontype == PromotionEnum.直接赠送))
                            {
                                prod.IsCanDel = false;
                            }
                            else
                            {
                                prod.IsCanDel = true;
                            }
                        }
                        
                        #region  dev for dev
                        // Detail ids in anti-checkout with IsLaunchTable are
                        // FindPosSaleOrderDetailId() plus the row position; a return value of 40
                        // gives 43 for the third row. In anti-checkout without IsLaunchTable, the
                        // stored id and detailoldid are each raised by 1. Outside anti-checkout
                        // they are copied unchanged.
                        if (isAntiCheckout)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            {
                                // FindPosSaleOrderDetailId is called once for DetailId and once
                                // for DetailOldId, so the two ids agree only if it returns the
                                // same value both times.
                                prod.DetailId = FindPosSaleOrderDetailId() + _id;
                                prod.DetailOldId = FindPosSaleOrderDetailId() + _id;
                            }
                            else
                            {
                                prod.DetailId = detail.id + 1;
                                prod.DetailOldId = Convert.ToInt32(detail.detailoldid) + 1;
                            }
                        }
                        else
                        {
                            prod.DetailId = detail.id;
                            prod.DetailOldId = Convert.ToInt32(detail.detailoldid);
                        }
                        #endregion

                        
                        #region  /*整单退标识打开*/
                        prod.IsRefund = Convert.ToBoolean(detail.isrefund);
                        #endregion
                        
                        // In anti-checkout, or when the row has no localid, RetailLocalId is the
                        // stored RetailLocalId, or a new GUID when that is null. Otherwise a
                        // stored RetailLocalId wins and localid is the fallback.
                        if (isAntiCheckout || string.IsNullOrEmpty(detail.localid))
                            prod.RetailLocalId = detail.RetailLocalId ?? Guid.NewGuid().ToString();
                        else if (!string.IsNullOrEmpty(detail.RetailLocalId))
                        {
                            prod.RetailLocalId = detail.RetailLocalId;
                        }
                        else
                        {
                            prod.RetailLocalId = detail.localid;
                        }

                        prod.IsChangePrice = Convert.ToBoolean(detail.ischangeprice);
                        prod.ParentRetailLocalId = detail.ParentRetailLocalId;
                        // Change-price, weighing, price-type and price-tag flags come from the
                        // catalog goods. When the goods id is not found, these flags keep their
                        // defaults.
                        var good = CurrUserLogin.CurrReadAllOpt.GetGoodsById(detail.goodsid);
                        if (good != null)
                        {
                            prod.IsAllowChangePrice = DataExtensions.Obj2Bool(good.isAllowChangePrice);
                            prod.Isweigh = good.toweigh.ToString();
                            prod.PriceType = good.pricetype.ToString();
                            prod.IsPricetag = good.ispricetag ?? false;
                        }
                        #region  dev for 套餐允许修改价格
                        // For a set meal the change-price flag is replaced. Price change is
                        // allowed only when the package allows it and its isDsc is "1".
                        if (Convert.ToBoolean(detail.ispackage))
                        {
                            var package = CurrUserLogin.CurrReadAllOpt.GetPackagesById(detail.packageid);
                            if (package != null)
                            {
                                prod.IsAllowChangePrice = DataExtensions.Obj2Bool(package.isAllowChangePrice) && package.isDsc == "1";
                            }
                        }
                        #endregion           
                        // A failed conversion is swallowed. The assignments run in order, so a
                        // failure leaves the fields after it at their defaults. Null sources give
                        // false or zero.
                        try
                        {
                            prod.isChangedPrice = detail.isChangedPrice == null ? false : Convert.ToBoolean(detail.isChangedPrice);
                            prod.Gaijiahou = detail.Gaijiahou == null ? decimal.Zero : Convert.ToDecimal(detail.Gaijiahou);
                            prod.zhengdanzhekou = detail.zhengdanzhekou == null ? decimal.Zero : Convert.ToDecimal(detail.zhengdanzhekou);
                            prod.zhengdanyouhui = detail.zhengdanyouhui == null ? decimal.Zero : Convert.ToDecimal(detail.zhengdanyouhui);
                        }
                        catch (System.Exception)
                        {
                        }

                        /*暂挂单反结算*/
                        if (isAntiCheckout)
                        {
                            // Anti-checkout removes the whole-order discounts from both the line
                            // and the stored detail row. Later reads of detail in this loop see
                            // every change made here, including the DscRate and cashierdiscount
                            // used when prices are computed below.
                            prod.zhengdanzhekou = decimal.Zero;
                            prod.zhengdanyouhui = decimal.Zero;
                            //商品明细表设为正常单号状态
                            detail.zhengdanyouhui = detail.zhengdanzhekou = decimal.Zero;
                            // Sets lockquantity on the stock entry for the same goods to this
                            // row's quantity. Only the first matching entry in PosStackList
                            // changes.
                            var isStackGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(v => v.goodsid == detail.goodsid).FirstOrDefault();
                            if (isStackGood != null)
                                isStackGood.lockquantity = detail.quantity;
                            // Anti-checkout reopens the line: status 0, deletable and giftable.
                            prod.Status = 0;
                            prod.IsCanDel = true;
                            prod.IsCanGive = true;
                            //反结算将市场价设正常值
                            if ((!string.IsNullOrEmpty(detail.ParentRetailLocalId) || detail.DscRate != 100) && detail.promotiontype == PromotionEnum.VIP会员价)
                            {
                                detail.salepriceactual = detail.primeSaleprice * (detail.DscRate / 100);
                            }
                            else
                            {
                                detail.DscRate = 100;
                            }

                            detail.cashierdiscount = decimal.Zero;
                        }
                        else
                        {
                            // Outside anti-checkout the stored status is kept, and IsCanDel stays
                            // as the status check above left it.
                            prod.Status = Convert.ToInt32(detail.status);
                            prod.IsCanGive = true;
                        }

                       
                        prod.IsChange = detail.ischange == null ? false : Convert.ToBoolean(detail.ischange);
                        prod.IsSupply = Convert.ToBoolean(detail.issupply);
                        /*餐厅模式绑定备注口味*/
                        var specList = cashierDataContext.PosSaleGoodsSpec.Where(v => v.saledetaillocalid == detail.localid).ToList();
                        List<GoodsSpec> _specs = new List<GoodsSpec>();

                        //对于接单口味在M的情况，去自动带出本身菜单口味信息
                        if (specList.Count == 0 && detail.DetailLocalCode != null)
                        {
                            var goodsInfo = dishes.FindAll(v => v.RetailLocalId == detail.DetailLocalCode).FirstOrDefault();
                            if (goodsInfo != null)
                            {
                                _specs = goodsInfo.GoodsSpecs;
                                if (_specs != null)
                                {
                                    foreach (GoodsSpec d in _specs)
                                    {
                                        prod.flavor_price = prod.flavor_price + (d.price ?? decimal.Zero);
                                    }
                                    prod.Taste = string.Join(",", _specs.Select(x => x.goodsspectype));
                                }
                            }
                        }

                        #region  商品扫码
                        /*自动设置商品扫码条码信息*/
                        try
                        {
                            // In LaunchMode 1, when there were on-screen lines, the barcode comes
                            // from the on-screen line with the same RetailLocalId. When there were
                            // none, it comes from the catalog goods or package, and a catalog miss
                            // leaves an empty barcode. In other modes the stored barcode stays.
                            // Errors here are ignored.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
                            {
                                //我的订单部分
                                if (dishes != null && dishes.Count > 0)
                                {
                                    var dish = dishes.FirstOrDefault(v => v.RetailLocalId == detail.RetailLocalId);
                                    if (dish != null)
                                    {
                                        prod.BarCode = dish.BarCode;
                                    }
                                }
                                else
                                {
                                    var barcode = "";
                                    if (detail.ispackage != true)
                                    {
                                        var _good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(v => v.id == detail.goodsid);
                                        if (_good != null)
                                        {
                                            barcode = _good.barcode;
                                        }
                                    }
                                    else
                                    {
                                        var _package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(v => v.id == detail.packageid);
                                        if (_package != null)
                                        {
                                            barcode = _package.barCode;
                                        }
                                    }
                                    prod.BarCode = barcode;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        #endregion
                        /*反结算后绑定口味明细*/
                        foreach (var spec in specList)
                        {
                            // Each stored flavour becomes a GoodsSpec carrying its type id,
                            // description and stored price. A catalog flavour with the same id
                            // supplies localid and groupId, and in anti-checkout it also replaces
                            // the price. An unknown flavour gets a new GUID localid. Prices add up
                            // in flavor_price: flavours at 1.00 and 0.50 give 1.50.
                            GoodsSpec goodsSpec = new GoodsSpec();
                            goodsSpec.id = spec.goodsspectype;
                            goodsSpec.goodsspectype = spec.goodsspecdescription;
                            goodsSpec.price = spec.price;
                            goodsSpec.orderkey = 0;
                            goodsSpec.isdeleted = false;
                            var gs = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.FindAll(x => x.id == goodsSpec.id).FirstOrDefault();
                            if (gs != null)
                            {
                                if (isAntiCheckout)
                                {
                                    goodsSpec.price = gs.price;
                                }
                                goodsSpec.localid = gs.localid;
                                goodsSpec.groupId = gs.groupId;
                            }
                            else
                            {
                                goodsSpec.localid = Guid.NewGuid().ToString();
                            }
                            _specs.Add(goodsSpec);
                            prod.flavor_price = prod.flavor_price + (goodsSpec.price ?? decimal.Zero);
                        }
                        prod.Taste = string.Join(",", specList.Select(x => x.goodsspecdescription));
                        prod.GoodsSpecs = _specs;
                        #endregion

                        #region    非礼包商品
                        // Builds PromotionInfo from promotionid and the goods id. The set-meal
                        // branch builds it again with the package id.
                        prod.PromotionInfo =
                            new PromotionModel(detail.promotionid, Convert.ToInt32(detail.goodsid));
                        // is13WeightCode is true for a weighed row with a 13-character barcode
                        // when isAmountCode is off.
                        var is13WeightCode = detail.isTiWeight && !string.IsNullOrEmpty(detail.barcode) &&
                                             detail.barcode.Length == 13 &&
                                             !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode;

                        // is18WeightCode is true for a weighed row with a 13-character barcode
                        // when isAmountCode is on. It is also true for an 18-character barcode
                        // when ScaleTotalType is 0, or when ScaleTotalType is 2 and price change
                        // is allowed. Both flags are computed once per row and passed, with the
                        // row's totalamount, to every Barcode13WeightCodeDeal call below.
                        var is18WeightCode = detail.isTiWeight && !string.IsNullOrEmpty(detail.barcode) && (
                                              (detail.barcode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) ||
                                              (detail.barcode.Length == 18 && (
                                              CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0 || ( CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && prod.IsAllowChangePrice )
                                              )));


                        // Set-meal branch. The line is keyed by packageid and priced from the
                        // package's VIP prices, and its child lines follow it in the list.
                        if (prod.IsPackage)
                        {
                            prod.PromotionInfo = new PromotionModel(detail.promotionid, Convert.ToInt32(detail.packageid));
                            prod.GoodsId = Convert.ToInt32(detail.packageid);
                            var _package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.id == prod.GoodsId).FirstOrDefault();
                            if (_package != null)
                            {
                                prod.Vip1Price = Convert.ToDecimal(_package.vipprice);
                                prod.Vip2Price = Convert.ToDecimal(_package.vipPrice2);
                                prod.Vip3Price = _package.vipPrice3;
                                prod.Vip4Price = Convert.ToDecimal(_package.vipPrice4);
                                prod.Vip5Price = Convert.ToDecimal(_package.vipPrice5);
                                prod.IsDiscOpen = _package.isDsc != "1" ? false : true;
                                prod.boxPrice = _package.boxPrice;
                            }
                            prod.Quantity = detail.quantity;
                            prod.SalePrice = detail.saleprice;
                            prod.PrimeSalePrice = detail.primeSaleprice;
                            prod.SalePriceActual = detail.salepriceactual;
                            // Reading VipDscPrice.Value throws when no value is stored; the catch
                            // turns that into zero.
                            try
                            {
                                prod.VipDscPrice = detail.VipDscPrice.Value;
                            }
                            catch
                            {
                                prod.VipDscPrice = decimal.Zero;
                            }

                            prod.DscRate = detail.DscRate;
                            // DscTotal starts from the cashier discount, which anti-checkout has
                            // already set to zero.
                            prod.DscTotal = prod.DscTotal + Convert.ToDecimal(detail.cashierdiscount);
                            prod.GoodsName = detail.datailname;
                            prod.IsFree = Convert.ToBoolean(detail.isfreeofcharge);
                            prod.orgIsFree = Convert.ToBoolean(detail.isfreeofcharge);
                            // Total is the list price plus flavours, less the rate discount, with
                            // each part rounded to 2 places away from zero. Quantity 2, price 10,
                            // flavour 1 and rate 80 give 22 − 4 = 18.
                            prod.Total = Math.Round(detail.quantity * prod.SalePrice + prod.flavor_price * detail.quantity, 2, MidpointRounding.AwayFromZero)
                                        - Math.Round(detail.quantity * prod.SalePrice * (100 - detail.DscRate) / 100, 2, MidpointRounding.AwayFromZero);
                            /*设置礼包优惠金额信息*/
                            if ((detail.ischange != true && detail.promotiontype == PromotionEnum.直接打折) || (detail.promotiontype == PromotionEnum.整单打折 && detail.DscRate == 100))
                            {
                                // MljTotal is worked out only for unchanged 直接打折 rows and for 整单打折
                                // rows at rate 100. Without a VIP price it is quantity × (price at
                                // rate + flavour − actual price) − cashier discount; quantity 2,
                                // price 10, no flavour, rate 100 and actual 9 give 2. With a VIP
                                // price the sale price is used without the rate.
                                if (prod.VipDscPrice <= decimal.Zero)
                                {
                                    prod.MljTotal = Math.Round((detail.quantity * (detail.saleprice * (prod.DscRate / 100) + prod.flavor_price - detail.salepriceactual) - Convert.ToDecimal(detail.cashierdiscount)), 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    prod.MljTotal = Math.Round((detail.quantity * (prod.SalePrice + prod.flavor_price - detail.salepriceactual) - Convert.ToDecimal(detail.cashierdiscount)), 2, MidpointRounding.AwayFromZero);
                                }
                                // A positive MljTotal adds each unit's share of
                                // discountzhengdanamount back to SalePriceActual; 3.00 over
                                // quantity 2 adds 1.50.
                                if (prod.MljTotal > decimal.Zero)
                                {
                                    prod.SalePriceActual = prod.SalePriceActual + (detail.discountzhengdanamount / detail.quantity);
                                }
                            }

                            /*套餐赠送金额处理*/
                            if (prod.IsFree)
                            {
                                // A free set meal gets the "赠" notice, a zero total and a zero
                                // reduction. Its discount is taken from Barcode13WeightCodeDeal on
                                // the prime price.
                                prod.SpecNotice = prod.SpecNotice + "赠";
                                prod.Total = decimal.Zero;
                                prod.MljTotal = decimal.Zero;
                                prod.DscTotal = Barcode13WeightCodeDeal(prod.PrimeSalePrice, detail.quantity, is13WeightCode, is18WeightCode, detail.totalamount);
                            }

                            // With changedPriceType 3, the total is the received amount (0 when
                            // null), and the promotion cases below are skipped.
                            if (detail.changedPriceType == 3)
                            {
                                prod.Total = detail.receivedamount ?? decimal.Zero;
                            }
                            else if (detail.ischange != true && detail.promotiontype == PromotionEnum.VIP会员价 && detail.DscRate != 100)
                            {
                                //买2赠1表示默认打5折处理
                                decimal du = decimal.One;
                                // du is the number of free units: floor(quantity / 2) when
                                // quantity is above 1, otherwise 1. Quantity 3, price 10 and rate
                                // 50 give du 1, MljTotal 5, sale total 25, SalePriceActual 8.33
                                // and Total 30. Quantity 4 gives du 2, MljTotal 10 and
                                // SalePriceActual 7.50.
                                if (detail.quantity > decimal.One)
                                {
                                    du = Math.Floor(Convert.ToDecimal(detail.quantity / 2));
                                }
                                prod.MljTotal = Math.Round(detail.saleprice * ((100 - Convert.ToDecimal(detail.DscRate)) / 100) * du, 2, MidpointRounding.AwayFromZero);
                                var _saleTotal = Math.Round((detail.quantity * detail.saleprice - prod.MljTotal), 2, MidpointRounding.AwayFromZero);
                                prod.SalePriceActual = Math.Round((_saleTotal / detail.quantity + prod.flavor_price), 2, MidpointRounding.AwayFromZero);
                                prod.Total = Math.Round(detail.quantity * detail.saleprice + prod.flavor_price * detail.quantity, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (detail.DscRate != 100)
                            {
                                if (prod.IsPackageRetail)
                                {
                                    detail.saleprice = decimal.Zero;
                                    prod.MljTotal = decimal.Zero;
                                }

                                // For any other rate, a non-free set meal's DscTotal is the rate
                                // discount plus the cashier discount; price 10, quantity 2, rate
                                // 80 and cashier discount 1 give 4 + 1 = 5. A 优惠卷直接减 row also
                                // records a FreeReason holding the row's freereason.
                                if (!prod.IsFree)
                                {
                                    prod.DscTotal = Math.Round(prod.SalePrice * detail.quantity * (100 - detail.DscRate) / 100 + Convert.ToDecimal(detail.cashierdiscount), 2, MidpointRounding.AwayFromZero);
                                }

                                if (detail.promotiontype == PromotionEnum.优惠卷直接减 && !prod.IsFree)
                                {
                                    prod.FreeReason = new GiveBackReason()
                                    {
                                        createat = DateTime.Now,
                                        createby = CurrUserLogin.CurrentUserRight.CashierName,
                                        id = 1,
                                        reason = detail.freereason
                                    };
                                }
                            }
                            prod.FreeReasonString = detail.freereason;


                            /*套餐子明细信息*/
                            prod.DetailLocalCode = detail.DetailLocalCode;
                            // The children of this set meal are the rows with the same packageid
                            // and DetailLocalCode that also carry a goods id.
                            var realDetails = posSaleOrderDetails.FindAll(
                                g => g.packageid == detail.packageid && g.goodsid != 0 && detail.DetailLocalCode == g.DetailLocalCode
                                );
                            var goodTemps = new List<GoodTemp>();
                            if (realDetails.Count > 0)
                            {
                                foreach (var realDetail in realDetails)
                                {
                                    GoodTemp goodTemp = new GoodTemp();
                                    goodTemp.Id = Convert.ToInt32(realDetail.goodsid);
                                    if (isAntiCheckout &&
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode != 1)
                                    {
                                        // In anti-checkout outside LaunchMode 1, child quantity is
                                        // kept per set meal: 6 units under a set meal of quantity
                                        // 3 becomes 2. The rescale pass at the end can multiply it
                                        // back by the set-meal quantity.
                                        goodTemp.Quantity = realDetail.quantity / detail.quantity;
                                    }
                                    else
                                    {
                                        goodTemp.Quantity = realDetail.quantity;
                                    }
                                    goodTemp.posOrderRowId = realDetail.posOrderRowId;
                                    // Anti-checkout gives each child a new RetailLocalId.
                                    // Otherwise the stored id is kept, so flavours and barcodes
                                    // can be matched to it later.
                                    if (isAntiCheckout)
                                    {
                                        goodTemp.RetailLocalId = Guid.NewGuid().ToString();
                                        goodTemp.ParterRetailLocalId = prod.RetailLocalId;
                                    }
                                    else
                                    {
                                        goodTemp.RetailLocalId = realDetail.RetailLocalId;
                                    }

                                    goodTemp.ProdName = realDetail.datailname;
                                    goodTemp.PromotionInfo = new PromotionModel(detail.promotionid,
                                        Convert.ToInt32(realDetail.goodsid));
                                    // Copies the child's catalog sale price and price-tag flag
                                    // when the goods exists.
                                    var subGood = CurrUserLogin.CurrReadAllOpt.GetGoodsById(realDetail.goodsid);
                                    if (subGood != null)
                                    {
                                        goodTemp.SalePrice = subGood.saleprice;
                                        goodTemp.isPricetag = subGood.ispricetag ?? false;
                                    }
                                    goodTemp.AddPrice = realDetail.addprice;
                                    goodTemp.ParterRetailLocalId = realDetail.ParentRetailLocalId;
                                    goodTemp.DetailId = realDetail.id;
                                    goodTemps.Add(goodTemp);
                                }
                            }
                            prod.GoodTemps = goodTemps;

                            /*状态处理*/
                            if (isAntiCheckout)
                            {
                                // Status is normal in anti-checkout; otherwise 退单 or 折单 is copied
                                // from the row. Any other status keeps the value already taken
                                // from detail.status.
                                prod.Status = (int)ChargebackEnum.正常;
                            }
                            else if ((int)ChargebackEnum.退单 == Convert.ToInt32(detail.status)) //退单
                                prod.Status = (int)ChargebackEnum.退单;
                            else if ((int)ChargebackEnum.折单 == Convert.ToInt32(detail.status))
                                prod.Status = (int)ChargebackEnum.折单; //折单

                            //dev for VIP会员反结算
                            if (isAntiCheckout)
                            {

                                // In anti-checkout, free 直接赠送 lines and VIP会员价 child lines cannot
                                // be deleted. VIP, whole-order and quantity discounts are cleared,
                                // and when a member is attached, DealPriceAfterVip reprices the
                                // line for that member's VipType.
                                if (Convert.ToBoolean(prod.IsFree) && prod.PromotionInfo.PromotionType == PromotionEnum.直接赠送)
                                {
                                    prod.IsCanDel = false;
                                }
                                else if (detail.ParentRetailLocalId != null && prod.PromotionInfo.PromotionType == PromotionEnum.VIP会员价)
                                {
                                    prod.IsCanDel = false;
                                }
                                prod.VipDscPrice = decimal.Zero;
                                prod.DscZhengDan = decimal.Zero;
                                prod.DscQuantity = decimal.Zero;
                                if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                                {
                                    DealPriceAfterVip(prod,CurrUserLogin.CurrSaleTradeInfo.VipType);
                                }

                            }

                            if (prod.IsFree)
                            {
                                // A free set meal is charged only for its flavours. Otherwise, unless
                                // an earlier step changed it, the actual price is the price at the
                                // discount rate plus flavours, for example 25 at rate 80 giving 20 plus flavour.
                                prod.SalePriceActual = prod.flavor_price;
                            }
                            else if (prod.SalePriceActual == detail.salepriceactual)
                            {
                                prod.SalePriceActual = Math.Round(prod.SalePrice * detail.DscRate / 100, 2, MidpointRounding.AwayFromZero) + prod.flavor_price;
                            }
                            // The set meal is added before its children, so each child line
                            // follows its parent in the list.
                            CurrUserLogin.CurrRetailProdInfo.Add(prod);
                            if (prod.GoodTemps != null && prod.GoodTemps.Count > 0)
                                foreach (var g in prod.GoodTemps)
                                {
                                    // Each child becomes its own line marked IsPackageRetail with
                                    // every price at zero, so the set meal carries the money. The
                                    // child takes its status, refund flag and DetailLocalCode from
                                    // the set meal.
                                    RetailProdInfo userOrderRetail = new RetailProdInfo();
                                    userOrderRetail.Lastupdateat = prod.Lastupdateat;
                                    userOrderRetail.AddPrice = g.AddPrice;
                                    userOrderRetail.GoodsId = Convert.ToInt32(g.Id);
                                    userOrderRetail.IsPackage = false;
                                    userOrderRetail.IsPackageRetail = true;
                                    userOrderRetail.Status = prod.Status;
                                    userOrderRetail.Quantity = g.Quantity;
                                    userOrderRetail.SalePrice = decimal.Zero;
                                    userOrderRetail.PrimeSalePrice = decimal.Zero;
                                    userOrderRetail.SalePriceActual = decimal.Zero;
                                    userOrderRetail.DscRate = decimal.Zero;
                                    userOrderRetail.VipDscPrice = decimal.Zero;
                                    userOrderRetail.IsRefund = Convert.ToBoolean(detail.isrefund);
                                    userOrderRetail.DetailLocalCode = detail.DetailLocalCode;
                                    userOrderRetail.OrderRowID = g.posOrderRowId;
                                    userOrderRetail.DetailId = g.DetailId;
                                    userOrderRetail.IsPricetag = g.isPricetag;
                                    userOrderRetail.boxPrice = decimal.Zero;
                                    // Joins package groups to group goods to find the group of
                                    // this package that holds the child goods. The first match
                                    // sets CodeId and marks the child optional when that group is
                                    // not the main one.
                                    var goodTem =
                                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups.Join(
                                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses, a => a.id, b => b.groupid, (a, b) => new { a, b }).Where(y => y.a.packageid == detail.packageid && y.b.goodsid == g.Id).Select(x => x.a);
                                    var firstOrDefault = goodTem.FirstOrDefault();
                                    if (firstOrDefault != null)
                                    {
                                        g.CodeId = firstOrDefault.id;
                                        g.IsPackageOptionalGroup = !firstOrDefault.ismain;
                                    }
                                    if (isAntiCheckout)
                                    {
                                        userOrderRetail.RetailLocalId = g.RetailLocalId;
                                        userOrderRetail.ParentRetailLocalId = g.ParterRetailLocalId;
                                    }
                                    else
                                    {
                                        userOrderRetail.RetailLocalId = g.RetailLocalId;
                                    }
                                    // In anti-checkout, a child points at the set meal's own
                                    // parent when the set meal has one. A free set meal with
                                    // FreeGoodsId above 0 also passes on its ParentRetailLocalId.
                                    // In every other case the child points at the set meal itself.
                                    if (isAntiCheckout && prod.ParentRetailLocalId != null)
                                    {
                                        userOrderRetail.ParentRetailLocalId = prod.ParentRetailLocalId;
                                    }
                                    else if (prod.IsFree && prod.FreeGoodsId > 0)
                                    {
                                        userOrderRetail.ParentRetailLocalId = prod.ParentRetailLocalId;
                                    }
                                    else
                                    {
                                        userOrderRetail.ParentRetailLocalId = prod.RetailLocalId;
                                    }

                                    // SalePrice is zero here, so the child total starts at 0, and
                                    // only flavours can raise it below.
                                    userOrderRetail.Total = detail.quantity * userOrderRetail.SalePrice *
                                                       detail.DscRate / 100;
                                    // VipDscPrice was set to zero above, so for 直接打折 and 整单打折
                                    // children this sets MljTotal to zero.
                                    if ((int)PromotionEnum.直接打折 == Convert.ToInt32(detail.promotiontype) || (int)PromotionEnum.整单打折 == Convert.ToInt32(detail.promotiontype))
                                    {
                                        if (userOrderRetail.VipDscPrice <= decimal.Zero)
                                        {
                                            userOrderRetail.MljTotal = decimal.Zero;
                                        }
                                        else
                                        {
                                            userOrderRetail.MljTotal = detail.quantity * (userOrderRetail.SalePrice - detail.salepriceactual) - Convert.ToDecimal(detail.cashierdiscount);
                                        }
                                    }

              
                                    userOrderRetail.FreeGoodsId = (int)(detail.freegoodsid ?? 0);
                                    userOrderRetail.Description = detail.des;
                                    userOrderRetail.DscTotal = decimal.Zero;
                                    if (detail.DscRate != 100)
                                    {
                                        userOrderRetail.DscTotal = decimal.Zero;
                                    }
                                    userOrderRetail.GoodsName = g.ProdName;
                                    userOrderRetail.IsFree = Convert.ToBoolean(detail.isfreeofcharge);
                                    userOrderRetail.orgIsFree = Convert.ToBoolean(detail.isfreeofcharge);
                                    userOrderRetail.DscTran = Convert.ToDecimal(detail.cashierdiscount);
                                    // A free child gets a zero total. Its discount comes from
                                    // Barcode13WeightCodeDeal on its zero prime price, with both
                                    // weight flags off.
                                    if (userOrderRetail.IsFree)
                                    {
                                        userOrderRetail.Total = decimal.Zero;
                                        userOrderRetail.DscTotal = Barcode13WeightCodeDeal(userOrderRetail.PrimeSalePrice, detail.quantity,false, false,decimal.Zero);
                                    }
                                    userOrderRetail.FreeReasonString = detail.freereason;
                                    string localId = string.Empty;
                                    // Finds the stored child row to read its flavours. In
                                    // LaunchMode 1 outside anti-checkout it matches by
                                    // RetailLocalId; otherwise it takes the first child row with
                                    // the same goods id.
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1 && !isAntiCheckout)
                                    {
                                        localId = realDetails.Find(v => v.RetailLocalId == g.RetailLocalId).localid;
                                    }
                                    else
                                    {
                                        // 套餐内的子商品补充套餐内的口味信息, 没有则加入默认口味信息
                                        localId = realDetails.Find(v => v.goodsid == g.Id).localid;
                                    }

                                    // Stored flavours for the child, keyed by that row's localid.
                                    // When none are stored, flavours are taken from the on-screen
                                    // line with the child's RetailLocalId.
                                    var _specList = cashierDataContext.PosSaleGoodsSpec.Where(v => v.saledetaillocalid == localId)
                                        .ToList();
                                    List<GoodsSpec> childSpecs = new List<GoodsSpec>();
                                    if (_specList.Count == 0)
                                    {

                                        var goods = dishes.FindAll(v => v.RetailLocalId == g.RetailLocalId).FirstOrDefault();
                                        if (goods != null)
                                        {
                                            childSpecs = goods.GoodsSpecs;
                                            if (childSpecs != null)
                                            {
                                                foreach (GoodsSpec d in childSpecs)
                                                {
                                                    // Flavours taken over from an on-screen line add
                                                    // their price; a flavour with no price adds
                                                    // nothing.
                                                    userOrderRetail.flavor_price = userOrderRetail.flavor_price + (d.price ?? decimal.Zero);
                                                }
                                                userOrderRetail.Taste = string.Join(",", childSpecs.Select(x => x.goodsspectype));
                                            }
                                        }
                                    }
                                    foreach (var spec in _specList)
                                    {
                                        // Each stored child flavour gets a new GUID localid on
                                        // every binding, and its groupId from the catalog. Its
                                        // price always comes from the stored flavour, even in
                                        // anti-checkout.
                                        GoodsSpec goodsSpec = new GoodsSpec();
                                        goodsSpec.id = spec.goodsspectype;
                                        goodsSpec.goodsspectype = spec.goodsspecdescription;
                                        goodsSpec.price = spec.price;
                                        goodsSpec.orderkey = 0;
                                        goodsSpec.isdeleted = false;
                                        goodsSpec.localid = Guid.NewGuid().ToString();
                                        var gs = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.FindAll(x => x.id == goodsSpec.id).FirstOrDefault();
                                        if (gs != null)
                                        {
                                            goodsSpec.groupId = gs.groupId;
                                        }

                                        childSpecs.Add(goodsSpec);
                                        userOrderRetail.flavor_price = userOrderRetail.flavor_price + goodsSpec.price.Value;
                                    }
                                    userOrderRetail.Taste = string.Join(",", _specList.Select(x => x.goodsspecdescription));
                                    // Any flavour price sets the child's actual price to that
                                    // price. It also adds flavour × child quantity × set-meal
                                    // quantity to the child total; 2.00 × 1 × 3 adds 6.00.
                                    if (userOrderRetail.flavor_price != decimal.Zero)
                                    {
                                        userOrderRetail.SalePriceActual = userOrderRetail.flavor_price;
                                        userOrderRetail.Total += userOrderRetail.flavor_price * userOrderRetail.Quantity * prod.Quantity;
                                    }
                                    userOrderRetail.GoodsSpecs = childSpecs;
                                    CurrUserLogin.CurrRetailProdInfo.Add(userOrderRetail);
                                }
                            #endregion
                        }
                        else
                        /*商品明细*/
                        {
                            #region    修复重启订单展示允许修改价格的问题
                            // Goods branch. Catalog data is looked up by goods id, with the
                            // uncoded-goods entry as a fallback.
                            prod.DetailLocalCode = detail.DetailLocalCode;
                            prod.GoodsId = Convert.ToInt32(detail.goodsid);
                            Item item = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(v => v.id == prod.GoodsId);
                            // When the goods id is not in the catalog, the uncoded-goods entry is
                            // used if its code matches the line's GoodsCode.
                            if (item == null && CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null &&
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodscode == prod.GoodsCode)
                            {
                                item = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods;
                            }
                            if (item != null)
                            {
                                prod.GoodsCode = item.goodscode;
                                prod.Vip1Price = Convert.ToDecimal(item.memprice);
                                prod.Vip2Price = Convert.ToDecimal(item.memprice2);
                                prod.Vip3Price = Convert.ToDecimal(item.memPrice3);
                                prod.Vip4Price = Convert.ToDecimal(item.memPrice4);
                                prod.Vip5Price = Convert.ToDecimal(item.memPrice5);
                                // This catalog sale price is replaced by the stored saleprice a
                                // few steps below. The VIP prices, box price and discount flag set
                                // here stay.
                                prod.SalePrice = Convert.ToDecimal(item.saleprice);
                                prod.IsDiscOpen = Convert.ToBoolean(item.isdsc);
                                prod.boxPrice = item.boxPrice;
                                if (!Convert.ToBoolean(detail.ispackage))
                                {
                                    Item dish = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(pp => pp.id == detail.goodsid);
                                    if (dish != null)
                                    {
                                        prod.UnitName = dish.goodsunitname;
                                        if (!(dish.isdsc == true && Convert.ToBoolean(dish.isdsc)))
                                        {
                                            prod.IsDiscOpen = false;
                                        }
                                        else
                                        {
                                            prod.IsDiscOpen = true;
                                        }
                                    }
                                    prod.GoodsCode = dish.goodscode;
                                }
                            }
                            else if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null &&
                                     detail.goodsid == CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id)
                            {
                                // A goods id equal to the uncoded-goods id takes its code and
                                // discount flag from that entry. The `good` variable from the
                                // catalog lookup is reassigned here.
                                good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods;
                                prod.GoodsCode = good.goodscode;
                                if (!(good.isdsc == true && Convert.ToBoolean(good.isdsc)))
                                {
                                    prod.IsDiscOpen = false;
                                }
                                else
                                {
                                    prod.IsDiscOpen = true;
                                }
                                prod.GoodsCode = good.goodscode;
                            }

                            #endregion
                            // Stored quantity, prices and rate override the catalog values. A null
                            // VipDscPrice converts to 0.
                            prod.Quantity = detail.quantity;
                            prod.SalePrice = detail.saleprice;
                            prod.PrimeSalePrice = detail.primeSaleprice;
                            prod.SalePriceActual = detail.salepriceactual;
                            prod.DscRate = detail.DscRate;
                            prod.VipDscPrice = Convert.ToDecimal(detail.VipDscPrice);

                            //整单退标识记录
                            prod.IsRefund = Convert.ToBoolean(detail.isrefund);
                            var isEqualPromotion = posSaleOrderDetails.FirstOrDefault(o => o.id == detail.detailoldid);
                            // PromotionEnum.一分钱换购商品 lines are charged the full price plus
                            // flavours, with no rate discount. Other lines use the same rounded
                            // formula as set meals.
                            if (prod.PromotionInfo.PromotionType == PromotionEnum.一分钱换购商品)
                            {
                                prod.Total = Math.Round(detail.quantity * prod.SalePrice + prod.flavor_price * detail.quantity, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                prod.Total = Math.Round(detail.quantity * prod.SalePrice + prod.flavor_price * detail.quantity, 2, MidpointRounding.AwayFromZero)
                                     - Math.Round(detail.quantity * prod.SalePrice * (100 - detail.DscRate) / 100, 2, MidpointRounding.AwayFromZero);
                            }
                            //暂挂反结算直接调整商品总价
                            if (isAntiCheckout)
                            {
                                // In anti-checkout a 整单打折 line is charged SalePriceActual ×
                                // quantity; 9.50 × 2 gives 19.00.
                                if (detail.promotiontype == PromotionEnum.整单打折)
                                {
                                    prod.Total = Math.Round((prod.SalePriceActual) * prod.Quantity, 2, MidpointRounding.AwayFromZero);
                                }
                            }

                            /*设置整单优惠金额信息*/
                            if (prod.IsRefund == false && detail.ischange != true && (detail.promotiontype == PromotionEnum.直接打折 || (detail.promotiontype == PromotionEnum.整单打折 && detail.DscRate == 100)))
                            {
                                if (prod.VipDscPrice <= decimal.Zero)
                                {
                                    prod.MljTotal = Math.Round((detail.quantity * (detail.saleprice * (prod.DscRate / 100) + prod.flavor_price - detail.salepriceactual) - Convert.ToDecimal(detail.cashierdiscount)), 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    prod.MljTotal = Math.Round((detail.quantity * (prod.SalePrice + prod.flavor_price - detail.salepriceactual) - Convert.ToDecimal(detail.cashierdiscount)), 2, MidpointRounding.AwayFromZero);
                                }

                                if (prod.MljTotal > decimal.Zero)
                                {
                                    prod.SalePriceActual = prod.SalePriceActual + (detail.discountzhengdanamount / detail.quantity);
                                }

                            }
                            prod.FreeGoodsId = (int)(detail.freegoodsid ?? 0);
                            prod.Description = detail.des;
                            // Adds the cashier discount to DscTotal. The branches below may
                            // replace it.
                            prod.DscTotal = prod.DscTotal + Convert.ToDecimal(detail.cashierdiscount);
                            if (detail.changedPriceType == 3)
                            {
                                // With changedPriceType 3, the received amount becomes the total
                                // (0 when null), and the promotion cases below are skipped.
                                prod.Total = detail.receivedamount ?? decimal.Zero;
                            }
                            else if (detail.ischange != true && detail.promotiontype == PromotionEnum.VIP会员价 && detail.DscRate != 100)
                            {
                                //买2赠1表示默认打5折处理
                                decimal _du = decimal.One;
                                // The same buy-two-get-one split as the set-meal branch: du free
                                // units at the rate discount, with the actual price spread over
                                // the whole quantity.
                                if (detail.quantity > decimal.One)
                                {
                                    _du = Math.Floor(Convert.ToDecimal(detail.quantity / 2));
                                }

                                prod.MljTotal = Math.Round(detail.saleprice * ((100 - Convert.ToDecimal(detail.DscRate)) / 100) * _du, 2, MidpointRounding.AwayFromZero);
                                var _saleTotal = Math.Round((detail.quantity * detail.saleprice - prod.MljTotal), 2, MidpointRounding.AwayFromZero);
                                prod.SalePriceActual = Math.Round((_saleTotal / detail.quantity + prod.flavor_price), 2, MidpointRounding.AwayFromZero);
                                prod.Total = Math.Round(detail.quantity * detail.saleprice + prod.flavor_price * detail.quantity, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (detail.DscRate != 100)
                            {
                                Barcode13WeightCodeDeal(prod.PrimeSalePrice, prod.Quantity, is13WeightCode, is18WeightCode, detail.totalamount);
                                // Here DscTotal is the per-unit rate discount plus addprice, times
                                // quantity. Price 10, rate 80, addprice 0.50 and quantity 3 give
                                // (2 + 0.50) × 3 = 7.50.
                                prod.DscTotal = Math.Round(((detail.saleprice * (100 - detail.DscRate) / 100) + detail.addprice) * detail.quantity, 2, MidpointRounding.AwayFromZero);

                                // For 优惠卷直接减 rows, and for every row with another rate in
                                // anti-checkout, the whole reduction goes into DscTotal. MljTotal
                                // becomes 0 and Total is price × quantity + flavours − DscTotal,
                                // which is 30 − 7.50 = 22.50 in the example above.
                                if (detail.promotiontype == PromotionEnum.优惠卷直接减 || isAntiCheckout)
                                {
                                    prod.MljTotal = decimal.Zero;
                                    prod.Total = Math.Round(detail.quantity * prod.SalePrice + prod.flavor_price * detail.quantity - prod.DscTotal, 2, MidpointRounding.AwayFromZero);
                                }
                            }
                            prod.GoodsName = detail.datailname;
                            prod.IsFree = Convert.ToBoolean(detail.isfreeofcharge);
                            prod.orgIsFree = Convert.ToBoolean(detail.isfreeofcharge);
                            // A free goods line is charged only for its flavours and is marked
                            // IsChange. Its discount comes from Barcode13WeightCodeDeal, its
                            // reduction and quantity discount are zero, and it records a
                            // FreeReason holding the row's freereason.
                            if (prod.IsFree)
                            {
                                prod.SpecNotice = prod.SpecNotice + "赠";
                                prod.IsChange = true;
                                prod.Total = prod.flavor_price * detail.quantity;
                                prod.DscTotal = Barcode13WeightCodeDeal(prod.PrimeSalePrice, detail.quantity, is13WeightCode, is18WeightCode, detail.totalamount);
                                prod.MljTotal = decimal.Zero;
                                prod.DscQuantity = decimal.Zero;
                                prod.FreeReason = new GiveBackReason()
                                {
                                    createat = DateTime.Now,
                                    createby = CurrUserLogin.CurrentUserRight.CashierName,
                                    id = 1,
                                    reason = detail.freereason
                                };
                            }
                            prod.FreeReasonString = detail.freereason;
                            /*暂挂反结算绑定优惠信息*/
                            if (isAntiCheckout)
                            {
                                // In anti-checkout, free 直接赠送 lines and VIP会员价 child lines cannot
                                // be deleted.
                                if (Convert.ToBoolean(prod.IsFree) && prod.PromotionInfo.PromotionType == PromotionEnum.直接赠送)
                                {
                                    prod.IsCanDel = false;
                                }
                                else if (detail.ParentRetailLocalId != null && prod.PromotionInfo.PromotionType == PromotionEnum.VIP会员价)
                                {
                                    prod.IsCanDel = false;
                                }
                                /*暂挂反结算恢复到原价*/
                                if (!prod.IsFree)
                                {
                                    // Anti-checkout returns a non-free line to its prime price.
                                    // SalePriceActual is the prime price plus flavour, and Total
                                    // is Barcode13WeightCodeDeal's amount for the prime price and
                                    // quantity plus the rounded flavours.
                                    prod.SalePrice = prod.PrimeSalePrice;
                                    prod.SalePriceActual = prod.PrimeSalePrice + prod.flavor_price;
                                    prod.Total = Barcode13WeightCodeDeal(prod.PrimeSalePrice, prod.Quantity, is13WeightCode, is18WeightCode, detail.totalamount) + Math.Round(prod.flavor_price * prod.Quantity, 2, MidpointRounding.AwayFromZero);

                                }
                                // All line discounts are cleared. When a member is attached,
                                // DealPriceAfterVip applies that member's VipType pricing to the
                                // line.
                                prod.VipDscPrice = decimal.Zero;
                                prod.DscZhengDan = decimal.Zero;
                                prod.DscQuantity = decimal.Zero;
                                prod.MljTotal = decimal.Zero;
                                if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                                {
                                    DealPriceAfterVip(prod, CurrUserLogin.CurrSaleTradeInfo.VipType);
                                }

                            }
                            // Goods lines are added in the order of their rows.
                            CurrUserLogin.CurrRetailProdInfo.Add(prod);
                        }

                    }

                    // transferDishes are appended as given, after all rebuilt lines, so the
                    // promotion and wipe-out steps below process them too.
                    if (transferDishes != null && transferDishes.Count > 0)
                        CurrUserLogin.CurrRetailProdInfo.AddRange(transferDishes);

                    // Recalculates promotions over the whole list. The first flag is true when the
                    // sale has a VIP name.
                    PromotionUtil.Instance.RecalcPromotionAfterVip(CurrUserLogin.CurrRetailProdInfo, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), true);

                    #region 随机码打折金额抹零

                    // The wipe-out passes run after promotions, each over the whole list, with the
                    // barcode-based pass first.
                    BarcodeSingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);

                    #endregion

                    #region 普通打折金额抹零

                    SingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);

                    #endregion

                    #region 改变含有套餐明细的子商品数量(条件t.quantity != package.quantity)

                    // Rescales child quantities so each child line matches its set meal's
                    // quantity.
                    try
                    {
                        // When the order has no posOrderid, every set-meal line is rescaled. When
                        // it has one, this list is empty.
                        var totalDetails = CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.IsPackage && posSaleOrder.posOrderid == null);
                        // With a posOrderid, a set meal is rescaled only when its quantity is not
                        // 1 and its first non-optional child breaks the main-group rule:
                        // quantitynew × set-meal quantity must equal the child quantity. For
                        // example, 1 × 3 against a child quantity of 1 selects it.
                        var changeDetail = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsPackage && !string.IsNullOrEmpty(posSaleOrder.posOrderid)
                                                   && x.Quantity != 1 &&
                                                   CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.IsPackage == false && v.DetailLocalCode == x.DetailLocalCode && v.IsPackageOptionalGroup == false).FirstOrDefault() is var packageDatail &&
                                                   packageDatail !=null &&
                                                   CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups, p => p.groupid, g => g.id, (p, g) => new { p, g }).Where(a => a.g.ismain == true && a.p.goodsid == packageDatail.GoodsId && a.g.packageid == x.GoodsId).Select(a => a.p).FirstOrDefault() is var So &&
                                                   So != null &&
                                                   So.quantitynew * x.Quantity != packageDatail.Quantity
                                                );
                        if (changeDetail != null && changeDetail.Count > 0)
                            totalDetails.AddRange(changeDetail);

                        foreach (var pack in totalDetails)
                        {

                            // The child lines of this set meal are the lines with the same
                            // DetailLocalCode that are not set meals themselves.
                            var packDetails =
                                CurrUserLogin.CurrRetailProdInfo.FindAll(
                                    v => v.DetailLocalCode == pack.DetailLocalCode && !v.IsPackage);
                            //敲定
                            if (pack.Quantity != 1)
                                foreach (var packD in packDetails)
                                {
                                    // Each child line gets the quantity of its matching GoodTemp,
                                    // found by RetailLocalId or by the child's DetailLocalCode,
                                    // times the set-meal quantity; 2 per meal × 3 gives 6.
                                    packD.Quantity =
                                        pack.GoodTemps.FirstOrDefault(v =>
                                                v.RetailLocalId == packD.RetailLocalId || v.RetailLocalId == packD.DetailLocalCode)
                                            .Quantity * pack.Quantity;
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in the rescale is logged, and binding still completes. Set
                        // meals not reached keep the quantities they had.
                        _log.Error(ex);
                    }
                    #endregion
                }
            }
        }
        catch (Exception ex)
        {
            // Logs the failure, and the caller gets no exception.
            _log.Error("BindingData 执行异常", ex);
        }
            }
        }
    }
}
