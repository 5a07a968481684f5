/*
 * Handles the checkout form's lifecycle and input events: closing, loading, entry of the tendered
 * amount, and coupon redemption. Closing works in one of two ways. After a forced cash-drawer
 * opening it cancels itself. Otherwise, when canClose is false, it may void the whole sale
 * (uploading earlier HZF payment records on a background thread and closing the table order), then
 * clears the stored transaction, restores the trade and customer display, and exits through the
 * controller. Load focuses the amount box, runs Init and disables the NFC button, which closing
 * re-enables. Key presses filter the amount box and restart a delay timer, text changes recompute
 * and split the change, and the coupon button applies one coupon and lowers the unpaid and
 * receivable labels.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.ui.metro.Controls;
using belbebex.pos.cds.master;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.Models;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using belbebex.pos.constant;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public partial class FrmNewPayMeony : Form
    {
        /// <summary>
        /// Runs before the form closes and can veto it through e.Cancel; every exception is caught
        /// and logged at the end, so a failure leaves e.Cancel as it was set up to that point.
        /// </summary>
        private void FrmNewPayMeony_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The order id and table id are read before any branch runs, so the later
                // table-order calls use the ids the sale had when closing began.
                var currPosOrderId = CurrUserLogin.CurrSaleTradeInfo.PosOrderId;
                var tempCurrOrderTableId = CurrUserLogin.CurrSaleTradeInfo.TableId;

                // A forced open is handled once: the flag is reset and this close is cancelled, so
                // the form stays up and a following close attempt takes the normal branch.
                if (ForceOpen == true)
                {
                    ForceOpen = false;
                    e.Cancel = true;

                    #region 强制结算打开钱箱时清空交易记录(存在打开钱箱报错，导致之后无报错反馈信息情况)

                    // The transaction record is removed by the LsNo of a deep copy of the current
                    // trade.
                    var currSaleTradeInfo = CurrUserLogin.CurrSaleTradeInfo.DeepCopy();
                    CurrTransactionInfo.DelCurrTransactionInfo(currSaleTradeInfo.LsNo);

                    #endregion
                }

                else
                {
                    // Only when canClose is false does the form void or roll back the sale; when
                    // it is true, this block is skipped and only the table unlock, display clear,
                    // history reset and NFC restore below run.
                    if (canClose == false)
                    {
                        //整单作废
                        if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(pd => pd.IsPay == 1 && pd.PayTotal != 0 || pd.IsPay == 2).ToList().Count > 0)
                        {
                            // The void needs confirmation; any result other than OK cancels the
                            // close and returns before the transaction record is cleared.
                            using (var dialog = new FrmInvalidHZFPayment())
                            {
                                dialog.StartPosition = FormStartPosition.CenterScreen;
                                if (dialog.ShowDialog(this) != DialogResult.OK)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // Only AggregateException is caught here; any other exception
                                // escapes to the outer handler, which skips the clean-up steps
                                // that follow.
                                try
                                {
                                    _log.Info("整单作废，单号：" + CurrUserLogin.CurrSaleTradeInfo.LsNo);
                                    // This filter takes every IsPay 1 or 2 record, without the
                                    // non-zero PayTotal test used above, so a zero-amount IsPay 1
                                    // record is uploaded too.
                                    var aliPayPayList = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(x => x.IsPay == 1 || x.IsPay == 2).ToList();
                                    if (aliPayPayList != null && aliPayPayList.Count > 0)
                                    {
                                        _log.Info("惠支付异常支付记录开始上传");
                                        // The trade, products and payment records are deep-copied
                                        // so the background upload works on its own snapshot while
                                        // the live state is cleared further down.
                                        var currSaleTradeInfo = CurrUserLogin.CurrSaleTradeInfo.DeepCopy();
                                        var currRetailProdInfos = _retailProdInfos.DeepCopy();
                                        var currHistLsPayDetail = aliPayPayList.DeepCopy();
                                        var remark = CurrUserLogin.Description;
                                        // With the table system on, only products that are not
                                        // deleted, not refunded and have a non-zero quantity are
                                        // passed on to the delete and the upload.
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                        {
                                            //桌台系统只删除数量为0的,桌台系统没有删除接口
                                            currRetailProdInfos = currRetailProdInfos.FindAll(x => !x.IsDel && !x.IsRefund && x.Quantity != 0);
                                        }
                                        // The product details are saved as deleted with type 7
                                        // before the upload thread starts.
                                        PosCalculate.SaveDelete_Detail(currRetailProdInfos, 7, currSaleTradeInfo.LsNo, currSaleTradeInfo.VipID, currSaleTradeInfo.TableId);
                                        //开启线程上传异常支付记录
                                        var abnormalPayThread = new Thread(() =>
                                        {
                                            // The thread is a background thread, so it does not
                                            // keep the process alive, and it logs and swallows its
                                            // own errors, so a failed upload never reaches this
                                            // handler.
                                            _log.DebugFormat("Thread start: '{0}'", nameof(HZFupLoad.SaveHZFAbnormalPaymentRecords));
                                            try
                                            {
                                                HZFupLoad hzfUpLoad = new HZFupLoad();
                                                hzfUpLoad.SaveHZFAbnormalPaymentRecords(currSaleTradeInfo, currRetailProdInfos, currHistLsPayDetail, 0, 0, (int)YesOrNo.Yes, remark);
                                            }
                                            catch (Exception exp)
                                            {
                                                _log.Error(exp.ToString());
                                            }
                                            _log.DebugFormat("Thread end: '{0}'", nameof(HZFupLoad.SaveHZFAbnormalPaymentRecords));
                                        })
                                        { IsBackground = true }; ;
                                        abnormalPayThread.Start();

                                        // The scan-order status change only runs in table mode
                                        // with scan ordering, online mode, a cloud connection and
                                        // a known order id.
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode
                                            && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect && !string.IsNullOrEmpty(currPosOrderId))
                                        {
                                            // The status change runs on the thread pool and is not
                                            // awaited, so closing continues without waiting for
                                            // the server.
                                            Task.Run(() =>
                                            {
                                                if (!string.IsNullOrEmpty(currPosOrderId))
                                                {
                                                    bool RefundOrderFaill;
                                                    // The order is set to ORDERSTATUS_REFUSED; the
                                                    // success log is written when the out flag is set or
                                                    // the JSON "success" field reads "true", otherwise
                                                    // the "msg" field is logged.
                                                    var cancleOrderResultJson = _posTableBc.ChangeOrderStatusRetry(currPosOrderId, OrderStatusEnum.ORDERSTATUS_REFUSED.ToString(), out RefundOrderFaill);
                                                    var resultCancleOrder = cancleOrderResultJson.JsonToJObject();
                                                    if (RefundOrderFaill || "true".Equals((string)resultCancleOrder["success"]))
                                                    {
                                                        _log.Info("整单作废:订单状态修改成功");
                                                    }
                                                    else
                                                    {
                                                        _log.Error("整单作废:订单OrderId:" + currPosOrderId + "状态修改失败,原因:" + (string)resultCancleOrder["msg"]);
                                                    }
                                                }
                                            });
                                        }
                                        // The order is closed by a one-entry map from the current
                                        // LsNo to the order id; the form's DialogResult is then
                                        // set to Retry.
                                        _posTableBc.BatchCloseOrder(new Dictionary<string, string>() { { CurrUserLogin.CurrSaleTradeInfo.LsNo, currPosOrderId } });
                                        this.DialogResult = DialogResult.Retry;
                                    }
                                }
                                catch (AggregateException ex)
                                {
                                    //上传异常支付记录请求不等处理，直接进行整单作废防止死锁
                                    _log.Error("惠支付异常支付记录上传请求失败", ex);
                                }
                            }
                        }

                        #region 关闭结算页面时清空交易记录，防止反复打开状态重叠
                        // The transaction record is cleared on every non-forced close with
                        // canClose false, whether or not a void took place.
                        var closingTradeInfo = CurrUserLogin.CurrSaleTradeInfo.DeepCopy();
                        CurrTransactionInfo.DelCurrTransactionInfo(closingTradeInfo.LsNo);

                        #endregion

                        // SetCurrTradeInfoBack runs after the record is removed; then, in
                        // retail-mode customer display, the cart is resent and the payment panel
                        // is cleared with null.
                        SetCurrTradeInfoBack();

                        //取消结算时还原客显界面
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)DoubleScreenOption.OPEN
                            && CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == (int)DisplayScreenMode.RetailModel)
                        {
                            CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo, null);
                            CdsMaster.SendPaymentInformation(null);
                        }

                        // FuncExit is called and the close is explicitly allowed.
                        _payOutNewController.FuncExit();
                        e.Cancel = false;
                    }
                    // In scan-order table mode, the pay lock on the order is released unless Mstep
                    // is 退货 or there is no order id; this runs on every non-forced close,
                    // including when canClose is true.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != (EnumMstep.退货.ToString()) && !string.IsNullOrEmpty(currPosOrderId))
                    {
                        _posTableBc.OrderUnlockPay(currPosOrderId);
                    }
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)DoubleScreenOption.OPEN
                            && CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == (int)DisplayScreenMode.MutimediaModel)
                    {
                        // The multimedia display is cleared unless this was a direct bill that is
                        // still not allowed to close.
                        if (!bDirectBill || canClose)
                        {
                            CdsMaster.Clear();
                        }
                    }
                    // The trade history is reset to four empty slots.
                    CurrTransactionInfo.HistoryTradeInfos = new TradeInfo[4];

                    #region 窗口关闭时恢复刷NFC按钮状态
                    // Re-enables the NFC button that FrmNewPayMeony_Load disabled.
                    refrshNfcAomunt(true);
                    #endregion

                }

            }
            catch (Exception ex)
            {
                _log.Error("结账页面关闭", ex);
            }
        }

        /// <summary>
        /// Logs the load time, window handle and owner type, then runs the base load, which raises
        /// the Load event handled below.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now,
              Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
            base.OnLoad(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // The base call comes first so the handle exists when it is logged.
            base.OnHandleCreated(e);
            _log.DebugFormat("OnHandleCreated - {0}", Handle);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            _log.Debug("OnClosed");
        }


        /// <summary>
        /// Load handler: focus goes to the amount box, and Init gets true for a new checkout and
        /// false when a transaction is being recovered.
        /// </summary>
        private void FrmNewPayMeony_Load(object sender, EventArgs e)
        {
            this.ActiveControl = frmNewPayOut1.txtPayOut;
            RefreshShortKeyString();

            Init(!_isRecoverTransaction);

            #region 打开窗口时置灰NFC按钮  
            // The NFC button stays disabled for as long as this form is open; the closing handler
            // passes true to turn it back on.
            refrshNfcAomunt(false);
            #endregion
            
            _log.Debug("FrmNewPayMeony_Load");
        }

        /// <summary>
        /// Each assignment writes a button's current CtlName back to that same button.
        /// </summary>
        private void RefreshShortKeyString()
        {
            this.frmNewPayOut1.btnYouhui.CtlName = frmNewPayOut1.btnYouhui.CtlName; // "优惠";
            this.frmNewPayOut1.btnOPenMoneyBox.CtlName = frmNewPayOut1.btnOPenMoneyBox.CtlName;// "开现金盒";
            this.frmNewPayOut1.btnAllChangeStored.CtlName = frmNewPayOut1.btnAllChangeStored.CtlName;// "全部找零存";
            this.frmNewPayOut1.btnChange.CtlName = frmNewPayOut1.btnChange.CtlName;// "找零";
        }

        //金额改变时计算找零金额
        private void PayOutTextChanged(object sender, EventArgs e)
        {

            try
            {
                // Computes change as tendered minus unpaid and shows it in labChange. For example,
                // 100 tendered against 86.50 unpaid gives 13.50, while 50 tendered gives -36.50.
                decimal outfixedPoint = 0;
                string strPayOutText = this.frmNewPayOut1.txtPayOut.Text;
                if (!string.IsNullOrEmpty(this.frmNewPayOut1.txtPayOut.Text))
                {
                    // A lone point counts as a partial entry and is shown as "0."; the parse below
                    // then yields 0, either by parsing or through its fallback.
                    if (this.frmNewPayOut1.txtPayOut.Text == ".")
                    {
                        this.frmNewPayOut1.labChange.Text = "0.";
                    }
                    //判断输入是否为数字
                    else if (!strPayOutText.IsDecimal())
                    {
                        // Non-numeric text gets an error dialog and the box is cleared. Clearing
                        // changes the text again, and that second pass shows "0.00".
                        using (var msg = new FrmNewConfirmDialog(true, true, false))
                        {
                            msg.SetInit("输入的金额不合法，请重新输入", false);
                            msg.ShowDialog(this);
                            this.frmNewPayOut1.txtPayOut.Text = "";
                        }
                        return;
                    }
                    else
                    {
                        this.frmNewPayOut1.labChange.Text = (Convert.ToDecimal(this.frmNewPayOut1.txtPayOut.Text) - Convert.ToDecimal(this.frmNewPayOut1.labUnpaid.Text)).ToString();
                    }
                }
                else
                {
                    this.frmNewPayOut1.labChange.Text = "0.00";
                }
                // If the label cannot be parsed, the fallback is 0, which leads to SetPnlChange(0,
                // 0).
                decimal tmp_change = decimal.TryParse(this.frmNewPayOut1.labChange.Text, out outfixedPoint)
                    ? outfixedPoint
                    : 0.0M;
                if (tmp_change > 0)
                {
                    // With AllStored, the whole change goes in the first argument; any other
                    // option that is not PartCashPartStored sends it all in the second.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipCashType == (int)VipCashOption.AllStored)
                    {
                        frmNewPayOut1.SetPnlChange(tmp_change, 0);
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipCashType == (int)VipCashOption.PartCashPartStored)
                    {
                        // The change is split into its fraction and its whole part. For example,
                        // 12.35 gives Floor 12, so SetPnlChange(0.35, 12).
                        decimal tmpChangeMoney = Math.Floor(tmp_change);
                        frmNewPayOut1.SetPnlChange(tmp_change - tmpChangeMoney, tmpChangeMoney);   //查询打开的默认类型是整数存储
                    }
                    else
                    {
                        frmNewPayOut1.SetPnlChange(0, tmp_change);
                    }
                }
                else
                {
                    // A zero or negative change (tender still short) shows nothing in either part.
                    frmNewPayOut1.SetPnlChange(0, 0);
                }
            }
            catch (Exception ex)
            {
                _log.Error("找零金额 显示:;PayOutTextChanged::异常", ex);
            }

        }

        private void txtPayOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (8) and the point get through this first filter; any other
            // key is marked handled and dropped.
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            _log.Debug("frmNewPayOut1.txtPayOut.Text 发生变化：" + e.KeyChar);
            // The delay timer is restarted on every key press, including rejected ones, so it only
            // fires after typing stops.
            _delayTimer.Stop();
            _delayTimer.Start();
            if (e.KeyChar == '.')
            {
                // A point cannot be the first character.
                if (this.frmNewPayOut1.txtPayOut.Text.Length <= 0)
                {
                    e.Handled = true;
                }
                else
                {
                    bool is_old_isNumber = false;
                    float f;
                    is_old_isNumber = float.TryParse(this.frmNewPayOut1.txtPayOut.Text, out f);
                    float new_f;
                    // A point is refused when the current text is a number but the text plus the
                    // point is not. For example, "12." parses and is kept, while "12.5." fails and
                    // is rejected.
                    if (!float.TryParse(this.frmNewPayOut1.txtPayOut.Text + e.KeyChar, out new_f))//方向键可以输入，但不可是非数字字符串
                    {
                        if (is_old_isNumber)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            e.Handled = false;
                        }

                    }

                }
            }
            // When a point is present, typing is limited to two places after the last point. For
            // example, in "12.34" the point is at 2, so a caret at 5 is past 2+2 and the key is
            // dropped, while in "12.3" a caret at 4 is still allowed.
            var tmpSelectionStart = ((MetroTextBox)sender).SelectionStart; //光标位置
            if (e.KeyChar != 8)
            {
                if (tmpSelectionStart > ((MetroTextBox)sender).Text.LastIndexOf('.') + 2 && ((MetroTextBox)sender).Text.IndexOf(".") >= 0)
                {
                    e.Handled = true;
                }
            }
            // _isHand records whether this key was accepted.
            _isHand = !e.Handled;
        }

        /// <summary>
        /// 优惠券支付，已经结算部分的支付时不能使用优惠券
        /// </summary>
        private void Btn_Coupon(object sender, EventArgs e)
        {
            _log.Debug("点击了【优惠券】按钮");
            // One coupon per checkout: once IsUserCoupon is true, every later click only shows the
            // "already used" message.
            if (IsUserCoupon == false)
            {
                try
                {
                    // Any record with IsPay 1 blocks coupons, whatever its amount.
                    if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(pd => pd.IsPay == 1).ToList().Count > 0)
                    {
                        string info = "本次销售已经付了一部分款，不能使用优惠券！";
                        FrmNewConfirmDialog msg = new FrmNewConfirmDialog(true, true, false);
                        msg.SetInit(info);
                        msg.ShowDialog(this);
                        msg.Dispose();
                        return;
                    }
                    decimal promotionAmount = 0;

                    //核销优惠券
                    if (string.IsNullOrEmpty(this.frmNewPayOut1.txtPayOut.Text))
                    {
                        return;
                    }
                    // The dialog gets the tendered amount, the total consumption and the current
                    // pay info with OpenType 0, and returns its result through
                    // couponViewModel.PayInfo, which is read after the dialog closes.
                    var couponViewModel = new CouponViewModel();
                    couponViewModel.FixedAmount = Convert.ToDecimal(this.frmNewPayOut1.txtPayOut.Text);
                    couponViewModel.CouponAmount = Convert.ToDecimal(this.frmNewPayOut1.labTotalConsumption.Text);
                    couponViewModel.PayInfo = TmpPayInfo;
                    couponViewModel.OpenType = 0;//正常收银
                    using (FrmNewYHQPayment couponPayment = new FrmNewYHQPayment(couponViewModel))
                    {
                        // Any result other than OK leaves TmpPayInfo, the labels and IsUserCoupon
                        // unchanged.
                        DialogResult dr = couponPayment.ShowDialog(this);
                        if (DialogResult.OK != dr)
                        {
                            _log.Info("优惠券核销窗口已关闭");
                            return;
                        }
                    }
                    TmpPayInfo = couponViewModel.PayInfo;
                    HistLsPayDetailEntityInfo = couponViewModel.PayInfo;
                    frmNewPayOut1.bgPnlCoupon.Visible = true;
                    frmNewPayOut1.labCoupon.Visible = true;
                    frmNewPayOut1.labCouponname.Visible = true;
                    List<RetailProdInfo> prodInfoList = new List<RetailProdInfo>();
                    // Only lines with Status other than 2 that are not package items take part in
                    // spreading the coupon.
                    prodInfoList = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 2 && !p.IsPackageRetail).ToList();
                    // YHQType "1" is handled as a fixed-amount voucher; every other type is taken
                    // as a discount coupon.
                    if (TmpPayInfo.YHQType == "1") //代金优惠券
                    {
                        
                        //取消代金券的折扣总额撒上代金券的金额
                        if (TmpPayInfo.PayTotal > 0)
                        {
                            CurrUserLogin.CurrSaleTradeInfo.DscAmt = TmpPayInfo.PayTotal; //折扣金额保存到钱底下
                        }

                        #region 代金卷
                        frmNewPayOut1.labCouponname.Text = "代金券 ";
                        frmNewPayOut1.labCoupon.Text = TmpPayInfo.YHQCode + "  " + TmpPayInfo.PayTotal + "元";

                        // The amount spread over the lines is capped at the total consumption. For
                        // example, a 50 voucher on a 30 total spreads 30, and a 20 voucher on the
                        // same total spreads 20.
                        if (TmpPayInfo.PayTotal > Convert.ToDecimal(frmNewPayOut1.labTotalConsumption.Text))//代金券上的金额大于商品实际总额;代金券的金额等于当前商品总额
                        {
                            _posPayOutNewBc.TranDscNew(prodInfoList, Convert.ToDecimal(frmNewPayOut1.labTotalConsumption.Text), true, Convert.ToDecimal(frmNewPayOut1.labTotalConsumption.Text));

                        }
                        else//代金券上的金额小于商品实际总额；分摊的时候明细折扣值为代金券金额，层折后均不参与折扣，字段层折金额PromotionPrice保存代金券金额（等于代金券录入的金额）
                        {
                            _posPayOutNewBc.TranDscNew(prodInfoList, TmpPayInfo.PayTotal, true, Convert.ToDecimal(frmNewPayOut1.labTotalConsumption.Text));
                        }


                        // Totals are recalculated from the discounted lines before the labels are
                        // adjusted.
                        _payOutNewController.CalculateTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true);//日志重新计算totalpay和正负号
                        // Unpaid and receivable both drop by the full voucher value, never below
                        // zero. For example, 30 unpaid with a 50 voucher shows "0.00".
                        this.frmNewPayOut1.labUnpaid.Text = (Convert.ToDecimal(this.frmNewPayOut1.labUnpaid.Text) - TmpPayInfo.PayTotal) < 0
                            ? "0.00"
                            : (Convert.ToDecimal(this.frmNewPayOut1.labUnpaid.Text) - TmpPayInfo.PayTotal).ToString(); ;
                        this.frmNewPayOut1.labReceivable.Text = (Convert.ToDecimal(this.frmNewPayOut1.labReceivable.Text) - TmpPayInfo.PayTotal) < 0
                            ? "0.00"
                            : (Convert.ToDecimal(this.frmNewPayOut1.labReceivable.Text) - TmpPayInfo.PayTotal).ToString(); ;


                        // The amount box is refilled with the recalculated trade total; for a
                        // trade flagged "R" it shows the negative value.
                        promotionAmount = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total);
                        this.frmNewPayOut1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? (-promotionAmount).ToString("0.00") : promotionAmount.ToString("0.00");
                        #endregion
                    }
                    else//折扣优惠券
                    {
                        #region 折扣券
                        if (TmpPayInfo.PayTotal > 0)
                        { CurrUserLogin.CurrSaleTradeInfo.DscPer = TmpPayInfo.PayTotal; }
                        // If no line is a non-refunded sale with positive quantity, the coupon is
                        // not applied and the method returns. By this point TmpPayInfo,
                        // HistLsPayDetailEntityInfo and DscPer have already been updated, while
                        // IsUserCoupon is still false.
                        if (prodInfoList.FindAll(p => !p.IsRefund && p.Quantity > 0).Count == 0)
                        {
                            //销售的都是赠品，折扣券不参与折扣
                            string info = "当前交易商品均不参与折扣！";
                            FrmNewConfirmDialog msg = new FrmNewConfirmDialog(true, true, false);
                            msg.SetInit(info);
                            msg.ShowDialog(this);
                            msg.Dispose();
                            return;
                        }

                        //取综合折扣率，进行折扣比重分摊
                        //参与折扣商品的总额,销售的商品都是并且不是赠品
                        var vjeb = prodInfoList.FindAll(p => !p.IsRefund && !p.IsDel).Sum(p => Convert.ToDecimal(p.Total))
                                   - prodInfoList.FindAll(p => p.IsRefund && !p.IsDel).Sum(p => Convert.ToDecimal(p.Total))
                                   - prodInfoList.FindAll(p => !p.IsRefund && !p.IsDel&&(p.PromotionInfo.PromotionType==(int)PromotionTypeEnum.PROMOTIONTYPE_MEMBER_SCORE || p.PromotionInfo.PromotionType==(int)PromotionTypeEnum.PROMOTIONTYPE_NS)).Sum(p => Convert.ToDecimal(p.MljTotal)) 
                                   + prodInfoList.FindAll(p => p.IsRefund && !p.IsDel&&(p.PromotionInfo.PromotionType==(int)PromotionTypeEnum.PROMOTIONTYPE_MEMBER_SCORE || p.PromotionInfo.PromotionType == (int)PromotionTypeEnum.PROMOTIONTYPE_NS)).Sum(p => Convert.ToDecimal(p.MljTotal))
                                   - (prodInfoList.FindAll(p=>!p.IsRefund && !p.IsDel).Sum(p=>Convert.ToDecimal(Convert.ToDecimal(p.flavor_price)*p.Quantity)))
                                   + (prodInfoList.FindAll(p => p.IsRefund && !p.IsDel).Sum(p => Convert.ToDecimal(Convert.ToDecimal(p.flavor_price) * p.Quantity)));

                        frmNewPayOut1.labCouponname.Text = "折扣券 ";
                        // PayTotal is shown as a discount value on the 10 scale. For example, a
                        // payment of 100 with PayTotal 20 gives 10 - 20/100×10 = 8折. With a zero amount
                        // in the box only the coupon code is shown.
                        var couponPayOut = Convert.ToDecimal(this.frmNewPayOut1.txtPayOut.Text);
                        frmNewPayOut1.labCoupon.Text = TmpPayInfo.YHQCode + (couponPayOut != 0 ? "  " + (10 - TmpPayInfo.PayTotal / couponPayOut * 10) + "折" : ""); //根据支付宝公式转换为折扣值

                        // The coupon's PayTotal is spread against vjeb with the extra trailing
                        // true, then totals and labels are updated the same way as for a voucher.
                        _posPayOutNewBc.TranDscNew(prodInfoList, TmpPayInfo.PayTotal, true, vjeb, true);
                        _payOutNewController.CalculateTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true);//日志重新计算totalpay和正负号
                        this.frmNewPayOut1.labUnpaid.Text = (Convert.ToDecimal(this.frmNewPayOut1.labUnpaid.Text) - TmpPayInfo.PayTotal) < 0
                          ? "0.00"
                          : (Convert.ToDecimal(this.frmNewPayOut1.labUnpaid.Text) - TmpPayInfo.PayTotal).ToString();
                        this.frmNewPayOut1.labReceivable.Text = (Convert.ToDecimal(this.frmNewPayOut1.labReceivable.Text) - TmpPayInfo.PayTotal) < 0
                        ? "0.00"
                        : (Convert.ToDecimal(this.frmNewPayOut1.labReceivable.Text) - TmpPayInfo.PayTotal).ToString();


                        promotionAmount = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total);
                        this.frmNewPayOut1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? (-promotionAmount).ToString("0.00") : promotionAmount.ToString("0.00");
                        #endregion
                    }
                    // DscTotal becomes the displayed preferences total plus the coupon value,
                    // replacing whatever DscTotal held before, and the label shows the new sum.
                    CurrUserLogin.CurrSaleTradeInfo.DscTotal = Convert.ToDecimal(frmNewPayOut1.labTotalPreferences.Text) + TmpPayInfo.PayTotal;  //会覆盖会员折扣总和，保存手机，折扣通用方式
                    frmNewPayOut1.labTotalPreferences.Text = CurrUserLogin.CurrSaleTradeInfo.DscTotal.ToString();
                    // This flag is only set once the whole coupon path completes; an exception is
                    // logged and leaves it false, so the button can be used again.
                    IsUserCoupon = true;
                }
                catch (Exception exp)
                {
                    _log.Error("点击了【优惠券】按钮发生异常", exp);
                }
            }
            else
            {
                string info = "已使用优惠券，不允许重复使用！";
                FrmNewConfirmDialog msg = new FrmNewConfirmDialog(true, true, false);
                msg.SetInit(info);
                msg.ShowDialog(this);
                msg.Dispose();
            }

        }
    }
}
