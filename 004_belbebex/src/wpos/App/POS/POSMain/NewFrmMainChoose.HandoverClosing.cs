/*
 * Runs the end-of-shift path of the main POS form and the teardown that follows it. CloseForm
 * loads shift payment data on a background task while pumping the UI message loop. Depending on
 * IsReplay, it then shows either a confirmation window or a manual amount-entry dialog. After that
 * it writes the shift record through CashierLogoutInfo, prints the report and stops the scale
 * listeners. Finally it either shuts Windows down or closes the form, and closing runs the
 * OnClosing override, which stops and disposes timers, child forms and views. The steps share
 * state through the global PosOptPrm flags (inHandOverPrint, JiaoBanAndPowerOff, ScaleConnection)
 * and the form fields _isClose, _isJiaoJie and _systemShutdown.
 */
using log4net;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.POSMain.Controller;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.PosConfig.PromotionConfig;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosOrder;
using belbebex.wpos.App.POS.PosReport;
using belbebex.wpos.App.POS.PosStock;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.App.POS.PosTrade;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.CommonControl;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosStack;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
namespace belbebex.wpos.App.POS.POSMain
{
    using PosTrade = belbebex.wpos.App.Components.PosTrade;
    using ComSerialPort = belbebex.wpos.App.Components.ComSerialPort;

    public sealed partial class NewFrmMainChoose : Form
    {
        /// <summary>
        /// 关闭界面
        /// </summary>
        private void CloseForm()
        {
            // When _isClose is false the method returns before touching any handover state. It
            // only resumes AI and hides the goods search panel, so the cashier stays on the sale
            // screen.
            if (!_isClose)
            {
                ResumeAi();
                HideGoodsSearchPanel(this, 5);
                _log.Debug("交易尚未结束，不能交班！");
                return;
            }

            // Cleared before loading, so the print task started later is the only place in this
            // method that sets it to true. That task's finally block resets it again.
            PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.inHandOverPrint = false;

            // The loading overlay stays up across the later steps, and each LoadingShow call below
            // only replaces its message. Within this method it is closed explicitly only on the
            // two cancel paths.
            FrmHelper.GetInstance().LoadingShow(this, "正在加载交班数据", false);

            // The background task fills these locals and the UI thread reads them after the task
            // ends. If loading fails partway, any local not yet assigned stays null.
            List<PosPrintPayment> posList = null;
            List<PosPrintPayment> tuiKuanPosList = null;
            List<VipTradeHistory> vipTradeHistories = null;
            List<HZFAbnormalPaymentRecords> abnormalPaymentRecords = null;
            List<belbebex.pos.models.HandoverReconciliationUploadModel> uploadList = null;

            // uploadListCopy is the list that the manual-entry path extends and uploads.
            // uploadList is handed to the confirmation window on the other path.
            List<belbebex.pos.models.HandoverReconciliationUploadModel> uploadListCopy = null;

            Tuple<string, int, decimal> abnormalPaymentInfo = null;

            // The same controller instance is used for loading, opening the cash box, uploading
            // and printing below.
            PosPrintController posPrintController = new PosPrintController();

            // Item1 is the list of upload models. Item2 maps models to a bool and is passed to the
            // confirmation window.
            Tuple<List<belbebex.pos.models.HandoverReconciliationUploadModel>, Dictionary<belbebex.pos.models.HandoverReconciliationUploadModel, bool>> uploadTupe = null;

            // Loading runs off the UI thread in a fixed order, because each step consumes the
            // previous one's output: raw lists, then the abnormal-payment summary, then upload
            // models built from both.
            var task = Task.Factory.StartNew(() =>
            {
                _log.Debug("获取交班数据");

                PosMainChooseController.LoadJBData(ref posList, ref tuiKuanPosList, ref vipTradeHistories, ref abnormalPaymentRecords);

                abnormalPaymentInfo = GetAbnormalPaymentInfo(abnormalPaymentRecords);

                uploadTupe = posPrintController.LoadJiaoBanData(posList, vipTradeHistories, abnormalPaymentInfo);
                uploadList = uploadTupe.Item1;

                uploadListCopy = uploadList.CloneList();
            });

            try
            {
                _log.Info("交班数据加载开始");

                // Waiting in 50 ms slices while calling Application.DoEvents keeps the form and
                // the loading overlay repainting. A plain Wait would block the message loop until
                // loading ended. If the task faults, Wait throws an AggregateException, which
                // leaves the loop.
                do
                {
                    Application.DoEvents();
                }
                while (!task.Wait(50));

                _log.Info("交班数据加载结束");
            }
            catch (Exception ex)
            {
                // After logging, flow continues with whatever locals were assigned before the
                // failure.
                _log.Error("加载交班数据发生错误。", ex);
                if (ex is AggregateException ax)
                {
                    // Handle logs each inner exception. Because the predicate returns false for
                    // every one, Handle then throws a new AggregateException holding them, and
                    // that exception propagates out of CloseForm from inside this catch block.
                    ax.Handle(innerEx =>
                    {
                        _log.Error("InnerException: ", innerEx);
                        return false;
                    });
                }
            }

            // The handover block runs only while _isJiaoJie is set. It clears the flag at its end,
            // so a later call goes straight to the shutdown-or-close decision.
            if (_isJiaoJie)
            {
                List<TransferPaymentPrintRecord> tePrintRecords = new List<TransferPaymentPrintRecord>();

                // IsReplay 0 selects the confirmation window, and any other value takes the manual
                // amount-entry path. The printing step later treats 0 and 1 differently.
                if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 0) //交班
                {
                    // The null-conditional access covers the case where loading failed before
                    // uploadTupe was assigned.
                    DialogResult dialogResult = PopupJiaoBanWindow(uploadList, posPrintController, uploadTupe?.Item2);

                    // Any result other than OK restores the sale screen. It also clears
                    // JiaoBanAndPowerOff, so the global shutdown request is not carried into a
                    // later attempt.
                    if (DialogResult.OK != dialogResult)
                    {
                        _log.Info("取消交班");
                        PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.JiaoBanAndPowerOff = false;
                        ResumeAi();
                        HideGoodsSearchPanel(this, 5);
                        _log.Debug("页面点击取消交班，返回收银");
                        FrmHelper.GetInstance().LoadingClose();
                        return;
                    }

                    _log.Info("确认交班");
                    // The main menu singleton is disposed only after confirmation, and only when
                    // it is not already disposed.
                    if (!FrmMainMenu.GetInstance().IsDisposed)
                    {
                        FrmMainMenu.DisposeInstance();
                    }
                }
                else //对账
                {
                    //抛出交班数据
                    NewTranferInputView newTranferInputView = new NewTranferInputView();
                    _log.Debug("手输交班金额时打开钱箱");
                    // The cash box is opened before the entry dialog is shown, so the drawer is
                    // already open while amounts are typed.
                    posPrintController.OpenCashBoxAndWait5Sec(false);
                    if (newTranferInputView.ShowDialog(this) == DialogResult.OK)
                    {
                        _log.Info("交班输入完收款金额后确认交班");
                        // The dialog returns its records through Tag. Each record supplies the
                        // paymentName, amount and paymentId used below.
                        tePrintRecords = newTranferInputView.Tag as List<TransferPaymentPrintRecord>;

                        // An existing "sell-pool" node from loading is reused. Otherwise an empty
                        // one is created and appended, so the entered records always have a parent
                        // node.
                        var spm = uploadListCopy.Where(x => x.Id == "sell-pool").FirstOrDefault();
                        if (spm == null)
                        {
                            spm = new belbebex.pos.models.HandoverReconciliationUploadModel();

                            spm.Name = $"销售收入汇总";
                            spm.Id = "sell-pool";
                            List<belbebex.pos.models.HandoverReconciliationUploadModel> __childs = new List<belbebex.pos.models.HandoverReconciliationUploadModel>();
                            spm.Childs = __childs;
                            uploadListCopy.Add(spm);
                        }

                        // The "other-payment-amount" node gets its own copy of the same per-record
                        // entries, with their summed total as its Value.
                        var opc = new belbebex.pos.models.HandoverReconciliationUploadModel();

                        opc.Name = $"班次交款";
                        opc.Id = "other-payment-amount";
                        opc.DataType = "2";

                        var __childs2 = new List<belbebex.pos.models.HandoverReconciliationUploadModel>();
                        opc.Childs = __childs2;

                        // Both child lists are copied with ToList, extended in the loop, then
                        // assigned back. So spm.Childs and opc.Childs are replaced rather than
                        // changed in place.
                        var parentChilds = spm.Childs.ToList();
                        var childs = opc.Childs.ToList();

                        var __paymentAmount = 0.0M;
                        // Each record adds four entries to each node (name, count, amount and
                        // payment id), all tagged with paymentName. Count is always "1". Example:
                        // records of 100 and 50.5 add eight entries to each node, and opc.Value
                        // becomes "150.50".
                        foreach (var item in tePrintRecords)
                        {
                            parentChilds.Add(new belbebex.pos.models.HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-name",
                                Name = "名称",
                                Tag = item.paymentName,
                                Value = item.paymentName,
                                DataType = "2"

                            });

                            parentChilds.Add(new belbebex.pos.models.HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-count",
                                Name = "数量",
                                Tag = item.paymentName,
                                Value = "1",
                                DataType = "2"

                            });

                            // F2 formatting gives two decimals, so an amount of 12.5 is stored as
                            // "12.50".
                            parentChilds.Add(new belbebex.pos.models.HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-price",
                                Name = "金额",
                                Tag = item.paymentName,
                                Value = Convert.ToDecimal(item.amount).ToString("F2"),
                                DataType = "2"
                            });

                            parentChilds.Add(new belbebex.pos.models.HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-pid",
                                Name = "名称",
                                Tag = item.paymentName,
                                Value = item.paymentId.ToString(),
                                DataType = "2"

                            });


                            childs.Add(new belbebex.pos.models.HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-name",
                                Name = "名称",
                                Tag = item.paymentName,
                                Value = item.paymentName,
                                DataType = "2"

                            });
                            childs.Add(new belbebex.pos.models.HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-count",
                                Name = "数量",
                                Tag = item.paymentName,
                                Value = "1",
                                DataType = "2"

                            });
                            childs.Add(new belbebex.pos.models.HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-price",
                                Name = "金额",
                                Tag = item.paymentName,
                                Value = Convert.ToDecimal(item.amount).ToString("F2"),
                                DataType = "2"
                            });

                            childs.Add(new belbebex.pos.models.HandoverReconciliationUploadModel()
                            {
                                Id = "sell-pool-pid",
                                Name = "名称",
                                Tag = item.paymentName,
                                Value = item.paymentId.ToString(),
                                DataType = "2"

                            });
                            // The running total uses the same decimal conversion as the amount
                            // entries, so the total matches their sum before formatting.
                            __paymentAmount += Convert.ToDecimal(item.amount);
                        }

                        spm.Childs = parentChilds;
                        opc.Childs = childs;
                        opc.Value = __paymentAmount.ToString("F2");

                        uploadListCopy.Add(opc);

                        FrmHelper.GetInstance().LoadingShow(this, "上传交班信息...", false);
                        _log.Info("交班输入完收款金额后上传交班信息");
                        // The extended copy is uploaded only after both the sell-pool and
                        // other-payment-amount nodes are in place.
                        posPrintController.UploadDataAsync(uploadListCopy);
                        _log.Info("交班输入完收款金额后上传交班信息完成");
                    }
                    else
                    {
                        // Cancelling the entry dialog mirrors the confirmation-window cancel path:
                        // nothing is written, the shutdown request is cleared and the sale screen
                        // returns.
                        PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.JiaoBanAndPowerOff = false;
                        ResumeAi();
                        HideGoodsSearchPanel(this, 5);
    				    FrmHelper.GetInstance().LoadingClose();
                        return;
                    }
                }

                // From here the handover is committed. MQTT is disconnected, and then the scale
                // listener is stopped after ScaleConnection is cleared.
                PosMainChooseController.MQTTDisconnect();

                try
                {
                    FrmHelper.GetInstance().LoadingShow(this, "关闭串口调用...", false);
                    PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleConnection = false;
                    ComSerialPort.NewPointAndPointSerialPort.StopSatrtListener(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType, false);
                }
                catch (Exception ex)
                {
                    // A failure while stopping the listener is only logged at debug level and does
                    // not stop the handover.
                    _log.Debug(ex.ToString());
                }

                FrmHelper.GetInstance().LoadingShow(this, "交班数据保存中...", false);
                _log.Debug("准备执行交班写库函数");
                // The shift record is written before printing. On the confirmation path
                // tePrintRecords is still the empty list created above.
                CashierLogoutInfo(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay, posList, tePrintRecords);

                // AI is closed only when an activation code is configured. The same check runs
                // again after printing.
                if (!string.IsNullOrEmpty(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
                {
                    _log.Debug("关闭 AI");
                    CloseAi();
                }

                try
                {
                    // On the manual path tePrintRecords comes from an as cast. When it is null,
                    // the whole print step is skipped.
                    if (tePrintRecords != null)
                    {
                        // IsReplay 0 always prints. IsReplay 1 prints only when at least one
                        // amount was entered, and any other value prints nothing.
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 0 ||
                        (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 1 && tePrintRecords.Count > 0))
                        {
                            _log.Debug("交班准备完毕");

                            FrmHelper.GetInstance().LoadingShow(this, "准备打印交班对账报表...", false);
                            // On the confirmation path the cash box opens here, just before
                            // printing. The manual path already opened it before the entry dialog.
                            if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 0)
                            {
                                _log.Debug("打开钱箱");
                                posPrintController.OpenCashBoxAndWait5Sec(false);
                            }

                            FrmHelper.GetInstance().LoadingShow(this, "准备交班对账报表...", false);

                            // Printing runs on a thread-pool task, using the login time as the
                            // shift start and the current time as its end. inHandOverPrint is true
                            // only while TransferPrint runs and is reset in finally even if
                            // printing throws.
                            var printTask = Task.Run(() =>
                            {
                                _log.Debug("准备交班对账报表");
                                PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.inHandOverPrint = true;
                                try
                                {
                                    posPrintController.TransferPrint(1, posList, tePrintRecords, tuiKuanPosList, vipTradeHistories,
                                        belbebex.pos.context.ServiceLocator.CurrentUser.LoginTime.ToString(), DateTime.Now.ToString(),
                                        "", "", -1, abnormalPaymentInfo);
                                }
                                catch (Exception ex)
                                {
                                    _log.Error("交班打印错误", ex);
                                }
                                finally
                                {
                                    PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.inHandOverPrint = false;
                                }
                            });

                            // The print task is waited on only when the machine will be shut down
                            // afterwards. Otherwise this method goes on while printing may still
                            // be running.
                            if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.JiaoBanAndPowerOff)
                            {
                                _log.Debug("交班完成要关机，等待打印结束");
                                printTask.Wait();
                                _log.Debug("交班完成要关机，打印已结束");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("交班对账报表打印时出现异常", ex);
                }

                // A new MainChooseBC instance is created just for this call.
                var mainClikc = new belbebex.wpos.App.Components.PosMain.MainChooseBC();
                mainClikc.UpdateCashierLoginNum();

                try
                {
                    // The scale listener is stopped again here and AI is closed again. Any
                    // exception is logged, and the handover goes on.
                    FrmHelper.GetInstance().LoadingShow(this, "关闭串口调用...", false);
                    _log.Debug("关闭串口");
                    PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleConnection = false;
                    ComSerialPort.NewPointAndPointSerialPort.StopSatrtListener(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType, false);

                    if (!string.IsNullOrEmpty(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
                    {
                        _log.Debug("关闭 AI again");
                        CloseAi();
                    }
                }
                catch (Exception ex)
                {
                    _log.Error(ex);
                }

                _log.Debug("停止串口监听");

                //关闭串口监听
                if (_formMain != null && !_formMain.IsDisposed)
                {
                    // These handlers are detached from the ComPortHelper singleton only while each
                    // child form exists and is not disposed. OnClosing later disposes both forms.
                    belbebex.wpos.App.Components.ComSerialPort.ComPortHelper.Instance.ReceiveWeightChanged -=
                        _formMain.ComPortHelper_ReceiveWeightChanged;
                }
                if (_frmNewFreshMain != null && !_frmNewFreshMain.IsDisposed)
                {
                    belbebex.wpos.App.Components.ComSerialPort.ComPortHelper.Instance.ReceiveWeightChanged -=
                        _frmNewFreshMain.ComPortHelper_ReceiveWeightChanged;
                }

                FrmHelper.GetInstance().LoadingShow(this, "关闭关联进程...", false);

                //结束对账流程
                _log.Debug("交班处理结束");
                // Clearing _isJiaoJie marks this handover as finished.
                _isJiaoJie = false;
            }

            // JiaoBanAndPowerOff is checked even when the handover block was skipped. When it is
            // set, Windows is shut down and Close is not called here.
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.JiaoBanAndPowerOff)
            {
                FrmHelper.GetInstance().LoadingShow(this, "关机中...", false);
                // cmd.exe is started without a window and with its standard streams redirected, so
                // commands can be written to its input.
                Process process = new Process
                {
                    StartInfo =
                    {
                        FileName = "cmd.exe",
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,

                        Verb = "runas",
                    }
                };
                process.Start();
                // The shutdown command gives a two-second delay. Writing exit and closing the
                // input stream lets cmd finish.
                process.StandardInput.WriteLine("shutdown /s /t 2");
                process.StandardInput.WriteLine("exit");
                process.StandardInput.Flush();
                process.StandardInput.Close();
            }
            else
            {
                // Close raises OnClosing below, which releases timers, child forms and the MQTT
                // connection.
                Close();
            }
        }

        /// <summary>
        /// Deserializes each record's uploadJson into SalePayUnknown, counting and summing the
        /// receivedAmount of every record that yields a non-null object. Example: three records
        /// where one gives null and two give 20 and 30.5 produce a fixed label, count 2 and amount
        /// 50.5. A null or empty list returns null.
        /// </summary>
        private Tuple<string, int, decimal> GetAbnormalPaymentInfo(List<HZFAbnormalPaymentRecords> abnormalPaymentRecords)
        {
            Tuple<string, int, decimal> ret = null;

            decimal amount = 0.0m;
            int count = 0;

            if (abnormalPaymentRecords != null && abnormalPaymentRecords.Count > 0)
            {
                foreach (var item in abnormalPaymentRecords)
                {
                    var rq = JsonUtil.DeserializeJsonToObject<belbebex.wpos.App.Components.PosPayOut.Controller.SalePayUnknown>(item.uploadJson);
                    if (rq != null)
                    {
                        count++;
                        amount += rq.receivedAmount;
                    }
                }
            }

            // A tuple is returned whenever at least one record was counted, even if the total is
            // zero. Otherwise the result is null, and callers pass it on as is to LoadJiaoBanData
            // and TransferPrint.
            if (amount > 0.0m || count > 0)
            {
                ret = new Tuple<string, int, decimal>("异常支付订单", count, amount);
            }

            return ret;
        }

        //释放资源
        protected override void OnClosing(CancelEventArgs e)
        {
            // The log line records whether this close came with a close reason or only the plain
            // cancel flag.
            if (e is FormClosingEventArgs fcea)
            {
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，reason={1}, handle={2}", DateTime.Now, fcea.CloseReason, Handle);
            }
            else
            {
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，cancel_event={1}, handle={2}", DateTime.Now, e.Cancel, Handle);
            }

            // When _systemShutdown is set, the user is asked on the default desktop. Answering No
            // cancels the close, clears the flag so the next close does not ask, and returns
            // before anything is released.
            if (_systemShutdown)
            {
                var r = MessageBox.Show("检测到操作系统正在关机或注销，是否退出程序？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                if (r == DialogResult.Yes)
                {
                    e.Cancel = false;
                }
                else
                {
                    _log.Info("阻止操作系统退出，程序继续运行");
                    e.Cancel = true;
                    _systemShutdown = false;
                    return;
                }
            }

            belbebex.wpos.App.Components.CommonControl.GAC.CloseLoading(this);

            // Each timer is stopped before disposal and its field is set to null. A repeated
            // OnClosing call then skips it through the null check.
            if (_orderTimer != null)
            {
                //Stopping timer
                _orderTimer.Stop();
                _orderTimer.Close();
                _orderTimer.Dispose();
                _orderTimer = null;
            }

            if (_checkWebTimer != null)
            {
                //Stopping timer
                _checkWebTimer.Stop();
                _checkWebTimer.Close();
                _checkWebTimer.Dispose();
                _checkWebTimer = null;
            }

            if (_delayTimer != null)
            {
                _delayTimer.Stop();
                _delayTimer.Dispose();
                _delayTimer = null;
            }

            if (_periodicKillingTimer != null)
            {
                //Stopping timer
                _periodicKillingTimer.Stop();
                _periodicKillingTimer.Close();
                _periodicKillingTimer.Dispose();
                _periodicKillingTimer = null;
            }

            if (_uploadLsDataTimer != null)
            {
                _uploadLsDataTimer.Stop();
                _uploadLsDataTimer.Close();
                _uploadLsDataTimer.Dispose();
                _uploadLsDataTimer = null;
            }

            // posTopView1 is disposed only when its timer1 is also non-null.
            if (posTopView1 != null && posTopView1.timer1 != null)
            {
                posTopView1?.timer1.Stop();
                posTopView1?.Dispose();
                posTopView1 = null;
            }

            if (topControlView != null)
            {
                topControlView.Dispose();
                topControlView = null;
            }

            if (_formMain != null && !_formMain.IsDisposed)
            {
                _formMain.Dispose();
                _formMain = null;
            }

            if (_frmNewFreshMain != null && !_frmNewFreshMain.IsDisposed)
            {
                _frmNewFreshMain.Dispose();
                _frmNewFreshMain = null;
            }

            // _tableMain has its three timers stopped and disposed before the control itself. It
            // is checked only for null, not for IsDisposed.
            if (_tableMain != null)
            {
                _tableMain.timer1.Stop();
                _tableMain.timer2.Stop();
                _tableMain.timer3.Stop();
                _tableMain.timer1.Dispose();
                _tableMain.timer2.Dispose();
                _tableMain.timer3.Dispose();
                _tableMain?.Dispose();
                _tableMain = null;
            }


            if (_newOrderMain != null && !_newOrderMain.IsDisposed)
            {
                _newOrderMain.Dispose();
                _newOrderMain = null;
            }
            if (_mallOrderMain != null && !_mallOrderMain.IsDisposed)
            {
                _mallOrderMain.Dispose();
                _mallOrderMain = null;
            }

            if (_frmNewPosBill != null && !_frmNewPosBill.IsDisposed)
            {
                _frmNewPosBill.Dispose();
                _frmNewPosBill = null;
            }

            if (_frmConfigMain != null && !_frmConfigMain.IsDisposed)
            {
                _frmConfigMain.Dispose();
                _frmConfigMain = null;
            }

            if (_frmPosReport != null && !_frmPosReport.IsDisposed)
            {
                _frmPosReport.Dispose();
                _frmPosReport = null;
            }
            if (_frmNewOutOfStock != null && !_frmNewOutOfStock.IsDisposed)
            {
                _frmNewOutOfStock.Dispose();
                _frmNewOutOfStock = null;
            }
            if (_mFrmNewGoodsConfig != null && !_mFrmNewGoodsConfig.IsDisposed)
            {
                _mFrmNewGoodsConfig.Dispose();
                _mFrmNewGoodsConfig = null;
            }
            // Like _tableMain, _frmMemManage has its two timers stopped and disposed first and is
            // checked only for null.
            if (_frmMemManage != null)
            {
                _frmMemManage.timer1.Stop();
                _frmMemManage.timer2.Stop();
                _frmMemManage.timer1.Dispose();
                _frmMemManage.timer2.Dispose();
                _frmMemManage?.Dispose();
                _frmMemManage = null;
            }
            if (_newChangePrice != null && !_newChangePrice.IsDisposed)
            {
                _newChangePrice.Dispose();
                _newChangePrice = null;
            }
            if (_frmPromotionConfig != null && !_frmPromotionConfig.IsDisposed)
            {
                _frmPromotionConfig.Dispose();
                _frmPromotionConfig = null;
            }
            if (_frmPromotionConfig != null && !_frmPromotionConfig.IsDisposed)
            {
                _frmPromotionConfig.Dispose();
                _frmPromotionConfig = null;
            }

            if (_newFrmMemberMain != null && !_newFrmMemberMain.IsDisposed)
            {
                _newFrmMemberMain.Dispose();
                _newFrmMemberMain = null;
            }
            if (_ucStockMenuIndex != null && !_ucStockMenuIndex.IsDisposed)
            {
                _ucStockMenuIndex.Dispose();
                _ucStockMenuIndex = null;
            }

            // MQTT is disconnected here as well, which covers closes that never went through the
            // handover path. The controller reference is cleared afterwards.
            PosMainChooseController.MQTTDisconnect();

            PosMainChooseController = null;

            // Resets the global hand-weight display option to 0.
            PosTrade.CurrUserLogin.CurrReadAllOpt.isShowHandWeight = 0;

            _log.Debug("主界面 OnClosing exit");
        }

        /// <summary>
        /// 交班执行对应的写库函数
        /// </summary>
        private void CashierLogoutInfo(int sReplay, List<PosPrintPayment> posList, List<TransferPaymentPrintRecord> tePrintRecords)
        {
            // Writes the shift-end figures into the PosCashierWork row of the current login
            // session. CloseForm calls it after confirmation and before printing.
            _log.Debug("进入交班对账报表写库函数CashierLogoutInfo");

            // The database lock is held for the whole method, including while the not-found dialog
            // is shown modally.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var cn = ReadAllOpt.GetConnectionNew())
                    using (var db = new CashierDataContext(cn))
                    {
                        // The connection is opened explicitly if it comes back closed, so the
                        // query below does not run on a closed connection.
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                            _log.Debug("重新打开数据库连接");
                        }
                        _log.Debug("开始寻找收银员登录记录");
                        var empCode = ServiceLocator.CurrentUser.LoginName;
                        var loginTime = ServiceLocator.CurrentUser.LoginTime;
                        // The row is matched on both employee code and exact login time, which
                        // ties it to the session that started at CurrentUser.LoginTime.
                        // FirstOrDefault takes one row if several match.
                        var cashierWork = db.PosCashierWork.Where(cw => cw.empcode == empCode && cw.loginat == loginTime).FirstOrDefault();
                        _log.Debug("已执行数据库查询语句");
                        if (cashierWork != null)
                        {
                            _log.Debug("找到收银员登录信息");
                            //修改查询数据 交班写库
                            cashierWork.logoutat = DateTime.Now;
                            // Each money column takes GetOnePaymentTotal for its own payment key
                            // from posList. chuzhicount uses the same helper with a count key.
                            cashierWork.moneyck = GetOnePaymentTotal("CK", posList);
                            cashierWork.moneycsh = GetOnePaymentTotal("CSH", posList);
                            cashierWork.moneydjq = GetOnePaymentTotal("DJQ", posList);
                            cashierWork.moneyhyqb = GetOnePaymentTotal("HYQB", posList);
                            cashierWork.moneywx = GetOnePaymentTotal("WX", posList);
                            cashierWork.moneyzfb = GetOnePaymentTotal("ZFB", posList);
                            cashierWork.moneyhzf = GetOnePaymentTotal("HZF", posList);
                            cashierWork.chuzhitotal = GetOnePaymentTotal("ChuZhi", posList);
                            cashierWork.chuzhicount = GetOnePaymentTotal("ChuzhiCount", posList);
                            cashierWork.sReplay = sReplay;
                            // Both source lists are also stored as JSON with a fixed date format
                            // beside the totals.
                            cashierWork.posList = JsonUtil.ObjectToJson(posList, "yyyy-MM-dd HH:mm:ss");
                            cashierWork.tePrintRecords = JsonUtil.ObjectToJson(tePrintRecords, "yyyy-MM-dd HH:mm:ss");
                            _log.Debug("准备提交收银员交班信息");
                            // Nothing is saved until SubmitChanges. Any exception here or earlier
                            // is caught below.
                            db.SubmitChanges();
                            _log.Debug("成功提交收银员交班信息");
                        }
                        else
                        {
                            // When no row matches, nothing is written and the user gets a modal
                            // dialog.
                            _log.Error("未找到收银员登录信息，无法写入收银员下班信息！");
                            var str = "未找到收银员登录信息，无法写入收银员下班信息！";
                            var dialog = new FrmNewConfirmDialog(true, true, false);
                            dialog.SetInit(str);
                            dialog.ShowDialog(this);
                            dialog.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged. CloseForm goes on to printing and closing
                    // without the record.
                    _log.Error($"收银员登录信息写入数据库出现异常。", ex);
                }
            }
        }
    }
}
