/*
 * Clears the shopping cart in retail mode, along one of two paths chosen by whether table
 * management is on. Row-click editing, goods-panel selection and the sale-number label are handled
 * here as well. With tables on, only lines not yet placed are removed: their group-buy coupons are
 * cancelled through the POS API, their stock locks are given back, the deletions are logged to the
 * back end, and totals are rebuilt from the stored order detail. With tables off, the whole cart
 * is logged and coupon lines are saved as abnormal payments on a background thread. In that case
 * every lock, member field and pending-bill record is also reset. Both paths end by refreshing the
 * customer display, the search box and the goods view, and ClerVip is the shared step that wipes
 * member data from the trade and print info.
 */
using Newtonsoft.Json.Linq;
using belbebex.pos.cds.master;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.Properties;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.PosTrade;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosMember.View;

namespace belbebex.wpos.App.POS
{
    /// <summary>
    /// 零售模式
    /// </summary>
    public partial class FrmNewMain :UserControl
    {
        #region 清空事件

        /// <summary>
        /// Handles the clear button, and code can also call it with a null sender to clear without
        /// raising OnClearGoods. The order matters: real-time guard, then permission, then
        /// confirmation, then the table or non-table path, then the refreshes common to both.
        /// </summary>
        public void btnQingKong_Click(object sender, EventArgs e)
        {
            // Clearing is refused while real-time search is active, before anything is logged or
            // the permission check runs.
            if (_frmMainController.IsRealTime)
            {
                WindowsControl.ShowTextWindows(FindForm(), "请先退出实时检索模式");
                return;
            }
            _log.Debug("FormMain页面点击了【清空】按钮");
            // Stays false until the user confirms the dialog, so a refused permission or a
            // cancelled dialog never raises OnClearGoods in the finally block.
            bool cleared = false;
            try {
                //先判断权限 usercontrol
                if (!_frmMainController.CurrCashier.GetCashierRight(AuthorityRight.qingkong, true, FindForm()))
                {
                    // The permission call is given the form and true, so the check itself can
                    // interact with the user; a false result stops the clear here.
                    WindowsControl.ShowTextWindows(FindForm(), "无此权限无法进行操作");
                    return;
                }

                // The dialog is disposed by the using block, and any result other than OK leaves
                // the cart untouched.
                using (FrmCustomDialog frm = new FrmCustomDialog("是否清空购物车", "温馨提示", "确认", "取消"))
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                cleared = true;

                #region 开启餐台管理清空处理 2017-12-18 add
                // With tables on, lines already sent to the kitchen must survive, so only waiting
                // lines are cleared here.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    #region 开启餐台时，处理待落单数据的核销券退回最新逻辑
                    // Waiting lines are those not deleted and still in Status 0. If the cart has
                    // lines but none are waiting, everything is already placed and the clear is
                    // refused.
                    List<RetailProdInfo> isWaitingProdInfo = _retailProdInfo.FindAll(p => p.IsDel == false && p.Status == 0) ;
                    if (_retailProdInfo != null && _retailProdInfo.Count > 0 && isWaitingProdInfo.Count == 0)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "商品均已落单，不允许清空");
                        return;
                    }
                    #endregion

                    #region 待落单数据归还锁和库存处理
                    // Holds the stock-lock entry matched for the current line, and is reassigned
                    // on each pass of the loop.
                    PosStackSell listInfo = null;
                    //预包装券号临时保存
                    List<string> cashBackErrLog = new List<string>();
                    //预包装校验
                    bool isHasPre = false;
                    //detailid 集合，当购物车不属于任何台次时用先信息清除待落单数据
                    List<int> listDetailId = new List<int>();
                    // Each waiting line is processed on its own, so one failed coupon only keeps
                    // that line in the cart while the others are still removed.
                    foreach (RetailProdInfo p in isWaitingProdInfo) {
                        #region 预包装数据退回处理    

                        // A line with a coupon code must have its coupon cancelled first. If
                        // cancellation fails, the line is logged and skipped with continue, so it
                        // is neither removed nor has its lock returned.
                        if (!string.IsNullOrWhiteSpace(p.JHTGCode))
                        {
                            isHasPre = true;
                            var kk = JsonUtil.JsonToJObject(PosApi.JHTGCancelCoupn(p.JHTGWayCode, p.JHTGCode,
                                CurrUserLogin.CurrSaleTradeInfo.LsNo));
                            // Success needs both the exact string "True" in isSuccess and a
                            // cancelStatus that reads "true" in any letter case; anything else
                            // counts as a failed return.
                            if ("True".Equals((string)kk["isSuccess"]))
                            {
                                var jo = (JObject)kk["data"];
                                if (!"true".Equals(jo["cancelStatus"].ToString().ToLower()))
                                {
                                    cashBackErrLog.Add(p.GoodsName + $"[券码：{p.JHTGCode}]\r\n");
                                    continue;
                                }
                            }
                            else
                            {
                                cashBackErrLog.Add(p.GoodsName + $"[券码：{p.JHTGCode}]\r\n");
                                continue;
                            }
                        }
                        #endregion

                        // Picks the last stock entry for this goods id whose created value equals
                        // today's date as yyyyMMdd, so entries from earlier days are left alone.
                        listInfo =
                            CurrUserLogin.CurrReadAllOpt.PosStackList.LastOrDefault(
                                p0 =>
                                    p0.goodsid == p.GoodsId && p0.created == DateTime.Now.ToString("yyyyMMdd"));

                        if (listInfo != null)
                        {
                            // Removing a refund line, or any line in the 退货 step, adds its
                            // quantity back to the lock, and a normal sale line subtracts it. For
                            // example, a lock of 5 with a sale line of 2 drops to 3.
                            if (p.IsRefund || CurrUserLogin.Mstep == "退货")
                            {

                                listInfo.lockquantity = listInfo.lockquantity + p.Quantity;
                            }
                            else
                            {
                                listInfo.lockquantity = listInfo.lockquantity - p.Quantity;
                            }
                        }
                        // Only lines already saved with a positive DetailId are collected, so
                        // lines that never reached storage are not sent to
                        // DeleteWaitingOrderGoods.
                        if (p.DetailId > 0)
                        {
                            listDetailId.Add(p.DetailId);
                        }
                        // The line moves from the cart into retailProdInfoDeleted, which feeds the
                        // back-end delete log below.
                        _retailProdInfo.Remove(p);
                        retailProdInfoDeleted.Add(p);

                        //清空到付
                        _frmMainController.JHTGPowerDownSave(true);
                    }
                    #endregion
                    #region 删除记录统一存入后台
                    // A failure while sending the delete log is only logged, so the clear carries
                    // on and the local cart stays cleared.
                    try
                    {
                        if (retailProdInfoDeleted != null && retailProdInfoDeleted.Count > 0)
                        {
                            PosCalculate.SaveDelete_Detail(retailProdInfoDeleted, OperationType.clear.GetHashCode(), CurrUserLogin.CurrSaleTradeInfo.LsNo,
                                                         CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);
                            // The list is emptied after a successful save so the same lines are
                            // not logged again; after a failure it keeps them.
                            retailProdInfoDeleted.Clear();
                        }
                    }
                    catch (Exception e1)
                    {
                        _log.Debug("删除数据传入后台发生故障：", e1);
                    }
                    #endregion
                    #region 重新计算
                    // Lines in Status 1 or 2 are already placed, and with them, or in scan-order
                    // mode, the table's order stays open. Otherwise the whole sale order is
                    // treated as cleared.
                    bool isWaiting = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == 1 || p.Status == 2).FirstOrDefault() != null;
                    bool isClearSaleOrder = false;
                    if (isWaiting || ReadAllOpt.isScanOrder)
                    {
                        //餐台模式下，整单清空等于整台清空，这个要看具体走政策，逻辑是先归还预包装，然后整台清空
                        if (_mPosSaleOrder != null && _mPosSaleOrder.vipid == 0)
                        {
                            ClerVip();
                        }
                        // Totals are rebuilt from the detail stored for this sale number. A deep
                        // copy is bound so the calculation cannot change the list that was read.
                        List<PosSaleOrderDetail> Detail = _posTableBc.FindDetailListBySaleCode(CurrUserLogin.CurrSaleTradeInfo.LsNo);
                        if (Detail != null && Detail.Count > 0)
                        {
                            PosCalculate.BindingData(_mPosSaleOrder, Detail.DeepCopy(), _IsAntiCheckout);
                            PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true, true, true, false);
                        }

                    }
                    else
                    {
                        // This flag tells DeleteWaitingOrderGoods to drop the sale order as well
                        // as its lines, because nothing placed remains.
                        isClearSaleOrder = true;
                        ClerVip();
                    }
                    #endregion
                    //折扣模式需要清空所有,将优惠同步到页面、界面
                    _frmMainController.UpdatePlu(null, false, false, false, true, true, "", false, this.FindForm(), false, false, false);
                    // The last balance weight is zeroed so a later weighing does not reuse a
                    // reading taken before the clear.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = decimal.Zero;

                    // Failed coupon returns are shown in one dialog. Each entry already ends in a
                    // line break and gets one more, so the entries are separated by blank lines.
                    if (cashBackErrLog.Count > 0)
                    {
                        string errStr = "以下前置核销券退回失败，请顾客在手机上发起退券申请：\r\n";
                        cashBackErrLog.ForEach(es =>
                        {
                            errStr += es + "\r\n";
                        });
                        FrmNewConfirmDialog fcd = new FrmNewConfirmDialog(true, true);
                        fcd.SetInit(errStr, false);
                        fcd.ShowDialog(this);
                    }
                    #region
                    // The coupon wording appears only when at least one coupon line existed and
                    // every one of them was returned.
                    if (isHasPre && cashBackErrLog.Count == 0)
                    {
                        WindowsControl.ShowTextWindows(FindForm(), "已选商品已清空,团购券已退回");
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows(FindForm(), "已选商品已清空");
                    }
                    #endregion
                    // The assigned guide is replaced with an empty employee, so the next sale
                    // starts with no guide.
                    CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();


                    // Stored waiting lines are deleted last, after totals, messages and the guide
                    // reset have run on the local state.
                    if (listDetailId != null && listDetailId.Count > 0)
                    {
                        _tradeProdBC.DeleteWaitingOrderGoods(listDetailId, isClearSaleOrder);
                    }
                }
                #endregion
                else
                {
                    #region 开启餐台与关闭餐台入口不一样，故分开，这里是没有开启餐台情况
                    // Any failure in the logging, coupon recording or reset below is caught here,
                    // and the local clearing after this block still runs.
                    try
                    {
                        if (_retailProdInfo.Count > 0)
                        {
                            int dataInfo = _retailProdInfo.Where(p => p.IsDel == false).Count();
                            if (dataInfo > 0)
                            {
                                // The deleted-line log is written before TradeDataReset and
                                // _retailProdInfo.Clear() below. If this runs afterwards, nothing
                                // is recorded.
                                PosCalculate.SaveDelete_Detail(_retailProdInfo.Where(p => p.IsDel == false).ToList(), OperationType.clear.GetHashCode(), CurrUserLogin.CurrSaleTradeInfo.LsNo,
                                        CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);

                            }
                        }
                        // Lines that still carry a coupon code and are not deleted need a payment
                        // record, because the coupon was already redeemed against this sale.
                        List<RetailProdInfo> retailPre = _retailProdInfo.FindAll(p => !string.IsNullOrEmpty(p.JHTGCode) && !p.IsDel);
                        if (retailPre.Count != 0)
                        {
                            // The trade, the cart and the payment list are deep copied so the
                            // background save keeps working on them after the cart is reset and
                            // cleared further down.
                            var currLsInfo = CurrUserLogin.CurrSaleTradeInfo.DeepCopy();
                            var currRetailInfo = _retailProdInfo.DeepCopy();
                            var currPayList = new List<HistLsPayDetailEntityInfo>();
                            // Uses the first payment setup with code JHTG. If none exists, each
                            // record gets only the "(无)" PayID and a timestamp.
                            var payinfo = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "JHTG").FirstOrDefault();
                            int i = 1;
                            foreach (var j in retailPre)
                            {
                                var info = new HistLsPayDetailEntityInfo();
                                if (payinfo != null)
                                {
                                    // RecOrder counts from 1 over the coupon lines that are filled
                                    // in, and the coupon's sale price becomes the paid amount.
                                    info.RecOrder = i;
                                    i++;
                                    info.id = payinfo.id;
                                    info.PayType = payinfo.paymentcode;
                                    info.IsBalance = false;
                                    info.PayName = payinfo.paymentname;
                                    info.IsChange = payinfo.tochange;
                                    info.IsByHand = false;
                                    info.IsGetCode = payinfo.IsGetCode;
                                    info.ExchgRate = Convert.ToDecimal(payinfo.currencyrate);
                                    info.NoDsc = payinfo.Nodsc;
                                    info.IsNeedInsert = true;
                                    info.IsScore = Convert.ToBoolean(payinfo.isscore);
                                    info.IsPay = 1;
                                    info.PayTotal = j.CoupnSalePrice;
                                    info.YHQCode = j.JHTGCode;

                                    info.belbebexChannel = j.JHTGCode;
                                    info.belbebexChannelCode = j.JHTGWayCode;

                                    // The short sleep lets the millisecond clock advance between
                                    // records, so each coupon line gets a different OutTradeNo.
                                    Thread.Sleep(3);
                                    //取最后6位避免打印数据角标超额
                                    info.OutTradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + DateTime.Now.ToString("HHmmssfff").Substring(3, 6);
                                    if (payinfo.isvoucher == 1) { info.isvoucher = true; } else { info.isvoucher = false; }
                                }
                                else
                                {
                                    info.PayID = "(无)";
                                }
                                info.LastUpdateAt = DateTime.Now;
                                currPayList.Add(info);
                            }

                            #region 改为异步处理
                            // The remark is read on the UI thread before the thread starts, so the
                            // save uses the value held at clear time.
                            var currRemark = CurrUserLogin.Description;
                            // The save runs on a background thread so the cashier does not wait
                            // for it. Its errors are only logged and never reach the UI.
                            new Thread(() =>
                            {
                                _log.DebugFormat("Thread start: '{0}'", "SaveHZFAbnormalPaymentRecords");
                                try
                                {
                                    HZFupLoad ss = new HZFupLoad();
                                    ss.SaveHZFAbnormalPaymentRecords(currLsInfo, currRetailInfo, currPayList, 0, 0, 1, currRemark);
                                }
                                catch (Exception threadEx)
                                {
                                    _log.Error(threadEx.ToString());
                                }
                                _log.DebugFormat("Thread end: '{0}'", "SaveHZFAbnormalPaymentRecords");

                            })
                            { IsBackground = true }.Start();
                            #endregion
                            //清空到付加到修改更新后面
                            _frmMainController.JHTGPowerDownSave(true);

                            // The trade data is reset and a new sale number is fetched. Only the
                            // last four characters of that number appear in the label, so it must
                            // be at least four characters long.
                            PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                            PosCalculate.GetSaleCode();
                            topLeftView1.labBillNumberText = "交易单号：" + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                        }
                        

                    }
                    catch (Exception ee)
                    {
                        _log.Error("清空数据传入后台发生故障", ee);
                    }


                    // From here on the cart is emptied whether or not the logging above succeeded.
                    _retailProdInfo.Clear();
                    ClerVip();
                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
                    // The copy is updated after DeskNo is set, so both hold the same empty value.
                    CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                    CurrUserLogin.CurrSaleTradeInfo.SaleType = string.Empty;
                    _frmMainController.UpdatePlu(null, false, false, false, true, true, "", false, this.FindForm(), false, false, false); //折扣模式需要清空所有,将优惠同步到页面、界面
                    
                    // With tables off, every stock lock is reset to zero rather than reduced line
                    // by line.
                    foreach (var item in CurrUserLogin.CurrReadAllOpt.PosStackList) { item.lockquantity = 0; }
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = decimal.Zero;
                    WindowsControl.ShowTextWindows(this.FindForm(), "已选商品已清空");
                    CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();

                    // The payment button reads 打印 only in the 预包装 step; in every other step it
                    // reads 结账, and only the retail button's CtlName is set back to jiezhang.
                    if (CurrUserLogin.Mstep != "预包装")
                    {
                        posBottomFunction1.SetBtnPaymentText(new[] { "结账" });
                        posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
                        newTableBottomFunction1.SetBtnPaymentText(new[] { "结账" });
                    }
                    else
                    {
                        posBottomFunction1.SetBtnPaymentText(new[] { "打印" });
                        newTableBottomFunction1.SetBtnPaymentText(new[] { "打印" });
                    }
                    #endregion

                    #region 清除挂账数据
                    // A pending bill that was recalled is deleted by its ID. On failure a dialog
                    // is shown, on success the pending list is refreshed, and in both cases the
                    // reference is dropped.
                    if (currentSum != null)
                    {
                        var cBll = new RemainProdController();
                        string msg;
                        if (!cBll.DelRemainProd(currentSum.ID, out msg))
                        {
                            const string info = "挂账数据清除失败";
                            FrmNewConfirmDialog fcd = new FrmNewConfirmDialog(true, true);
                            fcd.SetInit(info, false);
                            fcd.ShowDialog(this.FindForm());
                            fcd.Dispose();
                        }
                        else
                            RefreshPendingOrder();
                        currentSum = null;
                    }
                    #endregion
                }

                // The customer display is sent a deep copy of the cart as it stands after
                // clearing, so it shows the emptied or recalculated state.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)//双屏清空操作处理最好在清空购物车重新计算之后
                {
                    //重新计算清空操作
                    CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo.DeepCopy(), null);
                }
                keyBoardAllSearch.txtCode.Text = "";//商品编码
                // In the 退货 step the return-goods state is reset as well.
                if (CurrUserLogin.Mstep == "退货") //退货商品出始化
                {
                    OutofReturnProd();
                }
                // The take-away flag is switched off and the whole goods view is rebuilt;
                // otherwise only the goods display is refreshed.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
                    RefeshGoodAll();
                }
                else
                {
                    RefreshGoodsShow();
                }
            }
            catch (Exception ex)
            {
                _log.Error("FormNewMain页面点击【清空】按钮异常", ex);
            }
            finally
            {
                // OnClearGoods fires once the clear is confirmed, even after an error or an early
                // exit inside try. A null sender means a call from code, which suppresses the event.
                if (cleared && sender != null)
                {
                    if (OnClearGoods != null)
                        OnClearGoods(this,1);
                }
            }
        }
        #endregion
        #region 会员信息清空
        /// <summary>
        /// Wipes the member from both the current trade and the print trade info, resets the member
        /// buttons and amount labels on both cart views, and restores the scale prompts. New
        /// PosMemberUtil instances are created for the form field and for CurrTransactionInfo.
        /// </summary>
        private void ClerVip()
        {
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            // VipCode was cleared on the line above, so this always sets _isPreVip to false.
            _isPreVip = string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode) ? false : true;
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            CurrUserLogin.CurrSaleTradeInfo.Address = "";
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
            CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
            // CustType "0" is written to the trade here and to the print info below, which drops
            // the customer discount.
            CurrUserLogin.CurrSaleTradeInfo.CustType = "0";

            CurrUserLogin.CurrReadAllOpt._printTradeInfo.VipID = 0;
            CurrUserLogin.CurrReadAllOpt._printTradeInfo.VipCode = "";
            CurrUserLogin.CurrReadAllOpt._printTradeInfo.VipName = "";
            CurrUserLogin.CurrReadAllOpt._printTradeInfo.Address = "";
            CurrUserLogin.CurrReadAllOpt._printTradeInfo.MobilePhone = "";
            CurrUserLogin.CurrReadAllOpt._printTradeInfo.PhoneNo = "";

            //清除顾客折扣优惠
            CurrUserLogin.CurrReadAllOpt._printTradeInfo.CustType = "0";

            topLeftView1.btnVip.BtnText = "录入会员";
            newRetailstProdView1.LblOriginalAmount = "0.00";
            newRetailstProdView1.LblDescAmount = "0.00";
            newRetailstProdView1.SetCount(0);

            newCommodity1.btnVip.BtnText = "录入会员";
            newCommodity1.LblOriginalAmount = "0.00";
            newCommodity1.LblDescAmount = "0.00";
            newCommodity1.SetCount(0);

            //清除会员生日（称重后自动打印时有影响）
            WeighingWidget.Tag = null;
            WeighingWidget.GoodsCode = "稳定后点选商品";
            WeighingWidget.GoodsName = "将商品放入秤盘";
            //会员的折扣率清除
            posMemberUtil = new PosMemberUtil();
            //专柜的会员清除
            CurrTransactionInfo.CurrPosMemberUtil = new PosMemberUtil();
        }
        #endregion
        /// <summary>
        /// 行点击行为
        /// </summary>
        /// <param name="retail">商品信息</param>
        private void RowClickAction_Impl(RetailProdInfo retail)
        {
            // Does nothing unless automatic popup of the card editor is switched on, or when no
            // row was given.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPopupCardEdit)
                return;
            if (retail == null)
                return;

            // With tables on, rows in Status 1 or 3 cannot be edited, and in the 交易 step refund
            // rows cannot be edited either.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) {
                //收银商品已披落单,完成 列表数据行为可编辑（待优化）
                if (retail.Status == 1 || retail.Status == 3)
                    return;
            }
            if (CurrUserLogin.Mstep == "交易" && retail.IsRefund) //目前不允许操作退货商品
                return;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                //商品编辑完或删除完不算用户操作，要刷新处理，遂执行下句
                txtCodeSaleView.Focus();
            }


            _log.Debug("点击了左侧菜单列表商品" + retail.GoodsName);
            // The editor is opened with the row and 4, and is disposed on exit. It is placed
            // beside the list when the right panel is at least as wide as the editor, and centred
            // on the parent otherwise.
            using (FrmCardDetailEdit _frmCardDetailEdit = new FrmCardDetailEdit(retail, 4))
            {
                if (pnlRight.Width >= _frmCardDetailEdit.Width)
                    _frmCardDetailEdit.Location = GetEditWindowLocation(_frmCardDetailEdit.Height);
                else
                    _frmCardDetailEdit.StartPosition = FormStartPosition.CenterParent;
                _log.DebugFormat("FrmCardDetailEdit父窗体：{0}", this.FindForm()?.Name);
                // Only an OK result passes the edited view model to EditCard; a cancel leaves the
                // row as it was.
                if (_frmCardDetailEdit.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    //修改firm
                    _frmMainController.EditCard(_frmCardDetailEdit.ViewModel, retail, this.FindForm());
                }
            }
            (this.Parent).Focus();
        }

        /// <summary>
        /// Returns a fixed x of 80 and a y that centres the window over the control's height plus a
        /// 47-pixel top offset. For example, a height of 700 and a window height of 400 give (47 +
        /// 700 - 400) / 2 = 173 with integer division.
        /// </summary>
        private Point GetEditWindowLocation(int windowHeight)
        {
            const int containerTop = 47;
            int windowY = (containerTop + this.Height - windowHeight) / 2;
            var location = new Point(80, windowY);
            return location;
        }
        #region 商品点击事件
        #region  零售模式下自定义的按钮
        /// <summary>
        /// Reacts to the goods panel gaining focus by reading the selected goods. With tables on,
        /// focus then moves back to the code box. Errors are only logged.
        /// </summary>
        private void NewcellProd_Enter(object sender, EventArgs e)
        {
            _log.Debug("NewCommodity 页面点击了左侧菜单列表");
            try
            {
                _frmMainController.GetselectGoodsInfo();
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    //商品编辑完或删除完不算用户操作，要刷新处理，遂执行下句
                    txtCodeSaleView.Focus();
                }
            }
            catch (Exception ex)
            {
                _log.Error("NewCommodity 页面显示菜品操作详情异常", ex);
            }
        }

        #endregion

        #endregion
        #region 重载行为
        /// <param name="isNotNeedPromotion">是否需要促销  true:不需要促销</param>
        public void UpdatePlu(bool isNotNeedPromotion=false)
        {
            _frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), true, isNotNeedPromotion, false, true, true, "", false, this.FindForm(), false, false, false);
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                //商品编辑完或删除完不算用户操作，要刷新处理，遂执行下句
                txtCodeSaleView.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Shows the last four characters of the current sale number in the top label, then
        /// refreshes the last-order information. The sale number must be at least four characters
        /// long.
        /// </summary>
        public void setini()
        {
            topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            RefreshLastOrderInformation();
        }
    }
}
