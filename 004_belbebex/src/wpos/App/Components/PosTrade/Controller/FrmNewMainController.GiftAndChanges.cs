/*
 * Toggles the selected sales line between gift and normal sale, and decides whether that line may
 * have its quantity, price or discount edited before opening the editor. Both public entry points
 * take the line from GetselectGoodsInfo. Each then runs a chain of status, promotion and
 * cashier-right checks, and a failing check shows a message and returns. Gift toggling changes the
 * line's price fields in place and may first push the change to the table-order service. It then
 * recomputes through UpdatePlu and refreshes the customer display; cancelling a gift uses
 * DealChangedPrice to rebuild the line's earlier manual price or discount. All of this works on
 * the shared session state in CurrUserLogin, including its current list of lines.
 */
#region using

using log4net;
using belbebex.pos.cds.master;
using belbebex.pos.extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
#endregion

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 收银模块主界面数据,事件集中管理类
    /// </summary>
    public partial class FrmNewMainController
    {
        /// <summary>
        /// 给明细赠送功能
        /// </summary>
        /// <param name="ownerForm">父窗体</param>
        /// <param name="mPosMemberUtil">会员工具类</param>
        public void GiveDetailNormal(Form ownerForm, PosMemberUtil mPosMemberUtil)
        {
            // GetCashierRight is called with true and the owner form; when it returns false, the
            // else branch at the end shows the no-right message. A line that is not free becomes a
            // gift after a reason is picked, and a free line returns to normal pricing after a
            // confirmation.
            if (CurrCashier.GetCashierRight(AuthorityRight.zengcai, true, ownerForm))
            {
                RetailProdInfo reatilProd = null;
                try
                {
                    reatilProd = GetselectGoodsInfo();
                }
                catch (Exception e)
                {
                    // Any exception while reading the selected line is logged and ends the action
                    // without a message to the user.
                    _log.Error("GiveDetailNormal", e);
                    return;
                }
                if (reatilProd == null)
                {
                    return;
                }
                // ScanJudgement receives the current order id, and a false result ends the action
                // here without a further message.
                if (!ScanJudgement(NewClassfication.FindForm(), CurrUserLogin.CurrSaleTradeInfo.PosOrderId)) return;

                #region 权限控制
                // A line added by a pre-redeemed voucher (JHTGCode set) cannot be toggled in
                // either direction.
                if (!string.IsNullOrEmpty(reatilProd.JHTGCode))
                {
                    WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "前置核销券添加的商品不允许赠送");
                    return;
                }
                // The inner checks run only when the line is not in the Manju status, is a package
                // detail or is a scale item. A package detail is always refused by one of them.
                // The Cashpay and offline scan-order checks also need table mode (IsLaunchTable).
                // A refunded line is refused only when this outer condition holds.
                if (reatilProd.Status != (int)PosManjuState.Manju || reatilProd.IsPackageRetail || reatilProd.isTiWeight)
                {
                    if (reatilProd.Status == (int)PosManjuState.Cashpay && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "已支付状态不允许赠送");
                        return;
                    }
                    if (reatilProd.IsPackageRetail)
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "套餐明细不允许赠送");
                        return;
                    }
                    if (reatilProd.IsRefund)
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "已退货商品不允许赠送");
                        return;
                    }
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "离线模式无法进行此操作");
                        return;
                    }
                }
                //买赠商品不能赠送
                // 奇偶不可赠送
                if (reatilProd.PromotionInfo.PromotionType == (int)PosPromotionState.GiveProduct)
                {
                    WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "买赠商品不允许赠送！");
                    return;

                }
                if (reatilProd.PromotionInfo.PromotionType == (int)PosPromotionState.SingularEven)
                {
                    WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "奇偶促销商品不允许赠送！");
                    return;

                }
                //已落买赠商品，取消赠送报错
                if (reatilProd.Status == 1 && reatilProd.IsFree && !string.IsNullOrEmpty(reatilProd.ParentRetailLocalId))
                {
                    // Reached for a free line that has a ParentRetailLocalId and Status 1. Such a
                    // line keeps its gift state.
                    WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "已落买赠促销商品不允许取消赠送！");
                    return;
                }
                //取消赠送买赠商品提示
                if (!reatilProd.IsCanGive)
                {
                    // When IsCanGive is false the toggle is blocked in both directions.
                    // SingularEven lines were already refused above, so the else message is the
                    // one reached here.
                    if (reatilProd.PromotionInfo.PromotionType == (int)PosPromotionState.SingularEven)
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "奇偶促销商品不允许赠送！");
                        return;
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "买赠商品不允许取消赠送！");
                        return;
                    }
                }
                #endregion
                #region 赠送功能
                //是否调用前置接口落单
                bool isCallFrontInterface = false;

                //赠送功能
                if (reatilProd.IsFree == false)
                {
                    //启用赠送必选赠送原因控制功能
                    var reasonView = new FrmNewGiveBackReason();
                    // The reason dialog is opened with mode 0, and on OK the chosen reason is read
                    // from its Tag. On any other result no field of the line changes, but the
                    // recomputation and display steps after both branches still run.
                    reasonView.SetInit(0);

                    if (DialogResult.OK == reasonView.ShowDialog(NewClassfication.FindForm()))
                    {
                        //当落单且等叫屏开启后且不是退货操作
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId) && reatilProd.OrderRowID > 0)
                        {
                            string tsMsg = string.Empty;
                            // The service call is made only in table mode with scan ordering,
                            // outside the refund step (Mstep 退货), with an order id and a positive
                            // order row id. Giving passes the row id as the second argument and
                            // cancelling passes it as the third. A false return shows tsMsg and
                            // stops before any local field is changed.
                            if (!_posTableBc.OrderUpdateDetailFreeGive(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, reatilProd.OrderRowID.ToString(), "", ref tsMsg))
                            {
                                FrmHelper.ShowOkDialog(ownerForm, tsMsg, false);
                                return;
                            }
                            // Marks that the saved sale must be rewritten after the local change,
                            // in the block that follows both branches.
                            isCallFrontInterface = true;
                        }
                        //启用赠送必选赠送原因控制功能
                        reatilProd.FreeReason = reasonView.Tag as GiveBackReason;
                        reatilProd.FreeReasonString = reatilProd.FreeReason.reason;
                        reatilProd.IsFree = true;
                        // DscTotal takes the amount the helper derives from SalePrice, Quantity
                        // and the barcode flags, which is the value given away and the amount
                        // written to the log. The line then charges only the flavor_price part.
                        // Example: flavor_price 1 and Quantity 2 give Total 2 and SalePriceActual
                        // 1.
                        reatilProd.DscTotal = PosCalculate.Barcode13WeightCodeDeal(reatilProd.SalePrice
                                              , reatilProd.Quantity, reatilProd.isWeightCode13, reatilProd.isAmountCode, reatilProd.Total);
                        reatilProd.Total = reatilProd.flavor_price * reatilProd.Quantity;
                        reatilProd.DscFlag = "0";
                        reatilProd.MljTotal = decimal.Zero;
                        reatilProd.DscQuantity = decimal.Zero;
                        // Every discount field is reset on a gift. A '折' marker is stripped from
                        // SpecNotice only when a rate other than 100 was in effect, and DscRate is
                        // then set to 100. DealChangedPrice reads that value later when the gift
                        // is cancelled.
                        if (reatilProd.DscRate != 100)
                        {
                            reatilProd.SpecNotice = reatilProd.SpecNotice == null ? "" : reatilProd.SpecNotice.Replace("折", "");
                        }
                        reatilProd.DscRate = 100;
                        reatilProd.DscZhengDan = decimal.Zero;
                        reatilProd.DscQuantity = decimal.Zero;
                        reatilProd.SalePriceActual = reatilProd.flavor_price;
                        string msg = "赠送商品(" + reatilProd.GoodsCode + "-" + reatilProd.GoodsName + ")，赠送金额："
                                     + reatilProd.DscTotal.ToString("0.00");
                        string clientHostIp = "100";
                        TradeProdBC.WritePosLog(msg, clientHostIp);
                        reatilProd.IsChange = true;
                        // The promotion is cleared. A cancelled gift gets a new promotion only
                        // through the fallback branch of DealChangedPrice.
                        reatilProd.PromotionInfo = new PromotionModel();

                        List<RetailProdInfo> list = new List<RetailProdInfo>();
                        list.Add(reatilProd);
                        // Only this changed line is passed to SaveDelete_Detail, with the value 10
                        // and the sale number, member id and table id of the current sale.
                        PosCalculate.SaveDelete_Detail(list, 10, CurrUserLogin.CurrSaleTradeInfo.LsNo,
                                                       CurrUserLogin.CurrSaleTradeInfo.VipID,
                                                       CurrUserLogin.CurrSaleTradeInfo.TableId);
                    }
                }
                else
                {
                    String tips = "是否确定取消赠送该商品？";
                    var frmConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                    frmConfirmDialog.SetInit(tips, "询问");
                    // Cancelling a gift needs a confirmation, and any result other than OK returns
                    // before anything is changed.
                    if (DialogResult.OK != frmConfirmDialog.ShowDialog(NewClassfication.FindForm()))
                    {
                        return;
                    }
                    //当落单且等叫屏开启后且不是退货操作
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId) && reatilProd.OrderRowID > 0)
                    {
                        string tsMsg = string.Empty;
                        if (!_posTableBc.OrderUpdateDetailFreeGive(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, "", reatilProd.OrderRowID.ToString(), ref tsMsg))
                        {
                            FrmHelper.ShowOkDialog(ownerForm, tsMsg, false);
                            return;
                        }
                        isCallFrontInterface = true;
                    }

                    // DealChangedPrice rebuilds price, discount and total from changedPriceType
                    // and changedPrice before the gift flags are cleared. The '赠' marker is then
                    // removed from whatever SpecNotice that method left.
                    DealChangedPrice(reatilProd);
                    reatilProd.FreeReason = new GiveBackReason();
                    reatilProd.FreeReasonString = string.Empty;
                    reatilProd.IsFree = false;
                    reatilProd.DscFlag = "";
                    string newspeNotice = reatilProd.SpecNotice == null
                                              ? ""
                                              : reatilProd.SpecNotice.Replace("赠", "");
                    reatilProd.SpecNotice = newspeNotice;
                }
                //调用前置接口
                if (isCallFrontInterface)
                {
                    // Rewrites the saved sale using only lines that are not deleted and whose
                    // Status is not 0. The session list is swapped for that subset, totals are
                    // recomputed and the sale is saved with mode 3. The list is then put back from
                    // new RetailProdInfo instances made by JsonUtil.CopyToT before the swap. When
                    // no line qualifies, nothing is saved.
                    var tradelist = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsDel == false && x.Status != 0);
                    if (tradelist != null && tradelist.Count > 0)
                    {
                        List<RetailProdInfo> oldList = new List<RetailProdInfo>();
                        foreach (var item2 in CurrUserLogin.CurrRetailProdInfo)
                        {
                            oldList.Add(JsonUtil.CopyToT<RetailProdInfo>(item2, new RetailProdInfo()));
                        }
                        CurrUserLogin.CurrRetailProdInfo = tradelist;
                        PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo);
                        _tradeProdBc.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo, mPosMemberUtil, 0, ownerForm, false);
                        //恢复
                        CurrUserLogin.CurrRetailProdInfo = oldList;
                    }
                }
                //计算金额
                UpdatePlu(reatilProd, true, false, false, true, true, "", false, NewClassfication.FindForm());
                //显示小屏
                CustomerDisplay.CustomDisplayOneProdInfo(reatilProd.SalePriceActual.ToString(),
                                                         reatilProd.Quantity.ToString(), reatilProd.Total.ToString());
                //小屏显示
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    // When a second screen is configured (IsDoubleScreen 1), the whole current
                    // list is also sent, in addition to the single-line display above.
                    CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                }
                #endregion
            }
            else
            {
                // Reached only when GetCashierRight refused the gift right.
                WindowsControl.ShowTextWindows(NewClassfication.FindForm(),"无此权限无法进行操作");
                return;
            }

        }

        /// <summary>
        /// 处理改价 
        /// </summary>
        /// <param name="p"></param>
        private void DealChangedPrice(RetailProdInfo p)
        {
            // Restores a cancelled gift line from its stored manual edit. changedPriceType 2
            // reapplies a discount rate held in changedPrice, 1 a new unit price, and 3 a new line
            // total. Any other value falls back to SalePrice and a new promotion lookup. In the
            // comments below, "the helper" means Barcode13WeightCodeDeal applied to the named
            // price, Quantity, barcode flags and current Total.
            if (p.changedPriceType == 2)//折扣
            {
                p.IsChange = true;
                p.DscRate = p.changedPrice;
                // Example: the helper yields 40 for PrimeSalePrice, with changedPrice 80,
                // flavor_price 1 and Quantity 2. Then DscTotal = 40 × 20 / 100 = 8, Total = 40 + 2
                // − 8 = 34 and SalePriceActual = 17.
                p.DscTotal = PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13,
                                                                  p.isAmountCode, p.Total) * (100 - p.DscRate) / 100;
                p.DscTotal = p.DscTotal.DecRound(2);
                p.Total = PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13,
                                                               p.isAmountCode, p.Total) + (p.flavor_price * p.Quantity).DecRound(2) - p.DscTotal;
                // A Quantity of zero is divided as 1, so the unit price equals the whole total.
                // HandDscTotal then mirrors the restored discount.
                p.SalePriceActual = (p.Total / (p.Quantity == 0 ? 1 : p.Quantity)).DecRound(2);
                p.HandDscTotal = p.DscTotal;
                // SpecNotice is replaced outright, so any other marker text it held is dropped.
                if (p.DscRate != 100)
                {
                    p.SpecNotice = "折";
                }
                else
                {
                    p.SpecNotice = "";
                }
            }
            else if (p.changedPriceType == 1 || p.changedPriceType == 3)//改价
            {
                p.IsChange = true;
                // CancelDscRate runs on the line before any of the new price fields are set.
                CancelDscRate(p);
                if (p.changedPriceType == 3)//改总价
                {
                    // Total is assigned before the helper call, so the helper receives the new
                    // total as its last argument. Example: the helper gives 40, flavor_price 1,
                    // Quantity 2 and changedPrice 30. Then VipDscPrice = 40 + 2 − 30 = 12,
                    // SalePrice = (30 − 2) / 2 = 14 and SalePriceActual = 15.
                    p.Total = p.changedPrice;
                    //变价=原价-变价
                    p.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13,
                                                                         p.isAmountCode, p.Total) + (p.flavor_price * p.Quantity).DecRound(2) - p.changedPrice;
                    p.SalePrice = ((p.Total - (p.flavor_price * p.Quantity).DecRound(2)) / (p.Quantity == 0 ? 1 : p.Quantity)).DecRound(2);
                    p.SalePriceActual = (p.Total / (p.Quantity == 0 ? 1 : p.Quantity)).DecRound(2);
                }
                else
                {
                    // Example: the helper gives 40, with changedPrice 15, Quantity 2 and
                    // flavor_price 1. Then VipDscPrice = 40 − 30 = 10, SalePrice = 15,
                    // SalePriceActual = 16 and Total = 30 + 2 = 32. The product here is rounded
                    // half away from zero, while the sums elsewhere use DecRound.
                    p.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13,
                                                                         p.isAmountCode, p.Total) - Math.Round((p.changedPrice * p.Quantity), 2, MidpointRounding.AwayFromZero);
                    p.SalePrice = p.changedPrice;
                    p.SalePriceActual = p.changedPrice + p.flavor_price;

                    p.Total = (p.changedPrice * p.Quantity).DecRound(2) + (p.flavor_price * p.Quantity).DecRound(2);
                }
            }
            else//其他
            {
                // In the fallback, VipDscPrice is the gap between the helper's values for
                // PrimeSalePrice and SalePrice. IsChange is cleared and the promotion is looked up
                // again. The lookup is told whether the sale has a member name and whether the
                // item is weighed with PriceType "0".
                p.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13,
                                                                     p.isAmountCode, p.Total) - PosCalculate.Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13,
                                                                                                               p.isAmountCode, p.Total);
                p.IsChange = false;
                p.PromotionInfo = _tradeProdBc.CheckPromotion(p.GoodsId, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), p.IsPackage, p.Isweigh == "1" && p.PriceType == "0");

                // The helper value is taken as an absolute value. After a gift made by
                // GiveDetailNormal, DscRate is still 100, so DscTotal is 0 and Total is that value
                // plus flavor_price × Quantity. Unlike the other branches, nothing here is
                // rounded.
                p.DscTotal = Math.Abs(PosCalculate.Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13,
                                                                  p.isAmountCode, p.Total)) * (100 - p.DscRate) / 100.00m;
                p.Total = Math.Abs(PosCalculate.Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13,
                                                               p.isAmountCode, p.Total)) + p.flavor_price * p.Quantity - p.DscTotal;
                p.SalePriceActual = p.Total / (p.Quantity);
            }
        }

        /// <summary>
        /// 按钮（改数，折扣，改价）切换
        /// </summary>
        /// <param name="sender">按钮对象</param>
        /// <param name="e">事件参数</param>
        public void Btn_NumberOfChanges(object sender, EventArgs e)
        {
            // Decides whether the selected line may be edited, then opens the editor. sender may
            // be a string used directly as the button text, or a BtnEx whose BtnText is used. Any
            // other name, including an empty one, takes the discount path. Each check refuses with
            // a message and returns.
            string btnName = string.Empty;
            if (sender != null)
            {
                btnName = sender as string;
            }
            try
            {
                if (string.IsNullOrEmpty(btnName))
                {
                    var btnEx = sender as BtnEx;
                    btnName = btnEx == null ? "" : btnEx.BtnText;
                }
                // The resolved name is also used in the voucher refusal text and in the error log
                // at the end.
                _log.Debug("点击了【" + btnName + "】按钮");
                RetailProdInfo selectGoodsInfo = GetselectGoodsInfo();
                if (selectGoodsInfo == null)
                {
                    return;
                }

                // A line added by a pre-redeemed voucher (JHTGCode set) refuses all three edits,
                // and the message appends the button text.
                if (!string.IsNullOrEmpty(selectGoodsInfo.JHTGCode))
                {
                    WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "前置核销券添加的商品不允许" + btnName);
                    return;
                }

                if (btnName == "改数")
                {
                    // These checks run only for a line that is not in the Manju status, is a
                    // package detail or is a scale item. The status refusals need table mode.
                    // Package details and scale items are refused whatever their status.
                    if (selectGoodsInfo.Status != (int)PosManjuState.Manju || selectGoodsInfo.IsPackageRetail || selectGoodsInfo.isTiWeight)
                    {
                        if (selectGoodsInfo.Status == (int)PosManjuState.Eatin && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "已落单状态不允许改数");
                            return;
                        }
                        if (selectGoodsInfo.Status == (int)PosManjuState.Cashpay && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "已支付状态不允许改数");
                            return;
                        }
                        if (selectGoodsInfo.Status == (int)PosManjuState.Notify && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "等叫状态不允许改数");
                            return;
                        }
                        if (selectGoodsInfo.IsPackageRetail)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "套餐明细不允许改数");
                            return;
                        }
                        if (selectGoodsInfo.isTiWeight)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "条码秤商品不允许改数");
                            return;
                        }
                    }
                    //后结退货肯定是落单且不是退货模式，退货模式下能输入才能进入，在退货模式下，不能修改退货商品
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.Mstep != "退货" && selectGoodsInfo.IsRefund && selectGoodsInfo.Status == (int)PosManjuState.Manju)
                    {
                        // In table mode, a refunded line that is still in the Manju status is
                        // refused unless the session is in the refund step (Mstep 退货).
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "后结退货商品，不支持改数");
                        return;
                    }
                    #region 权限控制
                    if (selectGoodsInfo.IsFree)
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "赠品不允许改数");
                        return;
                    }
                    //奇偶促销不能修改数量
                    if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.SingularEven)
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "奇偶促销不允许改数");
                        return;
                    }
                    //捆绑套餐打折也能改数------------
                    //当前商品为促销套餐，且打折类型为：单品折扣（不包含套餐打折），不允许改数
                    if (selectGoodsInfo.IsPackage)
                    {
                        // Among package items, only those with a PackageDiscount promotion are
                        // blocked. Other package promotions still allow a quantity change.
                        if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.PackageDiscount)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "满减套餐不允许改数");
                            return;
                        }
                    }

                    #region 权限逻辑修改
                    //原始逻辑
                    if (!CurrCashier.GetCashierRight(AuthorityRight.gaishu))
                    {
                        // The quantity right uses the one-argument GetCashierRight, while the gift
                        // and discount rights also pass true and a form.
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "无此权限无法进行操作");
                        return;
                    }
                    #endregion
                    //不允许改数的称重商品
                    if (selectGoodsInfo.Isweigh == "1" && selectGoodsInfo.PriceType == "0")
                    {
                        // Weighed items (Isweigh "1") with PriceType "0" are refused. Weighed
                        // items with any other price type pass.
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "称重商品不允许改数");
                        return;
                    }
                    #endregion
                }
                else if (btnName == "改价")
                {
                    // && binds tighter than ||, so the barcode terms qualify only isTiWeight. The
                    // block runs for a non-Manju line or a package detail. It also runs for a
                    // scale item with a 13-digit code when isAmountCode is set or
                    // isWeigheCodeAllowedChangPrice is unset, or with an 18-digit code when
                    // ScaleTotalType is 0, or 2 with IsAllowChangePrice. Example: a Manju scale
                    // item with a 13-digit code, isAmountCode false and
                    // isWeigheCodeAllowedChangPrice true skips the block and may be repriced.
                    if (selectGoodsInfo.Status != (int)PosManjuState.Manju || selectGoodsInfo.IsPackageRetail || selectGoodsInfo.isTiWeight
                        && (selectGoodsInfo.BarCode.Length == 13 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeigheCodeAllowedChangPrice)
                            || selectGoodsInfo.BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && selectGoodsInfo.IsAllowChangePrice)))
                    {
                        if (selectGoodsInfo.Status == (int)PosManjuState.Eatin && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "已落单状态不允许改价");
                            return;
                        }
                        if (selectGoodsInfo.Status == (int)PosManjuState.Cashpay && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "已支付状态不允许改价");
                            return;
                        }
                        if (selectGoodsInfo.Status == (int)PosManjuState.Notify && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "等叫状态不允许改价");
                            return;
                        }
                        if (selectGoodsInfo.IsPackageRetail)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "套餐明细不允许改价");
                            return;
                        }
                        if (selectGoodsInfo.isTiWeight)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "条码秤商品不允许改价");
                            return;
                        }
                    }
                    #region 权限控制
                    if (selectGoodsInfo.IsFree)
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "赠品不允许改价");
                        return;
                    }
                    // The gift check comes before the price right. The promotion refusals below
                    // apply only when PromotionInfo is set.
                    if (!CurrCashier.GetCashierRight(AuthorityRight.gaijia))
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "无此权限无法进行操作");
                        return;
                    }
                    if (selectGoodsInfo.PromotionInfo != null)
                    {
                        if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.SingularEven)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "奇偶促销不允许改价");
                            return;
                        }
                        if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.PackageDiscount)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "满减促销不允许改价");
                            return;
                        }
                        if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.GiveProduct)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "买赠促销不允许改价");
                            return;
                        }
                        if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.ConditionsProduct)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "单品促销不允许改价");
                            return;
                        }
                    }
                    #region 权限逻辑修改
                    //控制数量折扣不允许改价
                    bool isAllowChangePrice = selectGoodsInfo.IsAllowChangePrice;
                    // The catalogue lists in CurrReadAllOpt decide: the goods entry with this
                    // GoodsId is used first, then the package entry. Repricing is allowed only
                    // when that entry's isAllowChangePrice string equals "TRUE" in any letter
                    // case. An id found in neither list is refused.
                    var good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(v => v.id == selectGoodsInfo.GoodsId);
                    if (good != null)
                    {
                        if (good.isAllowChangePrice != null && (good.isAllowChangePrice.ToUpper() == "TRUE"))
                        {
                            isAllowChangePrice = true;
                        }
                        else
                        {
                            isAllowChangePrice = false;
                        }
                    }
                    else
                    {
                        Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(v => v.id == selectGoodsInfo.GoodsId);
                        if (package != null)
                        {
                            if (package.isAllowChangePrice != null && (package.isAllowChangePrice.ToUpper() == "TRUE"))
                            {
                                isAllowChangePrice = true;
                            }
                            else
                            {
                                isAllowChangePrice = false;
                            }
                        }
                        else
                        {
                            isAllowChangePrice = false;
                        }
                    }
                    if (!isAllowChangePrice)
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "此商品不允许改价");
                        return;
                    }

                    #endregion
                    #endregion
                }
                else
                {
                    // This condition groups the 18-digit barcode case the same way as the price
                    // path. Here ScaleTotalType 0 or 2 applies only to 18-digit codes.
                    if (selectGoodsInfo.Status != (int)PosManjuState.Manju || selectGoodsInfo.IsPackageRetail || selectGoodsInfo.isTiWeight
                        && (selectGoodsInfo.BarCode.Length == 13 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeigheCodeAllowedChangPrice)
                            || selectGoodsInfo.BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && selectGoodsInfo.IsAllowChangePrice)))
                    {
                        // Each status refusal here needs table mode. As in the other paths,
                        // package details and scale items that reach this block are always
                        // refused.
                        if (selectGoodsInfo.Status == (int)PosManjuState.Eatin && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "已落单状态不允许折扣");
                            return;
                        }
                        if (selectGoodsInfo.Status == (int)PosManjuState.Cashpay && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "已支付状态不允许折扣");
                            return;
                        }
                        if (selectGoodsInfo.Status == (int)PosManjuState.Notify && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "等叫状态不允许折扣");
                            return;
                        }
                        if (selectGoodsInfo.IsPackageRetail)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "套餐明细不允许折扣");
                            return;
                        }
                        if (selectGoodsInfo.isTiWeight)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "条码秤商品不允许折扣");
                            return;
                        }
                    }
                    #region 权限控制
                    if (selectGoodsInfo.PromotionInfo != null)
                    {
                        if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.SingularEven)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "奇偶促销不允许折扣");
                            return;
                        }
                        if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.PackageDiscount)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "满减促销不允许折扣");
                            return;
                        }
                        if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.GiveProduct)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "买赠促销不允许折扣");
                            return;
                        }
                        if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.ConditionsProduct)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "单品促销不允许折扣");
                            return;
                        }
                        // NumDiscount promotions block only the discount edit; the price path has
                        // no such check.
                        if (selectGoodsInfo.PromotionInfo.PromotionType == (int)PosPromotionState.NumDiscount)
                        {
                            WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "数量促销不允许折扣");
                            return;
                        }
                    }
                    // The discount right is checked with true and the form, as in the gift action.
                    if (!CurrCashier.GetCashierRight(AuthorityRight.zhekou, true, NewClassfication.FindForm()))
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "无此权限无法进行操作");
                        return;
                    }
                    // The line must have IsDiscOpen and must not be a gift. Here the gift test
                    // comes after the right check, while the price path tests gifts first.
                    if (!selectGoodsInfo.IsDiscOpen || selectGoodsInfo.IsFree)
                    {
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "此商品不允许折扣");
                        return;
                    }
                    #endregion
                }
                // 打开修改界面
                int tPwindowsOpenPurposes = 0;
                // Any name other than 改数 or 改价 maps to Discount, matching the else path above.
                switch (btnName)
                {
                    case "改数":
                        tPwindowsOpenPurposes = (int)WindowsOpenPurposes.ModifyQuantity;
                        break;
                    case "改价":
                        tPwindowsOpenPurposes = (int)WindowsOpenPurposes.RecalcCost;
                        break;
                    default:
                        tPwindowsOpenPurposes = (int)WindowsOpenPurposes.Discount;
                        break;
                }

                // The editor receives the line and the purpose. Only an OK result hands its
                // ViewModel to EditCard. The customer display after the block is refreshed
                // whatever the dialog returned.
                using (var frm = new POS.PosTrade.FrmCardDetailEdit(selectGoodsInfo, tPwindowsOpenPurposes))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    // FindForm may return null, and the null-conditional keeps this log line from
                    // failing in that case.
                    _log.DebugFormat("FrmCardDetailEdit父窗体：{0}", NewClassfication.FindForm()?.Name);
                    if (frm.ShowDialog(NewClassfication.FindForm()) == DialogResult.OK)
                    {
                        EditCard(frm.ViewModel, selectGoodsInfo, NewClassfication.FindForm());
                    }
                }
                //小屏显示
                CustomerDisplay.CustomDisplayOneProdInfo(selectGoodsInfo.SalePriceActual.ToString(),
                                                         selectGoodsInfo.Quantity.ToString(),
                                                         selectGoodsInfo.Total.ToString());


            }
            catch (Exception ex)
            {
                // Exceptions from the checks, the editor or EditCard are logged with the button
                // name and not rethrown, so the caller sees a normal return.
                _log.Error("点击了【" + btnName + "】按钮发生异常", ex);
            }


        }
    }
}
