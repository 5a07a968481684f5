/*
 * Runs the table-grid buttons: clearing one table or all of them, turning, closing, sharing,
 * listing tables awaiting clearing, and reversing a checkout. Clear, close, turn and anti-checkout
 * follow the same path. Each loads orders for the selected _posTableControl into the shared
 * _posSaleOrders field, which every click overwrites. When there is more than one order the user
 * picks one in FrmNewJionTables, and the pick is then checked with
 * FrmNewMainController.ScanJudgement. Clear and close then update the order remotely through
 * _posTableBc when launch-table mode, scan-order mode and a remote order id are all present, and
 * otherwise handle it locally through ChangeTableOrderId. Every handler except the await-clear one
 * catches and logs exceptions instead of showing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.utils;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.Components.FrmCommonUtil;
using System.Windows;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.Controls;
using belbebex.pos.model.orderdb;
using belbebex.pos.ui.Helper;

namespace belbebex.wpos.App.POS.PosTableView
{
    public partial class NewTableMain : UserControl
    {
        /// <summary>
        /// Clears every table with IsToPay orders after one confirmation. Scan orders with a remote
        /// id are cleared only when their remote status change is accepted. The other orders are
        /// batch-closed remotely in one call when launch-table mode is on, then cleared locally
        /// together. Tables whose status change was refused are collected and reported in a single
        /// dialog at the end.
        /// </summary>
        private void BtnAllClearTable_BtnClick(object sender, EventArgs e)
        {
            try
            {
                List<string> failNumbers = new List<string>();
                // Reads the PosSaleOrders list already held on CurrReadAllOpt, so only orders
                // loaded there are considered.
                List<PosSaleOrder> dirtyOrders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(p => p.IsToPay);
                if (dirtyOrders != null && dirtyOrders.Count > 0)
                {
                    // Maps orders to tables for the prompt. The join drops orders whose tableid
                    // matches no table, and Distinct counts a table once. Example: dirty orders on
                    // tables 5, 5 and 8 give two tables, so the prompt shows 【2】.
                    var dateArray = dirtyOrders.Join(CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList,
                        x => x.tableid, y => y.Id,
                        (x, y) => new { x, y }).Select(x => x.y).Distinct().ToList();
                    // The prompt's count and table list come from dateArray, but the clearing
                    // below works from dirtyOrders.
                    using (FrmClearTableDialog frmClearTableDialog = new FrmClearTableDialog($"确定所选桌台完成清理吗？点击【确认】立即清空\r\n已选择：【{dateArray.Count}】个桌台", "提示", "确定", "取消", dateArray))
                    {
                        frmClearTableDialog.StartPosition = FormStartPosition.CenterScreen;
                        if (frmClearTableDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // Collects the orders to clear locally. Each branch below fills it
                            // differently.
                            List<PosSaleOrder> ps = new List<PosSaleOrder>();
                            // When IsLaunchTable is off, no status change or batch close is made.
                            // All dirty orders except the ones skipped below are cleared locally;
                            // when it is off, ps takes every dirty order.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            {
                                // Keyed by salecode so each sale appears once in the batch close.
                                // When a salecode repeats, the first order's posOrderid is kept.
                                Dictionary<string, string> salecodes = new Dictionary<string, string>();
                                foreach (var SaleOrder in dirtyOrders)
                                {
                                    // Scan orders with a remote id take the status-change path.
                                    // Every other order goes into both ps and the batch-close map.
                                    if (ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(SaleOrder.posOrderid))
                                    {
                                        // Inside the outer branch isScanOrder is already true, so
                                        // this reduces to: local scan mode, and online mode with a
                                        // cloud connection, as ScanJudgement requires for one
                                        // table. When either fails, the scan order is neither
                                        // cleared nor reported as failed.
                                        if ((!ReadAllOpt.isScanOrder || ReadAllOpt.isScanOrder_local) && (!ReadAllOpt.isScanOrder || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)))
                                        {
                                            // ChangeOrderStatusRetry returns a JSON string and
                                            // reports trouble through iErr. The order is taken for
                                            // clearing when iErr is set or when the response's
                                            // success field equals the string "true".
                                            bool iErr = false;
                                            JObject orderInfoObj = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(SaleOrder.posOrderid, "ORDERSTATUS_YIPAISONG", out iErr));
                                            if (iErr || "true".Equals((String)orderInfoObj["success"]))
                                            {
                                                ps.Add(SaleOrder);
                                                string msg = (string)orderInfoObj["msg"];
                                                _log.Debug(msg);
                                            }
                                            else
                                            {
                                                // A refused order is not added to ps. Its table code
                                                // is recorded once, even when several orders on that
                                                // table are refused.
                                                string msg = (string)orderInfoObj["msg"];
                                                _log.Debug(msg);
                                                var tableObj = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == SaleOrder.tableid).FirstOrDefault();
                                                if (tableObj != null && !failNumbers.Contains(tableObj.Code))
                                                {
                                                    failNumbers.Add(tableObj.Code);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ps.Add(SaleOrder);
                                        if (!salecodes.ContainsKey(SaleOrder.salecode))
                                        {
                                            salecodes.Add(SaleOrder.salecode, SaleOrder.posOrderid);
                                        }
                                    }
                                }

                                //订单没拆台拼台或者整单不申请退菜，需要批量关闭订单
                                if (salecodes != null && salecodes.Count > 0)
                                {
                                    // Runs after the loop, so all plain orders go out in a single
                                    // call. It is skipped when no plain order was found.
                                    _posTableBc.BatchCloseOrder(salecodes);
                                }
                            }
                            else
                            {
                                // With launch-table mode off there are no remote calls, and every
                                // dirty order is cleared locally.
                                ps.AddRange(dirtyOrders);
                            }
                            // ps can be empty here when no order could be marked as dispatched,
                            // in which case nothing is cleared locally.
                            _posTableBc.ClearTableSaleOrder(ps);
                            // Every dirty order's table is refreshed, including tables whose
                            // clearing was refused. A table with several orders is added once per
                            // order.
                            List<PosTableControl> tables = new List<PosTableControl>();
                            foreach (var mPosSaleOrder in dirtyOrders)
                            {
                                // LastOrDefault takes the last entry when the table list holds
                                // several with the same Id.
                                PosTableControl currTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == mPosSaleOrder.tableid).LastOrDefault();
                                if (currTable != null)
                                {
                                    tables.Add(currTable);
                                }
                            }
                            RefreshTable(tables);
                            if (failNumbers.Count > 0)
                            {
                                // One dialog lists all refused table codes, comma-separated.
                                FrmHelper.ShowOkDialog(this.FindForm(), "桌台:" + string.Join(",", failNumbers) + "清台失败，原因：订单状态改为“已派送”失败，请重试！", false);
                            }
                        }
                    }
                }
                else
                {
                    // With no IsToPay orders the click does nothing and shows no dialog.
                    return;
                }
            }
            catch (Exception ex)
            {
                _log.Error("全部清台按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// Clears one IsToPay order on the selected table after confirmation, remotely or locally,
        /// then refreshes that table.
        /// </summary>
        private void BtnClearTable_BtnClick(object sender, EventArgs e)
        {
            try
            {
                if (_posTableControl != null)
                {
                    // Only orders flagged IsToPay are candidates. The result replaces the shared
                    // _posSaleOrders field.
                    _posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(_posTableControl.Id), false)
                        .Where(p => p.IsToPay).ToList();

                    PosSaleOrder currPosSaleOrder = new PosSaleOrder();
                    // With two or more orders the user picks one, and cancelling leaves everything
                    // unchanged. With no orders FirstOrDefault gives null, which leads to the
                    // display-only refresh further down.
                    if (_posSaleOrders.Count > 1)
                    {
                        FrmNewJionTables frmNewJionTables = FrmNewJionTables.GetInstance();
                        frmNewJionTables.SetInit(_posSaleOrders, 0);
                        if (frmNewJionTables.ShowDialog(this.FindForm()) != DialogResult.OK)
                        {
                            return;
                        }
                        currPosSaleOrder = frmNewJionTables.posSaleOrder;
                    }
                    else
                    {
                        currPosSaleOrder = _posSaleOrders.FirstOrDefault();
                    }

                    if (currPosSaleOrder != null)
                    {
                        PosTableControl pt = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == currPosSaleOrder.tableid).FirstOrDefault();
                        using (FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false))
                        {
                            string tablename = pt == null ? "" : pt.Name;
                            string salecode = currPosSaleOrder.salecode;
                            // The suffix tells apart orders on a shared table and is added only
                            // when the table holds more than one order. It is the last two
                            // characters of salecode. Example: table "A1" with a salecode ending
                            // "07" gives "桌台A1-07确认清台？", and a one-character code is used whole.
                            string ws = _posSaleOrders.Count > 1 ? "-" + (salecode.Length >= 2 ? salecode.Substring(salecode.Length - 2) : salecode) : "";
                            dialog.SetInit($"桌台{ tablename }{ws}确认清台？", "提示", "确定", "取消", true, false, false, false);
                            if (dialog.ShowDialog(this.FindForm()) != DialogResult.OK)
                            {
                                return;
                            }
                        }

                        //检查PDA下单的订单是否被用户取消，如果被取消，将该订单直接作废掉
                        if (!FrmNewMainController.ScanJudgement(this.FindForm(), currPosSaleOrder.posOrderid))
                        {
                            // A false result from ScanJudgement stops the click before any status
                            // change or clearing.
                            return;
                        }

                        // The remote path needs launch-table mode, scan-order mode and a remote
                        // order id. Anything else is treated as a local order.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(currPosSaleOrder.posOrderid))
                        {
                            bool iErr = false;
                            JObject orderInfoObj = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(currPosSaleOrder.posOrderid, "ORDERSTATUS_YIPAISONG", out iErr));
                            // The order counts as accepted when iErr is set or when success is
                            // "true"; in both cases only the message is logged.
                            if (iErr || "true".Equals((String)orderInfoObj["success"]))
                            {
                                string msg = (string)orderInfoObj["msg"];
                                _log.Debug(msg);
                            }
                            else
                            {
                                // On refusal the response's msg is shown, only the table display
                                // is refreshed, and the order stays on the table.
                                string errmsg = (string)orderInfoObj["msg"];
                                WindowsControl.ShowTextWindows(this.FindForm(), errmsg);
                                RefreshTableShow(new List<PosTableControl> { _posTableControl });
                                return;
                            }
                        }
                        else
                        {
                            _log.Debug("本地订单:" + currPosSaleOrder.salecode + "关台");
                            // Local path: ChangeTableOrderId is called with an empty first
                            // argument and the order's ids before the shared clearing step below.
                            _posTableBc.ChangeTableOrderId("", currPosSaleOrder.posOrderid, currPosSaleOrder.salecode, true);
                        }

                        // Both paths reach this step. Only a refused status change returns
                        // earlier.
                        _posTableBc.ClearTableSaleOrder(new List<PosSaleOrder>() { currPosSaleOrder });
                        RefreshTable(new List<PosTableControl> { _posTableControl });
                    }
                    else
                    {
                        // No eligible order was found, so only the table display is refreshed.
                        RefreshTableShow(new List<PosTableControl> { _posTableControl });
                    }
                    return;
                }
                // Reached only when no table is selected, because the selected-table branch always
                // returns.
                WindowsControl.ShowTextWindows(this.FindForm(), "请先选择桌台！");

            }
            catch (Exception ex)
            {
                _log.Error("清台按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// Opens the turn-table view for one order of the selected table, inside the owning form's
        /// panel.
        /// </summary>
        private void BtnTurnTable_BtnClick(object sender, EventArgs e)
        {
            try
            {
                if (_posTableControl != null)
                {
                    // TurnTableMain is created on the first click and reused afterwards. SetInit
                    // below loads the current table and order into it each time.
                    if (_turnTableMain == null)
                    {
                        _turnTableMain = new TurnTableMain();
                    }
                    // 获取当前桌台对应的销售单
                    PosSaleOrder currPosSaleOrder = new PosSaleOrder();
                    // Orders come from GetPosSaleOrders with no IsToPay filter. This list's size
                    // is the order count passed to SetInit.
                    _posSaleOrders = _posTableBc.GetPosSaleOrders(_posTableControl, true);
                    if (_posSaleOrders.Count > 1)
                    {
                        FrmNewJionTables frmNewJionTables = FrmNewJionTables.GetInstance();
                        frmNewJionTables.SetInit(_posSaleOrders, 0);
                        if (frmNewJionTables.ShowDialog(this.FindForm()) != DialogResult.OK)
                        {
                            return;
                        }
                        currPosSaleOrder = frmNewJionTables.posSaleOrder;
                    }
                    else
                    {
                        currPosSaleOrder = _posSaleOrders.FirstOrDefault();
                    }
                    // With no order the click does nothing.
                    if (currPosSaleOrder != null)
                    {
                        //检查PDA下单的订单是否被用户取消，如果被取消，将该订单直接作废掉
                        if(!FrmNewMainController.ScanJudgement(this.FindForm(), currPosSaleOrder.posOrderid))
                        {
                            return;
                        }

                    ((NewFrmMainChoose)_ownedForm).pnlControl.Controls.Add(_turnTableMain);
                        // Redrawing stays suspended from here until after the view switch, so the
                        // panel is not painted half set up. The casts require _ownedForm to be a
                        // NewFrmMainChoose; any other type throws into the catch below.
                        ControlHelper.ForbidRedrawing(_turnTableMain, true);
                        _turnTableMain.Dock = DockStyle.Fill;
                        // Receives the table id, the chosen order, the number of orders on the
                        // table, the owning form and this control.
                        _turnTableMain.SetInit(_posTableControl.Id, currPosSaleOrder, _posSaleOrders.Count, _ownedForm, this);
                        ((NewFrmMainChoose)_ownedForm).PosMainChooseController.ControlView(_turnTableMain, true);

                        ((NewFrmMainChoose)_ownedForm).IsNeedFresh = true;
                        // Redrawing is turned back on only after IsNeedFresh is set on the owning
                        // form.
                        ControlHelper.ForbidRedrawing(_turnTableMain, false);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("转台按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// Closes one order on the selected table, either in two remote steps or locally. It then
        /// runs the waiting-goods handling for that order's salecode and refreshes the table.
        /// </summary>
        private void BtnCloseTable_BtnClick(object sender, EventArgs e)
        {
            try
            {
                if (_posTableControl != null)
                {
                    _posSaleOrders = _posTableBc.GetEmptyPosSaleOrders(_posTableControl, false);

                    // Keeps only orders with orderstatus 0 or with no remote id. Example: a remote
                    // order with orderstatus 1 is dropped, while a local order with orderstatus 1
                    // stays.
                    _posSaleOrders = _posSaleOrders.FindAll(x => (x.orderstatus == 0) || string.IsNullOrEmpty(x.posOrderid));

                    // Waiting orders are appended after the filter, so they are offered whatever
                    // their status.
                    List<PosSaleOrder> WaitingOrders = _posTableBc.GetWaitingAllOrders(_posTableControl);

                    if (WaitingOrders != null && WaitingOrders.Count > 0)
                    {
                        _posSaleOrders.AddRange(WaitingOrders);
                    }

                    PosSaleOrder currPosSaleOrder = new PosSaleOrder();
                    // The null check is redundant, because FindAll above always returns a list.
                    if (_posSaleOrders != null && _posSaleOrders.Count > 1)
                    {
                        FrmNewJionTables frmNewJionTables = FrmNewJionTables.GetInstance();
                        frmNewJionTables.SetInit(_posSaleOrders, 0);
                        if (frmNewJionTables.ShowDialog(this.FindForm()) != DialogResult.OK)
                        {
                            return;
                        }
                        currPosSaleOrder = frmNewJionTables.posSaleOrder;
                    }
                    else
                    {
                        currPosSaleOrder = _posSaleOrders.FirstOrDefault();
                    }

                    if (currPosSaleOrder != null)
                    {
                        //检查PDA下单的订单是否被用户取消，如果被取消，将该订单直接作废掉
                        if (!FrmNewMainController.ScanJudgement(this.FindForm(), currPosSaleOrder.posOrderid))
                        {
                            return;
                        }

                        // Same gate as in clearing: launch-table mode, scan-order mode and a
                        // remote order id.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(currPosSaleOrder.posOrderid))
                        {
                            string msg = string.Empty;

                            // OrderClose returns error text, which is empty on success. Non-empty
                            // text shows the message, refreshes the table and returns before
                            // TableClose and the waiting-goods step.
                            msg = _posTableBc.OrderClose(currPosSaleOrder.posOrderid);
                            if (!string.IsNullOrEmpty(msg))
                            {
                                FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                                frmNewConfirmDialog.SetInit(msg, false, false);
                                frmNewConfirmDialog.ShowDialog(this);
                                frmNewConfirmDialog.Dispose();
                                RefreshTable(new List<PosTableControl> { _posTableControl });
                                return;
                            }

                            // The second remote step uses the selected table's Id together with
                            // the order's ids. A failure shows the message and stops before the
                            // waiting-goods step.
                            msg = _posTableBc.TableClose(_posTableControl.Id, currPosSaleOrder.posOrderid, currPosSaleOrder.salecode);
                            if (!string.IsNullOrEmpty(msg))
                            {
                                FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                                frmNewConfirmDialog.SetInit(msg, false, false);
                                frmNewConfirmDialog.ShowDialog(this);
                                frmNewConfirmDialog.Dispose();
                                RefreshTable(new List<PosTableControl> { _posTableControl });
                                return;
                            }
                        }
                        else
                        {
                            _log.Debug("本地订单:" + currPosSaleOrder.salecode + "关台");
                            _posTableBc.ChangeTableOrderId("", currPosSaleOrder.posOrderid, currPosSaleOrder.salecode, true);
                        }

                        // Runs after both the remote and the local path. Unlike clearing, closing
                        // never calls ClearTableSaleOrder.
                        PosCalculate.CloseTableWaitingGoodsDeal(currPosSaleOrder.salecode);

                        RefreshTable(new List<PosTableControl> { _posTableControl });
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("关台按钮后发生异常", ex);
            }
        }
        /// <summary>
        /// 拼台按钮点击事件
        /// </summary>
        private void BtnShareTable_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了拼台按钮");
                // Counts every unpaid order on the table, without the IsToPay filter.
                _posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(_posTableControl.Id), false);
                // At most 9 orders may share a table. With 8 existing orders Opentable runs; with
                // 9 the limit message is shown instead.
                if (_posSaleOrders.Count < 9)
                {
                    Opentable(_posTableControl, false);
                }
                else
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), "拼台不可超过9桌", false);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了拼台按钮", ex);
            }
        }

        /// <summary>
        /// Fills the grid with the tables returned by GetWaitOrderTable and marks the clicked
        /// button as selected. The click is refused while _canClickUpdate is false. This handler
        /// has no try/catch.
        /// </summary>
        private void BtnAwaitClearTable_BtnClick(object sender, EventArgs e)
        {
            int pageCount;
            // While an update is running the message is shown modally and the grid is left as it
            // was.
            if (!_canClickUpdate)
            {
                string updatingMessage = "请稍后，正在进行数据更新！";
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit(updatingMessage, false, false);
                dialog.ShowDialog(this.FindForm());
                dialog.Dispose();
                return;
            }
            // Runs before the clicked button's image and IsChecked are set, so those two settings
            // are applied last.
            InitBtnRegions();
            ImageButton btnAwaitClearTable = (sender as ImageButton);
            // The "on" image is picked to match the current theme.
            btnAwaitClearTable.BackgroundImage = _isWhiteTheme ? global::Properties.Resources.白_待清_on : global::Properties.Resources.暗_待清_on;
            btnAwaitClearTable.IsChecked = true;
            // pageCount starts at 0 and is passed by ref to GetWaitOrderTable. It is not read
            // again here.
            pageCount = 0;
            this._posTables = GetWaitOrderTable(ref pageCount, true);
            // An empty result empties the body controls instead of paging them.
            if (_posTables.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                this.CleanBodyControls();
            }
            ResetPnlYijieShow();
        }

        /// <summary>
        /// 反结账按钮点击事件
        /// </summary>
        private void BtnAntiCheckout_BtnClick(object sender, EventArgs e)
        {
            // Anti-checkout path: permission check, network check, pick an order, lock, refund,
            // then AntiCheckout. Each step's failure returns before the next one runs.
            try
            {
                // 没有反结账的权限，则弹窗提示
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("137", true))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }

                // When CheckNetworkConnections returns false the click ends with no message shown
                // here.
                if (!CheckNetworkConnections())
                {
                    return;
                }


                // As in clearing, only IsToPay orders on the selected table are candidates.
                _posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(_posTableControl.Id), false)
                     .Where(p => p.IsToPay).ToList();

                PosSaleOrder currPosSaleOrder = new PosSaleOrder();
                if (_posSaleOrders.Count > 1)
                {
                    FrmNewJionTables frmNewJionTables = FrmNewJionTables.GetInstance();
                    frmNewJionTables.SetInit(_posSaleOrders, 0);
                    if (frmNewJionTables.ShowDialog(this.FindForm()) != DialogResult.OK)
                    {
                        return;
                    }
                    currPosSaleOrder = frmNewJionTables.posSaleOrder;
                }
                else
                {
                    currPosSaleOrder = _posSaleOrders.FirstOrDefault();
                }
                // An order without a salecode is skipped silently.
                if (currPosSaleOrder != null && !string.IsNullOrEmpty(currPosSaleOrder.salecode))
                {
                    //检查PDA下单的订单是否被用户取消，如果被取消，将该订单直接作废掉
                    if (!FrmNewMainController.ScanJudgement(this.FindForm(), currPosSaleOrder.posOrderid))
                    {
                        return;
                    }

                    PosTableControl currPosTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(
                        x => x.Id == currPosSaleOrder.tableid).FirstOrDefault();

                    // The sale record and the order details are both read before the refund, so
                    // AntiCheckout below gets the details as they were beforehand.
                    PosSale posSale = _posReportBc.GetPosSaleBysalecode(currPosSaleOrder.salecode);
                    List<PosSaleOrderDetail> posSaleOrderDetails = _posTableBc.FindDetailListById(currPosSaleOrder.id, false);

                    if (posSale != null)
                    {
                        if (currPosTableControl != null)
                        {
                            //锁定反结账
                            string msg = string.Empty;
                            string lockMsg = "";
                            // The return value is ignored, and refusal arrives only through
                            // lockMsg. Non-empty lockMsg shows that text and stops before the
                            // refund.
                            _posTableBc.getCrossPosSale(currPosSaleOrder.salecode, true, out lockMsg);
                            if (!string.IsNullOrEmpty(lockMsg))
                            {
                                WindowsControl.ShowTextWindows(this.FindForm(), lockMsg);
                                return;
                            }

                            // Three outcomes: false with a message shows it and refreshes; true
                            // goes on to AntiCheckout; false with an empty message ends with no
                            // dialog and no refresh.
                            bool flag = new BillService(FindForm()).RefundSale(posSale, out msg, true);
                            if (!flag && !string.IsNullOrEmpty(msg))
                            {
                                FrmHelper.ShowOkDialog(this.FindForm(), msg, false);
                                RefreshTable(new List<PosTableControl> { _posTableControl });
                            }
                            else if (flag)
                            {

                                // After a successful AntiCheckout, the table's unpaid orders are
                                // searched for a posOrderid equal to
                                // CurrUserLogin.CurrSaleTradeInfo.PosOrderId. A match is passed to
                                // AddMeals; with no match only the refresh below runs.
                                if (_posTableBc.AntiCheckout(currPosSaleOrder, posSaleOrderDetails, currPosTableControl, this.FindForm()))
                                {
                                    PosSaleOrder mPosSaleOrder = _posTableBc.FindPosSaleOrderNotPayByTableId(currPosTableControl.Id, false).FindAll(
                                        x => x.posOrderid == CurrUserLogin.CurrSaleTradeInfo.PosOrderId).FirstOrDefault();
                                    if (mPosSaleOrder != null)
                                    {
                                        AddMeals(mPosSaleOrder, currPosTableControl);
                                    }
                                }
                                // Runs whether or not AntiCheckout succeeded.
                                RefreshTable(new List<PosTableControl> { _posTableControl });
                            }

                        }
                        else
                        {
                            // Shown when the order's tableid matches no table in the cached list.
                            // The refund is not attempted.
                            FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                            frmNewConfirmDialog.SetInit("反结账找不到对应的桌台", false, false);
                            frmNewConfirmDialog.ShowDialog(this);
                            frmNewConfirmDialog.Dispose();
                        }
                    }
                    else
                    {
                        // Shown when no sale record exists for the salecode. No lock or refund is
                        // attempted.
                        using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
                        {
                            frmNewConfirmDialog.SetInit("未找到反结单据", false, false);
                            frmNewConfirmDialog.ShowDialog(this.FindForm());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("反结账按钮后发生异常", ex);
            }
        }
    }
}
