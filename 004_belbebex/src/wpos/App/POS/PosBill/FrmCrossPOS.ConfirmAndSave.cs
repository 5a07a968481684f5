/*
 * Drives the refund side of the cross-POS form. The price and quantity handlers keep the shared
 * totals _TotalRefund, _Unallocatedrefundamount and _NumberofRefunds in step with the refund row
 * controls. Confirming a refund opens FrmNewConfigRefund to settle the payments, then SaveBill
 * turns the rows in _mRefunds into refund detail lines and passes them, with mnewlistSalePayment
 * and _TotalRefund, to InsertPosSale. SaveBill depends on those totals and the payment list being
 * filled first. A configurable key can step through the detail, payment plan and confirm stages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.utils;

namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmCrossPOS : BaseCornerDialog
    {
        /// <summary>
        /// Rebuilds the refund-method panel with one PaymentConfirm row per entry in
        /// mnewlistSalePayment, showing its name and amount.
        /// </summary>
        private void Refundmethed()
        {
            // Runs before the loop so the rows are built from the payment list as RefreshPayment
            // leaves it.
            RefreshPayment(false);
            foreach (PosSalePayment salePayment in mnewlistSalePayment)
            {
                //退款方式实现显示
                PaymentConfirm refundPaymentsmethed = new PaymentConfirm();
                refundPaymentsmethed.labpaymentmethod.Text = salePayment.pospaymentname;
                refundPaymentsmethed.labelPrice.Text = salePayment.amount.ToString();
                // Keeps each row 25 pixels narrower than the detail panel at a fixed 60-pixel
                // height.
                refundPaymentsmethed.Width = pnldetail.Width - 25;
                refundPaymentsmethed.Height = 60;
                // The row carries its PosSalePayment in Tag so later code can get back to the
                // payment it shows.
                refundPaymentsmethed.Tag = salePayment;
                pnlRefundmethod.Controls.Add(refundPaymentsmethed);
            }
        }
        /// <summary>
        /// Recomputes the whole refund amount from every price box in _mRadiusTextBoxEx each time
        /// any one of them changes.
        /// </summary>
        private void TxtPrice_TextBoxExChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty box counts as 0. Text that is not a number makes Convert.ToDecimal
                // throw, so the catch logs it and the totals and labels keep their earlier values.
                _TotalRefund = _mRadiusTextBoxEx.Sum(p => Convert.ToDecimal(string.IsNullOrEmpty(p.Text) ? "0" : p.Text));
                labtotalamount.Text = "应退：" + _TotalRefund.ToString();
                labPay.Text = "应退：" + _TotalRefund.ToString();
                labRefundamount.Text = "退款金额：" + _TotalRefund.ToString();
                labUnallocatedrefundamount.Text = "未分配退款金额：" + _TotalRefund.ToString();
                // A changed total discards any earlier split across payment methods, so the whole
                // amount becomes unallocated again.
                _Unallocatedrefundamount = _TotalRefund;
                _log.Debug("退款价格修改:" + labRefundamount.Text.ToString());
            }
            catch (Exception ex)
            {
                _log.Error("退款价格修改错误:" + ex.ToString());
            }
        }
        /// <summary>
        /// Unallocated amount is the refund total minus what is typed into the _paymentmethod
        /// boxes. For example, a total of 100 with 30 and 50 entered leaves 20. Bad input is
        /// swallowed and the previous value stays.
        /// </summary>
        private void TxtPrice_TextBoxExChanged1(object sender, EventArgs e)
        {
            try
            {
                _Unallocatedrefundamount = _TotalRefund - _paymentmethod.Sum(p =>
                    Convert.ToDecimal(string.IsNullOrEmpty(p.Text) ? "0" : p.Text));
                labUnallocatedrefundamount.Text = "未分配金额：" + _Unallocatedrefundamount.ToString();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Totals the refund quantity over all quantity controls, then scales the changed row's
        /// refund price in proportion to its quantity.
        /// </summary>
        private void UcQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Sums InputValue rather than the text, so this total does not depend on the text
                // parse below.
                _NumberofRefunds = _mUCQuantityAddSub.Sum(p => p.InputValue);
                labtotalquantity.Text = "数量：" + _NumberofRefunds.ToString();
                _log.Debug("退款总数量:" + labtotalquantity.Text.ToString());
                //退款数量修改同退款金额联动
                Refunds refunds = (sender as TextBoxEx).Parent.Parent.Parent as Refunds;
                decimal nquantity;
                if (refunds.txtPrice.Enabled && decimal.TryParse((sender as TextBoxEx).Text, out nquantity))
                {
                    // At full quantity the row's maximum price is copied as is, so the whole line
                    // refunds exactly its original amount.
                    if ((sender as TextBoxEx).MaxValue == nquantity)
                    {
                        refunds.txtPrice.Text = refunds.txtPrice.MaxValue.ToString();
                    }
                    else
                    {
                        // Unit price is max price divided by max quantity, or 0 when max quantity
                        // is 0 to avoid division by zero. For example, max 10.00 over 3 units with
                        // 2 entered gives 6.67.
                        var p = refunds.ucQuantity.MaxValue == 0 ? 0 : refunds.txtPrice.MaxValue/refunds.ucQuantity.MaxValue;
                        refunds.txtPrice.Text = Math.Round(nquantity * p, 2, MidpointRounding.AwayFromZero).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("退款总数量计算错误:" + ex.ToString());
            }
        }

        /// <summary>
        /// 确认退款 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnConfirmrefund_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Does nothing if there are no refund payments. After the dialog returns OK, its
                // adjusted payment list replaces the current one before saving, and refund type 1
                // keeps SaveBill from appending zero-amount payment copies.
                if (mnewlistSalePayment != null && mnewlistSalePayment.Count > 0)
                {
                    var frmNewConfigRefund = new FrmNewConfigRefund(false, true, mnewlistSalePayment, _currentPosSale);
                    if (frmNewConfigRefund.ShowDialog(this) == DialogResult.OK)
                    {
                        mnewlistSalePayment = frmNewConfigRefund.NewPosSalePayment;
                        SaveBill(_currentPosSale, 1);
                        _inPartRefund = false;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("确认退款:" + ex.ToString());
            }
        }
        /// <summary>
        /// Builds the refund bill from the row controls and saves it. refundType 0 also appends
        /// zero-amount copies of the original payments.
        /// </summary>
        private void SaveBill(PosSale posSale, int refundType)
        {
            // Works on a copy of the list, so rows inserted or filtered here do not change
            // _currentPosSaleDetail. The detail objects themselves are shared and are changed in
            // place.
            var listPosSaleDetail = _currentPosSaleDetail.ToList();

            var refundsRecord = new List<PosSaleDetail>();
            foreach (var control in _mRefunds)
            {
                var addSaleDetail = new List<PosSaleDetail>();
                decimal totalamount;
                // A price that does not parse counts as 0, so a row is still refunded when only
                // its quantity is set.
                if (!decimal.TryParse(control.txtPrice.Text, out totalamount))
                {
                    totalamount = 0;
                }
                decimal quantity = control.ucQuantity.InputValue;
                PosSaleDetail posSaleDetail = control.Tag as PosSaleDetail;
                //If user is refunding any single item refund, then add that item.
                if (totalamount > 0 || quantity > 0)
                {
                    if (posSaleDetail != null)
                    {
                        // Swaps the row's tagged detail for the matching element of the copied
                        // list by id and localid, so that IndexOf and the edits below act on that
                        // element.
                        posSaleDetail = listPosSaleDetail.FirstOrDefault(detail => detail.id == posSaleDetail.id
                                                                                   &&
                                                                                   detail.localid == posSaleDetail.localid);
                    }
                    if (posSaleDetail != null)
                    {
                        refundsRecord.Add(posSaleDetail);
                        // A package header row (no goods id, with a package and parent package id)
                        // also pulls in the goods rows of the same parent package from
                        // _copyOriSaleDetails.
                        if (posSaleDetail.goodsid==0 && posSaleDetail.packageid!=0 && posSaleDetail.parentpackagid.GetValueOrDefault()!=0)
                        {
                            var details =
                                _copyOriSaleDetails.FindAll(
                                    x => x.parentpackagid == posSaleDetail.parentpackagid && x.goodsid != 0);
                            if (details != null && details.Count > 0)
                            {
                                foreach (var saleDetail in details)
                                {
                                    //多单位退菜计算
                                    var countPackageGoods = saleDetail.quantity/posSaleDetail.quantity;
                                    // Per-package quantity of a goods row times the packages
                                    // refunded. For example, 4 goods in 2 packages with 1 refunded
                                    // gives 2.
                                    countPackageGoods =countPackageGoods*quantity;
                                    saleDetail.QuantityReturned = saleDetail.QuantityReturned + countPackageGoods;
                                    // Received amount is scaled per unit before the quantity is
                                    // overwritten on the next line. Swapping these two lines would
                                    // divide by the new quantity.
                                    saleDetail.receivedamount = Math.Round(((saleDetail.receivedamount??0)/saleDetail.quantity)*countPackageGoods, 2);
                                    saleDetail.quantity = countPackageGoods;
                                }

                                addSaleDetail.AddRange(details);
                            }
                        }

                        if (addSaleDetail.Count > 0)
                        {
                            // Goods rows go right after their package header so the bill keeps
                            // them grouped.
                            var posSaleDetailIndex = listPosSaleDetail.IndexOf(posSaleDetail);
                            listPosSaleDetail.InsertRange(posSaleDetailIndex + 1, addSaleDetail);
                        }
                        posSaleDetail.totalamount = totalamount;
                        posSaleDetail.isprinted = false;
                        // Refund unit price is amount over quantity, rounded to 2 places (25 over
                        // 3 gives 8.33). With zero quantity the whole amount is used as the price.
                        if (quantity != 0)
                            posSaleDetail.saleprice = Math.Round(totalamount / quantity, 2, MidpointRounding.AwayFromZero);
                        else
                            posSaleDetail.saleprice = totalamount;

                        posSaleDetail.salepriceactual = posSaleDetail.saleprice;

                        posSaleDetail.flavorprice = 0;
                        // Returned quantity accumulates on the row while quantity becomes only
                        // this refund's count. All discount fields are cleared so the refund line
                        // carries just the entered amount.
                        posSaleDetail.QuantityReturned = posSaleDetail.QuantityReturned + quantity;
                        posSaleDetail.receivedamount = posSaleDetail.totalamount;
                        posSaleDetail.VipDscPrice = 0;
                        posSaleDetail.zhengdanyouhui = 0;
                        posSaleDetail.zhengdanzhekou = 0;
                        posSaleDetail.primeSaleprice = posSaleDetail.saleprice;
                        posSaleDetail.Printpriceactual = posSaleDetail.saleprice;
                        posSaleDetail.quantity = quantity;
                        posSaleDetail.AmountReturned = totalamount;
                        posSaleDetail.discountamount = 0;

                    }
                }

            }

            // Keeps only refunded lines. A goods row with a package survives if a recorded row
            // marked ispackage shares its parent package. Any other row survives only if its id
            // and localid were recorded.
            listPosSaleDetail = listPosSaleDetail.FindAll(detail =>(detail.goodsid > 0 && detail.packageid>0 ? refundsRecord.Any(p=>(p.ispackage??false)&&p.parentpackagid==detail.parentpackagid) :refundsRecord.Any(item => item.id == detail.id && item.localid == detail.localid)));
            // Each original payment is deep-copied, so zeroing the amount does not touch
            // _currentPosSalePayments.
            if (refundType == 0)
            {
                foreach (var pospayment in _currentPosSalePayments)
                {
                    PosSalePayment salePayment = JsonUtil.DeepCopy(pospayment);
                    salePayment.amount = 0;
                    mnewlistSalePayment.Add(salePayment);
                }
            }
            //保存退款账单
            if (_posReportBc.InsertPosSale(_currentPosSale, mnewlistSalePayment, false, true, _TotalRefund, listPosSaleDetail, true, null))
            {


                // The form is reset only after a successful insert. On failure the entered refund
                // stays on screen.
                InitializeControl(false);
            }
        }

        #region pos机键盘快捷键对应操作
        /// <summary>
        /// pos机 快捷键 下一个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void QicNext_KeyDown(object sender, KeyEventArgs e)
        {
            //启用启台或者不启用启台不弹出切换界面
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // Returns before e.Handled is set, so with table launching enabled the key passes
                // on untouched.
                return;
            }
            
            // The key is marked handled even when ctbTag matches none of the stages below.
            e.Handled = true;
            //快捷键下一个

            if (ctbTag == "detail")
            {
                BtnNext_Click(null, null);
            }
            else if (ctbTag == "payplan")
            {
                Btnpaymentnext_BtnClick(null, null);
            }
            else if (ctbTag == "ment")
            {
                BtnConfirmrefund_BtnClick(null, null);
            }
        }
        private void FrmCrossPOS_KeyDown(object sender, KeyEventArgs e)
        {
            //禁用启台 启用启台下来选单选项不起作用
            if (e.KeyCode == _qicNextCode && CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseQuickKey)
            {
                // Only the configured key, and only when quick keys are enabled in the options,
                // reaches the stage dispatcher.
                QicNext_KeyDown(null, e);
            }
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            // Unhooks AddGoodsRow before disposing, so the event source no longer holds this form
            // and cannot call into it after it closes.
            belbebex.wpos.App.Components.PosTrade.Event.posEvent.RefundDetail -= AddGoodsRow;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
