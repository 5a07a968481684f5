/*
 * Keeps the table grid in step with the cached sale orders and drives the action toolbar around
 * it. RefreshTableShow walks each TableBtn in pBody and matches it by LocalId to the caller's
 * list. It rebuilds that table's status, amounts and guest count from the cached orders, then
 * rewires the button's handlers to suit the new status. A click on a table runs RefreshStatus to
 * set the toolbar for that table's TableStatus and stores the selection in _posTableControl.
 * _posSaleOrders is shared state: RefreshStatus, the refresh, the merged-orders viewer and
 * InitializeButton all overwrite it. The paging handlers work out the grid size from the panel
 * width and then call InitBtnbody.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosTableView
{
    public partial class NewTableMain : UserControl
    {
        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <param name="mPosTableControl"></param>
        public void RefreshTableShow(List<PosTableControl> mPosTableControl)
        {
            // Any exception is logged and swallowed, so a failure partway through leaves the
            // buttons before it refreshed and those after it untouched.
            try
            {
                // The refresh can arrive after the control is torn down, or before its window
                // handle exists. Without a handle, the Invoke further down cannot marshal the UI
                // writes.
                if (IsDisposed || Disposing || !IsHandleCreated)
                {
                    _log.Debug("Form was closed or disposed early");
                    return;
                }
                // ToList takes a snapshot of the panel's buttons. Only buttons whose Tag is a
                // PosTableControl take part; the rest are skipped.
                foreach (TableBtn tableBtn in pBody.Controls.OfType<TableBtn>().Select(c => c).ToList())
                {
                    if (!(tableBtn.Tag is PosTableControl table))
                        continue;
                    // Buttons whose table is not in the caller's list are left alone, so the
                    // caller chooses which tables get refreshed.
                    var tableControl = mPosTableControl.FindAll(p => p.LocalId == table.LocalId).FirstOrDefault();
                    if (tableControl == null)
                        continue;
                    {
                        _posTableBc.TableFindAll(FindForm(), "", table.Code);
                        // Orders are collected in this order: ready-to-pay, then waiting, then
                        // in-progress. The last entry therefore supplies the total and the open
                        // time further down.
                        var posSales = new List<PosSaleOrder>();
                        //已进行的订单
                        var orderList = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(p => p.tableid == table.Id && p.status == 0 && !p.isdeleted).OrderBy(p => p.tableopenat).ToList();
                        //刷新可能会导致台桌失效，更新台桌
                        var nowTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == table.Id).FirstOrDefault();
                        // If the cached table list no longer holds this id, the button's own tag
                        // object is used, so nowTable is never null below.
                        if (nowTable == null)
                        {
                            nowTable = table;
                        }
                        // Waiting orders and ready-to-pay orders are fetched from the refreshed
                        // table object rather than from the button's old tag.
                        var waitingAllOrder = _posTableBc.GetWaitingAllOrders(nowTable);
                        var listReadyPay = _posTableBc.GetEmptyPosSaleOrders(nowTable, true);
                        // The && operators bind before ||, so the block runs when either list has
                        // at least one entry.
                        if (listReadyPay != null && listReadyPay.Count > 0 || waitingAllOrder != null && waitingAllOrder.Count > 0)
                        {
                            //有下单中的订单展示
                            if (listReadyPay.FindAll(x => x.orderstatus == 1).FirstOrDefault() != null)
                            {
                                // OpenTableStatus 1 means at least one ready-to-pay order has
                                // orderstatus 1. In the "opened" case this status wires the
                                // waiting-orders handler instead of the order-meal and settlement
                                // handlers.
                                tableBtn.OpenTableStatus = 1;
                            }
                            else
                            {
                                // When no ready-to-pay order has orderstatus 1, the table gets
                                // OpenTableStatus 2. Case 1 of the switch then wires the
                                // order-meal and settlement handlers.
                                tableBtn.OpenTableStatus = 2;
                            }
                            if (listReadyPay != null && listReadyPay.Count > 0)
                            {
                                posSales.AddRange(listReadyPay);
                            }
                            if (waitingAllOrder != null && waitingAllOrder.Count > 0)
                            {
                                // Waiting orders are also removed from the in-progress list, so
                                // one order is not counted twice. Example: waiting ids {5,7} and
                                // in-progress ids {5,9} leave only 9 in orderList, and posSales
                                // ends with 5, 7, 9.
                                posSales.AddRange(waitingAllOrder);
                                //从进行中的订单移除待下单的订单
                                orderList.RemoveAll(x => waitingAllOrder.Select(y => y.id).Contains(x.id));
                            }
                        }
                        // orderList comes from FindAll(...).ToList and is never null here. Status
                        // 3 is set only when neither ready-to-pay nor waiting orders were added.
                        if (orderList != null && orderList.Count > 0)
                        {
                            //如果待下单和下单中的订单中没有订单，就查看是否有进行中的订单,如果是，置为下单中
                            if (posSales == null || posSales.Count == 0)
                            {
                                // The discard simply assigns 3; the value of the assignment
                                // expression is not used.
                                _ = tableBtn.OpenTableStatus = 3;//有直接加菜
                            }
                            posSales.AddRange(orderList);
                        }
                        //绑定数据
                        if (posSales.Count > 0)
                        {
                            // Two or more orders on one table mark it as merged (IsOrderTogether),
                            // and that flag drives the button's IsShowPinTai indicator.
                            nowTable.IsOrderTogether = posSales.Count == 1 ? false : true;
                            tableBtn.IsShowPinTai = nowTable.IsOrderTogether;
                            // posSales is non-empty inside this branch, so lastOrder is never null
                            // in practice.
                            var lastOrder = posSales.LastOrDefault();
                            if (lastOrder != null)
                            {
                                nowTable.total = lastOrder.totalamount;
                                // The table amount is the sum of tableamount over all collected
                                // orders. The button's guest text pairs that sum with the table's
                                // Num. Example: orders with 3 and 4 guests on a table with Num 8
                                // show "7/8".
                                nowTable.TableAmount = Convert.ToInt32(posSales.Sum(x => x.tableamount));
                                nowTable.OpenTableAt = lastOrder.tableopenat;
                                // 写死-保留两位小数点
                                tableBtn.TableAmount = Convert.ToDecimal(nowTable.total.ToString("0.##"));
                                tableBtn.NumberOfpeole = posSales.Sum(p => p.tableamount) + "/" + nowTable.Num;
                                //总订单中有一单<订单未支付>，就显示——反结账、重新结算
                                var paydOrder = posSales.Where(p => !p.IsToPay).FirstOrDefault();
                                if (paydOrder != null)
                                {
                                    nowTable.TableStatus = 1;
                                }
                                else
                                {
                                    nowTable.TableStatus = 2;
                                }
                            }
                        }
                        else
                        {
                            //台桌状态为空闲状态
                            nowTable.TableStatus = 0;
                        }
                        #region 改变台桌状态时分情况处理
                        // Each case detaches a handler before attaching it, so repeated refreshes
                        // of the same button do not stack duplicate subscriptions.
                        switch (nowTable.TableStatus)
                        {
                            //空闲
                            case 0:
                            //预定
                            case 3:
                                // Idle (0) and reserved (3) tables show the same unopened layout,
                                // and only the open-table handler is wired.
                                tableBtn.ShowMode = TableShowModeEnum.Unopened_table;
                                tableBtn.BtnOpenTableClick -= NewTableMain_BtnOpenTableClick;
                                tableBtn.BtnOpenTableClick += NewTableMain_BtnOpenTableClick;
                                break;
                            //已开台
                            case 1:
                                tableBtn.ShowMode = TableShowModeEnum.Opened_table;
                                // The opening time comes from the last order collected, which is
                                // the last in-progress order when there is one.
                                tableBtn.OpeningTime = nowTable.OpenTableAt;
                                if (tableBtn.OpenTableStatus == 1)
                                {
                                    tableBtn.BtnWaitingOrdersClick -= NewTableMain_BtnWaitingOrdersClick;
                                    tableBtn.BtnWaitingOrdersClick += NewTableMain_BtnWaitingOrdersClick;
                                }
                                else
                                {
                                    tableBtn.BtnOrderMealClick -= NewTableMain_BtnOrderMealClick;
                                    tableBtn.BtnSettlementClick -= NewTableMain_BtnSettlementClick;
                                    tableBtn.BtnOrderMealClick += NewTableMain_BtnOrderMealClick;
                                    tableBtn.BtnSettlementClick += NewTableMain_BtnSettlementClick;
                                }
                                // PlatterQuantity still holds the count from the previous refresh
                                // at this point, because the new count is assigned after the
                                // switch.
                                if (tableBtn.PlatterQuantity > 1)
                                {
                                    tableBtn.BtnViewOrdersClick -= BodyButtonViewOrdersClick;
                                    tableBtn.BtnViewOrdersClick += BodyButtonViewOrdersClick;
                                }
                                break;
                            //待清台
                            case 2:
                                tableBtn.ShowMode = TableShowModeEnum.WaitClean_table;
                                tableBtn.BtnClearTableClick -= NewTableMain_BtnClearTableClick;
                                tableBtn.BtnClearTableClick += NewTableMain_BtnClearTableClick;
                                // _posSaleOrders is a field shared with RefreshStatus and the
                                // button handlers, so it is only updated when this table is the
                                // currently selected one.
                                if (_posTableControl != null && Equals(_posTableControl.Id, nowTable.Id))
                                {
                                    // Convert.ToInt32 turns the table Id into the int type used by
                                    // tableid. Only orders with status 0 are kept.
                                    _posSaleOrders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(p => p.tableid == Convert.ToInt32(nowTable.Id) && p.status == 0).ToList();
                                }
                                if (tableBtn.PlatterQuantity > 1)
                                {
                                    tableBtn.BtnViewOrdersClick -= BodyButtonViewOrdersClick;
                                    tableBtn.BtnViewOrdersClick += BodyButtonViewOrdersClick;
                                }
                                break;
                            // Any status other than 0 to 3 shows the unopened layout but wires no
                            // handler.
                            default:
                                tableBtn.ShowMode = TableShowModeEnum.Unopened_table;
                                break;
                        }
                        #endregion
                        // The refresh may run off the UI thread. Invoke blocks until the button
                        // writes finish on the UI thread. Tag is replaced with nowTable, so a
                        // later click reads the refreshed status and amounts.
                        if (InvokeRequired)
                        {
                            Invoke(new Action(() =>
                            {
                                tableBtn.PlatterQuantity = posSales.Count;
                                tableBtn.Tag = nowTable;
                                tableBtn.Refresh();
                            }));
                        }
                        else
                        {
                            tableBtn.PlatterQuantity = posSales.Count;
                            tableBtn.Tag = nowTable;
                            tableBtn.Refresh();
                        }
                        // The matched entry is removed from the caller's list. After a full loop
                        // the list holds only tables that had no matching button.
                        _ = mPosTableControl.Remove(tableControl);
                    }
                }
                // Runs once, after every matched button has been processed.
                InitBottom();
            }
            catch (Exception ex)
            {
                // The refresh never throws to its caller; the failure is only logged.
                _log.Error("桌台主界面刷新出现异常", ex);
            }
        }
        /// <summary>
        /// 桌台按钮点击
        /// </summary>
        private void BodyButtonClick(object sender, EventArgs e)
        {
            try
            {
                // While _canClickUpdate is false, table clicks are refused with a modal notice.
                // The dialog is disposed explicitly because ShowDialog does not dispose the form.
                if (!_canClickUpdate)
                {
                    string msg = "请稍后，正在进行数据更新！";
                    FrmNewConfirmDialog n = new FrmNewConfirmDialog(true, true, false);
                    n.SetInit(msg, false, false);
                    n.ShowDialog(FindForm());
                    n.Dispose();
                    return;
                }
                SetCustomDisplayZero();
                TableBtn metroButton = sender as TableBtn;
                if (metroButton != null)
                {
                    _log.Debug("点击桌台:" + metroButton.TableName);
                    PosTableControl mPosTableControl = metroButton.Tag as PosTableControl;
                    // RefreshStatus runs first to set the whole toolbar and _posSaleOrders from
                    // the tag's TableStatus. The checkout button is then refined from the order
                    // lists below.
                    RefreshStatus(mPosTableControl);
                    _posTableControl = mPosTableControl;
                    List<PosSaleOrder> listReadyPay = _posTableBc.GetEmptyPosSaleOrders(mPosTableControl, true);
                    List<PosSaleOrder> listWaitPay = _posTableBc.GetWaitingAllOrders(mPosTableControl);
                    // If both lists are empty or null, the checkout state left by RefreshStatus
                    // stays as it is.
                    if (listReadyPay != null && listReadyPay.Count > 0 || listWaitPay != null && listWaitPay.Count > 0)
                    {
                        // Checkout is enabled when any ready-to-pay order has orderstatus 0 or no
                        // posOrderid, or when any waiting order exists. Example: one ready-to-pay
                        // order with orderstatus 1 and a posOrderid, and no waiting orders,
                        // disables it.
                        if (listReadyPay.FindAll(x => x.orderstatus == 0 || string.IsNullOrEmpty(x.posOrderid)).FirstOrDefault() != null || listWaitPay != null && listWaitPay.Count > 0)
                        {
                            //可以结账- 按钮状态
                            btnCloseTable.Enabled = true;
                        }
                        else
                        {
                            //不可以结账- 按钮状态
                            btnCloseTable.Enabled = false;
                        }
                    }
                }
                // Runs even when RefreshStatus changed nothing, so the clicked button always
                // becomes the only checked one.
                RefreshSelectionTableBtn(metroButton);
            }
            catch (Exception ex)
            {
                _log.Error("后结窗口点击了桌台菜单按钮发生异常", ex);
            }
        }

        /// <summary>
        /// Unchecks every table button in the panel and then checks the given one, so exactly one
        /// shows as selected. Invalidate queues a repaint for each.
        /// </summary>
        private void RefreshSelectionTableBtn(TableBtn metroButton)
        {
            foreach (object c in pBody.Controls)
            {
                if (c is TableBtn)
                {
                    (c as TableBtn).IsChecked = false;
                    (c as TableBtn).Invalidate();
                }
            }
            metroButton.IsChecked = true;
            metroButton.Invalidate();
        }
        /// <summary>
        /// 台桌按钮状态
        /// </summary>
        public void InitializeButton()
        {
            //反结账
            btnAntiCheckout.Visible = false;
            //再次结算
            btnResettle.Visible = false;
            //改号
            btnRevisionNumber.Visible = false;
            //厨打
            btnKitchen.Visible = false;
            //退菜
            btnClearFood.Visible = false;
            //预结
            btnPreratting.Visible = false;
            //转菜
            btnShareTable.Enabled = false;
            //转台
            btnTurnTable.Enabled = false;
            //清台
            btnClearTable.BtnMouseLeave();
            btnClearTable.Enabled = false;
            //账单
            btnHistoryBill.Enabled = false;
            // Clearing the shared order list means no toolbar handler sees orders from the
            // previously selected table.
            _posSaleOrders = null;
            //结账
            btnCloseTable.BtnMouseLeave();
            // Checkout is the last button reset; its hover look is cleared just above before it is
            // disabled.
            btnCloseTable.Enabled = false;
        }

        private void btnShowYiJieHeJi_Click(object sender, EventArgs e)
        {
            // Each click flips the flag.
            IsShowYiJie = !IsShowYiJie;
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="mPosTableControl"></param>
        private void RefreshStatus(PosTableControl mPosTableControl)
        {
            #region 选中桌台后字体颜色显示
            // Idle tables reset the toolbar and allow only the bill history. Status 3 and any
            // other value match no branch, so the toolbar keeps its previous state.
            if (mPosTableControl.TableStatus == 0)//桌台状态0-空闲，1-已开台，2-待清台，3-预定
            {
                InitializeButton();
                btnHistoryBill.Enabled = true;
            }
            else if (mPosTableControl.TableStatus == 1)
            {
                // The two visibility groups are set independently. A table holding both IsToPay
                // orders and non-IsToPay orders shows both sets of buttons.
                _posSaleOrders = _posTableBc.GetPosSaleOrders(mPosTableControl, true);
                if (_posSaleOrders.Where(p => p.IsToPay).FirstOrDefault() != null)
                {
                    //反结账
                    btnAntiCheckout.Visible = true;
                    //再次结算
                    btnResettle.Visible = true;
                    //清台
                    btnClearTable.Enabled = true;
                }
                else
                {
                    //反结账
                    btnAntiCheckout.Visible = false;
                    //再次结算
                    btnResettle.Visible = false;
                    //清台
                    btnClearTable.Enabled = false;
                }
                if (_posSaleOrders.Where(p => !p.IsToPay).FirstOrDefault() != null)
                {
                    //改号
                    btnRevisionNumber.Visible = true;
                    //厨打
                    btnKitchen.Visible = true;
                    //退菜
                    btnClearFood.Visible = true;
                    //预结
                    btnPreratting.Visible = true;
                }
                else
                {
                    //改号
                    btnRevisionNumber.Visible = false;
                    //厨打
                    btnKitchen.Visible = false;
                    //退菜
                    btnClearFood.Visible = false;
                    //预结
                    btnPreratting.Visible = false;
                }

                //结账-看是否有待下单的订单
                if (_posTableBc.GetEmptyPosSaleOrders(mPosTableControl, true).Count > 0)
                {
                    // Checkout depends only on whether ready-to-pay orders exist, not on the order
                    // list loaded above.
                    btnCloseTable.Enabled = true;
                }
                else
                {
                    btnCloseTable.Enabled = false;
                }
                //转菜
                btnShareTable.Enabled = true;
                //转台
                btnTurnTable.Enabled = true;
                //账单
                btnHistoryBill.Enabled = true;
            }
            else if (mPosTableControl.TableStatus == 2)
            {
                // Tables waiting to be cleared load their orders by table id with false as the
                // second argument. Their toolbar layout is fixed: the paid-order actions are shown
                // and the kitchen and refund actions are hidden.
                _posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(mPosTableControl.Id), false);
                //反结账
                btnAntiCheckout.Visible = true;
                //再次结算
                btnResettle.Visible = true;
                //清台
                btnClearTable.Enabled = true;
                //改号
                btnRevisionNumber.Visible = false;
                //厨打
                btnKitchen.Visible = false;
                //退菜
                btnClearFood.Visible = false;
                //预结
                btnPreratting.Visible = false;
                //转菜
                btnShareTable.Enabled = true;
                //转台
                btnTurnTable.Enabled = true;
                //账单
                btnHistoryBill.Enabled = true;
            }
            #endregion
        }
        /// <summary>
        /// 后结拼台信息
        /// </summary>
        private void BodyButtonViewOrdersClick(object sender, EventArgs e)
        {
            // Opens the merged-table view for a button whose table holds more than one order. It
            // is wired only when PlatterQuantity is above 1.
            _log.Debug("后结窗口点击【查看拼台信息】按钮");
            try
            {
                if (sender is TableBtn metroButton)
                {
                    _log.Debug("点击查看拼台信息桌台:" + metroButton.TableName);
                    PosTableControl mPosTableControl = metroButton.Tag as PosTableControl;
                    // This overwrites the shared _posSaleOrders with the clicked table's orders,
                    // even when that table is not the selected one.
                    _posSaleOrders = _posTableBc.GetPosSaleOrders(mPosTableControl, true);
                    FrmNewJionTablesShow frmNewJionTablesShow = FrmNewJionTablesShow.GetInstance();
                    // The form comes from GetInstance and is loaded with the orders and mode 0
                    // before it is shown modally. After it closes, the button is reselected.
                    frmNewJionTablesShow.SetInit(_posSaleOrders, 0);
                    frmNewJionTablesShow.ShowDialog(FindForm());
                    RefreshSelectionTableBtn(metroButton);
                }
            }
            catch (Exception ex)
            {
                _log.Error("后结窗口点击【查看拼台信息】按钮发生了异常", ex);
            }
        }

        /// <summary>
        /// 桌台菜单桌台按钮 上滚动
        /// </summary>
        private void btnBodyU_Click(object sender, EventArgs e)
        {
            // Paging up is blocked while data is updating, using the same notice as a table click.
            if (!_canClickUpdate)
            {
                string msg = "请稍后，正在进行数据更新！";
                FrmNewConfirmDialog n = new FrmNewConfirmDialog(true, true, false);
                n.SetInit(msg, false, false);
                n.ShowDialog(FindForm());
                n.Dispose();
                return;
            }
            // The column count depends on the usable width: above 1900 gives 10, above 1300 gives
            // 8, above 1200 gives 6, and anything else gives 5. Example: pBody width 1408 gives
            // containerWith 1400, so 8 columns and _bodyBtnW 175.
            int containerWith = pBody.Width - 8;
            int containerHeight = pBody.Height - 10 - numberUpDownPages1.Height;
            //横向 个数
            int h_num = 5;
            if (containerWith > 1900)
            {
                h_num = 10;
            }
            else if (containerWith > 1300)
            {
                h_num = 8;
            }
            else if (containerWith > 1200)
            {
                h_num = 6;
            }

            _bodyBtnW = containerWith / h_num;
            int v_num = 0;//纵向 个数
            // The number of rows is the usable height divided by BodyBtnH, rounded down by integer
            // division.
            v_num = containerHeight / BodyBtnH;

            // Paging up from page 1 drops to 0. The handler then resets to page 1, offset 0, and
            // returns without redrawing the grid.
            body_pageCurrent--;
            if (body_pageCurrent <= 0)
            {
                body_nCurrent = 0;
                body_pageCurrent = 1;
                return;
            }
            // The first-item offset is pageSize × (page − 1). Example: pageSize 40 on page 3 gives
            // 80.
            body_nCurrent = body_pageSize * (body_pageCurrent - 1);
            InitBtnbody(h_num, v_num, body_pageCurrent);

        }
        /// <summary>
        /// 桌台菜单桌台按钮 下滚动
        /// </summary>
        private void btnBodyD_Click(object sender, EventArgs e)
        {
            if (!_canClickUpdate)
            {
                string msg = "请稍后，正在进行数据更新！";
                FrmNewConfirmDialog n = new FrmNewConfirmDialog(true, true, false);
                n.SetInit(msg, false, false);
                n.ShowDialog(FindForm());
                n.Dispose();
                return;
            }
            // Uses the same width-to-column and height-to-row layout as paging up.
            int containerWith = pBody.Width - 8;
            int containerHeight = pBody.Height - 10 - numberUpDownPages1.Height;
            //横向 个数
            int h_num = 5;
            if (containerWith > 1900)
            {
                h_num = 10;
            }
            else if (containerWith > 1300)
            {
                h_num = 8;
            }
            else if (containerWith > 1200)
            {
                h_num = 6;
            }

            _bodyBtnW = containerWith / h_num;
            int v_num = 0;//纵向 个数
            v_num = containerHeight / BodyBtnH;

            // Paging past the last page clamps to body_pageCount and returns without redrawing the
            // grid.
            body_pageCurrent++;
            if (body_pageCurrent > body_pageCount)
            {
                body_nCurrent = body_pageSize * (body_pageCount - 1);
                body_pageCurrent = body_pageCount;
                return;
            }
            // Reaching this line means the new page is inside the page range, so the grid is
            // rebuilt from the recomputed offset.
            body_nCurrent = body_pageSize * (body_pageCurrent - 1);
            InitBtnbody(h_num, v_num, body_pageCurrent);
        }
        /// <summary>
        /// Handlers are attached here with += only, so wiring happens once per Load of the control.
        /// </summary>
        private void NewTableMain_Load(object sender, EventArgs e)
        {
            //表格外卖
            btnWaiMai.BtnClick += btnWaiMaiClick;
            //表格全部区域
            btnAllRegions.Click += btnAllRegions_Click;
            //表格已开台
            btnTableOpen.Click += btnTableOpen_Click;
            //表格未开台
            btnTableNotOpen.Click += btnTableNotOpen_Click;
            //表格显示已结合计
            btnShowYiJieHeJi.Click += btnShowYiJieHeJi_Click;
            //表格待上菜
            btnTableWaitingOrder.Click += btnTableWaitingOrder_Click;
            //表格待清台
            btnAwaitClearTable.Click += BtnAwaitClearTable_BtnClick;
            //鼠标移动背景色
            btnAllRegions.MouseEnter += btn_MouseMove;
            btnAllRegions.MouseLeave += btn_MouseLeave;

            btnTableOpen.MouseEnter += btn_MouseMove;
            btnTableOpen.MouseLeave += btn_MouseLeave;

            btnTableNotOpen.MouseEnter += btn_MouseMove;
            btnTableNotOpen.MouseLeave += btn_MouseLeave;

            btnAwaitClearTable.MouseEnter += btn_MouseMove;
            btnAwaitClearTable.MouseLeave += btn_MouseLeave;

            btnTableWaitingOrder.MouseEnter += btn_MouseMove;
            btnTableWaitingOrder.MouseLeave += btn_MouseLeave;

            //操作桌台条功能
            btnCreateVip.BtnClick += btnCreateVip_Click;
            btnOpenCash.BtnClick += btnOpenCash_Click;
            btnVipChoose.BtnClick += btnVipChoose_Click;
            //桌台菜单桌台按钮上滚动/下滚动
            numberUpDownPages1.PrePage_Click += btnBodyU_Click;
            // The pager's previous and next events reuse the scroll handlers above.
            numberUpDownPages1.NextPage_Click += btnBodyD_Click;
            //台桌区域
            btnTableAreaPrePage.Click += btnBigU_Click;
            btnTableAreaNextPage.Click += btnBigD_Click;
            //未结账
            //改号

            btnRevisionNumber.BtnClick += BtnRevisionNumber_BtnClick;
            //厨打
            btnKitchen.BtnClick += BtnKitchen_BtnClick;
            //菜品退菜
            btnClearFood.BtnClick += BtnClearFood_BtnClick;
            //预结
            btnPreratting.BtnClick += BtnPreratting_BtnClick;

            //已结账
            //再次结算
            btnResettle.BtnClick += BtnResettle_BtnClick;
            //反结账
            btnAntiCheckout.BtnClick += BtnAntiCheckout_BtnClick;

            //转菜
            btnShareTable.BtnClick += BtnShareTable_BtnClick;
            //转台
            btnTurnTable.BtnClick += BtnTurnTable_BtnClick;
            //清台
            btnClearTable.BtnClick += BtnClearTable_BtnClick;

            //一键清台
            btnAllClearTable.BtnClick += BtnAllClearTable_BtnClick;

            //结账
            btnCloseTable.BtnClick += BtnCloseTable_BtnClick;

            // A click on empty panel space is routed to the deselect handler below.
            pBody.Click += PBody_Click;
        }

        /// <summary>
        /// A click on empty panel space clears the checked look and resets the toolbar, but only
        /// when a table was selected. _posTableControl keeps its value.
        /// </summary>
        private void PBody_Click(object sender, EventArgs e)
        {
            if (_posTableControl != null)
            {
                foreach (object c in pBody.Controls)
                {
                    if (c is TableBtn)
                    {
                        (c as TableBtn).IsChecked = false;
                        (c as TableBtn).Invalidate();
                    }
                }
                InitializeButton();
            }
        }
    }
}
