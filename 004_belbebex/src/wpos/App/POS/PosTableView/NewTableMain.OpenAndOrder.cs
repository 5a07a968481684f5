/*
 * Handles the table-screen buttons for accepting scan orders, adding dishes and opening a table.
 * Each handler goes from the clicked TableBtn to the PosTableControl in its Tag, then works
 * through the table business object _posTableBc. Accepting a waiting order needs online mode, a
 * cloud connection and the settle right. It then asks the cashier to accept or refuse and sends
 * the new status to the cloud. Adding dishes and opening a table both fill the shared
 * CurrSaleTradeInfo, show the FrmNewTableGoods singleton modally, then reset that sale state
 * through refrshSaleTradeInfo, with IsDianCan set while the form is up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using log4net;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using Newtonsoft.Json.Linq;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using System.Linq;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using DateTimePicker = System.Windows.Forms.DateTimePicker;
using DialogResult = System.Windows.Forms.DialogResult;
using Keys = System.Windows.Forms.Keys;
using ListViewItem = System.Windows.Forms.ListViewItem;
using MessageBox = System.Windows.Forms.MessageBox;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using TextBox = System.Windows.Forms.TextBox;

namespace belbebex.wpos.App.POS.PosTableView
{
    /// <summary>
    /// 桌台整体界面
    /// </summary>
    public partial class NewTableMain : UserControl
    {
        /* 等待接单功能 */
        private void NewTableMain_BtnWaitingOrdersClick(object sender, EventArgs e)
        {
            // Any exception in this flow is logged and swallowed, so a failure leaves the table
            // screen as it was, with no redraw.
            try
            {
                // Only a TableBtn sender is handled; any other sender makes the handler do
                // nothing.
                var btn=sender as TableBtn;
                if (btn != null)
                {
                    _log.Debug("后结桌台点击【待接单】按钮：" + btn.TableName);
                    //网络异常不允许操作
                    if (!CheckNetworkConnections()) return;
                    // The settle right (AuthorityRight.jiesuan) is checked after the network
                    // check, so in offline mode the network message is the one shown.
                    if (
                        !CurrUserLogin.CurrentUserRight.GetCashierRight(
                            AuthorityRight.jiesuan, true, null))
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                        return;
                    }
                    // Only orders still in SO_NOT_PAID status are kept. The list goes into the
                    // shared _posSaleOrders field, which the order-meal handler also overwrites.
                    var posTableControl = btn.Tag as PosTableControl;
                    //先付关闭后，等待接单，并且不选用作的单
                    _posSaleOrders = _posTableBc.GetEmptyPosSaleOrders(posTableControl, true).FindAll(x => x.orderstatus==(int)SaleOrderStatus.SO_NOT_PAID);

                    PosSaleOrder posSaleOrder = new PosSaleOrder();
                    // A joined table can hold several waiting orders, and the chooser picks one;
                    // cancelling it returns without a redraw. With no orders, FirstOrDefault gives
                    // null, which ends in the "order does not exist" message.
                    if (_posSaleOrders.Count > 1)
                    {
                        //拼台情况，弹出选择操作的订单
                        FrmNewJionTables frm = FrmNewJionTables.GetInstance();
                        frm.SetInit(_posSaleOrders, 0);
                        //如果拼台点确认按钮后没信息就关闭框，直接走下面的Count==1的判断
                        if (frm.ShowDialog() != DialogResult.OK) return;
                        posSaleOrder = frm.posSaleOrder;
                    }
                    else
                    {
                        posSaleOrder = _posSaleOrders.FirstOrDefault();
                    }

                    if (posSaleOrder != null)
                    {
                        // When table launch and scan ordering are on but the local scan-order flag
                        // is off, an order with a cloud order id is blocked and the cashier is
                        // told to sync first.
                        if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !ReadAllOpt.isScanOrder_local && !string.IsNullOrEmpty(posSaleOrder.posOrderid))//本地数据没同步不允许接单
                        {
                            FrmHelper.ShowOkDialog(this.FindForm(), "数据同步失败\r\n请完成本地开台订单后使用同步功能同步数据再操作线上订单！");
                            return;
                        }
                        //这里获取回来的是所有订单状态的订单信息，待接单状态时可能已经支付，需要判断支付状态
                        var orderInfo = _posTableBc.QueryTableOrderDetail(posSaleOrder.posOrderid.Obj2Int(0), 3);
                        // A null result or an empty orderCode is treated as "no such order".
                        if (orderInfo != null && !string.IsNullOrEmpty(orderInfo.orderCode))
                        {
                            FrmNewConfirmDialog cfm = new FrmNewConfirmDialog(false, false, true);
                            // "拒绝" is the Cancel button, so it is shown; there is no countdown.
                            // Only OK accepts and only Cancel refuses, any other result falls
                            // through to the refresh.
                            cfm.SetInit("顾客扫码下单成功，是否接单？", "提示", "接单", "拒绝", true, false, false, false, 10);
                            DialogResult result = cfm.ShowDialog(this);
                            if (result == DialogResult.OK)
                            {
                                // The network is checked again after the dialog, because the
                                // cashier can leave it open for any length of time.
                                if (!CheckNetworkConnections())
                                {             
                                    return;
                                }
                                // Only an order still unaccepted on the cloud side can be
                                // accepted. Any other status is reported and then falls through to
                                // the common refresh.
                                if (orderInfo.orderStatus == (int)SaleOrderStatus.SO_NOT_PAID)
                                {
                                    // An order whose pay way is not PaymentType_Ahead (5, the
                                    // scan order paid after eating, as in the MQTT accept check)
                                    // and whose payStatus is "0" is a pay-first order still being
                                    // paid by the guest, so accepting is refused until payment
                                    // completes.
                                    if ((PaymentTypeCode.PaymentType_Ahead != orderInfo.payWay && orderInfo.payStatus == "0"))
                                    {
                                        _log.Info("【接单】先付后吃，未支付:订单ID:" + posSaleOrder.posOrderid + "订单号:" + orderInfo.orderCode + "桌台:" + posTableControl.Code);
                                        FrmHelper.ShowOkDialog(this.FindForm(), "先付后吃单据，顾客正在结账，请稍后接单！");
                                        RefreshTableShow(new List<PosTableControl> { posTableControl });
                                        return;
                                    }
                                    _log.Debug("订单:" + posSaleOrder.salecode + ",Orderid:" + posSaleOrder.posOrderid + ",点击了【接单】按钮");
                                    bool yunSuccess;
                                    // The status change is sent with retry. Success can come from
                                    // the yunSuccess out flag or from a "true" success field in
                                    // the JSON reply, and either one counts as accepted.
                                    JObject obj = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(orderInfo.id.ToString(), "ORDERSTATUS_YIJIEDAN",out yunSuccess,"1")); //接单
                                    var isPayed = false;
                                    if (yunSuccess || "true".Equals((string)obj["success"]))
                                    {
                                        _log.Info("订单手动接单成功:订单ID:" + orderInfo.id + "订单号:" + orderInfo.orderCode + "桌台:" + orderInfo.tableCode + "-" +
                                                  orderInfo.tableName + "订单状态:" + orderInfo.orderStatus + "支付状态:" + orderInfo.payStatus);
                                        // On success the in-memory cloud order is given SO_PAID
                                        // order status and this POS code before it is written to
                                        // local table data.
                                        orderInfo.orderStatus = (int?) SaleOrderStatus.SO_PAID;
                                        orderInfo.posCode = CurrUserLogin.PosCode;
                                        // isPayed is true only when payStatus is the exact string
                                        // "1".
                                        isPayed = orderInfo.payStatus == "1";
                                    }
                                    else
                                    {
                                        // The failure text is read from msg, falling back to a
                                        // Message field, so either reply shape gives a reason for
                                        // the dialog.
                                        var msg = (string)obj["msg"];
                                        if (string.IsNullOrEmpty(msg))
                                        {
                                            msg = obj["Message"].Obj2String();
                                        }
                                        _log.Info("订单手动接单失败:原因:"+msg+"订单ID:" + orderInfo.id + "订单号:" + orderInfo.orderCode + "桌台:" + orderInfo.tableCode + "-" +
                                                  orderInfo.tableName + "订单状态:" + orderInfo.orderStatus + "支付状态:" + orderInfo.payStatus);
                                        FrmHelper.ShowOkDialog(this.FindForm(), "接单失败，原因："+msg);
                                        return;
                                    }
                                    // Writes the accepted cloud order into the local table data,
                                    // passing whether it was already paid.
                                    _posTableBc.GetTableOrderInfo(posSaleOrder.posOrderid, posTableControl, orderInfo, isPayed);
                                    // payStatus goes through Obj2Int with default 0, so a missing
                                    // or non-numeric value never matches SO_PAID. A paid order is
                                    // cleared from the table right away through TableClearance.
                                    if ((orderInfo.payStatus).Obj2Int(0) == (int)SaleOrderPaymentStatus.SO_PAID)
                                    {
                                        _posTableBc.TableClearance(posSaleOrder.posOrderid,posTableControl.Code, posSaleOrder.salecode,true);
                                    }
                                }
                                else
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), "订单不是未接单状态，无需接单！");
                                }
                            }
                            else if (result == DialogResult.Cancel)
                            {
                                // Refusal sends the local posOrderid, whereas acceptance sends the
                                // cloud id from orderInfo. Refusal also skips the pay-state checks
                                // and the second network check.
                                _log.Debug("订单:" + posSaleOrder.salecode + ",Orderid:" + posSaleOrder.posOrderid + ",点击了【拒绝】按钮");
                                bool yunSuccess;
                                JObject objCancel =
                                    JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(posSaleOrder.posOrderid,
                                        "ORDERSTATUS_REFUSED", out yunSuccess)); //拒单

                                // Leaves the handler when the cloud flag is not set and the JSON
                                // success field is anything other than "true", so the screen
                                // refreshes and returns here instead of at the common refresh
                                // below.
                                if (!yunSuccess && !("true".Equals((string)objCancel["success"])))
                                {
                                    WindowsControl.ShowTextWindows(this.FindForm(), "订单状态修改失败，无法拒绝");
                                    RefreshTableShow(new List<PosTableControl> { posTableControl });
                                    return;
                                }
                            }

                        }
                        else
                        {
                            FrmHelper.ShowOkDialog(this.FindForm(), "订单不存在！");
                        }
                    }
                    else
                    {
                        FrmHelper.ShowOkDialog(this.FindForm(), "订单不存在！");
                    }
                    // This is the common redraw of the clicked table after acceptance, a
                    // successful refusal, a dismissed dialog or a missing order.
                    RefreshTableShow(new List<PosTableControl> { posTableControl });
                }
            }
            catch (Exception ex)
            {
                _log.Error("后结窗口点击了【待接单】按钮发生了异常", ex);
            }
        }
        /// <summary>
        /// Returns true only when the POS is in online mode and the cloud connection flag is set.
        /// Otherwise it shows the matching message itself, so callers just return on false.
        /// </summary>
        private bool CheckNetworkConnections()
        {
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行此操作");
                return false;
            }
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "云平台连接异常，暂无法操作");
                return false;
            }
            return true;
        }
        //点餐按钮事件
        private void NewTableMain_BtnOrderMealClick(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as TableBtn;
                if (btn != null)
                {
                    _log.Debug("点击了点餐按钮" + btn.TableName);
                    var posTableControl = btn.Tag as PosTableControl;
                    // Orders marked IsToPay are left out, so only the rest can be picked for
                    // adding dishes. The result replaces the shared _posSaleOrders list.
                    _posSaleOrders = _posTableBc.GetPosSaleOrders(posTableControl, true).Where(p => !p.IsToPay).ToList();
                    
                    PosSaleOrder posSaleOrder = new PosSaleOrder();
                    // This is the same join-table choice as for waiting orders: the chooser picks
                    // one of several orders, and cancelling returns without a redraw.
                    if (_posSaleOrders.Count > 1)
                    {
                        //拼台情况，弹出选择操作的订单
                        FrmNewJionTables frm = FrmNewJionTables.GetInstance();
                        frm.SetInit(_posSaleOrders, 0);
                        //如果拼台点确认按钮后没信息就关闭框，直接走下面的Count==1的判断
                        if (frm.ShowDialog(FindForm()) != DialogResult.OK) return;
                        posSaleOrder = frm.posSaleOrder;
                    }
                    else
                    {
                        posSaleOrder = _posSaleOrders.FirstOrDefault();
                    }

                    if (posSaleOrder != null)
                    {
                        // ScanJudgement can veto adding dishes for this order id; when it does,
                        // the handler returns before any redraw.
                        if (!FrmNewMainController.ScanJudgement(this.FindForm(), posSaleOrder.posOrderid))
                        {
                            return;
                        }
                        AddMeals(posSaleOrder,posTableControl); 
                    }
                    // After the goods form closes, the clicked table is redrawn. The table the
                    // goods form last held is redrawn too when it is a different one.
                    RefreshTable(new List<PosTableControl>{posTableControl});
                    if (_frmTableGoods != null && _frmTableGoods.frmNewMain1._currPosTable != null && posTableControl != _frmTableGoods.frmNewMain1._currPosTable)
                    {
                        RefreshTable(new List<PosTableControl> { _frmTableGoods.frmNewMain1._currPosTable });
                    }

                }
            }
            catch (Exception e1)
            {
                _log.Error("点餐按钮后发生异常",e1);
            }
        }
        /// <summary>
        /// Loads an existing, already accepted order into the shared sale state and shows the goods
        /// form for it. The sale state is reset after the form closes.
        /// </summary>
        public void AddMeals(PosSaleOrder mPosSaleOrder,PosTableControl mPosTableControl)
        {
            try
            {
                // IsDianCan marks ordering as in progress. The finally block clears it on every
                // exit, including the early return below.
                CurrUserLogin.CurrReadAllOpt.IsDianCan = true;
                // An order still waiting for acceptance cannot take dishes here; the message
                // points the cashier to the order page.
                if (mPosSaleOrder != null && mPosSaleOrder.orderstatus == (int?)SaleOrderStatus.SO_NOT_PAID)
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), "当前桌台存在未接单，请到订单页面手动接单！");
                    return;
                }
                // Copies the table and order keys into the shared sale state, which SetInit and
                // PosCalculate then work on.
                CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(mPosSaleOrder.tableamount);
                CurrUserLogin.CurrSaleTradeInfo.TableId = Convert.ToInt32(mPosTableControl.Id);
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = mPosTableControl.Name;
                CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                CurrUserLogin.CurrSaleTradeInfo.PosOrderId = mPosSaleOrder.posOrderid;
                CurrUserLogin.CurrSaleTradeInfo.LsNo = mPosSaleOrder.salecode;
                 // Collects this sale's local detail lines by matching saleid to the order id.
                 var localSaleDetails =
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.FindAll(
                        delegate(PosSaleOrderDetail x) { return x.saleid == mPosSaleOrder.id; });
                // No local lines but a positive total means the lines are not stored locally. For
                // example, a total of 58.00 with zero local lines triggers a pull of the order
                // from the cloud.
                if ((localSaleDetails == null || localSaleDetails.Count == 0) && mPosSaleOrder.totalamount>0m)
                {
                    var orderInfo = _posTableBc.QueryTableOrderDetail(mPosSaleOrder.posOrderid.Obj2Int(0), 3);
                    // The pull runs only with table launch, scan ordering and online mode on, and
                    // only when the cloud order id equals the local posOrderid.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode
                        && orderInfo != null&& orderInfo.id == mPosSaleOrder.posOrderid )
                    {
                        _posTableBc.GetTableOrderInfo(mPosSaleOrder.posOrderid, mPosTableControl, orderInfo);
                        // Drops this order's entry from the cached OrderInfos, keyed by
                        // posOrderid, once it is written locally.
                        CurrUserLogin.CurrReadAllOpt.OrderInfos.Remove((mPosSaleOrder.posOrderid));
                        // Reloads the order by sale code and table id so later steps use the
                        // stored copy. If none is found, the old object is kept.
                        var posSaleOrderNew = _posTableBc.GetPosSaleOrderBySalecode(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.TableId);
                        if (posSaleOrderNew != null)
                        {
                            mPosSaleOrder = posSaleOrderNew;
                        }
                    }
                }
                // Details are read after the optional pull, so they include any lines it wrote.
                var details = _posTableBc.FindDetailListById(mPosSaleOrder.id, true);
                _log.Debug("点餐 当前订单信息:" + JsonUtil.ObjectToJson(mPosSaleOrder));
                _log.Debug("点餐 当前订单商品信息:" + JsonUtil.ObjectToJson(details.DeepCopy()));
                
                _frmTableGoods = FrmNewTableGoods.Instance;
                _log.Debug("点餐 获取FrmNewTableGoods对象完成");
                // A null vipid is passed as 0.
                _frmTableGoods.SetInit(1, mPosSaleOrder.vipid.HasValue == true? Convert.ToInt64(mPosSaleOrder.vipid):0, mPosSaleOrder, false);
                _log.Debug("点餐 SetInit完成");
                // Binds the order and a DeepCopy of its details. CalTotal then recomputes the
                // totals and ShowResult shows them, before the modal goods form opens.
                PosCalculate.BindingData(mPosSaleOrder, details.DeepCopy());
                _log.Debug("点餐 BindingData完成");
                PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true, true, true, false);
                _log.Debug("当前销售信息CurrSaleTradeInfo:" + JsonUtil.ObjectToJson(CurrUserLogin.CurrSaleTradeInfo.DeepCopy()));
                _log.Debug("当前商品信息CurrRetailProdInfo:" + JsonUtil.ObjectToJson(CurrUserLogin.CurrRetailProdInfo.DeepCopy()));
                
                PosCalculate.ShowResult(false);
                // Blocks until the cashier leaves the goods form.
                _frmTableGoods.ShowDialog(FindForm());
                if (_frmTableGoods != null)//销售区退出之后，清空销售区相关信息
                {
                    refrshSaleTradeInfo();
                }
                // A new sale number is taken from GetMaxLsNo using the current time as
                // yyyyMMddHHmmss, so LsNo no longer holds this order's salecode.
                CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
            }
            catch (Exception e1)
            {
                _log.Error("AddMeals发生异常",e1);
            }
            finally
            {
                CurrUserLogin.CurrReadAllOpt.IsDianCan = false;
            }
        }
        //刷新销售区数据方法
        private void refrshSaleTradeInfo()
        {
            // Resets the table, order, product and member parts of the shared sale state; AddMeals
            // and Opentable call it after the goods form closes. Note that DeskNo becomes null
            // while DeskNoCopy becomes an empty string.
            CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = 0;
            CurrUserLogin.CurrSaleTradeInfo.TableId = 0;
            CurrUserLogin.CurrSaleTradeInfo.DeskNo = null;
            CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = string.Empty;
            CurrUserLogin.CurrSaleTradeInfo.PosOrderId = "";
            CurrUserLogin.CurrRetailProdInfo.Clear();
            CurrUserLogin.CurrSaleTradeInfo.VipCode = string.Empty;
            CurrUserLogin.CurrSaleTradeInfo.VipName = string.Empty;
            CurrUserLogin.CurrSaleTradeInfo.VipType = null;
            CurrUserLogin.CurrNewRetailListProdView = null;
        }

        /// <summary>
        /// 开台按钮
        /// </summary>
        private void NewTableMain_BtnOpenTableClick(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as TableBtn;
                if (btn != null)
                {
                    _log.Debug("点击了开台按钮桌台:" + btn.TableName);
                    // Passing true tells Opentable this is a fresh open rather than a join, which
                    // changes the retry check and the failure message.
                    var posTableControl = btn.Tag as PosTableControl;
                    if (!Opentable(posTableControl,true))//如果开台没成功，桌台需要显示成未开台
                    {
                        RefreshSelectionTableBtn(btn);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("后结窗口点击了桌台菜单按钮发生异常", ex);
            }
        }
        /// <summary>
        /// Opens a table or joins one. It reads the people count and name, sets up the sale, gets a
        /// cloud order id when scan ordering is on and the cloud is reachable, then shows the goods
        /// form. It returns true only after that form has been shown and closed.
        /// </summary>
        public bool Opentable(PosTableControl mPosTableControl,bool isOpentable=false)
        {
            string tableName = string.Empty;
            bool isSuccess = false;
            int peopleAmount = 0;
            try
            {
                // GetPosTableInfo fills tableName and peopleAmount by ref. False stops the open
                // before any sale state is touched.
                if (!_posTableBc.GetPosTableInfo(mPosTableControl, this.FindForm(),ref tableName,ref peopleAmount)) //获取人数 订单ID
                {
                    return isSuccess;
                }

                _log.Info("开始开台，人数" + peopleAmount);
                CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = peopleAmount;
                CurrUserLogin.CurrSaleTradeInfo.TableId = Convert.ToInt32(mPosTableControl.Id);
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = mPosTableControl.Name;
                CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                CurrUserLogin.CurrSaleTradeInfo.TableopenAt = DateTime.Now;
                // Clears both take-away flags so the new sale is handled as a table sale.
                CurrUserLogin.IsLaunchWaiMai= false;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
                // orderNum carries the people count into ChangeTableOrderId and GetTableOrderId.
                int orderNum = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder)
                {
                    // When offline or with the cloud unreachable, the table gets only a local sale
                    // code from GetSaleCode and an empty cloud order id.
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode ||
                        !CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)//当手机点餐并且离线时，或者 网络不可用
                    {
                        PosCalculate.GetSaleCode();
                        CurrUserLogin.CurrSaleTradeInfo.PosOrderId = string.Empty;
                        _posTableBc.ChangeTableOrderId(mPosTableControl.Code,
                            CurrUserLogin.CurrSaleTradeInfo.PosOrderId, CurrUserLogin.CurrSaleTradeInfo.LsNo,false,DateTime.Now.ToString(),orderNum);
                    }
                    else
                    {
                        string orderId = string.Empty;
                        // GetTableOrderId is given the number of orders already open on the table.
                        // On failure, orderId holds the reason, which the messages below show.
                        if (!_posTableBc.GetTableOrderId(mPosTableControl.Code, orderNum,
                            mPosTableControl.processingOrderList == null ? 0 : mPosTableControl.processingOrderList.Count, ref orderId))//获取
                        {
                            // On failure the table list is reloaded and the table looked up again,
                            // so the retry counts the current open orders.
                            _posTableBc.TableFindAll(this.FindForm(), "", mPosTableControl.Code);
                            //重新获取下桌台信息，防止作废时账单超限
                            var posTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == mPosTableControl.Id).FirstOrDefault();
                            // For a fresh open, a table that now shows open orders is refused
                            // outright; a join retries without that check.
                            if(isOpentable)
                            {
                                if (posTable.processingOrderList != null && posTable.processingOrderList.Count > 0)
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), "开台失败,请重试！");
                                    RefreshTableShow(new List<PosTableControl> { mPosTableControl });
                                    return isSuccess;
                                }
                                // orderId is cleared before the retry so the message shows only
                                // the second reason.
                                orderId = string.Empty;
                                if (!_posTableBc.GetTableOrderId(mPosTableControl.Code, orderNum,
                                    posTable.processingOrderList == null ? 0 : posTable.processingOrderList.Count, ref orderId))//获取
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), "开台失败,原因:"+orderId);
                                    RefreshTableShow(new List<PosTableControl> { mPosTableControl });
                                    return isSuccess;
                                }
                            }
                            else
                            {
                                orderId = string.Empty;
                                if (!_posTableBc.GetTableOrderId(mPosTableControl.Code, orderNum,
                                    posTable.processingOrderList == null ? 0 : posTable.processingOrderList.Count, ref orderId))//获取
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), "拼台失败,原因:"+orderId);
                                    RefreshTableShow(new List<PosTableControl> { mPosTableControl });
                                    return isSuccess;
                                }
                            }

                        }
                    }
                }
                // Pending ordering goods are fetched before SetInit and applied with
                // OrderingGoodsDeal after it, and only when the list is not empty.
                var tableGoodses = _posTableBc.GetOrderingGoods(this.FindForm());
               
                
                _frmTableGoods = FrmNewTableGoods.Instance;
                // No member and no order object are passed, so the form starts a new sale under
                // tableName.
                _frmTableGoods.SetInit(1, 0,null,false,tableName);
                if (tableGoodses != null && tableGoodses.Count >  0)
                {
                    _posTableBc.OrderingGoodsDeal(tableGoodses);
                }
                CurrUserLogin.CurrReadAllOpt.IsDianCan = true;
                _frmTableGoods.ShowDialog(this.FindForm());
                // Success is set as soon as the goods form returns, whatever the cashier did in
                // it.
                isSuccess = true;
                if (_frmTableGoods != null)//销售区退出之后，清空销售区相关信息
                {
                    refrshSaleTradeInfo();
                }
                RefreshTable(new List<PosTableControl>{ mPosTableControl});
                // The table last held by the goods form is also redrawn when it differs from the
                // opened one.
                if (_frmTableGoods.frmNewMain1._currPosTable != null && mPosTableControl != _frmTableGoods.frmNewMain1._currPosTable)
                {
                    RefreshTable(new List<PosTableControl> { _frmTableGoods.frmNewMain1._currPosTable });
                }
            }
            catch (Exception ex)
            {
                // An exception returns false, which makes the open-table button redraw the table
                // as not opened.
                _log.Error("Opentable", ex);
                return isSuccess;
            }
            finally
            {
                CurrUserLogin.CurrReadAllOpt.IsDianCan = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// 每次桌台有改动时，重新调用刷新功能界面 
        /// </summary>
        public void RefreshTable(List<PosTableControl> mPosTableControl =null)
        {
            // Calls from another thread are posted to the UI thread with BeginInvoke and return at
            // once, without waiting for the redraw.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<List<PosTableControl>>(RefreshTable), new object[] { mPosTableControl });
            }
            else
            {
                try
                {
                    //先判断桌台状态
                    if(mPosTableControl != null && mPosTableControl.Count > 0)
                    {
                        // Each given table's status is checked first. With a null or empty list
                        // this is skipped and only the full redraw runs.
                        foreach (PosTableControl p in mPosTableControl)
                        {
                            _posTableBc.CheckStatus(p.Id, this.FindForm());
                        }
                    }
                    
                    // Rebuilds the area, body, bottom bar and buttons in that order. Any error is
                    // logged and the screen stays as it was.
                    InitArea();//区域 初始化
                    InitDateBody();
                    InitBottom();
                    InitializeButton();
                }
                catch (Exception e)
                {
                    _log.Error("桌台主界面刷新出现异常", e);
                }
            }
        }
    }
}
