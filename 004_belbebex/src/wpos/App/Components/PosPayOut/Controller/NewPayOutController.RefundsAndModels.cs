/*
 * Reverses the payments of a failed sale, returns member points and stored value, and drives the
 * payment-method buttons on the checkout form. It also defines the data shapes used to report
 * abnormal and unknown payments. BackICInfo walks the payments recorded for the current login and
 * calls the matching reversal service for each PayType, stopping with false at the first failure;
 * a PayType without a branch is passed over. The hover handlers and ThemeColor share the image and
 * color fields, and the hover handlers compare each button's Tag with the tag that
 * PayMoney_KeyDown writes onto labPaymentMethod, so the chosen method keeps its highlight.
 * JFCancel and HYQBCancel each refund one payment line and, on success, update the member figures
 * shown on the form. The model classes hold no logic, and HZFSalePayUnknown uses the same property
 * name, SalePayAbnormal, as HZFSalePayAbnormal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using belbebex.pos.@extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text;

namespace belbebex.wpos.App.Components.PosPayOut.Controller
{
    /// <summary>
    /// 收银结算
    /// </summary>
    public partial class NewPayOutController : IDisposable
    {
        /// <summary>
        /// One logger for the type, used by the static BackICInfo and by every instance method;
        /// errors caught in this file are logged through it rather than thrown back to the caller.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof (NewPayOutController));

        /// <summary>
        /// Static, so a single PosTableBc instance is created once for the type and shared by every
        /// controller instance.
        /// </summary>
        private static PosTableBc _posTableBc = new PosTableBc();


        #region 销售异常退货

        /// <summary>
        /// 退货操作
        /// </summary>
        /// <returns></returns>
        public static bool BackICInfo()
        {
            
            // An exception that escapes the per-type handlers, such as a service reply without the
            // expected data object, reaches the outer catch and makes the whole reversal report
            // false.
            try
            {
                // Walks every payment recorded for the sale and reverses it by PayType. A failed
                // reversal of any kind returns false from inside the loop, so any payment listed
                // after that entry is never reversed.
                foreach (HistLsPayDetailEntityInfo tfvhs in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                {
                    #region 储蓄卡,信用卡退款
                    // Card payments are reversed through CreditTrans.creditTrans with a
                    // fixed-width byte request, while every other branch calls a PosApi method and
                    // parses a JSON reply.
                    if (tfvhs.PayType == "CRD")
                    {
                        try
                        {
                            // Holds the card call's reply. Only its first two characters are
                            // checked, and "00" there is treated as success.
                            byte[] ResultMsg = new byte[40];
                            // Both identifiers are right-padded with spaces to 10 characters.
                            // PadRight leaves a longer value as it is, so the request layout
                            // assumes each identifier is at most 10 characters.
                            string posid = CurrUserLogin.PosTenantCode.PadRight(10, ' ');
                            string YYYuanid = CurrUserLogin.CurrentUserRight.CashierCode.ToString().PadRight(10, ' ');
                            // A single-character field placed between the cashier field and the
                            // amount.
                            string Tag37 = ("D");//SearchTag37
                            // The amount in hundredths, rounded to a whole number and zero-padded
                            // to 12 digits. For example, a PayTotal of 12.34 becomes 1234 and then
                            // "000000001234".
                            string Money = Convert.ToInt32(tfvhs.PayTotal * 100).ToString().PadLeft(12, '0');
                            // The request is posid (10) + cashier (10) + tag (1) + amount (12), 33
                            // characters, turned into bytes with the system default code page. The
                            // result is read back from ResultMsg after the call returns.
                            PosWeb.CreditTrans.creditTrans(Encoding.Default.GetBytes(posid + YYYuanid + Tag37 + Money), ResultMsg);
                            if (Encoding.Default.GetString(ResultMsg).Substring(0, 2) != "00")
                            {
                                _log.Error("银行卡撤销交易失败！");
                                return false;
                            }
                            else
                            { 
                                // Success moves straight to the next payment. None of the later
                                // PayType checks could match a CRD line anyway.
                                continue;
                            }
                        }
                        catch(Exception ex)
                        {
                            // An exception from the card call ends the whole reversal. The logged
                            // message points the operator to the card device before a retry.
                            _log.Error("请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！",ex);
                            return false;
                        }
                        
                    }
                    #endregion

                    #region 支付宝退款
                    if (tfvhs.PayType == "ZFB")
                    {
                        // The wallet's trade number is passed as both arguments, and the amount as
                        // a two-decimal string such as "12.30". Only a "SUCCESS" result counts.
                        JObject resultJo = JsonUtil.JsonToJObject(PosApi.AlipayRefund(tfvhs.OutTradeNo, tfvhs.OutTradeNo, tfvhs.PayTotal.ToString("0.00"), out bool? rsp));
                        // The reply is read under the lowercase key "result". A missing key yields
                        // null, and null fails the check just as any other value does.
                        if (!"SUCCESS".Equals((string)resultJo["result"]))
                            return false;
                    }
                    #endregion

                    #region 微信退款
                    if (tfvhs.PayType == "WX")
                    {
                        // The scan payment is reversed by trade number; only a "SUCCESS" result
                        // counts.
                        JObject resultJo = JsonUtil.JsonToJObject(Components.PosWeb.PosApi.WxPayScanReverse(tfvhs.OutTradeNo, 0));
                        if (!"SUCCESS".Equals((string)resultJo["result"]))
                            return false;
                    }
                    #endregion

                    #region 优惠券回退
                    if (tfvhs.PayType == "YHQ")
                    {
                        // The coupon is identified by YHQCode. The two group-buy branches below
                        // use the channel fields instead.
                        JObject resultJo = JsonUtil.JsonToJObject(PosApi.backupCard(tfvhs.YHQCode, out bool? rsp));
                        // A coupon that the server reports as never used counts as successfully
                        // returned, because there is nothing to undo.
                        if ("True".Equals((string)resultJo["isSuccess"])
                            || "该卡券尚未使用!".Equals((string)resultJo["message"])
                            )
                        {
                            _log.Debug("卡券回退成功，券号为：" + tfvhs.YHQCode);
                        }
                        else
                        {
                            _log.Debug("卡券回退失败，券号为：" + tfvhs.YHQCode);
                            return false;
                        }
                    }
                    #endregion

                    #region 抖音券退款
                    if (tfvhs.PayType == "DYQ")
                    {
                        // This cancel takes belbebexChannel and belbebexChannelCode, while its log
                        // lines name YHQCode.
                        JObject resultJo = JsonUtil.JsonToJObject(belbebex.wpos.App.Components.PosWeb.PosApi.TiktokCancleCoupon(tfvhs.belbebexChannel, tfvhs.belbebexChannelCode, out bool? rsp));
                        if ("True".Equals((string)resultJo["isSuccess"]))
                        {
                            // The reply is nested twice: the outer isSuccess only shows that the
                            // call was answered, and the real outcome sits in data.data.
                            JObject dydata = (JObject)((JObject)resultJo["data"])["data"];
                            // Only an error_code read as 0 counts as success. Any other value logs
                            // the description and fails the reversal.
                            if (dydata["error_code"].Obj2Int(1) == 0)
                            {
                                _log.Debug("抖音券回退成功，券号为：" + tfvhs.YHQCode);
                            }
                            else
                            {
                                _log.Debug("抖音券回退失败，券号为：" + tfvhs.YHQCode + "原因：" + dydata["description"]);
                                return false;
                            }
                        }
                        else
                        {
                            _log.Debug("抖音券回退失败，券号为：" + tfvhs.YHQCode);
                            return false;
                        }
                    }
                    #endregion

                    #region 聚合团购券退货
                    if (tfvhs.PayType == "JHTG")
                    {
                        // The arguments go channel code first, then channel, then the current
                        // sale's LsNo, which is the opposite order to the DYQ call above.
                        JObject resultJo = JsonUtil.JsonToJObject(belbebex.wpos.App.Components.PosWeb.PosApi.JHTGCancelCoupn(tfvhs.belbebexChannelCode, tfvhs.belbebexChannel, CurrUserLogin.CurrSaleTradeInfo.LsNo));
                        if ("True".Equals((string)resultJo["isSuccess"]))
                        {
                            JObject jhdata = (JObject)resultJo["data"];
                            // cancelStatus is compared as lowercased text, so a JSON true
                            // (ToString gives "True") and the string "true" both pass. A missing
                            // key throws and is caught by the outer handler.
                            if ("true".Equals((jhdata["cancelStatus"]).ToString().ToLower()))
                            {
                                _log.Debug("聚合团购回退成功，券号为：" + tfvhs.belbebexChannel);
                            }
                            else
                            {
                                _log.Debug("聚合团购回退失败，券号为：" + tfvhs.belbebexChannel + "原因：" + jhdata["message"]);
                                return false;
                            }
                        }
                        else
                        {
                            _log.Debug("聚合团购回退失败，券号为：" + tfvhs.belbebexChannel);
                            return false;
                        }
                    }
                    #endregion
                }

                // Reached when every payment was reversed or needed no reversal.
                return true;
            }
            catch (System.Exception e)
            {
                // Logged and returned as false. The caller cannot tell which payments were already
                // reversed before the error.
                _log.Error("BackICInfo 发生错误", e);
                return false;
            }
        }

        #endregion

        #region 支付方式按钮鼠标移入和移出事件
        /// <summary>
        /// 支付方式按钮鼠标移入
        /// </summary>
        /// <param name="sender">鼠标移入的控件</param>
        /// <param name="e"></param>
        private void Btn_ButtonPaymentMouseMove(object sender, EventArgs e)
        {
            // The sender is expected to be a BtnEx. Its Tag holds the payment code that picks the
            // image.
            BtnEx btn = sender as BtnEx;
            string tag = Convert.ToString(btn.Tag);
            if (tag == "CRD")
            {
                btn.BackgroundImage = Selected_CRD_Image;
            }
            else if (tag == "ZFB")
            {
                btn.BackgroundImage = Selected_ZFB_Image;
            }
            else if (tag == "WX")
            {
                btn.BackgroundImage = Selected_WX_Image;
            }
            else if (tag == "HYQB")
            {
                btn.BackgroundImage = Selected_HYQB_Image;
            }
            else if (tag == "MTTG")
            {
                btn.BackgroundImage = Selected_MTTG_Image;
            }
            else if (tag == "HZF")
            {
                btn.BackgroundImage = Selected_HZF_Image;
            }
            else if (tag == "CSH")
            {
                btn.BackgroundImage = Selected_CSH_Image;
            }
            else if(tag =="DYQ")
            {
                btn.BackgroundImage = this.Selected_DYQ_Image;
            }
            else
            {
                // Any tag that is not one of the listed codes gets the ZDY image.
                btn.BackgroundImage = Selected_ZDY_Image;
            }
            // Hovering switches to the selected text color whatever the tag.
            btn.BtnForeColor = Selected_Paymeth_FontColor;
        }
        /// <summary>
        /// 支付方式按钮鼠标移出
        /// </summary>
        /// <param name="sender">鼠标移出的控件</param>
        /// <param name="e"></param>
        private void Btn_ButtonPaymentMouseLeave(object sender, EventArgs e)
        {
            BtnEx btn = sender as BtnEx;
            string tag = Convert.ToString(btn.Tag);
            // Each branch restores the default image only when the button is not the method
            // currently shown on labPaymentMethod, so the chosen method keeps its selected image
            // after the pointer leaves.
            if (tag == "CRD" && _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() != tag)
            {
                btn.BackgroundImage = Default_CRD_Image;
            }
            else if (tag == "ZFB" && _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() != tag)
            {
                btn.BackgroundImage = Default_ZFB_Image;
            }
            else if (tag == "WX" && _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() != tag)
            {
                btn.BackgroundImage = Default_WX_Image;
            }
            else if (tag == "HYQB" && _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() != tag)
            {
                btn.BackgroundImage = Default_HYQB_Image;
            }
            else if (tag == "MTTG" && _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() != tag)
            {
                btn.BackgroundImage = Default_MTTG_Image;
            }
            else if (tag == "HZF" && _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() != tag)
            {
                btn.BackgroundImage = Default_HZF_Image;
            }
            else if (tag == "CSH" && _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() != tag)
            {
                btn.BackgroundImage = Default_CSH_Image;
            }
            else if (tag == "DYQ" && _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() != tag)
            {
                btn.BackgroundImage = this.Default_DYQ_Image;
            }
            else
            {
                // Reached by unlisted tags, and also by a listed tag that is the current method.
                // For example, leaving the CRD button while CRD is selected fails the first
                // condition, comes here, and the inner check keeps the selected image.
                if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() != tag)
                    btn.BackgroundImage = Default_ZDY_Image;
            }
            // The text keeps the selected color if the button is checked or is the current method.
            // Otherwise it goes back to the default color.
            if (btn.IsChecked || tag == _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString())
            {
                btn.BtnForeColor = Selected_Paymeth_FontColor;
            }
            else
            {
                btn.BtnForeColor = Default_Paymeth_FontColor;
            }
        }
        #endregion

        #region 支付方式键盘输入事件
        /// <summary>
        /// 支付方式键盘输入处理
        /// </summary>
        /// <param name="payText"></param>
        /// <param name="payTage"></param>

        public void PayMoney_KeyDown(string payText, string payTage)
        {
            try
            {
                // The steps run in order: small-change handling for the incoming tag, then the
                // label update, then the settle check.
                this.neglectSmallChanges(payTage);
               _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Text = payText;
               // The tag written here is what Btn_ButtonPaymentMouseLeave compares against, so it
               // decides which button keeps its highlight.
               _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag = payTage;
               // When the sale cannot be settled yet, the new method stays on the label, but
               // nothing is confirmed.
               if (!this.IsCanCashOver())
                {
                    return;
                }
                // Settles by calling the confirm button's click handler directly, with the real
                // button as sender.
                this.ButtonSure_Click(_mFrmNewPayOut.frmNewPayOut1.btnSure, EventArgs.Empty);
            }
            catch(Exception e)
            {
                // Errors are only logged. The caller gets no signal, and the label may already
                // show the new method.
                _log.Error("PayMoney_KeyDown 发生错误", e);
            }
        }
        #endregion

        /// <summary>
        /// APP主题
        /// </summary>
        private void ThemeColor()
        {
            /* 设计器模式直接退出 */
            if (Theme.IsDesignMode()) return;
            // Only WhiteTheme replaces the images and colors. Any other value leaves every one of
            // these fields as it was.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                Default_CRD_Image = Properties.Resources.新版结账支付方式银行卡默认状态白主题;
                Selected_CRD_Image = Properties.Resources.新版结账支付方式银行卡选中状态白主题;
                Default_ZFB_Image = Properties.Resources.新版结账方式支付宝默认状态白主题;
                Selected_ZFB_Image = Properties.Resources.新版结账支付方式支付宝点击状态白主题;
                Default_WX_Image = Properties.Resources.新版结账支付方式微信默认状态白主题;
                Selected_WX_Image = Properties.Resources.新版结账支付方式微信选中状态白主题;
                Default_HYQB_Image = Properties.Resources.新版结账支付方式储值卡默认状态白主题;
                Selected_HYQB_Image = Properties.Resources.新版结账支付方式储值卡选中状态白主题;
                Default_MTTG_Image = Properties.Resources.新版结账支付方式美团默认状态白主题;
                Selected_MTTG_Image = Properties.Resources.新版结账支付方式美团选中状态白主题;
                Default_HZF_Image = Properties.Resources.新版结账支付方式惠支付默认状态白主题;
                Selected_HZF_Image = Properties.Resources.新版结账支付方式惠支付选中状态白主题;
                Default_CSH_Image = Properties.Resources.新版结账支付方式现金默认状态白主题;
                Selected_CSH_Image = Properties.Resources.新版结账支付方式现金点击状态白主题;
                Default_ZDY_Image = Properties.Resources.新版结账支付方式自定义默认状态白主题;
                Selected_ZDY_Image = Properties.Resources.新版结账支付方式自定义选中状态白主题;
                Default_DYQ_Image = Properties.Resources.新版结账支付方式抖音默认状态白主题;
                Selected_DYQ_Image = Properties.Resources.新版结账支付方式抖音选中状态白主题;
                // White text for the selected state and dark grey (51,51,51) for the default
                // state.
                Selected_Paymeth_FontColor = Color.FromArgb(255, 255, 255);
                Default_Paymeth_FontColor = Color.FromArgb(51, 51, 51);
                // Only the default key background gets a themed image here.
                Default_Key_Image = Properties.Resources.新版结账键盘按键背景_默认状态白主题;
            }
        }

        #region 窗口只需获得确认的情况
        /// <summary>
        /// 非Form窗口 消息只需获得确认的情况
        /// </summary>
        /// <param name="message">提示消息</param>
        /// <returns></returns>
        static void ShowConfirmOkDialog(IWin32Window owner, string message = "")
        {
            // The using block disposes the dialog once ShowDialog returns, including on the return
            // inside the block.
            using (var dlg = new FrmNewConfirmDialog(true, true))
            {
                dlg.SetInit(message);
                // The dialog is modal to the given owner, so this call blocks until the operator
                // confirms.
                dlg.ShowDialog(owner);
                return;
            }
        }
        #endregion

        #region 积分退款(过渡使用接口2.9.1)
        /// <summary>
        /// 积分退款(过渡使用接口2.9.1)
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="pp"></param>
        /// <returns></returns>
        public bool JFCancel(Form owner, HistLsPayDetailEntityInfo pp)
        {
            try
            {
                _log.Debug("开始积分回退");
                

                //把积分还给客户
                string score = (pp.PayTotal * pp.PointsFactor).ToString("0.00");
                // The points to return are PayTotal times PointsFactor, formatted to two decimals.
                // For example, a payment of 10 with a factor of 100 sends "1000.00". The same
                // string is parsed back below to update the shown balance.
                var result = JsonUtil.JsonToJObject(PosApi.AddVipScore(4, score, "支付取消，积分回退", pp.VipID, pp.TokenMemo));
                // The reply is accepted under either "Result" or "result". Any other reply returns
                // a plain false, with no dialog, unlike HYQBCancel.
                if ("SUCCESS".Equals((string)result["Result"]) || "SUCCESS".Equals((string)result["result"]))
                {
                    try
                    {
                        // Local figures change only when the member loaded on the form is the one
                        // the payment belonged to. Otherwise nothing on screen is updated.
                        if (_mFrmNewPayOut.posMemberUtil != null
                            && _mFrmNewPayOut.posMemberUtil.posMember != null
                            && _mFrmNewPayOut.posMemberUtil.posMember.id == pp.VipID)
                        {
                            // Adds the returned points to the cached remaining score, treating a
                            // null score as 0.
                            _mFrmNewPayOut.posMemberUtil.posMember.remainingscore = _mFrmNewPayOut.posMemberUtil.posMember.remainingscore.GetValueOrDefault() + Convert.ToDecimal(score);
                            //退款成功马上刷新剩余积分
                            _mFrmNewPayOut.frmNewPayOut1.labIntegration.Text = _mFrmNewPayOut.posMemberUtil.posMember.remainingscore.ToString();
                        }
                    }
                    catch (Exception ex2)
                    {
                        // A display error is logged without changing the outcome, because the
                        // service already reported success, so true is still returned.
                        _log.Debug("会员积分退款完成后刷新会员剩余积分出错", ex2);
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                _log.Error("积分回退失败", ex);
                return false;
            }
            finally
            {
                // Runs on every path, including the false returns and the exception path.
                _log.Debug("积分回退结束");
            }
        }
        #endregion

        #region 会员储值退款(过渡使用接口2.9.1)
        /// <summary>
        /// 会员储值退款(过渡使用接口2.9.1)
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="pp"></param>
        /// <returns></returns>
        public bool HYQBCancel(Form owner, HistLsPayDetailEntityInfo pp)
        {
            try
            {
                // The member defaults to the one on the current sale.
                long vipId4This = CurrUserLogin.CurrSaleTradeInfo.VipID;
                string vipId4String = vipId4This.ToString();
                // The payment's own VipID is used instead when it parses as a positive long. For
                // example, a VipID of 0 keeps the sale's member, and 12345 replaces it.
                if (long.TryParse(pp.VipID.ToString(), out long vipId4Thatln) && vipId4Thatln > 0)
                {
                    vipId4String = pp.VipID.ToString();
                }

                string lsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                // The refund is keyed by member, sale number and the payment's token memo; the
                // cancel is waited for, as its result decides whether the line is taken off.
                if (_posPayOutNewBc.HyqbRefund(vipId4String, lsNo, pp.TokenMemo, true))
                {
                    _log.Debug("会员储值退款成功，交易号为：" + lsNo);
                    try
                    {
                        if (_mFrmNewPayOut.posMemberUtil != null
                            && _mFrmNewPayOut.posMemberUtil.posMember != null
                            && _mFrmNewPayOut.posMemberUtil.posMember.id == pp.VipID)
                        {
                            // Adds the refunded PayTotal to the cached stored-value balance,
                            // treating a null balance as 0, and only for the member the payment
                            // belonged to.
                            _mFrmNewPayOut.posMemberUtil.posMember.vipstore = _mFrmNewPayOut.posMemberUtil.posMember.vipstore.GetValueOrDefault() + Convert.ToDecimal(pp.PayTotal);
                            //退款成功马上刷新剩余余额
                            _mFrmNewPayOut.frmNewPayOut1.labBalance.Text = _mFrmNewPayOut.posMemberUtil.posMember.vipstore.ToString();
                        }
                    }
                    catch (Exception ex2)
                    {
                        _log.Debug("会员储值退款完成后刷新会员剩余余额出错", ex2);
                    }

                    return true;
                }
                else
                {
                    // Unlike JFCancel, a failed refund is shown to the operator in a modal dialog
                    // owned by the given form before false is returned.
                    _log.Error("会员储值退款失败，交易号为：" + lsNo);

                    string msg = "会员储值退款失败";
                    using (var dlg = new FrmNewConfirmDialog(true, true))
                    {
                        dlg.SetInit(msg);
                        dlg.ShowDialog(owner);
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the refund call or the member lookup also end in a dialog and
                // false. Errors in the balance refresh are caught by the inner handler and never
                // reach here.
                _log.Error("会员退款出现异常", ex);

                string msg = "会员退款出现异常";
                using (var dlg = new FrmNewConfirmDialog(true, true))
                {
                    dlg.SetInit(msg);
                    dlg.ShowDialog(owner);
                }
                return false;
            }
        }
        #endregion


        /// <summary>
        /// Selects the payment by tag, then runs the click handler for the first button in
        /// paymentPanel whose Tag text equals payTag. If no button matches, only the selection step
        /// takes effect.
        /// </summary>
        public void PymentPageJump(string payTag)
        {
            SelectCurrentPayment(payTag);
            foreach (var ctl in _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls)
            {
                if (ctl is BtnEx)
                {
                    var ctl2 = ctl as BtnEx;
                    if (ctl2 != null)
                    {
                        var tag = ctl2.Tag ?? "";
                        if (tag.ToString() == payTag)
                        {
                            // The click handler gets null EventArgs, and the loop stops at the
                            // first match, so a duplicate tag on a later button is never clicked.
                            NewPaymentButtonClick(ctl2, null);
                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 销售支付异常上送信息
    /// </summary>
    public class HZFSalePayAbnormal
    {
        /// <summary>
        /// 销售异常类型,0：销售异常 1：退货异常
        /// </summary>
        public List<SalePayAbnormal> SalePayAbnormal { get; set; }
    }
    /// <summary>
    /// 支付异常信息
    /// </summary>
    public class SalePayAbnormal
    {
        /// <summary>
        /// 收银员编号
        /// </summary>
        public string cashier { get; set; }
        /// <summary>
        /// 酒店支付单号
        /// </summary>
        public string orderCode { get; set; }
        /// <summary>
        /// 记录时间
        /// </summary>
        public string recordTime { get; set; }
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string saleCode { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        public string amount { get; set; }
        /// <summary>
        /// 商品json信息
        /// </summary>
        /// [
        //    {
        //      "id":"",//商品编码(12位)
        //      "cateid":"",//品类编码
        //      "name":"",//商品名称必须符合酒店要求长度必须严格为36字节，不满36字节的以空格补齐
        //      "num":"",//数量必须大于0
        //      "price":"",//退款时为负数
        //      "fee":"",//商品金额
        //      "favor":"",//优惠金额
        //      }
        //      ]
        public string goodsJson { get; set; }
        /// <summary>
        /// 备注信息
        /// </summary>
        public string memo { get; set; }
        /// <summary>
        /// 销售支付类型 1：销售支付 2：销售退款
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 支付渠道 1：现金 2：储蓄卡 3：微信 4：支付宝 5：会员券（积分抵扣）6：积分支付（特指会员） 7：酒店会员支付 8：协议企业余额支付 9：混合会员支付 10:会员专用余额支付 11:会员支付
        /// </summary>
        public int payWay { get; set; }
        /// <summary>
        /// 临时单号
        /// </summary>
        public string memo1 { get; set; }
        /// <summary>
        /// 备用
        /// </summary>
        public string memo2 { get; set; }
        /// <summary>
        /// 上送id
        /// </summary>
        public string localId { get; set; }
    }
    /// <summary>
    /// 前台上传商品信息
    /// </summary>
    public class Goodsinformation
    {
        /// <summary>
        /// With default Json.NET settings, the property name is used as the JSON key, so a
        /// serialized instance carries a goodsJson array of goods lines.
        /// </summary>
        public List<goodsJson> goodsJson { get; set; }

    }

    /// <summary>
    /// 商品信息
    /// </summary>
    public class goodsJson
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 品类编码
        /// </summary>
        public string cateid { get; set; }
        /// <summary>
        /// 商品名称长度必须严格为36字节，不满36字节的以空格补齐
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 数量>0
        /// </summary>
        public string num { get; set; }
        /// <summary>
        /// 单价>0
        /// </summary>
        public string price { get; set; }
        /// <summary>
        /// 商品金额
        /// </summary>
        public string fee { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public string favor { get; set; }
    }

    /// <summary>
    /// 未知异常上送信息
    /// </summary>
    public class HZFSalePayUnknown
    {
        /// <summary>
        /// 支付未知异常订单信息
        /// </summary>
        public List<SalePayUnknown> SalePayAbnormal { get; set; }
    }
    /// <summary>
    /// 未知异常支付信息
    /// </summary>
    public class SalePayUnknown
    {
        /// <summary>
        /// 租户号
        /// </summary>
        public int tenantId { get; set; }
        /// <summary>
        /// 门店号
        /// </summary>
        public int branchId { get; set; }
        /// <summary>
        /// pos编号
        /// </summary>
        public string posId { get; set; }
        /// <summary>
        /// 收银员
        /// </summary>
        public int cashier { get; set; }
        /// <summary>
        /// 本地单号
        /// </summary>
        public string localId { get; set; }
        /// <summary>
        /// 会员编码
        /// </summary>
        public long vipId { get; set; }
        /// <summary>
        /// 服务员编码
        /// </summary>
        public int guideId { get; set; }
        /// <summary>
        /// 交易单号
        /// </summary>
        public string saleCode { get; set; }
        /// <summary>
        /// 交易总金额
        /// </summary>
        public decimal totalAmount { get; set; }
        /// <summary>
        /// 实收金额
        /// </summary>
        public decimal receivedAmount { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal discountAmount { get; set; }
        /// <summary>
        /// 赠送金额
        /// </summary>
        public decimal giveAmount { get; set; }
        /// <summary>
        /// 抹零金额
        /// </summary>
        public decimal truncAmount { get; set; }
        /// <summary>
        /// 找零金额
        /// </summary>
        public decimal changeAmount { get; set; }
        /// <summary>
        /// 台位编码
        /// </summary>
        public int tableId { get; set; }
        /// <summary>
        /// 开台时间
        /// </summary>
        public string tableOpenAt { get; set; }
        /// <summary>
        /// 取消时间
        /// </summary>
        public string checkoutAt { get; set; }
        /// <summary>
        /// 是否退货
        /// </summary>
        public int isRefund { get; set; }
        /// <summary>
        /// POS|Android|WeChat|Service|WebApp|VueApp
        /// </summary>
        public int transTerminal { get; set; }
        /// <summary>
        /// 销售方式
        /// </summary>
        public int saleMode { get; set; }
        /// <summary>
        /// 支付类型
        /// </summary>
        public int payType { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 记录时间
        /// </summary>
        public string recordTime { get; set; }
        /// <summary>
        /// 单据来源
        /// </summary>
        public int orderType { get; set; }
        /// <summary>
        /// 促销计算信息
        /// </summary>
        public List<PromotionList> promotionInfo { get; set; }
        /// <summary>
        /// 上送异常类型 1：未支付但已出单 2：远端无单，本地有单 3：手持机销售支付异常
        /// </summary>
        public int abnormalType { get; set; }
        /// <summary>
        /// 销售商品信息
        /// </summary>
        public List<UnknownGoodsInfo> goodsInfo { get; set; }
        /// <summary>
        /// 销售支付明细
        /// </summary>
        public List<UnknownPayInfo> payInfo { get; set; }

        /// <summary>
        /// boxPrice is carried both on the order and on each UnknownGoodsInfo line.
        /// </summary>
        public decimal boxPrice { get; set; }
    }

    /// <summary>
    /// 销售支付明细
    /// </summary>
    public class UnknownGoodsInfo
    {
        /// <summary>
        /// The flag-like fields isPackage, isFreeOfCharge and isRefund are ints, so they serialize
        /// as numbers rather than JSON booleans.
        /// </summary>
        public int isPackage { get; set; }
        public int packageId { get; set; }
        public long packageGroupId { get; set; }
        public int goodsId { get; set; }
        /// <summary>
        /// Quantities and amounts here are decimal, unlike the string-typed fields of goodsJson, so
        /// they serialize as JSON numbers.
        /// </summary>
        public decimal quantity { get; set; }
        public decimal salePrice { get; set; }
        public decimal salePriceActual { get; set; }
        public decimal totalAmount { get; set; }
        public decimal receivedAmount { get; set; }
        public decimal discountAmount { get; set; }
        public int isFreeOfCharge { get; set; }
        public decimal specAmount { get; set; }
        public int guideId { get; set; }
        public string batchId { get; set; }
        public string batchGoodsCode { get; set; }
        /// <summary>
        /// localId also appears on SalePayUnknown and UnknownPayInfo.
        /// </summary>
        public string localId { get; set; }
        public string remark { get; set; }
        public int isRefund { get; set; }
        public decimal boxPrice { get; set; }
    }

    /// <summary>
    /// 销售支付明细
    /// </summary>
    public class UnknownPayInfo
    {
        /// <summary>
        /// 会员编码
        /// </summary>
        public long vipId { get; set; }
        /// <summary>
        /// 支付会员编码
        /// </summary>
        public long payVipId { get; set; }
        /// <summary>
        /// 交易单号
        /// </summary>
        public string orderCode { get; set; }
        /// <summary>
        /// paymentId
        /// </summary>
        public int paymentId { get; set; }
        /// <summary>
        /// payment code
        /// </summary>
        public string paymentCode { get; set; }
        /// <summary>
        /// sale_payment的code
        /// </summary>
        public string salePaymentCode { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal payTotal { get; set; }
        /// <summary>
        /// 实际支付
        /// </summary>
        public decimal amount { get; set; }
        /// <summary>
        /// 找零金额
        /// </summary>
        public decimal changeAmount { get; set; }
        /// <summary>
        /// 手续费
        /// </summary>
        public decimal feeAmount { get; set; }
        /// <summary>
        /// 平台优惠金额
        /// </summary>
        public decimal platDiscountAmount { get; set; }
        /// <summary>
        /// 商家优惠金额
        /// </summary>
        public decimal merchantDiscountAmount { get; set; }
        /// <summary>
        /// 商家实际收到金额
        /// </summary>
        public decimal receiptAmount { get; set; }
        /// <summary>
        /// 用户支付金额
        /// </summary>
        public decimal buyerPayAmount { get; set; }
        /// <summary>
        /// 支付时间
        /// </summary>
        public string paymentAt { get; set; }
        /// <summary>
        /// 是否长款
        /// </summary>
        public int isLongAmount { get; set; }
        /// <summary>
        /// 服务员
        /// </summary>
        public int guideId { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// 本地id
        /// </summary>
        public string localId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 退款时间
        /// </summary>
        public string refundTime { get; set; }
        /// <summary>
        /// 退款用户
        /// </summary>
        public int refundBy { get; set; }
        /// <summary>
        /// 支付渠道
        /// </summary>
        public int payWay { get; set; }
        /// <summary>
        /// 卡劵编码
        /// </summary>
        public string cardCode { get; set; }
        /// <summary>
        /// 是否优惠券
        /// </summary>
        public string otherCode { get; set; }
        /// <summary>
        /// 长款支付
        /// </summary>
        public string otherCode1 { get; set; }
    }
}
