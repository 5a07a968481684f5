/*
 * Handles the main chooser form's background work: applying pushed data updates, the
 * shift-handover dialog, refreshing the goods area for each launch mode, AI scale recognition,
 * showing member details and replaying buffered scanner input. The AI part runs a thread-pool loop
 * that reads the scale weight about every 40 ms. That loop shares _aiPaused (read and written
 * through Interlocked), _isAiPluWeightUsed, _isAiPluWeightChanged, _sessionId and
 * _isGoodsSearchPanelVisibleByAi with the UI-thread handlers. InitAi reads _ctsAi.Token, so _ctsAi
 * must exist before it runs, and CloseAi pauses then cancels the loop. Recognition results go to
 * the wholesale form when that edition is active and _formMain exists, and otherwise to the fresh
 * retail form.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.ai.api;
using belbebex.core.@extension;
using belbebex.core.mvc;
using belbebex.pos.ai.scale;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.enums;
using belbebex.pos.models;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.Models;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.Service.melnolia.Cache;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows.Forms;
using JsonUtil = belbebex.pos.utils.JsonUtil;
using PosTableControl = belbebex.wpos.App.Components.PosTableView.PosTableModel.PosTableControl;

namespace belbebex.wpos.App.POS.POSMain
{
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;
    public sealed partial class NewFrmMainChoose : Form
    {

        /// <summary>
        /// Applies jaUpdate only when no update is in progress and CurrRetailProdInfo holds no
        /// entry with IsDel false. After applying it, the method may ask about a restart, start a
        /// manual download, rebuild the goods cache or refresh the goods area. IsAutoUpdating is
        /// cleared in the finally block, so it is also cleared after the early return that follows
        /// ShowDownload.
        /// </summary>
        private void AutoUpdate(JArray jaUpdate)
        {
            if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating == false)
            {

                // This check comes before anything is reset, so a skipped update leaves the update
                // model exactly as it was.
                if (CurrUserLogin.CurrRetailProdInfo.Count(x => x.IsDel == false) == 0)
                {
                    if (PosMainChooseController == null)
                    {
                        // Returning here skips both Back2Original and the finally block, so
                        // IsAutoUpdating is not touched on this path.
                        return;
                    }
                    // Resets the update model before jaUpdate is applied, so the flags checked
                    // below start from their original values.
                    CurrUserLogin.GetInstance().AutoUpdateModelInfo.Back2Original();
                    try
                    {
                        PosMainChooseController.AutoUpdateData(jaUpdate);

                        if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.AutoUpdateVerify != null)
                        {
                            // Invoke is synchronous, so this thread waits for the user's choice
                            // before checking the manual-pull and recache flags.
                            this.Invoke(new Action(() =>
                            {
                                var verifyText = CurrUserLogin.GetInstance().AutoUpdateModelInfo.AutoUpdateVerify.Value.Value;
                                // OK restarts the application. Any other result stores the verify
                                // key and value under NoVerifyOperationType through
                                // CreateOrUpdate.
                                var result = FrmHelper.ShowCancelOkDialog(this, verifyText);
                                if (result == DialogResult.OK)
                                {
                                    //重启应用
                                    Application.Restart();
                                }
                                else
                                {
                                    //创建拉取任务
                                    var kvp = CurrUserLogin.GetInstance().AutoUpdateModelInfo.AutoUpdateVerify.Value;
                                    AutoUpdateModelEx.CreateOrUpdate(CurrUserLogin.GetInstance().AutoUpdateModelInfo.NoVerifyOperationType, kvp.Key, kvp.Value);
                                }
                            }));
                        }

                        //1.轻提示是否执行手动拉取
                        if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData)
                        {
                            // Shows the loading message on the UI thread and then starts the
                            // download. Clearing the flag and returning skips the recache and
                            // refresh steps, while the finally block still clears IsAutoUpdating.
                            this.Invoke(new Action(() =>
                            {
                                FrmHelper.GetInstance().LoadingShow(this, "检测到后台更新大量数据,开始执行数据更新！");
                            }));
                            ShowDownload();
                            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData = false;
                            return;
                        }
                        //2.一定时间后(重新缓存)
                        else if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods)
                        {
                            // Reached only when no manual pull is needed. It rebuilds the cashier
                            // goods cache from the current options: the category display mode,
                            // effective goods, packages and PLU goods.
                            CurrCache.StartCaching(CurrUserLogin.Business, (CategoryShowModeEnum)CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode,
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective, CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages,
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses, CurrUserLogin.IsMelnolia);
                        }
                        //3.一定时间后(刷新非实时显示界面)
                        if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea)
                        {
                            // This check does not depend on the recache branch, so when both flags
                            // are set the cache is rebuilt first and the goods area is refreshed
                            // afterwards.
                            RefreshCashierGoodsArea();
                        }

                        if (_frmNewFreshMain != null)
                        {
                            // Refreshes the express-pay button whenever the fresh main form
                            // exists, whatever the launch mode.
                            _frmNewFreshMain.posBottomFunction1.RefreshExpressPayBtn();
                        }
                    }
                    finally
                    {
                        // Runs even when AutoUpdateData or the dialog throws, so a failed update
                        // does not block the next one.
                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating = false;
                    }

                }
            }
        }

        /// <summary>
        /// Works on a clone of uploadList and removes the header items by Id. Their values,
        /// together with the remaining items, are passed to the handover window. On OK, the print
        /// choices are saved if they changed and the full original list is uploaded. The dialog
        /// result is returned to the caller.
        /// </summary>
        private DialogResult PopupJiaoBanWindow(List<HandoverReconciliationUploadModel> uploadList, PosPrintController posPrintController, Dictionary<HandoverReconciliationUploadModel, bool> uploadModelsVisbal)
        {
            // 弹出交班窗口
            var uploadListLeft = JsonUtil.CloneList(uploadList);
            // An empty string is passed when no user right is loaded.
            string cashierCodeForReset = CurrUserLogin.CurrentUserRight != null ? CurrUserLogin.CurrentUserRight.CashierCode : "";

            // When no base-coin item exists, Remove gets null and returns false, so this item may
            // be absent. The next three Ids use First, which throws InvalidOperationException when
            // one of them is missing.
            uploadListLeft.Remove(uploadListLeft.FirstOrDefault(item => item.Id == "base-coin"));

            // Only the clone is trimmed, so the uploadList later given to UploadDataAsync still
            // holds these header items.
            var m = uploadListLeft.First(item => item.Id == "base-cashier");
            uploadListLeft.Remove(m);
            string cashierCode = m.Value;

            m = uploadListLeft.First(item => item.Id == "business-time");
            uploadListLeft.Remove(m);
            string begintime = m.Value;

            m = uploadListLeft.First(item => item.Id == "delivery-time");
            uploadListLeft.Remove(m);
            string endtime = m.Value;
            // The window receives the inverses of the NotPrint flags, so true means "print". The
            // using block disposes the window after its result and checkbox values have been read.
            using (FrmHandoverWindow frmHandoverWindow = new FrmHandoverWindow(cashierCodeForReset, cashierCode, begintime, endtime,
                          !CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBan, !CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail,
                          uploadListLeft, uploadModelsVisbal))
            {
                _log.Debug("FrmHandoverWindow created");
                //以此窗体为父窗体弹出
                frmHandoverWindow.TopMost = true;
                DialogResult result = frmHandoverWindow.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    _log.Debug("确认交班");
                    FrmHelper.GetInstance().LoadingShow(this, "保存交班信息...");
                    // Saves only when a choice differs from the stored flag. Example:
                    // NotPrintJiaoBan is true and the user ticks print, so IsPrintReport is true;
                    // !true is false, which differs from true, so both flags are rewritten and the
                    // config is written to printconfig.pos as JSON with that date format.
                    if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBan != !frmHandoverWindow.IsPrintReport ||
                        CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail != !frmHandoverWindow.IsPrintReportDetail)
                    {
                        CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBan = !frmHandoverWindow.IsPrintReport;
                        CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail = !frmHandoverWindow.IsPrintReportDetail;
                        var posConfigBc = new PosConfigBC();
                        var str = JsonUtil.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig, "yyyy-MM-dd HH:mm:ss");
                        posConfigBc.SavePosConfig(str, "printconfig.pos");
                    }

                    FrmHelper.GetInstance().LoadingShow(this, "上传交班信息...");
                    _log.Debug("上传交班信息");
                    // Uploads the complete original list, not the trimmed copy shown in the
                    // window.
                    posPrintController.UploadDataAsync(uploadList);
                }
                else
                {
                    _log.Debug("取消交班");
                }
                // Returned from inside the using block; the window is disposed after the value has
                // been taken.
                return result;
            }
        }


        /// <summary>
        /// 重新拉取商品信息
        /// </summary>
        private void RefreshCashierGoodsArea()
        {
            //桌台
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
            {
                // In table launch mode, fast collect-money refreshes the fresh main form.
                // Otherwise only the ordering table-goods form is refreshed, and with neither
                // option set nothing is refreshed.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney)
                {
                    if (_frmNewFreshMain != null)
                    {
                        if (_frmNewFreshMain.InvokeRequired)
                        {
                            // From a non-UI thread the refresh is sent to the form's thread, and
                            // the return stops RefreshBodyData from also being called directly on
                            // the wrong thread.
                            _frmNewFreshMain.SafeInvokeAndClose(() =>
                            {
                                _frmNewFreshMain.RefreshBodyData();
                            });
                            return;
                        }

                        _frmNewFreshMain.RefreshBodyData();
                    }
                }
                else
                {
                    if (CurrUserLogin.CurrReadAllOpt.IsDianCan)
                    {
                        // Always routed through this form, whatever the calling thread, and
                        // refreshes the body of the FrmNewTableGoods instance.
                        this.SafeInvokeAndClose(() =>
                        {
                            FrmNewTableGoods.Instance.frmNewMain1.RefreshBodyData();
                        });
                        return;
                    }
                }
            }
            //批发
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosEnums.XiTongType.PiFa && _formMain != null)
            {
                if (_formMain != null)
                {
                    if (_formMain.InvokeRequired)
                    {
                        _formMain.SafeInvokeAndClose(() =>
                        {
                            _formMain.RefreshBodyData();
                        });
                        return;
                    }

                    _formMain.RefreshBodyData();
                }
            }
            //零售
            else
            {
                // Retail and every other edition end up here; when _frmNewFreshMain is null
                // nothing is refreshed.
                if (_frmNewFreshMain != null)
                {
                    if (_frmNewFreshMain.InvokeRequired)
                    {
                        _frmNewFreshMain.SafeInvokeAndClose(() =>
                        {
                            _frmNewFreshMain.RefreshBodyData();
                        });
                        return;
                    }

                    _frmNewFreshMain.RefreshBodyData();
                }
            }
        }


        /// <summary>
        /// 展示商品查询面板
        /// </summary>
        private void ShowGoodsSearchPanelByAi()
        {
            // Only records that AI opened the search panel. Modes 1, 3 and 5 of
            // HideGoodsSearchPanel, and the retrieve action, read or clear this flag.
            if (!_isGoodsSearchPanelVisibleByAi)
            {
                _isGoodsSearchPanelVisibleByAi = true;
            }
        }

        /// <summary>
        /// 隐藏商品查询面板
        /// </summary>
        private void HideGoodsSearchPanel(object sender, int mode)
        {
            // Without an AI activation code every mode is ignored, including the resume done in
            // the default branch.
            if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
            {
                return;
            }

            // Modes 1 and 5 both retrieve the panel only if AI opened it; mode 1 clears the flag
            // here, while in mode 5 the retrieve action clears it. Mode 2 retrieves
            // unconditionally, mode 3 only clears the flag and mode 4 does nothing. Any other
            // value, such as 0 or 6, resumes AI.
            switch (mode)
            {

                // 放置秤上
                case 1:
                    if (_isGoodsSearchPanelVisibleByAi)
                    {
                        _isGoodsSearchPanelVisibleByAi = false;
                        // The null-conditional call tolerates calls made before InitAi has
                        // assigned the action.
                        _actionRetrieveGoodsSelectPanel?.Invoke(this);
                    }
                    break;

                // 自动门磁
                case 2:
                    _actionRetrieveGoodsSelectPanel?.Invoke(this);
                    break;

                // 秤体变化/购区变为空
                case 3:
                    if (_isGoodsSearchPanelVisibleByAi)
                    {
                        _isGoodsSearchPanelVisibleByAi = false;
                    }
                    break;

                // 重量低于最小值或秤体下降
                case 5:
                    if (_isGoodsSearchPanelVisibleByAi)
                    {
                        // The flag is not cleared here; the retrieve action sets it to false once
                        // it runs on the UI thread.
                        _actionRetrieveGoodsSelectPanel?.Invoke(this);
                    }
                    break;

                case 4:
                    break;

                //再次开启自动识别
                default:
                    // Clearing the used flag lets the loop run a new detection the next time the
                    // weight reaches the minimum.
                    ResumeAi();
                    _isAiPluWeightUsed = false;
                    break;


            }
        }

        /// <summary>
        /// AI 选择后执行回调
        /// </summary>
        private void AiChoose(object sender, RetailProdInfo p, int markType)
        {
            // Under _aiMarkLocker, marks the chosen product as Bad against the current detection
            // session, but only while either main form's controller is in real-time mode.
            // _sessionId is cleared after the attempt and also when an exception occurs. The early
            // return for a missing activation code leaves _sessionId unchanged.
            try
            {
                lock (_aiMarkLocker)
                {
                    if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
                    {
                        return;
                    }

                    // On the OS platform the mark is sent without checking _sessionId, so it can
                    // carry an empty session. Other platforms require a non-empty session.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform == "OS")
                    {

                        // Real-time mode on either form is enough to send the mark.
                        if ((_frmNewFreshMain != null && _frmNewFreshMain._frmMainController.IsRealTime) ||
                            (_formMain != null && _formMain._frmMainController.IsRealTime))
                        {
                            AiDriverManager.GetPluAi().Mark(AiConstants.MarkType.Bad, p.GoodsCode, p.GoodsName, _sessionId);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(_sessionId))
                        {
                            //跟进session参数去判断此时AI进入的模式！
                            if ((_frmNewFreshMain != null && _frmNewFreshMain._frmMainController.IsRealTime) ||
                                (_formMain != null && _formMain._frmMainController.IsRealTime))
                            {
                                AiDriverManager.GetPluAi().Mark(AiConstants.MarkType.Bad, p.GoodsCode, p.GoodsName, _sessionId);
                            }
                        }
                    }
                    // A later choice made without a new detection therefore finds the session
                    // empty and, on platforms other than OS, sends no mark.
                    _sessionId = string.Empty;
                }
            }
            catch (Exception e)
            {
                // The error is shown to the user and the session is cleared, so the next call does
                // not reuse it.
                _log.Error("AI 标记错误", e);
                WindowsControl.ShowTextWindows(this, "AI 标记错误：" + e.Message);
                _sessionId = string.Empty;
            }
        }

        /// <summary>
        /// 初始化AI
        /// </summary>
        private void InitAi()
        {
            // When called off the UI thread, the action re-posts itself with BeginInvoke. On the
            // UI thread it cancels the current selection on the wholesale form or the fresh form,
            // passing AiPermanentMode, and then clears the AI visibility flag.
            _actionRetrieveGoodsSelectPanel = (Control ctl) =>
            {
                if (ctl.InvokeRequired)
                {
                    ctl.BeginInvoke(_actionRetrieveGoodsSelectPanel, new object[] { ctl });
                    return;
                }

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosEnums.XiTongType.PiFa && _formMain != null)
                {
                    _formMain?.btnCancelClick(null, CurrUserLogin.CurrReadAllOpt.PosOptPrm.AiPermanentMode);
                }
                else
                {
                    _frmNewFreshMain?.BtnCancelClick(null, CurrUserLogin.CurrReadAllOpt.PosOptPrm.AiPermanentMode);
                }
                _isGoodsSearchPanelVisibleByAi = false;
            };

            // Ignores results while AI is paused. Otherwise it switches the target form to the
            // code-sale view and sends the goods with the flag true. Calls from other threads are
            // re-posted with the same goods list.
            _actionHandlePluAiResult = (Control ctl, List<GoodTemp> goods) =>
            {
                if (IsAiPaused())
                {
                    return;
                }

                // BeginInvoke needs a created handle, so a control without a handle, or one that
                // is disposed, gets a log entry instead.
                if (ctl.IsHandleCreated && !ctl.IsDisposed)
                {
                    if (ctl.InvokeRequired)
                    {
                        ctl.BeginInvoke(_actionHandlePluAiResult, new object[] { ctl, goods });
                        return;
                    }

                    try
                    {
                        _log.DebugFormat("AI 识别结果：{0} 条", goods?.Count);
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosEnums.XiTongType.PiFa && _formMain != null)
                        {
                            _formMain.CodeSaleView_Click(null, null);
                            _formMain.SendResultOfCurrGoods(goods, true);
                        }
                        else
                        {
                            // When the wholesale form is not in use, this path needs
                            // _frmNewFreshMain; any exception raised here is caught and logged
                            // below.
                            _frmNewFreshMain.CodeSaleView_Click(null, null);
                            _frmNewFreshMain.SendResultOfCurrGoods(goods, true);
                        }
                    }
                    catch (Exception e)
                    {
                        _log.Error("AI 刷新界面发生错误", e);
                    }
                }
                else
                {
                    _log.ErrorFormat("{0} 句柄不存在或已销毁，参数：{1}", ctl.GetType().Name, goods);
                }
            };

            // The token from _ctsAi is passed as the work item's state and cast on each pass of
            // the loop. Every pass, including each continue, goes through the finally block's 40
            // ms sleep, which gives roughly 25 weight checks per second.
            ThreadPool.QueueUserWorkItem((object cancelToken) =>
            {
                try
                {

                    // Clears any earlier pause, so detection is active as soon as the loop starts.
                    ResumeAi();
                    Thread.CurrentThread.Priority = ThreadPriority.Highest;

                    while (!((CancellationToken)cancelToken).IsCancellationRequested)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode) ||
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            {
                                continue;
                            }

                            // ReceiveWeight is a string; it is parsed and scaled by 1000 before
                            // being compared with AI_MiniWeight, so "0.125" becomes 125.
                            var receiveWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight;

                            // Example with AI_MiniWeight 50: "0.030" gives 30, which is below 50,
                            // so the used flag is cleared and the loop is ready for the next item.
                            // "0.125" gives 125, which is at least 50, so if the weight has not
                            // been used yet it is marked as changed. A string that fails to parse
                            // leaves weight3 at 0.
                            if (double.TryParse(receiveWeight, out var weight3) &&
                                Convert.ToInt32(weight3 * 1000) < CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_MiniWeight)
                            {
                                _isAiPluWeightUsed = false;
                            }
                            else if (_isAiPluWeightUsed == false && Convert.ToInt32(weight3 * 1000) >= CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_MiniWeight)
                            {
                                _isAiPluWeightChanged = true;
                            }


                            // Detection goes ahead only when the weight has reached the minimum
                            // since the last detection and that weight has not been used yet.
                            if (_isAiPluWeightUsed || !_isAiPluWeightChanged)
                            {
                                continue;
                            }

                            if (IsAiPaused())
                            {
                                continue;
                            }

                            //将重量压入缓存
                            AiScaleManager.PushScaleData(Convert.ToInt32(weight3 * 1000), 5);
                            // Also stops when the scale is not stable and JudgeScaleDown, called
                            // with the same 5 that was given to PushScaleData, reports a drop. The
                            // changed flag is reset and mode 5 retrieves the panel if AI had
                            // opened it.
                            if (Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_MiniWeight) > Convert.ToInt32(weight3 * 1000) ||
                                (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable && AiScaleManager.JudgeScaleDown(5)))
                            {
                                //处理之前的使用标示符
                                _isAiPluWeightChanged = false;
                                HideGoodsSearchPanel(this, 5);
                                continue;
                            }

                            if (Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_MiniWeight) > Convert.ToInt32(weight3 * 1000))
                            {
                                continue;
                            }

                            //变稳定后再处理
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_DiscernSpeed != 0 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                            {
                                continue;
                            }

                            //显示商品窗口 
                            ShowGoodsSearchPanelByAi();
                            // Marked before Detect, so one placed weight leads to one detection
                            // until the weight falls below the minimum or mode-default of
                            // HideGoodsSearchPanel clears the flag.
                            _isAiPluWeightUsed = true;
                            _sessionId = string.Empty;
                            var goodTemps = new List<GoodTemp>();
                            var plus = AiDriverManager.GetPluAi().Detect();
                            if (plus != null)
                            {
                                // The first result's session id is kept so that AiChoose can mark
                                // a later choice against this detection.
                                _sessionId = plus.FirstOrDefault().SessionId;
                                // 获取商品
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosEnums.XiTongType.PiFa
                                    && _formMain != null)
                                {
                                    goodTemps = _tradeProdBc.GetGoodsByCode(plus, 8);
                                }
                                else
                                {
                                    goodTemps = _tradeProdBc.GetGoodsByCode(plus, 8);
                                }
                                // Passes this form as the control, so the handler marshals the
                                // goods onto the UI thread.
                                _actionHandlePluAiResult.Invoke(this, goodTemps);
                            }
                            else
                            {
                                _sessionId = string.Empty;
                            }
                        }
                        catch (Exception e)
                        {
                            _log.Error("AI 识别错误", e);
                        }
                        finally
                        {
                            // The sleep in finally also paces passes that ended in continue or in
                            // a caught exception.
                            Thread.Sleep(40);
                        }
                    }
                }
                catch (Exception err)
                {
                    // Catches failures outside the per-pass try, such as the token cast or setting
                    // the thread priority; the loop then ends.
                    _log.Error("AI 识别线程错误", err);
                }
                finally
                {
                    _log.Info("AI 识别线程结束");
                }
            }, _ctsAi.Token);
        }

        /// <summary>
        /// 关闭AI识别商品
        /// </summary>
        private void CloseAi()
        {
            // Pausing first makes any result handler that is already queued return early.
            // Cancelling ends the loop at its next check. Setting _ctsAi to null makes a second
            // call do nothing.
            PauseAi();
            if (_ctsAi != null)
            {
                _ctsAi.Cancel();
                _ctsAi.Dispose();
                _ctsAi = null;
            }
        }


        #region 辅助

        /// <summary>
        /// 检测AI是否暂停
        /// </summary>
        /// <returns></returns>
        private bool IsAiPaused()
        {
            // _aiPaused holds 0 for active and any other value for paused. Interlocked.Read keeps
            // the 64-bit read atomic across the worker thread and the UI thread.
            return Interlocked.Read(ref _aiPaused) != 0;
        }

        /// <summary>
        /// 暂停
        /// </summary>
        private void PauseAi()
        {
            Interlocked.Exchange(ref _aiPaused, 1);
        }

        /// <summary>
        /// 激活Ai
        /// </summary>
        private void ResumeAi()
        {
            Interlocked.Exchange(ref _aiPaused, 0);
        }

        /// <summary>
        /// 激活并清理残留界面
        /// </summary>
        private void ResumeAiAndUpdateUi()
        {
            // AI is resumed only when an activation code is set, but the weighing widget is
            // refreshed in every case.
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
            {
                ResumeAi();
                _isAiPluWeightUsed = false;
            }

            //清理残留界面
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosEnums.XiTongType.PiFa && _formMain != null)
            {
                // The wholesale path returns after refreshing its own widget, so only one form's
                // widget is refreshed.
                _formMain.WeighingWidget.FreshAIAndWeightRecognition();
                return;
            }
            _frmNewFreshMain.WeighingWidget.FreshAIAndWeightRecognition();
        }

        #endregion 辅助



        /// <summary>
        /// When vipId is greater than 0, posMember is replaced by the looked-up member; otherwise
        /// showText becomes empty and posMember is left unchanged.
        /// </summary>
        public void setVip(long vipId, ref string showText, ref PosMember posMember)
        {
            showText = GetVipInfo(vipId, ref posMember);
        }

        /// <summary>
        /// 设置会员信息
        /// </summary>
        /// <param name="strViptext"></param>
        /// <param name="posMember"></param>
        /// <param name="istable"></param>
        public void SetBillInfo(string strViptext, PosMember posMember, bool istable = false)
        {

            #region 会员信息

            // Member details are applied when the POS is not launched in table mode, or when the
            // call is made for a table. In the retail branch, FrmNewFreshMain is created if it
            // does not exist yet.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || istable)
            {
                //判断是否批发
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosEnums.XiTongType.PiFa && _formMain != null)
                {
                    // The button text and CustType "2" are set only with a cloud connection and
                    // non-empty text. With a cloud connection the member is attached even when the
                    // text is empty. The cart amount is refreshed in every case.
                    if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                        {
                            if (!string.IsNullOrEmpty(strViptext))
                            {
                                _formMain.topLeftView1.btnVip.BtnText = strViptext;
                                // The wholesale form shows the member on two buttons, so both are
                                // updated.
                                _formMain.newCommodity1.btnVip.BtnText = strViptext;
                                CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
                            }
                            _formMain._isPreVip = true;
                            _formMain.posMemberUtil.posMember = posMember;
                        }
                    }
                    _formMain._frmMainController.RefreshShoppingCartAmount();
                }
                else
                {
                    if (_frmNewFreshMain == null)
                    {
                        _frmNewFreshMain = new FrmNewFreshMain();
                    }

                    if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                        {
                            if (!string.IsNullOrEmpty(strViptext))
                            {
                                _frmNewFreshMain.topLeftView1.btnVip.BtnText = strViptext;
                                CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
                            }
                            _frmNewFreshMain._isPreVip = true;
                            _frmNewFreshMain.posMemberUtil.posMember = posMember;
                        }
                    }
                    _frmNewFreshMain._frmMainController.RefreshShoppingCartAmount();
                }
            }

            // A call for a table in table launch mode goes to collect money; every other call goes
            // to the cashier view.
            if (istable && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                //直接到收银页面
                BtnClollectMoney_CCClick(null, null);
            }
            else
            {
                //直接到收银页面
                BtnCashier_CCClick(null, null);
            }

            #endregion
        }

        /// <summary>
        /// 设置桌台单据信息
        /// </summary>
        /// <param name="mPosSaleOrder"></param>
        /// <param name="mPosTableControl"></param>
        public void SetLaunchTableBillInfo(PosSaleOrder mPosSaleOrder, PosTableControl mPosTableControl)
        {
            // Switches to the cashier view first, then adds the order's meals to the table view if
            // it exists and refreshes only that table's control.
            BtnCashier_CCClick(null, null);
            if (_tableMain != null)
            {
                _tableMain.AddMeals(mPosSaleOrder, mPosTableControl);
                _tableMain.RefreshTable(new List<PosTableControl> { mPosTableControl });
            }
        }



        /// <summary>
        /// 获取会员信息
        /// </summary>
        /// <param name="vipId"></param>
        /// <param name="posMember"></param>
        private string GetVipInfo(long vipId, ref PosMember posMember)
        {
            // For vipId greater than 0, VipID is stored on the sale even if the lookup fails. When
            // the API result is not "SUCCESS", posMember stays a new empty PosMember with no
            // vipcode, so no text is built. On success it builds a name line and a balance/points
            // line and fills the sale's member fields.
            string showText = string.Empty;
            if (vipId > 0)
            {
                CurrUserLogin.CurrSaleTradeInfo.VipID = vipId;
                posMember = new PosMember();
                var result = PosApi.QryVipById(vipId.ToString());
                var ret = JsonUtil.JsonToJObject(result);
                if ("SUCCESS".Equals((string)ret["result"]))
                {
                    var jsonObj = (JObject)ret["data"];
                    posMember = DowloadBaseData.JsonToPosMember(jsonObj);
                }

                if (posMember != null && !string.IsNullOrEmpty(posMember.vipcode))
                {
                    CurrUserLogin.CurrSaleTradeInfo.VipCode = posMember.vipcode;
                    CurrUserLogin.CurrSaleTradeInfo.VipName = posMember.vipname;
                    CurrUserLogin.CurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(posMember.gradeid);//订单中会员类型
                    CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
                    // The identifier shown is, in order of preference, the phone number masked
                    // through GetVipEncryptPhone, then idcode, then vipcode.
                    string memberLine = posMember.vipname + "  " + (!String.IsNullOrEmpty(posMember.phone1) ? PosFuncPub.GetVipEncryptPhone(posMember.phone1) :
                         (String.IsNullOrEmpty(posMember.idcode) ? posMember.vipcode : posMember.idcode)) + System.Environment.NewLine;
                    string balanceLine = "余额:" + (posMember.vipstore == null ? "0" : posMember.vipstore.ToString()) +
                        " 积分:" + Convert.ToInt32(posMember.remainingscore).ToString();
                    // Lines longer than 20 characters keep their first 19 characters plus "..".
                    // Example: "余额:12345.67 积分:1234567" has 22 characters and becomes "余额:12345.67
                    // 积分:1234..".
                    if (balanceLine.Length > 20)
                    {
                        balanceLine = balanceLine.Substring(0, 19) + "..";
                    }
                    showText = memberLine + balanceLine;
                }
            }
            return showText;
        }

        /// <summary>
        /// Stopping the timer makes each delay fire once. The buffered scanner text is split on CR
        /// and LF, dropping empty pieces, and each code is processed with the stored event;
        /// "123\r\n456\r\n" gives "123" and "456". If nothing is left after the split, the raw
        /// buffer is passed once. The buffer and event are then cleared for the next scan.
        /// </summary>
        private void DelayTimer_Tick(object sender, EventArgs e)
        {
            _delayTimer.Stop();
            _log.Debug("DelayTimer_Tick：");
            var scanCodes = _scanBuffer.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (scanCodes.Count() == 0)
            {
                ProcessScanInput(_scanBuffer, _currentEvent);
            }
            else
            {
                foreach (var scanCode in scanCodes)
                {
                    ProcessScanInput(scanCode, _currentEvent);
                }
            }
            _scanBuffer = string.Empty;
            _currentEvent = null;
        }
    }
}
