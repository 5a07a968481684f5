/*
 * Prepares and refreshes the payment window of a sale. DataLoad recalculates promotions and
 * totals, adds one group-purchase (JHTG) payment row per new coupon item, and adds up the sale and
 * refund line totals. It then fills the amount labels, sends the cart to a second screen if one is
 * configured, and opens a default payment page. It reads the shared CurrUserLogin trade and cart
 * and writes back to them. ResetVariable clears the window's state between sales, and it has to
 * run before DataLoad, because DataLoad adds onto PreTotal and RefundTotal. The member methods
 * show the logged-in member, write the member onto the trade, or log the member out.
 */
#region 命名空间
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using belbebex.pos.cds.master;
using belbebex.pos.cds.models.cart;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.POS.POSMain;
using belbebex.ui.metro.Controls;
using System.Collections.Concurrent;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;




#endregion

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public partial class FrmNewPayMeony : Form
    {
        #region 数据载入
        /// <summary>
        /// 数据加载
        /// </summary>
        public void DataLoad(bool isPay = false)
        {
            //计算正单的时候计算促销
            PromotionZhengdan(isPay);
            //计算数值（通用窗口）
            if (!isPay)
            {
                //这里重新计算少于N件折扣
                RecalcLimitPromotion();
                //正单的时候计算价格
                _payOutNewController.CalculateTotal(true, _retailProdInfos);
            }
            //集伙团购是否显示后付款
            if (_payOutNewController.JHTGCheckAddProdInfo == null)
                _payOutNewController.JHTGCheckAddProdInfo = new List<RetailProdInfo>();
            // The list is emptied on every load, so what it holds reflects only the current call.
            _payOutNewController.JHTGCheckAddProdInfo.Clear();
            //获得JHTG付款方式
            var pp = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "JHTG").FirstOrDefault();
            // Set when this call adds at least one JHTG row; at the end it makes the payment list
            // show even when nothing has been paid yet.
            bool _isFirstAddPayCount = false;
            // Sums only the coupon prices of rows added in this call, so a repeated load does not
            // count an existing coupon again.
            decimal jhtgTotal = 0;
            // New rows continue the payment order after the rows already present; with 2 existing
            // payments the first new row gets RecOrder 3.
            int CurrIndex = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count + 1;
            foreach (var p in _retailProdInfos)
            {
                //退货集伙团购不插入
                if (p.IsRefund && CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "T") continue;
                if (!string.IsNullOrEmpty(p.JHTGCode))
                {
                    // Only live sale lines with a non-zero quantity produce a JHTG payment row.
                    if (!p.IsDel&&!p.IsRefund&&p.Quantity!=0)
                    {
                        //这个数据以前要是没有加过 添加
                        if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(x => pp != null && x.id == pp.id && x.YHQCode == p.JHTGCode).ToList().Count == 0)
                        {
                            var jhtg = new HistLsPayDetailEntityInfo();
                            // A shop with no JHTG method reaches the null check below when it
                            // has a coupon item.
                            var v = pp;
                            if (v != null)
                            {
                                jhtg.RecOrder = CurrIndex;
                                jhtg.id = pp.id;
                                // The 3 ms pause lets two rows created in the same loop get
                                // different millisecond digits in OutTradeNo.
                                Thread.Sleep(3);
                                // The suffix is characters 3 to 8 of HHmmssfff; at 14:37:52.108
                                // the string is 143752108, so the bill number gets 752108
                                // appended.
                                jhtg.OutTradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + DateTime.Now.ToString("HHmmssfff").Substring(3, 6);
                                jhtg.PayType = pp.paymentcode;
                                jhtg.IsBalance = false;
                                jhtg.PayName = pp.paymentname;
                                jhtg.IsChange = pp.tochange;
                                if (v.isvoucher == 1)
                                {
                                    jhtg.isvoucher = true;
                                }
                                else
                                {
                                    jhtg.isvoucher = false;
                                }
                                jhtg.IsByHand = false;
                                jhtg.IsGetCode = pp.IsGetCode;
                                jhtg.ExchgRate = Convert.ToDecimal(pp.currencyrate);
                                jhtg.NoDsc = pp.Nodsc;

                                //是否添加修改
                                jhtg.IsNeedInsert = true;
                                jhtg.IsScore = Convert.ToBoolean(pp.isscore);
                                jhtg.IsPay = 1;
                                // The payment amount is the coupon sale price of the line, and the
                                // same amount goes into jhtgTotal below.
                                jhtg.PayTotal = p.CoupnSalePrice;
                                jhtg.YHQCode = p.JHTGCode;
                                jhtg.belbebexChannel = p.JHTGCode;
                                jhtg.belbebexChannelCode = p.JHTGWayCode;
                                
                                jhtgTotal += p.CoupnSalePrice;
                            }
                            else jhtg.PayID = "(无)";
                            jhtg.LastUpdateAt = DateTime.Now;
                            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(jhtg);
                            _isFirstAddPayCount = true;
                            CurrIndex++;
                        }
                    }
                }



                if (!p.IsDel)
                {
                    //非退货用获得价格
                    if (!p.IsRefund)
                    {
                        // For a recovered trade of sale type 打包, each unit also adds boxPrice;
                        // with a base of 20.00, quantity 2, flavor 1.00 and box 0.50 the line adds
                        // 23.00.
                        if (_isRecoverTransaction && CurrUserLogin.CurrSaleTradeInfo.SaleType == "打包")
                        {
                            //关闭打包时，取消打包盒价格
                            PreTotal += Math.Round(PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + p.Quantity * (p.flavor_price + p.boxPrice), 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            PreTotal += Math.Round(PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + p.Quantity * p.flavor_price, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    //否则获得价格并除负
                    else
                    {
                        // Refund lines are summed the same way into RefundTotal, which is
                        // subtracted from PreTotal after the loop.
                        if (_isRecoverTransaction && CurrUserLogin.CurrSaleTradeInfo.SaleType == "打包")
                        {
                            //关闭打包时，取消打包盒价格
                            RefundTotal += Math.Round(PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + p.Quantity * (p.flavor_price + p.boxPrice), 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            RefundTotal += Math.Round(PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + p.Quantity * p.flavor_price, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                }

                // Records each line's current total and discount, coupon discount included,
                // whether the line is deleted or not.
                p.PreTotal = p.Total;
                p.PreDscTotal = p.DscTotal + p.CoupnDsc;
            }
            // PreTotal becomes sales minus refunds; with sales of 50.00 and refunds of 8.00 it is
            // 42.00.
            PreTotal -= RefundTotal;
            //更改交易数据
            CurrUserLogin.CurrSaleTradeInfo.PreTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
            if (!isPay)
            {
                // Slot 3 of TradeInfos keeps the trade as it stood at this load; VipExitMethod
                // refreshes the same slot.
                TradeInfos[3] = GetCurrTradeInfo();
            }
            frmNewPayOut1.btnYouhui.Visible = true;
            SetVipInfo(false);
            frmNewPayOut1.labBillNumber.Text = CurrUserLogin.CurrSaleTradeInfo.LsNo;

            // Trades with flag "R" show their amounts with the sign reversed, so negative totals
            // appear as positive figures.
            frmNewPayOut1.labTotalConsumption.Text = Math.Round(CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -PreTotal : PreTotal, 2).ToString("0.00");
            frmNewPayOut1.labTotalPreferences.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");              
            var totalYh =CurrUserLogin.CurrSaleTradeInfo.Total;
            frmNewPayOut1.labReceivable.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -totalYh : totalYh).ToString("0.00");
            frmNewPayOut1.labScrub.Text = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal != 0 ? CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.ToString() : "0.00";
            // In pay mode the unpaid amount is the total minus what is already paid; otherwise it
            // is the whole total.
            var tradeInfoTotal = isPay ? CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay : CurrUserLogin.CurrSaleTradeInfo.Total;
            if (!_isRecoverTransaction)
            {
                // Coupon rows added in this call count as paid, so they lower the unpaid amount
                // and raise TotalPay; recovered trades skip this step.
                tradeInfoTotal -= jhtgTotal;
                CurrUserLogin.CurrSaleTradeInfo.TotalPay += jhtgTotal;
            }
            frmNewPayOut1.labUnpaid.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -tradeInfoTotal : tradeInfoTotal).ToString("0.00");

            frmNewPayOut1.txtPayOut.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -tradeInfoTotal : tradeInfoTotal).ToString("0.00");

            frmNewPayOut1.labChange.Text = "0.00";

            //支付控制层初始化

            _payOutNewController.InitPages(_isMembersPay);
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange==2)
            {
                // With RoundRange 2, the amount sent to the second screen is read back from
                // labUnpaid, so it is the two-decimal figure shown on that label.
                tradeInfoTotal = Convert.ToDecimal(frmNewPayOut1.labUnpaid.Text);
            }

            InitCtrl();
            SetLblShow();
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && !isPay)
            {
                // The second screen receives the whole cart and the unpaid amount, with the same
                // sign rule as the labels.
                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo, CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -tradeInfoTotal : tradeInfoTotal, null);
                var info = CurrUserLogin.CurrRetailProdInfo.Where(item => !item.IsDel && !item.IsPackageRetail);
                // The last line that is neither deleted nor part of a package is shown as the
                // latest item; with no such line an empty record is sent.
                if (info != null && info.Count() > 0)
                {
                    var _prod = info.Last();
                    CdsMaster.SendLastGoodsSalesInfo(new GoodsSalesInfo()
                    {
                        Amount = _prod.SalePriceActual * _prod.Quantity,
                        UnitPrice = _prod.SalePriceActual.ToString("F2"),
                        Weight = _prod.Quantity.ToString("0." + new string('#', CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)),
                    });
                }
                else
                    CdsMaster.SendLastGoodsSalesInfo(new GoodsSalesInfo());
            }
            // DefaultPaySelection 2, or having no member or no payment list, always opens the cash
            // (CSH) page.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.DefaultPaySelection != 2 && posMemberUtil != null && posMemberUtil.posMember != null && _payOutNewController.posPayments != null)
            { 
                // Selection 1 opens the member wallet only when the member has stored value above
                // zero; selection 0 opens it whenever a member is present.
                if ((posMemberUtil.posMember.vipstore > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.DefaultPaySelection == 1) || CurrUserLogin.CurrReadAllOpt.PosOptPrm.DefaultPaySelection==0)
                {
                    //会员存在，并且储值大于0 选中会员支付
                    if (_payOutNewController.posPayments.Count > 0)
                    {
                        // The wallet page opens only if some payment method's code contains HYQB;
                        // otherwise the cash page opens.
                        if (_payOutNewController.posPayments.Where(p => p.paymentcode.Contains("HYQB")).ToList().Count > 0)
                        {
                            _payOutNewController.PymentPageJump("HYQB"); ;
                        }
                        else
                        {
                            GetPayInfo("CSH");
                        }
                    }
                    else
                    {
                        GetPayInfo("CSH");
                    }
                }
                else
                {
                    GetPayInfo("CSH");
                }
            }
            else
            {
                GetPayInfo("CSH");
            }
            //显示客显清空
            CustomerDisplay.CustomDisplayClear();
            // After the display is cleared, only the trade's PaymentTotalAmount is sent to it.
            CustomerDisplay.CustomDisplayOrderTotal(CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount.ToString("0.00"));
            //如果支付过或者增加过集伙团购付款方式
            if (isPay | _isFirstAddPayCount) _payOutNewController.ShowPayLst(0);
        }

        /// <summary>
        /// 重新计算少于N件的折扣
        /// </summary>
        private void RecalcLimitPromotion()
        {
            //清除自动折扣优惠金额
            PosCalculate.BarcodeSingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo);
            //清除手动输入的优惠金额
            PosCalculate.SingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo);
            //重新计算会员少于N件条码折扣
            PromotionUtil.Instance.RecalcPromotionAfterVip(_retailProdInfos, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), true, false, CurrUserLogin.CurrSaleTradeInfo.VipID, true, false, null);
            //按条码优惠计算
            PosCalculate.BarcodeSingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);
            //少于N件整单折扣
            PosCalculate.SingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);
        }

        /// <summary>
        /// 设置会员显示信息
        /// </summary>
        public void SetVipInfo(bool RefreshLbl = true)
        {
            // The member labels show only when the member helper holds a member; otherwise the
            // member-entry icon and label show instead.
            if (posMemberUtil != null && posMemberUtil.posMember != null)
            {
                frmNewPayOut1.labBalance.Visible = true;
                frmNewPayOut1.labIntegration.Visible = true;
                frmNewPayOut1.labIntegrationshow.Visible = true;
                frmNewPayOut1.labBalanceshow.Visible = true;
                // The phone text comes from PosFuncPub.GetVipEncryptPhone and is shown after the
                // name, which GetVipName is given with the value 6.
                string tempPhone = PosFuncPub.GetVipEncryptPhone(posMemberUtil.posMember.phone1);
                frmNewPayOut1.labVip.Text = PosMemberBC.GetVipName(posMemberUtil.posMember.vipname, 6) + "   " + tempPhone;
                frmNewPayOut1.labBalance.Text = posMemberUtil.posMember == null ? "0.00" : posMemberUtil.posMember.vipstore.ToString();
                // Remaining points are shown as a whole number through Convert.ToInt32.
                frmNewPayOut1.labIntegration.Text = posMemberUtil.posMember == null ? "0.00" : Convert.ToInt32(posMemberUtil.posMember.remainingscore).ToString();
                frmNewPayOut1.picVipIcon.Visible = false;
                frmNewPayOut1.lblLuRuVip.Visible = false;
                frmNewPayOut1.labVip.Visible = true;
                frmNewPayOut1.picVipExit.Visible = true;
            }
            else
            {
                frmNewPayOut1.labBalance.Visible = false;
                frmNewPayOut1.labIntegration.Visible = false;
                frmNewPayOut1.labIntegrationshow.Visible = false;
                frmNewPayOut1.labBalanceshow.Visible = false;
                frmNewPayOut1.picVipExit.Visible = false;
                frmNewPayOut1.labVip.Visible = false;
                frmNewPayOut1.picVipIcon.Visible = true;
                frmNewPayOut1.lblLuRuVip.Visible = true;
            }
            // DataLoad passes false, so the label refresh after a member change runs only when the
            // caller asks for it.
            if (RefreshLbl) RefreshLblAfterChangeVip();
        }

        /// <summary>
        /// 设置VIP信息到销售单中 - 这里把vip返回给前台的信息直接赋值没有经过业务逻辑数据验证
        /// </summary>
        private void SetVipInfoToSaleTradeInfo()
        {
            // Needs posMemberUtil.posMember to be set; it throws a null reference otherwise. The
            // member id goes into both VipID and PayVipId.
            CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
            CurrUserLogin.CurrSaleTradeInfo.VipID = posMemberUtil.posMember.id;                                              //单据的会员卡顾客内码
            CurrUserLogin.CurrSaleTradeInfo.VipCode = posMemberUtil.posMember.vipcode;                                          //会员卡编码
            CurrUserLogin.CurrSaleTradeInfo.VipName = posMemberUtil.posMember.vipname;                                          //单据的会员卡顾客名称
            CurrUserLogin.CurrSaleTradeInfo.VipType = posMemberUtil.posMemberGrade;                                          //单据的会员类型                                               
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = posMemberUtil.posMember.phone1;                                     //会员手机号
            CurrUserLogin.CurrSaleTradeInfo.PayVipId = posMemberUtil.posMember.id;
        }

        /// <summary>
        /// 重置属性信息
        /// </summary>
        private void ResetVariable(bool isFirst = true)
        {
            // A new four-slot TradeInfos array is shared by reference with
            // CurrTransactionInfo.HistoryTradeInfos, so writes to TradeInfos[3] show in both.
            if (isFirst)
            {
                TradeInfos = new TradeInfo[4];
                CurrTransactionInfo.HistoryTradeInfos = TradeInfos;
            }
            // DataLoad adds onto these two totals, so they must be zero before each load.
            PreTotal = RefundTotal = 0;
            payCodeNew = string.Empty;
            TmpPayInfo = new HistLsPayDetailEntityInfo();
            ChangeTotal = 0;
            Total = 0;
            PayTotal = 0;
            TotalNew = "";
            TangShi = 0;
            WaiMai = 2;
            WaiMaiDingDan = 1;
            LsId = "";
            IsTranCancle = false;
            _clickCount = 0;
            canClose = false;
            // The window is reused from sale to sale: a coupon used or returned before does not block this one.
            IsUserCoupon = false;
            frmNewPayOut1.bgPnlCoupon.Visible = false;

            // The controls are copied with ToList before they are disposed, because disposing a
            // child control takes it out of the Controls collection being looped over.
            foreach (Control control in frmNewPayOut1.payInfoDetail.Controls.OfType<Control>().ToList())
            {
                control.Dispose();
            }
            frmNewPayOut1.payInfoDetail.Controls.Clear();
            frmNewPayOut1._isFirst = true;
            //支付控制层初始化
            _payOutNewController.ResetVariable();
            //退货时禁止录入找零金额
            if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
            {
                // On a refund trade the amount box is read-only, so no change amount can be typed.
                frmNewPayOut1.txtPayOut.ReadOnly = true;
            }
            else
            {
                frmNewPayOut1.txtPayOut.ReadOnly = false;
            }

            frmNewPayOut1.SetPnlChange(0, 0);
            scancode = string.Empty;
            stopWatch.Start();
            _isHand = false;
            _handPayOutAmount = string.Empty;
            //是否断电恢复的标志
            if (!_isRecoverTransaction)
            {
                //是否酒苍标志

                frmNewPayOut1.JiuCanType = 0;
            }
        }
        #endregion

        #region 会员相关方法
        /// <summary>
        /// 退出会员方法
        /// </summary>
        private void VipExitMethod()
        {
            //退出会员判断是否手工输入的订单整单优惠，如果是，则取消整单优惠
            if (CurrUserLogin.CurrSaleTradeInfo.DscAmt > 0 || CurrUserLogin.CurrSaleTradeInfo.DscPer > 0)
            {
                //修改整单优惠
                SetCurrTradeInfoBack();
                // The whole-order discount is removed first, and the cashier is told before the
                // member logout goes on.
                using (var frm = new FrmNewConfirmDialog(true, true))
                {
                    frm.SetInit("当前订单优惠发生变化，已自动取消整单优惠。", false);
                    frm.ShowDialog(this);
                }
            }
            // The scanned table order is updated only when tables are on, the order came from a
            // scan, the step is not a refund and the trade has an order id.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
               && ReadAllOpt.isScanOrder
                && CurrUserLogin.Mstep != "退货"//退货不更新订单 订单编号还要用
                && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
            {
                string outmessage = string.Empty;
                // If the order update fails, the message is shown and the method stops, so the
                // member stays logged in.
                if (!_posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, 0, ref outmessage))
                {
                    FrmHelper.ShowOkDialog(FindForm(), outmessage);
                    return;
                }

                _posTableBc.SetPosSaleOrderInfo(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.PosOrderId, 0, 0, true, false, 0M);
            }
            // The member-pay flag is read before the cancellation calls, and it decides whether
            // the payment page switches after logout.
            var isMemberPay = _isMembersPay;
            _frmMainController.CancelVIPMember(true, this, true, true, frmNewPayOut1.JiuCanType == 2);
            posMemberUtil = new PosMemberUtil();
            if (isMemberPay)
            {
                //退出会员跳转现金页面
                SetPaymentAfterVipChange(false);
            }
            SetVipInfo(true);

            // The slot 3 trade snapshot is refreshed with the totals after logout.
            TradeInfos[3] = GetCurrTradeInfo();
        }
        #endregion

        private void VipExit_MouseDown(object sender, MouseEventArgs e)
        {
            // Any amount already paid blocks the logout.
            if (CurrUserLogin.CurrSaleTradeInfo.TotalPay > 0m)
            {
                WindowsControl.ShowTextWindows(this, "已经支付不允许再登出会员");
                return;
            }
            using (var frmDialog = new FrmCustomDialog("是否退出当前会员？", "温馨提示", "确认", "取消", ""))
            {
                frmDialog.StartPosition = FormStartPosition.CenterScreen;
                // Closing or cancelling the dialog leaves the member logged in.
                if (frmDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            VipExitMethod();
        }
    }
}
