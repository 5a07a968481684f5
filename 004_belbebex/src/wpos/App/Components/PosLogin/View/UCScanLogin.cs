/*
 * Shows a login QR code in a picture box and polls the server in a background task until the code
 * is scanned and confirmed, cancelled or expired. Setting StartQRLogin to true fetches a code
 * through GetQRCode on the caller's thread and starts qryQRCodeLoginThread. Setting it to false
 * cancels the shared CancellationTokenSource, waits up to five seconds for the task and clears the
 * status flags. The worker queries status through QryQRCode, reads the reply from qryLoginQRCode
 * and swaps in scanned, cancelled or expired images. The cancelled and expired images, like the
 * failed image from GetQRCode, clear _haveQRCode so a click fetches a new code. On confirmation
 * the worker maps the reply's user id to an employee code and raises ScanSuccessEvent with that
 * code as sender.
 */
using log4net;
using belbebex.core.@extension;
using belbebex.core.diagnostics;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    public partial class UCScanLogin : UserControl
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(UCScanLogin));

        /// <summary>
        /// True only while a fetched code is on screen. SetSuccessQRCode sets it, and the failed,
        /// cancelled and expired image setters clear it. Both polling and click-to-refresh depend
        /// on it.
        /// </summary>
        private bool _haveQRCode = false;//判断二维码是否获取到了
        /// <summary>
        /// StartQRCode replaces this each time it starts a worker. The worker keeps its own
        /// reference, so a cancel reaches exactly the worker that was started with it.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        private Task _workerTask;
        private string _appMinVersion = "v4.17.0";//店拍通App最低支持版本
        /// <summary>
        /// Re-entrancy guard for QryQRCode. It is set on entry and cleared in that method's finally
        /// block.
        /// </summary>
        private bool _qryQRCode = false;
        /// <summary>
        /// Set by the worker on entry and cleared in its finally block. StartQRCode skips launching
        /// a worker while it is true.
        /// </summary>
        private bool _inQryQRCodeLoginThread = false; //是否查询二维码登陆线程启动
        /// <summary>
        /// Last status the worker acted on: "", "scan", "cancel" or "success". It keeps the scan
        /// image from being set again on every poll, and GetQRCode resets it for each new code.
        /// </summary>
        private string _QRCodeStatus = "";//二维码的状态
        private bool startQRLogin;
        /// <summary>
        /// The setter acts only on a real change. The worker writes the backing field directly
        /// after success, cancel or timeout, so the next assignment of true counts as a change and
        /// starts a fresh code.
        /// </summary>
        public bool StartQRLogin
        {
            get
            {
                return startQRLogin;
            }
            set
            {
                if (startQRLogin == value)
                {
                    return;
                }

                startQRLogin = value;
                if (value)
                {
                    StartQRCode();
                }
                else
                {
                    StopQRCode();
                    _inQryQRCodeLoginThread = false;
                    _qryQRCode = false;
                    _QRCodeStatus = "";
                    _haveQRCode = false;
                }
            }
        }

        /// <summary>
        /// 获取二维码
        /// </summary>
        private LoginQRCode getLoginQRCode;

        /// <summary>
        /// Latest status reply, written by QryQRCode and read by the worker. GetQRCode nulls it
        /// when a new code is shown, so the new code is never judged by the previous code's reply.
        /// </summary>
        private LoginQRCode qryLoginQRCode;

        /// <summary>
        /// Raised on the worker thread, not the UI thread. The sender is the employee code string
        /// and the args are EventArgs.Empty.
        /// </summary>
        public event EventHandler ScanSuccessEvent;
        /// <summary>
        /// While true, the worker keeps looping and sleeping but sends no status queries.
        /// </summary>
        public bool PosInDownLoad = false;

        public UCScanLogin()
        {
            InitializeComponent();

            Control.CheckForIllegalCrossThreadCalls = true;//取消跨线程访问
        }

        private void UCScanLogin_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            // Fills the placeholder in the designer's label text with the minimum app version held
            // in _appMinVersion.
            lblAppV.Text = string.Format("仅支持门店通 {0}及以上版本", _appMinVersion);
        }

        #region 控制开关

        /// <summary>
        /// 启动
        /// </summary>
        private void StartQRCode()
        {
            //初始化获取二维码
            GetQRCode();

            // By this point GetQRCode has already run synchronously on the caller's thread, so the
            // worker starts with getLoginQRCode in place. A new token source is needed because
            // every worker cancels its own source when it ends.
            if (!_inQryQRCodeLoginThread == true)
            {
                _cts = new CancellationTokenSource();
                // LongRunning gives the sleeping loop a dedicated thread instead of holding a
                // thread-pool thread.
                _workerTask = TaskEx.LogExceptions(Task.Factory.StartNew(qryQRCodeLoginThread, _cts.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default));
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        private void StopQRCode()
        {
            // Cancel comes first so the worker, which checks the token every 500 ms, can break
            // out. The Wait that follows then blocks the caller for at most five seconds.
            _cts.Cancel();
            try
            {
                //主线程还在运行时
                if (_workerTask != null && !_workerTask.IsCompleted)
                {
                    _workerTask.Wait(TimeSpan.FromSeconds(5));
                }

            }
            catch (TimeoutException tex)
            {
                _log.Error("停止任务超时", tex);
            }
            catch (OperationCanceledException cex)
            {
                _log.Error("停止预期中的取消", cex);
            }
            catch (Exception ex)
            {
                _log.Error("停止任务错误", ex);
            }
        }

        #endregion

        #region 线程

        /// <summary>
        /// 启动查询线程
        /// </summary>
        private void qryQRCodeLoginThread()
        {
            // Second guard against two workers polling the same code, in case StartQRCode raced
            // with a worker that was still starting.
            if (_inQryQRCodeLoginThread)
            {
                return;
            }
            _inQryQRCodeLoginThread = true;
            // Captured locally so the loop keeps watching its own source even after StartQRCode
            // assigns a new one to _cts.
            CancellationTokenSource cts = _cts;
            try
            {
                bool isQRCodeTimeOut = false;//二维码已过期
                bool isLoginSuccess = false;
                string userCode = "";
                // Each pass polls once, then sleeps four times for 500 ms and checks the token
                // after each sleep. So the server is queried about every two seconds, and a stop
                // is noticed within about half a second.
                while (!cts.IsCancellationRequested)
                {
                    isQRCodeTimeOut = false;
                    if (!PosInDownLoad)
                    {
                        // A query needs both a displayed code and a cloud connection. Without them
                        // the pass only sleeps.
                        if (_haveQRCode == true && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                        {
                            #region 查询二维码
                            QryQRCode();
                            // A null reply or null data counts as expired, so an empty or unparsable status
                            // reply stops polling and shows the expired image.
                            if (qryLoginQRCode == null || qryLoginQRCode.data == null)
                            {
                                isQRCodeTimeOut = true;
                            }
                            else
                            {
                                // The timestamp is milliseconds since the epoch and expire is
                                // seconds, and the code counts as expired one second early.
                                // Example: timestamp 1000000 and expire "60" give a limit of 59000
                                // ms. At a current time of 1059001 the elapsed 59001 exceeds it,
                                // so the code has expired.
                                bool isTimeout = ((GetUnixTimeMilliseconds() - Convert.ToInt64(qryLoginQRCode.data.timestamp)) > (Convert.ToInt32(qryLoginQRCode.data.expire) - 1) * 1000);
                                if (isTimeout)
                                {
                                    isQRCodeTimeOut = true;
                                }
                                else
                                {
                                    // A reply missing qrInfo or status throws here. The outer
                                    // catch then logs it and ends the worker without changing the
                                    // picture.
                                    if (qryLoginQRCode.data.qrInfo.status.ToLower() == "success")
                                    {
                                        try
                                        {
                                            _QRCodeStatus = "success";
                                            //成功获取到相关信息,通过扫描二维码信息找到用户编码
                                            PosEmployee posEmployee = PosTrade.CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Where(x => x.userid == Convert.ToInt32(qryLoginQRCode.data.qrInfo.userId)).FirstOrDefault();
                                            // Convert.ToInt32 throws on a non-numeric userId. The
                                            // catch below treats that like an unknown user, which
                                            // shows a message and the expired image.
                                            if (posEmployee == null)
                                            {
                                                PosFuncPub.ShowMessageInInvoke(FindForm(), "扫码用户不存在。");
                                                isQRCodeTimeOut = true;
                                            }
                                            else
                                            {
                                                userCode = posEmployee.code;
                                                isLoginSuccess = true;
                                                // Leaves the loop with isLoginSuccess set; the event
                                                // is raised after the loop.
                                                break;//扫码成功了，退出等待
                                            }
                                        }
                                        catch (Exception finderr)
                                        {
                                            _log.Error("获取扫码的用户信息异常", finderr);
                                            PosFuncPub.ShowMessageInInvoke(FindForm(), "获取扫码的用户信息异常。");
                                            isQRCodeTimeOut = true;
                                        }
                                    }
                                    else
                                    {
                                        if (qryLoginQRCode.data.qrInfo.status.ToLower() == "scan")
                                        {
                                            // The "scan" state means the code was scanned but not
                                            // yet confirmed. The image is set once and polling
                                            // continues.
                                            if (_QRCodeStatus != "scan")//如果不相同，才设置，防止覆盖
                                            {
                                                _QRCodeStatus = "scan";
                                                SetHaveScanQRCode();
                                            }
                                        }
                                        else if (qryLoginQRCode.data.qrInfo.status.ToLower() == "cancel")
                                        {
                                            // On the first "cancel" the worker shows the cancelled
                                            // image and returns. Its finally block then releases
                                            // the running flag and cancels its token.
                                            if (_QRCodeStatus != "cancel")//如果不相同，才设置，防止覆盖
                                            {
                                                _QRCodeStatus = "cancel";
                                                SetCancelQRCode();
                                                //设置了二维码失败，需要重新登基
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion

                            //当手动关闭登录时，需要快速退出线程
                            if (cts.IsCancellationRequested)
                            {
                                break;
                            }

                            if (isQRCodeTimeOut)
                            {
                                // Reached on real expiry, a missing reply, an unknown user or a
                                // lookup error. Every one of these ends the worker until a click
                                // or a new StartQRLogin fetches another code.
                                SetTimeOutQRCode();
                                return;
                            }
                        }
                    }

                    //当手动关闭登录时，需要快速退出线程
                    if (cts.IsCancellationRequested)
                    {
                        break;
                    }

                    #region 等待 fun
                    // The two-second wait is split into four sleeps so a stop request waits at
                    // most one 500 ms sleep.
                    Thread.Sleep(500);
                    //当手动关闭登录时，需要快速退出线程
                    if (cts.IsCancellationRequested)
                    {
                        break;
                    }
                    Thread.Sleep(500);
                    //当手动关闭登录时，需要快速退出线程
                    if (cts.IsCancellationRequested)
                    {
                        break;
                    }
                    Thread.Sleep(500);
                    //当手动关闭登录时，需要快速退出线程
                    if (cts.IsCancellationRequested)
                    {
                        break;
                    }
                    Thread.Sleep(500);
                    //当手动关闭登录时，需要快速退出线程
                    if (cts.IsCancellationRequested)
                    {
                        break;
                    }
                    #endregion
                }

                //当手动关闭登录时，需要快速退出线程
                if (cts.IsCancellationRequested)
                {
                    // A stop that arrives after a successful poll still wins, and no event is
                    // raised.
                    return;
                }

                if (isLoginSuccess)
                {
                    // This writes the field rather than the property, so StopQRCode, which waits
                    // on _workerTask, does not run on that same task.
                    startQRLogin = false;
                    ScanSuccessEvent?.Invoke(userCode, EventArgs.Empty);
                }
                return;
            }
            catch (Exception ex)
            {
                _log.Error("二维码状态查询线程出错。", ex);
                return;
            }
            finally
            {
                _inQryQRCodeLoginThread = false;
                // Every exit leaves this source cancelled, which is why StartQRCode always creates
                // a new one.
                cts.Cancel();
            }
        }

        #endregion

        /// <summary>
        /// 获取二维码
        /// </summary>
        private void GetQRCode()
        {
            try
            {
                // Clearing the status lets the scan image appear again for the new code.
                _QRCodeStatus = "";
                if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    //获取二维码信息
                    string resultData = PosApi.GetLoginQRCode();
                    getLoginQRCode = resultData.JsonToObject<LoginQRCode>();
                    if (getLoginQRCode != null && getLoginQRCode.isSuccess == true)
                    {
                        // A successful reply with an empty url changes neither the picture nor the
                        // flags.
                        if (!string.IsNullOrEmpty(getLoginQRCode.data.url))
                        {
                            //生成二维码图片并显示
                            var img = PosPrintBitmap.CreateQRCode_Advanced(getLoginQRCode.data.url, System.Drawing.Color.Black, System.Drawing.Color.White, 7, null, 15, 6, false);
                            SetSuccessQRCode(img);
                            // The worker reads qryLoginQRCode without checking which code it
                            // belongs to, so the stale reply is dropped here.
                            qryLoginQRCode = null;//避免使用的和上一个二维码相同的结果(防止qryLoginQRCode使用的上一个结果。)
                        }
                    }
                    else
                    {
                        // A null or unsuccessful reply shows the retry image, which makes a click
                        // fetch again.
                        SetFaildQRCode();
                    }
                }
                else
                {
                    SetFaildQRCode();//没有网络不获取
                }
            }
            catch (Exception ex)
            {
                _log.Error("获取二维码错误。", ex);
                SetFaildQRCode();
            }
        }

        /// <summary>
        /// 设置二维码获取失败的图片
        /// </summary>
        private void SetFaildQRCode()
        {
            System.Drawing.Bitmap bmp = null;
            // A black theme gets the white variant of the image and any other theme gets the black
            // one. The other image setters choose their image the same way.
            if (ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.BLACK)
            {
                bmp = Properties.Resources.scanloginReget_White;
            }
            else
            {
                bmp = Properties.Resources.scanloginReget_Black;
            }

            // The worker thread also calls this method, so the picture box is updated through
            // InvokeAndClose whenever the call is off the UI thread.
            if (picQRCode.InvokeRequired)
            {
                picQRCode.InvokeAndClose(new Action(() =>
                {
                    picQRCode.Image = bmp;
                    // Re-enabling the picture box lets its Click event reach picQRCode_Click,
                    // because a disabled control raises no clicks.
                    picQRCode.Enabled = true;
                }));
            }
            else
            {
                picQRCode.Image = bmp;
                picQRCode.Enabled = true;
            }
            _haveQRCode = false;
        }

        /// <summary>
        /// 设置取消二维码图片
        /// </summary>
        private void SetCancelQRCode()
        {
            System.Drawing.Bitmap bmp = null;
            if (ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.BLACK)
            {
                bmp = Properties.Resources.scanloginCancel_White;
            }
            else
            {
                bmp = Properties.Resources.scanloginCancel_Black;
            }

            if (picQRCode.InvokeRequired)
            {
                picQRCode.InvokeAndClose(new Action(() =>
                {
                    picQRCode.Image = bmp;
                    picQRCode.Enabled = true;
                }));
            }
            else
            {
                picQRCode.Image = bmp;
                picQRCode.Enabled = true;
            }
            _haveQRCode = false;
            // Clearing the backing field lets a later StartQRLogin = true count as a change and
            // start a new code.
            startQRLogin = false;
        }

        /// <summary>
        /// 设置二维码过期图片
        /// </summary>
        public void SetTimeOutQRCode()
        {
            // The only public image setter. It clears _haveQRCode and the backing field just as
            // the cancelled image does.
            System.Drawing.Bitmap bmp = null;
            if (ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.BLACK)
            {
                bmp = Properties.Resources.scanloginTimeOut_White;
            }
            else
            {
                bmp = Properties.Resources.scanloginTimeOut_Black;
            }

            if (picQRCode.InvokeRequired)
            {
                picQRCode.InvokeAndClose(new Action(() =>
                {
                    picQRCode.Image = bmp;
                    picQRCode.Enabled = true;
                }));
            }
            else
            {
                picQRCode.Image = bmp;
                picQRCode.Enabled = true;
            }
            _haveQRCode = false;
            startQRLogin = false;
        }

        /// <summary>
        /// 扫码了但还没有确认
        /// </summary>
        private void SetHaveScanQRCode()
        {
            // Enabled and _haveQRCode are left unchanged, so polling goes on while the user
            // confirms on the phone.
            System.Drawing.Bitmap bmp = null;
            if (ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.BLACK)
            {
                bmp = Properties.Resources.scanloginScan_White;
            }
            else
            {
                bmp = Properties.Resources.scanloginScan_Black;
            }

            if (picQRCode.InvokeRequired)
            {
                picQRCode.InvokeAndClose(new Action(() =>
                {
                    picQRCode.Image = bmp;
                }));
            }
            else
            {
                picQRCode.Image = bmp;
            }
        }

        /// <summary>
        /// 获取此刻时间的毫秒级时间戳
        /// </summary>
        /// <returns></returns>
        private long GetUnixTimeMilliseconds()
        {
            // Milliseconds since the Unix epoch, in UTC, matching the unit of the server's
            // timestamp field.
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        private void QryQRCode()
        {
            if (_qryQRCode == true)
            {
                return;
            }
            _qryQRCode = true;
            try
            {
                // Without a deviceId the reply is set to null, which the worker treats as an
                // expired code.
                if (getLoginQRCode == null || getLoginQRCode.data == null || string.IsNullOrEmpty(getLoginQRCode.data.deviceId))
                {
                    qryLoginQRCode = null;
                    return;
                }
                string resultData = PosApi.QryLoginQRCode(getLoginQRCode.data.deviceId);
                qryLoginQRCode = resultData.JsonToObject<LoginQRCode>();
            }
            catch (Exception ex)
            {
                // After an error qryLoginQRCode keeps whatever value it had before, so the worker
                // reuses that reply on this pass.
                _log.Error("查询二维码错误。", ex);
            }
            finally
            {
                _qryQRCode = false;
            }
        }

        private void SetSuccessQRCode(System.Drawing.Bitmap image)
        {
            if (picQRCode.InvokeRequired)
            {
                picQRCode.InvokeAndClose(new Action(() =>
                {
                    picQRCode.Image = image;
                    // Disabled while a live code is shown, so clicks cannot start a second fetch.
                    picQRCode.Enabled = false;
                }));
            }
            else
            {
                picQRCode.Image = image;
                picQRCode.Enabled = false;
            }
            _haveQRCode = true;
        }

        private void picQRCode_Click(object sender, EventArgs e)
        {
            // A click fetches a new code only when none is on screen, such as after the failed,
            // cancelled or expired image.
            if (!_haveQRCode)
            {
                StartQRCode();
            }
        }
    }

    /// <summary>
    /// Deserialized from the replies of both the fetch and the status query. The fetch uses url and
    /// deviceId, and the query uses timestamp, expire and qrInfo.
    /// </summary>
    public class LoginQRCode
    {
        public string timestamp { get; set; }
        public bool isSuccess { get; set; }
        public string code { get; set; }
        public LoginQRCodeData data { get; set; }
    }

    public class LoginQRCodeData
    {
        public string url { get; set; }
        public string deviceId { get; set; }
        public string type { get; set; }
        /// <summary>
        /// Kept as strings and converted by the worker. The timestamp is read as milliseconds and
        /// expire as seconds.
        /// </summary>
        public string timestamp { get; set; }
        public string expire { get; set; }
        public LoginQRCodeInfo qrInfo { get; set; }
    }

    public class LoginQRCodeInfo
    {
        /// <summary>
        /// Compared case-insensitively against "success", "scan" and "cancel". Any other value
        /// leaves the picture as it is and polling continues.
        /// </summary>
        public string status { get; set; }
        public string tenantId { get; set; }
        public string branchId { get; set; }
        public string posId { get; set; }
        public string posCode { get; set; }
        public string userId { get; set; }
    }
}
