/*
 * Connects the main sale screen's shortcut buttons to their handlers and implements several of
 * those handlers. Four of the handlers only forward to the shared _frmMainController, passing the
 * hosting form where a dialog owner is needed. The largest handler swaps the selected sale line to
 * another specification of the same goods. It checks the line may change, lets the cashier pick a
 * spec, and copies that spec's values onto the existing line object. It then undoes promotion side
 * lines tied to the old spec, optionally reprices for the current member, recalculates totals and
 * hands the line back to the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosTableView;


namespace belbebex.wpos.App.POS
{
    public partial class FrmNewMain : UserControl
    {
        /// <summary>
        /// Walks the panel's controls so each shortcut button gets its handler attached again, for
        /// example after the panel's buttons have been rebuilt.
        /// </summary>
        public void ReBindShortCutBtnClick(FlowLayoutPanel flowLayout)
        {
            // Only direct children of the panel are visited; buttons nested inside another
            // container are not reached.
            foreach (Control item in flowLayout.Controls)
            {
                // Controls that are not BtnEx, such as labels or spacers, are skipped silently.
                BtnEx btn = item as BtnEx;
                if (btn != null) RebindEvent(btn);
            }
        }

        /// <summary>
        /// Chooses the handler by the button's Name, so a renamed button or a name with different
        /// casing gets no handler. Names not listed here are left untouched.
        /// </summary>
        private void RebindEvent(BtnEx btn)
        {
            switch (btn.Name)
            {
                case "btnEmpty":
                    // Every case removes the handler before adding it. With standard event
                    // semantics, removing an absent handler does nothing, so repeated rebinding
                    // leaves exactly one subscription instead of firing the handler several times
                    // per click.
                    btn.BtnClick -= btnQingKong_Click;
                    btn.BtnClick += btnQingKong_Click;
                    break;
                case "btndelete":
                    btn.BtnClick -= Btn_Delete;
                    btn.BtnClick += Btn_Delete;
                    break;
                case "btnPresent":
                    btn.BtnClick -= Btn_btnPresen;
                    btn.BtnClick += Btn_btnPresen;
                    break;
                case "btnChangeNumber":
                    btn.BtnClick -= Btn_NumberOfChanges;
                    btn.BtnClick += Btn_NumberOfChanges;
                    break;
                case "btnChangePrice":
                    // btnChangeNumber, btnChangePrice and btnDiscount all subscribe the same
                    // Btn_NumberOfChanges handler, which can tell them apart only through its
                    // sender.
                    btn.BtnClick -= Btn_NumberOfChanges;
                    btn.BtnClick += Btn_NumberOfChanges;
                    break;
                case "btnDiscount":
                    btn.BtnClick -= Btn_NumberOfChanges;
                    btn.BtnClick += Btn_NumberOfChanges;
                    break;
                case "btnOpenMeonyBox":
                    btn.BtnClick -= OpenCash_Click;
                    btn.BtnClick += OpenCash_Click;
                    break;
                case "btnReturnGoods":
                    btn.BtnClick -= btnReturnProd_Click;
                    btn.BtnClick += btnReturnProd_Click;
                    break;
                case "btnInstructor":
                    btn.BtnClick -= btnEnterGuide_Click;
                    btn.BtnClick += btnEnterGuide_Click;
                    break;
                case "btnTackOutFood":
                    btn.BtnClick -= btnwaimai_Click;
                    btn.BtnClick += btnwaimai_Click;
                    break;
                case "btnAuthorize":
                    btn.BtnClick -= btnVipPutIn_Click;
                    btn.BtnClick += btnVipPutIn_Click;
                    break;
                case "btnTableStand":
                    btn.BtnClick -= btnDeskNum_Click;
                    btn.BtnClick += btnDeskNum_Click;
                    break;
                case "btnTasteIncrease":
                    btn.BtnClick -= Btn_SingleItemRemarks;
                    btn.BtnClick += Btn_SingleItemRemarks;
                    break;
                case "btnQuickCreate":
                    btn.BtnClick -= QuickCreateClick;
                    btn.BtnClick += QuickCreateClick;
                    break;
                case "btnSpecification":
                    btn.BtnClick -= btnSpecification_Click;
                    btn.BtnClick += btnSpecification_Click;
                    break;
                case "btnSupplement":
                    btn.BtnClick -= Supply;
                    btn.BtnClick += Supply;
                    break;
                case "btnDirectPay":
                    btn.BtnClick -= btnDirectBill_Click;
                    btn.BtnClick += btnDirectBill_Click;
                    break;
                case "btnWeightMethod":
                    btn.BtnClick -= btnWeightMethod_Click;
                    btn.BtnClick += btnWeightMethod_Click;
                    break;
                case "btnPrintPreLs":
                    btn.BtnClick -= btnPrintPreLs_Click;
                    btn.BtnClick += btnPrintPreLs_Click;
                    break;
                case "btnAreaQryStock":
                    btn.BtnClick -= btnAreaQryStock_CClick;
                    btn.BtnClick += btnAreaQryStock_CClick;
                    break;
                case "btnMZKQry":
                    btn.BtnClick -= btnMZKQry_CClick;
                    btn.BtnClick += btnMZKQry_CClick;
                    break;
                case "btnTGCheck":
                    btn.BtnClick -= btnTGCheck_CClick;
                    btn.BtnClick += btnTGCheck_CClick;
                    break;
                case "btnTransferDishes":
                    // The transfer handler belongs to the FrmNewTableGoods singleton, and it is
                    // attached only when table mode is on. Outside table mode this button gets no
                    // handler at all.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        btn.BtnClick -= FrmNewTableGoods.Instance.BtnTransferDishes_BtnClick;
                        btn.BtnClick += FrmNewTableGoods.Instance.BtnTransferDishes_BtnClick;
                    }
                    break;
            }
        }

        /// <summary>
        /// Reprint shortcut; the controller does all the work and receives no owner form.
        /// </summary>
        public void btnPrintPreLs_Click(object sender, EventArgs e)
        {
            _frmMainController.ccBtnRePrint_CCClick();
        }

        public void btnAreaQryStock_CClick(object sender, EventArgs e)
        {
            // FindForm returns the top-level form hosting this UserControl, so the controller can
            // show its dialog over the main window.
            _frmMainController.AreaQryStock_CtrlClick(this.FindForm());
        }
        public void btnMZKQry_CClick(object sender, EventArgs e)
        {
            _frmMainController.MZKQry_CtrlClick(this.FindForm());
        }

        public void btnTGCheck_CClick(object sender, EventArgs e)
        {
            _frmMainController.TGCheck_CtrlClick(FindForm());
        }

        /// <summary>
        /// Toggles continuous weighing from a directly connected scale and relabels the clicked
        /// button to match. The setting lives in the shared PosOptPrm, so the change affects other
        /// code that reads it, such as the spec handler below.
        /// </summary>
        private void btnWeightMethod_Click(object sender, EventArgs e)
        {
            // Without a configured scale (Balance false), nothing is toggled and the cashier is
            // told to configure one first.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
            {
                WindowsControl.ShowTextWindows(FindForm(), "请先配置直连秤信息");
                return;
            }

            // While auto weighing is on and a weight is still held (BalanceLastWeight above zero),
            // the mode cannot be switched off; the weight must be cleared first.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight > 0)
            {
                WindowsControl.ShowTextWindows(FindForm(), "请先结束连续取重");
                return;
            }

            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight = !CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight;
            // The label is updated only when the sender is a BtnEx. The flag is toggled either
            // way.
            var button = sender as BtnEx;
            if (button != null) button.BtnText = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight ? "自动取重" : "连续取重";
        }

        /// <summary>
        /// Replaces the selected line's goods with another specification of the same goods. The
        /// change is made in place on the existing RetailProdInfo object, so the line keeps its
        /// position in the sale list.
        /// </summary>
        public void btnSpecification_Click(object sender, EventArgs e)
        {
            // Any exception inside is only logged; the cashier sees no message and the line may be
            // left partly updated.
            try
            {
                RetailProdInfo prod = null;
                try
                {
                    // A failure while reading the selection is treated the same as having no
                    // selection: the handler quietly returns.
                    prod = _frmMainController.GetselectGoodsInfo();
                }
                catch (Exception exception)
                {
                    _log.Error("GetselectGoodsInfo 发生错误", exception);
                    prod = null;
                }
                if (prod == null) return;
                // Both flags come from the shared options, not from the product, so this block
                // applies whenever continuous weighing and the weight flag are set.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight
                    && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeight)
                {
                    var msg = "连续取重，称重商品不允许更换规格！";
                    this.FindForm().ShowTextWindows(msg);
                    return;
                }

                // Lines under the Amount promotion type are refused before any other check.
                if (prod.PromotionInfo.PromotionType == (int)PromotionType.Amount)
                {
                    this.FindForm().ShowTextWindows("数量促销商品规格不支持修改");
                    return;
                }
                // These checks run only for started, held, waiting, package, barcode-scale, or
                // given-away lines. The status messages apply only in table mode. Outside table
                // mode, a status 1, 2 or 3 line with none of the other flags still reaches the
                // variant dialog.
                if (prod.Status == 1 || prod.Status == 2 || prod.Status == 3 || prod.IsPackageRetail || prod.IsPackage || prod.isTiWeight
                    || prod.IsFree)
                {
                    if (prod.Status == 2 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        string msg = "已结账状态不允许修改规格！";
                        this.FindForm().ShowTextWindows(msg);
                        return;
                    }
                    if (prod.Status == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        string msg = "起菜状态不允许修改规格！";
                        this.FindForm().ShowTextWindows(msg);
                        return;
                    }
                    if (prod.Status == 3 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        string msg = "等叫不允许修改规格！";
                        this.FindForm().ShowTextWindows(msg);
                        return;
                    }
                    if (prod.IsPackageRetail || prod.IsPackage)
                    {
                        string msg = "套餐或套餐明细不允许修改规格！";
                        this.FindForm().ShowTextWindows(msg);
                        return;
                    }

                    if (prod.isTiWeight)
                    {
                        string msg = "条码秤录入商品不允许修改规格！";
                        this.FindForm().ShowTextWindows(msg);
                        return;
                    }

                    if (prod.IsFree)
                    {
                        string msg = "已赠送状态不允许修改规格！";
                        this.FindForm().ShowTextWindows(msg);
                        return;
                    }
                }
                // Fetches every specification of the goods. At least two are needed for there to
                // be something to switch to; otherwise the message in the else branch is shown.
                var specGoods = GetGoodStandard.GetGoodsStandard(prod.GoodsId);
                if (specGoods.Count >= 2)
                {
                    var f = new FrmNewSpecifications(specGoods, prod.GoodsId);
                    if (f.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        // The dialog returns the chosen spec through its Tag. That spec is turned
                        // into a fresh line by myProdEntity, and the fresh line is used only as a
                        // source of values.
                        GoodTemp goodTemp = f.Tag as GoodTemp;
                        // Values are copied field by field onto prod. Quantity and Status are not
                        // among them, so the line keeps its current quantity and state.
                        RetailProdInfo retailProdInfo = TradeProdBC.Instance.myProdEntity(goodTemp, "", null, false, false);
                        prod.BarCode = retailProdInfo.BarCode;
                        prod.AutoDsc = retailProdInfo.AutoDsc;
                        prod.FreeReason = retailProdInfo.FreeReason;
                        prod.FreeGoodsId = retailProdInfo.FreeGoodsId;
                        prod.GoodsCode = retailProdInfo.GoodsCode;
                        // The spec name is appended in brackets only when StandardName is
                        // non-empty and not "0". For example, goods "Tea" with spec "Large"
                        // becomes "Tea(Large)", while spec "0" leaves "Tea".
                        prod.GoodsName = string.IsNullOrEmpty(goodTemp.StandardName) || (!string.IsNullOrEmpty(goodTemp.StandardName) && goodTemp.StandardName.Equals("0")) ? retailProdInfo.GoodsName : retailProdInfo.GoodsName + "(" + goodTemp.StandardName + ")";
                        prod.GoodTemps = retailProdInfo.GoodTemps;
                        prod.IsBarCodeProd = retailProdInfo.IsBarCodeProd;
                        prod.IsCanDel = retailProdInfo.IsCanDel;
                        prod.IsCanGive = retailProdInfo.IsCanGive;
                        prod.IsChange = retailProdInfo.IsChange;
                        prod.IsChangePrice = retailProdInfo.IsChangePrice;
                        prod.IsAllowChangePrice = retailProdInfo.IsAllowChangePrice;
                        prod.IsDel = retailProdInfo.IsDel;
                        prod.IsDsc = retailProdInfo.IsDsc;
                        prod.SpecNotice = retailProdInfo.SpecNotice;
                        prod.DscRate = retailProdInfo.DscRate;
                        prod.DscTotal = retailProdInfo.DscTotal;
                        prod.IsDiscOpen = retailProdInfo.IsDiscOpen;
                        prod.IsIntCount = retailProdInfo.IsIntCount;
                        prod.IsPackage = retailProdInfo.IsPackage;
                        prod.IsPackageRetail = retailProdInfo.IsPackageRetail;
                        prod.IsPriceOpen = retailProdInfo.IsPriceOpen;
                        prod.IsPricetag = retailProdInfo.IsPricetag;
                        prod.IsQtyOpen = retailProdInfo.IsQtyOpen;
                        prod.IsScore = retailProdInfo.IsScore;
                        prod.IsSupply = retailProdInfo.IsSupply;
                        // Taste and description are cleared because remarks chosen for the old
                        // spec are not carried over.
                        prod.Taste = "";
                        prod.Description = "";
                        prod.IsTemp = retailProdInfo.IsTemp;
                        prod.Isweigh = retailProdInfo.Isweigh;
                        prod.PriceType = retailProdInfo.PriceType;
                        prod.PackageNotice = retailProdInfo.PackageNotice;
                        prod.PControl = retailProdInfo.PControl;
                        prod.PrimeSalePrice = retailProdInfo.PrimeSalePrice;
                        prod.PrimeSalePricePrim = retailProdInfo.PrimeSalePricePrim;
                        prod.SalePrice = retailProdInfo.SalePrice;
                        prod.flavor_price = retailProdInfo.flavor_price;
                        prod.SalePriceActual = retailProdInfo.SalePriceActual;
                        prod.SalePriceActualPrim = retailProdInfo.SalePriceActual;
                        prod.SalePricePrim = retailProdInfo.SalePricePrim;
                        prod.SpecNotice = retailProdInfo.SpecNotice;
                        prod.TakeOutPrice = retailProdInfo.TakeOutPrice;
                        prod.Total = retailProdInfo.Total;
                        prod.UnitName = retailProdInfo.UnitName;
                        prod.Vip1Price = retailProdInfo.Vip1Price;
                        prod.Vip2Price = retailProdInfo.Vip2Price;
                        prod.Vip3Price = retailProdInfo.Vip3Price;
                        prod.Vip4Price = retailProdInfo.Vip4Price;
                        prod.Vip5Price = retailProdInfo.Vip5Price;
                        prod.VipDscPrice = retailProdInfo.VipDscPrice;
                        // MljTotal is reset to zero. The totals are rebuilt further down.
                        prod.MljTotal = 0m;
                        // prod.GoodsId, RetailLocalId and PromotionInfo still hold the old spec's
                        // values here; they are overwritten only after the promotion switch.
                        // Because of that order, the cleanup below works on the old spec's
                        // promotion and related lines. The list keeps lines of the same goods that
                        // are not gifts (FreeGoodsId below 1) and not package details.
                        List<RetailProdInfo> retails = CurrUserLogin.CurrRetailProdInfo.FindAll(mm => mm.FreeGoodsId < 1 && mm.GoodsId == prod.GoodsId && !mm.IsPackageRetail);
                        List<RetailProdInfo> buyRetails = retails.FindAll(mm => !mm.IsFree && !mm.IsRefund && !mm.IsPackageRetail);
                        List<RetailProdInfo> giveRetails = retails.FindAll(mm => !mm.IsFree && mm.IsDel && !mm.IsPackageRetail);
                        List<RetailProdInfo> refundRetails = retails.FindAll(mm => !mm.IsFree && !mm.IsDel && mm.IsRefund && !mm.IsPackageRetail);
                        // The switch is chosen by the old line's promotion type. Types other than
                        // BuyAndGive and DietDiscount need no cleanup.
                        switch (prod.PromotionInfo.PromotionType)
                        {
                            case (int)PromotionType.BuyAndGive:
                                // Only the effective rule at index 0 is used, so the loop runs
                                // once.
                                List<PosDietPromotionBuyGive> buyGiveRules = new List<PosDietPromotionBuyGive>();
                                buyGiveRules.Add(prod.PromotionInfo.GetEffectiveDetail<PosDietPromotionBuyGive>(0));
                                foreach (PosDietPromotionBuyGive buyGive in buyGiveRules)
                                {
                                    // Works out the free quantity the remaining lines still earn,
                                    // leaving this line out because it no longer counts as the old
                                    // goods. The sum of bought quantities, minus deleted and
                                    // refunded quantities, is floored, divided by buynum using
                                    // integer division, and multiplied by givenum. Example: other
                                    // lines total 5, nothing deleted or refunded, buy 2 give 1: 5
                                    // / 2 = 2, times 1 = 2.
                                    int buyqty = Convert.ToInt32(Math.Floor(buyRetails.FindAll(mm => mm.RetailLocalId != prod.RetailLocalId).Sum(mm => mm.Quantity) - giveRetails.FindAll(mm => mm.RetailLocalId != prod.RetailLocalId).Sum(mm => mm.Quantity) - refundRetails.FindAll(mm => mm.RetailLocalId != prod.RetailLocalId).Sum(mm => mm.Quantity))) / Convert.ToInt32(buyGive.buynum) * Convert.ToInt32(buyGive.givenum);
                                    // The stock lock entry is the last one for the gift goods
                                    // whose created value matches today's date in yyyyMMdd format.
                                    // If there is none, the lock update further down is skipped.
                                    var giveStack = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(mm => mm.goodsid == buyGive.givegoodsid && mm.created == DateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
                                    // These are the gift lines already handed out for this goods,
                                    // excluding deleted ones. giveqty is their issued quantity
                                    // minus their refunded quantity.
                                    List<RetailProdInfo> liGive = CurrUserLogin.CurrRetailProdInfo.FindAll(mm => mm.GoodsId == buyGive.givegoodsid && mm.RetailLocalId != prod.RetailLocalId && mm.FreeGoodsId == prod.GoodsId && mm.IsFree && !mm.IsDel);
                                    int giveqty = 0;
                                    if (liGive.Count > 0)
                                    {
                                        giveqty = Convert.ToInt32(liGive.FindAll(v => !v.IsRefund).Sum(mm => mm.Quantity) - liGive.FindAll(v => v.IsRefund).Sum(mm => mm.Quantity));
                                    }
                                    // Adjustments happen only when more has been given than is
                                    // still earned. Only the last gift line is changed, even when
                                    // several exist.
                                    if (buyqty < giveqty)
                                    {
                                        var prodP = liGive.LastOrDefault();
                                        if (prodP != null)
                                        {
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                            {
                                                // In table mode, a gift line is marked deleted when
                                                // its quantity equals the excess, or reduced by the
                                                // excess when it is larger. Example: gift quantity
                                                // 3, giveqty 3, buyqty 2 gives 3 - 3 + 2 = 2. A gift
                                                // line smaller than the excess is left as it is.
                                                if (prodP.Quantity == (giveqty - buyqty)) prodP.IsDel = true;
                                                else if (prodP.Quantity > (giveqty - buyqty)) prodP.Quantity = prodP.Quantity - giveqty + buyqty;
                                            }
                                            else
                                            {
                                                // Outside table mode, the gift line is set straight
                                                // to the earned quantity, and its discount equals
                                                // the full prime price of those units.
                                                prodP.Quantity = buyqty;
                                                prodP.DscTotal = buyqty * prodP.PrimeSalePrice;
                                            }
                                        }
                                        if (giveStack != null)
                                        {
                                            // The lock drops by the same excess. In the example
                                            // above, the lock goes down by 1.
                                            giveStack.lockquantity = giveStack.lockquantity - giveqty + buyqty;
                                        }
                                    }
                                }
                                break;
                            case (int)PromotionType.DietDiscount:
                                if (prod.PromotionInfo.IsExistDetail)
                                {
                                    var old = prod.PromotionInfo.GetEffectiveDetail<PosDietPromotionDiscount>(0);
                                    // Finds the discounted companion line created for this line,
                                    // matched on ParentRetailLocalId, and removes the first match
                                    // from the current sale.
                                    List<RetailProdInfo> liOld = CurrUserLogin.CurrRetailProdInfo.FindAll(mm => mm.GoodsId == old.goodsid && !mm.IsDel && mm.FreeGoodsId == prod.GoodsId && mm.ParentRetailLocalId == prod.RetailLocalId);
                                    if (liOld != null && liOld.Count > 0)
                                    {
                                        CurrUserLogin.CurrRetailProdInfo.Remove(liOld[0]);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        // Only now do the identity and promotion fields switch to the new spec.
                        // The spec options list is reset to empty.
                        prod.ParentRetailLocalId = retailProdInfo.ParentRetailLocalId;
                        prod.RetailLocalId = retailProdInfo.RetailLocalId;
                        prod.GoodsId = retailProdInfo.GoodsId;
                        prod.GoodsSpecs = new List<GoodsSpec>();
                        prod.PromotionInfo = retailProdInfo.PromotionInfo;
                        // Repricing runs only for lines whose new spec allows a price change and
                        // is not under the Plu promotion type. Both branches set SalePrice and
                        // PrimeSalePrice to the same value.
                        if (prod.IsChangePrice && prod.PromotionInfo.PromotionType != (int)PromotionType.Plu)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood)
                            {
                                // When showCurrentGood is set, the cashier confirms or types the
                                // price in a dialog. The dialog's initial price is the member
                                // price when a member is attached.
                                using (var selectPrice = new FrmNewPricePutIn(goodTemp))
                                {
                                    selectPrice.Tag = prod.GoodsName;
                                    var orVipPrice = "";
                                    // The current VipPrice is saved so that Cancel can restore it.
                                    var vipPrice = prod.VipPrice;
                                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                                    {
                                        // Policy 0 uses the normal price, and policy 2 uses the
                                        // goods' member price for that member type. Any other
                                        // policy applies the member's discount rate, but only when
                                        // a rate is set and the goods allow discounts.
                                        switch (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy)
                                        {
                                            case 0:
                                                selectPrice.SalePrice = prod.SalePrice;
                                                break;
                                            case 2:
                                                selectPrice.SalePrice = prod.GetRelayVipPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                                                orVipPrice = prod.VipPrice;
                                                break;
                                            default:
                                                if (CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate == null || !prod.IsDiscOpen)
                                                {
                                                    selectPrice.SalePrice = prod.SalePrice;
                                                    break;
                                                }
                                                // discountrate is read as a percentage to pay.
                                                // Example: prime price 20 at rate 85: 20 × 15 / 100
                                                // = 3.00, rounded to two places away from zero,
                                                // gives 17.
                                                var salePrice = (prod.PrimeSalePrice - Math.Round(
                                                    prod.PrimeSalePrice *
                                                    ((100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate)) /
                                                     100), 2, MidpointRounding.AwayFromZero));
                                                selectPrice.SalePrice = salePrice;
                                                orVipPrice = salePrice.ToString("0.##");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        selectPrice.SalePrice = prod.SalePrice;
                                    }
                                    var result = selectPrice.ShowDialog(this.FindForm());
                                    if (result == DialogResult.OK)
                                    {
                                        // The dialog hands back the entered price through its Tag.
                                        // The price becomes both sale and prime price, and the
                                        // member label set above is kept.
                                        prod.SalePrice = Convert.ToDecimal(selectPrice.Tag);
                                        prod.PrimeSalePrice = prod.SalePrice;
                                        prod.VipPrice = orVipPrice;
                                    }
                                    else
                                    {
                                        // Cancel keeps the new variant's own price. The line
                                        // is still recalculated and pushed below.
                                        prod.VipPrice = vipPrice;
                                    }
                                }
                            }
                            else
                            {
                                // Without the dialog, the member price is applied silently.
                                // VipPrice stays empty unless the discount-rate branch fills it.
                                prod.VipPrice = "";
                                decimal priceStr;
                                if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                                {
                                    switch (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy)
                                    {
                                        case 0:
                                            priceStr = prod.SalePrice;
                                            break;
                                        case 2:
                                            priceStr = prod.GetRelayVipPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                                            break;
                                        default:
                                            // In this branch only a missing discountrate falls
                                            // back to the normal price; the goods' IsDiscOpen flag
                                            // is not consulted here.
                                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate == null)
                                            {
                                                priceStr = prod.SalePrice;
                                                break;
                                            }
                                            priceStr = prod.PrimeSalePrice -
                                                       Math.Round(
                                                           prod.PrimeSalePrice *
                                                           ((100 -
                                                             Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType
                                                                 .discountrate)) / 100), 2, MidpointRounding.AwayFromZero);
                                            prod.VipPrice = priceStr.ToString("0.##");
                                            break;
                                    }
                                }
                                else
                                {
                                    priceStr = prod.SalePrice;
                                }
                                prod.SalePrice = priceStr;
                                prod.PrimeSalePrice = prod.SalePrice;
                            }
                        }
                        // The member saving is the prime amount minus the sale amount, each
                        // computed through Barcode13WeightCodeDeal for weight- and amount-coded
                        // barcodes. After either repricing branch above, the two prices are equal,
                        // so the saving is zero.
                        prod.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(prod.PrimeSalePrice, prod.Quantity, prod.isWeightCode13, prod.isAmountCode, prod.Total) - PosCalculate.Barcode13WeightCodeDeal(prod.SalePrice, prod.Quantity, prod.isWeightCode13, prod.isAmountCode, prod.Total);
                        // DscRate is a percentage applied to the sale price, and the flavour
                        // surcharge is added after the discount. Example: price 10, rate 90,
                        // flavour 1 gives 10 × 90 / 100 + 1 = 10.
                        prod.SalePriceActual = prod.SalePrice * prod.DscRate / 100 + prod.flavor_price;
                        var amt = Math.Abs(prod.Quantity * prod.SalePriceActual);
                        // Total is first set to the undiscounted amount so the discount can be
                        // derived, then overwritten with the discounted amount. Example with
                        // quantity 2: 22 undiscounted, 20 discounted, DscTotal 2.
                        prod.Total = (prod.SalePrice + prod.flavor_price) * prod.Quantity;
                        prod.DscTotal = prod.Total - amt;
                        prod.Total = prod.SalePriceActual * prod.Quantity;
                        // IsChange marks the line as modified before it is handed back. UpdatePlu
                        // then takes the rebuilt line back into the sale through the controller,
                        // with the hosting form as owner.
                        prod.IsChange = true;
                        _frmMainController.UpdatePlu(prod, true, false, false, true, true, "", false, this.FindForm());
                    }
                }
                else
                {
                    // Shown when the goods has fewer than two specifications; nothing on the line
                    // changes.
                    FindForm().ShowTextWindows("该商品无多规格！");
                }
            }catch(Exception exception)
            {
                // Catches failures from the whole method, including the dialogs and the controller
                // update, and only logs them.
                _log.Error("btnSpecification_Click 发生错误", exception);
            }
        }
    }
}
