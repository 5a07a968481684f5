/*
 * Finishes a payment on the pay-out form. BtnFinishClick works out the amount, either from the
 * text box or from the passed-in or outstanding total. It refuses the attempt when connectivity, a
 * disabled group-buy service, credit or voucher rules forbid it, then hands everything to
 * _payOutNewController.EnterTranOverDeal and closes the form with OK on success. TradeFlag blocks
 * re-entry: it is tested before the main work, set once the early checks pass, and cleared on each
 * later exit. The other members set up the form when shown, confirm a free-of-charge sale, keep a
 * whole-order-discount snapshot in TradeInfos[0], and restore CurrUserLogin's trade and product
 * list from such a snapshot while keeping a copy for undoing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.pos.utils;
using belbebex.pos.ui.Forms;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember;
using Newtonsoft.Json;
using System.Linq;
using log4net;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
	/// <summary>
	/// 新增支付
	/// 1.增加挂账支付
	/// </summary>
	public partial class FrmNewPayMeony : Form
    {
        /// <summary>
        /// Returns true only when EnterTranOverDeal completes the transaction. isExpressPayment
        /// takes the amount from payOut (with isPayOut) or from the unpaid balance instead of the
        /// text box, and lets frmowner own the dialogs.
        /// </summary>
        public bool BtnFinishClick(decimal payOut = 0, bool isExpressPayment = false,
           Form frmowner = null, string paymentcode = "", bool IsSaleType = true, string payUserId = "", bool isPayOut = false,
           bool JHTGCheckFinish = false, HistLsPayDetailEntityInfo JHTGCheckPayInfo = null, bool isScanCodePay = false)
        {
            // falge is the result; it becomes false only when the controller call fails.
            bool falge = true;
            //输入的总消费额度
            decimal totalmoney = 0m;
            Form frm;
            if (isExpressPayment && frmowner != null)
            {
                frm = frmowner;
            }
            else
            {
                frm = this;
            }
            try
            {
                if (!isExpressPayment)
                {
                    //超级现金过滤空值
                    if (string.IsNullOrEmpty(frmNewPayOut1.txtPayOut.Text.Trim()))
                    {
                        return false;
                    }
                    // Convert.ToDecimal throws on non-numeric text, and the catch below turns that
                    // into an error dialog; Math.Abs makes an entry of -12.5 count as 12.5.
                    totalmoney = Math.Abs(Convert.ToDecimal(frmNewPayOut1.txtPayOut.Text.Trim()));
                    if (totalmoney.CompareTo(0m) < 0)
                    {
                        return false;
                    }
                    // Amounts above 99999999.99 show a dialog and reselect the text so the cashier
                    // can type over it.
                    if (totalmoney <= decimal.Parse("99999999.99"))
                    {
                        //输入合理
                    }
                    else
                    {
                        //输入的总金额太大
                        string msg = "输入金额无效，总金额不可大于99999999.99，请重新输入！";
                        FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                        frm2.SetInit(msg, false);
                        frm2.ShowDialog(this);
                        frm2.Dispose();
                        frmNewPayOut1.txtPayOut.SelectAll();
                        return false;
                    }
                }
                else
                {
                    if (isPayOut)
                    {
                        totalmoney = payOut;
                    }
                    else
                    {
                        // Pays the whole unpaid balance, e.g. Total 100 with TotalPay 30 gives 70.
                        totalmoney = CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                    }
                }
            }
            catch (Exception ex)
            {
                //输入的不是数字
                string msg = "输入的金额不正确，请重新输入！";
                FrmNewConfirmDialog frmDialog = new FrmNewConfirmDialog(true, true);
                frmDialog.SetInit(msg, false);
                frmDialog.ShowDialog(this);
                frmDialog.Dispose();
                _log.Error("输入的金额不正确", ex);
                return false;
            }
            // A finish already in progress has set TradeFlag, so a second click returns here
            // without paying twice.
            if (TradeFlag)
            {
                return false;
            }
            //加一个有台场景并且台位有餐桌号的情况，判断是否可以在线
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode || !(CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect))
                {
                    string msg = "网络连接异常,请检查网络";
                    FrmHelper.ShowOkDialog(frm, msg);
                    return false;
                }
            }
            if (!(CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect))
            {
                // Without IsYunConnect the ZFB, WX and HZF pay types are refused, and the customer
                // display is reset to 0.00.
                if ("ZFB".Equals(TmpPayInfo.PayType) || "WX".Equals(TmpPayInfo.PayType) || "HZF".Equals(TmpPayInfo.PayType))
                {
                    string msg = "断网状态下无法使用移动支付，请检查后再试";
                    FrmHelper.ShowOkDialog(frm, msg);
                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                    return false;
                }
            }
            // This pay name needs the business flag to be "1" or "3". FrmChkCoupon then supplies
            // the coupon codes, and its dealValue replaces the tendered amount; cancelling the
            // dialog aborts the payment.
            if (TmpPayInfo.PayName == "美团团购")
            {
                string MeiTuanBusiness = CurrUserLogin.MeiTuanBusiness;
                if (MeiTuanBusiness != "1" && MeiTuanBusiness != "3")
                {
                    string msg = "美团团购未开通，请使用（设置->第三方团购/外卖设置->美团团购）功能进行开通！";
                    FrmHelper.ShowOkDialog(frm, msg);
                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                    return false;
                }

                using (FrmChkCoupon news = new FrmChkCoupon())
                {

                    if (news.ShowDialog(frm) == DialogResult.OK)
                    {
                        TmpPayInfo.otherCode = news.couponCodes;
                        totalmoney = decimal.Parse(news.dealValue);
                        news.Close();
                    }
                    else
                    {
                        CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                        return false;
                    }
                }
            }
            // CreditJudge runs before TradeFlag is set, so a refusal here leaves the flag clear.
            if (!_payOutNewController.CreditJudge())
            {
                return false;
            }
            TradeFlag = true;
            // Find returns null when no configured payment matches PayType, and then the voucher
            // rules are skipped.
            PosPayment posPayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.Find(p => p.paymentcode.Equals(TmpPayInfo.PayType));
            //代金券支付 小于固定额度
            if (posPayment != null && posPayment.isvoucher.GetValueOrDefault() == 1)
            {
                // A voucher always tenders its fixvalue, whatever was typed; an express payment
                // fails when Total exceeds it, e.g. Total 60 against fixvalue 50. These early
                // exits clear TradeFlag themselves because they run before the try/finally.
                totalmoney = (decimal)posPayment.fixvalue;
                if (isExpressPayment && CurrUserLogin.CurrSaleTradeInfo.Total > totalmoney)
                {
                    string msg = "当前支付金额大于代金券固定额度，无法支付！";
                    FrmHelper.ShowOkDialog(frm, msg);
                    TradeFlag = false;
                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                    return false;
                }
                //必须使用指定金额才能使用的代金券
                if (posPayment.voucherUsageLimit && CurrUserLogin.CurrSaleTradeInfo.Total < posPayment.voucherUsageLimitAmount)
                {
                    string msg = "消费未满" + posPayment.voucherUsageLimitAmount + "元，无法支付！";
                    FrmHelper.ShowOkDialog(frm, msg);
                    TradeFlag = false;
                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                    return false;
                }
            }

            try
            {
                // _clickCount rises on every attempt that gets this far and is passed to
                // EnterTranOverDeal.
                ForceOpen = false; _clickCount++;
                // totalMoney is the overall consumption from the label or from payOut, while
                // totalmoney is the amount tendered in this payment; the controller receives both.
                decimal totalMoney = 0;
                if (!isExpressPayment)
                {
                    totalMoney = Convert.ToDecimal(frmNewPayOut1.labTotalConsumption.Text.ToString().Trim());
                }
                else
                {
                    totalMoney = payOut;
                }

                #region  堂食打包专用结账

                // When several flags are set, the last check wins, so 打包 beats 外卖, which beats 堂食;
                // the type stays empty when IsSaleType is false.
                string currType = "";
                if (IsSaleType)
                {
                    if (frmNewPayOut1.IsTanghi)
                    {
                        currType = "堂食";
                    }
                    if (frmNewPayOut1.IsWaiMai)
                    {
                        currType = "外卖";
                    }
                    if (frmNewPayOut1.IsDaBao)
                    {
                        currType = "打包";
                    }
                }
                else
                {
                    currType = "";
                }
                // TmpPayInfo is replaced before oldPayType is read, so the comparison below uses
                // the passed-in pay info.
                if (JHTGCheckFinish)
                {
                    TmpPayInfo = JHTGCheckPayInfo;
                }
                string oldPayType = TmpPayInfo.PayType;
                bool IsMemo = false;
                // IsMemo records whether a member was attached before paying, so that a member
                // bound during an HZF payment can be shown afterwards.
                if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                {
                    IsMemo = true;
                }

                #endregion

                // A true result means the transaction was completed and saved by the controller.
                if (_payOutNewController.EnterTranOverDeal(posMemberUtil, TmpPayInfo, totalmoney,
                    false, Sign, _clickCount, bDirectBill, totalMoney, isExpressPayment, frm, paymentcode, currType, payUserId,
                    true, JHTGCheckFinish, isScanCodePay))
                {
                    // After a successful payment with auto-weighing on, the last scale weight is
                    // reset to 0.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight == true)
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;
                    // ChangeTotal ends up equal to the controller's changeTotal, whether that is
                    // zero or not.
                    if (_payOutNewController.changeTotal.CompareTo(0) != 0)
                    {
                        ChangeTotal = _payOutNewController.changeTotal;
                    }
                    else
                    {
                        ChangeTotal = 0m;
                    }

                    // canClose with DialogResult.OK closes the modal form and reports success to
                    // the caller.
                    canClose = true;
                    DialogResult = DialogResult.OK;
                    if (ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type == "1")
                    {
                        CustomerDisplay.CustomDisplayClear(false);
                    }
                }
                else
                {
                    //开启超级抹零后调整找零并刷新金额
                    if (!isExpressPayment)
                    {
                        //刷新查詢金額
                        if (CurrUserLogin.CurrSaleTradeInfo.TotalPay < CurrUserLogin.CurrSaleTradeInfo.Total)
                        {
                            // While part of the total is still unpaid, the displayed amounts are
                            // refreshed.
                            refrshNfcAomunt(false);
                        }


                        //满足条件时抹去改变的金额
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 2)
                        {
                            // With RoundRange 2, the small change is dropped for the payment
                            // method held in the label's Tag.
                            _payOutNewController.neglectSmallChanges(frmNewPayOut1.labPaymentMethod.Tag.ToString());
                        }
                    }

                    frmNewPayOut1.txtPayOut.SelectAll();
                    frmNewPayOut1.txtPayOut.Focus();
                    falge = false;
                    ForceOpen = false;
                }
                // After an HYQB payment the member is reloaded by id, so the stored balance shown
                // by SetVipInfo is current.
                if (TmpPayInfo.PayType == "HYQB" && posMemberUtil != null && posMemberUtil.posMember != null)
                {
                    PosMemberBC posMemberBC = new PosMemberBC();
                    //更新会员储值
                    posMemberUtil = posMemberBC.GetPosMembersByVipIdText(posMemberUtil.posMember.id.ToString());
                    posMemberBC = null;
                    SetVipInfo();
                }
                if (oldPayType != TmpPayInfo.PayType)
                {
                    // The controller may switch the pay type, so the on-screen selection is moved
                    // to match.
                    _payOutNewController.SelectCurrentPayment(TmpPayInfo.PayType);
                }
                //微信支付==》显示绑定会员
                if (!IsMemo && TmpPayInfo.PayType == "HZF")
                {
                    // Shows a member who became attached during this HZF payment.
                    if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0 && posMemberUtil != null && posMemberUtil.posMember != null)
                    {
                        SetVipInfo(true);
                    }
                }
                return falge;
            }
            finally
            {
                // Clears TradeFlag on every path after it was set, including exceptions and failed
                // payments.
                TradeFlag = false;
            }
        }

        #region 方法实现
        /// <summary>
        /// When a transaction is being recovered, SaleType maps to JiuCanType: 堂食 1, 打包 2, 外卖 3,
        /// anything else 0. When btnCoupon is hidden, the print tip and panel shift left to 170 and
        /// 268. Focus then goes to the amount box.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_isRecoverTransaction)
            {
                switch (CurrUserLogin.CurrSaleTradeInfo.SaleType)
                {
                    case "堂食":
                        frmNewPayOut1.JiuCanType = 1;
                        break;
                    case "打包":
                        frmNewPayOut1.JiuCanType = 2;
                        break;
                    case "外卖":
                        frmNewPayOut1.JiuCanType = 3;
                        break;
                    default:
                        frmNewPayOut1.JiuCanType = 0;
                        break;
                }
            }
            //没有下属支付方式不显示打印按钮 
            if (!frmNewPayOut1.btnCoupon.Visible)
            {
                frmNewPayOut1.lblPrintTip.Left = 170;
                frmNewPayOut1.pnlPrint.Left = 268;
            }
            frmNewPayOut1.txtPayOut.Focus();
            frmNewPayOut1.txtPayOut.SelectAll();
            _log.Debug("FrmNewPayMeony_Shown");
        }
        #endregion
        /// <summary>
        /// On confirmation, TmpPayInfo is recorded as a payment, and DscTotal is set to Total so
        /// the whole amount counts as discount. The sale is flagged free of charge and the dialog's
        /// Tag text is appended to Description. After a successful save the trade data is reset and
        /// the pay details cleared. The form closes with DialogResult.Yes rather than the OK of a
        /// normal payment.
        /// </summary>
        public void metroButton1_Click()
        {
            FrmNewConfirmDialog f = new FrmNewConfirmDialog(true, true);
            f.lblText.Text = "请确认免单";
            f.btnOk.Text = "确认";
            f.btnCancel.Text = "取消";
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(TmpPayInfo);
                // as yields null for a non-string Tag, and appending null leaves Description
                // unchanged.
                string text = f.Tag as string;
                CurrUserLogin.CurrSaleTradeInfo.DscTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
                CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge = true;
                if (CurrUserLogin.Description != null)
                    CurrUserLogin.Description += text;
                else
                    CurrUserLogin.Description = text;
                if (_posPayOutNewBc.SaveSaleInfo(Sign, _retailProdInfos, posMemberUtil, bDirectBill))
                {
                    PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                }
                canClose = true;
                ForceOpen = false;
                DialogResult = DialogResult.Yes;
            }
        }
        /// <summary>
        /// 整单优惠时的数据
        /// </summary>
        public void PromotionZhengdan(bool ismemre = false)
        {
            if (!ismemre)
            {
                TradeInfos[0] = GetCurrTradeInfo();
                CurrTransactionInfo.HistoryTradeInfos = TradeInfos;
            }
        }
        /// <summary>
        /// Sets PreTotal to Total first so that the snapshot carries it. It then passes the trade
        /// and each product through JsonUtil.CopyToT into new objects.
        /// </summary>
        private TradeInfo GetCurrTradeInfo()
        {
            TradeInfo CurrTransactionInfo = new TradeInfo();
            CurrUserLogin.CurrSaleTradeInfo.PreTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
            CurrTransactionInfo.DscPreTradeInfo = JsonUtil.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
            CurrTransactionInfo.DscPreRetaileProdInfo = new List<RetailProdInfo>();

            foreach (RetailProdInfo item in CurrUserLogin.CurrRetailProdInfo)
            {
                CurrTransactionInfo.DscPreRetaileProdInfo.Add(JsonUtil.CopyToT<RetailProdInfo>(item, new RetailProdInfo()));
            }
            return CurrTransactionInfo;
        }
        /// <summary>
        /// A cashier whose HDscAmount is 0, or who lacks the zhengdanzhekou right, is refused.
        /// Otherwise Tran_Dsc applies the discount and the amounts are refreshed. Exceptions are
        /// only logged.
        /// </summary>
        private void metroButton2_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【整单优惠】按钮");
            try
            {
                if (CurrUserLogin.CurrentUserRight.HDscAmount == 0)
                {
                    string msg = "当前收款员优惠金额目前未设置";
                    FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true);
                    frm.SetInit(msg, false);
                    frm.ShowDialog(this);
                    frm.Dispose();
                    return;
                }
                if (!CurrCashier.GetCashierRight(AuthorityRight.zhengdanzhekou))
                {
                    string msg = "无折扣权限无法进行操作";
                    FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true);
                    frm.SetInit(msg, false);
                    frm.ShowDialog(this);
                    frm.Dispose();
                    return;
                }
                Tran_Dsc();
                refrshNfcAomunt(false);
                frmNewPayOut1.txtPayOut.SelectAll();
            }
            catch (Exception ex)
            {
                _log.Error("点击了【整单优惠】按钮后发生异常", ex);
            }
        }
        /// <summary>
        /// Puts back the trade and product list that SetCurrTradeInfoBack saved, undoing its
        /// restore.
        /// </summary>
        private void CurrTradeInfoRecover()
        {
            CurrUserLogin.CurrSaleTradeInfo = _recoverCurrSaleTradeInfo;
            CurrUserLogin.CurrRetailProdInfo = _recoverRetailProdInfos;
        }

        /// <summary>
        /// Saves the current trade and products into the _recover fields, then overwrites them from
        /// TradeInfos[index]. Products are matched by position: a snapshot of 3 against 2 current
        /// items overwrites items 0 and 1 and appends item 2. Current items beyond the snapshot's
        /// count remain. Exceptions are logged at Debug and leave any partial restore in place.
        /// </summary>
        private void SetCurrTradeInfoBack(int index = 0)
        {
            try
            {
                //恢复数据之前先保存数据供反交易前置
                _recoverCurrSaleTradeInfo = JsonUtil.CloneObj(CurrUserLogin.CurrSaleTradeInfo);
                CurrUserLogin.CurrSaleTradeInfo = JsonUtil.CopyToT(TradeInfos[index].DscPreTradeInfo, CurrUserLogin.CurrSaleTradeInfo);
                _recoverRetailProdInfos = JsonUtil.CloneList(CurrUserLogin.CurrRetailProdInfo);
                //恢复优惠券券数据
                if (index == 0)
                {
                    // For the slot-0 snapshot, products added by the controller's
                    // JHTGCheckAddProdInfo are removed before positions are matched.
                    foreach (RetailProdInfo item in _payOutNewController.JHTGCheckAddProdInfo)
                    {
                        CurrUserLogin.CurrRetailProdInfo.Remove(item);
                    }
                }
                if (TradeInfos[index].DscPreRetaileProdInfo != null)
                {
                    for (int i = 0; i < TradeInfos[index].DscPreRetaileProdInfo.Count; i++)
                    {
                        //恢復已有数据
                        if (CurrUserLogin.CurrRetailProdInfo.Count > 0 && CurrUserLogin.CurrRetailProdInfo.Count > i)
                        {
                            CurrUserLogin.CurrRetailProdInfo[i] = JsonUtil.CopyToT(TradeInfos[index].DscPreRetaileProdInfo[i], CurrUserLogin.CurrRetailProdInfo[i]);
                        }
                        else//恢復新增數據
                        {
                            CurrUserLogin.CurrRetailProdInfo.Add(JsonUtil.CopyToT(TradeInfos[index].DscPreRetaileProdInfo[i], new RetailProdInfo()));
                        }
                    }
                }
                //修改因集行团购的优惠的记录可能会修改成不是集行团购，所以分担后禁用保存的使用集行团购支付的记录回退
                if (index == 0)
                {
                    foreach (RetailProdInfo item in CurrUserLogin.CurrRetailProdInfo)
                    {
                        if (!string.IsNullOrEmpty(item.JHTGCode))
                        {
                            // A product whose JHTGCode has no JHTG pay detail with the same
                            // YHQCode loses its coupon price, discount and codes.
                            List<HistLsPayDetailEntityInfo> hlist = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(x => x.PayType == "JHTG" && x.YHQCode == item.JHTGCode);
                            if (hlist == null || hlist.Count <= 0)
                            {
                                item.CoupnSalePrice = 0;
                                item.CoupnDsc = 0;
                                item.JHTGWayCode = "";
                                item.JHTGCode = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Debug("交易数据保存节点错误", ex);
            }
        }
    }
}
