/*
 * Handles choosing and confirming a payment method on the pay-out screen, and the amount rounding
 * and cleanup used around it. ButtonSure_Click is the main path: it checks connectivity and
 * whether the method is enabled, then calls IsCanCashOver (which relies on
 * CheckCurrPayCanCashOver), the voucher count limit and CreditJudge, and only then
 * SelectCurrentPayment, GetPayInfo and BtnFinishClick. Most state is shared through the static
 * CurrUserLogin session (current trade, options, pay history) and the controls of _mFrmNewPayOut.
 * Payment codes are matched by substring containment ("WX".Contains(code)), so a code matches
 * whenever it appears inside one of the literal strings.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

namespace belbebex.wpos.App.Components.PosPayOut.Controller
{
    public partial class NewPayOutController : IDisposable
    {
        #region 点击支付方式选中
        /// <summary>
        /// Syncs the screen to one payment code: cash toggles change storage, the label holds the
        /// method name with its code in Tag, and the button panel is paged if needed. An unknown
        /// code does nothing at all.
        /// </summary>
        public void SelectCurrentPayment(string paymentcode)
        {
            var posPayment = posPayments.FindAll(x => x.paymentcode == paymentcode).FirstOrDefault();
            if (posPayment != null)
            {
                SetChangeStored(posPayment.paymentcode == "CSH");
                _mFrmNewPayOut.GetPayInfo(paymentcode);
                _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Text = posPayment.paymentname;
                _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag = posPayment.paymentcode;
                bool isLoadCurrPagePayBtn = true;

                // With more than 8 shown methods the panel is paged 6 at a time. At 8 or fewer, all
                // buttons stay on one page and no page switch happens.
                if (ValidPosPayment.Count > 8)
                {
                    // Six buttons per page. Example: with 10 valid methods and the selected one at
                    // index 7, 7/6+1 = page 2. A method not in ValidPosPayment gives IndexOf -1,
                    // and -1/6 truncates to 0, so it maps to page 1.
                    var pageNumx = (ValidPosPayment.IndexOf(posPayment) / 6) + 1;
                    if (pageNumx != nCurrentPageNum)
                    {
                        nCurrentPageNum = pageNumx;
                        //添加按钮
                        var pageSize = 6 * (nCurrentPageNum - 1) + 6;
                        // The end index is capped at the list size. Example: page 2 of 10 gives
                        // 6*1+6 = 12, capped to 10, so SetPayControls(6, 10) shows the last four.
                        if (pageSize > ValidPosPayment.Count)
                        {
                            pageSize = ValidPosPayment.Count;
                        }
                        // After a page switch the button images are not refreshed below, because
                        // SetPayControls is called for the new page instead.
                        SetPayControls(6 * (nCurrentPageNum - 1), pageSize);
                        isLoadCurrPagePayBtn = false;
                    }
                }
                // When no page switch happened, every BtnEx already on the panel has its image
                // reset from its Tag code, so the highlight follows the selection.
                if (isLoadCurrPagePayBtn) //正常原价钱方式
                {
                    foreach (var ctr in _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.OfType<BtnEx>().Select(c => c).ToList())
                    {
                        SetBtnExImage(ctr, ctr.Tag.ToString());
                    }
                }

                // idxPayBtn tracks the selected button's position in lstPayBtn. If no button has
                // this code, the previous index is kept.
                var lastBtnEx = this.lstPayBtn.Find(c => c.Tag.ToString() == paymentcode);
                if (lastBtnEx != null)
                {
                    this.idxPayBtn = this.lstPayBtn.IndexOf(lastBtnEx);
                }
            }
        }
        #endregion
        #region 检查支付方式是否可以长款
        /// <summary>
        /// 检查支付方式是否可以长款(规则: 1、退货时候所有的支付方式都可以返回长款，2、其他交易启用找零的支付方式才能返回长款)
        /// </summary>
        /// <param name="sPayCode"></param>
        /// <returns></returns>
        private bool CheckCurrPayCanCashOver(string sPayCode)
        {
            // Returns true (overpay allowed) unless a rule below rejects it. Example: unpaid 30
            // and input 50 with code WX during a sale returns false, but during a return (Mstep
            // "退货") it returns true.
            try
            {
                decimal nopay = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text), topay = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text);
                // For these codes the entered amount may not exceed the unpaid amount outside a
                // return. Equal amounts pass, since only topay > nopay rejects.
                if ("ZFB".Contains(sPayCode) ||
                    "CRD".Contains(sPayCode) ||
                    "WX".Contains(sPayCode) ||
                    "JF".Contains(sPayCode) ||
                    "HYQB".Contains(sPayCode) ||
                    "HZF".Contains(sPayCode) ||
                    "MZK".Contains(sPayCode))
                {
                    if (CurrUserLogin.Mstep != "退货" && topay > nopay)  //退货不用管输入支付大于剩余支付金额
                        return false;
                }

                // Custom ZDY codes must exist in PayInfoList outside a return. They may overpay
                // only when isvoucher is not 0, and a null isvoucher does not equal 0, so it
                // allows overpay.
                if (sPayCode.Contains("ZDY"))
                {
                    if (CurrUserLogin.Mstep != "退货")
                    {
                        PosPayment posPayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == sPayCode).FirstOrDefault();
                        if (posPayment == null)
                            return false;

                        if (topay > nopay)
                        {
                            if (posPayment.isvoucher == 0)
                                return false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Non-numeric label or textbox text makes Convert.ToDecimal throw. The raw texts
                // are logged and overpay is refused.
                var nopay = _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text; var topay = _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text;
                _log.Error("检查是否产生长款时产生异常，NoPay=" + nopay + "，ToPay=" + topay, e);
                return false;
            }
            return true;
        }
        #endregion


        #region 确认支付
        /// <summary>
        /// Confirms the entered amount with the selected method. Every early return shows its own
        /// dialog and ends the attempt. Exceptions are only logged, and the finally block refocuses
        /// the amount box whether the method returns or fails.
        /// </summary>
        public void ButtonSure_Click(object sender, EventArgs e)
        {
            try
            {
                //【【云端数据处理】 重构 查询账单 start】

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                {
                    // In table mode with an existing order, any payment needs both online mode and
                    // a cloud connection before anything else is checked.
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode || !CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                    {
                        var strErroStr = "网络连接异常,请检查网络";
                        FrmHelper.ShowOkDialog(_mFrmNewPayOut, strErroStr, false);
                        return;
                    }
                }

                //【【云端数据处理】 重构 查询账单 end】

                bool quota_flag = "MYQ".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "MTTG".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "WX".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "HZF".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "JF".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "ZFB".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "HYQB".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "DJQ".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "CRD".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "MZK".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "YHQ".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "CKZF".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) ||
                                  "DYQ".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString());
                // quota_flag marks codes that need the server. In offline mode, or with the cloud
                // connection down, those methods are refused before the enabled check.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode == false && quota_flag)
                {
                    string message = "离线模式无法使用此支付方式，请使用其他支付方式";
                    FrmNewConfirmDialog frmNewConfirmDialog1 = new FrmNewConfirmDialog(true, true, false);
                    frmNewConfirmDialog1.SetInit(message, false, false);
                    frmNewConfirmDialog1.ShowDialog(_mFrmNewPayOut.FindForm());
                    frmNewConfirmDialog1.Dispose();
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect == false && quota_flag)
                {

                    string message = "云平台连接异常无法使用此支付方式，请使用其他支付方式";
                    FrmNewConfirmDialog frmNewConfirmDialog1 = new FrmNewConfirmDialog(true, true, false);
                    frmNewConfirmDialog1.SetInit(message, false, false);
                    frmNewConfirmDialog1.ShowDialog(_mFrmNewPayOut.FindForm());
                    frmNewConfirmDialog1.Dispose();
                    return;
                }
                // Only an ImageButton sender reaches the payment path. Any other sender, like a
                // method whose paymentstatus is not 0, ends at the disabled-method dialog below.
                if (sender is ImageButton)
                {
                  // paymentstatus 0 is the only state treated as enabled here. The code is read
                  // back from the label Tag set by SelectCurrentPayment.
                  var canpayBtn=  CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode.Equals(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString())).ToList();
                    if (canpayBtn.Count > 0)
                    {
                        // Amount validation comes first, so no customer display update or member
                        // prompt happens for an invalid or disallowed amount.
                        if (!IsCanCashOver()) { return; }
                        if ("JF".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()) || "HYQB".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()))
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode == false || CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect == false)
                            {
                                string message = "服务器连接异常，请稍后再试";

                                FrmNewConfirmDialog frmNewConfirmDialog1 = new FrmNewConfirmDialog(true, true, false);
                                frmNewConfirmDialog1.SetInit(message, false, false);
                                frmNewConfirmDialog1.ShowDialog(_mFrmNewPayOut.FindForm());
                                frmNewConfirmDialog1.Dispose();
                                return;
                            }
                        }

                        // MD pays the whole trade total in one step through metroButton1_Click. It
                        // returns before the voucher limit and CreditJudge checks, and shows
                        // change 0.00.
                        if ("MD".Equals(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()))
                        {
                            CustomerDisplay.CustomDisplayPayInfo(CurrUserLogin.CurrSaleTradeInfo.Total.ToString(), "0.00");
                            _mFrmNewPayOut.GetPayInfo(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString());
                            _mFrmNewPayOut.TmpPayInfo.PayTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
                            _mFrmNewPayOut.metroButton1_Click();
                            return;
                        }
                        // lblChange.Tag is cast to decimal only while the label is visible. A
                        // hidden label sends 0.00 to the customer display.
                        string payOutText = _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text.Trim();
                        string changeText = _mFrmNewPayOut.frmNewPayOut1.lblChange.Visible
                            ? ((decimal)_mFrmNewPayOut.frmNewPayOut1.lblChange.Tag).ToString()
                            : "0.00";
                        CustomerDisplay.CustomDisplayPayInfo(payOutText, changeText);
                        this.payCodeNew = _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString();
                        //检查是否是固定支付方式,如果有则检查单笔支付次数
                        //检查当前支付方式是否是固定支付方式
                        PosPayment pp = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == this.payCodeNew).FirstOrDefault();
                        //pp为空时不用取值
                        if (pp != null)
                        {
                            // For voucher methods (isvoucher 1), count how often this method
                            // already paid in the current trade. If fixnum is set, that count is
                            // capped.
                            if (pp.isvoucher.GetValueOrDefault() == 1)
                            {
                                int count = 0;
                                count =
                                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(
                                        p => p.id == pp.id && p.IsPay == 1).Count();
                                decimal? fixnum = pp.fixnum;
                                // A fixnum of 0 means no limit. A null fixnum also skips the
                                // block, because the lifted count >= null is false. Example:
                                // fixnum 2 with 2 earlier paid entries blocks a third use, and the
                                // customer display is reset.
                                if (fixnum != 0 && count >= fixnum)
                                {
                                    var warnMsg = "当前支付方式单笔限" + count + "次";
                                    FrmNewConfirmDialog frmNewConfirmDialog1 = new FrmNewConfirmDialog(true, true, false);
                                    frmNewConfirmDialog1.SetInit(warnMsg, false, false);
                                    frmNewConfirmDialog1.ShowDialog(_mFrmNewPayOut.FindForm());
                                    frmNewConfirmDialog1.Dispose();
                                    CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                    return;
                                }
                            }
                        }
                        // Credit payments need a member on the trade. CreditJudge may prompt for
                        // one and returns false when the cashier cancels or the lookup fails.
                        if (!CreditJudge())
                            return;

                        // Re-selects the method so the panel page, highlight and pay info match
                        // the label before finishing. BtnFinishClick then completes this payment
                        // line.
                        SelectCurrentPayment(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString());
                        _mFrmNewPayOut.GetPayInfo(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString());

                        _mFrmNewPayOut.BtnFinishClick(0M, false, null, "", true);
                        return;
                    }
                }
                // Reached when the method is not enabled in PayInfoList, or when the sender is not
                // an ImageButton.
                string msg = "该支付方式已经被禁用，请后台检查状态或者更换其它支付方式！";
                FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                frmNewConfirmDialog.SetInit(msg, false, false);
                frmNewConfirmDialog.ShowDialog(_mFrmNewPayOut.FindForm());
                frmNewConfirmDialog.Dispose();

            }
            catch (Exception ex)
            {
                _log.Error("ButtonSure_Click，确认支付产生异常", ex);
            }
            finally
            {
                // Putting focus back and selecting all lets the next typed amount replace the old
                // one. This is skipped when the box cannot take focus, such as when the form is
                // hidden or closed.
                if (_mFrmNewPayOut.frmNewPayOut1.txtPayOut.CanFocus)
                {
                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Focus();
                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.SelectAll();
                }
            }
        }

        #endregion
        #region CreditJudge()
        /// <summary>
        /// Returns true for non-CIT codes, and for CIT when the trade already has a member (VipID
        /// not 0). Otherwise the cashier must pick a member, and that member is written into the
        /// current trade.
        /// </summary>
        public bool CreditJudge()
        {
            if ("CIT".Contains(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()))
            {
                if (CurrUserLogin.CurrSaleTradeInfo.VipID == 0)
                {
                    using (FrmNewMemberPutIn frm = new FrmNewMemberPutIn(CurrUserLogin.CurrReadAllOpt.PosOptPrm))
                    {
                        if (frm.ShowDialog(_mFrmNewPayOut) == DialogResult.OK)
                        {
                            var vipInfo = frm.Tag as PosMemberUtil;
                            if (vipInfo != null)
                            {
                                //桌台模式下
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder
                                    && CurrUserLogin.Mstep != "退货" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                                {
                                    //更改会员信息
                                    var errMessage = string.Empty;
                                    // For scan orders in table mode outside a return, the server
                                    // order is updated with the member first. If that fails, the
                                    // trade is left unchanged and the payment is stopped.
                                    if (!_posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, vipInfo.posMember.id, ref errMessage))
                                    {
                                        FrmHelper.ShowOkDialog(_mFrmNewPayOut, errMessage, false);
                                        CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                        return false;
                                    }
                                }

                                // CustType "2" marks a member sale. PayVipId is set to the same
                                // member id as VipID.
                                CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
                                CurrUserLogin.CurrSaleTradeInfo.VipID = vipInfo.posMember.id;
                                CurrUserLogin.CurrSaleTradeInfo.VipCode = vipInfo.posMember.vipcode;
                                CurrUserLogin.CurrSaleTradeInfo.VipName = vipInfo.posMember.vipname;
                                CurrUserLogin.CurrSaleTradeInfo.VipType = vipInfo.posMemberGrade;  // 新增会员类型栏位
                                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = vipInfo.posMember.phone1;
                                CurrUserLogin.CurrSaleTradeInfo.PayVipId = vipInfo.posMember.id; // 射频购物车的支付会员编号
                            }
                            else
                            {
                                string message = "获取会员信息失败";
                                FrmNewConfirmDialog frmNewConfirmDialog1 = new FrmNewConfirmDialog(true, true, false);
                                frmNewConfirmDialog1.SetInit(message, false, false);
                                frmNewConfirmDialog1.ShowDialog(_mFrmNewPayOut.FindForm());
                                frmNewConfirmDialog1.Dispose();

                                CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
                                return false;
                            }
                        }
                        else
                        {
                            // A cancelled member dialog stops the payment without any message.
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion


        #region 是否可以长款
        /// <summary>
        /// Validates both amount texts with IsDecimal before CheckCurrPayCanCashOver converts them,
        /// so a format error gets its own message instead of the generic catch. Each failure shows
        /// a dialog and returns false.
        /// </summary>
        public bool IsCanCashOver()
        {
            string nopay = _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text, topay = _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text;
            if (nopay == null || !nopay.IsDecimal())
            {
                ShowConfirmOkDialog(_mFrmNewPayOut.FindForm(), "未付金额不是合法的数值格式");
                return false;
            }
            if (topay == null || !topay.IsDecimal())
            {
                ShowConfirmOkDialog(_mFrmNewPayOut.FindForm(), "输入金额不是合法的数值格式");
                return false;
            }

            if (!CheckCurrPayCanCashOver(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString()))
            {
                ShowConfirmOkDialog(_mFrmNewPayOut.FindForm(), "当前支付方式不允许输入金额大于应付金额，请重新输入。");
                return false;
            }
            return true;
        }
        #endregion

        #region 老平台
        #region CalculateTotal(bool CustShowFlag, List<RetailProdInfo> retailProdInfos, bool IsAllow = true, bool isRerunRound = true)
        /// <summary>
        /// 商品合计金额的计算
        /// </summary>按销售价格计条码    
        /// <returns></returns>
        public void CalculateTotal(bool CustShowFlag, List<RetailProdInfo> retailProdInfos, bool IsAllow = true, bool isRerunRound = true)
        {
            // Forwards to the static CalTotal.
            CalTotal(CustShowFlag, retailProdInfos, IsAllow, isRerunRound);
        }

        public static void CalTotal(bool CustShowFlag, List<RetailProdInfo> retailProdInfos, bool IsAllow = true, bool isRerunRound = true)
        {
            // PosCalculate.CalTotal gets fixed true values for its middle flags, so only
            // CustShowFlag, the list and isRerunRound come from the caller.
            PosCalculate.CalTotal(CustShowFlag, retailProdInfos, true, true, true, isRerunRound, false);
        }
        #endregion
        #region CalcWBTotal(decimal aTotal,decimal aExeRate)
        /// <summary>
        /// 应收外币
        /// </summary>
        /// <param name="aTotal"></param>
        /// <returns></returns>
        public decimal CalcWBTotal(decimal aTotal, decimal aExeRate)
        {
            // Converts a local amount to foreign currency, then applies the store's rounding or
            // zeroing rule to the result.
            decimal Total = 0;
            Total = aTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
            // aExeRate is the local amount per 100 foreign units. Example: aTotal 50, AutoDscTotal
            // 0, rate 680 gives 5000/680 = 7.3529, which rounds to 7.35. A zero rate throws
            // DivideByZeroException, and Math.Round uses banker's rounding at exact midpoints.
            Total = Math.Round(Total * 100.00M / aExeRate, 2); // 浮动点后2位有效位进行四舍五入为人民币合计金额
            // A non-zero amount that converts to 0 is kept at ±0.01. An aTotal of exactly 0.01 is
            // not above 0.01 and stays 0.
            if (Total == 0)
            {
                if (aTotal.CompareTo(0.01M) > 0)
                    Total = 0.01M;
                else if (aTotal.CompareTo(-0.01M) <= 0)
                    Total = -0.01M;
            }
            // The rule applies only during a sale (Mstep "交易") and only when the absolute trade
            // total exceeds CutLevel. Returns and small totals keep the two-decimal value.
            if (Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total).CompareTo((decimal)CurrUserLogin.CurrReadAllOpt.PosOptPrm.CutLevel) > 0 && CurrUserLogin.Mstep == "交易")
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 1)
                { // 1 -- 四舍五入
                    // Rounds to whole units: 7.35 is below 7.5, so it becomes 7, while 7.5 becomes
                    // 8. A value below 1, such as 0.4, keeps its fraction so it is not rounded to
                    // 0.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1) // 1 -- 元 
                    {
                        if (Total.CompareTo(Math.Truncate(Total) + 0.5M) >= 0)
                            Total = Math.Truncate(Total) + 1.0M;
                        else
                        {
                            if (Math.Truncate(Total).CompareTo(0M) != 0)
                                Total = Math.Truncate(Total);
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2) // 2 -- 角
                    {
                        // Works on the integer part in steps of 10. Example: 27.35 gives vTmp 2
                        // and last digit 7, so it becomes 30. 23.9 becomes 20, and values under 10
                        // stay as they are.
                        var vTmp = Convert.ToInt32(Math.Truncate(Total)) / 10;
                        if (Convert.ToInt32(Math.Truncate(Total)) % 10 >= 5)
                            Total = (vTmp + 1) * 10;
                        else
                        {
                            if (vTmp != 0)
                                Total = vTmp * 10;
                        }
                    }
                    else //3 -- 分  
                    {
                        // Rounds to one decimal. Example: 7.35 truncates to 7.3, and 7.35 >=
                        // 7.3+0.05, so it becomes 7.4. 7.34 becomes 7.3.
                        if (Total.CompareTo((Convert.ToInt32(Math.Truncate(Total * 10.0M)) / 10.0M) + 0.05M) >= 0)
                            Total = Math.Truncate(Total * 10.0M) / 10.0M + 0.1M;
                        else
                        {
                            if (Math.Truncate(Total * 10.0M) / 10.0M.CompareTo(0.0M) != 0)
                                Total = Math.Truncate(Total * 10.0M) / 10.0M;
                        }
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 2)
                { // 2 -- 抹零
                    // Zeroing mode truncates instead of rounding, for example 7.99 to 7. Again a
                    // result of 0 is avoided by keeping the original value.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1) // 1 -- 元                     
                    {
                        if (Math.Truncate(Total).CompareTo(0.00M) != 0)
                            Total = Math.Truncate(Total);
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2) // 2 -- 角 
                    {
                        // Drops the units digit and fraction: 27.35 becomes 20, and values under
                        // 10 are left unchanged.
                        var vTmp = Convert.ToInt32(Math.Truncate(Total)) / 10;
                        if (vTmp != 0)
                            Total = vTmp * 10;
                    }
                    else // 3 -- 分 
                    {
                        if (Math.Truncate(Total * 10.0M) / Convert.ToDecimal(10.0M.CompareTo(0.00M)) != 0)
                            Total = Math.Truncate(Total * 10.0M) / 10.0M;
                    }
                }
            }
            // With any other nAutoCut value, the converted amount is returned unchanged.
            return Total;
        }
        #endregion

        #region FuncExit()
        /// <summary>
        /// Resets the per-trade payment state when leaving the pay-out screen. Clearing
        /// CurrHistLsPayDetailEntityInfo also resets the voucher use counts checked in
        /// ButtonSure_Click.
        /// </summary>
        public void FuncExit()
        {
            JHTGCheckAddProdInfo.Clear();
            ClearOverProd();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();

        }

        private void ClearOverProd()
        {
            // Removes the first product with DscFlag "7" from the current product list. Any later
            // ones with that flag stay.
            foreach (RetailProdInfo retailProdInfo in CurrUserLogin.CurrRetailProdInfo)
            {
                if (retailProdInfo.DscFlag == "7")
                {
                    CurrUserLogin.CurrRetailProdInfo.Remove(retailProdInfo);
                    // Leaving the loop right after Remove keeps the foreach from continuing over a
                    // changed list, which would throw InvalidOperationException.
                    break;
                }
            }
        }
        #endregion

        #endregion
    }
}
