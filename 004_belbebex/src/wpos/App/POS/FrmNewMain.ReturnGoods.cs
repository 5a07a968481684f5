/*
 * Handles the return-goods button: it either processes returns against an open table order or
 * switches the till into or out of a standalone return mode. After a permission check and a scan
 * check, table mode with returnable rows opens the return dialog, saves the returned rows, matches
 * local rows to the online table order's row ids and prints in the background. Otherwise takeaway
 * mode refuses, and the handler branches on CurrUserLogin.Mstep: the trade step enters return
 * mode, the return step leaves it, and the prepackaged step refuses. Every branch works on the
 * shared session state in CurrUserLogin, the form's _retailProdInfo list and the stock locks in
 * PosStackList.
 */
namespace belbebex.wpos.App.POS {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using log4net;
    using belbebex.pos.@extension;
    using belbebex.pos.model.cashierdb.table;
    using belbebex.pos.ui.Forms;
    using belbebex.pos.utils;
    using belbebex.wpos.App.Components.FrmCommonUtil;
    using belbebex.wpos.App.Components.PosMain;
    using belbebex.wpos.App.Components.PosMember.Until;
    using belbebex.wpos.App.Components.PosPayOut.View;
    using belbebex.wpos.App.Components.PosTableView;
    using belbebex.wpos.App.Components.PosTableView.PosTableModel;
    using belbebex.wpos.App.Components.PosTrade;
    using belbebex.wpos.App.Components.PosTrade.Controller;
    using belbebex.wpos.App.Components.PosTrade.Info;
    using belbebex.wpos.App.Components.PosTrade.View;
    using belbebex.wpos.App.POS.PosTableView;

    public partial class FrmNewMain : UserControl {

        /// <summary>
        /// Runs the checks in a fixed order, and each failing check returns early. Permission comes
        /// first, then the scan judgement, then the table-order return path. Later branches are
        /// reached only when the table path does not apply.
        /// </summary>
        public void btnReturnProd_Click(object sender, EventArgs e) {
            try {
                _log.Debug("FormNewMain页面点击了【退货】按钮");
                if (!_frmMainController.CurrCashier.GetCashierRight(AuthorityRight.tuicai, true, this.FindForm())) {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }
                // ScanJudgement decides whether the current order id may proceed. A false result
                // ends the click without any further message from here.
                if (!FrmNewMainController.ScanJudgement(this.FindForm(), CurrUserLogin.CurrSaleTradeInfo.PosOrderId)) {
                    return;
                }
                // The table return path runs only when at least one row is active, has a positive
                // quantity and is not yet refunded. Otherwise control falls through to the mode
                // checks below.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) {
                    if (CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 0 && p.Quantity > 0 && !p.IsRefund).ToList().Count != 0) {
                        // The warning does not stop the flow by itself. The next check returns
                        // only when no row is left that the dialog can handle.
                        if (CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 0 && p.Quantity > 0 && !p.IsRefund && p.GoodsCode != "00000000" && (p.PromotionInfo.PromotionType == (int)PromotionTypeEnum.FightGroupChoose || p.PromotionInfo.PromotionType == (int)PromotionTypeEnum.XPaY)).FirstOrDefault() != null) {
                            WindowsControl.ShowTextWindows(this.FindForm(), "奇偶促销数量促销暂不支持退货！");
                        }
                        // Because && binds tighter than ||, this reads (non-package, active,
                        // positive, not refunded and not an excluded promotion type) || the
                        // literal goods code. A row with that goods code counts as eligible
                        // whatever its other fields are.
                        if (CurrUserLogin.CurrRetailProdInfo.FindAll(p => !p.IsPackageRetail && p.Status != 0 && p.Quantity > 0 && !p.IsRefund && p.PromotionInfo.PromotionType != (int)PromotionTypeEnum.FightGroupChoose && p.PromotionInfo.PromotionType != (int)PromotionTypeEnum.XPaY || p.GoodsCode == "00000000").FirstOrDefault() == null) {
                            return;
                        }
                        // Snapshot of the trade totals. It is restored through ResetAllTradeInfos
                        // if the online table update reports an error.
                        FrmNewPayMeony.TradeInfo tradeInfos = PosCalculate.SaveTradeInfos();
                        NewPosReturnGoods from = new NewPosReturnGoods(_frmMainController);
                        from.SetInit(0);
                        if (DialogResult.OK == from.ShowDialog(this.FindForm())) {
                            this.RefreshGoodsShow();
                            // Active rows that are not refunded and have Status 0 are taken out
                            // before totals, saving and table sync. They are added back at the
                            // end, so the view keeps them while the saved sale excludes them.
                            var afterGiveBackList = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.IsRefund == false && p.Status == 0);
                            afterGiveBackList.ForEach(x => {
                                CurrUserLogin.CurrRetailProdInfo.Remove(x);
                            });
                            PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo);
                            bool isSavePlus = false;

                            #region 顶台退货
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId)) {
                                string message = string.Empty;
                                PosTableControl uc = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == CurrUserLogin.CurrSaleTradeInfo.TableId).FirstOrDefault();
                                if (uc != null) {
                                    // Pushes the adjusted rows to the table order for this table's
                                    // code. A non-empty message means failure; the returned detail
                                    // carries the online row ids.
                                    TableOrderDetail orderDetail = _posTableBc.TableOrderUpdate(CurrUserLogin.CurrRetailProdInfo, uc.Code, ref message, 2);
                                    if (!string.IsNullOrEmpty(message)) {
                                        // Rolls the totals back to the snapshot before showing the
                                        // error. Returning here skips saving and printing
                                        // entirely.
                                        PosCalculate.ResetAllTradeInfos(tradeInfos);
                                        FrmHelper.ShowOkDialog(this.FindForm(), message, false);
                                        return;
                                    }
                                    else if (orderDetail != null && orderDetail.dietOrderDetails != null && orderDetail.dietOrderDetails.Count > 0) {
                                        _log.Debug("加减商品成功,更新商品OrderRowID:" + JsonUtil.ObjectToJson(orderDetail.dietOrderDetails));
                                        foreach (var item in orderDetail.dietOrderDetails) {
                                            _log.Debug("加减商品 线上商品:" + JsonUtil.ObjectToJson(item));
                                            // An online row already linked to a non-deleted local
                                            // row needs no update, so matching moves on to the
                                            // next one.
                                            if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.OrderRowID == Convert.ToInt32(item.id) && !x.IsDel).FirstOrDefault() != null) {
                                                _log.Debug("加减商品 本地商品posOrderRowid:" + item.id + "已存在,退出本次循环");
                                                continue;
                                            }
                                            // Finds an unlinked local row (OrderRowID 0) with the
                                            // same free kind, goods id, package flag and quantity.
                                            // For example, an online item with isPackage true,
                                            // goodsId 0 and packageId 12 matches local GoodsId 12
                                            // with IsPackageRetail false. With goodsId 34 instead,
                                            // it matches GoodsId 34 with IsPackageRetail true.
                                            var retailInfo = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.OrderRowID == 0 && !x.IsDel
                                               && ((item.posFree && x.IsFree && x.FreeGoodsId == 0) || (item.isFreeOfCharge && x.IsFree && x.FreeGoodsId > 0) || (!item.posFree && !item.isFreeOfCharge && !x.IsFree))
                                               && x.GoodsId == Convert.ToInt32(((item.isPackage && item.goodsId.Obj2Int(0) == 0) ? item.packageId : item.goodsId))
                                               && x.IsPackageRetail == (item.isPackage && item.goodsId.Obj2Int(0) > 0)
                                               && x.Quantity == item.quantity).FirstOrDefault();
                                            _log.Debug("加减商品 本地商品:" + JsonUtil.ObjectToJson(retailInfo));
                                            if (retailInfo != null) {
                                                // Only the first matching row is linked. This means
                                                // two identical unlinked rows take two online items
                                                // to link both.
                                                retailInfo.OrderRowID = Convert.ToInt32(item.id);
                                                _log.Debug("加减商品 本地商品:" + retailInfo.GoodsId + "-" + retailInfo.GoodsName + "更新OrderRowID:" + item.id);
                                            }
                                        }
                                        // After the sync every row's change marker is reset to 0,
                                        // so the next table update starts from a clean state.
                                        CurrUserLogin.CurrRetailProdInfo.ForEach(x => { x.orderRowChanged = 0; });

                                    }

                                }

                            }
                            #endregion
                            // Records only the rows the dialog flagged with thisReturn as the
                            // deleted detail for this bill, table and member.
                            PosCalculate.SaveDelete_Detail(CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.thisReturn == true), 1, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);

                            // Saves the sale with the remaining rows. Printing below happens only
                            // when this save reports success.
                            bool success = _tradeProdBC.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo, posMemberUtil, 0, this.FindForm(), isSavePlus);
                            CurrUserLogin.CurrReadAllOpt.SetReturnCurrPrintTradeInfo();
                            if (success) {
                                PrintDate printInvoice = new PrintDate();
                                // The print job gets the object that JsonUtil.CopyToT builds from
                                // the current trade info. It runs on its own thread, so the UI
                                // does not wait for the printer.
                                Components.PosTrade.Info.CurrTradeInfo currRutrnTradeInfo = JsonUtil.CopyToT(CurrUserLogin.CurrSaleTradeInfo, new Components.PosTrade.Info.CurrTradeInfo());
                                printInvoice.CurrTradeInfo = currRutrnTradeInfo;
                                printInvoice.DishStatus = 0;
                                CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                                Thread m_thread = new Thread(printInvoice.run);
                                m_thread.Start();
                            }
                            this._mPosSaleOrder.remark = CurrUserLogin.Description;
                            //Deep copy
                            var dataList = _posTableBc.FindDetailListById(this._mPosSaleOrder.id, false);

                            PosCalculate.BindingData(_mPosSaleOrder, dataList.DeepCopy(), false);

                            // Restores the rows removed before saving, then refreshes the PLU
                            // display with the full list.
                            CurrUserLogin.CurrRetailProdInfo.AddRange(afterGiveBackList);
                            this.UpdatePlu(true);
                        }
                        // The dialog is disposed on both the OK and the cancel outcome of this
                        // path.
                        from.Dispose();
                        return;
                    }
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) {
                    // Reached in table mode only when no row qualified above. Active rows with
                    // quantity 0 that are not refunded mean the return has already been done.
                    if (CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 0 && p.Quantity == 0 && !p.IsRefund).ToList().Count != 0) {
                        string content = "当前商品已完成退货无法再次进入退货模式！";
                        FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                        dlg.SetInit(content, false, false);
                        dlg.ShowDialog(this.FindForm());
                        dlg.Dispose();
                        return;
                    }
                }
                // Takeaway mode always refuses. The wording depends only on whether
                // CurrUserLogin.Business is "1".
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway) {
                    if (CurrUserLogin.Business == "1") {
                        string content = "外卖模式下无法进行退菜操作！";
                        FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                        dlg.SetInit(content, false, false);
                        dlg.ShowDialog(this.FindForm());
                        dlg.Dispose();
                    }
                    else {
                        string content = "外送模式下无法进行退菜操作！";
                        FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                        dlg.SetInit(content, false, false);
                        dlg.ShowDialog(this.FindForm());
                        dlg.Dispose();
                    }
                    return;
                }
                // The trade step enters return mode. Before that, the cashier must confirm if
                // goods are already listed, and a reason must be chosen.
                if (CurrUserLogin.Mstep == "交易") {
                    bool flag = false;
                    if (this._retailProdInfo.Where(p => p.IsDel == false).Count() > 0) {
                        // Rows added through a JHTGCode block return mode until the current sale
                        // is finished.
                        if (this._retailProdInfo.FindAll(p => !string.IsNullOrEmpty(p.JHTGCode) && p.IsDel == false).Count != 0) {
                            WindowsControl.ShowTextWindows(this.FindForm(), "列表中含有前置核销券添加的商品，请完成此单交易后退货。");
                            return;
                        }
                        FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                        // With undeleted rows present, return mode is entered only when this
                        // dialog returns OK. An empty or all-deleted list skips the prompt and
                        // sets flag directly.
                        dlg.SetInit("已存在已点商品，您是否确认进入退货模式", "提示", "确定", "取消", true, false, false, false, 10);
                        if (DialogResult.OK == dlg.ShowDialog(this.FindForm())) {
                            flag = true;
                        }
                        dlg.Dispose();
                    }
                    else {
                        flag = true;

                    }
                    if (flag) {
                        FrmNewGiveBackReason fngb = new FrmNewGiveBackReason();
                        fngb.SetInit(1);
                        // Cancelling the reason dialog leaves the till in the trade step with
                        // nothing changed.
                        if (DialogResult.OK == fngb.ShowDialog(this.FindForm())) {

                            WindowsControl.ShowTextWindows(this.FindForm(), "开始进入退货状态");
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) {
                                // In table mode, rows with a positive DetailId are deleted from
                                // the waiting order before the mode switch.
                                List<int> ids = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.DetailId > 0).Distinct().Select(x => x.DetailId).ToList();
                                if (ids != null && ids.Count > 0) {
                                    this._tradeProdBC.DeleteWaitingOrderGoods(ids);
                                }
                            }
                            SetRefundBtnText("退出退货");
                            // The reason comes back through Tag. If Tag is not a GiveBackReason,
                            // RetreatReason becomes null and the reason text is left as it was.
                            CurrUserLogin.CurrSaleTradeInfo.RetreatReason = fngb.Tag as GiveBackReason;
                            if (CurrUserLogin.CurrSaleTradeInfo.RetreatReason != null) {
                                CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring = CurrUserLogin.CurrSaleTradeInfo.RetreatReason.reason;
                            }

                            //锁定库存
                            if (_retailProdInfo.Count > 0) {
                                int[] idArr = _retailProdInfo.FindAll(item => item.IsDel == false).Select(x => x.GoodsId).ToArray();
                                var querStack = CurrUserLogin.CurrReadAllOpt.PosStackList.Where(x => idArr.Contains(x.goodsid)).ToList();
                                if (querStack != null && querStack.Count > 0) {
                                    var ids = new List<string>();
                                    var sellClearNumbers = new List<decimal>();
                                    querStack.Join(_retailProdInfo.FindAll(p => p.IsDel == false), stack => stack.goodsid, retail => retail.GoodsId, (s, r) => new { s, r }).ToList().ForEach(x => {
                                        // Mstep is still the trade step here, because it changes
                                        // only further down. The sign therefore depends on
                                        // IsRefund alone. A normal row with quantity 2 lowers
                                        // lockquantity by 2, and a refunded row with quantity 2
                                        // raises it by 2.
                                        x.s.lockquantity -= x.r.Quantity * ((CurrUserLogin.Mstep == "退货" || x.r.IsRefund) ? -1 : 1);
                                        ids.Add(x.s.goodsid.ToString());
                                        sellClearNumbers.Add(x.s.quantity);
                                    });
                                    // Sends the goods ids together with each stock entry's
                                    // quantity so the goods buttons can update their sell-out
                                    // display.
                                    newClassification1.UpdateGoodsBtnBatch(ids, sellClearNumbers);
                                }
                            }
                            // When CanOtherFun(false) is false, the current rows are recorded as
                            // deleted and cleared. A failure while recording is only logged, and
                            // the list is cleared anyway.
                            if (false == PosCalculate.CanOtherFun(false)) {
                                try {
                                    if (_retailProdInfo.Count > 0) {
                                        PosCalculate.SaveDelete_Detail(_retailProdInfo, 7, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);
                                    }
                                }
                                catch (Exception exception) {
                                    _log.Error("清空数据传入后台发生故障", exception);
                                }
                                _retailProdInfo.Clear();
                                this.UpdatePlu(false);
                            }

                            // The step and TradeFlag "R" are set after the stock adjustment, so
                            // the sign logic above never sees the return step.
                            CurrUserLogin.Mstep = "退货";
                            CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "R";
                            string logMsg = "进行商品退货";
                            string logTradeType = "100";

                            TradeProdBC.WritePosLog(logMsg, logTradeType);
                            topLeftView1.BtnBillNumberForeColor = Color.Red;
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder) {
                                // Only the first bill number and order id pair is stored, and only
                                // while the collection is empty. A new sale code is then generated
                                // and the order id cleared.
                                if (this.saleOrderInfo.Count == 0) {
                                    this.saleOrderInfo.Add(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.PosOrderId);
                                }
                                PosCalculate.GetSaleCode();
                                CurrUserLogin.CurrSaleTradeInfo.PosOrderId = "";
                            }
                            // Shows the last four characters of LsNo. A shorter number makes
                            // Substring throw, and the outer catch logs that exception.
                            topLeftView1.labBillNumberText = "退货单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                            this.newCommodity1.btnTransactionStatus.Text = "退货单号";
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) {
                                this.posBottomFunction1.SetBtnPaymentText("结账");
                                this.posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
                                this.newTableBottomFunction1.SetBtnPaymentText("结账");
                            }
                        }
                        fngb.Dispose();

                    }

                    return;
                }

                // The return step leaves return mode and resets the reason to an empty
                // GiveBackReason and an empty text.
                if (CurrUserLogin.Mstep == "退货") {
                    this.OutofReturnProd();
                    CurrUserLogin.CurrSaleTradeInfo.RetreatReason = new GiveBackReason();
                    CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring = string.Empty;
                    // When CanOtherFun(true) is false, the return rows are recorded, every stock
                    // lock is zeroed and the list is cleared. This differs from entering return
                    // mode, which adjusts locks per row instead.
                    if (false == PosCalculate.CanOtherFun(true)) {
                        try {
                            if (_retailProdInfo.Count > 0) {
                                PosCalculate.SaveDelete_Detail(_retailProdInfo, 7, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);
                            }
                        }
                        catch (Exception exception) {
                            _log.Error("清空数据传入后台发生故障", exception);
                        }
                        foreach (var item in CurrUserLogin.CurrReadAllOpt.PosStackList) {
                            item.lockquantity = 0;
                        }
                        _retailProdInfo.Clear();
                        this.RefreshGoodsShow();
                        this.UpdatePlu(false);
                    }
                }
                else if (CurrUserLogin.Mstep == "预包装") {
                    // In the prepackaged step the button only shows a message. Other step values
                    // fall through without any action.
                    WindowsControl.ShowTextWindows(this.FindForm(), "预包装模式，不允许进行退货");
                }
            }
            catch (Exception exception) {
                // Any exception is logged and swallowed, so the click never propagates an error to
                // the form. Steps that already ran are not undone.
                _log.Error("FormNewMain页面点击【退货】按钮异常", exception);
            }
        }



    }
}
