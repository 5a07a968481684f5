/*
 * Drives the refund and order-record side of the POS bill screen. The refund side switches among
 * the detail, refund-plan and confirmation panels, and builds one Refunds row per sold item. Those
 * rows feed the shared totals _NumberofRefunds, _TotalRefund and _Unallocatedrefundamount through
 * their change handlers. The record side queries sales from _posReportBc for the selected time
 * range and optional keyword. It works out the page count and fills metroGrid1 one page at a time.
 * ReturnedGoods should run after Refresh(true), which clears the row lists that the handlers sum
 * over.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.core.@extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosBill;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmNewPosBill : BaseUC
    {
        #region 修改退款计划金额
        /// <summary>
        /// 修改退款计划金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtPrice_TextBoxExChanged1(object sender, EventArgs e)
        {
            try
            {
                // Subtracts the entered refund-method amounts from the total, and an empty box
                // counts as 0: a total of 100 with boxes "30" and "" leaves 70. Text that is not a
                // number throws inside Convert.ToDecimal, and the empty catch then keeps the
                // previous label value.
                _Unallocatedrefundamount = _TotalRefund - _paymentmethod.Sum(p => Convert.ToDecimal(String.IsNullOrEmpty(p.Text) ? "0" : p.Text));
                labUnallocatedrefundamount.Text = "未分配金额：" + _Unallocatedrefundamount.ToString();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 显示刷新方法（切换状态）
        /// <summary>
        /// 显示刷新方法（切换状态）
        /// </summary>
        /// <param name="isRreturn">true时，执行退款</param>
        private void Refresh(bool isRreturn = false)
        {
            // Entering the detail view drops every earlier row and total. The quantity and price
            // handlers sum over _mUCQuantityAddSub and _mRadiusTextBoxEx, so stale controls left
            // in those lists would be counted again.
            if (isRreturn)//退单明细界面
            {
                controlBase1.Dock = DockStyle.Fill;
                controlBase1.Visible = true;
                slpRight.Visible = false;
                ClearPnlDetail();
                _mRefunds = new List<Refunds>();
                _NumberofRefunds = 0;
                _TotalRefund = 0;
                labtotalquantity.Text = "数量：0";
                labtotalamount.Text = "应退：0";
                _mUCQuantityAddSub.Clear();
                _mRadiusTextBoxEx.Clear();
            }
            else//订单记录界面
            {
                // Going back to the record view hides both refund panels and empties
                // _mlistPosSalePayment.
                slpRight.Dock = DockStyle.Fill;
                controlBase1.Visible = false;
                slpRight.Visible = true;
                ctbRefundplan.Visible = false;
                ctbpayment.Visible = false;
                _mlistPosSalePayment.Clear();
            }
        }

        /// <summary>
        /// 显示刷新方法（切换状态）
        /// </summary>
        /// <param name="isRreturn">true时，退单明细界面</param>
        private void RefreshRefund(bool isRreturn = false)
        {
            if (isRreturn)//退单明细界面
            {
                controlBase1.Visible = true;
                controlBase1.Dock = DockStyle.Fill;
                ctbRefundplan.Visible = false;
                ctbpayment.Visible = false;
            }
            else//退款方式界面
            {
                // Opening the refund plan resets the unallocated amount to the full refund and
                // removes the method entries. Any earlier allocation is thrown away, and the plan
                // starts again from _TotalRefund.
                controlBase1.Visible = false;
                ctbRefundplan.Dock = DockStyle.Fill;
                ctbRefundplan.Visible = true;
                labUnallocatedrefundamount.Text = "未分配退款金额：" + _TotalRefund.ToString();
                _Unallocatedrefundamount = _TotalRefund;
                _paymentmethod.Clear();
                ClearPnlPayment();
            }
        }

        /// <summary>
        /// 显示刷新方法（切换状态）
        /// </summary>
        /// <param name="ispayment">true时，退款方式界面</param>
        private void RefreshPayment(bool ispayment = false)
        {
            if (ispayment)//退款方式界面
            {
                ctbpayment.Visible = false;
                ctbRefundplan.Dock = DockStyle.Fill;
                ctbRefundplan.Visible = true;
            }
            else//退款确认
            {
                // The confirmation panel reads the totals that the quantity and price handlers
                // last computed.
                ctbpayment.Visible = true;
                ctbpayment.Dock = DockStyle.Fill;
                ctbRefundplan.Visible = false;
                labquantiy.Text = "退款数量：" + _NumberofRefunds.ToString();
                labAmount.Text = "退款金额：" + _TotalRefund.ToString();
                ClearPnlRefundMethod();
            }
        }


        #endregion
        #region 保存商品

        /// <summary>
        /// 保存退货商品
        /// </summary>
        /// <param name="mPosSaleDetail"></param>
        private void ReturnedGoods(List<PosSaleDetail> mPosSaleDetail)
        {
            foreach (var detail in mPosSaleDetail)
            {
                // Gets a row only when the item is not a package, or when it is a package with no
                // parentpackagid. Package children are skipped so that only the top package is
                // refunded.
                if (Convert.ToBoolean(detail.ispackage) && detail.parentpackagid != null)//是礼包且不是最初始的
                {
                    continue;
                }
                Refunds refunds = new Refunds();
                refunds.Width = (this.pnldetail.Width - 25);
                refunds.Height = 120;
                refunds.labname.Text = detail.datailname;
                refunds.labprice.Text = detail.salepriceactual.ToString();
                // Rounds to the configured NumShow decimals, with halves away from zero: 2.5 with
                // NumShow 0 shows as 3.
                refunds.labquantity.Text = Math.Round(detail.quantity, CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero).ToString();
                refunds.labsubtotal.Text = Convert.ToDecimal(detail.receivedamount).ToString("C2");//  显示实际付款
                // The returnable quantity is what was sold minus what was already returned. For
                // example, 3 sold and 1 returned gives a maximum of 2. When nothing is left, the
                // quantity box is disabled and gets no maximum.
                if (detail.quantity - detail.QuantityReturned != decimal.Zero)
                {
                    refunds.ucQuantity.MaxValue = Math.Round((detail.quantity - detail.QuantityReturned), CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero);
                }
                else
                {
                    refunds.ucQuantity.Enabled = false;
                }
                refunds.ucQuantity.DecimalPlaces = CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow;
                // The refundable amount is the received amount minus the amount already refunded,
                // and it becomes the price box's maximum. A zero remainder disables the box, which
                // then also skips the quantity handler's price update.
                if (Convert.ToDecimal(detail.receivedamount - detail.AmountReturned) != 0)
                {
                    refunds.txtPrice.MaxValue = Convert.ToDecimal(detail.receivedamount - detail.AmountReturned);
                }
                else
                {
                    refunds.txtPrice.Enabled = false;
                }
                // The detail sits in Tag, and both inputs join the shared lists, so the two
                // handlers below can total across all rows.
                refunds.ucQuantity.ValueChanged += UcQuantity_ValueChanged;
                refunds.Tag = detail;
                refunds.txtPrice.TextBoxExChanged += TxtPrice_TextBoxExChanged;
                _mRefunds.Add(refunds);
                _mUCQuantityAddSub.Add(refunds.ucQuantity);
                _mRadiusTextBoxEx.Add(refunds.txtPrice);
                pnldetail.Controls.Add(refunds);
            }
            // Runs once, after every row has been added to pnldetail.
            SetUCQuantityFocus();
        }

        /// <summary>
        /// 退款价格变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtPrice_TextBoxExChanged(object sender, EventArgs e)
        {
            try
            {
                // The refund total is the sum of all price boxes, with empty boxes counted as 0.
                // Bad text throws here and is only logged, so the totals keep their previous
                // values.
                _TotalRefund = _mRadiusTextBoxEx.Sum(p => Convert.ToDecimal(String.IsNullOrEmpty(p.Text) ? "0" : p.Text));
                labtotalamount.Text = "应退：" + _TotalRefund.ToString();
                labPay.Text = "应退：" + _TotalRefund.ToString();
                labRefundamount.Text = "退款金额：" + _TotalRefund.ToString();
                labUnallocatedrefundamount.Text = "未分配退款金额：" + _TotalRefund.ToString();
                // Any price change makes an earlier allocation invalid, so the unallocated amount
                // resets to the new total.
                _Unallocatedrefundamount = _TotalRefund;
                _log.Debug("退款价格修改:" + labRefundamount.Text.ToString());
            }
            catch (Exception ex)
            {
                _log.Error("退款价格修改错误:" + ex.ToString());
            }
        }

        /// <summary>
        /// 退款数量的改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Sums InputValue over every quantity control, including disabled ones.
                _NumberofRefunds = _mUCQuantityAddSub.Sum(p => p.InputValue);
                labtotalquantity.Text = "数量：" + _NumberofRefunds.ToString();
                _log.Debug("退款总数量:" + labtotalquantity.Text.ToString());
                // Finds the owning Refunds row by going three parents up from the quantity box. If
                // that nesting changes, the "as" cast gives null, and the NullReferenceException
                // is logged by the catch.
                var RefundsItem = (sender as TextBoxEx).Parent.Parent.Parent as Refunds;
                if (RefundsItem.txtPrice.Enabled)
                {
                    decimal price;
                    if (decimal.TryParse((sender as TextBoxEx).Text, out price))
                    {
                        // A full-quantity return takes the exact remaining amount, so no rounding
                        // remainder is left behind.
                        if ((sender as TextBoxEx).MaxValue == price)
                        {
                            RefundsItem.txtPrice.Text = RefundsItem.txtPrice.MaxValue.ToString();
                        }
                        else
                        {
                            // The unit price is the remaining amount over the remaining quantity,
                            // guarded against a zero quantity. For example, 10.00 over 3 at
                            // quantity 1 gives 3.333…, which rounds to 3.33. At quantity 3, the
                            // branch above gives 10.00 instead of 9.99.
                            var zhekou = RefundsItem.ucQuantity.MaxValue == 0 ? 0 : RefundsItem.txtPrice.MaxValue / RefundsItem.ucQuantity.MaxValue;
                            RefundsItem.txtPrice.Text = Math.Round(price * zhekou, 2, MidpointRounding.AwayFromZero).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("退款总数量计算错误:" + ex.ToString());
            }
        }
        #endregion

        #region 订单记录
        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Searches by keyword when the box has text, and otherwise by the time range alone.
            if (!String.IsNullOrEmpty(newPosBillTopControlView1.txtLookUp.Text))
            {
                _PosSales = _posReportBc.GetPosSale(newPosBillTopControlView1.txtLookUp.Text, _startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                _PosSales = _posReportBc.GetPosSale(_startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            nMaxPageNum = Convert.ToInt32(Math.Ceiling((_PosSales.Count / (double)nCurrPageCount)));
            // The page count is rounded up, and zero results still give one page: 45 sales at 20
            // per page give 3 pages, and 0 sales give 1.
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
            // Goes back to page 1 and rebinds through the page-size handler, which is passed a
            // null EventArgs.
            Paging_cobCurrPageCountChanged(this, null);
        }

        /// <summary>
        /// 设置 表格显示数据
        /// </summary>
        /// <param name="posSales"></param>
        private void SetBindingSource(List<PosSale> posSales)
        {
            this.InvokeAndClose(new Action(() =>
            {
                slpRight.Dock = DockStyle.Fill;
                controlBase1.Visible = false;
                slpRight.Visible = true;

                // _isClearing is true only while the rows are removed and the data source is
                // detached.
                _isClearing = true;
                metroGrid1.Rows.Clear();
                metroGrid1.DataSource = null;
                _isClearing = false;
                int i = 0;
                if (posSales != null && posSales.Count > 0)
                {
                    posSales.ForEach(g =>
                    {
                        i = i + 1;
                        // The amount shown is the received amount minus change, to two decimals:
                        // 100 received with 12.5 change shows "87.50".
                        var receivedamount = Convert.ToDecimal(g.receivedamount - g.changeamount).ToString("0.00");

                        // The values must follow the grid's column order: code, pay time, net
                        // amount, table, refund label, id, cancel flag, refund flag, then the sync
                        // flag. The sync flag shows 否 when lastsyncat is null and 是 otherwise.
                        object[] obje = new object[] { g.salecode,
                    Convert.ToDateTime(g.payat).ToString("yyyy-MM-dd HH:mm:ss"),
                    receivedamount,
                     g.tablecode, g.isrefund ? "退单" : "非退单", g.id, g.iscancel, g.isrefund, g.lastsyncat == null ? "否" : "是" };
                        metroGrid1.Rows.Add(obje);
                        if (g.isrefund)
                        {
                            // i counts the rows added so far, so i - 1 is the row just added.
                            // Refunded sales show in red, also when they are selected.
                            metroGrid1.Rows[i - 1].DefaultCellStyle.ForeColor = Color.Red;
                            metroGrid1.Rows[i - 1].DefaultCellStyle.SelectionForeColor = Color.Red;
                        }
                    });
                    // Mono makes the first added row current and raises SelectionChanged before it sets the
                    // row's values, so no sale was found then: the current row's details are shown now.
                    if (Environment.OSVersion.Platform == PlatformID.Unix && metroGrid1.CurrentRow != null)
                    {
                        metroGrid1_SelectionChanged(metroGrid1, EventArgs.Empty);
                    }
                }
            }));
        }

        /// <summary>
        /// 每页显示行数修改时，页码重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Paging_cobCurrPageCountChanged(object sender, EventArgs e)
        {
            // Changing the page size goes back to page 1. The new size is read from the combo's
            // selected item.
            nCurrPageNum = 1;
            newPaging1.CurrPage = 1;
            nCurrPageCount = Convert.ToInt32(newPaging1.cobCurrPageCount.SelectedItem.ToString());
            // The total count comes from the start and end times. The page count is rounded up,
            // with a minimum of one page.
            AllCountPosSales = _posReportBc.GetPosSaleAllCount(_startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            nMaxPageNum = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(AllCountPosSales) / Convert.ToDouble(nCurrPageCount)));
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
            SetBindingSource(GetCurrPageData(AllPosSales));
        }


        /// <summary>
        /// 获得当前页的订单记录
        /// </summary>
        /// <param name="posSales"></param>
        /// <returns></returns>
        private List<PosSale> GetCurrPageData(List<PosSale> posSales)
        {
            List<PosSale> posSaleList = new List<PosSale>();
            // Small result sets are fetched from offset 0. Otherwise the offset is (page − 1) ×
            // page size: page 3 at 20 per page starts at 40. Each returned sale is copied into a
            // new PosSale through JsonUtil.CopyToT.
            if (AllCountPosSales < nCurrPageCount)// 所有的查询记录数，小于分页 查询的记录数
            {
                var newposSales = _posReportBc.GetPosSaleToShowInfo(newPosBillTopControlView1.txtLookUp.Text.Trim(), 0, nCurrPageCount, _tableId, _startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                foreach (PosSale saleitem in newposSales)
                {
                    posSaleList.Add(JsonUtil.CopyToT(saleitem, new PosSale()));
                }
            }
            else
            {
                var newposSales = _posReportBc.GetPosSaleToShowInfo(newPosBillTopControlView1.txtLookUp.Text.Trim(), ((nCurrPageNum - 1) * nCurrPageCount), nCurrPageCount, _tableId, _startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                foreach (PosSale saleitem in newposSales)
                {
                    posSaleList.Add(JsonUtil.CopyToT(saleitem, new PosSale()));
                }
            };
            return posSaleList;
        }

        /// <summary>
        /// 左右键光条上下移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextKeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches only while the search box has focus. It then returns, so Enter never
            // reaches the shortcut handler from there.
            if (e.KeyCode == Keys.Enter)
            {// 回车搜索
                if (newPosBillTopControlView1.txtLookUp.Focused)// 必须搜索框获取焦点时
                {
                    if (!String.IsNullOrEmpty(newPosBillTopControlView1.txtLookUp.Text))
                    {
                        _PosSales = _posReportBc.GetPosSale(newPosBillTopControlView1.txtLookUp.Text, _startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        _PosSales = _posReportBc.GetPosSale(_startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    // The page count is recomputed before binding. Like the search button, this
                    // path goes back to the first page.
                    nCurrPageNum = 1;
                    newPaging1.CurrPage = 1;
                    nMaxPageNum = Convert.ToInt32(Math.Ceiling((_PosSales.Count / (double)nCurrPageCount)));
                    nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
                    SetBindingSource(GetCurrPageData(_PosSales));
                    return;
                }
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)//按上键
            {
                // While typing in the search box, the arrow keys move the grid selection. The key
                // press is suppressed, so the caret in the box does not move.
                if (this.newPosBillTopControlView1.txtLookUp.Focused)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    metroGrid1MoveUp();
                }
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)//按下键                    
            {
                if (this.newPosBillTopControlView1.txtLookUp.Focused)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    metroGrid1MoveDown();
                }
            }
            // Arrow keys handled above still reach here, with Handled set. So does any key when
            // the search box lacks focus.
            OnShortCutKeyDown(e);
        }
        #endregion
    }
}
