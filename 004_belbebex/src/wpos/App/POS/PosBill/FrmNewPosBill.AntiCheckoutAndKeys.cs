/*
 * Handles keyboard navigation in the bill grids, focus for the quantity and payment inputs,
 * reopening a settled sale, and teardown of the dynamically filled panels. metroGrid1MoveDown
 * moves the grid selection and shares keyMoveRowIndex and inKeyMove with the rest of the form
 * while the selection changes. AntiCheckoutClick checks a set of preconditions in order, refunds
 * the selected sale through BillService, and on success reloads it. Without table mode it goes
 * back into the shopping cart; in table mode it goes back onto its table. Dispose clears the four
 * panels before disposing components and calling the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.POS.POSMain;
using DataGridViewTextBoxColumn = System.Windows.Forms.DataGridViewTextBoxColumn;
using log4net;
using belbebex.pos.cds.master;
using Control = System.Windows.Forms.Control;
using Timer=System.Threading.Timer;


namespace belbebex.wpos.App.POS.PosBill
{
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;
    public partial class FrmNewPosBill : BaseUC
    {
        /// <summary>
        /// 手动上下移动
        /// </summary>
        private void metroGrid1MoveDown()
        {
            // Without a current cell there is no row to move from, so the key is ignored.
            if (metroGrid1.CurrentCell == null)
                return;
            int currentRowIndex = metroGrid1.CurrentCell.RowIndex;
            // A row below exists only when the index is under Count - 1; with 10 rows, index 9 is
            // the last row and falls through to the paging branch.
            if (currentRowIndex < metroGrid1.Rows.Count - 1)
            {
                // The target row and the inKeyMove flag are set before the current cell changes,
                // so code reacting to that change can read them; the finally clears the flag even
                // if the assignment throws.
                keyMoveRowIndex = currentRowIndex + 1;
                inKeyMove = true;
                try
                {
                    metroGrid1.CurrentCell = metroGrid1.Rows[currentRowIndex + 1].Cells[0];
                }
                finally
                {
                    inKeyMove = false;
                }
            }
            else
            {
                // On the last row the next page is opened only when one exists; on the final page
                // the key does nothing.
                if (newPaging1.CurrPage < newPaging1.PageTotal)
                {
                    newPaging1.CurrPage++;
                    keyMoveRowIndex = 0;
                    inKeyMove = true;
                    try
                    {
                        // The new page is scrolled to its top while the flag is set, with row 0 as
                        // the recorded target.
                        metroGrid1.FirstDisplayedScrollingRowIndex = 0;
                    }
                    finally
                    {
                        inKeyMove = false;
                    }
                }
            }

        }

        /// <summary>
        /// 单据列表回车  键盘输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroGrid2_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab is consumed and sends focus to the lookup box instead of normal tab order; any
            // other key goes to TextKeyDown.
            if (e.KeyCode == Keys.Tab)
            {
                if (newPosBillTopControlView1.txtLookUp.CanFocus)
                {
                    newPosBillTopControlView1.txtLookUp.Focus();
                }
                e.Handled = true;
                return;
            }
            TextKeyDown(sender, e);
        }

        public void QicNext_KeyDown(object sender, KeyEventArgs e)
        {
            // In table mode the key is left unhandled and nothing happens.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                return;
            }
            // Only the first visible step acts: the detail panel is checked first, then the refund
            // plan, then payment; the button handlers are called with null arguments.
            e.Handled = true;
            if (pnldetail.Visible)
            {
                BtnNext_Click(null, null);
                return;
            }
            if (ctbRefundplan.Visible)
            {
                Btnpaymentnext_BtnClick(null, null);
                return;
            }
            if (ctbpayment.Visible)
            {
                BtnConfirmrefund_BtnClick(null, null);
            }
        }

        private void SetUCQuantityFocus()
        {
            // Focuses and selects the first quantity control that can take focus; if none can,
            // focus stays where it is.
            if (_mUCQuantityAddSub != null && _mUCQuantityAddSub.Count > 0)
            {
                foreach (UCQuantityAddSub prod in _mUCQuantityAddSub)
                {
                    if (prod.CanFocus)
                    {
                        prod.Focus();
                        prod.SelectAll();
                        return;
                    }
                }
            }
        }

        private void SetPaymentFocus()
        {
            // Same rule as for the quantity controls, applied to the payment text boxes in list
            // order.
            if (_paymentmethod != null && _paymentmethod.Count > 0)
            {
                foreach (RadiusTextBoxEx prod in _paymentmethod)
                {
                    if (prod.CanFocus)
                    {
                        prod.Focus();
                        prod.SelectAll();
                        return;
                    }
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The composited extended style makes the control paint with its children
                // double-buffered, which reduces flicker during redraws.
                cp.ExStyle |= 0x02000000; //WS_EX_COMPOSITED
                return cp;
            }
        }

        
        //反结账
        private void AntiCheckoutClick(object sender, EventArgs eventArgs)
        {
            _log.Debug("账单窗口点击了反结账");
            // Each failed precondition, starting with the cashier right, shows a message and
            // returns before any sale state is touched.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight("137", true))
            {
                WindowsControl.ShowTextWindows(FindForm(), "无此权限无法进行操作");
                return;
            }

            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                // The offline-mode dialog is modal and is disposed as soon as it closes.
                var frmDialog = new FrmNewConfirmDialog(true, true);
                frmDialog.SetInit("离线模式无法进行此操作");
                frmDialog.ShowDialog(FindForm());
                frmDialog.Dispose();
                return;
            }

            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(FindForm(), "云平台链接异常，暂无法操作");
                return;
            }

            // The selected row's sale is kept in _currentPosSale and read again by both reload
            // branches below.
            _currentPosSale = GetCurrRowSale();
            if (_currentPosSale == null)
            {
                WindowsControl.ShowTextWindows(FindForm(), "请先选择要操作的流水");
                return;
            }
            // A sale with no lastsyncat value has not been uploaded and is refused.
            if (!_currentPosSale.lastsyncat.HasValue)
            {
                WindowsControl.ShowTextWindows(FindForm(), "流水未上传不支持退货");
                return;
            }
            PosTableControl table=null;
            // The table is resolved only in table mode; it stays null when no table has the sale's
            // tableid, and that null later selects the cart branch.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                table =
                    CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x=>x.Id== _currentPosSale.tableid).FirstOrDefault();
            }
            string errorMsg = "";
            // Only errorMsg from this call is used; any non-empty message aborts.
            _posTableBc.getCrossPosSale(GetCurrRowOrderNo(), true, out errorMsg);
            if (!string.IsNullOrEmpty(errorMsg))
            {
                WindowsControl.ShowTextWindows(FindForm(), errorMsg);
                return;
            }
            // The sale is reloaded by salecode; if none is found the method ends without a
            // message.
            var possale = _posReportBc.GetPosSaleBysalecode(_currentPosSale.salecode);
            if (possale != null)
            {
                string msg = string.Empty;
                // The lookup box is cleared whatever the outcome; a failed refund with an empty
                // message shows nothing.
                bool flag = new BillService(FindForm()).RefundSale(possale, out msg, true);
                newPosBillTopControlView1.txtLookUp.Text = "";
                if (!flag && !string.IsNullOrEmpty(msg))
                {
                    FrmHelper.ShowOkDialog(FindForm(), msg, false);
                }
                else if (flag)
                {
                    // The cart path runs when table mode is off or when no table was found at the
                    // earlier lookup.
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || table==null)
                    {
                        // Lines whose isrefund is true are dropped; lines with a null isrefund are
                        // kept.
                        List<PosSaleDetail> saleDetails = _posReportBc.GetPosSaleDetail(_currentPosSale.id).FindAll(tl => tl.isrefund != true);

                        // Coupon discounts are zeroed on the details before they are copied, so
                        // the rebuilt order carries none.
                        saleDetails.ForEach(item =>
                        {
                            if (item.coupnDsc != 0)
                            {
                                item.coupnDsc = 0;
                            }
                        });

                        // Each sale detail is copied field by field into a new order detail
                        // through JsonUtil.CopyToT.
                        var saleOrderDetails = new List<PosSaleOrderDetail>();
                        saleDetails.ForEach(item =>
                        {
                            saleOrderDetails.Add(JsonUtil.CopyToT<PosSaleOrderDetail>(item, new PosSaleOrderDetail()));
                        });

                        //设置会员名称以及等级名称
                        string membername = string.Empty;
                        PosMember member = null;
                        // setVip fills membername and member by ref from the sale's vipid, using 0
                        // when it is null; the last SetBillInfo argument is true when no table was
                        // found.
                        if (_newFrmMainChoose != null)
                        {
                            _newFrmMainChoose.setVip(possale.vipid.GetValueOrDefault(), ref membername, ref member);
                            _newFrmMainChoose.SetBillInfo(membername, member, table == null);
                        }
                        if (_newFrmMainChoose != null)
                        {
                            _newFrmMainChoose.setVip(possale.vipid.GetValueOrDefault(), ref membername, ref member);
                        }

                        // The sale header is copied into an order and bound with isAntiCheckout set, and
                        // then the totals are recalculated.
                        PosCalculate.BindingData(JsonUtil.CopyToT<PosSaleOrder>(possale, new PosSaleOrder()), saleOrderDetails,true);

                        // Totals are recalculated and shown before IsAntiCheckout is set, and the
                        // flag stays on in the shared options afterwards.
                        PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true,
                            true, true);

                        PosCalculate.ShowResult(true);
                        CurrUserLogin.CurrReadAllOpt.IsAntiCheckout = true;
                        //发送购物车数据
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                        {
                            #region 发送订单信息
                            // With the double screen option equal to 1, the rebuilt cart is sent
                            // to the customer display and payment information is sent as null.
                            CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                            CdsMaster.SendPaymentInformation(null);
                            #endregion
                        }

                        // Bill info is set again after the cart and totals have been rebuilt.
                        if (_newFrmMainChoose != null)
                            _newFrmMainChoose.SetBillInfo(membername, member, table == null);

                        //在反结账的时候自动匹配导购
                        var userCur = CurrUserLogin.CurrReadAllOpt.GuideList.Where(u => u.id.Equals(possale.guideId) && !u.isdeleted.GetValueOrDefault()).FirstOrDefault();
                        // The guide is restored only if the sale's guideId matches a guide that is
                        // not deleted and has a code; otherwise the current guide is kept.
                        if (userCur != null && !string.IsNullOrEmpty(userCur.code))
                        {
                            CurrUserLogin.CurrReadAllOpt.CurrGuide = userCur;
                        }
                    }
                    else
                    {
                        #region 开台模式
                        // Here the table is looked up again using the reloaded sale's tableid
                        // instead of the selected row's.
                        table =
                            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == possale.tableid).FirstOrDefault();
                        if (table != null)
                        {
                            // The table order is found by salecode and table id, and its details
                            // are loaded by order id before AntiCheckout reopens it.
                            var saleorder=_posTableBc.GetAllPosSaleOrderBySalecode(_currentPosSale.salecode, table.Id);
                            if (saleorder != null)
                            {
                                var posSaleOrderDetals = _posTableBc.FindDetailListById(saleorder.id);
                                if (_posTableBc.AntiCheckout(JsonUtil.CopyToT<PosSaleOrder>(possale, new PosSaleOrder()), posSaleOrderDetals, table, FindForm()))
                                {
                                    // On success, the unpaid order on that table whose posOrderid
                                    // equals the current trade's PosOrderId is shown; if none
                                    // matches, the bill view is not updated.
                                    var pos =
                                  _posTableBc.FindPosSaleOrderNotPayByTableId(table.Id)
                                      .FindAll(x => x.posOrderid == CurrUserLogin.CurrSaleTradeInfo.PosOrderId).FirstOrDefault();
                                    if (pos != null && _newFrmMainChoose != null)
                                    {
                                        _newFrmMainChoose.SetLaunchTableBillInfo(pos, table);
                                    }
                                }
                            }
                            else
                            {
                                // A missing order for the table only shows a message.
                                FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                                frmConfirmDialog.SetInit("账单不存在");
                                frmConfirmDialog.ShowDialog(FindForm());
                            }
                        }
                        else
                        {
                            // If the sale's table cannot be found, a message is shown and nothing
                            // is reopened.
                            FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                            frmConfirmDialog.SetInit("反结账找不到对应的桌台");
                            frmConfirmDialog.ShowDialog(FindForm());
                        }

                        #endregion
                    }
                }

            }
        }

        private void ClearPnlDetail()
        {
            // The children are copied with ToList first, because disposing a control removes it
            // from its parent's collection during the loop; Clear then empties whatever is left.
            foreach (var ctl in pnldetail.Controls.Cast<Control>().ToList())
            {
                ((Control)ctl).Dispose();
            }
            pnldetail.Controls.Clear();
        }

        private void ClearPnlPayment()
        {
            foreach (var ctl in pnlpayment.Controls.Cast<Control>().ToList())
            {
                ((Control)ctl).Dispose();
            }
            pnlpayment.Controls.Clear();
        }

        private void ClearPnlRefundMethod()
        {
            foreach (var ctl in pnlRefundmethod.Controls.Cast<Control>().ToList())
            {
                ((Control)ctl).Dispose();
            }
            pnlRefundmethod.Controls.Clear();
        }

        private void ClearFlpInfoPanel()
        {
            foreach (var ctl in flpInfoPanel.Controls.Cast<Control>().ToList())
            {
                // Child panels have their own children disposed and cleared before the panel
                // itself is disposed.
                if (ctl is Panel)
                {
                    Panel pnl = (Panel)ctl;
                    foreach (var itemPnl in pnl.Controls.Cast<Control>().ToList())
                    {
                        ((Control)itemPnl).Dispose();
                    }
                    pnl.Controls.Clear();
                }
                ((Control)ctl).Dispose();
            }
            flpInfoPanel.Controls.Clear();
        }

        /// <summary>
        /// 刷新快捷键
        /// </summary>
        public void RefreshShortKey()
        {
            // Assigning CtlName its own value acts only through the property setter; each loop
            // covers only BtnEx buttons that sit directly in that container, not nested ones.
            foreach (BtnEx but in splbtn.Panel1.Controls.OfType<BtnEx>().ToList())
            {
                but.CtlName = but.CtlName;
            }
            foreach (BtnEx but in newPosBillTopControlView1.Controls.OfType<BtnEx>().ToList())
            {
                but.CtlName = but.CtlName;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The dynamic panel contents are released only on an explicit dispose, before the
                // designer components and the base class.
                ClearPnlDetail();
                ClearPnlPayment();
                ClearPnlRefundMethod();
                ClearFlpInfoPanel();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
