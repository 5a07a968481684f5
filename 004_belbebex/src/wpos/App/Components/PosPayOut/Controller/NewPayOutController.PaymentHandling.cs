/*
 * Handles the cashier's choice of one payment method for the current sale. It first runs that
 * method's own step: a confirm prompt, a dialog, a member service call or a coupon screen. It then
 * works out change and any small-change stored value, and checks the amount against what is still
 * owed. It can charge a bank-card device, records the payment through PayChange, and once the sale
 * is settled either saves, prints and resets it or restores its totals after a reset. State is
 * shared through the static CurrUserLogin trade, its payment-detail list and several controller
 * fields. Most cancel and failure paths reset the customer display to 0.00 and return false.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.Models;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

namespace belbebex.wpos.App.Components.PosPayOut.Controller
{
    /// <summary>
    /// 新收银控制器
    /// </summary>
    public partial class NewPayOutController : IDisposable
    {
        /// <summary>
        /// 选择结算方式处理
        /// </summary>
        public bool EnterTranOverDeal(PosMemberUtil posMemberUtil, HistLsPayDetailEntityInfo tmpPayInfo, decimal paytotal, bool isfinish, int sign, int clickCount, bool bDirectBill = false, decimal YHQamount = 0, bool isExpressPaymen = false, Form frmowner = null, string paymentcode = "", string saleType = "", string payUserId = "", bool isJieZhangForm = false, bool JHTGCheckFinish = false, bool isScanCodePay = false)
        {
            // These three fields keep the express-payment flag, the requested amount and the sale
            // type for the rest of the controller. They are set before any dialog opens, so they
            // hold these values even when this call returns false early.
            _isExpressPaymen = isExpressPaymen;
            _payOut = paytotal;
            _saleType = saleType;
            // This is the result when every step completes. It becomes false only when the outer
            // catch sees an exception. Each explicit early return bypasses it and returns its own
            // value.
            bool succeeded = true;
            _log.Debug($"EnterTranOverDeal 选择结算方式-{tmpPayInfo.PayName}");
            try
            {
                decimal tmpLeftMoney;
                decimal leftMoney;
                Form owner;
                // In express payment a caller-supplied form owns every dialog. Otherwise the
                // pay-out control's containing form does. The MYQ, DYQ and JHTG branches ignore
                // this and pass _mFrmNewPayOut.FindForm() directly.
                if (isExpressPaymen && frmowner != null)
                {
                    owner = frmowner;
                }
                else
                {
                    owner = _mFrmNewPayOut.FindForm();
                }
                #region 处理自定义支付方式
                // Pay types whose code contains "ZDY_" are custom methods. When the
                // IsUpwindowToconfirm option is on, the cashier must confirm the method before
                // anything else happens, and any answer but OK aborts the call.
                if (tmpPayInfo.PayType.Contains("ZDY_"))
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsUpwindowToconfirm)
                    {
                        string tips = $"请确认是否使用自定义支付方式（{tmpPayInfo.PayName}）支付？";
                        using (FrmNewConfirmDialog checkCancel = new FrmNewConfirmDialog(true,true,false))
                        {
                            checkCancel.SetInit(tips, "提示", "确定", "取消", true, false, false, false, 10);
                            if (checkCancel.ShowDialog(owner) != DialogResult.OK)
                            {
                                CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                return false;
                            }
                        }
                    }
                }
                #endregion
                #region 处理

                // The method-specific steps below run only when Mstep is not the "退货" step. In
                // that step they are all skipped and ishoujierefound is set to true instead. That
                // flag is later passed to PayOutPrintAndBroadcast.
                if (CurrUserLogin.Mstep != "退货")
                {
                    ishoujierefound = false;
                    #region  1.处理积分 2.手机收银 3.会员余额支付
                    // Only the exact code "JF" takes this branch. It opens the member-points
                    // dialog and then submits the points payment through HYQBOrJFPay.
                    if ("JF".Equals(tmpPayInfo.PayType))// 处理积分
                    {
                        PosMemberUtil current = null;
                        // A deep copy of the member is handed to the dialog only when a member is
                        // present and no "JF" detail for that VipID exists yet in the payment
                        // list. In every other case the dialog receives null.
                        if (posMemberUtil != null && posMemberUtil.posMember != null && CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(x => (x.PayType == "JF") && x.VipID == posMemberUtil.posMember.id).Count <= 0)
                        {
                            current = posMemberUtil.DeepCopy<PosMemberUtil>();
                        }
                        using (NewMenberPointPay frmMenberPointPay = new NewMenberPointPay(current))
                        {
                            frmMenberPointPay.TmpPayInfo = tmpPayInfo;
                            frmMenberPointPay.Tag = paytotal;
                            DialogResult dr = frmMenberPointPay.ShowDialog(owner);
                            if (DialogResult.OK == dr)
                            {
                                // The dialog's Tag carries the amount both ways: it goes in as
                                // paytotal and comes back on OK as the amount actually redeemed,
                                // which replaces paytotal.
                                paytotal = Convert.ToDecimal(frmMenberPointPay.Tag);
                            }
                            else
                            {
                                CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                return false;
                            }
                        }
                        tmpPayInfo.PayTotal = paytotal;
                        bool isAdd = false;
                        // HYQBOrJFPay takes isAdd by ref. On failure, isAdd tells whether a
                        // payment line should still be recorded: the line is stored with IsPay = 2
                        // through AddPayDetail, the list is redrawn, and the call still returns
                        // false.
                        if (!_posPayOutNewBc.HYQBOrJFPay(owner, tmpPayInfo, _mFrmNewPayOut, ref isAdd))//调用会员服务
                        {
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            if (isAdd)
                            {
                                tmpPayInfo.IsPay = 2;
                                _posPayOutNewBc.AddPayDetail(tmpPayInfo, 0);
                                ShowPayLst(0);
                            }
                            return false;
                        }
                    }
                    else if (tmpPayInfo.PayType.Contains("HYQB")) //处理储值卡
                    {
                        //判断权限
                        if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, owner))
                        {
                            // Reaching this point means GetSecretKey returned false, so
                            // stored-value payment is refused without authorisation, and none of
                            // the snapshot or member logic below runs.
                            string t3 = "请先获得授权后再操作！";
                            FrmNewConfirmDialog dil = new FrmNewConfirmDialog(true, true, false);
                            dil.SetInit(t3, false, false);
                            dil.ShowDialog(owner);
                            dil.Dispose();
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        //会员已有支付，不支持重算
                        if (CurrUserLogin.CurrSaleTradeInfo.TotalPay > 0)
                        {
                            // This prompt appears when part of the trade is already paid. The flow
                            // goes on to stored-value payment only if the cashier presses OK; any
                            // other answer returns false.
                            FrmNewConfirmDialog dil1 = new FrmNewConfirmDialog(true, true, false);
                            dil1.SetInit("该订单已部分付款，不支持会员重算", "提示", "确定", "取消", true, false, false, false, 10);
                            DialogResult rs2 = dil1.ShowDialog(owner);
                            dil1.Dispose();
                            if (rs2 != DialogResult.OK)
                            {
                                CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                return false;
                            }
                        }
                        //验证金额不能为0
                        if (paytotal.Equals(decimal.Zero))
                        {
                            // A zero amount is rejected outright, before any snapshot is taken or
                            // the member dialog opens.
                            FrmNewConfirmDialog dil2 = new FrmNewConfirmDialog(true, true, false);
                            dil2.SetInit("金额为0不可使用储值支付支付！", "提示", "确定", "取消", true, false, false, false, 10);
                            dil2.ShowDialog(owner);
                            dil2.Dispose();
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        //保存之前的付款信息
                        string tmpPayUnPay = "";
                        // The unpaid text saved here is written back to labUnpaid if the member
                        // dialog is cancelled. Express mode has no pay-out form label to read, so
                        // the requested amount is used instead.
                        if (isExpressPaymen)
                        {
                            tmpPayUnPay = Convert.ToString(paytotal);
                        }
                        else
                        {
                            tmpPayUnPay = _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text.Trim();

                        }
                        // The pay info and every product line are copied through JsonUtil.CopyToT
                        // before the dialog opens. The cancel path puts tmpPayInfo and
                        // CurrRetailProdInfo back from these copies, because the member dialog can
                        // change prices and totals.
                        HistLsPayDetailEntityInfo tmpModelOld = JsonUtil.CopyToT<HistLsPayDetailEntityInfo>(tmpPayInfo, new HistLsPayDetailEntityInfo());
                        List<RetailProdInfo> tmpRetailProds = new List<RetailProdInfo>();
                        foreach (RetailProdInfo item in CurrUserLogin.CurrRetailProdInfo)
                        {
                            tmpRetailProds.Add(JsonUtil.CopyToT<RetailProdInfo>(item, new RetailProdInfo()));
                        }
                        //显示储值卡支付界面
                        using (NewMemberPay frmMemberPay = new NewMemberPay(this, _mFrmNewPayOut, tmpPayUnPay, tmpRetailProds, _isExpressPaymen, isJieZhangForm, true))
                        {
                            frmMemberPay.TmpPayInfo = tmpPayInfo;
                            frmMemberPay.Tag = paytotal;
                            DialogResult dr = DialogResult.Cancel;
                            int vipPayNum = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1 && p.PayType == "HYQB").Count();
                            // The member dialog skips its interactive step (GoToPay) only when
                            // three things hold: the CZPayConfirm option is off, the trade already
                            // has a VipID, and no paid (IsPay == 1) "HYQB" line exists yet.
                            // Otherwise it is shown modally.
                            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.CZPayConfirm && CurrUserLogin.CurrSaleTradeInfo.VipID != default && vipPayNum == 0)
                            {
                                dr = frmMemberPay.GoToPay(owner);
                            }
                            else
                            {
                                dr = frmMemberPay.ShowDialog(owner);
                            }
                            if (DialogResult.OK == dr)
                            {
                                // If the trade already has a member, the form's member is
                                // refreshed only when it is the same id as the dialog's member. If
                                // the trade has no member, the member chosen in the dialog is
                                // bound to the trade and the preference and receivable labels are
                                // redrawn.
                                if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0)
                                {
                                    if (_mFrmNewPayOut.posMemberUtil != null && _mFrmNewPayOut.posMemberUtil.posMember != null && _mFrmNewPayOut.posMemberUtil.posMember.id == frmMemberPay._posMember.id)
                                    {
                                        _mFrmNewPayOut.posMemberUtil.posMember = frmMemberPay._posMember.DeepCopy<belbebex.pos.model.cashierdb.table.PosMember>();
                                    }
                                }
                                else
                                {
                                    // CustType "2", together with the VipID, code and name taken
                                    // from the pay info, marks the trade as a member sale from
                                    // here on.
                                    CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
                                    CurrUserLogin.CurrSaleTradeInfo.VipID = tmpPayInfo.VipID;
                                    CurrUserLogin.CurrSaleTradeInfo.VipCode = tmpPayInfo.vipCode;
                                    CurrUserLogin.CurrSaleTradeInfo.VipName = tmpPayInfo.VipName;
                                    CurrUserLogin.CurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(frmMemberPay._posMember.gradeid);
                                    CurrUserLogin.CurrSaleTradeInfo.MobilePhone = frmMemberPay._posMember.phone1;
                                    _mFrmNewPayOut.frmNewPayOut1.labTotalPreferences.Text = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.DscTotal).ToString("0.00");
                                    // For trades whose TradeFlag is "R" the receivable label shows
                                    // the total negated. The same rule is used wherever
                                    // labReceivable or txtPayOut is written in this method.
                                    _mFrmNewPayOut.frmNewPayOut1.labReceivable.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -CurrUserLogin.CurrSaleTradeInfo.Total : CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00");
                                    _mFrmNewPayOut.posMemberUtil.posMember = frmMemberPay._posMember.DeepCopy<belbebex.pos.model.cashierdb.table.PosMember>();
                                }
                                tmpPayInfo = frmMemberPay.TmpPayInfo;
                                paytotal = Convert.ToDecimal(frmMemberPay.Tag);
                            }
                            else //关闭储值卡支付
                            {
                                // When the dialog closes without a member, the method returns
                                // false at once, without restoring the snapshots or resetting the
                                // customer display.
                                if (frmMemberPay._posMember == null)
                                {
                                    return false;
                                }
                                if (_mFrmNewPayOut.posMemberUtil != null && _mFrmNewPayOut.posMemberUtil.posMember != null && frmMemberPay._posMember != null && _mFrmNewPayOut.posMemberUtil.posMember.id == frmMemberPay._posMember.id)
                                {
                                    _mFrmNewPayOut.posMemberUtil.posMember = frmMemberPay._posMember.DeepCopy<belbebex.pos.model.cashierdb.table.PosMember>();
                                }
                                // 还原金额
                                tmpPayInfo = tmpModelOld;
                                _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = tmpPayUnPay;
                                _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = paytotal.ToString();
                                CurrUserLogin.CurrRetailProdInfo.Clear();
                                foreach (RetailProdInfo item in tmpRetailProds)
                                {
                                    CurrUserLogin.CurrRetailProdInfo.Add(JsonUtil.CopyToT<RetailProdInfo>(item, new RetailProdInfo()));
                                }
                                // Totals are recalculated from the restored product list before
                                // the labels are redrawn. Otherwise the labels would still show
                                // any member pricing the dialog applied.
                                PosCalculate.CalTotal(true, tmpRetailProds, true, false, true, true, false);
                                _mFrmNewPayOut._payOutNewController.neglectSmallChanges(tmpPayInfo.PayType);
                                // Only "HYQB" lines with PayTotal of exactly 0 are removed, so
                                // stored-value lines that already carry an amount stay in the
                                // list.
                                CurrUserLogin.CurrHistLsPayDetailEntityInfo.RemoveAll(v => v.PayTotal == 0 && v.PayType == "HYQB");
                                _mFrmNewPayOut.frmNewPayOut1.labTotalPreferences.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
                                _mFrmNewPayOut.frmNewPayOut1.labReceivable.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -CurrUserLogin.CurrSaleTradeInfo.Total : CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00");
                                PayChange(tmpPayInfo, owner);
                                //修改客显价格
                                CustomerDisplay.CustomDisplayOrderTotal(_mFrmNewPayOut.frmNewPayOut1.labReceivable.Text, false);
                                CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                return false;
                            }
                            // On OK, tmpPayInfo and paytotal now come from the dialog. The amount
                            // is written into the pay info before the member service is called,
                            // and a failure is handled exactly as in the "JF" branch.
                            tmpPayInfo.PayTotal = paytotal;
                            bool isAdd = false;
                            if (!_posPayOutNewBc.HYQBOrJFPay(owner, tmpPayInfo, _mFrmNewPayOut, ref isAdd))//调用会员服务
                            {
                                CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                if (isAdd)
                                {
                                    tmpPayInfo.IsPay = 2;
                                    _posPayOutNewBc.AddPayDetail(tmpPayInfo, 0);
                                    ShowPayLst(0);
                                }
                                return false;
                            }
                        }
                    }
                    #endregion
                    #region 支付宝等
                    else if ("ZFB".Equals(tmpPayInfo.PayType))
                    {
                        // The "ZFB", "WX" and "HZF" branches all refuse a zero amount before
                        // opening the shared payment dialog.
                        if (paytotal.Equals(decimal.Zero))
                        {
                            FrmHelper.ShowOkDialog(owner, "金额为0不可使用支付宝支付");
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        // The instance returned by GetInstance has its pay info and text fields
                        // reset and its amount zeroed before the current amount and pay info are
                        // assigned.
                        var newPaymentInfoDialog = NewPaymentInfoDialog.GetInstance();
                        newPaymentInfoDialog.TmpPayInfo = new HistLsPayDetailEntityInfo();
                        newPaymentInfoDialog.storeNo = string.Empty;
                        newPaymentInfoDialog.pay = 0;
                        newPaymentInfoDialog.lsno = string.Empty;
                        newPaymentInfoDialog.json = string.Empty;
                        newPaymentInfoDialog.tradeNo = string.Empty;

                        newPaymentInfoDialog.pay = paytotal;
                        newPaymentInfoDialog.TmpPayInfo = tmpPayInfo;
                        // SetInit receives 0 here, 1 in the "WX" branch and 2 in the "HZF" branch
                        // as its first argument. Only the "HZF" calls also pass products, payment
                        // code, user id and scan flags.
                        newPaymentInfoDialog.SetInit(0, 0, null, false);
                        DialogResult dialogResult = newPaymentInfoDialog.ShowDialog(owner);
                        if (DialogResult.OK != dialogResult)
                        {
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        // The pay info is taken back from the dialog, which may have replaced or
                        // filled it in. Later steps such as rounding and PayChange work on this
                        // returned object.
                        tmpPayInfo = newPaymentInfoDialog.TmpPayInfo;
                        _log.Info("支付宝支付窗口已关闭");
                    }
                    else if ("WX".Equals(tmpPayInfo.PayType))//微信支付
                    {
                        if (paytotal.Equals(decimal.Zero))
                        {
                            FrmHelper.ShowOkDialog(owner, "金额为0不可使用微信支付");
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        var newPaymentInfoDialog = NewPaymentInfoDialog.GetInstance();
                        newPaymentInfoDialog.TmpPayInfo = new HistLsPayDetailEntityInfo();
                        newPaymentInfoDialog.storeNo = string.Empty;
                        newPaymentInfoDialog.pay = 0;
                        newPaymentInfoDialog.lsno = string.Empty;
                        newPaymentInfoDialog.json = string.Empty;
                        newPaymentInfoDialog.tradeNo = string.Empty;

                        newPaymentInfoDialog.pay = paytotal;
                        newPaymentInfoDialog.TmpPayInfo = tmpPayInfo;
                        newPaymentInfoDialog.SetInit(1, 0, null, false);
                        DialogResult dialogResult = newPaymentInfoDialog.ShowDialog(owner);
                        if (DialogResult.OK != dialogResult)
                        {
                            _log.Info("微信支付窗口已关闭");
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        tmpPayInfo = newPaymentInfoDialog.TmpPayInfo;
                        _log.Info("微信支付窗口已关闭");
                    }
                    else if ("HZF".Equals(tmpPayInfo.PayType))//惠支付
                    {
                        if (paytotal.Equals(decimal.Zero))
                        {
                            FrmHelper.ShowOkDialog(owner, "金额为0不可使用惠支付支付");
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        // dialogResult starts as Cancel, so if no branch below sets it, the flow
                        // treats the outcome as cancelled.
                        DialogResult dialogResult = DialogResult.Cancel;
                        NewPaymentInfoDialog paymentInfoDialog = null;
                        try
                        {
                            paymentInfoDialog = NewPaymentInfoDialog.GetInstance();
                            // When the dialog belongs to another thread, the whole setup and
                            // ShowDialog run through Invoke, and dialogResult is written by the
                            // delegate. Otherwise the same steps run directly on the calling
                            // thread.
                            if (paymentInfoDialog.InvokeRequired)
                            {
                                _log.Info("惠支付窗体跨线程调用");
                                paymentInfoDialog.Invoke(new MethodInvoker(() =>
                                {
                                    paymentInfoDialog.TmpPayInfo = new HistLsPayDetailEntityInfo();
                                    paymentInfoDialog.storeNo = string.Empty;
                                    paymentInfoDialog.pay = 0;
                                    paymentInfoDialog.lsno = string.Empty;
                                    paymentInfoDialog.json = string.Empty;
                                    paymentInfoDialog.tradeNo = string.Empty;

                                    paymentInfoDialog.pay = paytotal;
                                    paymentInfoDialog.TmpPayInfo = tmpPayInfo;
                                    paymentInfoDialog.SetInit(2, 0, _mFrmNewPayOut._retailProdInfos, true, paymentcode, payUserId, false, isScanCodePay, _mFrmNewPayOut.frmNewPayOut1.JiuCanType);
                                    dialogResult = paymentInfoDialog.ShowDialog(owner);
                                }));
                            }
                            else
                            {
                                _log.Info("惠支付窗体主线程调用");
                                paymentInfoDialog.TmpPayInfo = new HistLsPayDetailEntityInfo();
                                paymentInfoDialog.storeNo = string.Empty;
                                paymentInfoDialog.pay = 0;
                                paymentInfoDialog.lsno = string.Empty;
                                paymentInfoDialog.json = string.Empty;
                                paymentInfoDialog.tradeNo = string.Empty;

                                paymentInfoDialog.pay = paytotal;
                                paymentInfoDialog.TmpPayInfo = tmpPayInfo;
                                paymentInfoDialog.SetInit(2, 0, _mFrmNewPayOut._retailProdInfos, true, paymentcode, payUserId, false, isScanCodePay, _mFrmNewPayOut.frmNewPayOut1.JiuCanType);
                                dialogResult = paymentInfoDialog.ShowDialog(owner);
                            }
                        }
                        catch (Exception ex)
                        {
                            // If showing the dialog throws, GetInstance(true) is asked for an
                            // instance and the amount, pay info and SetInit call are repeated
                            // once. An exception from this retry reaches the outer catch.
                            _log.Error("惠支付窗体遇到异常，重新创建惠支付窗体", ex);
                            paymentInfoDialog = NewPaymentInfoDialog.GetInstance(true);
                            paymentInfoDialog.storeNo = string.Empty;
                            paymentInfoDialog.pay = 0;
                            paymentInfoDialog.lsno = string.Empty;
                            paymentInfoDialog.json = string.Empty;
                            paymentInfoDialog.tradeNo = string.Empty;

                            paymentInfoDialog.pay = paytotal;
                            paymentInfoDialog.TmpPayInfo = tmpPayInfo;
                            paymentInfoDialog.SetInit(2, 0, _mFrmNewPayOut._retailProdInfos, true, paymentcode, payUserId, false, isScanCodePay, _mFrmNewPayOut.frmNewPayOut1.JiuCanType);
                            dialogResult = paymentInfoDialog.ShowDialog(owner);
                        }
                        // On a non-OK result, a member found inside the dialog is kept on the
                        // form, but only when the caller passed no member. The call still returns
                        // false.
                        if (DialogResult.OK != dialogResult)
                        {
                            _log.Info("惠支付窗口已关闭1");
                            if (posMemberUtil == null || posMemberUtil.posMember == null)
                            {
                                if (paymentInfoDialog.posMemberUtil != null && paymentInfoDialog.posMemberUtil.posMember != null && _mFrmNewPayOut != null)
                                {
                                    _mFrmNewPayOut.posMemberUtil = paymentInfoDialog.posMemberUtil;
                                }
                            }
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        tmpPayInfo = paymentInfoDialog.TmpPayInfo;
                        // Result 3 records the current attempt through AddPayInfo, with -999
                        // passed as the second, by-ref argument and LastUpdateAt stamped. It then
                        // refills the amount box with what is still owed and returns false so a
                        // new scan can start.
                        if (paymentInfoDialog.IsSearchSucces == 3) //重新扫码支付
                        {
                            _log.Info($"重新支付：关闭本次支付，记录异常支付状态结果未知：{tmpPayInfo.PayName}-{tmpPayInfo.PayTotal}");
                            int unknown = -999;
                            tmpPayInfo.LastUpdateAt = DateTime.Now;
                            AddPayInfo(ref tmpPayInfo, ref unknown); //添加惠支付记录
                            ShowPayLst(0);
                            //获取当前的未付余额
                            decimal leftMoneyScan = CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                            //如果是手动输入的金额
                            decimal leftMoneyScanTmp;
                            // A hand-entered amount that parses replaces the computed balance. For
                            // example, Total 100 and TotalPay 30 give 70, but _handPayOutAmount
                            // "50" makes it 50, and a TradeFlag of "R" then shows "-50.00".
                            if (!string.IsNullOrEmpty(_mFrmNewPayOut._handPayOutAmount) && decimal.TryParse(_mFrmNewPayOut._handPayOutAmount, out leftMoneyScanTmp))
                            {
                                leftMoneyScan = leftMoneyScanTmp;
                            }
                            //设置付款金额
                            _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -leftMoneyScan : leftMoneyScan).ToString("0.00");
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        else if (paymentInfoDialog.IsSearchSucces == 4)  //重新发起支付
                        {
                            // Result 4 adopts the dialog's member on the form, runs
                            // neglectSmallChanges for this pay type, and re-enters
                            // EnterTranOverDeal with the new balance Total - TotalPay. All other
                            // arguments are passed through unchanged, and the nested call's result
                            // is returned.
                            if (_mFrmNewPayOut != null)
                            {
                                _mFrmNewPayOut.posMemberUtil = paymentInfoDialog.posMemberUtil;
                            }
                            neglectSmallChanges(tmpPayInfo.PayType);
                            return EnterTranOverDeal(paymentInfoDialog.posMemberUtil, tmpPayInfo, CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay, isfinish, sign, clickCount, bDirectBill, YHQamount, isExpressPaymen, frmowner, paymentcode, saleType, payUserId, isJieZhangForm, JHTGCheckFinish, isScanCodePay);
                        }
                        else
                        {
                            // Only when the caller had no member and the dialog supplied one is
                            // the amount taken from the returned pay info. That way a member
                            // payment inserted by the dialog is reflected in paytotal.
                            if (posMemberUtil == null || posMemberUtil.posMember == null)
                            {
                                if (paymentInfoDialog.posMemberUtil != null && paymentInfoDialog.posMemberUtil.posMember != null)
                                {
                                    if (_mFrmNewPayOut != null)
                                    {
                                        _mFrmNewPayOut.posMemberUtil = paymentInfoDialog.posMemberUtil;
                                    }
                                    paytotal = tmpPayInfo.PayTotal;  //插入会员支付方式,重新计算付款方式的总值

                                }
                            }
                        }
                        _log.Info("惠支付窗口已关闭2");
                    }
                    #endregion
                    #region 优惠券
                    else if ("YHQ".Equals(tmpPayInfo.PayType))
                    {
                        //创建优惠券支付信息
                        var model = new CouponViewModel(){FixedAmount = paytotal, CouponAmount = YHQamount, PayInfo = tmpPayInfo, OpenType = 0};
                        // Each coupon-type branch builds a CouponViewModel whose OpenType selects
                        // the screen: 0 for "YHQ", 1 for "MZK", 2 for "MYQ", 3 for "DYQ" and 4 for
                        // "JHTG". Only "YHQ" passes the separate YHQamount as CouponAmount; the
                        // others pass paytotal.
                        using (FrmNewYHQPayment frm = new FrmNewYHQPayment(model))
                        {
                            DialogResult dialogResult = frm.ShowDialog(owner);
                            if (DialogResult.OK != dialogResult)
                            {
                                if (frm != null)
                                {
                                    frm.Dispose();
                                    _log.Info("优惠券核销窗口已关闭");
                                }
                                // Even after cancel, isAddPayInfo being set means the form added a
                                // payment line, so the list is redrawn before returning false.
                                if (frm.isAddPayInfo)
                                {
                                    ShowPayLst(0);
                                }
                                CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                return false;
                            }
                            else
                            {
                                // On OK, the coupon's pay info, its code (stored in otherCode) and
                                // its PayTotal replace the local values, so all later checks use
                                // the amount the coupon actually covered.
                                tmpPayInfo = model.PayInfo;
                                tmpPayInfo.otherCode = model.CouponCode;
                                paytotal = tmpPayInfo.PayTotal;
                                _log.Info("优惠券核销窗口已关闭");
                            }
                        }
                    }
                    else if ("MZK".Equals(tmpPayInfo.PayType))//面值卡
                    {
                        //验证金额不能为0
                        if (paytotal.Equals(decimal.Zero))
                        {
                            FrmHelper.ShowOkDialog(owner, "金额为0不可使用面值卡支付");
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        else
                        {
                            // Unlike "YHQ", the card and coupon screens below also receive
                            // IsQuickPay from the express-payment flag, and they cap CouponAmount
                            // at the requested amount.
                            var model = new CouponViewModel() { FixedAmount = paytotal, CouponAmount = paytotal, PayInfo = tmpPayInfo, OpenType = 1 , IsQuickPay= _isExpressPaymen };
                            using (FrmNewYHQPayment frm = new FrmNewYHQPayment(model))
                            {
                                DialogResult dialogResult = frm.ShowDialog(owner);
                                if (DialogResult.OK != dialogResult)
                                {
                                    if (frm != null)
                                    {
                                        frm.Dispose();
                                        _log.Info("面值卡窗口已关闭");
                                    }
                                    if (frm.isAddPayInfo)
                                    {
                                        ShowPayLst(0);
                                    }
                                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                    return false;
                                }
                                else
                                {
                                    tmpPayInfo = model.PayInfo;
                                    tmpPayInfo.otherCode = model.CouponCode;
                                    paytotal = tmpPayInfo.PayTotal;
                                    _log.Info("面值卡窗口已关闭");
                                }
                            }
                        }
                    }
                    else if ("MYQ".Equals(tmpPayInfo.PayType))//米雅券
                    {
                        //验证金额不能为0
                        if (paytotal.Equals(decimal.Zero))
                        {
                            FrmHelper.ShowOkDialog(_mFrmNewPayOut.FindForm(), "金额为0不可使用米雅券支付");
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        else
                        {
                            // Only one paid (IsPay == 1) "MYQ" line is allowed per trade. A second
                            // one is refused before its dialog opens.
                            if(CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.PayType == "MYQ" && p.IsPay == 1).Count() > 0)
                            {
                                FrmHelper.ShowOkDialog(_mFrmNewPayOut.FindForm(), "本单已经使用米雅券，不可重复使用米雅券支付！");
                                CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                return false;
                            }
                            var model = new CouponViewModel() { FixedAmount = paytotal, CouponAmount = paytotal, PayInfo = tmpPayInfo, OpenType = 2, IsQuickPay = _isExpressPaymen };
                            using (FrmNewYHQPayment frm = new FrmNewYHQPayment(model))
                            {
                                DialogResult dialogResult = frm.ShowDialog(_mFrmNewPayOut.FindForm());
                                if (DialogResult.OK != dialogResult)
                                {
                                    if (frm != null)
                                    {
                                        _log.Info("米雅券窗口已关闭");
                                    }
                                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                    return false;
                                }
                                else
                                {
                                    tmpPayInfo = model.PayInfo;
                                    tmpPayInfo.otherCode = model.CouponCode;
                                    paytotal = tmpPayInfo.PayTotal;
                                    _log.Info("米雅券窗口已关闭");
                                }
                            }
                        }
                    }
                    else if("DYQ".Equals(tmpPayInfo.PayType)) //抖音券
                    {
                        //验证金额不能为0
                        if (paytotal.Equals(decimal.Zero))
                        {
                            FrmHelper.ShowOkDialog(_mFrmNewPayOut.FindForm(), "金额为0不可使用抖音券支付");
                            return false;
                        }
                        else
                        {
                            // The "DYQ" branch follows the "MYQ" flow but does no single-use
                            // check.
                            var model = new CouponViewModel() { FixedAmount = paytotal, CouponAmount = paytotal, PayInfo = tmpPayInfo, OpenType = 3, IsQuickPay = _isExpressPaymen };
                            using (FrmNewYHQPayment frm = new FrmNewYHQPayment(model))
                            {
                                DialogResult dialogResult = frm.ShowDialog(_mFrmNewPayOut.FindForm());
                                if (DialogResult.OK != dialogResult)
                                {
                                    if (frm != null)
                                    {
                                        _log.Info("抖音券窗口已关闭");
                                    }
                                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                    return false;
                                }
                                else
                                {
                                    tmpPayInfo = model.PayInfo;
                                    tmpPayInfo.otherCode = model.CouponCode;
                                    paytotal = tmpPayInfo.PayTotal;
                                    _log.Info("抖音券窗口已关闭");
                                }
                            }
                        }
                    }
                    else if ("JHTG".Equals(tmpPayInfo.PayType) && !JHTGCheckFinish)
                    {
                        //验证金额不能为0
                        if (paytotal.Equals(decimal.Zero))
                        {
                            FrmHelper.ShowOkDialog(_mFrmNewPayOut.FindForm(), "金额为0不可使用聚合团购支付");
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        else
                        {
                            //创建优惠券支付信息
                            var model = new CouponViewModel() { FixedAmount = paytotal, CouponAmount = paytotal, PayInfo = tmpPayInfo, IsQuickPay = _isExpressPaymen, OpenType = 4 };
                            // "JHTG" runs its dialog only when the caller has not set
                            // JHTGCheckFinish. With that flag true, none of these branches match
                            // and the pay info goes straight to the change and amount checks.
                            using (FrmJHTGPayment frm = new FrmJHTGPayment(model))
                            {
                                DialogResult dialogResult = frm.ShowDialog(_mFrmNewPayOut.FindForm());
                                if (DialogResult.OK != dialogResult)
                                {
                                    if (frm != null)
                                    {
                                        _log.Info("聚合团购窗口已关闭");
                                    }
                                    if (frm.isAddPayInfo)
                                    {
                                        ShowPayLst(0);
                                    }
                                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                    return false;
                                }
                                else
                                {
                                    //这里处理团购券带出商品的核销逻辑
                                    if (frm.IsProdCoupon)
                                    {
                                        // When the group-buy coupon carries products,
                                        // AfterProdCouponCheck builds the pay info from the
                                        // channel code, the returned products and the coupon
                                        // codes. Otherwise the model's pay info is used as is.
                                        var channelCode = model.PayInfo.belbebexChannelCode;
                                        tmpPayInfo = AfterProdCouponCheck(channelCode, frm.JhtgProd, frm.ListCoupunCode, model.PayInfo);//这里处理带出团购券带出的商品
                                    }
                                    else
                                    { //这里处理普通的优惠券
                                        tmpPayInfo = model.PayInfo;
                                    }
                                    paytotal = tmpPayInfo.PayTotal;
                                    _log.Info("聚合团购窗口已关闭");
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    // The "退货" step skips every method-specific dialog above and only sets this
                    // flag.
                    ishoujierefound = true;
                }
                //找零、会员储值判断
                if (paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay >= CurrUserLogin.CurrSaleTradeInfo.Total)
                {
                    // Change = paid now + paid before - total - stored. For example, paytotal 100,
                    // TotalPay 0, Total 85 and stored 5 give Change 10, and cash (CSH) later
                    // lowers paytotal by 5 to 95.
                    CurrUserLogin.CurrSaleTradeInfo.Change = paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay - CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.stored;
                    // Because && binds tighter than ||, a confirmation is needed when the type is
                    // neither "WX" nor "ZFB" and either Change is positive or the type is "CSH"
                    // with stored value above zero.
                    if ((tmpPayInfo.PayType != "WX" && tmpPayInfo.PayType != "ZFB") && (CurrUserLogin.CurrSaleTradeInfo.Change > 0 || tmpPayInfo.PayType.Equals("CSH") && CurrUserLogin.CurrSaleTradeInfo.stored > 0))
                    {
                        // With PaymenConfirmation on, non-cash types show a change prompt only for
                        // non-voucher "ZDY" methods, and Change is then zeroed for every non-cash
                        // type. With the option off, Change is left as computed.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.PaymenConfirmation)
                        {
                            if (tmpPayInfo.PayType != "CSH")
                            {
                                if (tmpPayInfo.PayType.Contains("ZDY") && !tmpPayInfo.isvoucher)
                                {
                                    CurrUserLogin.CurrSaleTradeInfo.ChangeStr = CurrUserLogin.CurrSaleTradeInfo.Change.ToString("0.00");
                                    using (FrmNewConfirmDialog dilg = new FrmNewConfirmDialog(true,true,false))
                                    {
                                        dilg.lblText.Text = "收款：" + (paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay).ToString("0.00") + "元    找零：" + CurrUserLogin.CurrSaleTradeInfo.ChangeStr + "元\r\n请确认找零后完成交易";
                                        dilg.lblText.FontSize = ui.metro.LabelFontSize.MediumBold;
                                        dilg.btnCancel.Text = "取消";
                                        dilg.btnOk.Text = "确认";
                                        if (DialogResult.Cancel == dilg.ShowDialog(owner))
                                        {
                                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                            return false;
                                        }
                                    }
                                }
                                CurrUserLogin.CurrSaleTradeInfo.Change = decimal.Zero;
                            }
                            else
                            {
                                // For "CSH" the prompt text depends on stored value and change: it
                                // shows change with stored value, stored value alone, or change
                                // alone. Cancel aborts the payment before VipStored runs.
                                CurrUserLogin.CurrSaleTradeInfo.ChangeStr = CurrUserLogin.CurrSaleTradeInfo.Change.ToString("0.00");
                                using (FrmNewConfirmDialog dilg = new FrmNewConfirmDialog(true, true, false))
                                {
                                    dilg.lblText.Text = "收款：" + (paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay).ToString("0.00");
                                    string tips = string.Empty;
                                    if (CurrUserLogin.CurrSaleTradeInfo.stored > 0)
                                    {
                                        if (CurrUserLogin.CurrSaleTradeInfo.Change > 0)
                                        {
                                            tips = "收款：" + (paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay).ToString("0.00") + "元\r\n找零：" + CurrUserLogin.CurrSaleTradeInfo.ChangeStr + "元，零钱储值：" + CurrUserLogin.CurrSaleTradeInfo.stored.ToString() + "元\r\n请确认找零后完成交易";
                                        }
                                        else
                                        {
                                            tips = "收款：" + (paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay).ToString("0.00") + "元    零钱储值：" + CurrUserLogin.CurrSaleTradeInfo.stored.ToString() + "元\r\n请确认找零后完成交易";

                                        }

                                    }
                                    else
                                    {
                                        tips = "收款：" + (paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay).ToString("0.00") + "元    找零：" + CurrUserLogin.CurrSaleTradeInfo.ChangeStr + "元\r\n请确认找零后完成交易";
                                        dilg.lblText.FontSize = ui.metro.LabelFontSize.MediumBold;
                                    }
                                    dilg.lblText.Text = tips;
                                    dilg.lblText.FontSize = ui.metro.LabelFontSize.MediumBold;
                                    dilg.btnCancel.Text = "取消";
                                    dilg.btnOk.Text = "确认";
                                    if (DialogResult.Cancel == dilg.ShowDialog(owner))
                                    {
                                        CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    // Cash overpayment set aside as stored value is written to the member through
                    // VipStored before the payment is recorded. A failure there returns false, and
                    // on success the stored part is taken off paytotal.
                    if (tmpPayInfo.PayType.Equals("CSH") && CurrUserLogin.CurrSaleTradeInfo.stored > 0)
                    {
                        if (!VipStored(owner, tmpPayInfo.id, CurrUserLogin.CurrSaleTradeInfo.stored, tmpPayInfo))
                        {
                            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                            return false;
                        }
                        paytotal -= CurrUserLogin.CurrSaleTradeInfo.stored;
                    }
                }

                #region 检查付款金额 Start
                // changeTotal is cleared at this point, and it is set from Change only after the
                // sale-saving step further down.
                changeTotal = 0;
                // If the trade was already overpaid before this call, the method returns true at
                // once without recording this payment.
                if (CurrUserLogin.CurrSaleTradeInfo.TotalPay.CompareTo(CurrUserLogin.CurrSaleTradeInfo.Total) > 0)
                {
                    return true;
                }
                // Negative amounts are refused outside the "退货" step. ClearPayInput resets the
                // input for this pay info.
                if (CurrUserLogin.Mstep != "退货" && paytotal.CompareTo(0.00M) < 0)
                {
                    string t2 = "输入的金额不正确，请重新输入！";
                    FrmNewConfirmDialog dil = new FrmNewConfirmDialog(true, true, false);
                    dil.SetInit(t2, false, false);
                    dil.ShowDialog(owner);
                    dil.Dispose();
                    ClearPayInput(tmpPayInfo);
                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                    return false;
                }

                // OriginTotal keeps the amount in the method's own currency. leftMoney is its
                // absolute value, and tmpLeftMoney is the absolute balance still owed, converted
                // by CalcWBTotal when the exchange rate is not 100.
                tmpPayInfo.OriginTotal = paytotal;//原币金额:设置 
                leftMoney = Math.Abs(tmpPayInfo.OriginTotal);

                if (tmpPayInfo.ExchgRate.CompareTo(100.00M) == 0)//总额:设置 
                {
                    tmpLeftMoney = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay);
                }
                else
                {
                    tmpLeftMoney = Math.Abs(CalcWBTotal(CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay, tmpPayInfo.ExchgRate));
                }

                // A rate of 100 means no conversion. Otherwise PayTotal = OriginTotal * rate /
                // 100, rounded to two places. For example, OriginTotal 50 at rate 80 gives
                // PayTotal 40.00.
                if (tmpPayInfo.ExchgRate.CompareTo(100.0M) == 0)
                {
                    tmpPayInfo.PayTotal = Math.Round(tmpPayInfo.OriginTotal, 2);
                }
                else
                {
                    tmpPayInfo.PayTotal = Math.Round(tmpPayInfo.OriginTotal * tmpPayInfo.ExchgRate / 100.00M, 2);
                }
                // An amount may exceed the balance by at most MaxParValue, except for "YHQ",
                // "MTTG", "DYQ" and "JHTG". For example, leftMoney 150 against a balance of 85
                // with MaxParValue 50 is 150 > 135, so it is rejected and the hand-entered amount
                // is cleared.
                if (leftMoney.CompareTo(tmpLeftMoney + (decimal)CurrUserLogin.CurrReadAllOpt.PosOptPrm.MaxParValue) > 0
                    && (!tmpPayInfo.PayType.Equals("YHQ"))
                    && (!tmpPayInfo.PayType.Equals("MTTG"))
                    && (!tmpPayInfo.PayType.Equals("DYQ")) && (!tmpPayInfo.PayType.Equals("JHTG")))
                {
                    string t2 = "付款金额过大，请重新输入！";
                    FrmNewConfirmDialog dil = new FrmNewConfirmDialog(true, true, false);
                    dil.SetInit(t2, false, false);
                    dil.ShowDialog(owner);
                    dil.Dispose();
                    _mFrmNewPayOut._handPayOutAmount = string.Empty;
                    ClearPayInput(tmpPayInfo);
                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                    return false;
                }

                // Types "6", "7" and "8" allow only the fixed 0.0056 over the balance. Type "6"
                // gets its own message, while "7" and "8" share another.
                if (tmpPayInfo.PayType == "6" || tmpPayInfo.PayType == "7" || tmpPayInfo.PayType == "8")
                {
                    if (leftMoney.CompareTo(tmpLeftMoney + 0.0056M) > 0)
                    {
                        if (tmpPayInfo.PayType == "6")
                        {
                            string t2 = "积分支付金额过大，请重新输入！";
                            FrmNewConfirmDialog dil = new FrmNewConfirmDialog(true, true, false);
                            dil.SetInit(t2, false, false);
                            dil.ShowDialog(owner);
                            dil.Dispose();
                        }
                        else
                        {
                            string t2 = "储值卡支付金额过大，请重新输入！";
                            FrmNewConfirmDialog dil = new FrmNewConfirmDialog(true, true, false);
                            dil.SetInit(t2, false, false);
                            dil.ShowDialog(owner);
                            dil.Dispose();
                        }
                        ClearPayInput(tmpPayInfo);
                        CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                        return false;
                    }
                }
                #endregion 检查付款金额 end
                #region 外部预留接口代码
                // Whatever the device returns is later stored in the pay info's Memo. It stays
                // empty when no device call is made.
                string deviceResult = "";//如果打银联小票失败则弹出一个错误提示
                try
                {
                    // The bank-card device is called only when payCodeNew is "CRD" and BankPosType
                    // is 1. payCodeNew is cleared at once, so the next call will not charge the
                    // device unless the code is set again.
                    if (payCodeNew == "CRD" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType == 1)
                    {
                        payCodeNew = "";
                        byte[] bankposMsg = new byte[40 + 1 - 8];
                        byte[] bankposMsgBack = new byte[40];
                        // The request is the tenant code and the cashier code, each padded to 10
                        // characters, then a one-letter deal type, then the amount as 12
                        // zero-padded digits.
                        string _tenantCode = CurrUserLogin.PosTenantCode.PadRight(10, ' ');  //租户代码
                        string _cashierCode = CurrUserLogin.CurrentUserRight.CashierCode.ToString().PadRight(10, ' ');  //工号
                        string dealtype = "";
                        // The amount is sent in hundredths. For example, leftMoney 12.34 becomes
                        // 1234 and then "000000001234". Convert.ToInt32 rounds a half to the
                        // nearest even value.
                        int aminnt = (Convert.ToInt32(leftMoney * 100));
                        string amount = aminnt.ToString().PadLeft(12, '0');
                        if (CurrUserLogin.Mstep == "交易")
                        {
                            dealtype = "C";
                            CreditTrans.creditTrans((Encoding.Default.GetBytes(_tenantCode + _cashierCode + dealtype + amount)), bankposMsgBack);
                            deviceResult = Encoding.Default.GetString(bankposMsgBack);
                            // The device reply counts as success only when its first two
                            // characters are "00". Deal type "C" is used in the "交易" step and "D"
                            // in the "退货" step, and any other step sends nothing.
                            if (deviceResult.Substring(0, 2) != "00")
                            {
                                CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                return false;
                            }
                        }
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            dealtype = "D";
                            CreditTrans.creditTrans((Encoding.Default.GetBytes(_tenantCode + _cashierCode + dealtype + amount)), bankposMsgBack);
                            deviceResult = Encoding.Default.GetString(bankposMsgBack);
                            if (deviceResult.Substring(0, 2) != "00")
                            {
                                CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                return false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the device call is shown to the cashier and logged, and
                    // the call returns false, so no payment is recorded.
                    string t2 = "请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！";
                    FrmNewConfirmDialog dil = new FrmNewConfirmDialog(true, true, false);
                    dil.SetInit(t2, false, false);
                    dil.ShowDialog(owner);
                    dil.Dispose();
                    _log.Error("请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！", ex);
                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                    return false;
                }

                // LsNo must have at least 8 characters, or Substring throws into the outer catch
                // and the call returns false. The last 8 must be digits that fit in an int.
                int i = CurrUserLogin.CurrSaleTradeInfo.LsNo.Length;
                decimal lsNoLastFour = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(i - 4, 4));
                decimal lsNoLastEight = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(i - 8, 8));
                // Memo and LastUpdateAt are stamped on the pay info just before it is handed to
                // PayChange.
                tmpPayInfo.Memo = deviceResult;
                tmpPayInfo.LastUpdateAt = DateTime.Now;
                #endregion
                // A non-empty eFutureMember.CardNo overrides the pay info's VipID and is copied to
                // eFutureRcode. If it does not parse as an Int64, the exception reaches the outer
                // catch.
                if (!string.IsNullOrEmpty(eFutureMember.CardNo))
                {
                    tmpPayInfo.VipID = Convert.ToInt64(eFutureMember.CardNo);
                    CurrUserLogin.CurrSaleTradeInfo.eFutureRcode = eFutureMember.CardNo;
                }
                // PayChange returning false means the payment was not accepted. The input is
                // cleared, the amount box is refilled with the unpaid balance (converted for
                // non-100 rates), and the method returns false.
                if (!PayChange(tmpPayInfo, owner))
                {
                    ClearPayInput(tmpPayInfo);
                    // In the converted branch an unreadable unpaid label falls back to 0.00. In
                    // the rate-100 branch a parse failure instead reaches the outer catch.
                    if (Convert.ToDecimal(tmpPayInfo.ExchgRate).CompareTo(100.00M) != 0)
                    {
                        try
                        {
                            leftMoney = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text.Trim());
                        }
                        catch
                        {
                            leftMoney = 0.00M;
                        }
                        leftMoney = CalcWBTotal(leftMoney, tmpPayInfo.ExchgRate);
                    }
                    else
                    {
                        leftMoney = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text.Trim());
                    }
                    // isfinish only controls whether the "still owed" message is shown. The amount
                    // box is refilled and focused either way.
                    if (isfinish)
                    {
                        string t2 = string.Empty;
                        t2 = "付款不足，还差" + _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text + "元！";
                        FrmNewConfirmDialog dil = new FrmNewConfirmDialog(true, true, false);
                        dil.SetInit(t2, false, false);
                        dil.ShowDialog(owner);
                        dil.Dispose();
                    }
                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = leftMoney.ToString("0.00");
                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Focus();
                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.SelectAll();
                    return false;
                }

                #region 处理会员补收款会员储值的显示相关问题
                // Lines of type "6" or "8" are collected here, and isIntegralPay records whether
                // any exist.
                List<HistLsPayDetailEntityInfo> lstHistLsPayDetailEntityInfo = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => p.PayType == "6" || p.PayType == "8").ToList();
                bool isIntegralPay = false;
                if (lstHistLsPayDetailEntityInfo != null)
                {
                    isIntegralPay = lstHistLsPayDetailEntityInfo.Count > 0;
                }
                bool isSameRate = true;
                DateTime currDateTime = DateTime.Now;
                string currDateTimeStr = currDateTime.ToString("yyyy-MM-dd hh:mm:ss");
                // Paid lines of type "9" are skipped. A line of type "0", "6", "7" or "8", or any
                // line at rate 100, marks the rates as mixed and stops the loop. Otherwise the
                // OriginTotals of lines sharing one rate are added to leftMoney.
                foreach (HistLsPayDetailEntityInfo paidItem in CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1))
                {
                    if (paidItem.PayType == "9")
                    {
                        continue;
                    }
                    if (paidItem.PayType == "0" || paidItem.PayType == "6" || paidItem.PayType == "7" || paidItem.PayType == "8" || paidItem.ExchgRate == 100M)
                    {
                        isSameRate = false;
                        break;
                    }
                    // A tmpLeftMoney above 100 is replaced by the current line's rate, so the
                    // first paid line sets the rate that the following lines are compared with.
                    if (tmpLeftMoney.CompareTo(100.0M) > 0)
                    {
                        tmpLeftMoney = paidItem.ExchgRate;
                    }
                    if (tmpLeftMoney.CompareTo(paidItem.ExchgRate) != 0)
                    {
                        isSameRate = false;
                        break;
                    }
                    leftMoney += paidItem.OriginTotal;
                }
                // With mixed rates, the per-currency sum is dropped and leftMoney is set to the
                // trade's TotalPay.
                if (!isSameRate)
                {
                    leftMoney = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                }
                // An empty ChangeStr, or one without a space, makes tmpLeftMoney equal Change. A
                // null ChangeStr would throw at Contains and reach the outer catch.
                string changeStr = CurrUserLogin.CurrSaleTradeInfo.ChangeStr;
                if (changeStr == "" || !changeStr.Contains(' '))
                {
                    tmpLeftMoney = CurrUserLogin.CurrSaleTradeInfo.Change;
                    if (changeStr != "")
                    {
                        leftMoney = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                    }
                }
                else
                {
                    // Only the text before the first space is parsed as the change amount.
                    // Unparseable text gives 0.00, and the amount is added to leftMoney only when
                    // all rates matched.
                    int spaceIndex = changeStr.IndexOf(' ');
                    string changeText = "";
                    if (spaceIndex != -1)
                    {
                        changeText = changeStr.Substring(0, spaceIndex);
                    }
                    try
                    {
                        tmpLeftMoney = Convert.ToDecimal(changeText);
                    }
                    catch
                    {
                        tmpLeftMoney = 0.00M;
                    }
                    if (isSameRate)
                    {
                        leftMoney += tmpLeftMoney;
                    }
                }
                // changeTotal gets the final Change here, after the confirmation step may have
                // zeroed it for non-cash types.
                changeTotal = CurrUserLogin.CurrSaleTradeInfo.Change;
                // When IsTrade is off and sign is not 1, the sale is saved, printed and reset
                // here. Otherwise the else branch keeps the trade's totals and paid lines across a
                // reset.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTrade && sign != 1)
                {
                    // With IsLaunchTable on, PayAfterWaitingGoodsDeal runs for this LsNo before
                    // SaveSaleInfo, except when bDirectBill is set.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && !bDirectBill)
                    {
                        PosCalculate.PayAfterWaitingGoodsDeal(CurrUserLogin.CurrSaleTradeInfo.LsNo, owner);
                    }
                    if (_posPayOutNewBc.SaveSaleInfo(sign, _mFrmNewPayOut._retailProdInfos, posMemberUtil,bDirectBill,saleType,owner))
                    {
                        // Printing is skipped when FrmNewPayMeony.Sign equals WaiMaiDingDan. The
                        // direct-bill trade info is copied first and then passed to
                        // PayOutPrintAndBroadcast.
                        if (FrmNewPayMeony.Sign != FrmNewPayMeony.WaiMaiDingDan)
                        {
                            //打印
                            _isDictBill = bDirectBill;
                            directBillTradeInfocopy = JsonUtil.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrReadAllOpt.DirectBillTradeInfo, new CurrTradeInfo());
                            _posPayOutNewBc.PayOutPrintAndBroadcast(owner,_isDictBill,directBillTradeInfocopy, _saleType, ishoujierefound || 2 == FrmNewPayMeony.Sign);
                            //POP 取餐码广播
                        }
                        // PayOutBroadcast runs after every successful save, whether or not
                        // printing ran. TradeDataReset is then called with true as its second
                        // argument, while the failure path passes false.
                        _posPayOutNewBc.PayOutBroadcast(owner, payCodeNew, CurrUserLogin.Mstep);
                        //重置订单数据
                        PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                    }
                    else
                    {
                        // A failed save shows an error and resets the trade data with false as the
                        // second argument, then returns false.
                        string t2 = "交易失败，请重试";
                        FrmNewConfirmDialog dil = new FrmNewConfirmDialog(true, true, false);
                        dil.SetInit(t2, false, false);
                        dil.ShowDialog(owner);
                        dil.Dispose();

                        //重置订单数据
                        PosCalculate.TradeDataReset(false, false, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                        return false;
                    }
                }
                #endregion
                else
                {
                    #region 全部付完,进行异常结账
                    // Paid lines, LsNo and LastLsNo are captured before TradeDataReset and written
                    // back after it, so the trade keeps its numbers and paid lines across the
                    // reset.
                    List<HistLsPayDetailEntityInfo> tmpHistLsPayDetailEntityInfos = new List<HistLsPayDetailEntityInfo>();
                    foreach (HistLsPayDetailEntityInfo payItem in CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1))
                    {
                        tmpHistLsPayDetailEntityInfos.Add(JsonUtil.CopyToT<HistLsPayDetailEntityInfo>(payItem, new HistLsPayDetailEntityInfo()));
                    }
                    string tmpLsno = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                    string tmpLastLsNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
                    if (CurrUserLogin.PosOrderDetails != null)
                    {
                        // The loop runs over PosOrderDetails but reads CurrRetailProdInfo at the
                        // same index, so the product list must hold at least as many items or the
                        // indexer throws into the outer catch.
                        for (int i2 = 0; i2 < CurrUserLogin.PosOrderDetails.Count; i2++)
                        {
                            var item = CurrUserLogin.CurrRetailProdInfo[i2];
                            // Actual unit price = (Quantity * SalePrice * DscRate / 100 - MljTotal
                            // - DscTotal) / Quantity. For example, 2 units at 10 with DscRate 90,
                            // MljTotal 1 and DscTotal 1 give (18 - 2) / 2 = 8, and a total of 16.
                            // A Quantity of 0 throws into the outer catch.
                            CurrUserLogin.PosOrderDetails[i2].salepriceactual = (item.Quantity * item.SalePrice * item.DscRate / 100 - item.MljTotal - item.DscTotal) / item.Quantity;
                            CurrUserLogin.PosOrderDetails[i2].cashierdiscount = item.DscTotal;
                            // Free lines have their total, received amount and actual price all
                            // set to 0. Other lines are set to Quantity times the actual price.
                            if (item.IsFree == true)
                            {
                                CurrUserLogin.PosOrderDetails[i2].totalamount = 0;
                                CurrUserLogin.PosOrderDetails[i2].receivedamount = 0;
                                CurrUserLogin.PosOrderDetails[i2].salepriceactual = 0;
                            }
                            else
                            {
                                CurrUserLogin.PosOrderDetails[i2].totalamount = item.Quantity * CurrUserLogin.PosOrderDetails[i2].salepriceactual;
                                CurrUserLogin.PosOrderDetails[i2].receivedamount = CurrUserLogin.PosOrderDetails[i2].totalamount;
                            }
                        }
                    }
                    // The discount, free and auto-discount totals and the trade total are saved
                    // before TradeDataReset and assigned back right after it.
                    var dscTotal = CurrUserLogin.CurrSaleTradeInfo.DscTotal;
                    var freeTotal = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                    var autoDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                    var totalSalePrice = CurrUserLogin.CurrSaleTradeInfo.Total;
                    PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                    CurrUserLogin.CurrSaleTradeInfo.DscTotal = dscTotal;
                    CurrUserLogin.CurrSaleTradeInfo.FreeTotal = freeTotal;
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = autoDscTotal;
                    CurrUserLogin.CurrSaleTradeInfo.Total = totalSalePrice;
                    CurrUserLogin.CurrSaleTradeInfo.LastLsNo = tmpLastLsNo;
                    CurrUserLogin.CurrSaleTradeInfo.LsNo = tmpLsno;
                    // The saved paid lines are added back through JsonUtil.CopyToT after the
                    // reset.
                    foreach (var item in tmpHistLsPayDetailEntityInfos)
                    {
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(JsonUtil.CopyToT<HistLsPayDetailEntityInfo>(item, new HistLsPayDetailEntityInfo()));
                    }
                    #endregion
                }
                // The eFutureMember card fields are cleared only on the paths that reach this
                // point. Early returns above leave them as they were.
                eFutureMember.StoredCardNo = "";
                eFutureMember.CardNo = "";
                eFutureMember.MemberName = "";
                eFutureMember.CardStatus = "";
                eFutureMember.CardMaxDate = "";
                eFutureMember.CardTrack = "";
                eFutureMember.MemberValue = 0;
                eFutureMember.IsMember = "";
                eFutureMember.IsAddValue = "";
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception in the flow is logged with its stack trace and turns the result
                // into false. The lines after the finally block still run.
                _log.Error(ex.StackTrace);
                _log.Error($"选择结算方式异常-{tmpPayInfo.PayName}", ex);
                succeeded = false;
            }
            finally
            {
                // The finally block logs the end of every call, including early returns and
                // exceptions.
                _log.DebugFormat("EnterTranOverDeal 结算方式-{0} 处理结束", tmpPayInfo.PayName);
            }
            // These eFuture counters and the eFutureCZK reference are reset only when control gets
            // past the try block, that is, on normal completion or after an exception, and not
            // after an early return.
            CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZK = null;
            return succeeded;
        }
    }
}
