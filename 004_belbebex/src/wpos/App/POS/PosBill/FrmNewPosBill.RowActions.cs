/*
 * Handles the row actions on the bill list: starting a partial return, refunding a whole sale,
 * uploading unsynced sales, reloading the paged list and reprinting a receipt. The return, refund,
 * reprint and selection handlers read the selected grid row through GetCurrRow and GetCurrRowSale,
 * and they overwrite the shared _currentPosSale field on each call. The partial-return path merges
 * the cross-store refund history into the local detail and payment rows as QuantityReturned,
 * AmountReturned and AmountRefunded, then passes the remaining rows to ReturnedGoods. The return
 * and refund handlers disable their own button while they run and re-enable it in a finally block.
 * Reprinting gathers its data and prints inside an asynchronous delegate call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosBill;
using Newtonsoft.Json;
using System.Diagnostics;
using belbebex.wpos.App.Components.PosPayOut.View;

namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmNewPosBill : BaseUC
    {
        #region 列表点击详情
        /// <summary>
        /// 列表点击详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void DetailClick(object sender, EventArgs eventArgs)
        {
            // Checks run in a fixed order, and each failure shows a message and returns: cashier
            // right "138", online mode, cloud connection, a selected sale, and an uploaded sale.
            // The finally block re-enables btnRreturn on every exit, including these early
            // returns.
            try
            {
                // A null CurrentUserRight is treated the same as a refused right, and the
                // short-circuit keeps GetCashierRight from being called on null.
                if (CurrUserLogin.CurrentUserRight == null || !CurrUserLogin.CurrentUserRight.GetCashierRight("138", true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }

                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                    dlg.SetInit("离线模式无法进行此操作", false, false);
                    dlg.ShowDialog(this.FindForm());
                    dlg.Dispose();
                    return;
                }

                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "云平台链接异常，暂无法操作");
                    return;
                }
                _currentPosSale = GetCurrRowSale();
                if (_currentPosSale == null)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请先选择要操作的流水");
                    return;
                }

                // Sales with no lastsyncat value are refused here, before any cross-store lookup
                // is made.
                if (_currentPosSale.lastsyncat == null)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "流水未上传不支持退货");
                    return;
                }
                // Shortcut hints go on a second line only when table mode is off and shortcut
                // display is on. Otherwise the three buttons get their plain captions, so a
                // caption left from an earlier setting is always replaced.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue)
                {
                    btnNext.BtnText = "下一步" + "\r\n" + _qicNext;
                    btnpaymentnext.BtnText = "下一步" + "\r\n" + _qicNext;
                    btnConfirmrefund.BtnText = "确定退款" + "\r\n" + _qicNext;
                }
                else
                {
                    btnNext.BtnText = "下一步";
                    btnpaymentnext.BtnText = "下一步";
                    btnConfirmrefund.BtnText = "确定退款";
                }
             
                // The return button is reset from its hover look and disabled, so a second click
                // cannot start another return while this one runs.
                btnRreturn.BtnMouseLeave();
                btnRreturn.Enabled = false;
                //尝试跨店退货

                string crossError = string.Empty;
                // The order number comes from grid cell "a", and the flag passed here is false,
                // while RefundClick passes true. Any non-empty error text aborts before the
                // response is read.
                var crossPosSale = _posTableBc.getCrossPosSale(GetCurrRowOrderNo(),false, out crossError);
                if (!string.IsNullOrEmpty(crossError))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), crossError);
                    return;
                }
                // Every earlier refund record is flattened into one list of payment lines and one
                // list of goods lines. Records whose lists are null or empty add nothing.
                List<CrossPosRefundList> crossRefundData = crossPosSale.data.refundList;
                List<CrossPosRefundPayList> payData = new List<CrossPosRefundPayList>();
                List<CrossPosRefundDetailList> refundData = new List<CrossPosRefundDetailList>();
                if (crossRefundData != null && crossRefundData.Count > 0)
                {
                    foreach (var item in crossRefundData)
                    {
                        if (item.payList != null && item.payList.Count > 0)
                        {
                            payData.AddRange(item.payList);
                        }
                        if (item.detailList != null && item.detailList.Count > 0)
                        {
                            refundData.AddRange(item.detailList);
                        }
                    }
                }

                // Payments other than JF and HYQB are summed per payment code as absolute values,
                // so negative refund lines still give positive totals; for example, -30 and -20
                // for one code give 50. This query is lazy and runs when enumerated below, after
                // payData is complete.
                var groupedData = payData.FindAll(x => x.paymentCode != "JF" && x.paymentCode != "HYQB").GroupBy(item => item.paymentCode)
                           .Select(group => new
                           {
                               PaymentCode = group.Key,
                               TotalAmount = group.Sum(item => Math.Abs(item.payTotal))
                           });
                // JF and HYQB lines are kept one by one instead of grouped, because later they are
                // matched on payVipId as well as on code.
                List<CrossPosRefundPayList> JFData = payData.FindAll(x => x.paymentCode == "JF" || x.paymentCode == "HYQB").ToList();
                #region

                // Earlier refunded quantity and received amount are totalled per goodsId. They are
                // then matched against local detail rows whose goodsid equals that goodsId.
                var groupRefundData = refundData
                    .GroupBy(item => item.goodsId)
                    .Select(group => new
                    {
                        SkuCode = group.Key,
                        TotalQuality = group.Sum(item => item.quantity),
                        TotalReceivedAmount = group.Sum(item => item.receivedAmount)
                    });

                #endregion
                // The selected sale is read from the grid again, so _currentPosSale reflects the
                // row selected at this point.
                _currentPosSale = GetCurrRowSale();
                if (_currentPosSale != null)
                {
                    // Sales whose remark equals the literal "次卡X消费" are refused before any detail
                    // rows are loaded.
                    if (_currentPosSale != null && _currentPosSale.remark != null && _currentPosSale.remark.Equals("次卡X消费"))
                    {
                        FrmHelper.ShowOkDialog(this.FindForm(), "次卡消费，无法进行退款退货", false);
                        return;
                    }
                    List<PosSaleDetail> mListPosSaleDetail = _posReportBc.GetPosSaleDetail(_currentPosSale.id);

                    if (mListPosSaleDetail != null && mListPosSaleDetail.Count > 0)
                    {
                        // Each goods total is spread over the matching detail rows in list order,
                        // filling each row up to its own quantity. Example: 5 returned with 50
                        // received, against rows of quantity 3 (received 30) and 4. The first row
                        // gets 3 and 30, leaving 2 and 20. The second row has 4 >= 2, so it gets 2
                        // and 20 and the loop breaks.
                        foreach (var itm in groupRefundData)
                        {
                            // goodsid is compared as text with the group key, so a goodsId with no
                            // local row is ignored.
                            var table = mListPosSaleDetail.Where(p => p.goodsid.ToString() == itm.SkuCode);
                            var returnQuality = itm.TotalQuality;
                            var receivedAmount = itm.TotalReceivedAmount;
                            foreach (var r in table)
                            {
                                // Once a row can hold the whole remainder, it takes all remaining
                                // quantity and amount. Both counters drop to zero, and no later
                                // row of that goods is touched.
                                if (r.quantity >= returnQuality)
                                {
                                    r.QuantityReturned = returnQuality;
                                    r.AmountReturned = receivedAmount;
                                    returnQuality -= returnQuality;
                                    receivedAmount -= receivedAmount;
                                    break;
                                }
                                else
                                {
                                    r.QuantityReturned = r.quantity;
                                    returnQuality -= r.quantity;
                                    // For a partly filled row, the amount is capped at the row's
                                    // receivedamount (null counts as 0), so the leftover amount
                                    // carries on to the next row.
                                    if (r.receivedamount.GetValueOrDefault() < receivedAmount)
                                    {
                                        r.AmountReturned = r.receivedamount.GetValueOrDefault();
                                        receivedAmount -= r.receivedamount.GetValueOrDefault();
                                    }
                                    else
                                    {
                                        r.AmountReturned = receivedAmount;
                                        receivedAmount -= receivedAmount;
                                    }
                                }
                            }
                        }

                        // The sale counts as fully returned when no row has QuantityReturned below
                        // quantity among rows that are either not packages or are top-level
                        // packages (ispackage with no parentpackagid). Child rows of a package are
                        // not checked.
                        if (mListPosSaleDetail.FirstOrDefault(p => Convert.ToBoolean(p.QuantityReturned < p.quantity)&& (Convert.ToBoolean(p.ispackage)&& !p.parentpackagid.HasValue|| !Convert.ToBoolean(p.ispackage))) == null)
                        {
                            FrmHelper.ShowOkDialog(this.FindForm(), "当前单据商品已经全部退货，无法再次进行退货", false);
                            return;
                        }
                    }
                    else
                    {
                        FrmHelper.ShowOkDialog(this.FindForm(), "当前单据无退货商品，请查询", false);
                        return;
                    }
                    // Rows flagged isrefund are dropped only after the fully-returned check, so
                    // that check still sees them. If no rows remain, the same message is shown.
                    mListPosSaleDetail = mListPosSaleDetail.FindAll(p => !Convert.ToBoolean(p.isrefund));
                    if (mListPosSaleDetail.Count == 0)
                    {
                        FrmHelper.ShowOkDialog(this.FindForm(), "当前单据商品已经全部退货，无法再次进行退货", false);
                        return;
                    }
                    // Payment rows are stored in the shared _mlistPosSalePayment field rather than
                    // a local, and a null or empty list stops the return.
                    _mlistPosSalePayment = _posReportBc.GetPosSalePayment(_currentPosSale.id);
                    if (_mlistPosSalePayment != null && _mlistPosSalePayment.Count > 0)
                    {
                        //退款退货处理的支付方式统计
                        foreach (var itm in groupedData)
                        {
                            var table = _mlistPosSalePayment.Where(p => p.paymentcode == itm.PaymentCode);
                            var total = itm.TotalAmount;
                            foreach (var r in table)
                            {
                                if (r.amount >= total)
                                {
                                    r.AmountRefunded = total;
                                    total -= total;
                                    break;
                                }
                                else
                                {
                                    r.AmountRefunded = r.amount;
                                    total -= r.amount;
                                }
                            }
                        }

                        JFData.ForEach(pay =>
                        {
                            // Points and member-wallet refunds are matched on both the trimmed
                            // payment code and payVipId. The first matching payment row adds up
                            // every earlier refunded amount.
                            var item = _mlistPosSalePayment.FirstOrDefault(x => x.paymentcode.Trim() == pay.paymentCode && x.payVipId == pay.payVipId);
                            if (item != null)
                            {
                                // The absolute value is added to whatever AmountRefunded the row
                                // already holds, so several lines for the same code and member add
                                // up. Lines with no matching row are skipped.
                                item.AmountRefunded += Math.Abs(pay.payTotal);
                            }
                        });

                        // If every payment row already has AmountRefunded at or above its amount,
                        // nothing is left to refund and the method stops.
                        if (_mlistPosSalePayment.FirstOrDefault(p => Convert.ToBoolean(p.AmountRefunded < p.amount)) == null)
                        {
                            FrmHelper.ShowOkDialog(this.FindForm(), "当前单据已无可退金额金额，无法再次进行退款", false);
                            return;
                        }
                        // A sale paid with any of the four listed codes is refused outright,
                        // whatever amount is left. This check runs after the refundable-amount
                        // check.
                        if (_mlistPosSalePayment != null && _mlistPosSalePayment.FirstOrDefault(p => p.paymentcode == "JHTG" || p.paymentcode == "YHQ" || p.paymentcode == "MYQ" || p.paymentcode == "DYQ") != null)
                        {
                            FrmHelper.ShowOkDialog(this.FindForm(), "当前单据存在优惠券或者米雅券或者抖音券或聚合团购券，不支持部分退款", false);
                            return;
                        }
                    }
                    else
                    {
                        FrmHelper.ShowOkDialog(this.FindForm(), "当前单据无支付金额，请查询", false);
                        return;
                    }

                    Refresh(true);
                    // Only rows not flagged isrefund go on to ReturnedGoods, now carrying
                    // QuantityReturned and AmountReturned from the refund history.
                    _log.Debug("当前退款退货单据：" + _currentPosSale.salecode);
                    //进行退货
                    ReturnedGoods(mListPosSaleDetail);
                }
                else
                {
                    // This branch is reached when the second lookup of the selected sale returns
                    // null.
                    string tsmesage = "请先选择账单！";
                    FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                    dlg.SetInit(tsmesage, false, false);
                    dlg.ShowDialog(this.FindForm());
                    dlg.Dispose();
                    return;
                }
                return;
            }
            catch (Exception ex)
            {
                // Any exception from the lookups or the allocation above is logged with the sale
                // code and is not shown to the user.
                _log.Error("当前退款退货单据错误：" + _currentPosSale.salecode, ex);
            }
            finally
            {
                btnRreturn.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Looks up the sale by the Id cell of the selected row. "-999" is passed when no row can
        /// be read, and callers treat a null result as no selection.
        /// </summary>
        public PosSale GetCurrRowSale()
        {
            return _posReportBc.GetPosSaleById(GetCurrRow());
        }

        #region 方法区域

        /// <summary>
        /// Returns the Id cell as text from the keyboard-moved row when inKeyMove is set, and
        /// otherwise from the grid's current row. An empty grid or any exception, such as no
        /// current row, a bad index or a null cell, yields "-999".
        /// </summary>
        private string GetCurrRow()
        {
            if (metroGrid1.Rows.Count <= 0) return "-999";
            else
            {
                //处理键盘选择是否成功
                try
                {
                    if (inKeyMove)
                    {
                        return metroGrid1.Rows[keyMoveRowIndex].Cells["Id"].Value.ToString();
                    }
                    else
                    {
                        return metroGrid1.Rows[metroGrid1.CurrentRow.Index].Cells["Id"].Value.ToString();
                    }
                }
                catch
                {
                    return "-999";
                }
            }
        }

        /// <summary>
        /// Unlike GetCurrRow, this always uses the grid's current row and does not check inKeyMove.
        /// Any exception yields "-999".
        /// </summary>
        private string GetCurrRowOrderNo()
        {
            try
            {
                return metroGrid1.Rows[metroGrid1.CurrentRow.Index].Cells["a"].Value.ToString();
            }
            catch
            {
                return "-999";
            }
        }
        #region 列选择变化


        /// <summary>
        /// Does nothing while _isClearing is set. Otherwise it reloads the selected sale. A
        /// refunded sale disables return, whole-sale refund and anti-checkout, and any other sale
        /// enables them, then the detail grid is refreshed. A null sale leaves the buttons as they
        /// were.
        /// </summary>
        private void metroGrid1_SelectionChanged(object sender, EventArgs e)
        {
            if (this._isClearing) return;
            _currentPosSale = GetCurrRowSale();
            if (_currentPosSale != null)
            {
                if (_currentPosSale.isrefund == true)
                {
                    btnRreturn.Enabled = false;    //退货按钮
                    btnRefund.Enabled = false; //退此单

                    newPosBillTopControlView1.btnAntiCheckout.Enabled = false;
                }
                else
                {
                    btnRreturn.Enabled = true;    //退货按钮
                    btnRefund.Enabled = true; //退此单

                    newPosBillTopControlView1.btnAntiCheckout.Enabled = true;
                }

                Refresh(false);
                DetailedInformation2Grid();
            }
        }

        /// <summary>
        /// Uploads unsynced sales once online mode and a cloud connection are confirmed. Partner
        /// abnormal-payment records are re-saved by sale code first. Then each sale is sent one at
        /// a time and marked synced on success.
        /// </summary>
        private void UpdatePosBill(object sender, EventArgs eventArgs)
        {
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行此操作");
                return;
            }
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "云平台连接异常，暂无法同步");
                return;
            }
            try
            {
                #region 上传流水
                _log.Debug("同步上传");
                List<PosSale> listPostsale = _posReportBc.GetPosSaleAllNotUp(true);
                List<HZFAbnormalPaymentRecords> listHzfPost = _posReportBc.GetHZFAbnormalPaymentAllNotUp();
                // The sync button is disabled only when something is pending. With nothing to
                // upload, a message is shown and the button state is left unchanged.
                if ((listPostsale != null && listPostsale.Count > 0) || (listHzfPost != null && listHzfPost.Count > 0))
                {
                    newPosBillTopControlView1.btnSync.Enabled = false;
                }
                else
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "已全部上传");
                    return;
                }
                // 先上传合作方异常处理
                if (listHzfPost != null && listHzfPost.Count > 0)
                {
                    HZFupLoad mHZFupLoad = new HZFupLoad();
                    listHzfPost.ForEach(item =>
                    {
                        mHZFupLoad.ReSaveHZFAbnormalPaymentRecords(item.saleCode);
                        return; // 不进行处理
                    });

                }

                foreach (PosSale mPosSale in listPostsale)
                {
                    // Each sale is turned into its check object and serialized with the yyyy-MM-dd
                    // HH:mm:ss date format before upload.
                    PosSaleCheck mPosSaleCheck = _posReportBc.GetSaleCheck(mPosSale);
                    try
                    {
                        JObject JsonResultValue = JsonUtil.JsonToJObject(PosApi.SaveUploadDate(JsonUtil.ObjectToJson(mPosSaleCheck, "yyyy-MM-dd HH:mm:ss")));

                        // isSuccess is compared as upper-case text, so true, True and TRUE all
                        // count as success. On success the sale is marked synced by id.
                        if (JsonResultValue["isSuccess"].ToString().ToUpper() == "TRUE")
                        {
                            _posReportBc.UpdateSync(mPosSale.id);
                        }
                        else
                        {
                            // The first rejected sale ends the whole upload. The button is
                            // re-enabled, the response Message is shown and the lookup box is
                            // cleared. Later sales wait for the next sync.
                            newPosBillTopControlView1.btnSync.Enabled = true;
                            string smessage = "当前账单上传失败：" + (string)JsonResultValue["Message"];
                            FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                            dlg.SetInit(smessage, false, false);
                            dlg.ShowDialog(this.FindForm());
                            newPosBillTopControlView1.txtLookUp.Text = "";
                            return;
                        }

                    }
                    catch (Exception exs)
                    {
                        // An exception for one sale is only logged, and the loop moves on to the
                        // next sale, leaving that sale unsynced.
                        _log.Error("上传销售流水数据发生异常", exs);
                    }
                }
                #endregion

                newPosBillTopControlView1.txtLookUp.Text = "";

                newPosBillTopControlView1.btnSync.Enabled = true;

                // After the loop, the sale list is reloaded with empty filters and shown through
                // ShowResult.
                _PosSales = _posReportBc.GetPosSale("", "");
                #region 加载数据
                ShowResult();
                #endregion

            }
            catch (Exception ex)
            {
                _log.Error("同步上传错误：" + ex.ToString());
            }
        }

        /// <summary>
        /// Recomputes the page count from the number of sales between _startTime and _endTime, then
        /// binds the current page. Example: 45 sales at 20 per page gives ceil(2.25) = 3 pages. 0
        /// sales gives 0, which is forced to 1, and a page size of 0 also gives 1.
        /// </summary>
        private void ShowResult()
        {
            AllCountPosSales = _posReportBc.GetPosSaleAllCount(_startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));

            if (nCurrPageCount != 0)
            {
                nMaxPageNum = Convert.ToInt32(Math.Ceiling((double)AllCountPosSales / (double)nCurrPageCount));
            }
            else
            {
                nMaxPageNum = 1;
            }
            nMaxPageNum = (nMaxPageNum == 0) ? 1 : nMaxPageNum;
            // The bound page is cut from AllPosSales, not from the count query above.
            SetBindingSource(GetCurrPageData(AllPosSales));
        }

        /// <summary>
        /// 退款退货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void RefundClick(object sender, EventArgs eventArgs)
        {
            // Refunds the whole selected sale. Checks run in order: online mode, cloud connection,
            // the tuicidan right, a selected sale, an uploaded sale, then the cross-store lookup
            // with the flag true. Any failure shows a message and returns.
            try
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                    dlg.SetInit("离线模式无法进行此操作", false, false);
                    dlg.ShowDialog(this.FindForm());
                    dlg.Dispose();
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "云平台链接异常，暂无法操作");
                    return;
                }

                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.tuicidan, true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }

                _log.Debug("点击退此单");

                // The refund button is disabled during the refund. The finally block re-enables it
                // on every exit, including the early returns above this line.
                btnRefund.BtnMouseLeave();
                btnRefund.Enabled = false;

                _currentPosSale = GetCurrRowSale();
                if (_currentPosSale == null)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请先选择要操作的流水");
                    return;
                }
                if (_currentPosSale.lastsyncat == null)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "流水未上传不支持退货");
                    return;
                }
                //尝试跨店退货
                string errorMsg = "";
                // A non-empty error from the cross-store lookup stops the refund before
                // BillService is called.
                var crossRes = _posTableBc.getCrossPosSale(GetCurrRowOrderNo(),true, out errorMsg);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), errorMsg);
                    return;
                }

                string reason;
                // RefundSale returns success and gives a reason through its out parameter, and the
                // lookup box is cleared either way. A failure with an empty reason shows no
                // message and falls through to ShowResult, just as success does.
                var result = new BillService(this.FindForm()).RefundSale(_currentPosSale, out reason, false);
                newPosBillTopControlView1.txtLookUp.Text = "";
                if (!result && !string.IsNullOrEmpty(reason))
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), reason, false);
                    return;
                }
                ShowResult();
                return;
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their full text and are not shown to the user.
                _log.Error("退此单错误：" + ex.ToString());
            }
            finally
            {
                btnRefund.Enabled = true;
            }
        }
        #endregion

        #region 重打小票
        /// <summary>
        /// Prints a copy of the selected sale's receipt. Data gathering and printing run inside a
        /// delegate started with BeginInvoke, so the handler returns at once and the IAsyncResult
        /// is never waited on.
        /// </summary>
        private void RePrintClick(object sender, EventArgs eventArgs)
        {
            IsPrintandVipphon mIsPrintandVipphon = new IsPrintandVipphon();

            _currentPosSale = GetCurrRowSale();
            if (_currentPosSale != null)
            {
                Action<PosSale> action = new Action<PosSale>(mPosSale =>
                {
                    // IsPrint and VipPhon are set only when the sale has a member phone. Otherwise
                    // the object keeps its defaults.
                    if (!string.IsNullOrEmpty(mPosSale.vipPhone))
                    {
                        mIsPrintandVipphon.IsPrint = true;
                        mIsPrintandVipphon.VipPhon = mPosSale.vipPhone;
                    }

                    List<PosSaleDetail> mlistPosSaleDetail = _posReportBc.GetPosSaleDetails(mPosSale.id);
                    mlistPosSaleDetail = mlistPosSaleDetail.FindAll(item =>
                    {
                        // For a refunded sale with tableid above 0, detail rows not flagged
                        // isrefund are left out, so the reprint lists only refunded rows. Every
                        // other sale keeps all its rows.
                        if (mPosSale.isrefund == true && mPosSale.tableid > 0 && item.isrefund == false)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    });

                    List<PosSalePayment> mListPosSalePayment;
                    List<PosSaleGoodsSpec> mListPosSaleGoodsSpec;
                    if (mlistPosSaleDetail != null && mlistPosSaleDetail.Count > 0)
                    {
                        decimal tem = 0;

                        bool isConfitedBz = false;
                        bool isConfitedTem = false;
                        // Each row is compared with the next, for indexes 0 to Count-2. In a run
                        // of adjacent rows sharing a non-null DetailLocalCode, the first row's
                        // quantity is kept in tem and each later row's quantity is multiplied by
                        // it. Example: three rows with code X and quantities 2, 3, 1 become 2, 6,
                        // 2.
                        for (int i = 0; i < mlistPosSaleDetail.Count - 1; i++)
                        {
                            if (mlistPosSaleDetail[i].DetailLocalCode != null)
                            {
                                if (mlistPosSaleDetail[i].DetailLocalCode == mlistPosSaleDetail[i + 1].DetailLocalCode)
                                {
                                    isConfitedTem = true;
                                }
                                else
                                {
                                    // A change of code ends the run and resets both flags, so the
                                    // next matching pair starts a new run with a new tem.
                                    isConfitedBz = false;
                                    isConfitedTem = false;
                                }
                                if (isConfitedTem && !isConfitedBz)
                                {
                                    isConfitedBz = true;
                                    tem = mlistPosSaleDetail[i].quantity;
                                }
                                mlistPosSaleDetail[i + 1].quantity = (isConfitedTem && isConfitedBz) ? (mlistPosSaleDetail[i + 1].quantity) * (tem) : mlistPosSaleDetail[i + 1].quantity;

                            }
                            else
                            {
                                // A row without DetailLocalCode clears isConfitedBz, so the next
                                // matching pair picks up a fresh tem.
                                isConfitedBz = false;
                            }

                            // 套组子商品不计金额
                            if (mlistPosSaleDetail[i].parentpackagid != null 
                                && mlistPosSaleDetail[i].parentpackagid > 0)
                            {
                                mlistPosSaleDetail[i].salepriceactual = 0;
                                mlistPosSaleDetail[i].totalamount = 0;
                                mlistPosSaleDetail[i].receivedamount = 0;
                            }

                        }
                    }

                    // DetailsSaleQuantity is computed from the filtered rows after the quantity
                    // multiplication above, so it uses the adjusted quantities.
                    mPosSale.DetailsSaleQuantity = _posTableBc.GetDetailsSaleQuantity(mlistPosSaleDetail, mPosSale.isrefund);

                    mListPosSalePayment = _posReportBc.GetPosSalePayment(mPosSale.id);
                    // Goods specs are looked up for the filtered rows only, while payments are
                    // read by sale id.
                    mListPosSaleGoodsSpec = _posReportBc.GetPosSaleGoodsSpec(mlistPosSaleDetail);
                    PosPrintController pPrintController = new PosPrintController();

                    pPrintController.ReBillPrint(mPosSale, mlistPosSaleDetail, mListPosSalePayment, mListPosSaleGoodsSpec, true, mIsPrintandVipphon, "", false, false, true);
                });
                IAsyncResult asyncResult = action.BeginInvoke(_currentPosSale, null, null);
            }
            else
            {
                // With no sale found for the selection, a confirm dialog is shown and disposed
                // once it closes.
                string tsmesage = "请先选择账单！";
                FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                dlg.SetInit(tsmesage, false, false);
                dlg.ShowDialog(this.FindForm());
                dlg.Dispose();
            }
        }
        #endregion

        #endregion
    }
}
