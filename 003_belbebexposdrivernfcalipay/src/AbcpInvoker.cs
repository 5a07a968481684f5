/*
 * Drives the native ABCP payment library through one static facade. AbcpInit loads the library
 * through BpaasApiLib and calls abcp_init, and AbcpStartService and AbcpStopService then call the
 * matching exports. Each native call passes a fresh seed id and a fixed pair of callback
 * delegates. Results come back through the _Internal* handlers rather than return values; these
 * log and forward to the public Process and Finish fields. Shared static state is the library
 * instance, the options, the seed counter and the initialized flag. A successful init finish must
 * come before start or stop is accepted, and a failed stop drops that readiness again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.driver.nfc.alipay;

namespace belbebex.pos.driver.nfc.alipay
{
    /// <summary>
    /// ALIPAY 的 NFCLib API 调用类
    /// </summary>
    public static class AbcpInvoker
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(AbcpInvoker));

        
        /// <summary>
        /// Serializes AbcpInit only; the start and stop calls and the native callbacks read and
        /// write the shared fields without taking this lock.
        /// </summary>
        private static readonly object _globalLocker = new object();
        /// <summary>
        /// Replaced only when AbcpInit gets a non-null argument. IsAbcpInstalled also reads it, so
        /// before that call the install check looks under the default SdkHome.
        /// </summary>
        private static AbcpOptions _options = new AbcpOptions();
        /// <summary>
        /// Seed counter. AbcpInit resets it to the options' SeedId, and each native call takes the
        /// incremented value: with the default 256 the first abcp_init gets 257 and the next call
        /// gets 258.
        /// </summary>
        private static int _seedId = 256;
        private const string DYLIB_FILE = "ant-abcp/bpaas_api.dll";
        /// <summary>
        /// Created once by AbcpInit and kept even when loading failed, so a failed load is retried
        /// only after AbcpClose clears this field.
        /// </summary>
        private static BpaasApiLib _bpaasApiLib = null;
        
        
        /// <summary>
        /// 状态错误
        /// </summary>
        private const int RESULT_CODE_INVALID_STATE = 3;
        

        /// <summary>
        /// Set only by the finish callbacks: true on codes 0 or 1000, false on a failed init or
        /// stop. It alone decides state 2.
        /// </summary>
        private static bool _abcpInitialized = false;
        
        /// <summary>
        /// 默认为 0, 取值如下:
        /// 0: ABCP 默认状态. 还没有执行初始化之类的操作
        /// 1: dll 已经加载成功, 但还没有执行初始化, 初始化操作应该调用 abcp_init 方法
        /// 2: 已经调用 abcp_init 方法, 可以正常扫码支付
        /// </summary>
        public static int AbcpState
        {
            // Computed on every read, never stored: the initialized flag is checked before whether
            // the library handle is loaded.
            get
            {
                if (_abcpInitialized)
                {
                    return 2;
                }
                if (_bpaasApiLib != null && _bpaasApiLib.IsLoaded)
                {
                    return 1;
                }
                return 0;
            }
        }
        
        /// <summary>
        /// Barcode from the last successful start-service finish; reset to empty before each parse
        /// and left empty when extInfo has no barCode.
        /// </summary>
        public static string AbcpPayCode;

        /// <summary>
        /// 检查是否已经正确安装的 ABCP
        /// </summary>
        public static bool IsAbcpInstalled()
        {
            try
            {
                string libFileName = System.IO.Path.Combine(_options.SdkHome, DYLIB_FILE);
                if (!System.IO.File.Exists(libFileName))
                {
                    _log.Error("[支付宝NFC] 缺少 API 动态库，请安装 " + libFileName);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                _log.Error(e);
                return false;
            }
        }
        
        

        /// <summary>
        /// Caller-facing callback shapes; the _Internal* handlers invoke them from managed code,
        /// and they are never passed to native code here.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Process(string result);

        /// <summary>
        /// On failure the third argument carries either the subMsg from native code or the text
        /// built by GetFailedResult.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Finish(bool isSuccess, string result = null, string subMsg = null);

        /// <summary>
        /// Native code receives function pointers to these delegates, so they sit in static
        /// readonly fields to stay reachable; a delegate collected while native code still holds
        /// its pointer would make the callback crash.
        /// </summary>
        private static readonly BpaasApiLib.CallbackDelegate _onIniProcess = _InternalOnInitProcess;

        private static readonly BpaasApiLib.CallbackDelegate _onIniFinish = _InternalOnInitFinish;
        
        private static readonly BpaasApiLib.CallbackDelegate _onStartServiceProcess = _InternalOnStartServiceProcess;

        private static readonly BpaasApiLib.CallbackDelegate _onStartServiceFinish = _InternalOnStartServiceFinish;
        
        private static readonly BpaasApiLib.CallbackDelegate _onStopServiceProcess = _InternalOnStopServiceProcess;

        private static readonly BpaasApiLib.CallbackDelegate _onStopServiceFinish = _InternalOnStopServiceFinish;

        public static Process OnInitProcess = null;
        
        public static Finish OnInitFinish = null;

        /// <summary>
        /// Returns as soon as abcp_init has been called, and the outcome arrives through
        /// OnInitFinish. Each early failure here is reported through OnInitFinish as well, never by
        /// an exception.
        /// </summary>
        public static void AbcpInit(AbcpOptions options = null)
        {
            lock (_globalLocker)
            {
                {
                    // A second init while ready is refused through the finish callback instead of
                    // running abcp_init again.
                    if (AbcpState == 2)
                    {
                        OnInitFinish?.Invoke(false, null, GetFailedResult("ABCP 已初始化"));
                        return;
                    }

                    if (options != null)
                    {
                        _options = options;
                    }
                    
                    
                    // Because it is reset here, seed ids restart from the configured base on every
                    // init attempt.
                    _seedId = _options.SeedId;

                    if (_bpaasApiLib == null)
                    {
                        _bpaasApiLib = new BpaasApiLib(Path.Combine(_options.SdkHome,DYLIB_FILE));
                    }
                    

                    // IsLoaded is false when the file was missing or LoadLibrary failed.
                    if (!_bpaasApiLib.IsLoaded)
                    {
                        string failed = "[支付宝NFC] dll failed to load! libFile=" +
                                        Path.Combine(_options.SdkHome, DYLIB_FILE);
                        _log.Error(failed);
                        OnInitFinish?.Invoke(false, null, GetFailedResult("动态库未加载"));
                        return;
                    }

                    try
                    {
                        int seedId = Interlocked.Increment(ref _seedId);
                        // Serialized to a JSON object with bpaasSign and version 1 and passed as
                        // abcp_init's JSON parameter.
                        var bpaasExecInfo = new { bpaasSign = _options.BpaasSign, version = 1 };


                        var getFunc = _bpaasApiLib.GetDelegateForAbcpInit();
                        if (getFunc == null)
                        {
                            OnInitFinish?.Invoke(false, null, GetFailedResult("API 'abcp_init' 不存在"));
                            return;
                        }
                        getFunc.Invoke(seedId, _options.AppId, _options.AppVersion,
                            JsonUtil.ObjectToJson(bpaasExecInfo), _onIniProcess, _onIniFinish);
                    }
                    catch (Exception e)
                    {
                        string failed = "[abcp_init] API 'abcp_init' failed to execute!";
                        _log.Error(failed, e);
                        OnInitFinish?.Invoke(false, null, GetFailedResult("API 'abcp_init' 执行失败"));
                    }

                }
            }
        }

        /// <summary>
        /// 当 ABCP 出错或不再使用的时候, 应该调用此方法
        /// </summary>
        public static void AbcpClose()
        {
            try
            {
                if (_bpaasApiLib != null)
                {
                    _bpaasApiLib = null;
                    _abcpInitialized = false;
                }
            }
            catch (Exception e)
            {
                _log.Error("释放 NFCLib 失败", e);
            }
        }

        public static Process OnStartServiceProcess = null;
        
        public static Finish OnStartServiceFinish = null;
        /// <summary>
        /// 扫码
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="tradeNo"></param>
        /// <param name="goods"></param>
        /// <param name="isShow"></param>
        /// <param name="isFirst"></param>
        /// <param name="saasInfo"></param>
        public static void AbcpStartService(string amount, string tradeNo,string goods = null, bool isShow = true, bool isFirst = false,string saasInfo = null)
        {
            // Requires state 2. The intent is serialized to a string and placed as params inside
            // the event values, so params arrives JSON-encoded twice.
            _log.Debug(
                $"[abcp_start_service] 入参：amount[{amount}], tradeNo[{tradeNo}],{$" isShow[{isShow}],goods[{goods}]"}");
            if (AbcpState != 2)
            {
                _log.Error("[abcp_start_service] ABCP 未初始化!");
                OnStartServiceFinish?.Invoke(false, null, GetFailedResult("ABCP 未初始化"));
                return;
            }

            try
            {
                // Null goods or saasInfo are still sent as keys and serialize as JSON null.
                Dictionary<string, object> intent = new Dictionary<string, object>
                {
                    { "amount", amount },
                    { "enableSendHid", false },
                    { "tradeNo", tradeNo },
                    { "cashierType", "customer" },
                    {"goods", goods },
                    { "saasInfo",saasInfo}
                };

                // operateType is show when isShow and isFirst are both true, update when only
                // isShow is true, and pop whenever isShow is false, whatever isFirst is.
                Dictionary<string, object> bpaasEventValues = new Dictionary<string, object>
                {
                    { "bpaasExecutor", "nfc" },
                    { "__bpaas_ipc_timeout__", -1 },
                    { "page", "cashier" }, 
                    { "operateType", isShow ? isFirst ? "show" : "update" : "pop" },
                    {
                        "params", JsonUtil.ObjectToJson(intent)
                    }
                };
                int seedId = Interlocked.Increment(ref _seedId);


                // A missing export yields null and the call is skipped; only BpaasApiLib logs
                // that, and OnStartServiceFinish is not invoked.
                var getFunc = _bpaasApiLib.GetDelegateForAbcpStartService();
                getFunc?.Invoke(
                     seedId,
                     _options.AppId,
                     "BPaaSCashier",
                     JsonUtil.ObjectToJson(bpaasEventValues),
                     _onStartServiceProcess,
                     _onStartServiceFinish);
                        
            }
            catch (Exception e)
            {
                _log.Error("[abcp_start_service]API 'abcp_start_service' 执行失败", e);
                OnStartServiceFinish?.Invoke(false, null, GetFailedResult("API 'abcp_start_service' 执行失败"));
            }
        }

        public static Process OnStopServiceProcess = null;
        
        public static Finish OnStopServiceFinish = null;
        
        
        /// <summary>
        /// serviceCode defaults to the code that start uses. A given traceId is sent as a JSON
        /// object with that one key, and otherwise the JSON argument is null. The state rule and
        /// callback pattern are the same as for start.
        /// </summary>
        public static void AbcpStopService(string serviceCode = "BPaaSCashier", string traceId = null)
        {
            _log.Debug($"[abcp_stop_service] 入参：serviceCode[{serviceCode}], traceId[{traceId}]");
            if (AbcpState != 2)
            {
                _log.Error("[abcp_stop_service] ABCP 未初始化!");
                OnStopServiceFinish?.Invoke(false, null, GetFailedResult("ABCP 未初始化"));
                return;
            }
            
            

            try
            {
                int seedId = Interlocked.Increment(ref _seedId);
                var json = traceId == null ? null : JsonUtil.ObjectToJson(new Dictionary<string, object>{{"traceId",traceId}});

                // As in start, a missing export skips the call and no finish callback fires.
                var getFunc = _bpaasApiLib.GetDelegateForAbcpStopService();
                getFunc?.Invoke(seedId,
                    _options.AppId,
                    serviceCode,
                    json,
                    _onStopServiceProcess,
                    _onStopServiceFinish);
            }
            catch (Exception e)
            {
                _log.Error("[abcp_stop_service]API 'abcp_start_service' 执行失败", e);
                OnStopServiceFinish?.Invoke(false, null, GetFailedResult("API 'abcp_start_service' 执行失败"));
            }
        }


        /// <summary>
        /// Builds the failure text passed as a Finish subMsg, with code 3, sub_code E69001 and the
        /// message inserted unchanged, e.g. { 'code': 3, 'sub_code': 'E69001', 'subMsg': 'ABCP
        /// 未初始化'}.
        /// </summary>
        private static string GetFailedResult(string msg)
        {
            return $"{{ 'code': {RESULT_CODE_INVALID_STATE}, 'sub_code': '{"E69001"}', 'subMsg': '{msg}'}}";
        }
        
        /// <summary>
        /// Progress handlers only log and forward the result string; code, subCode and subMsg are
        /// not passed on.
        /// </summary>
        private static void _InternalOnInitProcess(int pSeedId, int code, string subCode, string subMsg, string result)
        {
            _log.Debug("[abcp_init]执行过程中回调: " + $"seedId[{pSeedId}], " + $"code[{code}], " + $"subCode[{subCode}], subMsg[{subMsg}], result[{result}]");
            OnInitProcess?.Invoke(result);
        }

        private static void _InternalOnInitFinish(int pSeedId, int code, string subCode, string subMsg, string result)
        {
            try
            {
                _log.Debug("[abcp_init]执行结束回调: " + $"seedId[{pSeedId}], " + $"code[{code}], " + $"subCode[{subCode}], subMsg[{subMsg}], result[{result}]");
                
                // Both 0 and 1000 count as success in every finish handler here.
                if (code == 0 || code == 1000)
                {
                    _abcpInitialized = true;
                    OnInitFinish?.Invoke(true, result);
                }
                else
                {
                    _abcpInitialized = false;
                    OnInitFinish?.Invoke(false, result, subMsg);
                }
            }
            catch (Exception e)
            {
                // An exception thrown by a caller's OnInitFinish handler also lands here, so that
                // handler can receive a success call followed by a failure call.
                _log.Error("[_InternalOnInitFinish]API '_InternalOnInitFinish' 执行失败", e);
                OnInitFinish?.Invoke(false, result, subMsg);
            }
        }

        private static void _InternalOnStartServiceProcess(int pSeedId, int code, string subCode, string subMsg,
            string result)
        {
            _log.Debug("[abcp_start_service]执行过程中回调: " + $"seedId[{pSeedId}], " + $"code[{code}], " +
                       $"subCode[{subCode}], subMsg[{subMsg}], result[{result}]");
            OnStartServiceProcess?.Invoke(result);
        }

        private static void _InternalOnStartServiceFinish(int pSeedId, int code, string subCode, string subMsg,
            string result)
        {
            try
            {
                _log.Debug("[abcp_start_service]执行结束回调: " + $"seedId[{pSeedId}], " + $"code[{code}], " +
                           $"subCode[{subCode}], subMsg[{subMsg}], result[{result}]");

                if (code == 0 || code == 1000)
                {
                    // The flag is set before parsing, so the state stays 2 even if the parse below
                    // fails.
                    _abcpInitialized = true;
                    // The result holds JSON nested in strings: the outer object's result field is
                    // parsed again, and its extInfo field is parsed a third time. If any level is
                    // missing, null reaches the parser, which throws, and the catch reports
                    // failure.
                    var jobj = JsonUtil.JsonToJObject(JsonUtil.JsonToJObject(JsonUtil.JsonToJObject(result)["result"]?.ToString())["extInfo"]?.ToString());
                    AbcpPayCode = "";
                    if (jobj.TryGetValue("barCode", out JToken barCode))
                    {
                        AbcpPayCode = barCode.ToString();
                    }

                    OnStartServiceFinish?.Invoke(true, result);
                }
                else
                {
                    OnStartServiceFinish?.Invoke(false, result, subMsg);
                }
            }
            catch (Exception e)
            {
                _log.Error("[_InternalOnStartServiceFinish]API '_InternalOnStartServiceFinish' 执行失败", e);
                // As with init, an exception from the caller's success handler is reported here
                // again as a failure.
                OnStartServiceFinish?.Invoke(false, result, subMsg);
            }
        }

        private static void _InternalOnStopServiceProcess(int pSeedId, int code, string subCode, string subMsg,
            string result)
        {
            _log.Debug("[abcp_stop_service]执行过程中回调: " + $"seedId[{pSeedId}], " + $"code[{code}], " +
                       $"subCode[{subCode}], subMsg[{subMsg}], result[{result}]");
            OnStopServiceProcess?.Invoke(result);
        }

        private static void _InternalOnStopServiceFinish(int pSeedId, int code, string subCode, string subMsg,
            string result)
        {
            _log.Debug("[abcp_stop_service]执行结束回调: " + $"seedId[{pSeedId}], " + $"code[{code}], " +
                       $"subCode[{subCode}], subMsg[{subMsg}], result[{result}]");

            // A failed stop clears the flag, so the state drops to 1 and AbcpInit must run again
            // before another start; a successful stop keeps the state at 2.
            if (code == 0 || code == 1000)
            {
                _abcpInitialized = true;
                OnStopServiceFinish?.Invoke(true, result);
            }
            else
            {
                _abcpInitialized = false;
                OnStopServiceFinish?.Invoke(false, result, subMsg);
            }
        }
    }
}
