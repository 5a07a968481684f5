/*
 * Prices and totals the current sale in the cashier screen, reading and writing the shared session
 * in CurrUserLogin and this controller's cart list _retailProdInfo. UpdatePlu is the main path
 * after a cart change: it runs promotions, reapplies wipe-out amounts, rebinds the cart view,
 * reads totals back from it and passes the payable amount to RefreshShoppingCartAmount. That
 * method refreshes the amount labels and hands off to RefreshBtnPayText, which relabels the pay
 * buttons. When Alipay NFC is enabled, RefreshBtnPayText also restarts the NFC service and the
 * AliNFCPay polling task, which are tied together through _cts. Alongside sit weighing-mode
 * pricing with member rules, an online stock check, a line discount reset, a branch permission
 * query and a takeaway order recalculation.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.@extension;
using belbebex.core.diagnostics;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.product;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosTableView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using belbebex.wpos.App.Components.Interfaces;


namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public partial class FrmNewMainController
    {
        #region 刷新称重模式预览界面
        /// <summary>
        /// 刷新称重模式预览界面
        /// </summary>
        /// <param name="weighing"></param>
        public static void RefreshWeighingInformation(IWeighing weighing, GoodsBtn goodsBtn = null)
        {
            // With no button passed, the button is taken from the scale control's Tag. If either
            // Tag cast fails, the method returns and leaves the display unchanged.
            if (goodsBtn == null)
            {
                goodsBtn = weighing.Tag as GoodsBtn;
                if (goodsBtn == null)
                    return;
            }
            var goodInfo = goodsBtn.Tag as GoodTemp;
            if (goodInfo == null)
                return;

            // The unit price is shown with "0.##", so 12.50 displays as "12.5".
            var unitPrice = GetWeightUnitPriceByGoodsTemp(goodInfo);
            weighing.UnitPrice = unitPrice.ToString("0.##");
            decimal weightTemp;
            // The total is written only when the weight text parses, so an unparsable weight
            // leaves the old total on screen. If the converter returns 0.5 for the goods' unit and
            // the price is 20, the total shown is 10.00.
            if (decimal.TryParse(weighing.Weight, out weightTemp))
            {
                weighing.TotalAmount = ((UnitConverWeightAndPrice.UnitConverWeight(goodInfo.UnitName, System.Convert.ToDecimal(weightTemp))) * unitPrice).ToString("0.00");
            }
        }
        #endregion

        #region 获取称重模式：每公斤的金额（考虑会员）

        /// <summary>
        /// Returns the item's sale price, rounded to cents and adjusted for the current member. A
        /// null goods gives 0. Member pricing applies only with a member code, a member grade and
        /// no manual price change. The member branches also write goodTemp.VipPrice as a side
        /// effect.
        /// </summary>
        public static decimal GetWeightUnitPriceByGoodsTemp(GoodTemp goodTemp)
        {
            if (goodTemp == null)
            {
                return 0;
            }
            var salePrice = (decimal)0;
            var vipCode = string.Empty;
            PosMemberGrade vipType = null;
            // With no current trade, the code and grade stay empty, so the plain SalePrice is
            // returned.
            if (CurrUserLogin.CurrSaleTradeInfo != null)
            {
                vipCode = CurrUserLogin.CurrSaleTradeInfo.VipCode;
                vipType = CurrUserLogin.CurrSaleTradeInfo.VipType;
            }
            if (goodTemp != null)
            {
                salePrice = goodTemp.SalePrice;
                //有会员 && 没有改价 && 改价不计会员（商品允许会员折扣）
                var jian = -999;
                //当会员类型设置有问题时，采用商品原价
                if (!string.IsNullOrEmpty(vipCode) && vipType != null && !goodTemp.IsChangePrice)
                {
                    // Policy 0 keeps the original price and clears any member price left on the
                    // goods.
                    if (vipType.preferentialpolicy == 0)
                    {
                        salePrice = goodTemp.SalePrice;
                        goodTemp.VipPrice = "";
                    }
                    else if (vipType.preferentialpolicy == 2)//单品会员价
                    {
                        // Policy 2 takes the lower of the grade's member price and SalePrice, so a
                        // member price of 9 on a 10 item gives 9, and 11 gives 10.
                        decimal relayMemPrice = goodTemp.GetRelayMemPrice(vipType);
                        salePrice = (relayMemPrice < goodTemp.SalePrice) ? relayMemPrice : goodTemp.SalePrice;
                    }
                    else if (!goodTemp.IsDscOpen || goodTemp.PromotionInfo.IsExistDetail)
                    {
                        // This branch runs when discounts are closed or promotion details exist.
                        // The rate applies only if the goods allow both price change and member
                        // discount; otherwise SalePrice stays. The discount is computed from
                        // PrimeSalePrice: with price 10 and rate 85, the reduction is
                        // round(10×15/100) = 1.50, giving 8.50 and VipPrice "8.5".
                        if (goodTemp.isAllowChangePrice && goodTemp.isAllowVipDiscount && vipType.discountrate != null)
                        {
                            salePrice = goodTemp.PrimeSalePrice - Math.Round(goodTemp.PrimeSalePrice * ((100 - System.Convert.ToDecimal(vipType.discountrate)) / 100), 2, MidpointRounding.AwayFromZero); ;
                            goodTemp.VipPrice = salePrice.ToString("0.##");
                        }
                    }
                    else if (goodTemp.IsDscOpen)
                    {

                        // Here the goods' allow flags are not checked. Only a non-null rate that
                        // is not the value held in jian enables the discount.
                        if (vipType.discountrate != null && vipType.discountrate != jian)
                        {
                            salePrice = goodTemp.PrimeSalePrice - Math.Round(goodTemp.PrimeSalePrice * ((100 - System.Convert.ToDecimal(vipType.discountrate)) / 100), 2, MidpointRounding.AwayFromZero); ;
                            goodTemp.VipPrice = salePrice.ToString("0.##");
                        }
                    }
                }
            }
            // Rounds away from zero, so 8.505 becomes 8.51.
            return Math.Round(salePrice, 2, MidpointRounding.AwayFromZero);
        }
        #endregion
        #region //校验库存
        /// <summary>
        /// Returns true with an empty message when the POS is not in online mode or not
        /// cloud-connected, so no stock is checked offline.
        /// </summary>
        public static bool VerifyStockQuantityGlobal(out string failedMessage)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode == false || CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect == false)
            {
                failedMessage = string.Empty;
                return true;
            }
            // The server check runs only in the Mstep shown or in self-weighing cash mode, and
            // only when negative stock selling is disallowed. Otherwise the method falls through
            // to success.
            if ((CurrUserLogin.Mstep == "交易" || CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash))
            {
                if (!CurrUserLogin.IsAllowNegativeStockSell)
                {
                    //检查销售中是否有有效商品
                    if (CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel && !x.IsRefund && (!x.IsPackage || x.IsPackageRetail) && x.Status != 2 && x.Status != 4).Count() > 0)
                    {
                        _log.Debug("查询库存情况");
                        // Sends only live lines, meaning not deleted, not refunded, not a plain
                        // package and status not 2 or 4, grouped by GoodsId with summed
                        // quantities. Two lines of goods 101 with quantities 1 and 2 are sent as
                        // {"101": 3}.
                        string jsonBalanceDetail = PosWeb.PosApi.QueryIsAllowSell(CurrUserLogin.CurrRetailProdInfo.Where(detail => !detail.IsDel && !detail.IsRefund && (!detail.IsPackage || detail.IsPackageRetail) && detail.Status != 2 && detail.Status != 4).GroupBy(detail => detail.GoodsId).ToDictionary(detail => detail.Key.ToString(), detail => detail.Sum(d => d.Quantity)));
                        // An empty or whitespace reply is not treated as an error and falls
                        // through to success.
                        if (!string.IsNullOrWhiteSpace(jsonBalanceDetail))
                        {
                            var jbalanceDetail = belbebex.pos.utils.JsonUtil.JsonToJObject(jsonBalanceDetail);
                            var isSuccess = (jbalanceDetail["isSuccess"] ?? "false").ToString();
                            // isSuccess true with a non-empty data array means some goods lack
                            // stock, so the method returns false. isSuccess true with an empty
                            // array passes. A missing, false or unparsable isSuccess returns the
                            // network error message.
                            if (bool.TryParse(isSuccess, out bool flag) == true && flag == true)
                            {
                                StringBuilder stringbuilder = new StringBuilder("商品库存不足：");
                                if (jbalanceDetail["data"] != null && jbalanceDetail["data"].HasValues)
                                {
                                    foreach (JToken item in jbalanceDetail["data"].ToList<JToken>())
                                    {

                                        //失败
                                        if (item["goodsId"] != null)
                                        {
                                            //根据GoodsId查询本地商品信息
                                            RetailProdInfo retailTemp = CurrUserLogin.CurrRetailProdInfo.FirstOrDefault(detail => detail.GoodsId.ToString() == item["goodsId"].ToString());
                                            // A data entry whose goodsId matches no cart line adds
                                            // nothing to the message, but the check still fails.
                                            if (retailTemp != null)
                                            {
                                                stringbuilder.Append(retailTemp.GoodsName);
                                                stringbuilder.Append("(剩余：");
                                                stringbuilder.Append(item["quantity"]);
                                                stringbuilder.Append("),");
                                            }
                                        }
                                    }

                                    stringbuilder.Append("不允许销售");
                                    failedMessage = stringbuilder.ToString();
                                    return false;
                                }
                            }
                            else
                            {
                                _log.Info("验证库存失败，返回值：" + jsonBalanceDetail);
                                failedMessage = "验证库存数量时发生网络数据异常！请检查网络。";
                                return false;
                            }
                        }
                    }
                }
            }
            failedMessage = string.Empty;
            return true;
        }
        #endregion

        #region 重置按钮金额显示
        /// <summary>
        /// A Total of 0 means "not given", so the session's CurrSaleTradeInfo.Total is used
        /// instead. A real payable amount of 0 from UpdatePlu therefore also falls back to the
        /// session total.
        /// </summary>
        public void RefreshShoppingCartAmount(decimal Total = 0)
        {
            decimal DescOrinalAmount = (decimal)0.00;
            if (Total != 0)
            {
                DescOrinalAmount = Total;
            }
            else
            {
                DescOrinalAmount = CurrUserLogin.CurrSaleTradeInfo.Total;
            }

            decimal autoDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;//自动促销减免金额
            // The shown total adds both discounts back onto the payable amount. Payable 90 with
            // auto discount 5 and manual discount 5 shows a total of 100 and a reduction of 10.
            decimal zongji = (DescOrinalAmount + autoDscTotal + CurrUserLogin.CurrSaleTradeInfo.DscTotal);
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend || CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1) //拓展 
            {
                _retailListProdView.LblOriginalAmount = zongji.ToString("0.00");//总计
                _retailListProdView.LblDescAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + autoDscTotal).ToString("0.00");//减免
            }
            // The expanded edition-0 view shows only DscTotal as its reduction, without the
            // automatic promotion amount. If that view is null in this mode, neither label set is
            // updated.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _newCommodity != null)
            {

                _newCommodity.LblOriginalAmount = zongji.ToString("0.00");
                _newCommodity.LblDescAmount = CurrUserLogin.CurrSaleTradeInfo.DscTotal.ToString("0.00");
            }
            // The payable amount, not the grossed-up total, drives the pay button and is passed to
            // UpdatePluFinishedEvent subscribers.
            RefreshBtnPayText(DescOrinalAmount);
            if (UpdatePluFinishedEvent != null)
            {
                UpdatePluFinishedEvent(DescOrinalAmount, null);
            }
        }
        #endregion
        #region 获取当前会员折率
        /// <summary>
        /// 100 stands for no discount and is returned when there is no trade, no member grade, or a
        /// null rate.
        /// </summary>
        public decimal GetCurrVipDiscRate()
        {
            if (CurrUserLogin.CurrSaleTradeInfo == null)
            {
                return 100;
            }
            if (CurrUserLogin.CurrSaleTradeInfo.VipType == null) return 100;
            return CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.GetValueOrDefault(100);
        }
        #endregion
        #region 重置折扣
        /// <summary>
        /// Puts the line back at rate 100 and recomputes its price.
        /// </summary>
        public void CancelDscRate(RetailProdInfo retail)
        {
            retail.IsDsc = false;
            retail.DscRate = 100;
            // A free line charges only the flavor price and books the whole SalePrice as discount.
            // Otherwise the price is SalePrice plus flavor with no discount. For SalePrice 12,
            // flavor 2 and quantity 3, the total is 14 × 3 = 42.
            if (retail.IsFree)
            {
                retail.SalePriceActual = retail.flavor_price;
                retail.DscTotal = retail.SalePrice;
            }
            else
            {
                retail.SalePriceActual = retail.SalePrice + retail.flavor_price;
                retail.DscTotal = 0;
            }
            retail.Total = retail.SalePriceActual * retail.Quantity;
            if (retail.SpecNotice != null)
            {
                // Every occurrence of the character shown is stripped from the notice text.
                string notice = retail.SpecNotice.Replace("折", "");
                retail.SpecNotice = notice;
            }
        }
        #endregion

        #region 是否允许上报商品
        /// <summary>
        /// 是否允许上报商品
        /// </summary>
        /// <returns></returns>
        private bool IsCreateGoodsRight()
        {
            // Queries branch data using a fixed branch timestamp.
            string strBranch = "1900-01-01 00:00:00";
            // Every "null" substring in the reply is replaced with "0" before parsing, so the
            // boolean and string casts below do not meet JSON nulls.
            var jsonChkBranch = JsonUtil.JsonToJObject(PosWeb.PosApi.SimuDownloadData("{\"Branch\":\"" + strBranch + "\"}").Replace("null", "0"));
            // Grants the right only on Result "SUCCESS" and NewData "true", when the first Data
            // entry has isManageGoods true or branchType "0". An empty Data array or a missing
            // field makes the casts throw instead of returning false.
            if ("SUCCESS".Equals((string)jsonChkBranch["Result"]) && "true".Equals((string)jsonChkBranch["NewData"]))
            {
                JObject tmp = (JObject)((JArray)jsonChkBranch["Data"])[0];
                if ((bool)tmp["isManageGoods"] || (string)tmp["branchType"] == "0") return true;
            }
            return false;
        }
        #endregion


        #region 修改商品信息


        /// <summary>
        /// 修改商品信息
        /// </summary>
        /// <param name="currRetail">商品</param>
        /// <param name="IsAdjust">哪里调用</param>
        /// <param name="notNeedPromotion">无促销</param>
        /// <param name="MemberRecalculation">重新促销</param>
        /// <param name="IsNeedRound"></param>

        public void UpdatePlu(RetailProdInfo currRetail, bool IsAdjust, bool notNeedPromotion = false, bool MemberRecalculation = false, bool IsNeedRound = true, bool isTasteRecalculation = true, string selectedRetailLocalId = "", bool isPrompt = false, Form ownerForm = null, bool isJieZhangForm = false, bool islimitPromotion = false, bool isDaBao = false)
        {
            // With no undeleted lines, the grids and labels are cleared, the pay button is set to
            // 0 and totals are recalculated. Promotions are skipped entirely.
            if (_retailProdInfo == null || _retailProdInfo.Where(x => !x.IsDel).Count() == 0)
            {
                _retailListProdView.ProdGridView.Rows.Clear();
                _retailListProdView.LblOriginalAmount = "0.00";
                _retailListProdView.LblDescAmount = "0.00";
                _retailListProdView.SetCount(0);
                RefreshBtnPayText(0);
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _newCommodity != null)
                {
                    _newCommodity.ProdGridView.Rows.Clear();
                    _newCommodity.LblOriginalAmount = "0.00";
                    _newCommodity.LblDescAmount = "0.00";
                    _newCommodity.SetCount(0);
                }
                CalTotal(true, true);
                return;
            }
            string RetailLocalId = string.Empty;
            int goodsId = 0;
            if (currRetail != null)
            {
                goodsId = currRetail.GoodsId;
                RetailLocalId = currRetail.RetailLocalId;
            }
            // A non-empty selectedRetailLocalId overrides the edited line's id. That id is the row
            // the views reselect after rebinding.
            RetailLocalId = string.IsNullOrEmpty(selectedRetailLocalId) ? RetailLocalId : selectedRetailLocalId;


            //检查当前是否为促销商品
            if (IsAdjust)
            {
                // Refreshes promotion data for the edited goods. goodsId is 0 when currRetail is
                // null.
                _tradeProdBc.GetCurrProdDsc(goodsId, _retailProdInfo);
            }
            //计算促销 前

            PosCalculate.BarcodeSingleWipeOutAmountReset(_retailProdInfo);
            // Wipe-out amounts are reset before promotions and recomputed after them, so they are
            // based on the promoted prices.
            PosCalculate.SingleWipeOutAmountReset(_retailProdInfo);
            // notNeedPromotion limits recalculation to quantity and whole-order promotions. The
            // whole-order call treats the sale as a member sale when VipName is non-empty.
            if (notNeedPromotion == true)
            {
                PromotionUtil.Instance.DoQuantity(currRetail, _retailProdInfo, CurrUserLogin.CurrSaleTradeInfo.VipType);
                PromotionUtil.Instance.DoWhole(_retailProdInfo, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), CurrUserLogin.CurrSaleTradeInfo.VipType);
            }
            else
            {
                PromotionUtil.Instance.DoPromotion(_retailProdInfo, currRetail, CurrUserLogin.CurrSaleTradeInfo.VipType, MemberRecalculation, null, false, true, isPrompt, ownerForm, isJieZhangForm, islimitPromotion);
            }

            //计算餐盒价格
            if (isJieZhangForm && isDaBao)
            {
                var tempPackTotal = default(decimal);
                PosCalculate.DealBoxPrice(true, ref tempPackTotal);
            }

            PosCalculate.BarcodeSingleWipeOutAmount(_retailProdInfo);
            PosCalculate.SingleWipeOutAmount(_retailProdInfo);
            // Creates the retail view on demand so the binding and total reads below have a
            // target.
            if (_retailListProdView == null)
            {
                _retailListProdView = new NewRetailstProdView();
            }
            // Counts and totals come from whichever view matches the edition. They stay 0 in
            // expanded edition 0 when _newCommodity is null.
            decimal currCount = 0, currTotal = 0, currDiscTotal = 0;
            //零售版刷新
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend || CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1)
            {
                _retailListProdView.SetBindingSource(RetailLocalId);
                _retailListProdView.GetCurrTotal(ref currCount, ref currTotal, ref currDiscTotal);
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _newCommodity != null)
            {
                if (_newCommodity == null)
                {
                    _newCommodity = new NewCommodity();
                }
                _newCommodity.SetBindingSource(RetailLocalId);
                _newCommodity.GetCurrTotal(ref currCount, ref currTotal, ref currDiscTotal);
            }
            CalTotal(true, true);
            //金额计算修改 修改小票显示折扣金额和实收金额存在1分钱差距问题         
            if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
            {
                currTotal = -1 * currTotal; //付款金额
            }
            // RoundRange 1 leaves AutoDscTotal in the payable amount. With a view total of 100,
            // auto discount 5, whole-order 3 and quantity 2, RoundRange 1 gives 95 and any other
            // setting gives 90.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1)
            {
                currTotal = (currTotal - CurrUserLogin.CurrSaleTradeInfo.DiscountAmountZhengDanPromotion - CurrUserLogin.CurrSaleTradeInfo.DiscountAmountQuantityPromotion); //付款金额
            }
            else
            {
                currTotal = (currTotal - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal - CurrUserLogin.CurrSaleTradeInfo.DiscountAmountZhengDanPromotion - CurrUserLogin.CurrSaleTradeInfo.DiscountAmountQuantityPromotion); //付款金额
            }

            _log.Debug("准备修改按钮金额值:" + currTotal.ToString());
            // RefreshShoppingCartAmount adds the discounts back for the total label. A payable 0
            // there falls back to the session Total.
            RefreshShoppingCartAmount(currTotal);
            // The controller's trade snapshot is updated last, after the views and pay button
            // already show the new amount.
            _currTradeInfo.currCount = currCount;
            _currTradeInfo.currDscTotal = currDiscTotal;
            _currTradeInfo.currTotal = currTotal;//付款金额

        }
        #endregion

        #region 修改结账按钮
        /// <summary>
        /// Does nothing on the trade form.
        /// </summary>
        public void RefreshBtnPayText(decimal amountMoney)
        {
            if (IsTradeForm)
            {
                return;
            }
            // Subtracts the coupon sale price of every live, positive-quantity line that carries a
            // JHTGCode. An amount of 50 with one 20 coupon line leaves 30.
            amountMoney -= _retailProdInfo?.FindAll(p => !string.IsNullOrEmpty(p.JHTGCode) && !p.IsRefund && !p.IsDel && p.Quantity > 0).Sum(p => p.CoupnSalePrice) ?? 0;


            // The NFC payment service is fed only when Alipay NFC is enabled, the HZF payment
            // method is not 1 and table launch is off.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC && CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod != 1 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                listgooods.Clear();
                foreach (var item in _retailProdInfo ?? Enumerable.Empty<RetailProdInfo>())
                {
                    if (item.IsDel == false)
                    {
                        goods good = new goods();
                        // Package-retail lines are left out of the goods list. A package uses its
                        // barcode from GoodsInfo.Packages, and any empty code falls back to
                        // GoodsId.
                        if (!item.IsPackageRetail)
                        {
                            if (item.IsPackage)
                            {
                                Package tempPackage = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll((v) => { return v.id == item.GoodsId; }).FirstOrDefault();
                                if (tempPackage != null)
                                {
                                    good.outGoodsId = string.IsNullOrEmpty(tempPackage.barCode) ? "" : tempPackage.barCode;
                                }
                                else
                                {
                                    good.outGoodsId = "";
                                }
                            }
                            else
                            {
                                good.outGoodsId = string.IsNullOrEmpty(item.BarCode) ? "" : item.BarCode;
                            }
                            if (string.IsNullOrEmpty(good.outGoodsId))
                            {
                                good.outGoodsId = item.GoodsId.ToString();
                            }
                            good.title = item.GoodsName;
                            good.price = item.SalePriceActual.ToString();
                            good.quantity = item.Quantity.ToString();
                            good.innerGoodsId = item.GoodsCode;
                            listgooods.Add(good);
                        }
                    }
                }
                msaasInfo.saasVersion = POSInformation.BaseVersion;
                msaasInfo.saasMerchantID = CurrUserLogin.PosTenantCode;
                msaasInfo.orderID = CurrUserLogin.CurrSaleTradeInfo.LsNo;//商户订单号
                string jsongoods = JsonUtil.ObjectToJson(listgooods);
                string jsonsaasInfo = JsonUtil.ObjectToJson(msaasInfo);
                // NfcFirstPayAmount holds the amount last sent. 0 means nothing was started yet,
                // so a full start with the SaaS info is sent. An amount of 0 sends no goods. A
                // changed amount restarts without SaaS info. An unchanged amount starts nothing
                // new.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount == 0 && _retailProdInfo?.Count > 0)
                {

                    // Each restart cancels and drops the previous polling task's token before a
                    // new task is started.
                    if (_cts != null)
                    {
                        _cts.Cancel();
                        _cts.Dispose();
                        _cts = null;
                    }

                    AbcpInvoker.AbcpStartService(amountMoney.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LsNo, jsongoods, true, true, jsonsaasInfo);
                    _cts = new CancellationTokenSource();
                    TaskEx.LogExceptions(Task.Factory.StartNew(AliNFCPay, _cts.Token));
                }
                else if (amountMoney == 0)
                {
                    if (_cts != null)
                    {
                        _cts.Cancel();
                        _cts.Dispose();
                        _cts = null;
                    }
                    AbcpInvoker.AbcpStartService(amountMoney.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LsNo, null, false, false, null);
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount != amountMoney && _retailProdInfo?.Count > 0)
                {
                    if (_cts != null)
                    {
                        _cts.Cancel();
                        _cts.Dispose();
                        _cts = null;
                    }
                    AbcpInvoker.AbcpStartService(amountMoney.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LsNo, jsongoods, true, false);
                    _cts = new CancellationTokenSource();
                    TaskEx.LogExceptions(Task.Factory.StartNew(AliNFCPay, _cts.Token));
                }
                // Recorded after every call so the next refresh can tell whether the amount
                // changed.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount = amountMoney;
            }

            // Both button bars are updated only in SaleEdition 0 when both exist. Every other case
            // updates only _NewFreshPosBottomFunction.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _PosBottomFunction != null && _NewTableBottomFunction != null)
            {
                // In this Mstep the buttons show only the label shown, with no amount.
                if (CurrUserLogin.Mstep == "预包装")
                {
                    _PosBottomFunction.SetBtnPaymentText(new string[] {
                    "打印 "
                });
                    _NewTableBottomFunction.SetBtnPaymentText(new string[] {
                    "打印 "
                });

                    return;
                }
                // In takeaway mode the amount is shown even when it is 0.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    _PosBottomFunction.SetBtnPaymentText(new string[] { "下单 ",  amountMoney.ToString("0.00") });
                    _NewTableBottomFunction.SetBtnPaymentText(new string[] { "下单 ", amountMoney.ToString("0.00") });
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
                {
                    // In LaunchMode 1 the first bar's title depends on IsLaunchWaiMai, then on the
                    // Mstep or anti-checkout flag. The table bar always gets its fixed title.
                    string strTitle = "落单 ";
                    if (CurrUserLogin.IsLaunchWaiMai)
                    {
                        strTitle = "下单 ";
                    }
                    else if (CurrUserLogin.Mstep == "退货" || CurrUserLogin.CurrReadAllOpt.IsAntiCheckout)
                    {
                        strTitle = "结账 ";//退货的时候是： 结账 金额
                    }
                    // A zero amount drops the amount text and leaves only the title.
                    if (amountMoney != 0)
                    {
                        _PosBottomFunction.SetBtnPaymentText(new string[] { strTitle, amountMoney.ToString("0.00") });
                        _NewTableBottomFunction.SetBtnPaymentText(new string[] { "结账 ", amountMoney.ToString("0.00") });
                    }
                    else
                    {
                        _PosBottomFunction.SetBtnPaymentText(new string[] { strTitle });
                        _NewTableBottomFunction.SetBtnPaymentText(new string[] { "结账 " });
                    }
                }
                else
                {
                    if (amountMoney != 0)
                    {
                        _PosBottomFunction.SetBtnPaymentText(new string[] { "结账 ",  amountMoney.ToString("0.00") });
                        _NewTableBottomFunction.SetBtnPaymentText(new string[] { "结账 ", amountMoney.ToString("0.00") });
                    }
                    else
                    {
                        _PosBottomFunction.SetBtnPaymentText(new string[] { "结账 " });
                        _NewTableBottomFunction.SetBtnPaymentText(new string[] { "结账 " });
                    }
                }
            }
            else
            {
                if (CurrUserLogin.Mstep == "预包装")
                {
                    _NewFreshPosBottomFunction.SetBtnPaymentText(new string[] {
                    "打印 "
                });
                    _NewFreshPosBottomFunction.btnPayMoney.CtlName = "jiezhang";
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    _NewFreshPosBottomFunction.SetBtnPaymentText(new string[] { "下单 ",  amountMoney.ToString("0.00") });
                }
                else
                {

                    // On the fresh bar, launch-style titles apply only in LaunchMode 1 when
                    // SaleEdition is not 0 or the expanded commodity view exists.
                    if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1) && ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition != 0) || (_newCommodity != null)))
                    {
                        string strTitle = string.Empty;
                        if (CurrUserLogin.IsLaunchWaiMai)
                        {
                            strTitle = "下单 ";
                        }
                        else
                        {
                            strTitle = "落单 ";
                        }
                        if (amountMoney != 0)
                        {
                            _NewFreshPosBottomFunction.SetBtnPaymentText(new string[] { strTitle, amountMoney.ToString("0.00") });
                        }
                        else
                        {
                            _NewFreshPosBottomFunction.SetBtnPaymentText(new string[] { strTitle });
                        }
                    }
                    else
                    {
                        if (amountMoney != 0)
                        {
                            _NewFreshPosBottomFunction.SetBtnPaymentText(new string[] { "结账 ",  amountMoney.ToString("0.00") });
                        }
                        else
                        {
                            _NewFreshPosBottomFunction.SetBtnPaymentText(new string[] { "结账 " });
                            // On this path CtlName is reset only when the amount is zero, and in
                            // the early-return branch above.
                            _NewFreshPosBottomFunction.btnPayMoney.CtlName = "jiezhang";
                        }
                    }
                }
            }

        }
        private void AliNFCPay()
        {
            _log.DebugFormat("AliNFCPay Thread start: '{0}'", "AliNFCPay");
            // The loop polls every 100 ms until the token source it started with is cancelled, and
            // it hands over a code only while the scan box's form is the active form, so a code
            // that arrives while a dialog is on top waits until that form is active again.
            CancellationTokenSource cts = _cts;
            while (cts != null && !cts.IsCancellationRequested)
            {
                if (!string.IsNullOrEmpty(AbcpInvoker.AbcpPayCode) && _txtCodeSaleView.FindForm() == Form.ActiveForm)
                {
                    var value = AbcpInvoker.AbcpPayCode;
                    _txtCodeSaleView.Text = "";
                    if (_txtCodeSaleView.InvokeRequired)
                    {
                        Action<String> action = delegate (string x)
                        {
                            _txtCodeSaleView.Text = x.ToString();
                        };
                        _txtCodeSaleView.Invoke(action, value);
                    }
                    else
                    {
                        _txtCodeSaleView.Text = value;
                    }
                    // Clearing the shared code keeps the same code from being forwarded again.
                    AbcpInvoker.AbcpPayCode = string.Empty;
                    // Submits the code through CodeSaleClick on the owning form. The loop then
                    // returns, so the next code needs a new polling task from RefreshBtnPayText.
                    _txtCodeSaleView.FindForm().InvokeAndClose(new ThreadStart(() =>
                    {
                        CodeSaleClick(_txtCodeSaleView.Text);
                        _txtCodeSaleView.Text = ""; ;
                    }));
                    return;
                }
                else
                {
                    Thread.Sleep(100);
                }
            }
        }


        #region 外卖下单
        /// <summary>
        /// 外卖下单修改
        /// </summary>
        /// <param name="ProdID"></param>
        /// <param name="IsAdjuct"></param>
        /// <param name="CurrRow"></param>
        /// <param name="neendBuyPresent">是否购买赠</param>
        public void UpdateOrderPlu(int ProdID, bool IsAdjuct, int CurrRow, List<RetailProdInfo> addCurrRetailProdInfo, PosMemberGrade vipType, List<RetailProdInfo> batchRetailProdInfo = null, bool neendBuyPresent = true)
        {
            //检查当前是否为促销商品
            if (IsAdjuct)
            {
                // Works on the list passed in, not on the controller's cart.
                _tradeProdBc.GetCurrProdDsc(ProdID, addCurrRetailProdInfo);
            }
            //计算促销 前
            if (addCurrRetailProdInfo.Count > 0 && (addCurrRetailProdInfo[CurrRow].Description == null || !addCurrRetailProdInfo[CurrRow].Description.Equals("奇偶促销")))
            {
                // Member recalculation is requested when the trade has a member id above 0.
                PromotionUtil.Instance.DoPromotion(addCurrRetailProdInfo, addCurrRetailProdInfo[CurrRow], vipType, _currTradeInfo.VipID > 0, batchRetailProdInfo, true, neendBuyPresent);
            }
            if (_retailListProdView != null)
            {
                _retailListProdView.SetBindingSource();
            }

            decimal currCount = 0, currTotal = 0, currDiscTotal = 0;
            // Without the retail view, totals are summed directly from the passed list.
            if (_retailListProdView == null)
            {
                GetCurrTotal(ref currCount, ref currTotal, ref currDiscTotal, addCurrRetailProdInfo);
            }
            else
            {
                _retailListProdView.GetCurrTotal(ref currCount, ref currTotal, ref currDiscTotal);
            }

            // CalTotal updates _currTradeInfo by ref. The count and total fields are then
            // overwritten with the values read above.
            PosCalculate.CalTotal(true, addCurrRetailProdInfo, ref _currTradeInfo);
            _currTradeInfo.currCount = currCount;
            _currTradeInfo.currDscTotal = currDiscTotal;
            _currTradeInfo.currTotal = currTotal;//付款金额
        }
        #endregion
        #endregion
    }
}
