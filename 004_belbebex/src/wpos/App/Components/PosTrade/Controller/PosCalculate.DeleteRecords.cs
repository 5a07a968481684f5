/*
 * Records a cancelled or otherwise abnormal sale as one SaleAbnormal header and a set of
 * SaleDetailAbnormal rows, all written inside a single database transaction while holding
 * ReadAllOpt._dbLock. SaveDelete_Detail walks the supplied retail lines. A package line becomes
 * one package row plus one row per component in its GoodTemps, and an ordinary line becomes one
 * row. A line with IsPackageRetail set and IsPackage unset gets no row of its own; its discounts
 * and flavor surcharges reach its parent through ParentRetailLocalId lookups. Each row's total,
 * received amount and discount are derived from the line's discount fields, and the sale's
 * wipe-out balance is spread over the rows. Every row is also converted with
 * PosConvert.SaleDeletTableS into a list that is serialised as JSON into the header's details
 * field, and the method returns true only after the commit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Web;
using DbLinq.Data.Linq;
using log4net;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        /// Writes the abnormal-operation header and detail rows for retailProdInfos and returns
        /// false on any exception. abnormalType is stored on the header, and the value 7 marks rows
        /// as whole-order cancellations. saleCode and vipId go only to the header, and tableId is
        /// stored as text. isDaBao decides whether each line's boxPrice is charged. Per-row
        /// cashier, VIP and option values come from the static CurrUserLogin state rather than from
        /// the parameters.
        /// </summary>
        public static bool SaveDelete_Detail(List<RetailProdInfo> retailProdInfos, int abnormalType = 1, string saleCode = "", long vipId = 0, int tableId = 0, bool isDaBao = false)
        {
            // A single GUID ties everything together: it is the header's localId and the saleid of
            // every detail and component row written below.
            string localId = Guid.NewGuid().ToString();
            PosDelet posdel = new PosDelet();
            List<PosDeletDetial> deletes = new List<PosDeletDetial>();
            // The connection, the transaction and every insert run under this lock, so any other
            // code that locks the same object waits until this save has committed or rolled back.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    // A new connection is created for each call and disposed by the using block
                    // when the method leaves, whether it returns true or false.
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext ctx = new CashierDataContext(conn))
                        {
                            // The connection is opened only when it is still closed, so one that
                            // is already open is never opened a second time.
                            if (ctx.Connection.State == ConnectionState.Closed)
                            {
                                ctx.Connection.Open();
                            }
                            using (DbTransaction tran = ctx.Connection.BeginTransaction())
                            {
                                try
                                {
                                    // Attaching the transaction to the context makes every
                                    // SubmitChanges below run inside it. This includes the
                                    // per-component SubmitChanges in the package loop. Nothing
                                    // becomes durable until tran.Commit, and a rollback discards
                                    // all of it.
                                    ctx.Transaction = tran;
                                    SaleAbnormal sAbnormal = new SaleAbnormal();
                                    sAbnormal.localId = (localId);
                                    sAbnormal.userName = CurrUserLogin.CurrentUserRight.CashierName;
                                    sAbnormal.tenantId = Convert.ToInt64(CurrUserLogin.PosTenantId);
                                    sAbnormal.branchId = Convert.ToInt64(CurrUserLogin.BranchId);
                                    sAbnormal.posId = (CurrUserLogin.PosId);
                                    sAbnormal.saleCode = saleCode;//destorder
                                    sAbnormal.tableId = tableId.ToString();
                                    var timestamp = PosConvert.DatetimeToTimeStamp(DateTime.Now);
                                    // A random fraction in [0,1) is added to the timestamp before
                                    // scaling by 10000 and flooring, which fills the four low
                                    // digits. For example, timestamp T with r = 0.1234 gives
                                    // T*10000 + 1234 when T is whole.
                                    sAbnormal.requestBatchId = Convert.ToInt64(Math.Floor((timestamp + new Random().NextDouble()) * 10000));
                                    sAbnormal.cashier = Convert.ToInt64(CurrUserLogin.CurrentUserRight.CashierID);
                                    sAbnormal.createdMillis = timestamp;
                                    // The header is marked as a refund when the current step
                                    // equals this literal. The same comparison is repeated per row
                                    // below to decide the sign of the wipe-out adjustment.
                                    sAbnormal.isRefund = CurrUserLogin.Mstep == "退货";
                                    sAbnormal.abnormalType = abnormalType;
                                    sAbnormal.vipId = vipId;
                                    sAbnormal.transTerminal = 1;
                                    sAbnormal.payType = 1;
                                    // A running balance of the sale's automatic wipe-out total.
                                    // Rows consume it one after another in list order, and it is
                                    // only decremented, never reset inside the loop.
                                    var leftWipeOutAmount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                                    foreach (var p in retailProdInfos)
                                    {
                                        var sale = new SaleDetailAbnormal();
                                        sale.saleid = localId;
                                        sale.createat = DateTime.Now;
                                        sale.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                        sale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                        sale.lastupdateat = DateTime.Now;
                                        // The flavor surcharge is stored as a line total. For
                                        // example, flavor_price 1.5 with Quantity 2 gives 3.
                                        sale.flavorprice = p.flavor_price * p.Quantity;

                                        {
                                            // 下面这个字段代表的是作用了
                                            sale.zhengdanyouhui = p.zhengdanyouhui;
                                            sale.zhengdanzhekou = p.zhengdanzhekou;

                                            // 强制续单
                                            sale.isRenew = CurrUserLogin.CurrSaleTradeInfo.LsNo;

                                        }

                                        // 0 市斤 1 个数
                                        sale.weightType = 1;
                                        // Abnormal type 7 writes deleteType 2, the whole-order
                                        // cancel, and every other type writes 1, a single-item
                                        // cancel.
                                        sale.deleteType = abnormalType == 7 ? 2 : 1; // 撤单方式：1 单品撤单 2 整单撤单
                                        // The box (packing) charge applies only when isDaBao is
                                        // set. A weighed line (Isweigh "1") is charged one box
                                        // whatever its weight. For example, boxPrice 2 gives 6 for
                                        // 3 units, but only 2 for a weighed 0.75.
                                        var boxPrice = isDaBao ? p.boxPrice : 0;
                                        var saleNumber = p.Isweigh == "1" ? 1 : p.Quantity; // 称重
                                        var daBaoTotalPrice = boxPrice * saleNumber;
                                        sale.boxPrice = daBaoTotalPrice;
                                        #region 修改付款方式为部分输入方式和支付终端类型
                                        try
                                        {
                                            // When the option object is missing, or reading it
                                            // throws, the row falls back to pay type 1 and
                                            // terminal 1. A guide id is attached only when it is
                                            // positive. The goods lookup just below dereferences
                                            // CurrReadAllOpt directly, so the rest of the loop
                                            // still needs it to be non-null, or the save ends in
                                            // the rollback path.
                                            if (CurrUserLogin.CurrReadAllOpt != null)
                                            {
                                                sale.PayType = (int?)CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                                sale.TransTerminal = (int?)CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                {
                                                    sale.guideId = (int?)CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                                }
                                            }
                                        else
                                            {
                                                sale.PayType = 1;
                                                sale.TransTerminal = 1;
                                            }
                                        }
                                    catch (Exception)
                                        {
                                            sale.PayType = 1;
                                            sale.TransTerminal = 1;
                                        }

                                        #endregion

                                        // 生成父商品
                                        var pGood =
                                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == p.GoodsId)
                                                .FirstOrDefault();
                                        IEnumerable<Item> parentGood = null;
                                        if (pGood != null && pGood.parentid != 0)
                                            parentGood = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(gs => gs.id == pGood.parentid);
                                        // A package line writes a package row now and component
                                        // rows further down. All of them share DetailLocalCode,
                                        // which is how they are linked.
                                        if (p.IsPackage)
                                        {
                                            // A numeric code is taken from the first 8 bytes of a
                                            // fresh GUID. A second, separate GUID becomes the
                                            // row's localid, so the row id and the link code
                                            // differ.
                                            long DetailLocalId = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0);
                                            string DetailLocalCode = DetailLocalId.ToString();
                                            string DetailLocalId2 = Guid.NewGuid().ToString();

                                            sale.packageid = p.GoodsId;
                                            sale.goodsid = 0;
                                            sale.ispackage = true;
                                            sale.isprinted = false;
                                            sale.promotionid = p.PromotionInfo.PromotionId;
                                            sale.promotiontype = p.PromotionInfo.PromotionType;
                                            sale.quantity = p.Quantity;
                                            sale.saleprice = p.SalePrice;
                                            sale.primeSaleprice = p.PrimeSalePrice;
                                            sale.datailname = p.GoodsName;
                                            sale.isfreeofcharge = p.IsFree;
                                            // For a package row with no parentpackagid, this sums
                                            // flavor_price * Quantity over the retail lines whose
                                            // ParentRetailLocalId points at this line, or 0 if
                                            // there are none. For example, children at 1.5 x 2 and
                                            // 0 x 1 give 3. Otherwise it falls back to the row's
                                            // own flavorprice.
                                            var specAmount = Convert.ToDecimal(sale.ispackage != true || sale.parentpackagid != null ? sale.flavorprice : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(p2 => p2.flavor_price * p2.Quantity));
                                            //2021/07/15 计算小数的商品总价，计算销售价和优惠价格的时候先除出来每单个的价格，单个价格再乘与重量得出的价格求和
                                            sale.salepriceactual = p.Quantity == 0
                                                ? 0
                                                : ((p.Quantity * p.SalePrice * p.DscRate / 100 + specAmount + daBaoTotalPrice - p.MljTotal -
                                                 p.DscZhengDan - p.DscQuantity - p.DscTran) / p.Quantity);

                                            //2021/07/30 部分数量套餐整单后再撤单金额差异的问题
                                            //赋值首单下来的政策单优惠金额
                                            var zcdoscAll = retailProdInfos.FindAll(v =>
                                                v.IsPackageRetail == true && v.ParentRetailLocalId == p.RetailLocalId).Sum(v => v.DscZhengDan);
                                            // The cashier discount bundles the line's transaction,
                                            // whole-order, full-reduction and quantity discounts.
                                            // It is adjusted by the wipe-out amount further down.
                                            sale.cashierdiscount = p.DscTran + p.DscZhengDan + p.MljTotal + p.DscQuantity;

                                            sale.DetailLocalCode = DetailLocalCode;
                                            sale.localid = DetailLocalId2;
                                            sale.DscRate = p.DscRate;
                                            sale.VipDscPrice = p.VipDscPrice;

                                            // 低于最低售价商品相关
                                            if (p.IsFree)
                                            {
                                                // A free line (sold below the minimum price) keeps
                                                // its full total but collects only the surcharges
                                                // and the box charge. Its actual unit price is
                                                // therefore received amount / quantity, rounded to
                                                // cents; for example, 3 received over 2 units gives
                                                // 1.50.
                                                sale.totalamount = Math.Round(Barcode13WeightCodeDeal(sale.primeSaleprice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + (sale.flavorprice ?? 0) + daBaoTotalPrice, 2, MidpointRounding.AwayFromZero); // 需带上套餐附加价，应收不带套餐附加价
                                                sale.receivedamount = specAmount + daBaoTotalPrice; // 不带主商品售价，不折扣优惠
                                                sale.salepriceactual = sale.quantity == 0 ? 0 : Math.Round((decimal)sale.receivedamount / p.Quantity, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                // Under promotion type 6, MljTotal is left out of
                                                // the per-unit actual price. Every other type
                                                // subtracts it along with the other discounts.
                                                if (p.PromotionInfo.PromotionType == 6)
                                                {
                                                    sale.salepriceactual = p.Quantity == 0
                                                    ? 0
                                                    : ((p.Quantity * p.SalePrice * p.DscRate / 100 + specAmount + daBaoTotalPrice - p.DscZhengDan - p.DscTran - p.DscQuantity) / p.Quantity);
                                                }
                                                else
                                                {
                                                    // This is the per-unit actual price. For example,
                                                    // with Q 2, SalePrice 10, DscRate 90, surcharge 3
                                                    // and 1 of discounts: (18 + 3 - 1) / 2 = 10.
                                                    sale.salepriceactual = p.Quantity == 0
                                                        ? 0
                                                        : ((p.Quantity * p.SalePrice * p.DscRate / 100 + specAmount + daBaoTotalPrice - p.MljTotal - p.DscZhengDan - p.DscQuantity - p.DscTran) / p.Quantity);
                                                }
                                                // The total is the original-price amount from
                                                // Barcode13WeightCodeDeal plus the children's
                                                // surcharges and the box charge. Unlike the free
                                                // branch, it is not rounded here.
                                                sale.totalamount = Barcode13WeightCodeDeal(sale.primeSaleprice, sale.quantity, p.isWeightCode13, p.isAmountCode, p.Total) + specAmount + daBaoTotalPrice; // 需带上套餐附加价，应收不带套餐附加价
                                                // Because && binds tighter than ||, this reads as
                                                // (weighed and isTiWeight) or any of the four
                                                // rounding-option checks. When it holds, the
                                                // per-barcode wipe-out is not subtracted from the
                                                // received amount, and the shared balance is used
                                                // instead.
                                                if (p.Isweigh == "1" && p.isTiWeight || CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 4)
                                                {
                                                    // The last term is the rate discount worked out on
                                                    // rounded figures. For example, Q 3, SalePrice 9.99,
                                                    // DscRate 85: 9.99 * 0.85 = 8.4915 rounds to 8.49,
                                                    // and 3 * 8.49 = 25.47 against 29.97, giving 4.50.
                                                    // zcdoscAll removes the whole-order discounts
                                                    // recorded on this package's component lines.
                                                    sale.receivedamount = sale.totalamount - p.DscTran - p.VipDscPrice - p.DscZhengDan - p.DscQuantity - p.MljTotal - zcdoscAll - (Math.Round(p.Quantity * p.SalePrice, 2, MidpointRounding.AwayFromZero) - Math.Round(p.Quantity * Math.Round(p.SalePrice * p.DscRate / 100, 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero)); // 不带主商品售价，不折扣优惠
                                                }
                                                else
                                                {
                                                    // This is the same received amount, but it also
                                                    // takes off the line's BarcodeSingleWipeOutAmount,
                                                    // for when none of the rounding-option checks
                                                    // applied.
                                                    sale.receivedamount = sale.totalamount - p.DscTran - p.VipDscPrice - p.DscZhengDan - p.DscQuantity - p.MljTotal - zcdoscAll - (Math.Round(p.Quantity * p.SalePrice, 2, MidpointRounding.AwayFromZero) - Math.Round(p.Quantity * Math.Round(p.SalePrice * p.DscRate / 100, 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero)) - p.BarcodeSingleWipeOutAmount;

                                                }
                                            }

                                            // 处理抹零误差
                                            decimal wipe_out = 0;
                                            // When the shared balance is used, each row takes at
                                            // most its own received amount, unless the list holds
                                            // a single entry, in which case that row takes it all.
                                            // For example, a balance of 0.30 over rows receiving
                                            // 0.20 and 5.00 gives 0.20, then 0.10.
                                            if (p.Isweigh == "1" && p.isTiWeight || CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 4)
                                            {
                                                if (Math.Abs(leftWipeOutAmount) > 0) // 处理抹零误差
                                                {
                                                    wipe_out =
                                                        (retailProdInfos.Count != 1
                                                            ? leftWipeOutAmount <= (decimal)sale.receivedamount
                                                                ? leftWipeOutAmount
                                                                : (decimal)sale.receivedamount
                                                            : leftWipeOutAmount);
                                                    leftWipeOutAmount -= wipe_out;
                                                }
                                            }
                                            else if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                            {
                                                // Otherwise the row's wipe-out is its own barcode
                                                // amount. When table mode is launched, it stays 0.
                                                wipe_out = p.BarcodeSingleWipeOutAmount;
                                            }
                                            // In refund mode the wipe-out is handed back: it is
                                            // added to the actual price and the received amount
                                            // and taken off the cashier discount. The row is also
                                            // forced to be a refund.
                                            if (CurrUserLogin.Mstep == "退货")
                                            {
                                                sale.salepriceactual = sale.salepriceactual + (sale.quantity == 0 ? 0 : wipe_out / sale.quantity);
                                                sale.cashierdiscount = sale.cashierdiscount - wipe_out;
                                                sale.receivedamount = sale.receivedamount + wipe_out;
                                                sale.isrefund = true;
                                            }
                                            else
                                            {
                                                // In a normal sale the wipe-out is taken off. For
                                                // example, received 10.30 with a wipe of 0.30 and Q
                                                // 2 gives 10.00 received, a unit price 0.15 lower
                                                // and a cashier discount 0.30 higher. A quantity of
                                                // 0 leaves the unit price unchanged.
                                                sale.salepriceactual = sale.salepriceactual - (sale.quantity == 0 ? 0 : wipe_out / sale.quantity);
                                                sale.cashierdiscount = sale.cashierdiscount + wipe_out;
                                                sale.receivedamount = sale.receivedamount - wipe_out;
                                                sale.isrefund = p.IsRefund;
                                            }

                                            sale.freereason = p.FreeReasonString;
                                            if (p.IsFree)//低于最低售价后优惠价格为
                                            {
                                                // For a free line, the discount is the line's VIP
                                                // discount plus its recorded DscTotal, not the
                                                // built-up sum used in the other branch.
                                                sale.discountamount = p.VipDscPrice + p.DscTotal;
                                            }
                                            else
                                            {
                                                // The discount is the VIP discount, plus the cashier
                                                // discount (which already includes the wipe-out),
                                                // plus the rate discount, plus the whole-order
                                                // discounts of the component lines. For example, Q
                                                // 2, price 10 and DscRate 90 contribute 2.
                                                sale.discountamount = Convert.ToDecimal(sale.VipDscPrice ?? 0) + Convert.ToDecimal(sale.cashierdiscount);
                                                sale.discountamount += Convert.ToDecimal(sale.quantity * sale.saleprice * (100 - sale.DscRate) / 100);
                                                sale.discountamount += retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(vv => vv.DscZhengDan); // 优惠金额
                                            }
                                            // The row is only queued here. It reaches the database
                                            // at the next SubmitChanges, which happens either in
                                            // the component loop or at the end.
                                            ctx.SaleDetailAbnormal.InsertOnSubmit(sale);
                                            // The detail record for the JSON is built from the
                                            // finished row. Its sale price is then replaced with
                                            // the original price, and the surcharge is recomputed
                                            // with the same expression as specAmount.
                                            var detial = PosConvert.SaleDeletTableS(sale, p.saleTaxRate);
                                            detial.salePrice = p.PrimeSalePrice;
                                            detial.specAmount = Convert.ToDecimal(sale.ispackage != true || sale.parentpackagid != null ? sale.flavorprice : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(p2 => p2.flavor_price * p2.Quantity));
                                            // For free lines this total is not rounded, while
                                            // sale.totalamount above was rounded to cents, so the
                                            // two can differ in the last digits.
                                            detial.totalAmount = Barcode13WeightCodeDeal(sale.primeSaleprice, sale.quantity, p.isWeightCode13, p.isAmountCode, p.Total) + detial.specAmount + daBaoTotalPrice; // 需带上套餐附加价，应收不带套餐附加价
                                            detial.receivedAmount = Convert.ToDecimal(sale.receivedamount);
                                            detial.discountAmount = Convert.ToDecimal(sale.discountamount);
                                            deletes.Add(detial);
                                            // Each component of the package gets its own row and
                                            // detail record. The package's received amount is
                                            // shared out in proportion to each component's list
                                            // value.
                                            if (p.GoodTemps != null && p.GoodTemps.Count > 0)
                                            {
                                                // This is the allocation base. For example,
                                                // components priced 6 x 1 and 12 x 1 give 18.
                                                var totalTemps = p.GoodTemps.Sum(oo => oo.Quantity * oo.SalePrice);
                                                foreach (var g in p.GoodTemps)
                                                {
                                                    SaleDetailAbnormal child_sale = new SaleDetailAbnormal();
                                                    // The component rows carry the same saleid as the
                                                    // header and the same DetailLocalCode as their
                                                    // package row. The package's GoodsId is stored both
                                                    // as packageid and as parentpackagid.
                                                    child_sale.saleid = localId; //NoteId
                                                    child_sale.goodsid = g.Id;
                                                    child_sale.quantity = g.Quantity;
                                                    child_sale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                                    child_sale.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                                    child_sale.isrefund = CurrUserLogin.Mstep == "退货";
                                                    child_sale.isfreeofcharge = sale.isfreeofcharge;
                                                    child_sale.datailname = g.ProdName;
                                                    child_sale.ispackage = true;
                                                    child_sale.packageid = p.GoodsId;
                                                    child_sale.parentpackagid = p.GoodsId; //activity id
                                                    child_sale.createat = DateTime.Now;
                                                    child_sale.lastupdateat = DateTime.Now;
                                                    child_sale.boxPrice = 0;
                                                    #region 修改付款方式为部分输入方式和支付终端类型
                                                    try
                                                    {
                                                        if (CurrUserLogin.CurrReadAllOpt != null)
                                                        {
                                                            child_sale.PayType = (int?)CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                                            child_sale.TransTerminal = (int?)CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                            {
                                                                child_sale.guideId = (int?)CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            child_sale.PayType = 1;
                                                            child_sale.TransTerminal = 1;
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                        child_sale.PayType = 1;
                                                        child_sale.TransTerminal = 1;
                                                    }
                                                    #endregion
                                                    child_sale.localid = Guid.NewGuid().ToString();
                                                    child_sale.DetailLocalCode = DetailLocalCode;
                                                    // This copies the parent's final refund flag, which
                                                    // replaces the value set from the current step a few
                                                    // lines above.
                                                    child_sale.isrefund = sale.isrefund;
                                                    // The matching retail line must point at this
                                                    // package, carry this component's goods id and have
                                                    // the same RetailLocalId. Its whole-order discount
                                                    // becomes the cashier discount, or 0 when there is
                                                    // no match.
                                                    child_sale.cashierdiscount = retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId && u.GoodsId == g.Id && u.RetailLocalId == g.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId && u.GoodsId == g.Id && u.RetailLocalId == g.RetailLocalId).FirstOrDefault().DscZhengDan;
                                                    // The component's surcharge is taken from the same
                                                    // matched retail line as flavor_price * Quantity,
                                                    // rounded to cents, or 0 when there is no match.
                                                    child_sale.flavorprice = Math.Round(retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId && u.GoodsId == g.Id && u.RetailLocalId == g.RetailLocalId).FirstOrDefault() == null ? 0 : (retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId && u.GoodsId == g.Id && u.RetailLocalId == g.RetailLocalId).FirstOrDefault().flavor_price * retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId && u.GoodsId == g.Id && u.RetailLocalId == g.RetailLocalId).FirstOrDefault().Quantity), 2, MidpointRounding.AwayFromZero);

                                                    // 子产品实收金额=父产品实际售价/子产品总售价 * 单个子产品售价 + 子产品加价，子产品实际售价=单个子产品实收金额/单个子产品重量
                                                    decimal packagerealprice = 0;
                                                    decimal saleprice = 0;
                                                    if (totalTemps != 0)
                                                    {
                                                        // The per-package net amount (received minus
                                                        // surcharge, divided by package count) is shared out
                                                        // by list value, and then the component's surcharge
                                                        // per unit is added. For example, 20 received, 2
                                                        // surcharge and Q 1 leave 18; a 6-priced component
                                                        // gets 6/18 * 18 = 6. Its list price is 6/18 of
                                                        // PrimeSalePrice, so 5 when that is 15.
                                                        packagerealprice =
                                                                Math.Round(Convert.ToDecimal((Convert.ToDecimal(g.SalePrice) / totalTemps) * (sale.receivedamount / sale.quantity - specAmount / sale.quantity)) + Convert.ToDecimal(child_sale.flavorprice / ((g.Quantity == 0 ? 1 : g.Quantity) * sale.quantity)), 2, MidpointRounding.AwayFromZero);
                                                        saleprice = Math.Round(((Convert.ToDecimal(g.SalePrice) / totalTemps) * Convert.ToDecimal(p.PrimeSalePrice)), 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        // With a zero allocation base, both prices fall back
                                                        // to the surcharge per unit. A component quantity of
                                                        // 0 is treated as 1 to avoid dividing by zero.
                                                        packagerealprice = Math.Round(Convert.ToDecimal(child_sale.flavorprice / ((g.Quantity == 0 ? 1 : g.Quantity) * sale.quantity)), 2, MidpointRounding.AwayFromZero);
                                                        saleprice = Math.Round(Convert.ToDecimal(child_sale.flavorprice / ((g.Quantity == 0 ? 1 : g.Quantity) * sale.quantity)), 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    // The prices are truncated to whole cents after
                                                    // rounding.
                                                    child_sale.packagerealprice = Math.Floor(packagerealprice * 100) / 100;
                                                    child_sale.saleprice = Math.Floor(saleprice * 100) / 100;
                                                    var detialChild = PosConvert.SaleDeletTableS(child_sale, g.saleTaxRate);
                                                    // The detail quantity is scaled to the whole line.
                                                    // For example, 2 per package times 3 packages gives
                                                    // 6.
                                                    detialChild.quantity = detialChild.quantity * sale.quantity;
                                                    detialChild.salePriceActual = child_sale.packagerealprice;
                                                    detialChild.specAmount = Convert.ToDecimal(child_sale.flavorprice);
                                                    // The received amount is unit actual price ×
                                                    // component quantity × package count, rounded to
                                                    // cents.
                                                    detialChild.receivedAmount = Math.Round((Convert.ToDecimal(detialChild.salePriceActual) * g.Quantity) * sale.quantity, 2, MidpointRounding.AwayFromZero);
                                                    // For a free package, its components record no
                                                    // discount and are flagged free of charge.
                                                    if (sale.isfreeofcharge.Value)
                                                    {
                                                        detialChild.discountAmount = 0;
                                                        detialChild.isFreeOfCharge = 1;
                                                    }
                                                    else
                                                    {
                                                        // The discount is the per-unit list price plus
                                                        // surcharge, minus the actual price, times the
                                                        // scaled quantity. For example, (5 + 0 - 4.50) × 6 =
                                                        // 3.00.
                                                        detialChild.discountAmount = Math.Round(((detialChild.salePrice + Convert.ToDecimal(child_sale.flavorprice / ((g.Quantity == 0 ? 1 : g.Quantity) * sale.quantity))) - detialChild.salePriceActual) * detialChild.quantity, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    // The total is list price × component quantity ×
                                                    // package count plus the component's surcharge,
                                                    // rounded to cents.
                                                    detialChild.totalAmount = Math.Round((detialChild.salePrice * g.Quantity) * sale.quantity + Convert.ToDecimal(child_sale.flavorprice), 2, MidpointRounding.AwayFromZero);
                                                    // The values computed on the detail record are
                                                    // copied back, so the stored row and the JSON detail
                                                    // agree.
                                                    child_sale.totalamount = detialChild.totalAmount;
                                                    child_sale.salepriceactual = detialChild.salePriceActual;
                                                    child_sale.receivedamount = detialChild.receivedAmount;
                                                    child_sale.discountamount = detialChild.discountAmount;
                                                    deletes.Add(detialChild);
                                                    posdel.SaleDetailAbnormal = deletes;
                                                    ctx.SaleDetailAbnormal.InsertOnSubmit(child_sale);
                                                    // Each component flushes the pending inserts,
                                                    // including the package row queued earlier, inside
                                                    // the open transaction. A later failure still rolls
                                                    // them all back.
                                                    ctx.SubmitChanges();
                                                }
                                            }
                                        }
                                        else if (!p.IsPackageRetail)
                                        {
                                            //产品
                                            sale.packageid = 0;
                                            // An ordinary product line is written as a single row
                                            // with packageid 0. Lines that are package components
                                            // but not packages themselves reach neither branch and
                                            // write nothing.
                                            sale.goodsid = p.GoodsId;
                                            sale.ispackage = false;
                                            sale.isprinted = false;
                                            sale.promotionid = p.PromotionInfo.PromotionId;
                                            sale.promotiontype = p.PromotionInfo.PromotionType;
                                            sale.quantity = p.Quantity;
                                            sale.saleprice = p.SalePrice;
                                            sale.primeSaleprice = p.PrimeSalePrice;
                                            sale.freegoodsid = p.FreeGoodsId;
                                            sale.des = p.Description;
                                            sale.promotiontype = p.PromotionInfo.PromotionType;
                                            sale.DscRate = p.DscRate;
                                            sale.salepriceactual = p.SalePriceActual;
                                            sale.datailname = p.GoodsName;
                                            sale.isfreeofcharge = p.IsFree;
                                            sale.VipDscPrice = p.VipDscPrice;
                                            sale.localid = Guid.NewGuid().ToString();

                                            /* 商品总价和政策总价影响操作
                                             * 商品实际售价=实际支付/售价
                                             * 实际支付=售价*卖出价+特价加价+称重商品特价加价-会员优惠-政策优惠
                                             * 总价=售价*卖出价+特价加价+称重商品售价+称重商品特价加价
                                             */

                                            // 低于最低售价商品相关
                                            if (p.IsFree)
                                            {
                                                // A free product's actual price is its per-unit
                                                // flavor surcharge plus the per-unit box price. It
                                                // collects only the surcharge and the box charge, as
                                                // in the package branch.
                                                sale.salepriceactual = Convert.ToDecimal(p.flavor_price + boxPrice);
                                                sale.totalamount = Math.Round(Barcode13WeightCodeDeal(sale.primeSaleprice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + (sale.flavorprice ?? 0) + daBaoTotalPrice, 2, MidpointRounding.AwayFromZero); // 需带上套餐附加价，应收不带套餐附加价
                                                sale.receivedamount = (sale.flavorprice ?? 0) + daBaoTotalPrice; // 不带主商品售价，不折扣优惠
                                            }
                                            else
                                            {
                                                // The total adds the original-price amount, the
                                                // line's own flavor surcharge and the box charge.
                                                // The actual unit price subtracts MljTotal,
                                                // DscZhengDan and DscTran, but not DscQuantity.
                                                sale.totalamount = Barcode13WeightCodeDeal(sale.primeSaleprice, sale.quantity, p.isWeightCode13, p.isAmountCode, p.Total) + p.flavor_price * p.Quantity + daBaoTotalPrice; // 需带上套餐附加价，应收不带套餐附加价
                                                sale.salepriceactual = p.Quantity == 0 ? 0 : ((p.Quantity * p.SalePrice * p.DscRate / 100 + p.flavor_price * p.Quantity + daBaoTotalPrice - p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity);
                                                // For amount-code barcodes with isTiWeight, the
                                                // received amount leaves out the VIP discount but
                                                // does subtract DscQuantity, unlike the two formulas
                                                // below.
                                                if (p.isTiWeight && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                                                {
                                                    sale.receivedamount = sale.totalamount - p.DscTran - p.MljTotal - (Math.Round(p.Quantity * p.SalePrice, 2, MidpointRounding.AwayFromZero) - Math.Round(p.Quantity * Math.Round(p.SalePrice * p.DscRate / 100, 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero)) - p.DscZhengDan - p.DscQuantity;
                                                }
                                                else
                                                {
                                                    // The same grouped condition as in the package
                                                    // branch decides whether the per-barcode wipe-out is
                                                    // subtracted here or whether the shared balance is
                                                    // used.
                                                    if (p.Isweigh == "1" && p.isTiWeight || CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 4)
                                                    {
                                                        sale.receivedamount = sale.totalamount - p.DscTran - p.VipDscPrice - p.MljTotal - (Math.Round(p.Quantity * p.SalePrice, 2, MidpointRounding.AwayFromZero) - Math.Round(p.Quantity * Math.Round(p.SalePrice * p.DscRate / 100, 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero)) - p.DscZhengDan;
                                                    }
                                                    else
                                                    {
                                                        sale.receivedamount = sale.totalamount - p.DscTran - p.VipDscPrice - p.MljTotal - (Math.Round(p.Quantity * p.SalePrice, 2, MidpointRounding.AwayFromZero) - Math.Round(p.Quantity * Math.Round(p.SalePrice * p.DscRate / 100, 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero)) - p.DscZhengDan - p.BarcodeSingleWipeOutAmount;
                                                    }
                                                }
                                            }
                                            // 处理抹零误差
                                            decimal wipe_out = 0;
                                            // The wipe-out is allocated exactly as for packages,
                                            // from the same running balance, so earlier rows in
                                            // the list are served first.
                                            if (p.Isweigh == "1" && p.isTiWeight || CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 4)
                                            {
                                                if (Math.Abs(leftWipeOutAmount) > 0) // 处理抹零误差
                                                {
                                                    wipe_out =
                                                        (retailProdInfos.Count != 1
                                                            ? leftWipeOutAmount <= (decimal)sale.receivedamount
                                                                ? leftWipeOutAmount
                                                                : (decimal)sale.receivedamount
                                                            : leftWipeOutAmount);
                                                    leftWipeOutAmount -= wipe_out;
                                                }
                                            }
                                            else if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                            {
                                                wipe_out = p.BarcodeSingleWipeOutAmount;
                                            }
                                            if (CurrUserLogin.Mstep == "退货")
                                            {
                                                sale.salepriceactual = sale.salepriceactual + (sale.quantity == 0 ? 0 : wipe_out / sale.quantity);
                                                // Here the cashier discount is rebuilt from only the
                                                // transaction and whole-order discounts, plus or
                                                // minus the wipe-out. Full-reduction and quantity
                                                // discounts are not part of it for products.
                                                sale.cashierdiscount = p.DscTran + p.DscZhengDan - wipe_out;
                                                sale.receivedamount = (decimal?)sale.receivedamount + wipe_out;
                                                sale.isrefund = true;
                                            }
                                            else
                                            {
                                                sale.salepriceactual = sale.salepriceactual - (sale.quantity == 0 ? 0 : wipe_out / sale.quantity);
                                                sale.cashierdiscount = p.DscTran + p.DscZhengDan + wipe_out;
                                                sale.receivedamount = (decimal?)sale.receivedamount - wipe_out;
                                                sale.isrefund = p.IsRefund;
                                            }

                                            sale.freereason = p.FreeReasonString;
                                            if (p.IsFree)//低于最低售价后优惠价格为
                                            {
                                                sale.discountamount = p.VipDscPrice + p.DscTotal;
                                            }
                                            else
                                            {
                                                sale.discountamount = Convert.ToDecimal(sale.VipDscPrice ?? 0) + Convert.ToDecimal(sale.cashierdiscount);
                                                sale.discountamount += Convert.ToDecimal(sale.quantity * sale.saleprice * (100 - sale.DscRate) / 100);
                                                // && binds tighter than ||, so MljTotal is added
                                                // when the line is not a gift (freegoodsid 0), or
                                                // when it is a gift and is also free of charge.
                                                if(sale.freegoodsid > 0 && sale.isfreeofcharge == true || sale.freegoodsid == 0)
                                                {
                                                    sale.discountamount += p.MljTotal;
                                                }
                                            }
                                            ctx.SaleDetailAbnormal.InsertOnSubmit(sale);
                                            var detial = PosConvert.SaleDeletTableS(sale, p.saleTaxRate);
                                            // The JSON detail uses the original price as its sale
                                            // price and the row's surcharge and discount. Its
                                            // total is recomputed without the rounding used for
                                            // free rows.
                                            detial.salePrice = sale.primeSaleprice;
                                            detial.specAmount = Convert.ToDecimal(sale.flavorprice);
                                            detial.discountAmount = Convert.ToDecimal(sale.discountamount);
                                            detial.totalAmount = Barcode13WeightCodeDeal(sale.primeSaleprice, sale.quantity, p.isWeightCode13, p.isAmountCode, p.Total) + detial.specAmount + daBaoTotalPrice;
                                            detial.receivedAmount = detial.receivedAmount;
                                            // The memo is URL-encoded as UTF-8. It carries the
                                            // return reason on refund rows and the free-of-charge
                                            // reason on free rows; otherwise it keeps the value
                                            // set by SaleDeletTableS.
                                            if (sale.isrefund == true)
                                            {
                                                detial.memo = HttpUtility.UrlEncode(CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring, Encoding.UTF8);
                                            }
                                            else
                                            {
                                                if (sale.isfreeofcharge == true)
                                                {
                                                    detial.memo = HttpUtility.UrlEncode(p.FreeReasonString, Encoding.UTF8);
                                                }
                                            }
                                            deletes.Add(detial);
                                            posdel.SaleDetailAbnormal = deletes;
                                        }
                                    }
                                    // 插入销售头信息
                                    /*  销售交易流水表 */
                                    sAbnormal.details = JsonUtil.ObjectToJson(deletes, "yyyy-MM-dd HH:mm:ss");
                                    // The header is inserted only after the loop, because its
                                    // details JSON needs the complete list of detail records,
                                    // components included.
                                    ctx.SaleAbnormal.InsertOnSubmit(sAbnormal);
                                    _log.Debug("开始保存POS异常操作记录-" + GetOperationType(abnormalType));
                                    // This final SubmitChanges writes the header and any rows
                                    // still queued, and the commit then makes the whole abnormal
                                    // record durable at once.
                                    ctx.SubmitChanges();
                                    tran.Commit();
                                    return true;
                                }
                                catch (Exception ex)
                                {
                                    // 回滚事务
                                    try
                                    {
                                        // The rollback has its own try block, so a failed rollback
                                        // is logged and the method still returns false instead of
                                        // throwing.
                                        tran.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                    _log.Error("SaveDelete_Detail", ex);
                                    // The caller only learns of failure through false. The
                                    // exception itself goes to the log.
                                    return false;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // This catches failures before the transaction exists, such as creating or
                    // opening the connection or beginning the transaction, and also anything
                    // thrown while the context or connection is disposed.
                    _log.Error("SaveDelete_Detail", e);
                    return false;
                }
            }
        }
    }
}
