/*
 * Runs the cashier main form's periodic connectivity check and sums payment amounts by payment
 * code. CheckWeb calls CheckWebServeStatus, which tests the local Web service, then a cloud
 * heartbeat, then the status API. On success it stores the cloud link state, may correct the
 * system clock, may start a log or database upload and an auto-update as background tasks, and
 * reconnects MQTT when the link has just come back. A false result makes CheckWeb refresh menus
 * and goods caches; a true result makes it pull notices, save each one and send a receipt.
 * _ctsCheckWeb is polled between steps so a close or hide ends the chain early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.pos.constant;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.wpos.Service.melnolia.Cache;
using belbebex.pos.utils;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View.Common;
using belbebex.wpos.App.Components.PosWeb;
using log4net;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using belbebex.core.mvc;
using belbebex.core.tts;
using belbebex.pos.ui;
using Timer = System.Threading.Timer;
using TimerCallback = System.Threading.TimerCallback;
using System.Threading;

namespace belbebex.wpos.App.POS.POSMain
{
    public sealed partial class NewFrmMainChoose
    {
        /// <summary>
        /// Sums posList values for one payment code. "ChuZhi" and "ChuzhiCount" return prebuilt
        /// totals and ignore posList; "DJQ" also counts rows flagged isvoucher 1; "CK" takes the
        /// change entry. Example: entries with Id 3 (value 20) and Id 5 (value 30), whose
        /// PosPayment rows both have code "A", give 50 for sCode "A".
        /// </summary>
        private decimal GetOnePaymentTotal(string sCode, List<PosPrintPayment> posList)
        {
            try
            {
                List<PosPrintPayment> orderPayment;
                // The connection is opened for every code, although only the DJQ and default
                // branches query it, so a connection failure returns 0 even for the prebuilt
                // totals.
                using (IDbConnection IDbConnection1 = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cd = new CashierDataContext(IDbConnection1))
                    {
                        if (cd.Connection.State == ConnectionState.Closed)
                        {
                            cd.Connection.Open();
                        }
                        decimal totalAmount = new decimal(0);
                        if (sCode.Equals("ChuZhi"))
                        {
                            totalAmount = CurrUserLogin.CurrReadAllOpt.ChuzhiTotal;
                            //充值总金额
                        }
                        else if (sCode.Equals("ChuzhiCount"))
                        {
                            totalAmount = CurrUserLogin.CurrReadAllOpt.ChuzhiCount;
                            //充值卡数量
                        }
                        else if (sCode.Equals("DJQ"))
                        {
                            // An entry is counted once for each PosPayment row with its id that
                            // passes the filter.
                            orderPayment = (from p in posList
                                            join pay in cd.PosPayment on p.Id equals pay.id
                                            where pay.paymentcode == "DJQ" || pay.isvoucher == 1
                                            select p).ToList();//[笔记]抵扣券
                            if (orderPayment.Count > 0)
                            {
                                foreach (PosPrintPayment posPayment in orderPayment)
                                {
                                    totalAmount = totalAmount + posPayment.Value;
                                }
                            }
                        }
                        else if (sCode.Equals("CK"))
                        {
                            // Only the first entry with Id -1 is used; a list with no such entry
                            // gives 0.
                            PosPrintPayment posprisPrintpayment = posList.FindAll(p => p.Id == -1).FirstOrDefault();//[笔记]找钱
                            if (posprisPrintpayment != null)
                            {
                                totalAmount = totalAmount + posprisPrintpayment.Value;
                            }
                        }
                        else
                        {
                            orderPayment = (from p in posList
                                            join pay in cd.PosPayment on p.Id equals pay.id
                                            where pay.paymentcode == sCode
                                            select p).ToList();
                            if (orderPayment.Count > 0)
                            {
                                foreach (PosPrintPayment posPayment in orderPayment)
                                {
                                    totalAmount = totalAmount + posPayment.Value;
                                }
                            }
                        }
                        //[笔记]总额
                        return totalAmount;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetOnePaymentTotal 执行异常", ex);
                // A failure returns 0, so a caller cannot tell it apart from a code with no
                // payments.
                return 0;
            }
        }
        /// <summary>
        /// [笔记]检查Web服务是否可访问，检查云服务是否可访问
        /// </summary>
        private void CheckWeb()
        {
            // Any false result, including a cancellation or an offline Web service, takes this
            // refresh branch; notices are fetched only after a full successful check.
            if (!CheckWebServeStatus())
            {
                PosFuncPub.CheckMenuTimeAndChange(_posWebBc); //菜单刷新
                //菜品缓存刷新
                if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods)
                {
                    CurrCache.StartCaching(
                        CurrUserLogin.Business,
                        (CategoryShowModeEnum)CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode,
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective,
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages,
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses,
                        CurrUserLogin.IsMelnolia);
                }
                if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea)
                {
                    RefreshCashierGoodsArea();
                }
            }
            else
            {
                //[笔记]检查Notice
                CheckNotice();
            }
        }

        /// <summary>
        /// 检查Web服务状态
        /// </summary>
        /// <returns></returns>
        private bool CheckWebServeStatus()
        {
            // Saved before the check so that the offline-to-online change can be seen at the end
            // and trigger the MQTT reconnect.
            bool oldIsYunConnect = CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect;//对比上次服务在线情况 用于下面判断++++
            //关闭或隐藏取消操作
            if (_ctsCheckWeb != null && _ctsCheckWeb.IsCancellationRequested)//判断CancellationTokenSource是否已开始取消    判断是否计算取消     []关闭或隐藏取消操作
            {
                // Returning false here also sends CheckWeb into its cache refresh branch.
                return false;
            }

            var isConnect = _CheckYunAndWebServerStatus.CheckLocalConnectionStatus(); //w是否在线
            //没连接上Web服务
            if (!isConnect)
            {
                return false;
            }
            //关闭或隐藏取消操作
            if (_ctsCheckWeb != null && _ctsCheckWeb.IsCancellationRequested)//判断CancellationTokenSource是否已开始取消    判断是否计算取消     []关闭或隐藏取消操作
            {
                return false;
            }
            //连接上，判断是否能访问云服务
            if (!_CheckYunAndWebServerStatus.CheckWebConnectStatus())//[笔记]心跳方式判断是否能访问云服务方式
            {
                return false;
            }
            if (_ctsCheckWeb != null && _ctsCheckWeb.IsCancellationRequested)//判断CancellationTokenSource是否已开始取消    判断是否计算取消     []关闭或隐藏取消操作
            {
                _log.Debug("CheckWebServeStatus cancellation requested");
                return false;//退出线程
            }
            // This is reached only after both the local check and the heartbeat pass, each
            // followed by a cancellation check.
            var respStr = PosApi.Status();
            var json = JsonUtil.JsonToJObject(respStr);
            // The status reply is read with the key "Result", while CheckNotice reads "result";
            // JObject indexing is case-sensitive.
            var result = (string)json["Result"];
            DateTime serverTime;
            long serverTimeMilliSec;
            if (!String.IsNullOrWhiteSpace(result) && result.Equals("SUCCESS"))
            {
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "云服务访问正常";//旧版本
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true;
            }
            else
            {
                var message = (string)json["Message"];
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "云服务访问异常~" + message;//旧版本
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
                _log.Warn("心跳异常：" + respStr);
                // IsYunConnect is set false before returning, so the next successful check sees a
                // transition and reconnects MQTT.
                return false;
            }
            //从mills转化
            if (Int64.TryParse((string)json["utc"], out serverTimeMilliSec))
            {
                // utc is milliseconds since the Unix epoch, shifted by the local offset. Example:
                // utc "60000" gives local epoch time plus one minute.
                serverTime = TimeZone.CurrentTimeZone.ToLocalTime(
                    new DateTime(1970, 1, 1)).AddMilliseconds(serverTimeMilliSec);
            }
            else
            {
                // Used when utc is missing or not an integer; an unparsable timestamp throws out
                // of this method.
                serverTime = Convert.ToDateTime((string)json["timestamp"]);
            }
            var st = new SYSTEMTIME();
            // The clock is corrected only when the server differs by more than 10 minutes.
            // Example: local 12:00 and server 12:15 pass; server 12:05 does not.
            if (serverTime > DateTime.Now.AddMinutes(10) || serverTime < DateTime.Now.AddMinutes(-10))
            {
                // This keeps serverTime from moving the clock to more than 5 minutes before the
                // last correction. Example: last correction 12:00, server 11:50 is refused, server
                // 11:56 is applied and stored.
                if (serverTime > CurrUserLogin.CurrReadAllOpt.dRevisionTime.AddMinutes(-5))
                {
                    CurrUserLogin.CurrReadAllOpt.dRevisionTime = serverTime;
                    st.FromDateTime(serverTime);
                    // Sets the Windows system clock through the SYSTEMTIME built from serverTime.
                    Win32.SetLocalTime(ref st);
                }
            }


            //检查是否需要上传Log
            if (!string.IsNullOrEmpty((string)json["isPullLog"]) && (int)json["isPullLog"] == 1)
            {
                // Runs only when isPullLog is present and equals 1.
                UploadLogOrDbFile();
            }

            //是否需要自动更新
            JObject updateData = (JObject)json["updateData"];
            // updateData may be null when the reply has no such key; AutoUpdate receives it
            // unchanged.
            AutoUpdateData(updateData);


            if ((!oldIsYunConnect) && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                // Runs only on an offline-to-online change, not on every successful check.
                MQTTReconnect();
            }
            return true;
        }

        /// <summary>
        /// 上传日志或者数据库
        /// </summary>
        private void UploadLogOrDbFile()
        {
            // UploadLogOrDbFile is called from the status check, so this exits the upload step
            // when the form is closing or hidden.
            if (_ctsCheckWeb != null && _ctsCheckWeb.IsCancellationRequested)//判断CancellationTokenSource是否已开始取消    判断是否计算取消     []关闭或隐藏取消操作
            {
                _log.Debug("CheckWebServeStatus cancellation requested");
                return;//退出线程     []关闭或隐藏取消操作
            }
            //上传前提
            if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating
                  || CurrUserLogin.CurrRetailProdInfo.Count(x => !x.IsDel) > 0
                  || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || CurrUserLogin.CurrReadAllOpt.IsDianCan)))
            {
                // Skips the upload while an auto-update is running, while any undeleted retail
                // product is in the current order, or when both IsLaunchTable and IsDianCan are
                // set, which is what the last condition reduces to.
                return;
            }

            // The upload runs on a pool thread under _ctsUpDate, so the status check returns
            // without waiting; exceptions from it are only logged.
            TaskEx.LogExceptions(Task.Factory.StartNew(UploadLogOrDbFileAndClose, _ctsUpDate.Token));
        }

        /// <summary>
        /// 自动更新数据
        /// </summary>
        /// <param name="jObject"></param>
        private void AutoUpdateData(JObject jObject)
        {
            // Unlike the other checks, this dereferences _ctsCheckWeb without a null test.
            if (_ctsCheckWeb.IsCancellationRequested)//判断CancellationTokenSource是否已开始取消    判断是否计算取消     []关闭或隐藏取消操作
            {
                _log.Debug("CheckWebServeStatus cancellation requested");
                return;//退出线程     []关闭或隐藏取消操作
            }
            // With auto-update turned off in the POS options, the update data from the status
            // reply is ignored.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoUpdate) return;
            // AutoUpdate runs in the background under _ctsUpDate, with the same exception logging
            // as the upload task.
            TaskEx.LogExceptions(Task.Factory.StartNew(() => AutoUpdate(jObject), _ctsUpDate.Token));
        }
        /// <summary>
        /// 通知消息
        /// </summary>
        private void CheckNotice()
        {
            // Relies on the flag just set by CheckWebServeStatus, which CheckWeb runs first.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect) return;
            try
            {
                JObject json = JsonUtil.JsonToJObject(PosApi.GetMessage());
                var result = (string)json["result"];
                if (result == null || !result.Equals("SUCCESS"))
                {
                    _log.Warn("获取通知失败");
                    return;
                }
                // A missing or empty data field means there are no new notices; any other
                // non-array value makes the cast throw into the outer catch.
                JArray data = json["data"] != null && json["data"].ToString() != "" ? (JArray)json["data"] : null;
                if (data == null)
                {
                    _log.Debug("没有收到新的通知");
                    return;
                }
                for (int i = 0; i < data.Count; i++)
                {
                    // Each array element is itself a JSON string and is parsed again; elements
                    // without a message object are skipped.
                    var message = (JObject)JsonUtil.JsonToJObject((string)data[i])["message"];
                    if (message != null)
                    {
                        var id = (int)message["id"];
                        var title = (string)message["title"];
                        var content = (string)message["content"];
                        // A missing or malformed field here throws and ends the loop, so later
                        // notices in this batch are not processed.
                        var sendTime = (DateTime)message["send_date"];
                        var messagenotification = new messagenotification
                        {
                            id = id,
                            sendtime = sendTime,
                            title = title,
                            content = content,
                            status = 0
                        };
                        // The unread count is raised before the insert, so it still grows when
                        // saving fails.
                        CurrUserLogin.CurrReadAllOpt.MsgCnt += 1;
                        // The shared lock serializes this write with other users of
                        // ReadAllOpt._dbLock.
                        lock (ReadAllOpt._dbLock) //写数据时添加事务，读的时候添加锁
                        {
                            try
                            {
                                using (IDbConnection IDbConnection1 = ReadAllOpt.GetConnectionNew())
                                {
                                    using (CashierDataContext cd = new CashierDataContext(IDbConnection1))
                                    {
                                        if (cd.Connection.State == ConnectionState.Closed)
                                        {
                                            cd.Connection.Open();
                                        }
                                        cd.messagenotification.InsertOnSubmit(messagenotification);
                                        cd.SubmitChanges();
                                        _log.DebugFormat("收到通知并保存成功：{0} {1} {2}", id, sendTime, title);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // A save failure is logged and the loop goes on, so the receipt
                                // below is still sent for this notice.
                                _log.Error(string.Format("保存通知时发生错误：{0} {1} {2}", id, sendTime, title), e);
                            }
                        }
						//回执消息
						var resStr = JsonConvert.SerializeObject(new ResponseMessage
						{
							code = "02",
							message =
							{
								id = id.ToString(),
								employeeId = CurrUserLogin.CurrentUserRight.CashierID.ToString(),
								employeeName = CurrUserLogin.CurrentUserRight.CashierName,
								employeeCode = CurrUserLogin.CurrentUserRight.CashierCode,
								branchId = CurrUserLogin.BranchId.ToString(),
								branchName = CurrUserLogin.BranchName,
								branchCode = CurrUserLogin.BranchCode,
								tenantId = CurrUserLogin.PosTenantId,
								tenantName = CurrUserLogin.PosTenantCode,
								tenantCode = CurrUserLogin.PosTenantCode,
								updateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
							}
						});
						// Success is judged by a fixed confirmation phrase in the reply text; any
						// other reply only logs a warning and nothing is retried.
						if (PosApi.GetRespones(resStr).Contains("放入消息回执队列成功！"))
						{
							_log.Info("发送收到消息回执成功：" + resStr);
						}
						else
						{
							_log.Warn("发送收到消息回执失败：" + resStr);
						}
					}
                }
            }
            catch (Exception e)
            {
                // One failing notice or request stops the rest of the batch; the catch keeps the
                // error from leaving CheckWeb.
                _log.Error("检查并获取新的通知异常", e);
            }
        }
    }
}
