/*
 * Applies edits and removals for one cart line at the point of sale, and buffers scale readings
 * for abnormal-weight reporting. SendWeight2Yun keeps the largest stable readings above a
 * configured base in the shared Scaledata list and, once the weight drops back, posts the
 * ninth-smallest buffered value in the background. EditCard applies a CardDetailEditViewModel to a
 * RetailProdInfo in place: it either hands off to DeleteCard or GiveCard, or updates toppings,
 * spec, quantity and price fields, recomputes totals and sell-out locks, then calls UpdatePlu and
 * writes detail records. DeleteCard reverses a group-buy coupon first when there is one, marks the
 * line with its promotion pack and child recipe lines as deleted, and passes their persisted
 * detail ids to the trade layer.
 */
#region

using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.@extension;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade.ViewModels;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

#endregion

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public partial class FrmNewMainController
    {
        /// <summary>
        /// 称重推流到云端
        /// </summary>
        /// <param name="weight"></param>
        public void SendWeight2Yun(decimal weight, GoodTemp tmp)
        {
            // Any exception is only logged, so a failed reading never reaches the caller.
            try
            {
                //称重异常数据识别并发送到后台
                //稳定异常重量变化不大（1.重量大于基准异常重量；2.开启异常称重识别；3.判断秤是稳定数值）
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOpenAbnormalWeight && weight > Convert.ToDecimal(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BaseAbnormalWeight) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                {
                    // Each qualifying reading is appended; the switch, the base weight and the
                    // stable flag all come from the shared option object.
                    Scaledata.Add(weight);
                    //缓存当前数据数量达到十个时，排序后移除最小的数据
                    if (Scaledata.Count >= 10)
                    {
                        // Sorting ascending and dropping index 0 when the tenth value arrives caps
                        // the buffer at nine, keeping the largest readings seen since the last
                        // clear.
                        Scaledata.Sort();
                        Scaledata.Remove(Scaledata[0]);
                    }
                }
                //开始稳定处理（1.重量不大于基准异常重量，且缓存数量不少于9个）
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOpenAbnormalWeight && weight <= Convert.ToDecimal(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BaseAbnormalWeight) && Scaledata.Count >= 9)
                {
                    // Reached when the weight falls to or below the base with at least nine
                    // readings buffered; because the first branch caps the list at nine, index 8
                    // after sorting is the largest reading.
                    Scaledata.Sort();
                    //异常数据判定
                    if (Scaledata[8] > Convert.ToDecimal(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BaseAbnormalWeight))
                    {
                        //重量模型赋值
                        mPosScaledata.datetime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // A missing goods template is recorded as goods id 0.
                        mPosScaledata.goodsid = tmp == null ? 0 : tmp.Id;
                        mPosScaledata.updatedBy = CurrUserLogin.CurrentUserRight.CashierID.ToString();
                        mPosScaledata.Scaledata = Scaledata[8].ToString();
                        // BeginInvoke runs SaveScaleData on a pool thread with no callback, so the
                        // method returns without waiting for the save; mPosScaledata is a shared
                        // field reused by every send.
                        new Action<PosScaledata>(PosCalculate.SaveScaleData).BeginInvoke(mPosScaledata, null, null);
                    }
                    // The buffer is cleared whether or not a value was sent, so each drop below
                    // the base starts a fresh window.
                    Scaledata.Clear();
                }
            }
            catch (Exception ex)
            {
                _log.Error("发送称重数据给后台异常", ex);
            }
        }

        /// <summary>
        /// All changes are written straight onto retail; viewModel carries the edited values and
        /// the previous ones are read from retail before being overwritten.
        /// </summary>
        public void EditCard(CardDetailEditViewModel viewModel, RetailProdInfo retail, Form ownerForm)
        {
            try
            {
                // Deletion takes a separate path and returns without any of the recalculation
                // below.
                if (viewModel.IsDeleted)
                {
                    _log.Info("商品删除");
                    // ViaBtnDelete is raised only while DeleteCard runs.
                    ViaBtnDelete = true;
                    DeleteCard(retail, viewModel);
                    ViaBtnDelete = false;
                    // DeleteCard sets IsDel only after any coupon reversal succeeds, so a failed
                    // reversal shows no success message.
                    if (retail.IsDel)
                    {
                        WindowsControl.ShowTextWindows(ownerForm,"商品删除成功");
                    }
                    // The customer display is cleared even when the deletion was refused.
                    CustomerDisplay.CustomDisplayClear(false);
                    return;
                }

                // && binds tighter than ||, so tastes count as changed when existing non-empty
                // specs differ in elements or order (SequenceEqual), when there were no specs but
                // toppings are now selected, or when the counts differ; empty against empty is
                // unchanged.
                if (retail.GoodsSpecs != null && retail.GoodsSpecs.Count > 0 && !retail.GoodsSpecs.SequenceEqual(viewModel.SelectedToppings) || retail.GoodsSpecs == null && viewModel.SelectedToppings.Count > 0 || retail.GoodsSpecs != null && retail.GoodsSpecs.Count != viewModel.SelectedToppings.Count)
                {
                    viewModel.TastesChange = true;
                }
                else
                {
                    viewModel.TastesChange = false;
                }

                // Assigned only after the comparison, which must see the old list.
                retail.GoodsSpecs = viewModel.SelectedToppings;

                // A gift whose spec and price-change source match the stored changedPriceType
                // (cast to the enum) only refreshes taste and goes through GiveCard, skipping all
                // price recalculation.
                if (viewModel.IsGived && !viewModel.SpecChanged && viewModel.PriceChangedFrom == (PriceChangedFromEnum)retail.changedPriceType)
                {
                    UpdateTaste(viewModel, retail);
                    GiveCard(retail, viewModel);
                    return;
                }
                UpdateTaste(viewModel, retail);

                if (retail.IsFree)
                {
                    GiveCard(retail, viewModel);
                }

                var lastSalePrice = viewModel.InputSalePrice;
                var ownerFormCopy = ownerForm;

                retail.IsFree = viewModel.IsGived;

                //小型化处理 selectedTable.BarcodeSingleWipeOutAmount
                if (!(retail.Isweigh == "1") || (!retail.isTiWeight))
                {
                    // Backs out a previously applied single-line wipe-out before prices are
                    // recomputed: on a sale with 0.03 wiped, Total gains 0.03, AutoDscTotal loses
                    // 0.03 and the amount becomes 0; for trade flag "R" the sign on Total is
                    // reversed. Skipped only when the line is both Isweigh "1" and isTiWeight.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
                    {
                        retail.Total += CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -retail.BarcodeSingleWipeOutAmount : retail.BarcodeSingleWipeOutAmount;
                        CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal -= retail.BarcodeSingleWipeOutAmount;
                        retail.BarcodeSingleWipeOutAmount = 0;
                    }
                }
                // The reset runs on a one-element list for every edit, whether or not the block
                // above ran.
                PosCalculate.BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo>() { retail });

                bool changeSpec = viewModel.SpecChanged;
                if (changeSpec)
                {
                    // The stock lock for the old goods is released by the old quantity before the
                    // goods are swapped; the first matching stack entry is used.
                    var prime_SaleStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p => p.goodsid == retail.GoodsId).FirstOrDefault();
                    if (prime_SaleStackSell != null)
                    {
                        prime_SaleStackSell.lockquantity -= retail.Quantity;
                    }

                    var action = viewModel.SelectedSpec;

                    // AlterSpecGoods swaps the goods on retail, so toppings and taste are
                    // reapplied afterwards.
                    AlterSpecGoods(retail, action);

                    retail.GoodsSpecs = viewModel.SelectedToppings;

                    UpdateTaste(viewModel, retail);

                    if (viewModel.SellClearModel != null)
                    {
                        var stackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p => action != null && p.goodsid == action.Id).FirstOrDefault();
                        if (stackSell != null)
                        {
                            stackSell.lockquantity += retail.Quantity;
                            NewClassfication.UpdateGoodsBtn(retail.GoodsId.ToString(), stackSell.quantity - stackSell.lockquantity);
                        }
                    }

                    // View-model prices are rebuilt from the new spec's price. Example: SalePrice
                    // 10, DiscRate 80, Quantity 2, ExtraPriceTotal 1 gives LastSalePrice 8 and
                    // SubTotalAmount 20 - 4 + 2 = 18.
                    viewModel.SalePrice = retail.SalePrice;
                    viewModel.LastSalePrice = (viewModel.DiscRate / 100 * retail.SalePrice).DecRound();
                    viewModel.OriginalSalePrice = retail.PrimeSalePrice;
                    viewModel.SubTotalAmount = (retail.SalePrice * viewModel.Quantity).DecRound() -
                                               ((100 - viewModel.DiscRate) / 100 * retail.SalePrice * viewModel.Quantity).DecRound() +
                                               (viewModel.ExtraPriceTotal * viewModel.Quantity).DecRound();
                }

                var quantityChanged = false;
                var isDel = false;
                // Keeps the old quantity for the VipDscPrice scaling, the lock difference and the
                // change checks below.
                var quantity = retail.Quantity;//中间变量
                retail.Quantity = viewModel.Quantity;
                if (quantity != viewModel.Quantity)
                {
                    quantityChanged = true;
                    // The member discount scales with quantity: 3.00 for 2 units becomes 4.50 for
                    // 3.
                    retail.VipDscPrice = Math.Round(retail.VipDscPrice / quantity * viewModel.Quantity, 2, MidpointRounding.AwayFromZero);
                }
                // Discount-rate path: the stored type becomes 2 and isDel makes a type 8 detail
                // record be written at the end.
                if (viewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeDiscRate)
                {
                    retail.changedPriceType = 2; retail.changedPrice = viewModel.ChangedPrice; isDel = true;
                    _log.Debug("手动折扣：" + viewModel.ChangedPrice);
                    _log.Debug("手动改价：" + viewModel.LastSalePrice);
                    //注意 retail中的SalePrice折扣的时候这里并没有变，SalePriceActual也没变，需要重新计算
                    retail.IsChange = true;
                    retail.IsDsc = true;
                    retail.DscFlag = "2";
                    retail.MljTotal = 0;
                    // SalePrice is recomputed first, because every figure below is derived from
                    // it.
                    retail.SalePrice = _tradeProdBc.GetSalePrice(retail);
                    // The member discount is the line amount at PrimeSalePrice minus the amount at
                    // SalePrice, both computed by Barcode13WeightCodeDeal from the barcode flags
                    // and the current Total.
                    retail.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(retail.PrimeSalePrice, retail.Quantity, retail.isWeightCode13, retail.isAmountCode, retail.Total) - PosCalculate.Barcode13WeightCodeDeal(retail.SalePrice, retail.Quantity, retail.isWeightCode13, retail.isAmountCode, retail.Total);
                    retail.DscRate = viewModel.ChangedPrice;
                    // DscTotal = amount * (100 - rate) / 100; an amount of 50 at rate 90 gives 5.
                    retail.DscTotal = (PosCalculate.Barcode13WeightCodeDeal(retail.SalePrice, retail.Quantity, retail.isWeightCode13, retail.isAmountCode, retail.Total) * (100 - retail.DscRate) / 100).DecRound();
                    // Per-unit actual price is (amount - DscTotal) / quantity plus extras: (50 -
                    // 5) / 3 = 15, plus 1 extra gives 16; a zero quantity yields only the extras.
                    retail.SalePriceActual = ((retail.Quantity == 0
                                                  ? 0
                                                  : ((PosCalculate.Barcode13WeightCodeDeal(retail.SalePrice, retail.Quantity, retail.isWeightCode13, retail.isAmountCode, retail.Total) - retail.DscTotal) / (retail.Quantity == 0 ? 1 : retail.Quantity)).DecRound()) +
                                              viewModel.ExtraPriceTotal);

                    retail.HandDscTotal = retail.DscTotal;
                    // A rate of 100 means no discount, so the discount marker is cleared.
                    if (retail.DscRate != 100)
                    {
                        retail.SpecNotice = "折";
                    }
                    else
                    {
                        retail.SpecNotice = "";
                    }
                }
                else if (viewModel.PriceChangedFrom == PriceChangedFromEnum.ChangePrice || viewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeTotal)
                {
                    // Direct price or total path: any earlier rate discount is cancelled, and the
                    // member price and MljTotal are cleared.
                    retail.changedPrice = viewModel.ChangedPrice;
                    isDel = true;
                    CancelDscRate(retail);

                    retail.VipPrice = "";

                    retail.MljTotal = 0;
                    if (viewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeTotal)
                    {
                        // The discount is the original amount plus extras minus the new total:
                        // original 12, quantity 2, extra 1, new total 20 gives 24 + 2 - 20 = 6.
                        retail.VipDscPrice = (viewModel.OriginalSalePrice * viewModel.Quantity).DecRound() + (viewModel.ExtraPriceTotal * viewModel.Quantity).DecRound() - viewModel.ChangedPrice;
                    }
                    else if (viewModel.PriceChangedFrom == PriceChangedFromEnum.ChangePrice)
                    {
                        // The discount is the amount at PrimeSalePrice minus new price times
                        // quantity, rounded to two places.
                        retail.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(retail.PrimeSalePrice, retail.Quantity, retail.isWeightCode13, retail.isAmountCode, retail.Total) - Math.Round(viewModel.ChangedPrice * retail.Quantity, 2, MidpointRounding.AwayFromZero);
                    }
                    retail.IsChange = true;
                    if (viewModel.PriceChangedFrom == PriceChangedFromEnum.ChangePrice)
                    {
                        retail.isChangedPrice = true;
                        retail.Gaijiahou = viewModel.ChangedPrice;
                        retail.changedPriceType = 1;
                        retail.SalePrice = viewModel.ChangedPrice;
                        retail.SalePriceActual = viewModel.ChangedPrice +
                                                 viewModel.ExtraPriceTotal;
                    }
                    else
                    {
                        // Total becomes the entered figure and the unit price is derived from it:
                        // (20 - 1 * 2) / 2 = 9.
                        retail.changedPriceType = 3;
                        retail.Total = viewModel.ChangedPrice;
                        retail.SalePrice = ((retail.Total - viewModel.ExtraPriceTotal * retail.Quantity) /
                                            (retail.Quantity == 0 ? 1 : retail.Quantity)).DecRound();
                        retail.SalePriceActual = (viewModel.SubTotalAmount /
                                                  (retail.Quantity == 0 ? 1 : retail.Quantity)).DecRound();
                    }
                }
                else
                {
                    retail.SalePriceActual += viewModel.ExtraPriceTotal - retail.flavor_price;
                }

                retail.DscQuantity = viewModel.DscQuantity;
                retail.DscZhengDan = viewModel.DscZhengDan;
                retail.flavor_price = viewModel.ExtraPriceTotal;

                //小型化处理 selectedTable.BarcodeSingleWipeOutAmount
                retail.BarcodeSingleWipeOutAmount = viewModel.BarcodeSingleWipeOutAmount;
                // For weighed lines flagged isTiWeight the wipe-out amount is counted in DscTotal.
                if (retail.isTiWeight)
                {
                    retail.DscTotal += retail.BarcodeSingleWipeOutAmount;
                }

                // A gifted line charges only its toppings: SalePriceActual is the sum of the
                // topping prices (nulls skipped) and Total is quantity times that.
                if (viewModel.IsGived)
                {
                    retail.SalePriceActual = 0;
                    retail.SalePrice = retail.SalePrice;
                    retail.PrimeSalePrice = retail.PrimeSalePrice;

                    retail.SalePriceActual = Convert.ToDecimal(retail.GoodsSpecs.Sum(p => p.price));

                    if (retail.FreeGoodsId != 0 && !retail.IsFree)
                    {
                        retail.MljTotal = retail.MljTotal / 1;
                    }
                    retail.Total = retail.Quantity * retail.SalePriceActual;
                }
                else if (viewModel.PriceChangedFrom != PriceChangedFromEnum.ChangeTotal)
                {
                    if (retail.FreeGoodsId != 0 && !retail.IsFree)
                    {
                        retail.MljTotal = 0;
                    }
                    // Total = SubTotalAmount + MljTotal + DscZhengDan + DscQuantity.
                    retail.Total = viewModel.SubTotalAmount + retail.MljTotal + retail.DscZhengDan + retail.DscQuantity;
                }

                // Only a quantity change moves the sell-out lock and recomputes the rate discount.
                if (viewModel.Quantity != quantity)
                {
                    if (viewModel.SellClearModel != null)
                    {
                        if (!changeSpec)
                        {
                            // The lock moves by the quantity difference; with a spec change the
                            // new goods was already locked for the old quantity above.
                            viewModel.SellClearModel.lockquantity = viewModel.SellClearModel.lockquantity - quantity + viewModel.Quantity;
                        }
                        else
                        {
                            viewModel.SellClearModel.lockquantity = viewModel.SellClearModel.lockquantity - quantity + viewModel.Quantity;
                        }

                        // The goods button shows the remaining sellable count, quantity minus
                        // lockquantity.
                        NewClassfication.UpdateGoodsBtn(viewModel.SellClearModel.goodsid.ToString(),
                            viewModel.SellClearModel.quantity - viewModel.SellClearModel.lockquantity);
                    }

                    //新促销
                    if (retail.PromotionInfo.PromotionId <= 0)
                    {
                        // Without a promotion, DscTotal follows the rate: quantity 2, price 10,
                        // rate 90 gives 2.
                        retail.DscTotal = (retail.Quantity * (retail.SalePrice * (100 - retail.DscRate) / 100)).DecRound();
                    }
                }

                // The two calls differ only in the third argument, which is true only when neither
                // quantity, price source, spec, extras nor tastes changed.
                if (quantityChanged || (viewModel.PriceChangedFrom != PriceChangedFromEnum.None) || changeSpec
                  || viewModel.ExtraPriceTotal > 0 || viewModel.TastesChange)
                {
                    UpdatePlu(retail, false, false, false, true, true, "", false, null, false, false, false);
                }
                else
                {
                    UpdatePlu(retail, false, true, false, true, true, "", false, null, false, false, false);
                }
                
                //客户显
                CustomerDisplay.CustomDisplayOneProdInfo(retail.SalePriceActual.ToString(), retail.Quantity.ToString(), retail.Total.ToString());

                if (quantityChanged)
                {
                    // Quantity and price changes are recorded as separate detail records with
                    // codes 5 and 8; both are written when both apply.
                    PosCalculate.SaveDelete_Detail(new List<RetailProdInfo>() { retail }, 5,
                       CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID,
                       CurrUserLogin.CurrSaleTradeInfo.TableId);
                }
                if (isDel)
                {
                    PosCalculate.SaveDelete_Detail(new List<RetailProdInfo>() { retail }, 8,
                        CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID,
                        CurrUserLogin.CurrSaleTradeInfo.TableId);
                }

                if (viewModel.updatePrice)
                {
                    _log.Info("商品更新零售价");
                    //更新零售价
                    var updateThread = new Thread(() =>
                    {
                    });
                    updateThread.Start();
                }
            }
            catch (Exception exception)
            {
                // Errors are only logged; changes made to retail before the failure remain in
                // place.
                _log.Error("购物车选择行卡片编辑：", exception);
            }
        }

        #region UpdateTaste

        /// <summary>
        /// 更新口味
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="retail"></param>
        private void UpdateTaste(CardDetailEditViewModel viewModel, RetailProdInfo retail)
        {
            // IsSpecFree is copied on every call, but Taste is rebuilt only when tastes changed.
            retail.IsSpecFree = viewModel.IsSpecFree;
            if (viewModel.TastesChange)
            {
                // Rebuilt as a comma-joined list with each priced topping's price in
                // current-culture currency format appended, e.g. toppings Ice (no price) and Syrup
                // (2) give "Ice,Syrup(2.00 as currency)".
                retail.Taste = "";
                if (viewModel.SelectedToppings != null)
                {
                    foreach (var gsi in viewModel.SelectedToppings)
                    {
                        if (string.IsNullOrEmpty(retail.Taste))
                        {
                            retail.Taste = gsi.goodsspectype;
                        }
                        else
                        {
                            retail.Taste = retail.Taste + "," + gsi.goodsspectype;
                        }

                        if (gsi.price != null && gsi.price.Value > 0)
                        {
                            retail.Taste = retail.Taste + "(" + gsi.price.Value.ToString("C") + ")";
                        }
                    }
                }
            }
        }

        #endregion

        #region Remove Card

        /// <summary>
        /// 删除卡片
        /// </summary>
        /// <param name="p">销售流水数据</param>
        /// <param name="viewModel">卡片数据</param>
        public void DeleteCard(RetailProdInfo p, CardDetailEditViewModel viewModel)
        {
            // Set only after a coupon reversal succeeds, and triggers JHTGPowerDownSave at the
            // end.
            bool IsRefreshDate = false;//是否需要刷新购物车标识
            //团购券处理-begin
            if (!string.IsNullOrEmpty(p.JHTGCode))
            {//表示提取团购券后生成的商品，取消交易需回退团购券
                // A line created from a group-buy coupon must have its coupon reversed before it
                // is deleted; unless isSuccess is exactly "True" and data.cancelStatus is "true"
                // in any case, the method returns with the line left untouched.
                JObject result = JsonUtil.JsonToJObject(PosApi.JHTGCancelCoupn(p.JHTGWayCode, p.JHTGCode, CurrUserLogin.CurrSaleTradeInfo.LsNo));
                if ("True".Equals((string)result["isSuccess"]))
                {
                    JObject data = (JObject)result["data"];
                    if ("true".Equals(data["cancelStatus"].ToString().ToLower()))
                    {
                        FrmHelper.ShowOkDialog(NewClassfication.FindForm(), "前置核销商品团购券已成功回退。");
                    }
                    else
                    {
                        FrmHelper.ShowOkDialog(NewClassfication.FindForm(), "前置核销商品团购券回退失败，商品删除失败。");
                        return;
                    }
                }
                else
                {
                    FrmHelper.ShowOkDialog(NewClassfication.FindForm(), "前置核销商品团购券回退失败，商品删除失败。");
                    return;
                }
                // After a successful reversal the coupon fields are cleared so they do not stay on
                // the deleted line.
                IsRefreshDate = true;
                p.CoupnSalePrice = 0;
                p.JHTGCode = "";
                p.JHTGWayCode = "";
                p.CoupnDsc = 0;
            }
            //团购券处理-end
            p.IsDel = true;
            // Only lines already persisted (DetailId above 0) are collected; the trade layer
            // deletes these at the end.
            var delProdInfos = new List<int>();
            if (p.DetailId > 0)
            {
                delProdInfos.Add(p.DetailId);
            }
            // Flag "D" and IsChange mark the line for removal in later processing.
            p.TradeFlag = "D";
            p.IsChange = true;
            //如果选择称重到下单就删除商品重量才去掉该商品重量（商品重量存在时去掉）
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && p.Isweigh == "1")
            {
                //选择下单的时候才去称重重量
                decimal prime_Unit_Weight = UnitConverWeightAndPrice.UnitCattyConverKg(p.UnitName, p.Quantity);
                // The deleted line's weight, converted from its unit by UnitCattyConverKg, and the
                // goods tare (when automatic peeling is on) are taken off BalanceLastWeight.
                decimal tare = 0;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling)
                {
                    // Tare comes from the first goods whose trimmed code equals the line's
                    // GoodsCode; none found leaves tare 0.
                    Item tmp_id = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(m => m.goodscode.Trim() == p.GoodsCode).FirstOrDefault();
                    if (tmp_id != null)
                    {
                        tare = Convert.ToDecimal(tmp_id.GoodTare);
                    }
                }
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight - prime_Unit_Weight - tare;
            }
            RetailProdInfo promotionRetail = null;
            // For promotion type 4 the first cart line sharing the promotion id is marked deleted
            // as well.
            if (p.PromotionInfo.PromotionType == 4) //套装
            {
                var pack = CurrUserLogin.CurrRetailProdInfo.Where(m => m.PromotionInfo.PromotionId == p.PromotionInfo.PromotionId).FirstOrDefault();
                if (pack != null)
                {
                    // A deep copy is taken before the flags change so AfterDelete receives the
                    // pack as it was.
                    promotionRetail = pack.DeepCopy<RetailProdInfo>();

                    pack.IsDel = true;
                    if (pack.DetailId > 0)
                    {
                        delProdInfos.Add(pack.DetailId);
                    }
                    pack.TradeFlag = "D";
                    pack.IsChange = true;
                    // A package pack takes every line with the same promotion id with it.
                    if (pack.IsPackage)
                    {
                        CurrUserLogin.CurrRetailProdInfo.Where(m => m.PromotionInfo.PromotionId == pack.PromotionInfo.PromotionId).ToList().ForEach(
                            p1 =>
                            {
                                p1.IsDel = true;
                                if (p1.DetailId > 0)
                                {
                                    delProdInfos.Add(p1.DetailId);
                                }
                            });
                    }
                }
            }
            // Locks are adjusted only when a sell-out list exists and the deleted line is not a
            // package.
            if (CurrUserLogin.CurrReadAllOpt.PosStackList.Count > 0 && !p.IsPackage)
            {
                var model = viewModel.SellClearModel;
                // The first Fscake line of the same goods adds its quantity, truncated to int, to
                // the lock change.
                var fscake = CurrUserLogin.CurrRetailProdInfo.FirstOrDefault(m => m.IsFscake && m.GoodsId == p.GoodsId);
                var fscakeInt = 0;
                if (fscake != null)
                {
                    fscakeInt = Convert.ToInt32(fscake.Quantity);
                }
                if (model != null)
                {
                    if (p.IsRefund)
                    {
                        // Refund lines add back to the lock while sales release it, including the
                        // quantity of the first Fscake line of the same goods.
                        model.lockquantity += p.Quantity + fscakeInt;
                    }
                    else
                    {
                        model.lockquantity -= p.Quantity + fscakeInt;
                    }
                }
            }
            //删除这个商品行下面的配方子行否则报错重复添加销售流水
            var listRemoveGroup = CurrUserLogin.CurrRetailProdInfo.FindAll(c => c.ParentRetailLocalId == p.RetailLocalId).ToList();
            // Child recipe lines are deleted one level down, and a child that is itself a package
            // takes its own children too; deeper levels are not visited.
            foreach (var pp in listRemoveGroup)
            {
                pp.IsDel = true;
                if (pp.DetailId > 0)
                {
                    delProdInfos.Add(pp.DetailId);
                }

                if (pp.IsPackage)//子行有配方的情况
                {
                    foreach (var litem in CurrUserLogin.CurrRetailProdInfo.FindAll(m => m.ParentRetailLocalId == pp.RetailLocalId))
                    {
                        litem.IsDel = true;
                        if (litem.DetailId > 0)
                        {
                            delProdInfos.Add(litem.DetailId);
                        }
                    }
                }
            }
            // AfterDelete receives the deleted line, the pack copy (null outside type 4
            // promotions) and the sell-out model.
            AfterDelete(p, promotionRetail, viewModel.SellClearModel);

            //团购券处理-刷新数据库
            if (IsRefreshDate)
            {
                JHTGPowerDownSave(false);
            }

            if (delProdInfos != null && delProdInfos.Count > 0)
            {
                // Called only when at least one persisted detail id was collected.
                _tradeProdBc.DeleteWaitingOrderGoods(delProdInfos);
            }
        }

        #endregion

    }
}
