/*
 * Routes key presses on the payment form to payment actions. The up and down arrows step through
 * the payment methods. Digit keys build a scan buffer, which is cleared when more than 200 ms pass
 * between keys, so a fast scanner burst forms one code and slow typing does not. Configured
 * shortcuts then pick a payment method, a change action or the cash drawer. On Enter, a code of 16
 * or more characters goes to the main controller's FasterPay, and anything shorter settles the
 * trade with the selected method. The handler shares scancode, stopWatch and _handPayOutAmount
 * with the rest of the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.Handlers;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using log4net;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosTrade.Controller;
using System.Diagnostics;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public partial class FrmNewPayMeony : Form
    {
        /// <summary>
        /// Checks run in a fixed order: the arrows first, then the scan buffer, then the shortcut
        /// table, then Escape and Enter. Every payment or change shortcut that matches returns, so
        /// Escape and Enter are reached only when no shortcut matched or the cash-drawer shortcut
        /// matched.
        /// </summary>
        private void FrmPayMeony_KeyDown(object sender, KeyEventArgs e)
        {
            // The shortcuts are matched on the key code without the modifiers (Mono's KeyValue
            // carries them).
            int KeyValue = (int)e.KeyCode;
            // 38 and 40 are Keys.Up and Keys.Down. Setting Handled and SuppressKeyPress keeps the
            // arrow from reaching the focused control. Returning here keeps arrows out of the scan
            // buffer and leaves the stopwatch running.
            if (e.KeyValue == 38)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                _payOutNewController.ChoosePrePayment();
                return;
            }
            else if (e.KeyValue == 40)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                _payOutNewController.ChooseNextPayment();
                return;
            }
            // 189 is Keys.OemMinus and 109 is Keys.Subtract. Folding one into the other lets
            // either minus key match a shortcut stored as 109.
            if (KeyValue == 189)
            {
                KeyValue = 109;
            }
            

            // A gap of more than 200 ms since the previous key drops the buffered digits. The new
            // key then starts a fresh code, so digits typed by hand long ago cannot join a scanned
            // code.
            if (stopWatch.ElapsedMilliseconds > 200)
            {
                scancode = string.Empty;
            }
            // key starts as the raw KeyValue and is only turned into a character for the digit
            // ranges below. Letters, Enter and other keys add nothing to the buffer.
            int key = e.KeyValue;
            _log.Debug("keyValue 发生变化：" + KeyValue.ToString());
            // NumPad0 to NumPad9 are 96 to 105. Subtracting 48 gives the character codes of '0' to
            // '9'. For example, NumPad7 is 103, and 103 minus 48 is 55, which is '7'.
            if (e.KeyValue >= 96 && e.KeyValue <= 105)
            {
                key = key - 48;
                char c = Convert.ToChar(key);
                scancode += c.ToString();
            }
            else if (e.KeyValue >= 48 && e.KeyValue <= 57)
            {
                // The top-row digits D0 to D9 already share their codes with '0' to '9', so they
                // are appended unchanged.
                char c = Convert.ToChar(key);
                scancode += c.ToString();
            }
            // The stopwatch restarts on every non-arrow key, so the 200 ms test always measures
            // the gap between two consecutive keys.
            stopWatch.Restart();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isClen = false;
            // Only exactly Alt, exactly Shift or exactly Control is ruled out. A combination such
            // as Control plus Shift still counts as no modifiers here.
            bool noModifiers = e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control;
            // When IsLaunchTable is set, none of the shortcuts and neither Escape nor Enter are
            // handled. Only the arrows and the scan buffer act then.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                //禁用快捷键后 按照按钮的quickkey值判断
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseQuickKey)
                {
                    // A shortcut matches in one of two ways. If it has no base key, the key code
                    // must be equal and noModifiers must hold. If it has a base key, the modifiers
                    // must equal that base key and the key code must be equal. The first entry
                    // that matches wins, so if two shortcuts share a key, the one earlier in this
                    // chain takes it.
                    if ((CurrUserLogin.GetShortCutByName("zhengdanyouhui").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("zhengdanyouhui").IsBaseKey && noModifiers) ||
                    (CurrUserLogin.GetShortCutByName("zhengdanyouhui").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("zhengdanyouhui").BaseKey && CurrUserLogin.GetShortCutByName("zhengdanyouhui").KeyValue == KeyValue))
                    {
                        // This shortcut runs the same code as clicking metroButton2 on this form.
                        metroButton2_Click(this, EventArgs.Empty);
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("AllChangeStored").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("AllChangeStored").IsBaseKey && noModifiers
                        || CurrUserLogin.GetShortCutByName("AllChangeStored").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("AllChangeStored").BaseKey && CurrUserLogin.GetShortCutByName("AllChangeStored").KeyValue == KeyValue)
                    {

                        // The change-stored and change actions are invoked directly on the
                        // embedded payout control, with no sender and no event arguments.
                        frmNewPayOut1.btnAllChangeStored_BtnClick(null, null);
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("ModifyChange").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("ModifyChange").IsBaseKey && noModifiers
                        || CurrUserLogin.GetShortCutByName("ModifyChange").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("ModifyChange").BaseKey && CurrUserLogin.GetShortCutByName("ModifyChange").KeyValue == KeyValue)
                    {

                        frmNewPayOut1.btnChange_BtnClick(null, null);
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("xianjinzhifu").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("xianjinzhifu").IsBaseKey && noModifiers
                        || CurrUserLogin.GetShortCutByName("xianjinzhifu").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("xianjinzhifu").BaseKey && CurrUserLogin.GetShortCutByName("xianjinzhifu").KeyValue == KeyValue)
                    {
                        // Cash is the only quick payment that is not refused in return mode. It
                        // goes straight to the controller with its display name and code CSH.
                        _payOutNewController.PayMoney_KeyDown("现金", "CSH");
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("chuzhizhifu").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("chuzhizhifu").IsBaseKey && noModifiers
                        || CurrUserLogin.GetShortCutByName("chuzhizhifu").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("chuzhizhifu").BaseKey && CurrUserLogin.GetShortCutByName("chuzhizhifu").KeyValue == KeyValue)
                    {
                        //2022.12.9 退货不支持快捷支付
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            // In return mode a modal notice replaces the payment. The dialog is
                            // owned by this form and is disposed once closed. The return that
                            // follows runs in both cases, so the key goes no further.
                            string errs = "退货模式，不支持使用储值支付快捷支付！";
                            FrmNewConfirmDialog p = new FrmNewConfirmDialog(true, true, false);
                            p.SetInit(errs, false, false);
                            p.ShowDialog(this);
                            p.Dispose();
                        }
                        else
                        {
                            _payOutNewController.PayMoney_KeyDown("储值支付", "HYQB");
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("zhifubao").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("zhifubao").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("zhifubao").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("zhifubao").BaseKey && CurrUserLogin.GetShortCutByName("zhifubao").KeyValue == KeyValue)
                    {
                        // Alipay uses the same return-mode guard as stored value. Outside return
                        // mode it pays with code ZFB.
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            string errs = "退货模式，不支持使用支付宝快捷支付！";
                            FrmNewConfirmDialog p = new FrmNewConfirmDialog(true, true, false);
                            p.SetInit(errs, false, false);
                            p.ShowDialog(this);
                            p.Dispose();
                        }
                        else
                        {
                            _payOutNewController.PayMoney_KeyDown("支付宝", "ZFB");
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("weixinzhifu").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("weixinzhifu").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("weixinzhifu").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("weixinzhifu").BaseKey && CurrUserLogin.GetShortCutByName("weixinzhifu").KeyValue == KeyValue)
                    {
                        // WeChat uses the same guard. Outside return mode it pays with code WX.
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            string errs = "退货模式，不支持使用微信快捷支付！";
                            FrmNewConfirmDialog p = new FrmNewConfirmDialog(true, true, false);
                            p.SetInit(errs, false, false);
                            p.ShowDialog(this);
                            p.Dispose();
                        }
                        else
                        {
                            _payOutNewController.PayMoney_KeyDown("微信", "WX");
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("huizhifu").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("huizhifu").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("huizhifu").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("huizhifu").BaseKey && CurrUserLogin.GetShortCutByName("huizhifu").KeyValue == KeyValue)
                    {
                        // This shortcut uses the same guard. Outside return mode it pays with code
                        // HZF.
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            string errs = "退货模式，不支持使用惠支付快捷支付！";
                            FrmNewConfirmDialog p = new FrmNewConfirmDialog(true, true, false);
                            p.SetInit(errs, false, false);
                            p.ShowDialog(this);
                            p.Dispose();
                        }
                        else
                        {
                            _payOutNewController.PayMoney_KeyDown("惠支付", "HZF");
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("jifenzhifu").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("jifenzhifu").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("jifenzhifu").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("jifenzhifu").BaseKey && CurrUserLogin.GetShortCutByName("jifenzhifu").KeyValue == KeyValue)
                    {
                        // Points payment uses the same guard. Outside return mode it pays with
                        // code JF.
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            string errs = "退货模式，不支持使用积分快捷支付！";
                            FrmNewConfirmDialog p = new FrmNewConfirmDialog(true, true, false);
                            p.SetInit(errs, false, false);
                            p.ShowDialog(this);
                            p.Dispose();
                        }
                        else
                        {
                            _payOutNewController.PayMoney_KeyDown("积分", "JF");
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("jhtg").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("jhtg").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("jhtg").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("jhtg").BaseKey && CurrUserLogin.GetShortCutByName("jhtg").KeyValue == KeyValue)
                    {
                        // Group-buy payment uses the same guard. Outside return mode it pays with
                        // code JHTG.
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            string errs = "退货模式，不支持使用聚合团购支付！";
                            FrmNewConfirmDialog p = new FrmNewConfirmDialog(true, true, false);
                            p.SetInit(errs, false, false);
                            p.ShowDialog(this);
                            p.Dispose();
                        }
                        else
                        {
                            _payOutNewController.PayMoney_KeyDown("聚合团购", "JHTG");
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("yhq").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("yhq").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("yhq").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("yhq").BaseKey && CurrUserLogin.GetShortCutByName("yhq").KeyValue == KeyValue)
                    {
                        // Coupon payment uses the same guard. Outside return mode it pays with
                        // code YHQ.
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            string errs = "退货模式，不支持使用优惠券快捷支付！";
                            FrmNewConfirmDialog p = new FrmNewConfirmDialog(true, true, false);
                            p.SetInit(errs, false, false);
                            p.ShowDialog(this);
                            p.Dispose();
                        }
                        else
                        {
                            _payOutNewController.PayMoney_KeyDown("优惠券", "YHQ");
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("ZDYPayment1").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("ZDYPayment1").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("ZDYPayment1").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("ZDYPayment1").BaseKey && CurrUserLogin.GetShortCutByName("ZDYPayment1").KeyValue == KeyValue)
                    {
                        // A custom payment set to "未定义" does nothing, but the key is still
                        // consumed by the return below.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment1 != "未定义")
                        {
                            // The setting must hold at least three space-separated tokens. The
                            // first token is the display name and the third is the payment code.
                            // For example, "A B C" calls PayMoney_KeyDown("A", "C").
                            string[] pay1 = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment1.Split(' ');
                            _payOutNewController.PayMoney_KeyDown(pay1[0], pay1[2]);
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("ZDYPayment2").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("ZDYPayment2").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("ZDYPayment2").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("ZDYPayment2").BaseKey && CurrUserLogin.GetShortCutByName("ZDYPayment2").KeyValue == KeyValue)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment2 != "未定义")
                        {
                            string[] pay1 = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment2.Split(' ');
                            _payOutNewController.PayMoney_KeyDown(pay1[0], pay1[2]);
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("ZDYPayment3").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("ZDYPayment3").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("ZDYPayment3").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("ZDYPayment3").BaseKey && CurrUserLogin.GetShortCutByName("ZDYPayment3").KeyValue == KeyValue)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment3 != "未定义")
                        {
                            string[] pay1 = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment3.Split(' ');
                            _payOutNewController.PayMoney_KeyDown(pay1[0], pay1[2]);
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("ZDYPayment4").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("ZDYPayment4").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("ZDYPayment4").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("ZDYPayment4").BaseKey && CurrUserLogin.GetShortCutByName("ZDYPayment4").KeyValue == KeyValue)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment4 != "未定义")
                        {
                            string[] pay1 = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment4.Split(' ');
                            _payOutNewController.PayMoney_KeyDown(pay1[0], pay1[2]);
                        }
                        return;
                    }
                    else if (CurrUserLogin.GetShortCutByName("ZDYPayment5").KeyValue == KeyValue && !CurrUserLogin.GetShortCutByName("ZDYPayment5").IsBaseKey && noModifiers
                       || CurrUserLogin.GetShortCutByName("ZDYPayment5").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("ZDYPayment5").BaseKey && CurrUserLogin.GetShortCutByName("ZDYPayment5").KeyValue == KeyValue)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment5 != "未定义")
                        {
                            string[] pay1 = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment5.Split(' ');
                            _payOutNewController.PayMoney_KeyDown(pay1[0], pay1[2]);
                        }
                        return;
                    }
                    else if (HotKeyHandler.VerifyKey(e, "kaiqianxiang"))
                    {
                        // Unlike the other shortcuts, this one does not return. Control falls
                        // through to the Escape and Enter checks below.
                        OpenCash_Click(sender, e);
                    }
                }

                // Escape and Enter are handled whether or not UseQuickKey is on. Escape acts as a
                // click on the payout control's return button.
                if (e.KeyCode == Keys.Escape)
                {
                    BtnReturnClick(frmNewPayOut1.btnReturns, EventArgs.Empty);
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // Scanners may add spaces or line breaks to the code, so these are stripped
                    // before the length test.
                    scancode = scancode.Trim().Replace("\n", "").Replace("\r", "");
                    decimal result = 0;
                    bool isHandInput = false;
                    // A manually entered amount counts only when it parses as a decimal. An empty
                    // or unparseable value leaves isHandInput false.
                    if (!string.IsNullOrEmpty(_handPayOutAmount) && decimal.TryParse(_handPayOutAmount, out result))
                    {
                        isHandInput = true;
                    }
                    // handAmount is the parsed manual amount, or 0 when there is none. It is
                    // passed to FasterPay as the amount to charge.
                    decimal handAmount = isHandInput ? result : 0;

                    //钉支付主扫会因为时间过长触发扫码枪回车 导致丧失数据
                    if (scancode.Length >= 16)
                    {
                        // A buffer of 16 or more characters is treated as a payment code. The
                        // change panel is cleared and change storing is turned off before the code
                        // is paid.
                        frmNewPayOut1.SetPnlChange(0, 0);//清空储存按钮

                        // Turning change storing off here keeps a value left from an earlier
                        // choice from applying to this scanned payment.
                        _payOutNewController.SetChangeStored(false);

                        if (isHandInput)
                        {
                            //需要支付的金额
                            frmNewPayOut1.txtPayOut.Text = _handPayOutAmount;
                        }
                        else
                        {
                            //需要支付的金额
                            frmNewPayOut1.txtPayOut.Text = ((CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1) * (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay)).ToString();
                        }
                        // The VIP state is recorded before the call. Afterwards the code can tell
                        // whether FasterPay attached a member during the payment.
                        bool isVip = CurrUserLogin.CurrSaleTradeInfo.VipID > 0;
                        // FasterPay gets the code, the manual amount and this form as owner. A
                        // false return takes the first branch, which restores the amount field. A
                        // true return, or a null controller, takes the else branch, which shows
                        // the rescan message.
                        if (_frmMainController != null && _frmMainController.FasterPay(scancode, true, false, handAmount, true, this) == false)
                        {
                            // The manual amount is restored only if it does not exceed the trade
                            // total. Otherwise the field shows the remaining due, and any manual
                            // amount is dropped.
                            if (isHandInput && handAmount <= CurrUserLogin.CurrSaleTradeInfo.Total && !string.IsNullOrEmpty(_handPayOutAmount))
                            {
                                //需要支付的金额
                                frmNewPayOut1.txtPayOut.Text = _handPayOutAmount;
                            }
                            else
                            {
                                if (isHandInput)
                                {
                                    _handPayOutAmount = string.Empty;
                                }
                                //需要支付的金额
                                frmNewPayOut1.txtPayOut.Text = ((CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1) * (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay)).ToString();
                            }
                            // The member panel is refreshed only when a member was attached during
                            // this payment attempt.
                            if (!isVip && CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                            {
                                SetVipInfo(true);
                            }
                            frmNewPayOut1.txtPayOut.Focus();
                            scancode = string.Empty;
                            // The buffer is emptied, and the method stored in the label's Tag is
                            // re-selected. The next key then starts from the default method and an
                            // empty code.
                            _payOutNewController.SelectCurrentPayment(frmNewPayOut1.labPaymentMethod.Tag.ToString());
                        }
                        else
                        {
                            //2022.8.8 扫支付成功后恢复默认选中的支付方式
                            _payOutNewController.SelectCurrentPayment(frmNewPayOut1.labPaymentMethod.Tag.ToString());
                            // This branch also empties the buffer and re-selects the label's
                            // method before showing the modal rescan message.
                            scancode = string.Empty;
                            string errs = "支付失败请重扫付款码!";
                            FrmNewConfirmDialog p = new FrmNewConfirmDialog(true, true, false);
                            p.SetInit(errs, false, false);
                            p.ShowDialog(this);
                            p.Dispose();
                        }
                    }
                    else
                    {
                        //手打加实际输入长度
                        if(frmNewPayOut1.txtPayOut.Text.ToString().Length >= 16)
                        {
                            // The buffer was short, but the amount field holds 16 or more
                            // characters, so the typed text is used as the payment code. The same
                            // clearing of change state happens first.
                            frmNewPayOut1.SetPnlChange(0, 0);//清空储存按钮

                            _payOutNewController.SetChangeStored(false);

                            // The manual amount is cleared before the call. FasterPay therefore
                            // receives 0 as the amount, and the field afterwards shows the
                            // remaining due, computed the same way as above.
                            if (isHandInput)
                            {
                                isHandInput = false;
                                handAmount = 0;
                                _handPayOutAmount = string.Empty;
                            }

                            bool isVip = CurrUserLogin.CurrSaleTradeInfo.VipID > 0;
                            // The result is handled as in the scanned-code path, with the text of
                            // the amount field as the code.
                            if (_frmMainController != null && _frmMainController.FasterPay(frmNewPayOut1.txtPayOut.Text.ToString(), true, false, handAmount, true, this) == false)
                            {
                                if (isHandInput && handAmount <= CurrUserLogin.CurrSaleTradeInfo.Total && !string.IsNullOrEmpty(_handPayOutAmount))
                                {

                                    frmNewPayOut1.txtPayOut.Text = _handPayOutAmount;
                                }
                                else
                                {
                                    if (isHandInput)
                                    {
                                        _handPayOutAmount = string.Empty;
                                    }
                                    //需要支付的金额
                                    frmNewPayOut1.txtPayOut.Text = ((CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1) * (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay)).ToString();
                                }
                                // As above, the member panel is refreshed only if a member became
                                // attached during this call.
                                if (!isVip && CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                                {
                                    SetVipInfo(true);
                                }
                                frmNewPayOut1.txtPayOut.Focus();
                                scancode = string.Empty;
                                // The typed code is discarded from the buffer, and the label's
                                // method is re-selected for the next entry.
                                _payOutNewController.SelectCurrentPayment(frmNewPayOut1.labPaymentMethod.Tag.ToString());
                            }
                            else
                            {
                                //2022.8.8 扫支付成功后恢复默认选中的支付方式
                                _payOutNewController.SelectCurrentPayment(frmNewPayOut1.labPaymentMethod.Tag.ToString());
                                // This branch empties the buffer, re-selects the label's method
                                // and shows the same modal rescan message.
                                scancode = string.Empty;
                                string errs = "支付失败请重扫付款码!";
                                FrmNewConfirmDialog p = new FrmNewConfirmDialog(true, true, false);
                                p.SetInit(errs, false, false);
                                p.ShowDialog(this);
                                p.Dispose();
                            }


                        }
                        else
                        {

                            //检查是否能现金过账
                            if (!instance._payOutNewController.IsCanCashOver())
                            {
                                // If the controller reports that the trade cannot be settled now,
                                // Enter does nothing more.
                                return;
                            }
                            //为了发送支付方式
                            payCodeNew = frmNewPayOut1.labPaymentMethod.Tag.ToString();
                            // payCodeNew is set from the label's Tag, which carries the selected
                            // method's code, before the lookup. The first configured payment with
                            // that code is used. If none is found, the per-trade limit check is
                            // skipped.
                            PosPayment pp = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == payCodeNew).FirstOrDefault();
                            if(pp != null)
                            {
                                if(pp.isvoucher == 1)
                                {
                                    //根据单据Id 获取支付方式为pp.id的支付的数量 
                                    int payCount = 0;
                                    // The count is the number of paid entries in the current
                                    // trade's payment details whose id equals the configured
                                    // payment's id.
                                    payCount = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => p.id == pp.id && p.IsPay == 1).Count;
                                    // A fixnum of 0 means no limit. For example, with fixnum 2 and
                                    // two paid entries already recorded, a third use is refused
                                    // and settlement stops here.
                                    if (pp.fixnum != 0 && payCount >= pp.fixnum)
                                    {
                                        string errs = "当前支付方式单笔限" + payCount.ToString() + "次";
                                        FrmNewConfirmDialog p = new FrmNewConfirmDialog(true, true, false);
                                        p.SetInit(errs, false, false);
                                        p.ShowDialog(this);
                                        p.Dispose();
                                        return;
                                    }
                                }
                            }
                            //根据支付方式传递入出参数
                            GetPayInfo(frmNewPayOut1.labPaymentMethod.Tag.ToString());
                            //结账
                            BtnFinishClick(0, false, null, "", true, "", false, false, null);
                            // After settling, the amount field gets focus back with its text
                            // selected, but only when it can take focus.
                            if (frmNewPayOut1.txtPayOut.CanFocus)
                            {
                                frmNewPayOut1.txtPayOut.Focus();
                                frmNewPayOut1.txtPayOut.SelectAll();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles the form's Shown event by calling VipCouponTipMethod, the same method used for
        /// the member coupon prompt.
        /// </summary>
        private void FrmNewPayMeony_Shown(object sender, EventArgs e)
        {
            //因浮框后有可能影响下次弹出查看是否有优惠券 
            VipCouponTipMethod();
        }
    }
}
