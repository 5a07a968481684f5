/*
 * Handles entering, viewing and logging out a member (VIP) on the POS main screen, plus helpers
 * for table labels, trade info, sale mode and the "更多" button. The member flows share one order of
 * steps. First come guard checks, then an optional server-side update of a scan order's member.
 * CheckLocalGoods then compares the database order with the cart, _frmMainController applies or
 * cancels the member, the body is refreshed, and placed items are re-saved with
 * AlterVipSaveSaleInfo. The shared member state lives in posMemberUtil, CurrSaleTradeInfo,
 * _mPosSaleOrder and _isPreVip, and both VIP button captions are kept in step with it. Click
 * handlers catch and log every exception, so a failure leaves whatever state was already changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.pos.cds.master;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.PosMember;
using static System.Net.Mime.MediaTypeNames;
using static System.Runtime.CompilerServices.RuntimeHelpers;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using belbebex.wpos.App.Components.PosTrade.Controller;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using static belbebex.wpos.App.POS.POSMain.FrmCustomDialog;
using PosTableModel = belbebex.wpos.App.Components.PosTableView.PosTableModel;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewMain : UserControl
    {
        /// <summary>
        /// Builds a display label for a table: "area-name-code" when the table's area is found with
        /// a non-empty name, otherwise "name-code". It returns an empty string when no non-deleted
        /// table has that id. For example, a table named T1 with code 01 in area Hall gives
        /// "Hall-T1-01".
        /// </summary>
        private string GetTableInfo(int tableId)
        {
            string result = string.Empty;
            // Deleted tables are filtered out first, so an id that matches only a deleted table
            // gives the empty result. When several tables match, the first one wins.
            PosTableModel.PosTableControl tableInfo = CurrReadAllOpt.PosTableInfo.PosTableList
                .FindAll(x => !x.IsDelete && x.Id == tableId)
                .FirstOrDefault();
            if (tableInfo != null)
            {
                // The area is found by matching the table's AreaId against each area's id; the
                // first match is used.
                PosArea areaInfo = CurrReadAllOpt.PosTableInfo.PosAreaList
                        .FindAll(x => x.id == tableInfo.AreaId)
                        .FirstOrDefault();
                // An area with a null or empty name falls back to the two-part form, so the label
                // never starts with a dash.
                if (areaInfo != null && !string.IsNullOrEmpty(areaInfo.name))
                {
                    result = areaInfo.name + "-" + tableInfo.Name + "-" + tableInfo.Code;
                }
                else
                {
                    result = tableInfo.Name + "-" + tableInfo.Code;
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the fields of a stored sale order into a new CurrTradeInfo. It also assigns the
        /// order's poscode to this form's PosCode, so calling it changes shared form state as well
        /// as returning the object.
        /// </summary>
        private belbebex.wpos.App.Components.PosTrade.Info.CurrTradeInfo GetCurrTradeInfo(PosSaleOrder posSaleOrder)
        {
            belbebex.wpos.App.Components.PosTrade.Info.CurrTradeInfo currTradeinfo = new belbebex.wpos.App.Components.PosTrade.Info.CurrTradeInfo();
            currTradeinfo.Total = posSaleOrder.totalamount;
            currTradeinfo.LsNo = posSaleOrder.salecode;
            PosCode = posSaleOrder.poscode;
            currTradeinfo.RetreatReasonSring = posSaleOrder.retreatreason;
            currTradeinfo.PosOrderId = posSaleOrder.posOrderid;
            currTradeinfo.TableopenAt = posSaleOrder.tableopenat;
            currTradeinfo.TableId = posSaleOrder.tableid;
            // A missing member id or people count becomes 0. Elsewhere in this file a VipID of 0
            // or less means no member is entered.
            currTradeinfo.VipID = posSaleOrder.vipid.GetValueOrDefault();
            currTradeinfo.PeopleAmount = posSaleOrder.tableamount.GetValueOrDefault();
            // Only an IsToPay equal to false maps to 0; any other value maps to 1.
            currTradeinfo.isToPay = posSaleOrder.IsToPay != false ? 1 : 0;
            return currTradeinfo;
        }
        /// <summary>
        /// Switches the screen from return mode back to normal sale mode. It sets Mstep to "交易",
        /// restores the return button caption to "退货" and the bill number colour, and finally marks
        /// the trade with flag "T".
        /// </summary>
        private void OutofReturnProd()
        {
            WindowsControl.ShowTextWindows(this.FindForm(), "开始进入销售状态");
            Mstep = "交易";
            SetRefundBtnText("退货");
            topLeftView1.BtnBillNumberForeColor = billNumberForeColor;

            // In table mode with scan ordering, the first entry of saleOrderInfo supplies the sale
            // code (key) and server order id (value). They replace the current ones before the
            // label below is built.
            if (CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && saleOrderInfo.Count > 0)
            {
                CurrSaleTradeInfo.LsNo = saleOrderInfo.FirstOrDefault().Key;
                CurrSaleTradeInfo.PosOrderId = saleOrderInfo.FirstOrDefault().Value;
            }

            // Shows only the last four characters of the sale code, so "SL00012345" is shown as
            // "2345". The sale code must be at least four characters long here.
            topLeftView1.labBillNumberText = "交易单号： " + CurrSaleTradeInfo.LsNo.Substring(CurrSaleTradeInfo.LsNo.Length - 4, 4);
            newCommodity1.btnTransactionStatus.Text = "交易单号";
            CurrSaleTradeInfo.TradeFlag = "T";
        }

        private void SetRefundBtnText(string text)
        {
            // Searches only the direct children of pnlCenter (second argument false) for the
            // control named "btnReturnGoods". If none is found, the caption is left unchanged.
            var btnRefund = this.posBottomFunction1.pnlCenter.Controls.Find("btnReturnGoods", false).FirstOrDefault();
            if (btnRefund != null)
            {
                (btnRefund as BtnEx).BtnText = text;
            }
        }

        /// <summary>
        /// Removes the member from the current trade. When the table is a scan order outside "退货"
        /// mode and has a server order id, the server order's member is cleared first by passing
        /// member id 0. If that update fails, the message is shown and no local state is touched.
        /// </summary>
        private void VipExitMethod()
        {
            List<RetailProdInfo> prodList;
            if (CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货"
                && !string.IsNullOrEmpty(CurrSaleTradeInfo.PosOrderId))
            {
                String failmessage = string.Empty;
                if (!_posTableBc.OrderUpdateVip(CurrSaleTradeInfo.PosOrderId, 0, ref failmessage))
                {
                    FrmHelper.ShowOkDialog(FindForm(), failmessage);
                    return;
                }
                // Stores member id 0 against this sale code and order id once the server has
                // accepted the change.
                _posTableBc.SetPosSaleOrderInfo(CurrSaleTradeInfo.LsNo, CurrSaleTradeInfo.PosOrderId,
                    0, 0, true, false, 0M);
            }
            // CheckLocalGoods runs before the member is cancelled, so a cart that has drifted from
            // the database is rebuilt first. Its result decides whether the product view is
            // rebound at the end.
            bool isReadLocalGoods = CheckLocalGoods();
            _frmMainController.CancelVIPMember(false);
            RefreshBodyData();
            // Placed items are those whose Status is not 0 and that are not deleted. At this point
            // posMemberUtil still holds the leaving member and is replaced only on the next lines,
            // so this ordering matters.
            prodList = CurrRetailProdInfo.FindAll(x => x.Status != 0 && !x.IsDel);
            if (prodList != null && prodList.Count > 0)
            {
                _tradeProdBC.AlterVipSaveSaleInfo(prodList, posMemberUtil);
            }
            posMemberUtil = new PosMemberUtil();
            // _isPreVip is recomputed from VipCode after the cancellation rather than simply set
            // to false.
            _isPreVip = !string.IsNullOrEmpty(CurrSaleTradeInfo.VipCode);
            topLeftView1.btnVip.BtnText = "录入会员";
            newCommodity1.btnVip.BtnText = "录入会员";

            // The product view is rebound only when CheckLocalGoods rebuilt the cart.
            if (isReadLocalGoods)
            {
                newRetailstProdView1.SetBindingSource();
            }

        }
        /// <summary>
        /// 会员退出
        /// </summary>
        private void btnVip_ExitClick(object sender, EventArgs e)
        {
            _log.Debug("点击了【会员登出】");
            try
            {
                // A VipID of 0 or less means no member is entered, so there is nothing to log out.
                if (CurrSaleTradeInfo.VipID <= 0)
                {
                    _log.Debug("当前没录入会员，无需执行。");
                    return;
                }
                // In table mode, any cart item with Status 2 blocks logout. The check runs over
                // the whole cart, including items marked deleted.
                if (CurrRetailProdInfo.FirstOrDefault(p => p.Status == 2) != null
                    && CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    string info = "已结算状态下无法登出会员";
                    FrmNewConfirmDialog ndialog = new FrmNewConfirmDialog(true, true, false);
                    ndialog.SetInit(info, false);
                    ndialog.ShowDialog(FindForm());
                    ndialog.Dispose();
                    return;
                }

                string showInfo = "是否退出当前会员？";
                // The member is removed only when the user confirms with OK. Any other result,
                // including closing the dialog, leaves the member in place.
                using (FrmCustomDialog ndialog = new FrmCustomDialog(showInfo, "温馨提示", "确认", "取消", ""))
                {
                    ndialog.StartPosition = FormStartPosition.CenterScreen;
                    if (ndialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
                VipExitMethod();

            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failure in the logout steps does
                // not close the form.
                _log.Error("【会员登出】后发生异常", ex);
            }
            finally
            {
                _log.Debug("【会员登出】结束");
            }
        }
        /// <summary>
        /// 点击录入会员
        /// </summary>
        private void btnVip_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【点击录入会员】");
            // Both VIP buttons are wired to this handler. The sender's caption, together with
            // VipID, chooses between the entry flow and the viewing flow below.
            VipBtnEx clickvip = sender as VipBtnEx;
            try
            {
                // The guards run in this order and each one returns after a single message:
                // offline mode, cloud connection down, "预包装" mode, telephone takeaway, then an
                // unsynced local scan order.
                if (!CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "离线模式无法进行此操作");
                    return;
                }
                if (!CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "云平台连接异常，暂无法操作会员");
                    return;
                }
                if (CurrUserLogin.Mstep == "预包装")
                {
                    string showInfo = "预包装模式下不允许使用会员请退出预包装模式";
                    FrmNewConfirmDialog ndialog = new FrmNewConfirmDialog(true, true, false);
                    ndialog.SetInit(showInfo, false);
                    ndialog.ShowDialog(FindForm());
                    ndialog.Dispose();
                    return;
                }
                if (CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    FrmHelper.ShowOkDialog(FindForm(), "电话外卖不支持，录入会员！");
                    return;
                }
                // Reached when a locally created scan order has no server order id even though the
                // POS is online and connected again. The user is sent to the table list to sync
                // the order before a member can be attached.
                if (CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && ReadAllOpt.isScanOrder_local &&
                    CurrUserLogin.Mstep != "退货"
                    && CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrReadAllOpt.ConnectConfig.IsYunConnect
                    && string.IsNullOrEmpty(CurrSaleTradeInfo.PosOrderId))
                {
                    FrmHelper.ShowOkDialog(FindForm(), "已恢复联网状态，请返回桌台列表同步订单后，继续登录会员！");
                    return;
                }
                #region 录入
                // The entry flow runs only when no member is set and the button shows "录入会员".
                // Every other case falls through to the viewing flow.
                if (CurrSaleTradeInfo.VipID == 0 && clickvip.BtnText == "录入会员")
                {
                    if (!CurrReadAllOpt.ConnectConfig.IsYunConnect)
                    {
                        WindowsControl.ShowTextWindows(FindForm(), "当前云平台不通无法使用会员！");
                        return;
                    }
                    // This is the same Status 2 settlement check as in logout, applied only in
                    // table mode.
                    if (CurrRetailProdInfo.FirstOrDefault(p => p.Status == 2) != null
                        && CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        string info = "已结算状态下无法录入会员信息";
                        FrmNewConfirmDialog ndialog = new FrmNewConfirmDialog(true, true, false);
                        ndialog.SetInit(info, false);
                        ndialog.ShowDialog(FindForm());
                        ndialog.Dispose();
                        return;
                    }

                    // The entry dialog's result picks the path. OK gives a member directly, Yes
                    // shows member details first, and Abort opens a new card. The chosen member
                    // comes back in the dialog's Tag.
                    using (FrmNewMemberPutIn frmMember = new FrmNewMemberPutIn(CurrReadAllOpt.PosOptPrm))
                    {
                        DialogResult result = frmMember.ShowDialog(FindForm());

                        if (result == DialogResult.OK)
                        {
                            // posMemberUtil is overwritten even when the cast yields null. The
                            // null check below then skips every later step.
                            posMemberUtil = frmMember.Tag as PosMemberUtil;
                            #region 账户录入
                            string message = string.Empty;
                            if (posMemberUtil != null)
                            {
                                // Updates the scan order's member on the server. On failure the
                                // message is shown and the handler returns before any local step
                                // runs.
                                if (CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货" &&
                                    !string.IsNullOrEmpty(CurrSaleTradeInfo.PosOrderId))
                                {
                                    string failmessage = string.Empty;
                                    if (!_posTableBc.OrderUpdateVip(CurrSaleTradeInfo.PosOrderId, posMemberUtil.posMember.id, ref failmessage))
                                    {
                                        FrmHelper.ShowOkDialog(FindForm(), failmessage);
                                        return;
                                    }
                                    _posTableBc.SetPosSaleOrderInfo(CurrSaleTradeInfo.LsNo, CurrSaleTradeInfo.PosOrderId
                                        , posMemberUtil.posMember.id, 0, false, false, 0M);
                                }
                                // Keeps the cached sale order's vipid in step with the new member
                                // whenever one is loaded.
                                if (_mPosSaleOrder != null)
                                {
                                    _mPosSaleOrder.vipid = posMemberUtil.posMember.id;
                                }
                                // The cart comparison is taken before AfterVIPMember applies the
                                // member. AfterVIPMember returns the new button caption through
                                // message and updates _isPreVip by reference.
                                bool isReadLocalGoods = CheckLocalGoods();
                                _frmMainController.AfterVIPMember(posMemberUtil, ref message, ref _isPreVip);
                                topLeftView1.btnVip.BtnText = message;
                                newCommodity1.btnVip.BtnText = message;
                                if (isReadLocalGoods)
                                {
                                    newRetailstProdView1.SetBindingSource();
                                }
                                RefreshBodyData();

                                // The weighing information is refreshed after the body data, and
                                // then the placed items are re-saved with the new member.
                                FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);
                                List<RetailProdInfo> prodList = CurrRetailProdInfo.FindAll(x => x.Status != 0 && !x.IsDel);
                                if (prodList != null && prodList.Count > 0)
                                {
                                    _tradeProdBC.AlterVipSaveSaleInfo(prodList, posMemberUtil);
                                }
                            }
                            #endregion
                        }
                        else if (result == DialogResult.Yes)
                        {
                            #region 账户有效录入
                            // On the Yes path, the details form is opened in its true mode and the
                            // member's times-card rows are attached before it is shown.
                            using (FrmNewMemberShow frmMemberShow = new FrmNewMemberShow(true))
                            {
                                posMemberUtil = frmMember.Tag as PosMemberUtil;
                                // Without a member grade, the details form is never shown; a
                                // message reports that no member type was found.
                                if (posMemberUtil.posMemberGrade != null)
                                {
                                    JObject jObject = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(posMemberUtil.posMember.id.ToString(), "", "", ""));
                                    // The call counts as successful only when isSuccess reads
                                    // "TRUE" (ignoring case) and data exists. data.rows is then
                                    // used as a JArray; otherwise the form gets no card list.
                                    if (jObject != null && jObject["isSuccess"] != null && jObject["isSuccess"].ToString().ToUpper().Equals("TRUE")
                                        && jObject["data"] != null)
                                    {
                                        JArray pp = (JArray)jObject["data"]["rows"];
                                        frmMemberShow.pp = pp;
                                    }
                                    frmMemberShow.Tag = posMemberUtil;
                                    frmMemberShow.GetPosMember(posMemberUtil.posMember.id.ToString());
                                    frmMemberShow.ShowVipForCancel = false;
                                    // OK on the details form returns the possibly updated member
                                    // in its Tag. Any other result resets posMemberUtil to an
                                    // empty one, so no member stays attached.
                                    if (frmMemberShow.ShowDialog(this) == DialogResult.OK)
                                    {
                                        posMemberUtil = frmMemberShow.Tag as PosMemberUtil;
                                        if (posMemberUtil != null)
                                        {
                                            if (CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货" &&
                                                !string.IsNullOrEmpty(CurrSaleTradeInfo.PosOrderId))
                                            {
                                                string failmessage = string.Empty;
                                                if (!_posTableBc.OrderUpdateVip(CurrSaleTradeInfo.PosOrderId, posMemberUtil.posMember.id, ref failmessage))
                                                {
                                                    FrmHelper.ShowOkDialog(FindForm(), failmessage);
                                                    return;
                                                }
                                                _posTableBc.SetPosSaleOrderInfo(CurrSaleTradeInfo.LsNo, CurrSaleTradeInfo.PosOrderId
                                                    , posMemberUtil.posMember.id, 0, false, false, 0M);
                                            }
                                            if (_mPosSaleOrder != null)
                                            {
                                                _mPosSaleOrder.vipid = posMemberUtil.posMember.id;
                                            }
                                            // This path stores the member on CurrTransactionInfo
                                            // and does not call CheckLocalGoods before applying
                                            // it.
                                            CurrTransactionInfo.CurrPosMemberUtil = posMemberUtil;
                                            string message = string.Empty;
                                            _frmMainController.AfterVIPMember(posMemberUtil, ref message, ref _isPreVip);
                                            topLeftView1.btnVip.BtnText = message;
                                            newCommodity1.btnVip.BtnText = message;
                                            RefreshBodyData();

                                            FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);
                                            List<RetailProdInfo> prodList = CurrRetailProdInfo.FindAll(x => x.Status != 0 && !x.IsDel);
                                            if (prodList != null && prodList.Count > 0)
                                            {
                                                _tradeProdBC.AlterVipSaveSaleInfo(prodList, posMemberUtil);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        posMemberUtil = new PosMemberUtil();
                                    }
                                }
                                else
                                {
                                    FrmHelper.ShowOkDialog(this, "未查询到相应会员类型！");
                                }
                                #endregion
                            }
                        }
                        else if (result == DialogResult.Abort)
                        {

                            // On the Abort path, opening a card first needs authorization through
                            // GetSecretKey. Without it, a message is shown and nothing else
                            // happens.
                            if (!CurrentUserRight.GetSecretKey(false, FindForm()))
                            {
                                string showInfo = "请先获得授权后再操作！";
                                FrmNewConfirmDialog ndialog = new FrmNewConfirmDialog(true, true, false);
                                ndialog.SetInit(showInfo, false);
                                ndialog.ShowDialog(FindForm());
                                ndialog.Dispose();
                                return;
                            }

                            #region 会员开卡
                            // The create form is constructed with null. On OK, its Tag holds the
                            // newly created member.
                            using (FrmNewMemberCreate frmMemberOpen = new FrmNewMemberCreate(null))
                            {
                                if (frmMemberOpen.ShowDialog(FindForm()) == DialogResult.OK)
                                {
                                    posMemberUtil = frmMemberOpen.Tag as PosMemberUtil;
                                    if (posMemberUtil != null)
                                    {
                                        // This condition checks table mode, scan order and order
                                        // id but not Mstep. If the server update fails, the
                                        // handler returns without showing a message.
                                        if (CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder &&
                                    !string.IsNullOrEmpty(CurrSaleTradeInfo.PosOrderId))
                                        {
                                            string failmessage = string.Empty;
                                            if (!_posTableBc.OrderUpdateVip(CurrSaleTradeInfo.PosOrderId, posMemberUtil.posMember.id, ref failmessage))
                                            {
                                                return;
                                            }
                                            _posTableBc.SetPosSaleOrderInfo(CurrSaleTradeInfo.LsNo, CurrSaleTradeInfo.PosOrderId
                                                , posMemberUtil.posMember.id, 0, false, false, 0M);
                                        }
                                        if (_mPosSaleOrder != null)
                                        {
                                            _mPosSaleOrder.vipid = posMemberUtil.posMember.id;
                                        }
                                        // Follows the same sequence as the OK path: compare the
                                        // cart, store the member on CurrTransactionInfo, apply it,
                                        // then update the captions and rebind if needed.
                                        bool isReadLocalGoods = CheckLocalGoods();
                                        CurrTransactionInfo.CurrPosMemberUtil = posMemberUtil;
                                        string message = string.Empty;
                                        _frmMainController.AfterVIPMember(posMemberUtil, ref message, ref _isPreVip);
                                        topLeftView1.btnVip.BtnText = message;
                                        newCommodity1.btnVip.BtnText = message;
                                        if (isReadLocalGoods)
                                        {
                                            newRetailstProdView1.SetBindingSource();
                                        }
                                        RefreshBodyData();

                                        FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);
                                        List<RetailProdInfo> prodList = CurrRetailProdInfo.FindAll(x => x.Status != 0 && !x.IsDel);
                                        if (prodList != null && prodList.Count > 0)
                                        {
                                            _tradeProdBC.AlterVipSaveSaleInfo(prodList, posMemberUtil);
                                        }
                                    }
                                    // When a second screen is configured (IsDoubleScreen equal to
                                    // 1), the cart is sent to it after any card creation that
                                    // returned OK, whether or not a member object came back.
                                    if (CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                                    {
                                        CdsMaster.SendShoppingCartData(CurrRetailProdInfo, null);
                                    }

                                }
                            }
                        }
                        #endregion
                    }
                    // Every entry path ends here, so the viewing flow below never runs after an
                    // entry attempt.
                    return;
                }
                #endregion
                #region 查看
                else
                {
                    // The viewing flow works from the stored posMemberUtil. A null one gets a
                    // message, and a member util without posMember does nothing.
                    PosMemberUtil vipControl = posMemberUtil;
                    if (vipControl == null)
                    {
                        string showInfo = "该会员号不可用！";
                        FrmNewConfirmDialog ndialog = new FrmNewConfirmDialog(true, true, false);
                        ndialog.SetInit(showInfo, false);
                        ndialog.ShowDialog(FindForm());
                        ndialog.Dispose();
                        return;
                    }
                    if (vipControl.posMember != null)
                    {
                        JArray pp = new JArray();

                        // Times-card rows are fetched for the member. If isSuccess is not "TRUE",
                        // the form receives an empty array.
                        JObject jObject = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(vipControl.posMember.id.ToString(), "", "", ""));
                        if (jObject["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                        {
                            pp = (JArray)jObject["data"]["rows"];
                        }
                        using (FrmNewMemberShow frmMemberShow = new FrmNewMemberShow(true))
                        {
                            frmMemberShow.Tag = posMemberUtil;
                            frmMemberShow.pp = pp;
                            frmMemberShow.GetPosMember(vipControl.posMember.id.ToString());

                            // IsEntered is set to the opposite of ReadAllOpt.isScanOrder.
                            frmMemberShow.IsEntered = !ReadAllOpt.isScanOrder;
                            DialogResult dr = frmMemberShow.ShowDialog(FindForm());

                            // No from the details form logs the member out through VipExitMethod.
                            // Cancel reloads the member and refreshes both captions. Any other
                            // result changes nothing.
                            if (dr == DialogResult.No)
                            {
                                VipExitMethod();
                            }
                            else if (dr == DialogResult.Cancel)
                            {
                                posMemberUtil = (PosMemberUtil)frmMemberShow.Tag;
                                // The member is read again by its id text through _posMemberBc,
                                // replacing the object returned in the form's Tag, and both
                                // captions are rebuilt from it.
                                posMemberUtil = _posMemberBc.GetPosMembersByVipIdText(posMemberUtil.posMember.id.ToString());
                                topLeftView1.btnVip.BtnText = PosMemberBC.GetBtnVipName(posMemberUtil);
                                newCommodity1.btnVip.BtnText = PosMemberBC.GetBtnVipName(posMemberUtil);
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                _log.Error("【点击录入会员】后发生异常", ex);
            }
            finally
            {
                _log.Debug("【点击录入会员】结束");
            }
        }

        /// <summary>
        /// Returns true when the cart has been rebuilt from the database because its placed items
        /// differ in count from the stored order details for the current sale code. For example, 3
        /// cart items with Status not 0 against 4 stored details triggers the rebuild and returns
        /// true. Equal counts, or no stored details, return false and leave the cart untouched.
        /// </summary>
        private bool CheckLocalGoods()
        {
            bool flag = false;
            PosSaleOrder dbPsSaleOrder = _posTableBc.GetPosSaleOrderBySalecode(CurrSaleTradeInfo.LsNo, CurrSaleTradeInfo.TableId);
            // Items with Status 0 are captured before the rebind so they can be appended to the
            // cart after PosCalculate.BindingData.
            List<RetailProdInfo> isWxOrAlireadyPayList = CurrRetailProdInfo.FindAll(x => x.Status == 0);
            List<PosSaleOrderDetail> dbPsSaleOrderDetails = _posTableBc.FindDetailListBySaleCode(CurrSaleTradeInfo.LsNo);
            if (dbPsSaleOrderDetails != null && dbPsSaleOrderDetails.Count > 0)
            {
                // Only the counts are compared, so a cart with the same number of placed items but
                // different contents is treated as consistent.
                int retailCount = CurrRetailProdInfo.FindAll(x => x.Status != 0)?.Count ?? 0;
                if (retailCount != dbPsSaleOrderDetails.Count)
                {
                    // Both the stored details and the whole cart are logged as JSON with the given
                    // date format, to trace the mismatch.
                    _log.Debug("【会员】数据库落单商品与购物车落单商品不一致处理,数据库商品信息:" + JsonUtil.ObjectToJson(dbPsSaleOrderDetails, "yyyy-MM-dd HH:mm:ss") + ",当前商品信息:" +
                    JsonUtil.ObjectToJson(CurrRetailProdInfo, "yyyy-MM-dd HH:mm:ss"));

                    // Rebuilds the trade from the stored order header and its details.
                    PosCalculate.BindingData(dbPsSaleOrder, dbPsSaleOrderDetails);
                    if (isWxOrAlireadyPayList != null && isWxOrAlireadyPayList.Count > 0)
                    {//添加微信已支付订单
                        CurrRetailProdInfo.AddRange(isWxOrAlireadyPayList);
                    }
                    flag = true;
                }
                else
                {
                    _log.Debug("【会员】数据库落单商品与购物车落单商品一致无需特殊处理");
                }
            }
            else
            {
                _log.Debug("【会员】数据库不存在落单商品,无需处理");
            }
            return flag;
        }

        #region 更多
        /// <summary>
        /// Raises MoreClick with DialogResult.OK when anything is subscribed. Exceptions thrown by
        /// the subscribers are logged here and not rethrown.
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【更多】按钮");
                MoreClick?.Invoke(DialogResult.OK);
            }
            catch (Exception ex)
            {
                _log.Error("点【更多】按钮后发生异常", ex);
            }
        }
        #endregion
    }
}
