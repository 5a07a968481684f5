/*
 * Handles the two express-payment buttons on the main sale screen: each click checks stock, then
 * either opens the express-payment setup dialog when the button has no payment method bound yet,
 * or runs a chain of guards before settling the whole sale total with the payment code held in the
 * button's Tag. The guards run in a fixed order, and each one shows a message and returns, so
 * later checks and FinishPayment run only when every earlier one passes. Both handlers read shared
 * state from CurrUserLogin and the cart from _retailProdInfo and CurrRetailProdInfo. The second
 * one may first call Cancel on the controller's _cts.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Drawing.Imaging;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Diagnostics;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewFreshMain : UserControl
    {
        /// <summary>
        /// 快捷支付1 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExpressPaymentOne_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【  快捷支付1 】按钮");
            string msg;
            //判断是否超过库存
            var IsBeyond = FrmNewMainController.VerifyStockQuantityGlobal(out msg);
            // A false result from VerifyStockQuantityGlobal ends the click at once and shows the
            // text it returned in msg, before any payment setting is looked at.
            if (!IsBeyond)
            {
                FrmHelper.ShowOkDialog(this.FindForm(), msg);
                return;
            }
            // The as cast gives null for a sender of another type, which the ?. reads below
            // tolerate.
            BtnEx btnEx = sender as BtnEx;
            try
            {
                // A setting of 未定义 or a button still showing its default caption means no method
                // is bound, so the setup dialog opens instead. The return means this click never
                // pays, even if a method is chosen in the dialog.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne == "未定义" || btnEx?.BtnText == "快捷支付1")
                {
                    FrmNewSetFastPayment frm = new FrmNewSetFastPayment();
                    frm.FastPaymentInit("快捷支付设置");
                    //回调方法,只做更新标识
                    frm.CallBackFastPayment = FastPayment;
                    frm.ShowDialog(this.FindForm());
                    frm.Dispose();
                    return;
                }
                // Takeaway orders, a cart whose lines are all deleted, and 预包装 mode each stop the
                // payment with a message.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "电话外卖不允许直接支付，请点击下单");
                    return;
                }
                if (_retailProdInfo.FindAll(x => !x.IsDel).Count == 0)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请先选择商品，再使用快捷支付。");
                    return;
                }
                if (CurrUserLogin.Mstep == "预包装")
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "预包装模式不允许使用快捷支付。");
                    return;
                }
                // The button's Tag carries the payment code. It must exist in PayInfoList and must
                // not have paymentstatus 1, which the message treats as disabled.
                string payCode = Convert.ToString(btnEx?.Tag);
                var paymentInfo = CurrUserLogin.CurrReadAllOpt.PayInfoList.FirstOrDefault(x => x.paymentcode == payCode);
                if (paymentInfo == null || paymentInfo.paymentstatus == 1)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "该支付方式不存在或已被禁用，请前往云平台确认!");
                    return;
                }
                // In offline mode any code listed in PaymentCodeListOnline is refused.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.PaymentCodeListOnline.Contains(payCode))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行在线支付");
                    return;
                }
                // In 退货 mode only the code CSH may be used; any other code shows a confirm dialog
                // and stops.
                if (payCode != "CSH" && CurrUserLogin.Mstep == "退货")
                {
                    FrmNewConfirmDialog ncd = new FrmNewConfirmDialog(true, true, false);
                    ncd.SetInit("快捷支付在退货模式下，仅支持现金支付方式。");
                    ncd.ShowDialog(this.FindForm());
                    ncd.Dispose();
                    return;
                }
                // Counts live lines (not deleted, not refunded) that can be paid here: an ordinary
                // line with no JHTGCode, a JHTGCode line with specs, or a package line with a
                // priced spec or AddPrice above zero (&& binds tighter than ||). If none qualify
                // but the grid still shows rows, JHTGCheckPayFinish takes over. Example: one
                // JHTGCode line with empty GoodsSpecs and one grid row gives a count of 0, so
                // FinishPayment is skipped.
                if (CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel && !x.IsRefund && (!x.IsPackageRetail && string.IsNullOrEmpty(x.JHTGCode) || !string.IsNullOrEmpty(x.JHTGCode) && x.GoodsSpecs != null && x.GoodsSpecs.Count > 0 || x.IsPackageRetail && (x.GoodsSpecs != null && x.GoodsSpecs.Count > 0 && x.GoodsSpecs.FindAll(spc => spc.price > 0).Count > 0 || x.AddPrice > 0m))).Count() == 0 && newRetailstProdView1.Rows > 0)
                {
                    _frmMainController.JHTGCheckPayFinish(this.FindForm(), posMemberUtil);
                    return;
                }
                // Reached only after every guard passes; the full CurrSaleTradeInfo.Total is
                // settled with the chosen code.
                FinishPayment(payCode, CurrUserLogin.CurrSaleTradeInfo.Total, btnEx);
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the cashier sees no message for it.
                _log.Debug("点击了【  快捷支付1 】按钮出现问题：", ex);
            }
        }

        /// <summary>
        /// 快捷支付
        /// </summary>
        public void btnExpressPaymenttwo_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【  快捷支付】按钮");
            // When the NFC option is on and HZFPaymentMethod is not 1, Cancel is called on the
            // controller's _cts and the field is cleared before any check, with each step
            // null-checked.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod != 1)
                {
                    if (_frmMainController != null)
                    {
                        if (_frmMainController._cts != null)
                        {
                            _frmMainController._cts.Cancel();
                            _frmMainController._cts = null;
                        }
                    }
                }
            }
            string msg;
            //判断是否超过库存
            var IsBeyond = FrmNewMainController.VerifyStockQuantityGlobal(out msg);
            if (!IsBeyond)
            {
                FrmHelper.ShowOkDialog(this.FindForm(), msg);
                return;
            }
            BtnEx btnEx = sender as BtnEx;
            try
            {
                // From here the steps mirror the first handler, matching the default caption 快捷支付2
                // and the ExpressPaymentTwo setting.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo == "未定义" || btnEx.BtnText == "快捷支付2")
                {
                    FrmNewSetFastPayment frm = new FrmNewSetFastPayment();
                    frm.FastPaymentInit("快捷支付设置");
                    //回调方法,只做更新标识
                    frm.CallBackFastPayment = FastPayment;
                    frm.ShowDialog(this.FindForm());
                    frm.Dispose();
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "电话外卖不允许直接支付,请点击下单");
                    return;
                }
                if (_retailProdInfo.Where(x => !x.IsDel).Count() == 0)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请先选择商品，再使用快捷支付。");
                    return;
                }
                if (CurrUserLogin.Mstep == "预包装")
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "预包装模式不允许使用快捷支付。");
                    return;
                }
                string payCode = Convert.ToString(btnEx.Tag);
                var paymentInfo = CurrUserLogin.CurrReadAllOpt.PayInfoList.FirstOrDefault(x => x.paymentcode == payCode);
                if (paymentInfo == null || paymentInfo.paymentstatus == 1)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "该支付方式不存在或已被禁用,请前往云平台确认!");
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.PaymentCodeListOnline.Contains(payCode))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行在线支付");
                    return;
                }
                if (payCode != "CSH" && CurrUserLogin.Mstep == "退货")
                {
                    FrmNewConfirmDialog ncd = new FrmNewConfirmDialog(true, true, false);
                    ncd.SetInit("快捷支付在退货模式下，仅支持现金支付方式");
                    ncd.ShowDialog(this.FindForm());
                    ncd.Dispose();
                    return;
                }
                // Same eligibility count as in the first handler; a cart that holds only unpriced
                // JHTGCode or package lines goes to JHTGCheckPayFinish instead of FinishPayment.
                if (CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel && !x.IsRefund && (!x.IsPackageRetail && string.IsNullOrEmpty(x.JHTGCode) || !string.IsNullOrEmpty(x.JHTGCode) && x.GoodsSpecs != null && x.GoodsSpecs.Count > 0 || x.IsPackageRetail && (x.GoodsSpecs != null && x.GoodsSpecs.Count > 0 && x.GoodsSpecs.FindAll(spc => spc.price > 0).Count > 0 || x.AddPrice > 0m))).Count() == 0 && newRetailstProdView1.Rows > 0)
                {
                    _frmMainController.JHTGCheckPayFinish(this.FindForm(), posMemberUtil);
                    return;
                }
                FinishPayment(payCode, CurrUserLogin.CurrSaleTradeInfo.Total, btnEx);
            }
            catch (Exception ex)
            {
                // Unlike the first handler, this one logs failures at Error level.
                _log.Error("点击了【 快捷支付2 】按钮出现问题", ex);
            }
        }
    }
}
