/*
 * Checks connectivity in three separate probes and records the outcome as display text plus a
 * boolean flag on the shared CurrUserLogin.CurrReadAllOpt.ConnectConfig. The local probe asks
 * WinINet for the machine's connection state and falls back to NetworkInterface when that fails.
 * The web probe builds the service address from PosServiceConfig, resolves its host name, then
 * times a connection to the host and port. The cloud probe calls PosApi.Status and reads the JSON
 * "Result" field. Every public method catches its own exceptions and returns false rather than
 * throwing.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.context;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.PosWeb
{
    public class CheckYunAndWebServer
    {
        /// <summary>
        /// One logger is shared by all instances of the class.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(CheckYunAndWebServer));

        /// <summary>
        /// WinINet reports connection flags through dwFlag; dwReserved is passed as 0.
        /// </summary>
        [DllImport("winInet.dll")]
        static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        [DllImport(@"kernel32")]
        static extern int GetLastError();

        /// <summary>
        /// Returns true as soon as WinINet reports a connection. When it reports none, the flags
        /// and error code are logged and NetworkInterface.GetIsNetworkAvailable decides, so the
        /// result can still be true if any interface is up.
        /// </summary>
        private bool LocalConnectionStatus()
        {
            int _lastError;
            var _dwFlag = 0;
            bool connected;
            try
            {
                connected = InternetGetConnectedState(ref _dwFlag, 0);
            }
            catch (DllNotFoundException)
            {
                // No winInet.dll (Mono): the machine's own network state answers.
                return NetworkInterface.GetIsNetworkAvailable();
            }
            if (!connected)
            {
                // The error code is only written to the log; it does not change the result.
                _lastError = GetLastError();
                _log.ErrorFormat("InternetGetConnectedState: dwFlag={0}, lastError={1}", _dwFlag, _lastError);
                return NetworkInterface.GetIsNetworkAvailable();
            }
            _log.InfoFormat("InternetGetConnectedState: dwFlag={0}", _dwFlag);
            return true;
        }

        /// <summary>
        /// 检查云后台连接的状态
        /// </summary>
        /// <returns>true 网络正在连接中 false 网络异常</returns>
        public bool CheckYunServeStatus()
        {
            var status = true;
            try
            {
                // A missing "Result" field casts to null, so the Equals call throws and the catch
                // marks the cloud status as unreachable and returns false.
                JObject obj = JsonUtil.JsonToJObject(PosApi.Status());
                // The comparison is case-sensitive, so "success" in lower case takes the failure
                // branch.
                if (((string)obj["Result"]).Equals("SUCCESS"))
                {
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "云服务访问正常";
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true;
                }
                else
                {
                    // If "Message" is absent, msg is null and the concatenation appends nothing,
                    // leaving just the prefix.
                    string msg = (string)obj["Message"];
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "云服务访问异常~" + msg;
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
                    status = false;
                }
                return status;
            }
            catch (Exception e)
            {
                _log.Error("检查云后台发生错误", e);
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "云服务访问异常";
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
                status = false;
                return status;
            }
        }

        /// <summary>
        /// 检查网络的状态
        /// </summary>
        /// <returns>true可用 false不可用</returns>
        public bool CheckLocalConnectionStatus()
        {
            try
            {
                // A failed network check also clears the cloud fields, so the display does not go
                // on showing an earlier cloud success.
                if (!LocalConnectionStatus())
                {
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "网络不通";
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = false;
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "";
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Exceptions return false without touching ConnectConfig, which keeps its previous
                // values.
                _log.Error("InternetGetConnectedState", e);
                return false;
            }
        }

        /// <summary>
        /// 检查局域网状态
        /// </summary>
        public bool CheckWebConnectStatus()
        {
            try
            {
                // The address is the plain concatenation of PosHome and PosServicePort; a null
                // result is reported as a bad address.
                var _belbebexUri = PosService.GetBelbebexUri(PosServiceConfig.PosHome + PosServiceConfig.PosServicePort);
                if (_belbebexUri == null)
                {
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "网址错误";
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = false;
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "";
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
                    return false;
                }

                // DNS is checked before the connection attempt, so a name that does not resolve is
                // reported as a resolution failure rather than as an unreachable host.
                var bcheckDns = PosService.TestBelbebexDns(_belbebexUri.Host);
                if (!bcheckDns)
                {
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "域名解析失败";
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = false;
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "";
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
                    return false;
                }

                // A negative result counts as failure and is shown in the text. Unlike the earlier
                // failures, this branch leaves the cloud fields as they were.
                var t = PosService.IsHostAlive(_belbebexUri.Host, _belbebexUri.Port, 15);
                if (t < 0)
                {
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "云端异常 " + t;
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = false;
                    return false;
                }

                // A non-negative result is shown as milliseconds; for example, 42 becomes
                // "网络正常~42ms".
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "网络正常~" + t + "ms";
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = true;
                return true;
            }
            catch (Exception e)
            {
                _log.Error("检查网络状态错误", e);
                return false;
            }
        }
    }
}
