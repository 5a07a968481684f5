/*
 * Handles several cashier actions on the main sales screen's selected order row. The largest, the
 * spec button handler, checks that the selected row may change spec and lets the cashier pick a
 * new spec. It then copies the new spec's data onto the same row object and rebalances buy-give
 * gift rows and stock locks or removes a linked discount row. It may ask for or derive a member
 * price, recomputes prices and totals, and hands the row to the controller's UpdatePlu. The other
 * handlers open quick product creation when online, step a row's quantity while keeping the
 * stock-lock button count in step, clear a flag on key presses, reduce background flicker, and
 * open the held-order view.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewFreshMain : UserControl
    {
        /// <summary>
        /// Every step runs inside one try, so any exception, from a spec lookup, a dialog or a
        /// conversion, is logged under this handler's name and the row is left as far as it got.
        /// </summary>
        public void btnSpecification_Click(object sender, EventArgs e)
        {
            try
            {
                RetailProdInfo obj = null;
                // A failure to read the selected row is logged and treated the same as having no
                // selection, so the handler just returns.
                try
                {
                    obj = _frmMainController.GetselectGoodsInfo();
                }
                catch (Exception ex)
                {
                    _log.Error("GetselectGoodsInfo 发生错误", ex);
                    obj = null;
                }
                if (obj == null)
                {
                    return;
                }


                // When continuous weighing is on and the weighing flag is set, spec changes are
                // refused outright, before any row flags are checked.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeight)
                {
                    string weightmsg = "连续取重，称重商品不允许更换规格！";
                    WindowsControl.ShowTextWindows(this.FindForm(), weightmsg);
                    return;
                }

                if (obj.PromotionInfo.PromotionType == 16)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "数量促销商品规格不支持修改");
                    return;
                }

                // A row with Status 2 enters this block but matches none of the three messages
                // unless it is also a package, package detail, barcode-scale or free row, so it
                // carries on to the spec lookup.
                if (obj.Status == 2 || obj.IsPackageRetail || obj.IsPackage || obj.isTiWeight || obj.IsFree)
                {
                    if (obj.IsPackageRetail || obj.IsPackage)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "套餐或套餐明细不允许修改规格！");
                        return;
                    }
                    if (obj.isTiWeight)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "条码秤录入商品不允许修改规格！");
                        return;
                    }
                    if (obj.IsFree)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "已赠送状态不允许修改规格！");
                        return;
                    }
                }

                // The spec picker opens only when the goods has at least two specs. With one spec
                // or none the cashier gets the "no multiple specs" message instead.
                List<GoodTemp> LsTemp = GetGoodStandard.GetGoodsStandard(obj.GoodsId);

                if (LsTemp.Count >= 2)
                {
                    var _frmSpesc = new FrmNewSpecifications(LsTemp, obj.GoodsId);
                    if (_frmSpesc.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // The chosen spec comes back through the dialog's Tag. myProdEntity builds
                        // a fresh row from it, and its fields are copied onto the existing row
                        // object so the cart keeps the same instance. Quantity is not copied, so
                        // the line keeps its ordered quantity.
                        var _gt = _frmSpesc.Tag as GoodTemp;
                        var Temp = TradeProdBC.Instance.myProdEntity(_gt);
                        obj.BarCode = Temp.BarCode;
                        obj.AutoDsc = Temp.AutoDsc;
                        obj.FreeReason = Temp.FreeReason;
                        obj.FreeGoodsId = Temp.FreeGoodsId;
                        obj.GoodsCode = Temp.GoodsCode;
                        // The spec name is appended in brackets unless it is empty or "0". For
                        // example, goods "Latte" with spec "Large" becomes "Latte(Large)", while
                        // spec "0" leaves "Latte".
                        obj.GoodsName = string.IsNullOrEmpty(_gt.StandardName) || (!string.IsNullOrEmpty(_gt.StandardName) && _gt.StandardName.Equals("0")) ?
                                                                Temp.GoodsName :
                                                                Temp.GoodsName + "(" + _gt.StandardName + ")";
                        obj.GoodTemps = Temp.GoodTemps;
                        obj.IsBarCodeProd = Temp.IsBarCodeProd;
                        obj.IsCanDel = Temp.IsCanDel;
                        obj.IsCanGive = Temp.IsCanGive;
                        obj.IsChange = Temp.IsChange;
                        obj.IsChangePrice = Temp.IsChangePrice;
                        obj.IsAllowChangePrice = Temp.IsAllowChangePrice;
                        obj.IsDel = Temp.IsDel;
                        obj.IsDsc = Temp.IsDsc;
                        obj.SpecNotice = Temp.SpecNotice;
                        obj.DscRate = Temp.DscRate;
                        obj.DscTotal = Temp.DscTotal;
                        obj.IsDiscOpen = Temp.IsDiscOpen;
                        obj.IsIntCount = Temp.IsIntCount;
                        obj.IsPackage = Temp.IsPackage;
                        obj.IsPackageRetail = Temp.IsPackageRetail;
                        obj.IsPriceOpen = Temp.IsPriceOpen;
                        obj.IsPricetag = Temp.IsPricetag;
                        obj.IsQtyOpen = Temp.IsQtyOpen;
                        obj.IsScore = Temp.IsScore;
                        obj.IsSupply = Temp.IsSupply;
                        // Taste and Description are reset to empty rather than taken from the new
                        // spec.
                        obj.Taste = "";
                        obj.Description = "";
                        obj.IsTemp = Temp.IsTemp;
                        obj.Isweigh = Temp.Isweigh;
                        obj.PriceType = Temp.PriceType;
                        obj.PackageNotice = Temp.PackageNotice;
                        obj.PControl = Temp.PControl;
                        obj.PrimeSalePrice = Temp.PrimeSalePrice;
                        obj.PrimeSalePricePrim = Temp.PrimeSalePricePrim;
                        obj.SalePrice = Temp.SalePrice;
                        obj.flavor_price = Temp.flavor_price;
                        obj.SalePriceActual = Temp.SalePriceActual;
                        obj.SalePriceActualPrim = Temp.SalePriceActual;
                        obj.SalePricePrim = Temp.SalePricePrim;
                        obj.SpecNotice = Temp.SpecNotice;
                        obj.TakeOutPrice = Temp.TakeOutPrice;
                        obj.Total = Temp.Total;
                        obj.UnitName = Temp.UnitName;
                        obj.Vip1Price = Temp.Vip1Price;
                        obj.Vip2Price = Temp.Vip2Price;
                        obj.Vip3Price = Temp.Vip3Price;
                        obj.Vip4Price = Temp.Vip4Price;
                        obj.Vip5Price = Temp.Vip5Price;
                        obj.VipDscPrice = Temp.VipDscPrice;
                        // MljTotal is reset to zero for the row under its new spec.
                        obj.MljTotal = 0;

                        // These filters still see the old GoodsId, because GoodsId, RetailLocalId
                        // and PromotionInfo are only overwritten after the promotion adjustment
                        // below. curGoods keeps rows of this goods that are not free-linked gifts
                        // or package details.
                        List<RetailProdInfo> curGoods = CurrUserLogin.CurrRetailProdInfo.FindAll(
                            m => m.FreeGoodsId < 1 &&
                            m.GoodsId == obj.GoodsId &&
                            !m.IsPackageRetail);

                        // notFree holds rows that are neither free nor refunded, notFreeIsDel
                        // holds non-free deleted rows, and notFreeIsRefund holds non-free,
                        // non-deleted refunded rows. The gift count below combines all three.
                        List<RetailProdInfo> notFree = curGoods.FindAll(
                           m => !m.IsFree &&
                           !m.IsRefund &&
                           !m.IsPackageRetail);

                        List<RetailProdInfo> notFreeIsDel = curGoods.FindAll(
                            m => !m.IsFree &&
                            m.IsDel &&
                            !m.IsPackageRetail);

                        List<RetailProdInfo> notFreeIsRefund = curGoods.FindAll(
                            m => !m.IsFree &&
                            !m.IsDel &&
                            m.IsRefund &&
                            !m.IsPackageRetail);

                        // The promotion type is read from the old PromotionInfo, which is replaced
                        // later by the new spec's.
                        int promotionType = obj.PromotionInfo.PromotionType;
                        if (4 == promotionType)  //点菜时促销已选择，修改规格之后赠品数量相应修改
                        {
                            List<PosDietPromotionBuyGive> effectiveDetail = new List<PosDietPromotionBuyGive>();
                            // Only the single effective buy-give detail is wrapped in the list, so
                            // the loop body runs once.
                            effectiveDetail.Add(obj.PromotionInfo.GetEffectiveDetail<PosDietPromotionBuyGive>());
                            foreach (var item in effectiveDetail)
                            {
                                // Gifts earned by the other rows of this goods, with the changed
                                // row excluded, are floor((notFree − deleted − refunded) / buynum)
                                // × givenum. Example: 5 − 1 − 0 = 4 with buynum 2 and givenum 1
                                // gives floor(2) × 1 = 2.
                                int curQty = Convert.ToInt32(Math.Floor((notFree.FindAll(mm => mm.RetailLocalId != obj.RetailLocalId).Sum(mm => mm.Quantity) - notFreeIsDel.FindAll(mm => mm.RetailLocalId != obj.RetailLocalId).Sum(mm => mm.Quantity) - notFreeIsRefund.FindAll(mm => mm.RetailLocalId != obj.RetailLocalId).Sum(mm => mm.Quantity)) / Convert.ToInt32(item.buynum)) * Convert.ToInt32(item.givenum));
                                // The stock-lock entry for the gift goods is matched by goods id
                                // and a created value equal to today's yyyyMMdd date. The last
                                // match in list order is used, or null if none exists.
                                PosStackSell givedSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(mm => mm.goodsid == item.givegoodsid && mm.created == DateTime.Now.ToString("yyyyMMdd")).LastOrDefault();//找到当前的促销赠送的赠品生产的备货单数据

                                // Gift rows are those for the gift goods, linked to this goods
                                // through FreeGoodsId, marked free and not deleted, excluding the
                                // row being changed.
                                var freeList = CurrUserLogin.CurrRetailProdInfo.FindAll(mm => mm.GoodsId == item.givegoodsid && mm.RetailLocalId != obj.RetailLocalId && mm.FreeGoodsId == obj.GoodsId && mm.IsFree == true && mm.IsDel == false);

                                int altGoodsNum = 0;
                                if (freeList.Count > 0)
                                {
                                    // The given-gift count is non-refunded gift quantity minus
                                    // refunded gift quantity, truncated to int.
                                    altGoodsNum = Convert.ToInt32(freeList.FindAll(v => v.IsRefund == false).Sum(mm => mm.Quantity) - freeList.FindAll(v => v.IsRefund == true).Sum(mm => mm.Quantity));
                                }

                                // Gifts are trimmed only when fewer are now earned than were
                                // given. An equal or higher earned count leaves gift rows and
                                // locks untouched.
                                if (curQty < altGoodsNum) //当前促销赠送的赠品数量
                                {
                                    var info = freeList.LastOrDefault();
                                    if (info != null)
                                    {
                                        // With IsLaunchTable, only the last gift row absorbs the
                                        // excess. Example: given 3, earned 1, excess 2. A row of
                                        // quantity 2 is marked deleted, a row of 3 drops to 1, and
                                        // a row smaller than the excess is left alone.
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                        {
                                            if (info.Quantity == (altGoodsNum - curQty))
                                            {
                                                info.IsDel = true;
                                            }
                                            else if (info.Quantity > (altGoodsNum - curQty))
                                            {
                                                info.Quantity = info.Quantity - altGoodsNum + curQty;
                                            }
                                        }
                                        else
                                        {
                                            // Without IsLaunchTable, the last gift row is set to
                                            // the whole earned count, and its DscTotal becomes
                                            // that count times its PrimeSalePrice.
                                            info.Quantity = curQty;
                                            info.DscTotal = curQty * info.PrimeSalePrice;
                                        }
                                    }

                                    if (givedSell != null)
                                    {
                                        // The stock lock is lowered by the same excess. Example:
                                        // lockquantity 5, given 3, earned 1 gives 5 − 3 + 1 = 3.
                                        givedSell.lockquantity = givedSell.lockquantity - altGoodsNum + curQty;
                                    }
                                }
                            }
                        }
                        else if (6 == promotionType && obj.PromotionInfo.IsExistDetail)
                        {
                            // For type 6 with a detail, the discount row for the detail's goods
                            // whose parent is this row and whose FreeGoodsId is this goods is
                            // removed from the cart. Only the first match is removed.
                            PosDietPromotionDiscount discountDetail = obj.PromotionInfo.GetEffectiveDetail<PosDietPromotionDiscount>();
                            List<RetailProdInfo> discountGoods = CurrUserLogin.CurrRetailProdInfo.FindAll(mm => mm.GoodsId == discountDetail.goodsid && mm.FreeGoodsId == obj.GoodsId && !mm.IsDel && mm.ParentRetailLocalId == obj.RetailLocalId);
                            if (discountGoods != null && discountGoods.Count > 0)
                            {
                                CurrUserLogin.CurrRetailProdInfo.Remove(discountGoods[0]);
                            }
                        }

                        // From here the row takes the new spec's identity, an empty spec list and
                        // its promotion, so the checks below use the new promotion type.
                        obj.ParentRetailLocalId = Temp.ParentRetailLocalId;
                        obj.RetailLocalId = Temp.RetailLocalId;
                        obj.GoodsId = Temp.GoodsId;
                        obj.GoodsSpecs = new List<GoodsSpec>();
                        obj.PromotionInfo = Temp.PromotionInfo;
                        // Price handling runs only for rows that allow a price change and whose
                        // new promotion type is not 11. Otherwise SalePrice stays as copied from
                        // the new spec.
                        if (obj.IsChangePrice && obj.PromotionInfo.PromotionType != 11)
                        {
                            // oldvip stays empty for non-members and policy 0, so accepting the
                            // price dialog in those cases clears VipPrice.
                            string oldvip = ""; //点击更改规格之前的Vip价格
                            string oldVal = obj.VipPrice;
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood == true)
                            {
                                using (var frmPricePutIn = new FrmNewPricePutIn(_gt))
                                {

                                    frmPricePutIn.Tag = obj.GoodsName;
                                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                                    {
                                        if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                                        {
                                            frmPricePutIn.SalePrice = obj.SalePrice;
                                        }
                                        else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 2)
                                        {
                                            // Policy 2 prefills the dialog with GetRelayVipPrice
                                            // for the member type, and oldvip keeps the row's
                                            // current VipPrice.
                                            frmPricePutIn.SalePrice = obj.GetRelayVipPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                                            oldvip = obj.VipPrice;
                                        }
                                        else
                                        {
                                            // The rate discount is applied only when the member
                                            // type has a discount rate and the row allows
                                            // discounts. Otherwise the plain sale price is
                                            // offered.
                                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate == null ||
                                                    !(obj.IsDiscOpen))
                                            {
                                                frmPricePutIn.SalePrice = obj.SalePrice;
                                            }
                                            else
                                            {
                                                // The rate is the percentage paid. For
                                                // PrimeSalePrice 20 and rate 90: round((100 − 90) /
                                                // 100 × 20, 2) = 2.00, so the price is 20 − 2 = 18
                                                // and oldvip becomes "18".
                                                decimal disVal = obj.PrimeSalePrice - Math.Round(((((100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate))) / 100) * obj.PrimeSalePrice), 2, MidpointRounding.AwayFromZero);
                                                frmPricePutIn.SalePrice = disVal;
                                                oldvip = disVal.ToString("0.##");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        frmPricePutIn.SalePrice = obj.SalePrice;
                                    }

                                    if (frmPricePutIn.ShowDialog(this.FindForm()) == DialogResult.OK)
                                    {
                                        // The entered price comes back through the dialog's Tag
                                        // and becomes both SalePrice and PrimeSalePrice, with
                                        // VipPrice set from oldvip.
                                        obj.SalePrice = Convert.ToDecimal(frmPricePutIn.Tag);
                                        obj.PrimeSalePrice = obj.SalePrice;
                                        obj.VipPrice = oldvip;
                                    }
                                    else
                                    {
                                        obj.VipPrice = oldVal;
                                        // Cancelling restores the old member price and keeps
                                        // the new spec's own price, so totals are still
                                        // recalculated and UpdatePlu still runs.
                                    }
                                }
                            }
                            else
                            {
                                // Without the dialog, VipPrice is cleared first and is set again
                                // only on the discount-rate path. This branch applies the rate
                                // without checking IsDiscOpen.
                                obj.VipPrice = "";
                                if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                                {
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                                    {
                                        obj.SalePrice = obj.SalePrice;
                                    }
                                    else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 2)
                                    {
                                        obj.SalePrice = obj.GetRelayVipPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                                    }
                                    else
                                    {
                                        if (CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate == null)
                                        {
                                            obj.SalePrice = obj.SalePrice;
                                        }
                                        else
                                        {
                                            decimal disVal = obj.PrimeSalePrice - Math.Round(((((100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate))) / 100) * obj.PrimeSalePrice), 2, MidpointRounding.AwayFromZero);
                                            obj.SalePrice = disVal;
                                            obj.VipPrice = disVal.ToString("0.##");
                                        }
                                    }
                                }
                                else
                                {
                                    obj.SalePrice = obj.SalePrice;
                                }
                                // Setting PrimeSalePrice to the final SalePrice makes both prices
                                // fed into the member-discount difference below equal.
                                obj.PrimeSalePrice = obj.SalePrice;
                            }

                        }
                        //* 重量代码的会员折扣金额调整：
                        obj.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(obj.PrimeSalePrice, obj.Quantity, obj.isWeightCode13, obj.isAmountCode, obj.Total)
                            - PosCalculate.Barcode13WeightCodeDeal(obj.SalePrice, obj.Quantity, obj.isWeightCode13, obj.isAmountCode, obj.Total);
                        //* 实际销售单价和实际金额
                        obj.SalePriceActual = obj.SalePrice * obj.DscRate / 100 + obj.flavor_price;
                        // Worked example: SalePrice 20, DscRate 90, flavor_price 2, quantity 3.
                        // SalePriceActual = 20 × 90 / 100 + 2 = 20, and this discounted total is
                        // |3 × 20| = 60.
                        decimal Total = Math.Abs(obj.Quantity * obj.SalePriceActual);
                        // The undiscounted total is (20 + 2) × 3 = 66, held in Total only long
                        // enough to derive DscTotal.
                        obj.Total = (obj.SalePrice + obj.flavor_price) * obj.Quantity;
                        // DscTotal = 66 − 60 = 6, after which Total is overwritten with the
                        // discounted 20 × 3 = 60.
                        obj.DscTotal = obj.Total - Total;
                        obj.Total = obj.SalePriceActual * obj.Quantity;
                        obj.IsChange = true;

                        // The rebuilt row is handed to the controller with the same arguments
                        // Btn_ChangeQuantity passes after a quantity step.
                        _frmMainController.UpdatePlu(obj, true, false, false, true, true, "", false, this.FindForm());

                    }
                }
                else
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "该商品无多规格！");
                }
            }
            catch (Exception ex)
            {
                _log.Error("btnSpecification_Click", ex);
            }
        }

        #region 定制菜单快捷键
        /// <summary>
        /// Quick product creation needs both online mode and a live cloud connection. Either
        /// failure shows a message and opens nothing.
        /// </summary>
        public void QuickCreateClick(object sender, EventArgs e)
        {
            try
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行此操作");
                    return;
                }

                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "云平台连接异常，暂无法操作快速建档");
                    return;
                }

                // The dialog is given the shared controller, initialised with an empty string,
                // shown modally and disposed once it closes.
                NewGoodsQuickCreateS _planManage = new NewGoodsQuickCreateS(_frmMainController);
                _planManage.SetInit("");
                _planManage.ShowDialog(this.FindForm());
                _planManage.Dispose();
            }
            catch (Exception ex)
            {
                _log.Error("QuickCreateClick", ex);
            }

        }
        #endregion

        #region 添加 修改

        /// <summary>
        /// type is passed unchanged to ChangeQuantity, which decides the step. Failures are logged
        /// at debug level, and a failure to read the selection silently returns.
        /// </summary>
        public void Btn_ChangeQuantity(string type)
        {
            _log.Debug("点击了【点餐数量+】快捷键");
            try
            {

                RetailProdInfo curRet = null;
                try
                {
                    curRet = _frmMainController.GetselectGoodsInfo();
                }
                catch
                {
                    curRet = null;
                }
                if (curRet == null)
                {
                    return;
                }

                // Package detail rows are ignored without any message.
                if (curRet.IsPackageRetail)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(curRet.JHTGCode))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "前置核销券添加的商品不允许改数");
                    return;
                }

                if (curRet.PromotionInfo.PromotionType == 6)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "奇偶促销不允许改数");
                    return;
                }

                if (curRet.IsFree)
                {
                    string weightmsg = "赠品不允许改数！";
                    FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                    frm.SetInit(weightmsg, false);
                    frm.ShowDialog(this.FindForm());
                    frm.Dispose();
                    return;
                }

                // Only rows whose Isweigh is exactly "0" can change quantity. Any other value,
                // including null, gets the weighed-goods message.
                if (curRet.Isweigh == "0")
                {
                    // ChangeQuantity may set the shared PosStackSellForGood field through ref.
                    // When that entry was created today, the goods button is refreshed with
                    // quantity minus lockquantity, for example 10 − 3 = 7.
                    _tradeProdBC.ChangeQuantity(curRet, type, ref PosStackSellForGood);
                    _frmMainController.UpdatePlu(curRet, true, false, false, true, true, "", false, this.FindForm());
                    if (PosStackSellForGood != null)
                    {
                        if (PosStackSellForGood.created == DateTime.Now.ToString("yyyyMMdd"))
                            newClassification1.UpdateGoodsBtn(PosStackSellForGood.goodsid.ToString(), PosStackSellForGood.quantity - PosStackSellForGood.lockquantity);
                    }
                }
                else
                {
                    string weightmsg = "称重商品不支持改变数量";
                    FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                    frm.SetInit(weightmsg, false);
                    frm.ShowDialog(this.FindForm());
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                _log.Debug("点击二次取重按钮,发生异常", ex);
            }
        }


        #endregion

        private void FrmFreshMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press on the form clears isClen.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isClen = false;
            bool pressShift =
            (e.Modifiers == Keys.Alt) ||
            (e.Modifiers == Keys.Shift) ||
            (e.Modifiers == Keys.Control);
        }

        /// <summary>
        /// 标记，用于添加双层遮罩
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The extra style bit is OR-ed onto the base form's extended style, so the base
                // styles are kept.
                CreateParams o = base.CreateParams;
                o.ExStyle |= 0x02000000;     //解决频繁刷新背景的闪烁问题  
                return o;
            }
        }

        #region 取单切换

        private void QuDan()
        {
            _log.Debug("点击【取单】快捷键");
            // If HaveRemainProd reports zero or fewer held orders, a message is shown and the
            // held-order handler is never called.
            if (_frmMainController.HaveRemainProd() <= 0)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "未发现挂单信息！");
                return;
            }
            // A throwaway ImageButton with Text "更多" is passed as the sender, so btn_TakeOrderMove
            // runs with that text. The using block disposes it once the handler returns.
            using (var pb = new ImageButton())
            {
                pb.Text = "更多";
                this.btn_TakeOrderMove(pb, EventArgs.Empty);
            }
        }
        #endregion
    }
}
