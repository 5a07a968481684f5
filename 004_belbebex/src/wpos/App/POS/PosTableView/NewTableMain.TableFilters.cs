/*
 * Handles the buttons on the table view. They reprint a table's cross-off slips, change the diner
 * count, start a phone takeaway order, filter the visible tables by status, register members and
 * open the cash drawer. Most handlers read and write the shared session in CurrUserLogin:
 * CurrSaleTradeInfo holds the current trade, and CurrReadAllOpt holds the cached tables, orders
 * and options. Each filter handler follows the same order: check _canClickUpdate, reset the
 * buttons with InitBtnRegions, highlight the clicked button, replace _posTables, then redraw or
 * clear the body and call ResetPnlYijieShow. When a table holds several unpaid orders,
 * FrmNewJionTables lets the user pick one first.
 */
using log4net;
using Newtonsoft.Json.Linq;
using Properties;
using belbebex.core.extension;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosMember.Controller;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosTableView
{
    public partial class NewTableMain : UserControl
    {
        /// <summary>
        /// 打印重打划菜
        /// </summary>
        private void BtnClearFood_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("点击了重打划菜按钮");
            // Keeps only unpaid orders whose salecode also appears, not deleted, in the cached
            // PosSaleOrders. An order that comes back from the table query but is missing or
            // deleted in the cache is dropped.
            List<PosSaleOrder> posAllSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(_posTableControl.Id), false)
                                                 .Where(x => x.IsToPay == false && CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(it => it.salecode == x.salecode && it.isdeleted == false).FirstOrDefault() != null)
                                                 .ToList();
            // This instance is always replaced below. On an empty list FirstOrDefault gives null,
            // and the null check then ends the handler without a reprint.
            PosSaleOrder posSaleOrder = new PosSaleOrder();
            // With two or more orders the user must pick one, and cancelling the picker returns
            // without reprinting. With exactly one order, that order is used directly.
            if (posAllSaleOrders.Count > 1)
            {
                FrmNewJionTables posSaleOrderDetailGet = FrmNewJionTables.GetInstance();
                posSaleOrderDetailGet.SetInit(posAllSaleOrders, 0);
                if (posSaleOrderDetailGet.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                posSaleOrder = posSaleOrderDetailGet.posSaleOrder;
            }
            else
            {
                posSaleOrder = posAllSaleOrders.FirstOrDefault();
            }
            if (posSaleOrder != null)
            {
                try
                {
                    // The table's diner count, id and name are copied into the shared current
                    // trade before the reprint dialog opens. The values stay there after it
                    // closes.
                    CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(_posTableControl.Num);
                    CurrUserLogin.CurrSaleTradeInfo.TableId = Convert.ToInt32(_posTableControl.Id);
                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = _posTableControl.Name;
                    CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;

                    // Mode 1 is passed to the reprint chooser, and the using block disposes it
                    // once the modal dialog closes.
                    using (FrmReprintTableChoose frm = new FrmReprintTableChoose(posSaleOrder, _posTableControl, 1))
                    {
                        frm.ShowDialog(FindForm());
                    }
                    
                }
                catch (Exception ex)
                {
                    // Failures are only logged; the user sees no message.
                    _log.Error("重打划菜按钮后发生异常", ex);
                }
            }
        }

        /// <summary>
        /// 修改人数
        /// </summary>
        private void BtnRevisionNumber_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击修改人数");
                // _posSaleOrders is a field, so the filtered list stays visible to the rest of the
                // control after this handler returns.
                _posSaleOrders = _posTableBc.GetPosSaleOrders(_posTableControl, true);
                _posSaleOrders = _posSaleOrders.FindAll(x => x.IsToPay == false); //只修改未结单的订单

                PosSaleOrder posSaleOrder = new PosSaleOrder();
                if (_posSaleOrders.Count > 1)
                {
                    FrmNewJionTables posSaleOrderDetailGet = FrmNewJionTables.GetInstance();
                    posSaleOrderDetailGet.SetInit(_posSaleOrders, 0);
                    if (posSaleOrderDetailGet.ShowDialog(FindForm()) != DialogResult.OK)
                    {
                        return;
                    }
                    posSaleOrder = posSaleOrderDetailGet.posSaleOrder;
                }
                else
                {
                    posSaleOrder = _posSaleOrders.FirstOrDefault();
                }

                if (posSaleOrder != null)
                {
                    // When ScanJudgement rejects the order's posOrderid, the handler returns. The
                    // table refresh at the end is then skipped as well.
                    if (!FrmNewMainController.ScanJudgement(FindForm(), posSaleOrder.posOrderid))
                    {
                        return;
                    }

                    // GetInstance(1) supplies the dialog. Area, table name and current count are
                    // set before SetInit so that the dialog opens showing them.
                    _posTableInfoChange = NewPosTableInfoChange.GetInstance(1);
                    _posTableInfoChange.AreaId = _posTableControl.AreaId;
                    _posTableInfoChange.TableName = _posTableControl.Name;
                    _posTableInfoChange.nNum = posSaleOrder.tableamount.ToString();
                    _posTableInfoChange.SetInit();
                    if (_posTableInfoChange.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        // The new count is pushed to the remote order first only when table launch
                        // and scan ordering are both enabled and the order has a posOrderid. If
                        // that update fails, the error is shown and the method returns before
                        // anything local changes. For example, changing 4 diners to 6 with a
                        // failed remote update leaves tableamount at 4.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(posSaleOrder.posOrderid))
                        {
                            string error = string.Empty;
                            if (!_posTableBc.OrderUpdateEatPeople(posSaleOrder.posOrderid, Convert.ToInt32(_posTableInfoChange.Tag), ref error))
                            {
                                FrmHelper.ShowOkDialog(FindForm(), error, false);
                                return;
                            }
                        }

                        // The dialog returns the chosen count in its Tag. Convert.ToInt32 throws
                        // if that value is not numeric, and the catch below logs the exception.
                        CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(_posTableInfoChange.Tag);
                        posSaleOrder.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                        _posTableBc.SaveTableChange(posSaleOrder);
                    }
                }
                // Runs whether or not an order was found or the dialog was confirmed, so the table
                // tile is redrawn from the latest stored state.
                RefreshTable(new List<PosTableControl>() { _posTableControl });
            }
            catch (Exception ex)
            {
                _log.Error("后结窗口点击了【改人数】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// 外卖单
        /// </summary>
        private void btnWaiMaiClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("后结窗口点击了【外卖】按钮");
                // _canClickUpdate is false while a data update is running. In that case the user
                // is asked to wait and nothing else happens. The filter handlers and the member
                // handler start with the same guard.
                if (!_canClickUpdate)
                {
                    string message = "请稍后，正在进行数据更新！";
                    FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                    confirmDialog.SetInit(message, false, false);
                    confirmDialog.ShowDialog(FindForm());
                    confirmDialog.Dispose();
                    return;
                }

                // This notice always appears and only needs acknowledging. When
                // CurrUserLogin.Business is "5", the wording mentions combination goods instead of
                // set meals.
                string message2 = "电话外卖不支持促销、优惠和套餐";
                if (CurrUserLogin.Business == "5")
                {
                    message2 = "电话外卖不支持促销、优惠和组合商品";
                }
                FrmNewConfirmDialog confirmDialog2 = new FrmNewConfirmDialog(true, true, false);
                confirmDialog2.SetInit(message2, false, false);
                confirmDialog2.ShowDialog(FindForm());
                confirmDialog2.Dispose();

                // With automatic scale weighing enabled, the last stored weight is zeroed so that
                // an earlier reading does not carry into the takeaway order.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0m;
                }
                SetCustomDisplayZero();
                // The customer contact fields and the order id are blanked and IsLaunchWaiMai is
                // set, so the goods form starts a fresh takeaway trade. A new LsNo is derived from
                // the current time in yyyyMMddHHmmss form.
                CurrUserLogin.CurrSaleTradeInfo.Address = "";
                CurrUserLogin.CurrSaleTradeInfo.CustName = "";
                CurrUserLogin.CurrSaleTradeInfo.TakeAwayTime = "";
                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                CurrUserLogin.IsLaunchWaiMai = true;
                CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
                CurrUserLogin.CurrSaleTradeInfo.PosOrderId = "";

                // Mode 2 with table id 0 and a null third argument opens the shared goods form
                // without any table attached.
                _frmTableGoods = FrmNewTableGoods.Instance;
                _frmTableGoods.SetInit(2, 0L, null, false, "");
                _frmTableGoods.ShowDialog(FindForm());

                // After the goods form closes, the trade info is refreshed and both takeaway flags
                // are cleared. Later dine-in trades therefore do not inherit takeaway mode.
                if (_frmTableGoods != null)
                {
                    refrshSaleTradeInfo();
                    CurrUserLogin.IsLaunchWaiMai = false;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
                }
            }
            catch (Exception ex)
            {
                _log.Error("后结窗口点击了【外卖】按钮后发生异常", ex);
            }
        }

        #region 前结界面控件事件
        /// <summary>
        /// 全部
        /// </summary>
        private void btnAllRegions_Click(object sender, EventArgs e)
        {
            if (!_canClickUpdate)
            {
                string message = "请稍后，正在进行数据更新！";
                FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                confirmDialog.SetInit(message, false, false);
                confirmDialog.ShowDialog(FindForm());
                confirmDialog.Dispose();
                return;
            }

            // Resets every filter button before the clicked one is highlighted. The casts mean the
            // sender has to be an ImageButton.
            InitBtnRegions();
            var thisbtn = sender as ImageButton;
            (sender as ImageButton).BackgroundImage = _isWhiteTheme ? Resources.白_全部_on : Resources.暗_全部_on;
            thisbtn.IsChecked = true;

            // The "all" filter shows the whole cached table list and does not apply _areaId.
            _posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList;

            // When there are no tables, the body is cleared instead of being paged.
            if (_posTables.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                CleanBodyControls();
            }

            // Runs after every filter change, including when the resulting list is empty.
            ResetPnlYijieShow();
        }

        /// <summary>
        /// Walks only the direct children of panel1. Every ImageButton there is unchecked, and the
        /// five filter buttons with known names also get the off image for the current theme; any
        /// other ImageButton keeps its image.
        /// </summary>
        private void InitBtnRegions()
        {
            foreach (var thisbtncontrol in panel1.Controls)
            {
                if (thisbtncontrol is ImageButton)
                {
                    var thisbtn = thisbtncontrol as ImageButton;
                    switch (thisbtn.Name)
                    {
                        case "btnAllRegions":
                            (thisbtn as ImageButton).BackgroundImage = _isWhiteTheme ? (Image)global::Properties.Resources.白_全部_off : (Image)global::Properties.Resources.暗_全部_off;
                            break;
                        case "btnTableOpen":
                            (thisbtn as ImageButton).BackgroundImage = _isWhiteTheme ? (Image)global::Properties.Resources.白_已开_off : (Image)global::Properties.Resources.暗_已开_off;
                            break;
                        case "btnTableNotOpen":
                            (thisbtn as ImageButton).BackgroundImage = _isWhiteTheme ? (Image)global::Properties.Resources.白_未开_off : (Image)global::Properties.Resources.暗_未开_off;
                            break;
                        case "btnAwaitClearTable":
                            (thisbtn as ImageButton).BackgroundImage = _isWhiteTheme ? (Image)global::Properties.Resources.白_待清_off : (Image)global::Properties.Resources.暗_待清_off;
                            break;
                        case "btnTableWaitingOrder":
                            (thisbtn as ImageButton).BackgroundImage = _isWhiteTheme ? (Image)global::Properties.Resources.白_待落_off : (Image)global::Properties.Resources.暗_待落_off;
                            break;
                    }
                    thisbtn.IsChecked = false;
                }
            }
        }
        /// <summary>
        /// 已开
        /// </summary>
        private void btnTableOpen_Click(object sender, EventArgs e)
        {
            if (!_canClickUpdate)
            {
                string message = "请稍后，正在进行数据更新！";
                FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                confirmDialog.SetInit(message, false, false);
                confirmDialog.ShowDialog(FindForm());
                confirmDialog.Dispose();
                return;
            }

            InitBtnRegions();
            var thisbtn = sender as ImageButton;
            (sender as ImageButton).BackgroundImage = _isWhiteTheme ? Resources.白_已开_on : Resources.暗_已开_on;
            thisbtn.IsChecked = true;

            // Calls GetWaitOrderTable with isAwaitClear left false. The result is the tables in
            // the current area that hold at least one open, unpaid order which is not waiting to
            // be placed.
            int waitingOrderCount = 0;
            _posTables = GetWaitOrderTable(ref waitingOrderCount);

            if (_posTables.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                CleanBodyControls();
            }

            ResetPnlYijieShow();
        }

        /// <summary>
        /// Filters the cached tables by _areaId, where 0 means all areas. For each table it
        /// collects the cached orders with status 0, not deleted and IsToPay equal to isAwaitClear,
        /// then removes those whose id is among the table's waiting orders. The table is kept when
        /// any order remains, and waitingPaytOrderCount receives the sum of the remaining orders.
        /// For example, a table with three open orders, one of them waiting, adds 2 and is kept.
        /// </summary>
        private List<PosTableControl> GetWaitOrderTable(ref int waitingPaytOrderCount, bool isAwaitClear = false)
        {
            List<PosTableControl> PosTables = new List<PosTableControl>();
            int _orderCount = 0;
            PosTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => _areaId == 0 || x.AreaId == _areaId).FindAll(p =>
            {
                bool find = false;
                // With no cached orders, no table matches and the count stays 0.
                if (CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders != null && CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Count > 0)
                {
                    // Deep-copying the matches lets RemoveAll shrink this list without altering
                    // the shared order cache.
                    List<PosSaleOrder> posSaleOrders = JsonUtil.DeepCopy(CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(x => x.tableid == p.Id && x.status == 0 && x.IsToPay == isAwaitClear && x.isdeleted == false));
                    var waitingpayOrderList = _posTableBc.GetWaitingAllOrders(p);
                    if (waitingpayOrderList != null && waitingpayOrderList.Count > 0)
                    {
                        posSaleOrders.RemoveAll(x => waitingpayOrderList.Select(y => y.id).Contains(x.id)); //淘汰未落订单
                    }
                    if (posSaleOrders != null && posSaleOrders.Count > 0)
                    {
                        _orderCount += posSaleOrders.Count;
                        find = true;
                    }
                }
                return find;
            });
            waitingPaytOrderCount = _orderCount;
            return PosTables;
        }

        /// <summary>
        /// 未开
        /// </summary>
        private void btnTableNotOpen_Click(object sender, EventArgs e)
        {
            if (!_canClickUpdate)
            {
                string message = "请稍后，正在进行数据更新！";
                FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                confirmDialog.SetInit(message, false, false);
                confirmDialog.ShowDialog(FindForm());
                confirmDialog.Dispose();
                return;
            }

            InitBtnRegions();
            var thisbtn = sender as ImageButton;
            (sender as ImageButton).BackgroundImage = _isWhiteTheme ? Resources.白_未开_on : Resources.暗_未开_on;
            thisbtn.IsChecked = true;
            // A table counts as not open when its TableStatus is 0. Unlike the "open" filter, this
            // one ignores _areaId.
            _posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.TableStatus == 0);

            if (_posTables.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                CleanBodyControls();
            }

            ResetPnlYijieShow();
        }

        /// <summary>
        /// 待落
        /// </summary>
        private void btnTableWaitingOrder_Click(object sender, EventArgs e)
        {
            if (!_canClickUpdate)
            {
                string message = "请稍后，正在进行数据更新！";
                FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                confirmDialog.SetInit(message, false, false);
                confirmDialog.ShowDialog(FindForm());
                return;
            }

            InitBtnRegions();
            var thisbtn = sender as ImageButton;
            (sender as ImageButton).BackgroundImage = _isWhiteTheme ? Resources.白_待落_on : Resources.暗_待落_on;
            thisbtn.IsChecked = true;

            int waitingOrderCount = 0;
            // Uses the waiting-to-be-placed selection instead of the open-order selection.
            _posTables = GetWaitingOrderTable(ref waitingOrderCount);
            if (_posTables.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                // For an empty result, pBody's controls are cleared directly.
                pBody.Controls.Clear();
            }

            ResetPnlYijieShow();
        }

        /// <summary>
        /// Keeps the tables in the current area whose processingOrderList is not empty and which
        /// have at least one empty order or waiting order. waitingOrderCount sums both kinds over
        /// the kept tables. For example, one table with 1 empty order and 2 waiting orders gives 3.
        /// Tables without a processingOrderList are skipped without any query to _posTableBc.
        /// </summary>
        private List<PosTableControl> GetWaitingOrderTable(ref int waitingOrderCount)
        {
            List<PosTableControl> PosTables = new List<PosTableControl>();
            int _orderCount = 0;
            PosTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => _areaId == 0 || x.AreaId == _areaId).FindAll(p =>
            {
                bool find = false;
                if (p.processingOrderList != null && p.processingOrderList.Count > 0)
                {
                    var emptyPosOrderList = _posTableBc.GetEmptyPosSaleOrders(p, true);
                    if (emptyPosOrderList != null && emptyPosOrderList.Count > 0)
                    {
                        _orderCount += emptyPosOrderList.Count;
                        find = true;
                    }
                    var waitingpayOrderList = _posTableBc.GetWaitingAllOrders(p);
                    if (waitingpayOrderList != null && waitingpayOrderList.Count > 0)
                    {
                        _orderCount += waitingpayOrderList.Count;
                        find = true;
                    }
                }
                return find;
            });
            waitingOrderCount = _orderCount;
            return PosTables;
        }
        #endregion

        /// <summary>
        /// 新增会员
        /// </summary>
        private void btnCreateVip_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【新增会员】按钮");
            try
            {
                // Stops when the network check fails.
                if (!CheckNetworkConnections())
                {
                    return;
                }

                // GetSecretKey must succeed before any member dialog opens. Otherwise the user is
                // told to obtain authorization first.
                if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, FindForm()))
                {
                    string message = "请先获得授权后再操作！";
                    FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                    confirmDialog.SetInit(message, false, false);
                    confirmDialog.ShowDialog(FindForm());
                    confirmDialog.Dispose();
                    return;
                }

                if (!_canClickUpdate)
                {
                    string message = "请稍后，正在进行数据更新！";
                    FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                    confirmDialog.SetInit(message, false, false);
                    confirmDialog.ShowDialog(FindForm());
                    confirmDialog.Dispose();
                    return;
                }

                using (FrmNewMemberPutIn frmNewMemberPutIn = new FrmNewMemberPutIn(CurrUserLogin.CurrReadAllOpt.PosOptPrm))
                {
                    // Three results are handled. OK with a member in Tag only notes that no table
                    // is open for member spending. Yes shows that member's details. Abort creates
                    // a new member after authorization is checked again. Any other result does
                    // nothing.
                    var dr = frmNewMemberPutIn.ShowDialog(FindForm());
                    if (dr == DialogResult.OK)
                    {
                        var tag = frmNewMemberPutIn.Tag;
                        if (tag is PosMemberUtil)
                        {
                            WindowsControl.ShowTextWindows(FindForm(), "尚未开台无法进行会员消费");
                        }
                    }
                    else if (dr == DialogResult.Yes)
                    {
                        using (FrmNewMemberShow frm = new FrmNewMemberShow(true))
                        {
                            var posmem = frmNewMemberPutIn.Tag as PosMemberUtil;
                            // Member details are shown only when the member has a grade; otherwise
                            // a "member type not found" message appears.
                            if (posmem.posMemberGrade != null)
                            {
                                // Queries the member's times cards by id. The rows are handed to
                                // the details form only when isSuccess reads TRUE, compared
                                // without regard to case, and data is present; otherwise the form
                                // opens without them.
                                JObject mths = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(posmem.posMember.id.ToString(), "", "", ""));
                                if (mths != null)
                                {
                                    if (mths["isSuccess"] != null)
                                    {
                                        if (mths["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                                        {
                                            if (mths["data"] != null)
                                            {
                                                //返回条目数组
                                                JArray workArr = (JArray)mths["data"]["rows"];
                                                frm.pp = workArr;
                                            }
                                        }
                                    }
                                }

                                frm.Tag = posmem;
                                frm.GetPosMember(posmem.posMember.id.ToString());
                                // The dialog is owned by this control rather than by FindForm().
                                // Confirming it again only shows the no-table notice.
                                if (frm.ShowDialog(this) == DialogResult.OK)
                                {
                                    var use = frmNewMemberPutIn.Tag;
                                    if (use is PosMemberUtil)
                                    {
                                        WindowsControl.ShowTextWindows(FindForm(), "尚未开台无法进行会员消费");
                                    }
                                }
                            }
                            else
                            {
                                FrmHelper.ShowOkDialog(this, $"未查询到相应会员类型！", false);
                            }
                        }
                    }
                    else if (dr == DialogResult.Abort)
                    {
                        if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, FindForm()))
                        {
                            string message = "请先获得授权后再操作！";
                            FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                            confirmDialog.SetInit(message, false, false);
                            confirmDialog.ShowDialog(FindForm());
                            confirmDialog.Dispose();
                            return;
                        }

                        string _cardbSNNo = "";
                        // When creating a member without a card is enabled (option value 1) and
                        // the entry dialog's code box is empty, a card number is requested first.
                        // Cancelling that prompt passes null instead of an empty string to the
                        // create form.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember == 1 && string.IsNullOrEmpty(frmNewMemberPutIn.txtCode1.Text))
                        {
                            using (NewCardNoPutIn frmNoPutIn = new NewCardNoPutIn())
                            {
                                _cardbSNNo = frmNoPutIn.ShowDialog(FindForm()) == DialogResult.OK ? frmNoPutIn.Tag.ToString() : null;
                            }
                        }

                        using (FrmNewMemberCreate frm = new FrmNewMemberCreate(_cardbSNNo))
                        {
                            if (frm.ShowDialog(FindForm()) == DialogResult.OK)
                            {
                                PosMemberUtil pm = frm.Tag as PosMemberUtil;
                                // The member is inserted locally only when the create form returns
                                // a PosMemberUtil. The success notice appears after any OK result.
                                if (pm != null)
                                {
                                    _tradeProdBc.InsertMember(pm.posMember);
                                }
                                WindowsControl.ShowTextWindows(FindForm(), "新会员创建成功");
                            }
                            else
                            {
                                WindowsControl.ShowTextWindows(FindForm(), "新会员创建已被取消");
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【新增会员】按钮发生异常", ex);
            }
            finally
            {
                // Logs the end of the handler on every path, including early returns and
                // exceptions.
                _log.Debug("【点击录入会员】结束");
            }
        }

        /// <summary>
        /// 开钱箱
        /// </summary>
        private void btnOpenCash_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【开钱箱】按钮");
            try
            {
                // The cash-drawer right is checked before any thread starts. Without it, a notice
                // is shown and nothing opens.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.kaiqianxiang, true, FindForm()))
                {
                    WindowsControl.ShowTextWindows(FindForm(), "无开钱箱权限，无法进行操作");
                    return;
                }

                // The click handler returns without waiting for this thread, which passes its work
                // to this.InvokeAndClose. The surrounding try block covers only creating and
                // starting the thread, not exceptions raised inside it.
                Thread dzst = new Thread(() =>
                {
                    _log.DebugFormat("Thread start: '{0}'", "OpenYinlian");
                    this.InvokeAndClose(new ThreadStart(() =>
                    {
                        //开钱箱
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType == 0)
                        {
                            PosPrintController ppc = new PosPrintController();
                            ppc.OpenTheBox(false);
                        }
                        else
                        {
                            OpenYinlian();
                        }
                        // After the drawer step, a detail record of type 2 with an empty product
                        // list is saved against the current trade's LsNo, VipID and TableId.
                        PosCalculate.SaveDelete_Detail(new List<RetailProdInfo>(), 2, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
                    }));
                    _log.DebugFormat("Thread end: '{0}'", "OpenYinlian");
                });
                // As a background thread, it does not keep the process alive when the application
                // exits.
                dzst.IsBackground = true;
                dzst.Start();
            }
            catch (Exception ex)
            {
                _log.Error("点击了【开钱箱】按钮后发生异常", ex);
            }
        }
    }
}
