using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.core.socket;
using belbebex.core.socket.server;
using belbebex.pos.cds.models.carousel;
using belbebex.pos.cds.models.cart;
using belbebex.pos.cds.models.goods;
using belbebex.pos.cds.models.screen;
using belbebex.pos.cds.models.store;
using belbebex.pos.cds.master.services;
using belbebex.pos.constant;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.pos.cds.master
{
    /// <summary>
    /// Every member is static, so one display process and one socket server are shared by the whole
    /// POS process. Methods marked Synchronized lock on the CdsMaster type, so starting and closing
    /// cannot run at the same time.
    /// </summary>
    public static class CdsMaster
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(CdsMaster));

        /// <summary>
        /// Lock object used only by SwitchScreenStyleTo, so two initial configuration bursts do not
        /// interleave their four messages.
        /// </summary>
        private static readonly object _obj = new object();

        /// <summary>
        /// Handle of the display process, either started by StartCdsApplication or adopted by
        /// IsCdsApplicationStarted from an already running instance; set back to null whenever it
        /// is disposed.
        /// </summary>
        private static Process _cdsProcess;

        /// <summary>
        /// Screen chosen at the first start and kept afterwards; CloseCdsApplication does not reset
        /// it, so later starts reuse the same screen bounds.
        /// </summary>
        private static Screen _cdsScreen;

        /// <summary>
        /// Set true only by OnCdsConnected and false only by CloseCdsApplication;
        /// SendDoubleScreenCommonConfig refuses to send while it is false.
        /// </summary>
        private static bool _cdsConnected = false;

        /// <summary>
        /// Current layout of the display; most Send methods do nothing unless it is FirstStyle or
        /// SecondStyle, and a few act only in FullscreenAdStyle.
        /// </summary>
        private static ScreenStyle _cdsScreenStyle = ScreenStyle.FirstStyle;

        /// <summary>
        /// This getter has side effects: it may adopt a running process and dispose other handles.
        /// A true result also needs the socket server to be running, so a live process with a
        /// stopped server still reports false.
        /// </summary>
        public static bool IsCdsApplicationStarted
        {
            get
            {
                // Fast path: the tracked process is still alive, so no process lookup is needed.
                if (_cdsProcess != null && !_cdsProcess.HasExited)
                {
                    return SocketServerHelper.IsStarted;
                }

                // 查找所有名为“belbebex-app-cds”的进程，防止收银界面重启后副屏程序已开启的情况
                Process[] cdsProcesses = Process.GetProcessesByName("belbebex-app-cds");
                // The finally block disposes every looked-up handle except the one kept in
                // _cdsProcess, so only the adopted handle stays open.
                try
                {
                    // A running instance is adopted, for example after the register UI restarted
                    // while the display program kept running; the stale handle is disposed first.
                    if (cdsProcesses.Length > 0)
                    {
                        if (_cdsProcess != null)
                        {
                            try
                            {
                                _cdsProcess.Dispose();
                            }
                            catch (InvalidOperationException)
                            {
                            }
                            catch { }

                            _cdsProcess = null;
                        }
                        // When several instances run, only the first returned by the lookup is
                        // tracked; the others are just disposed as handles, not killed.
                        _cdsProcess = cdsProcesses[0];

                        return SocketServerHelper.IsStarted;
                    }
                    else
                    {
                        if (_cdsProcess != null)
                        {
                            try
                            {
                                _cdsProcess.Dispose();
                            }
                            catch (InvalidOperationException)
                            {
                            }
                            catch { }

                            _cdsProcess = null;
                        }

                        return false;
                    }
                }
                finally
                {
                    // Compares references, so the handle just stored in _cdsProcess survives,
                    // while all other handles are released.
                    for (int i = 0; i < cdsProcesses.Length; i++)
                    {
                        if (cdsProcesses[i] != _cdsProcess)
                        {
                            try
                            {
                                cdsProcesses[i].Dispose();
                            }
                            catch (InvalidOperationException)
                            {
                            }
                            catch { }
                        }
                    }
                }
            }
        }

        public static bool IsCdsConnected
        {
            get
            {
                return _cdsConnected;
            }
        }

        /// <summary>
        /// Records the requested style, starts the process and server if needed, then always runs
        /// SwitchScreenStyleTo. The result of StartCdsApplication is not used; the return value
        /// comes from SwitchScreenStyleTo. The call blocks for at least 15 seconds.
        /// </summary>
        public static bool StartCdsApplicationIfNotStarted(int styleIndex)
        {
            ScreenStyle style = ScreenStyle.FirstStyle;
            // Index mapping: 1 gives SecondStyle, 2 gives FullscreenAdStyle, and any other value,
            // for example 0 or 7, keeps FirstStyle.
            if (styleIndex == 1)
                style = ScreenStyle.SecondStyle;
            else if (styleIndex == 2)
                style = ScreenStyle.FullscreenAdStyle;

            _cdsScreenStyle = style;

            // Starting is skipped when a process is already tracked or adopted and the socket
            // server is up.
            if (!IsCdsApplicationStarted)
            {
                StartCdsApplication(style);
            }

            // Runs even when the start failed; the send inside then throws because the display is
            // not connected, and the method returns false.
            return SwitchScreenStyleTo(style);
        }

        /// <summary>
        /// Steps run in a fixed order: socket server, network display config, config reload from
        /// the cashier database, screen lookup, then process launch. The socket server must listen
        /// before the process starts, because the launch arguments pass its address and port.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static bool StartCdsApplication(ScreenStyle style)
        {
            // Stored again so that OnCdsConnected, which may fire as soon as the process connects,
            // switches to this style.
            _cdsScreenStyle = style;

            // 启动 Socket 服务
            if (!SocketServerHelper.IsStarted)
            {
                try
                {
                    // A result of zero or less is treated as a failed start, the same way as an
                    // exception.
                    if (SocketServerHelper.Start("127.0.0.1", 61106) <= 0)
                    {
                        _logger.Error("Socket Server 启动失败");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Socket Server 启动失败", ex);
                    return false;
                }

                _logger.Info("Socket Server 启动就绪，监听端口 " + SocketServerHelper.Port);

                // Each handler is removed before it is added, so repeated starts never attach it
                // twice and never send duplicate replies to one connection event.
                SocketServerHelper.OnConnected -= OnCdsConnected;
                SocketServerHelper.OnConnected += OnCdsConnected;
                SocketServerHelper.OnMessageReceived -= OnCdsMessageReceived;
                SocketServerHelper.OnMessageReceived += OnCdsMessageReceived;
            }

            //更新网络副屏配置
            if (CurrUserLogin.CurrReadAllOpt?.DoubleScreen?.isNetWorkScreens == true)
            {
                // Passing null makes RefreshDoubleScreenConfig create its own PosConfigBC. Runs
                // only when network display mode is enabled in the current options.
                RefreshDoubleScreenConfig(null);
            }

            // 获取屏幕样式信息
            using (var conn = belbebex.wpos.App.Components.PosTrade.ReadAllOpt.GetConnectionNew())
            using (var db = new belbebex.pos.model.cashierdb.CashierDataContext(conn))
            {
                // A failed config reload aborts the whole start before any process is launched.
                try
                {
                    if (db.Connection.State == System.Data.ConnectionState.Closed)
                        db.Connection.Open();

                    belbebex.wpos.App.Components.PosTrade.ReadAllOpt.ReloadDoubleScreenConfig(db);
                }
                catch (Exception ex)
                {
                    _logger.Error("ReloadDoubleScreenConfig：", ex);
                    return false;
                }
            }
            
            // 找到副屏
            if (_cdsScreen == null)
            {
                // With a single monitor the primary screen is used, so the display window overlaps
                // the register. Otherwise the first non-primary screen is used, and when none
                // matches, First throws and the start is aborted.
                try
                {
                    // The IsCdsApplicationStarted check below comes after all configuration steps,
                    // so config is still reloaded even when a process is already running.
                    _cdsScreen = Screen.AllScreens.Length == 1 ? Screen.PrimaryScreen : Screen.AllScreens.First(screen => !screen.Primary);
                }
                catch (InvalidOperationException ex)
                {
                    _logger.Error("未找到副屏设备", ex);
                    return false;
                }
            }

            // 副屏进程已开启则直接返回真
            if (IsCdsApplicationStarted)
                return true;

            // 构建启动参数
            string arguments = @" -S 127.0.0.1 -P " + SocketServerHelper.Port + " -PID " + Process.GetCurrentProcess().Id;
            if (!Debugger.IsAttached)
            {
                arguments += " -X " + _cdsScreen.Bounds.X + " -Y " + _cdsScreen.Bounds.Y + " -W " + _cdsScreen.Bounds.Width + " -H " + _cdsScreen.Bounds.Height;
            }

            _logger.Debug("副屏程序启动参数：" + arguments);

            // The executable is resolved from SystemFilePath.DirBin. UseShellExecute is false, so
            // the file is started directly with these arguments.
            var start = new ProcessStartInfo
            {
                FileName = Path.Combine(SystemFilePath.DirBin, "belbebex-app-cds.exe"),
                Arguments = arguments,
                CreateNoWindow = false,
                UseShellExecute = false,
            };

            try
            {
                // 启动副屏应用程序
                _logger.InfoFormat("开始启动副屏程序 '{0}'", start.FileName);
                // Process.Start returning normally means launch success, but the method returns
                // the connection flag instead. A freshly launched process has usually not
                // connected yet at this point, so the caller gets whatever OnCdsConnected has set
                // so far.
                _cdsProcess = Process.Start(start);
                _logger.InfoFormat("启动副屏程序成功 '{0}'", start.FileName);

                return _cdsConnected;
            }
            catch (Exception ex)
            {
                // If the start threw, _cdsProcess may still hold an older handle, which is closed
                // and cleared here.
                _cdsProcess?.Close();
                _cdsProcess = null;

                _logger.ErrorFormat("启动副屏程序失败：'{0}'，{1}", start, ex);

                return false;
            }
        }

        /// <summary>
        /// Order matters: automatic sales sending stops and the connected flag clears first, so no
        /// new pushes target the dying process. The process is then killed, and only after that are
        /// the handlers removed and the server stopped.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void CloseCdsApplication()
        {
            CdsLocalDataHandler.StopAutoInformationSend();

            _cdsConnected = false;

            // 关闭副屏进程
            try
            {
                // Kill is followed by a wait of up to 5000 ms for the exit. Dispose runs in the
                // inner finally even if Kill throws, for example when the process has already
                // exited.
                if (_cdsProcess != null)
                {
                    _logger.InfoFormat("关闭副屏进程 [{0}]{1}", _cdsProcess.Id, _cdsProcess.ProcessName);
                    try
                    {
                        _cdsProcess.Kill();
                        _cdsProcess.WaitForExit(5000);
                    }
                    finally
                    {
                        _cdsProcess.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("关闭副屏进程失败", ex);
            }
            finally
            {
                // Cleared in every path, even when killing failed, so the next
                // IsCdsApplicationStarted call looks the process up again.
                _cdsProcess = null;
            }

            // 停止 Socket 服务
            SocketServerHelper.OnConnected -= OnCdsConnected;
            // Handlers are removed whether or not Stop succeeds, so a half-stopped server no
            // longer reaches this class.
            SocketServerHelper.OnMessageReceived -= OnCdsMessageReceived;

            if (SocketServerHelper.Stop())
                _logger.Info("Socket Server 停止");
            else
                _logger.Error("Socket Server 停止失败");
        }

        /// <summary>
        /// Raised by the socket server when the display connects. It marks the display as
        /// connected, which unlocks SendDoubleScreenCommonConfig, then sends the stored style
        /// through NavigationToTargetPage.
        /// </summary>
        private static void OnCdsConnected(object sender, Connection e)
        {
            _logger.InfoFormat("副屏连接已建立");
			
            _cdsConnected = true;

            // Uses _cdsScreenStyle as stored by the last start, though NavigationToTargetPage may
            // override it from the current options.
            SwitchScreenStyle(_cdsScreenStyle);
        }

        /// <summary>
        /// Handles messages from the display. Only a message whose Token is "ScreenStyle" and whose
        /// Data parses as a ScreenStyle causes a reply; all other tokens are ignored.
        /// </summary>
        private static void OnCdsMessageReceived(object sender, SocketBase.MessageEventArgs e)
        {
            SocketModel socketModel = JsonUtil.JsonToObject<SocketModel>(e.Message.MessageBody);
            // Messages without a token are dropped before any parsing of Data.
            if (socketModel.Token == null) return;
            {
                // Enum.TryParse accepts either the member name or its numeric value as text, so
                // both "SecondStyle" and "1" parse, assuming the enum numbers follow the declared
                // order.
                if (
                  "ScreenStyle".Equals(socketModel.Token) &&
                  Enum.TryParse(socketModel.Data.ToString(), out ScreenStyle screenStyle)
                  )
                {
                    _logger.InfoFormat("副屏页面切换为模式 [{0}]{1}", (int)screenStyle, screenStyle.ToString());
                    switch (screenStyle)
                    {
                        case ScreenStyle.FirstStyle:
                        case ScreenStyle.SecondStyle:
                            {
                                // The common config goes only to the connection that reported the
                                // style, and SendDoubleScreenCommonConfig itself also checks the
                                // stored _cdsScreenStyle. If the display is not started or
                                // connected, the call throws inside this event handler.
                                SendDoubleScreenCommonConfig(e.Connection.ConnectionName);
                                break;
                            }
                        case ScreenStyle.FullscreenAdStyle:
                            // The ad config is sent with no connection name, not to the reporting
                            // connection, and it follows the stored _cdsScreenStyle rather than
                            // the parsed value.
                            SendAdScreenConfig();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches three sets of display data from PosApi in turn: advertising, evaluation and
        /// parameter settings. Each raw JSON reply is saved to its own file through
        /// SaveNetWorkScreenConfig, but only when its "result" field equals "SUCCESS". A failed
        /// reply leaves the previously saved file in place.
        /// </summary>
        public static void RefreshDoubleScreenConfig(PosConfigBC posConfigBc)
        {
            if (posConfigBc == null)
            {
                // Lets callers without a config object reuse this method, as StartCdsApplication
                // does.
                posConfigBc = new PosConfigBC();
            }

            //获取档口副屏信息
            string docKouData = PosApi.AdvertisingScreen();
            JObject data = JsonUtil.JsonToJObject(docKouData);

            _logger.Debug("档口副屏信息：" + docKouData);
            // A missing "result" key gives a null token, which casts to a null string, so
            // "SUCCESS".Equals fails and nothing is saved.
            if ("SUCCESS".Equals((string)data["result"]))
            {
                posConfigBc.SaveNetWorkScreenConfig("NetWork.pos", docKouData);
            }

            //获取档口副屏评价信息
            string docKouEvData = PosApi.EvaluateScreen();
            // Same pattern for evaluation data, reusing the data variable.
            _logger.Debug("档口副屏评价信息：" + docKouEvData);
            data = JsonUtil.JsonToJObject(docKouEvData);
            if ("SUCCESS".Equals((string)data["result"]))
            {
                posConfigBc.SaveNetWorkScreenConfig("Evaluate.pos", docKouEvData);
            }

            // Third request: display parameter settings, saved as branchSet.pos on success.
            string setData = PosApi.AdvertisingScreenset();
            JObject jObject = JsonUtil.JsonToJObject(setData);
            _logger.Debug("档口副屏参数设置信息：" + setData);
            if ("SUCCESS".Equals((string)jObject["result"]))
            {
                posConfigBc.SaveNetWorkScreenConfig("branchSet.pos", setData);
            }
        }

        /// <summary>
        /// Wraps NavigationToTargetPage so that any exception is logged with the style number and
        /// name and turned into false.
        /// </summary>
        private static bool SwitchScreenStyle(ScreenStyle style)
        {
            // 切换模式
            try
            {
                // Can throw before sending if the CurrUserLogin option objects are null, because
                // NavigationToTargetPage dereferences them without checks.
                NavigationToTargetPage(style);

                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("切换副屏样式失败 [" + (int)style + "]" + style.ToString(), ex);
                return false;
            }
        }

        /// <summary>
        /// Ignores its style argument except for logging. It waits, then under _obj sends common
        /// config, store info, sales info and ad config in that order. Any exception, such as the
        /// not-ready exception from the first send, skips the remaining sends and returns false.
        /// </summary>
        private static bool SwitchScreenStyleTo(ScreenStyle style)
        {
            try
            {
                //副屏界面需要时间加载，导致设置商品轮播图大小不生效。扫描端启动副屏进程后，需要等待十多秒
                Thread.Sleep(15000);
                // Holding _obj keeps two concurrent callers from interleaving their bursts; the 15
                // second wait stays outside the lock.
                lock (_obj)
                {
                    // Throws when the display is not started or not connected, which ends the
                    // whole burst.
                    SendDoubleScreenCommonConfig();
                    SendStoreInformation();
                    SendAutoInformation(TimeSpan.Zero);
                    SendAdScreenConfig();
                }

                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("切换副屏样式失败 [" + (int)style + "]" + style.ToString(), ex);
                return false;
            }
        }

        /// <summary>
        /// Picks the style the display should show from the current options and sends it. It does
        /// not update _cdsScreenStyle, so the Send methods keep filtering on the stored style.
        /// </summary>
        private static void NavigationToTargetPage(ScreenStyle screenStyle, string connectionName = null, bool clear = false)
        {
            //非手动选择动态Banner或全屏广告，动态轮播广告
            if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode)
            {
                // Dynamic rotation mode without manual ad mode: StyleIndex 0 gives FirstStyle, and
                // any other index, for example 1 or 2, gives SecondStyle.
                screenStyle = CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex == 0 ? ScreenStyle.FirstStyle : ScreenStyle.SecondStyle;
            }
            else if (CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode)
            {
                // Manual ad mode always wins, whatever style was passed in. When neither mode is
                // set, the passed style is sent unchanged.
                screenStyle = ScreenStyle.FullscreenAdStyle;
            }

            // The style goes out as a SocketModel serialized with the date format used for every
            // message in this class.
            SocketServerHelper.SendMessageAsync(
                JsonUtil.ObjectToJson(new SocketModel<ScreenStyle>(screenStyle), "yyyy-MM-dd HH:mm:ss"),
                connectionName
            );
            _logger.Info("切换副屏样式为：" + screenStyle.ToString());
        }

        /// <summary>
        /// In dynamic rotation mode, switches the display to the full-screen ad when the current
        /// sale has no live lines, meaning the list is null, empty or only IsDel items. Non-empty
        /// carts leave the screen as it is.
        /// </summary>
        public static void IsDynamicAdvMode()
        {
            // 非手动选择动态Banner或全屏广告，动态轮播广告
            if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode)
            {
                //扫描启动的时候还是根据之前的样式，而没有去根据扫描商品数量在来设置样式
                if (CurrUserLogin.CurrRetailProdInfo == null || !CurrUserLogin.CurrRetailProdInfo.Any(x => !x.IsDel))
                {
                    // The style message carries no connection name, and neither _cdsScreenStyle
                    // nor the options are changed.
                    SocketServerHelper.SendMessageAsync(
                        JsonUtil.ObjectToJson(new SocketModel<ScreenStyle>(ScreenStyle.FullscreenAdStyle), "yyyy-MM-dd HH:mm:ss"),
                        null
                    );
                    _logger.Info("切换副屏样式为：动态广告屏");
                    // A 100 ms pause after the style switch, before the ad config is sent.
                    Thread.Sleep(100);
                    // Sends an ad config only if SendAdScreenConfig's own checks on the stored
                    // style and options pass.
                    SendAdScreenConfig();
                }
            }
        }

        /// <summary>
        /// Starts automatic sales-info sending with the given delay, only while the stored style is
        /// a cart layout; connectionName is not passed on.
        /// </summary>
        public static void SendAutoInformation(TimeSpan waitTime, string connectionName = null)
        {
            if (_cdsScreenStyle == ScreenStyle.FirstStyle || _cdsScreenStyle == ScreenStyle.SecondStyle)
            {
                CdsLocalDataHandler.AutoInformationSend(waitTime);
                _logger.Info("发送商品销售信息");
            }
        }

        /// <summary>
        /// Sends the carousel ad config returned by CdsLocalDataHandler.AdScreenConfig.
        /// FullscreenAdStyle always sends it, while the cart layouts send it only when the
        /// condition below holds.
        /// </summary>
        private static void SendAdScreenConfig()
        {
            switch (_cdsScreenStyle)
            {
                case ScreenStyle.FirstStyle:
                case ScreenStyle.SecondStyle:
                    {
                        // The negations reduce to: not manual ad mode, dynamic mode on, and no
                        // live retail lines. For example, with IsADScreenMode false,
                        // IsDynamicAdvMode true and every item IsDel, the config is sent; one live
                        // item suppresses it.
                        if (!(CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode ||
                              !(CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode &&
                                (CurrUserLogin.CurrRetailProdInfo == null ||
                                 !CurrUserLogin.CurrRetailProdInfo.Any(x => !x.IsDel)))))
                        {
                            SocketServerHelper.SendMessageAsync(
                                JsonUtil.ObjectToJson(
                                    new SocketModel<CarouselSource>(CdsLocalDataHandler.AdScreenConfig()),
                                    "yyyy-MM-dd HH:mm:ss"),
                                null
                            );
                            _logger.Info("发送 FirstStyle|SecondStyle 广告屏配置信息");
                        }
                    }
                    break;
                case ScreenStyle.FullscreenAdStyle:
                    {
                        SocketServerHelper.SendMessageAsync(
                            JsonUtil.ObjectToJson(new SocketModel<CarouselSource>(CdsLocalDataHandler.AdScreenConfig()), "yyyy-MM-dd HH:mm:ss"),
                            null
                        );
                        _logger.Info("发送 FullscreenAdStyle 广告屏配置信息");
                    }
                    break;
                // Reached only for a ScreenStyle value outside the three handled members; it is
                // logged and nothing is sent.
                default:
                    _logger.Error("副屏样式错误");
                    break;
            }
        }

        /// <summary>
        /// Sends the shared display configuration when the stored style is a cart layout. The
        /// callback given to CommonConfigInformation triggers an OnlyRaisePropertyChanged update
        /// whenever it is invoked with a path.
        /// </summary>
        public static void SendDoubleScreenCommonConfig(string connectionName = null)
        {
            // This is the only Send method that checks readiness, and it throws rather than
            // returning. SwitchScreenStyleTo relies on this to abort its burst.
            if (!IsCdsApplicationStarted || !IsCdsConnected)
            {
                throw new InvalidOperationException("副屏程序未准备好");
            }

            // In FullscreenAdStyle the readiness check still runs but nothing is sent.
            if (_cdsScreenStyle == ScreenStyle.FirstStyle || _cdsScreenStyle == ScreenStyle.SecondStyle)
            {
                SocketServerHelper.SendMessageAsync(
                    JsonUtil.ObjectToJson(new SocketModel<ScreenConfig>(CdsLocalDataHandler.CommonConfigInformation(path =>
                    {
                        // 换肤背景图片更改为文件后，前端仍然有图片文件操作的情况，这里需要发送更新通知
                        SendInformationUpdateModelAsync(updateType: ScreenUpdateType.OnlyRaisePropertyChanged);
                    })), "yyyy-MM-dd HH:mm:ss"),
                    connectionName
                );
                _logger.Info("发送双屏配置信息");
            }
        }

        //send of information change
        public static void SendInformationUpdateModelAsync(ScreenUpdateType updateType = ScreenUpdateType.All, string connectionName = null)
        {
            // Builds the update payload on the calling thread, then hands the socket send to a
            // Task.Factory.StartNew task so a UI-thread caller is not held up; the task is wrapped
            // by TaskEx.LogExceptions. Cart layouts send a full ScreenUpdate from
            // GetInformationUpdateModel. FullscreenAdStyle sends just the update type.
            switch (_cdsScreenStyle)
            {
                case ScreenStyle.FirstStyle:
                case ScreenStyle.SecondStyle:
                    {
                        // The callback re-enters this method with OnlyRaisePropertyChanged, so
                        // each invocation of the callback leads to one more background send.
                        SocketModel<ScreenUpdate> socketModel = new SocketModel<ScreenUpdate>(
                        CdsLocalDataHandler.GetInformationUpdateModel(updateType, path =>
                      {
                          // 换肤背景图片更改为文件后，前端仍然有图片文件操作的情况，这里需要发送更新通知
                          SendInformationUpdateModelAsync(updateType: ScreenUpdateType.OnlyRaisePropertyChanged);
                      }));
                        TaskEx.LogExceptions(Task.Factory.StartNew(() =>//将UI线程的任务，单开线程处理
                        {
                            SocketServerHelper.SendMessageAsync(JsonUtil.ObjectToJson(socketModel, "yyyy-MM-dd HH:mm:ss"), connectionName);
                            _logger.Info("发送副屏更新信息");
                        }));
                    }
                    break;
                case ScreenStyle.FullscreenAdStyle:
                    {
                        // Only the enum value is sent in ad mode, because the full-screen ad
                        // layout has no cart or info model.
                        SocketModel<ScreenUpdateType> socketModel = new SocketModel<ScreenUpdateType>(updateType);
                        TaskEx.LogExceptions(Task.Factory.StartNew(() =>//将UI线程的任务，单开线程处理
                        {
                            SocketServerHelper.SendMessageAsync(JsonUtil.ObjectToJson(socketModel, "yyyy-MM-dd HH:mm:ss"), connectionName);
                            _logger.Info("发送更新信息");

                        }));
                    }
                    break;
            }

        }

        /// <summary>
        /// Sends the given goods info; calls in this class pass null to clear the goods picture.
        /// </summary>
        public static void ScreenGoodsImageClear(GoodsInfo goodsInfo)
        {
            // Not filtered by style: SendGoodsInfo sends in every layout.
            SendGoodsInfo(goodsInfo);
            _logger.Info("屏幕商品图片清空");
        }

        /// <summary>
        /// 清屏
        /// </summary>
        public static void Clear()
        {
            // Acts only in the cart layouts: it sends an empty cart with zero totals and clear
            // set, then a blank sales record. In FullscreenAdStyle it does nothing.
            switch (_cdsScreenStyle)
            {
                case ScreenStyle.FirstStyle:
                case ScreenStyle.SecondStyle:
                    // 清空购物车
                    decimal total, discounted;
                    total = default;
                    discounted = default;
                    // With dynamic mode on, this null cart also triggers a blank sales record, a
                    // goods picture clear and a possible switch to the ad screen inside
                    // SendShoppingCartData.
                    SendShoppingCartData(null, total, discounted, null, true);

                    // 清空商品销售情况
                    SendLastGoodsSalesInfo(new GoodsSalesInfo());

                    _logger.Info("清屏");
                    break;
            }
        }

        /// <summary>
        /// 向副屏推送支付相关信息
        /// </summary>
        public static void SendPaymentInformation(string connectionName = null)
        {
            // Payment data comes from the GetPaymentInformation property of CdsLocalDataHandler
            // and is sent only in the cart layouts.
            switch (_cdsScreenStyle)
            {
                case ScreenStyle.FirstStyle:
                case ScreenStyle.SecondStyle:
                    SocketServerHelper.SendMessageAsync(
                        JsonUtil.ObjectToJson(new SocketModel<PaymentInfo>(CdsLocalDataHandler.GetPaymentInformation), "yyyy-MM-dd HH:mm:ss"),
                        connectionName
                    );
                    _logger.Info("发送支付信息：默认值");
                    break;
            }
        }

        /// <summary>
        /// 向副屏推送购物车数据
        /// </summary>
        public static void SendShoppingCartData(List<RetailProdInfo> prodInfoList, string connectionName = null)
        {
            // Convenience overload without totals. It logs the item count (empty when the list is
            // null) before and after, and the finally block logs the end even if the send throws.
            try
            {
                _logger.DebugFormat("SendShoppingCartData 发送购物车数据开始：count={0}", prodInfoList?.Count);

                // Named arguments are not used, so null and null fill total and dscTotal, and
                // clear stays false.
                SendShoppingCartData(prodInfoList, null, null, connectionName);
            }
            finally
            {
                _logger.DebugFormat("SendShoppingCartData 发送购物车数据结束：count={0}", prodInfoList?.Count);
            }
        }

        /// <summary>
        /// Not filtered by style. The goods info passed in, possibly null, goes through
        /// GetLastGoodsInformation before sending.
        /// </summary>
        public static void SendGoodsInfo(GoodsInfo goodsInfo, string connectionName = null)
        {
            SocketServerHelper.SendMessageAsync(
                JsonUtil.ObjectToJson(
                    new SocketModel<GoodsInfo>(CdsLocalDataHandler.GetLastGoodsInformation(goodsInfo)),
                    "yyyy-MM-dd HH:mm:ss"
                ),
                connectionName
            );
        }

        /// <summary>
        /// Sends the cart in the cart layouts, along with related goods picture and sales-info
        /// messages. The list is handed to the formatter through JsonUtil.DeepCopy. The clear flag
        /// is not read here; an empty cart is detected from the list itself.
        /// </summary>
        public static void SendShoppingCartData(List<RetailProdInfo> prodInfoList, decimal? total, decimal? dscTotal, string connectionName = null, bool clear = false)
        {
            // Only FirstStyle, SecondStyle and FullscreenAdStyle are handled; any other value
            // sends nothing.
            switch (_cdsScreenStyle)
            {
                case ScreenStyle.FirstStyle:
                case ScreenStyle.SecondStyle:
                    {
                        // Dynamic mode with no live lines takes an early path. For example, a list
                        // of two items both marked IsDel counts 0 live lines: the cart is sent,
                        // sales info and picture are cleared, a switch to the ad screen is
                        // attempted, and break then skips the rest of this case.
                        if (CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode)
                        {
                            if (prodInfoList == null ||
                                prodInfoList.Count(x => !x.IsDel) == 0)
                            {
                                SocketServerHelper.SendMessageAsync(
                                    JsonUtil.ObjectToJson(
                                        new SocketModel<ShoppingCart>(
                                            CdsLocalDataHandler.ShoppingCartDataFormat(
                                                JsonUtil.DeepCopy(prodInfoList),
                                                total,
                                                dscTotal
                                            )
                                        ), "yyyy-MM-dd HH:mm:ss"
                                    ),
                                    connectionName
                                );
                                SendLastGoodsSalesInfo(new GoodsSalesInfo());
                                ScreenGoodsImageClear(null);
                                // IsDynamicAdvMode checks CurrUserLogin.CurrRetailProdInfo, not
                                // prodInfoList, so the ad switch follows the global sale state.
                                IsDynamicAdvMode();
                                _logger.DebugFormat("发送购物车数据：style={0}，DynamicAdvMode and Count=0, total={1}，dscTotal={2}", _cdsScreenStyle, total, dscTotal);
                                break;
                            }
                        }

                        // The goods picture is shown only when pictures are enabled, dynamic mode
                        // is on, manual ad mode is off and exactly one line is live. For example,
                        // [A deleted, B live] shows B's picture; two live lines show none.
                        if (CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsShowGoodsImage)
                        {
                            if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode)
                            {
                                if (prodInfoList != null)
                                {
                                    if (prodInfoList.Count(item => !item.IsDel) == 1)
                                    {
                                        var prod = prodInfoList.FirstOrDefault(item => !item.IsDel);
                                        if (prod != null)
                                        {
                                            int goodsId = prod.GoodsId;
                                            // Looks the goods up by id in the loaded goods list;
                                            // if the id is not found, no picture message is sent.
                                            var goodsModel = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(g => g.id == goodsId);
                                            if (goodsModel != null)
                                            {
                                                // The picture path is
                                                // SystemFilePath.GoodsOriginalPictures joined with
                                                // the goods' image name, sent as an Add update.
                                                SendGoodsInfo(new GoodsInfo
                                                {
                                                    GoodsId = goodsId.ToString(),
                                                    UpdateType = GoodsUpdateType.Add,
                                                    GoodsImagePath = Path.Combine(SystemFilePath.GoodsOriginalPictures, goodsModel.imagename)
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The cart is always sent once on this path, after any picture message.
                        SocketServerHelper.SendMessageAsync(
                            JsonUtil.ObjectToJson(
                                new SocketModel<ShoppingCart>(
                                    CdsLocalDataHandler.ShoppingCartDataFormat(
                                        JsonUtil.DeepCopy(prodInfoList),
                                        total,
                                        dscTotal
                                    )
                                ), "yyyy-MM-dd HH:mm:ss"
                            ),
                            connectionName
                        );
                        // Sales info and the picture are also cleared when no line would be shown.
                        // This covers a null or empty list (All is true on empty), a list where
                        // every line is deleted, or one where every line is a package line while
                        // package details are hidden.
                        if (prodInfoList == null ||
                            prodInfoList.All(p =>
                                p.IsDel || (p.IsPackageRetail && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail))
                        )
                        {
                            SendLastGoodsSalesInfo(new GoodsSalesInfo());
                            ScreenGoodsImageClear(null);
                        }

                        _logger.DebugFormat("发送购物车数据：style={0}，connection={1}，count={2}, total={3}，dscTotal={4}", _cdsScreenStyle,
                            connectionName, prodInfoList?.Count ?? 0, total, dscTotal);
                    }
                    break;
                //  广告
                case ScreenStyle.FullscreenAdStyle:
                    {
                        // In ad mode only an empty cart (null or no live lines) causes an action;
                        // a cart with live lines sends nothing in this style.
                        if (prodInfoList == null ||
                                prodInfoList.Count(x => !x.IsDel) == 0)
                        {
                            // Clear acts only in the cart layouts, so with the stored style at
                            // FullscreenAdStyle this call sends nothing and only the log below
                            // records it.
                            Clear();
                            _logger.DebugFormat("发送购物车数据：style={0}，Clear", _cdsScreenStyle);
                            break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Sends the given sales record as-is, only in the cart layouts. The log reads Weight with
        /// a null check because a null record is allowed through.
        /// </summary>
        public static void SendLastGoodsSalesInfo(GoodsSalesInfo goodsSalesInfo, string connectionName = null)
        {
            switch (_cdsScreenStyle)
            {
                case ScreenStyle.FirstStyle:
                case ScreenStyle.SecondStyle:
                    SocketServerHelper.SendMessageAsync(
                        JsonUtil.ObjectToJson(new SocketModel<GoodsSalesInfo>(goodsSalesInfo), "yyyy-MM-dd HH:mm:ss"),
                        connectionName
                    );
                    _logger.InfoFormat("发送最后一个商品的销售数据({0}, {1})", goodsSalesInfo?.Weight, connectionName);
                    break;
            }
        }

        public static void SendStoreInformation(string connectionName = null)
        {
            // Store data comes from the GetStoreInformation property and is sent only in the cart
            // layouts.
            switch (_cdsScreenStyle)
            {
                case ScreenStyle.FirstStyle:
                case ScreenStyle.SecondStyle:
                    SocketServerHelper.SendMessageAsync(
                        JsonUtil.ObjectToJson(new SocketModel<StoreInfo>(CdsLocalDataHandler.GetStoreInformation), "yyyy-MM-dd HH:mm:ss"),
                        connectionName
                    );
                    _logger.InfoFormat("发送店铺数据({0})", connectionName);
                    break;
            }
        }

        /// <summary>
        /// Sends a QR-code popup built from title, url and tip. It is not filtered by style, so it
        /// is sent in every layout, including full-screen ads.
        /// </summary>
        public static void SendPopupQrCode(string title, string url, string tip, string connectionName = null)
        {
            SocketServerHelper.SendMessageAsync(
                JsonUtil.ObjectToJson(
                    new SocketModel<QRCodePopup>(CdsLocalDataHandler.PopupQrCodeGeneration(title, url, tip)),
                    "yyyy-MM-dd HH:mm:ss"
                ),
                connectionName
            );
            _logger.InfoFormat("弹出二维码({0}, {1}, {2}, {3})", title, url, tip, connectionName);
        }
    }
}
