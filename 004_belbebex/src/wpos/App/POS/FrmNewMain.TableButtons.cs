/*
 * Handles the table-mode buttons of the main cashier control: sharing a table, moving the current
 * sale to another table, serving, holding and placing the order, plus cleanup on dispose. The
 * handlers share session state held in CurrUserLogin (the cart in CurrRetailProdInfo, the current
 * sale in CurrSaleTradeInfo, the option flags in CurrReadAllOpt), the selected table in
 * _currPosTable and the table data service _posTableBc. All five button handlers refuse phone
 * takeaway, and all refuse when scan ordering is on and the terminal is online but the sale has no
 * PosOrderId. They then show a dialog or call the order services. Serve, hold and place-order call
 * JHTGPowerDownSave(true) before PayOut, and differ only in the PayOut arguments they pass.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.core.utils;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosTrade;
using belbebex.wpos.model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui;
using belbebex.pos.cds.master;
using HelperWin = belbebex.wpos.App.Components.FrmCommonUtil.FrmHelper;
using belbebex.wpos.App.Components.PosPayOut;
using System.Runtime.ConstrainedExecution;

namespace belbebex.wpos.App.POS
{
    /// <summary>
    /// 主收银台界面
    /// </summary>
    public partial class FrmNewMain : UserControl
    {
        /// <summary>
        /// 拼台事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnShareTable_BtnClick(object sender, EventArgs e)
        {
            // Any exception ends the click after logging the sender and the exception. Changes
            // made to the cart or the sale before the failure stay as they are.
            try
            {
                _log.Debug("点击了拼台【" + sender.ToString() + "】按钮");
                // Sharing a table starts a second sale on the same table, so there must be a
                // current cart to park first.
                if (CurrUserLogin.CurrRetailProdInfo.Count == 0)
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), "购物车无商品,无法拼台!", false);
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), "电话外卖不支持，继续拼台！", false);
                    return;
                }
                // Every flag must hold for this to block: table launch mode, both scan-order
                // flags, not in return mode, online mode with a cloud connection, and an empty
                // PosOrderId. That combination means the sale never got a server order id, so the
                // user is sent back to the table list to sync first.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                        && ReadAllOpt.isScanOrder
                        && ReadAllOpt.isScanOrder_local
                        && CurrUserLogin.Mstep != "退货"
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode
                        && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect
                        && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), "已恢复联网状态，请返回桌台列表同步订单后，继续拼台！", false);
                    return;
                }
                // ScanJudgement decides on its own whether the sale may continue; a false result
                // aborts with no further message here.
                if (!FrmNewMainController.ScanJudgement(this.FindForm(), CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                {
                    return;
                }
                // Counts the unpaid sale orders already on this table. With 8 open orders the
                // share goes ahead and makes the 9th; with 9 or more it falls to the message at
                // the end.
                if (_posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(_currPosTable.Id)).Count < 9)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowTableAmount)
                    {
                        // When table amounts are shown, the user enters the head count for the new
                        // sale in a dialog that is pre-filled with the table's area, name and
                        // default count.
                        posTableInfoChange = NewPosTableInfoChange.GetInstance(0);
                        posTableInfoChange.AreaId = _currPosTable.AreaId;
                        posTableInfoChange.TableName = _currPosTable.Name;
                        posTableInfoChange.nNum = _currPosTable.Num.ToString();
                        posTableInfoChange.SetInit();
                        if (posTableInfoChange.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            // The dialog returns the entered count in Tag. Convert.ToInt32 gives 0
                            // for a null Tag and throws for text that is not a number, which the
                            // outer catch logs.
                            CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(posTableInfoChange.Tag);
                            string strremark = posTableInfoChange.remark;
                        }
                        else
                        {
                            // Cancelling disposes the dialog and leaves before anything is saved,
                            // so the current cart stays untouched.
                            if (posTableInfoChange != null)
                                posTableInfoChange.Dispose();
                            return;
                        }
                        if (posTableInfoChange != null)
                            posTableInfoChange.Dispose();
                    }
                    else
                        CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(_currPosTable.Num);
                    // In scan-order table mode the parked order also needs a table order id, taken
                    // locally when offline or from the server when online.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder)
                    {
                        // The head count is read once here so the offline branch passes the same
                        // value it just set.
                        int peopleAmount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                        // Offline or without a cloud connection, the cart is saved as a waiting
                        // order and a new sale code is made. The table is then relinked with an
                        // empty PosOrderId, so ChangeTableOrderId records whatever LsNo
                        // GetSaleCode left behind.
                        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode || !CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                        {
                            _tradeProdBC.SaveWaitingOrderGoods(this.posMemberUtil);
                            PosCalculate.GetSaleCode();
                            CurrUserLogin.CurrSaleTradeInfo.PosOrderId = string.Empty;
                            _posTableBc.ChangeTableOrderId(_currPosTable.Code, CurrUserLogin.CurrSaleTradeInfo.PosOrderId, CurrUserLogin.CurrSaleTradeInfo.LsNo, false, DateTime.Now.ToString(), peopleAmount);
                        }
                        else
                        {
                            // Online, a new order id is requested from the server with the head
                            // count and the number of orders already processing on the table (0
                            // when that list is null).
                            string errorMsg = string.Empty;
                            if (!_posTableBc.GetTableOrderId(_currPosTable.Code
                                , CurrUserLogin.CurrSaleTradeInfo.PeopleAmount
                                , _currPosTable.processingOrderList == null ? 0 : _currPosTable.processingOrderList.Count
                                , ref errorMsg, true, this.posMemberUtil))
                            {
                                //重新加载一次table
                                _posTableBc.TableFindAll(this.FindForm(), "", _currPosTable.Code);
                                //获取最新实体
                                PosTableControl posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == _currPosTable.Id).FirstOrDefault();
                                //重新开启订单
                                errorMsg = string.Empty;
                                // The retry runs after reloading the table and uses the fresh
                                // processing-order count. A second failure shows the server's
                                // reason and aborts before the cart is reset.
                                if (!_posTableBc.GetTableOrderId(_currPosTable.Code
                                    , CurrUserLogin.CurrSaleTradeInfo.PeopleAmount
                                    , posTableControl.processingOrderList == null ? 0 : posTableControl.processingOrderList.Count
                                    , ref errorMsg, true, this.posMemberUtil))
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), "拼台失败,原因:" + errorMsg, false);
                                    return;
                                }
                            }
                        }
                    }
                    else
                        _tradeProdBC.SaveWaitingOrderGoods(this.posMemberUtil);
                    // The parked order is already saved, so the cart and its view are cleared to
                    // start the new sale on the same table.
                    PosCalculate.TradeDataReset(true, true, CurrUserLogin.CurrNewRetailListProdView, this.newCommodity1);
                    this.SettlementRefresh();
                    // A setting value of 1 pushes the now empty cart to the customer display.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                        CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo, (string)null);
                    // With auto-weighing on, the remembered scale weight is zeroed for the fresh
                    // sale.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;
                    _log.Info("开始开台，人数" + CurrUserLogin.CurrSaleTradeInfo.PeopleAmount.ToString());
                    // Binds the fresh sale to the same table; DeskNoCopy is kept equal to DeskNo.
                    CurrUserLogin.CurrSaleTradeInfo.TableId = Convert.ToInt32(_currPosTable.Id);
                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = _currPosTable.Name;
                    CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                    CurrUserLogin.CurrSaleTradeInfo.TableopenAt = DateTime.Now;
                    // Clears the takeaway and ordering flags so the new sale is handled as a plain
                    // table sale.
                    CurrUserLogin.IsLaunchWaiMai = false;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
                    CurrUserLogin.CurrReadAllOpt.IsDianCan = false;

                    // Shows the head count in the table footer of the cart view.
                    this.newRetailstProdView1.newTableBottom1.PeopleAmount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount.ToString();
                    this._sign = 1;
                    // Goods already ordered for this table are merged into the cart. Totals and
                    // the customer display are refreshed only when at least one non-deleted line
                    // results.
                    Dictionary<GoodTemp, int> OrderingGoods = _posTableBc.GetOrderingGoods(this.FindForm());
                    if (OrderingGoods != null && OrderingGoods.Count > 0)
                    {
                        _posTableBc.OrderingGoodsDeal(OrderingGoods);
                        if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsDel == false).Count > 0)
                        {
                            this._frmMainController.RefreshShoppingCartAmount(0);
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo, CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount, null);
                        }
                    }
                }
                else
                {
                    // Reached when the table already has 9 or more unpaid orders.
                    FrmHelper.ShowOkDialog(this.FindForm(), "拼台不可超过9桌", false);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了拼台【" + sender.ToString() + "】按钮");
                _log.Error(ex);
            }
        }

        /// <summary>
        /// Moves the current sale to another table chosen in the turn-table dialog, then rebinds
        /// the sale and _currPosTable to that table.
        /// </summary>
        private void BtnTurnTable_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Unlike sharing, return mode blocks this action outright instead of only
                // affecting the online check.
                if (CurrUserLogin.Mstep == "退货")
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), "请退出退货模式后,继续转台!", false);
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), "电话外卖不支持，继续转台！", false);
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                        && ReadAllOpt.isScanOrder
                        && ReadAllOpt.isScanOrder_local
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode
                        && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect
                        && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), "已恢复联网状态，请返回桌台列表同步订单后，继续转台！", false);
                    return;
                }
                if (!FrmNewMainController.ScanJudgement(this.FindForm(), CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                {
                    return;
                }
                //拿到购物车数据
                List<RetailProdInfo> carProds = _retailProdInfo.FindAll(x => !x.IsDel && x.Status == 0 && x.DetailId == 0);

                // The sale order is looked up by sale code and table. If that finds nothing, the
                // empty orders of the current table are searched for the same sale code.
                PosSaleOrder posSaleOrder = _posTableBc.GetPosSaleOrderBySalecode(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.TableId);
                if (posSaleOrder == null)
                {
                    posSaleOrder = _posTableBc.GetEmptyPosSaleOrders(_currPosTable, true).FindAll(x => x.salecode == CurrUserLogin.CurrSaleTradeInfo.LsNo).FirstOrDefault();
                }
                if (posSaleOrder != null)
                {
                    FrmNewTurnTable frm = FrmNewTurnTable.GetInstance();
                    frm.turnTableMain1.SetInit(_currPosTable.Id, posSaleOrder, 1, null, null, 0, carProds);

                    // The table switches only when the user confirms and the dialog returned a
                    // target table. SetTableInfo receives the new table before _currPosTable is
                    // replaced.
                    if (DialogResult.OK == frm.ShowDialog(this.FindForm()) && frm.turnTableMain1._posTurnTable != null)
                    {
                        this.SetTableInfo(frm.turnTableMain1._posTurnTable);

                        _currPosTable = frm.turnTableMain1._posTurnTable;
                        CurrUserLogin.CurrSaleTradeInfo.TableId = _currPosTable.Id;
                        CurrUserLogin.CurrSaleTradeInfo.DeskNo = _currPosTable.Name;
                        CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = _currPosTable.Name;
                    }
                    // The dialog is disposed whether or not the move was confirmed.
                    if (frm != null) { frm.Dispose(); }
                }
                else
                {
                    // Neither lookup found an order for the current sale code, so there is nothing
                    // to move.
                    WindowsControl.ShowTextWindows(this.FindForm(), "转台订单不存在!");
                }

            }
            catch (Exception ex)
            {
                _log.Error("转台BtnTurnTable_BtnClick", ex);
            }
        }

        private void BtnServe_BtnClick(object sender, EventArgs e)
        {
            // Serving needs at least one line in the waiting (等叫) status, which is the status set
            // by the wait action.
            if (CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == (int)ProdStatus.PendSaveMuitOrder).FirstOrDefault() == null)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "当前不存在等叫商品，无法起菜");
                return;
            }
            // Phone takeaway orders are rejected before any saving happens.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "电话外卖不支持，继续起菜！", false);
                return;
            }
            // Same online check as the other handlers. It applies only outside return mode,
            // because serving has no return-mode check of its own.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                        && ReadAllOpt.isScanOrder
                        && ReadAllOpt.isScanOrder_local
                        && CurrUserLogin.Mstep != "退货"
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode
                        && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect
                        && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "已恢复联网状态，请返回桌台列表同步订单后，继续起菜！", false);
                return;
            }

            // Called with true before PayOut in serve, hold and place-order. Serving always passes
            // false as the first PayOut argument, whatever _IsAntiCheckout is.
            this._frmMainController.JHTGPowerDownSave(true);
            //更新订单状态，将销售单状态更新为起菜
            this.PayOut(false, 1);
        }

        /// <summary>
        /// Holds the not-yet-ordered lines. After the guards, PayOut is called with 3 as the second
        /// argument and _IsAntiCheckout as the first.
        /// </summary>
        private void BtnWait_BtnClick(object sender, EventArgs e)
        {
            // Holding requires at least one line not yet ordered (未落单).
            if (CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == (int)ProdStatus.UnSavedMultiOrder).FirstOrDefault() == null)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "请先选择商品，再等叫");
                return;
            }
            // Holding is refused in return mode; the message tells the user to check out directly.
            if (CurrUserLogin.Mstep == "退货")
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "退货模式无法等叫，请直接结账");
                return;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "电话外卖不支持，继续等叫！", false);
                return;
            }
            // This online check has no return-mode condition, since return mode has already been
            // refused above.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                        && ReadAllOpt.isScanOrder
                        && ReadAllOpt.isScanOrder_local
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode
                        && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect
                        && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "已恢复联网状态，请返回桌台列表同步订单后，继续等叫！", false);
                return;
            }
            this._frmMainController.JHTGPowerDownSave(true);
            // _IsAntiCheckout only picks the first PayOut argument; the second stays 3 in both
            // branches.
            if (this._IsAntiCheckout)
            {
                this.PayOut(true, 3);
            }
            else
            {
                this.PayOut(false, 3);
            }
        }

        /// <summary>
        /// Places the order. It needs both a non-empty cart list and at least one row in the cart
        /// view.
        /// </summary>
        private void BtnLuodan_BtnClick(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrRetailProdInfo.Count == 0 || this.newRetailstProdView1.Rows == 0)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "请先选择商品，再落单");
                return;
            }
            // Return mode is refused here, as in hold.
            if (CurrUserLogin.Mstep == "退货")
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "退货模式无法落单，请直接结账");
                return;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "电话外卖不支持，继续落单！", false);
                return;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                        && ReadAllOpt.isScanOrder
                        && ReadAllOpt.isScanOrder_local
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode
                        && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect
                        && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "已恢复联网状态，请返回桌台列表同步订单后，继续落单！", false);
                return;
            }
            // The handler is detached while PayOut runs and attached again afterwards. Clicks that
            // arrive while PayOut is busy, for example while it shows a dialog, therefore do not
            // start a second PayOut.
            this.newRetailstProdView1.newTableBottom1.btnLuodan.BtnClick -= new EventHandler(BtnLuodan_BtnClick);
            this._frmMainController.JHTGPowerDownSave(true);
            // As in hold, _IsAntiCheckout chooses the first PayOut argument; the second is 0 here.
            if (this._IsAntiCheckout)
            {
                this.PayOut(true, 0);
            }
            else
            {
                this.PayOut(false, 0);
            }
            this.newRetailstProdView1.newTableBottom1.btnLuodan.BtnClick += new EventHandler(BtnLuodan_BtnClick);
        }
        /// <summary>
        /// Disposes the controls in the lending-information panel on every call, then the designer
        /// components when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            foreach (var item in this.topLeftView1.panelLendingInformation.Controls)
            {
                ((Control)item).Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
