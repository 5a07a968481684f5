/*
 * Static HTTP client for the POS. It checks demo and online mode, attaches the Taken access_token
 * and the common tenant and branch parameters, and sends GET or POST requests. It returns either
 * the response body or a locally built error JSON, never an exception. The public DoGet, DoPost
 * and DoBeat methods gate on CanConnect or CanBeat, refresh the Taken through GetToken once
 * TakenInfo.TakenDateTime has passed, then call _DoGetInternal or _DoPostFormInternal; those
 * follow a bounded number of redirects and map status codes and WebException kinds to
 * FormatErrorJson results. Each request reports netFailed, which NetAccessPostProcess folds into a
 * shared consecutive-failure counter and the cloud connection flag. Taken fetching is serialized
 * by _getTokenLocker and throttled by CanGetTokenTime, while the download, signed external POST,
 * TCP and DNS checks bypass the Taken flow.
 */
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using belbebex.pos.context;
using belbebex.pos.product;
using belbebex.pos.utils;
using belbebex.pos.web.token;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// POST Service
    /// </summary>
    public static class PosService
    {
        /// <summary>
        /// Shared logger for every request and Taken step; debug tracing written to it is gated per
        /// thread by IsTraceEnabled.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosService));

        /// <summary>
        /// Guards _isFetchingToken and the cooldown update in the finally of _FetchToken, so only
        /// one thread at a time claims a fetch and sets CanGetTokenTime.
        /// </summary>
        private static readonly object _getTokenLocker = new object();

        /// <summary>
        /// Earliest time a new Taken fetch may start. It starts at type initialization, so the
        /// first fetch is not held back, and the finally of _FetchToken moves it 10 or 60 seconds
        /// ahead after a failed attempt.
        /// </summary>
        private static DateTime CanGetTokenTime { get; set; } = DateTime.Now;

        /// <summary>
        /// ThreadStatic, so each thread keeps its own flag. It defaults to false, which means
        /// tracing is on until DisableTrace is called on that same thread; other threads are not
        /// affected.
        /// </summary>
        [ThreadStatic] private static bool _traceDisabled;

        #region Private Methods

        /// <summary>
        /// 通用 HTTP GET Service.
        /// </summary>
        /// <param name="queryParams">查询参数</param>
        /// <param name="url"></param>
        /// <param name="redirectDeep">重定向到的深度</param>
        /// <param name="timeoutMs">超时时间</param>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private static string _DoGetInternal(string queryParams, string url, int redirectDeep, int timeoutMs, out bool? netFailed)
        {
            // null means no request outcome was recorded. It stays null when the depth check
            // returns early or the 408 branch returns, so NetAccessPostProcess leaves the failure
            // counter alone in those cases.
            netFailed = null;

            // Each redirect calls this method again with redirectDeep + 1, starting from 0. Depths
            // 0 to 4 send requests, so a fifth redirect in a row lands here with 5 and returns the
            // error JSON instead of sending a sixth request.
            if (redirectDeep >= 5)
            {
                // The error goes back as the result string rather than as an exception, like every
                // other failure path in this class.
                return FormatErrorJson("太多重定向次数，redirectDeep = " + redirectDeep);
            }

            HttpWebRequest httpWebRequest = null;
            HttpWebResponse webResponse = null;
            string responseJson;

            if (queryParams == null)
            {
                // A null query becomes empty, so the concatenation below yields the bare url.
                // Redirected calls pass null because GetNewUrl already carries the old query onto
                // the new location.
                queryParams = string.Empty;
            }

            try
            {
                // queryParams is appended verbatim, so callers must supply its leading '?' or '&'.
                url += queryParams;
                if (IsTraceEnabled())
                {
                    // The URL may carry access_token, so it goes through MaskSecrets before being
                    // logged.
                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} GET 请求开始：url={1}", DateTime.Now, MaskSecrets(url));
                }
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "GET";
                httpWebRequest.Timeout = timeoutMs;
                // Redirects are disabled so that 301 and 302 reach the status branches below,
                // where GetNewUrl rebuilds the target and the recursion enforces the depth limit.
                httpWebRequest.AllowAutoRedirect = false;
                // KeepAlive off together with a zero ConnectionLeaseTimeout closes the connection
                // once the response is served, so each call opens a fresh connection instead of
                // reusing a pooled one. Expect100Continue off sends the request without waiting
                // for a 100-continue reply.
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.ServicePoint.ConnectionLeaseTimeout = 0;

                try
                {
                    webResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    if (IsTraceEnabled())
                    {
                        _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} POST GetResponse", DateTime.Now);
                    }
                }
                catch (WebException wex)
                {
                    // For HTTP error statuses GetResponse throws a WebException that still carries
                    // the response. Taking it here lets 500 and other codes reach the status
                    // branches below. A missing response means there was no HTTP answer at all,
                    // and it is rethrown to the outer catch.
                    webResponse = (HttpWebResponse)wex.Response;
                    if (webResponse == null)
                    {
                        throw;
                    }
                }

                if (webResponse == null)
                {
                    _log.Error("POST 请求错误，response is null");
                    responseJson = FormatErrorJson("请求失败，请重试！response is null");
                }
                else
                {
                    // 检查是否重定向
                    if (webResponse.StatusCode == HttpStatusCode.OK ||
                        webResponse.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        //响应码200或500（查询订单接口返回的数据）需要返回数据
                        using (Stream stream = webResponse.GetResponseStream())
                        {
                            if (stream != null)
                            {
                                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                                {
                                    responseJson = reader.ReadToEnd();
                                    // The pattern only asks for a '{' followed somewhere later by
                                    // a '}', so "x{a}y" passes while an HTML or plain-text page
                                    // fails. A failing body is replaced by the error JSON, with
                                    // its quotes escaped so the Message field stays a valid
                                    // string.
                                    if (!System.Text.RegularExpressions.Regex.IsMatch(responseJson, "{[\\s\\S]*}")) //2016-12-21 add
                                    {
                                        _log.Error("GET 请求返回数据格式错误，异常数据：" + responseJson);
                                        responseJson = FormatErrorJson("请求失败，数据异常，请重试！错误原因：" + Escape(responseJson));
                                    }
                                    else
                                    {
                                        var responseJsonTrim = responseJson;
                                        // Bodies over 4000 characters are logged as the first 2000
                                        // characters, " ...... " and the last 2000, so a
                                        // 5000-character body logs as 4008 characters. The
                                        // returned responseJson itself is never shortened.
                                        if (responseJson.Length > 4000)
                                        {
                                            responseJsonTrim = responseJson.Substring(0, 2000) + " ...... " +
                                                               responseJson.Substring(responseJson.Length - 2000);
                                        }
                                        if (IsTraceEnabled())
                                        {
                                            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} GET 请求结束，响应长度[{1}]\n    响应结果={2}", DateTime.Now, responseJson.Length, responseJsonTrim);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                responseJson = FormatErrorJson("GET 请求返回数据为空");
                            }
                        }
                    }
                    else if (webResponse.StatusCode == HttpStatusCode.Found
                             || webResponse.StatusCode == HttpStatusCode.MovedPermanently)
                    {
                        // GetNewUrl resolves the Location header against this url and copies its
                        // query string, including any access_token, onto the new target. A 301
                        // also logs the new entry address.
                        string location = GetNewUrl(httpWebRequest.Host, webResponse.GetResponseHeader("Location"), url, webResponse.StatusCode == HttpStatusCode.MovedPermanently);
                        _log.Info("GET 请求重定向到 " + location + "，原url=" + url);

                        // The nested call supplies both the final result and netFailed. The
                        // finally of this call still closes this response and aborts this request
                        // after the nested call returns.
                        return _DoGetInternal(null, location, ++redirectDeep, timeoutMs, out netFailed);
                    }
                    else if (webResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        // 服务器在规定时间内没有接收到来自 POS 端的完整请求
                        _log.Error("GET 请求超时：url=" + url + ", timeout=" + timeoutMs + ", status=" + webResponse.StatusCode);
                        // The one-second pause happens before returning, so the caller is blocked
                        // for it; netFailed stays null on this path.
                        System.Threading.Thread.Sleep(1 * 1000);
                        return FormatErrorJson("请求超时，请重试");
                    }
                    else
                    {
                        // 外部系统响应不正常
                        _log.Error("GET 请求错误，状态码：" + webResponse.StatusCode);
                        responseJson = FormatErrorJson("请求失败，请重试！status = " + webResponse.StatusCode);
                    }
                }
                // Reached whenever an HTTP response was handled, whatever its status, so a 404 or
                // a 500 still counts as network success for NetAccessPostProcess.
                netFailed = false;
            }
            catch (WebException ex)
            {
                // Any exception here, including a rethrown WebException without a response, counts
                // as a network failure for NetAccessPostProcess.
                netFailed = true;
                _log.Error("GET 请求失败：url=" + url + "\ntimeout=" + timeoutMs + ", status=" + (webResponse != null ? webResponse.StatusCode.ToString() : "无响应") + ", " + FormatWebException(ex), ex);
                if (httpWebRequest != null)
                {
                    _log.InfoFormat(FormatServicePointInfo(httpWebRequest.ServicePoint));
                }
                // Only name resolution and connect failures set isDisconnect: true in the error
                // JSON; timeouts and all other statuses leave the field out.
                switch (ex.Status)
                {
                    case WebExceptionStatus.NameResolutionFailure:
                        responseJson = FormatErrorJson("域名解析失败，请检查网络设置", isDisconnect: true);
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        responseJson = FormatErrorJson("与服务器连接失败，请检查网络设置", isDisconnect: true);
                        break;
                    case WebExceptionStatus.Timeout:
                        responseJson = FormatErrorJson("请求超时，请重试");
                        break;
                    case WebExceptionStatus.ProtocolError:
                        // Setting TakenInfo.TakenDateTime to now makes the next token-carrying
                        // call see the Taken as expired and try to fetch a new one.
                        TakenInfo.TakenDateTime = DateTime.Now;
                        responseJson = FormatErrorJson(ex.Message + "，请重试");
                        break;
                    default:
                        responseJson = FormatErrorJson(ex.Message);
                        break;
                }
            }
            catch (Exception ex)
            {
                netFailed = true;
                _log.Error("GET 请求失败：url=" + url + ", timeout=" + timeoutMs + ", status=" + (webResponse != null ? webResponse.StatusCode.ToString() : "无响应"), ex);
                if (httpWebRequest != null)
                {
                    _log.InfoFormat(FormatServicePointInfo(httpWebRequest.ServicePoint));
                }
                responseJson = FormatErrorJson(ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the early redirect and timeout returns, so
                // the response is closed and the request aborted even when a nested call produced
                // the result.
                if (webResponse != null)
                {
                    webResponse.Close();
                }
                webResponse = null;
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
                httpWebRequest = null;
            }

            return responseJson;
        }

        /// <summary>
        /// 通用 HTTP POST Service.
        /// </summary>
        /// <param name="postData">表单字段或者 JSON 数据</param>
        /// <param name="isJsonBody"></param>
        /// <param name="url"></param>
        /// <param name="redirectDeep">重定向到的深度</param>
        /// <param name="timeoutMs">超时时间</param>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private static string _DoPostFormInternal(string postData, bool isJsonBody, string url, int redirectDeep, int timeoutMs,  out bool? netFailed)
        {
            // The null rule matches the GET path: only the early returns for the depth limit and
            // for the 408 branch leave netFailed null.
            netFailed = null;

            if (redirectDeep >= 5)
            {
                return FormatErrorJson("太多重定向次数，redirectDeep = " + redirectDeep);
            }

            HttpWebRequest httpWebRequest = null;
            HttpWebResponse webResponse = null;
            string responseJson;

            if (postData == null)
            {
                // A null body is sent as zero bytes with Content-Length 0.
                postData = string.Empty;
            }
            try
            {
                if (IsTraceEnabled())
                {
                    // The url is logged unchanged while the body goes through MaskSecrets, because
                    // client_secret and access_token travel in the form data for this method.
                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} POST 请求开始：url={1}, data[{2}]={3}", DateTime.Now, url, postData.Length, MaskSecrets(postData));
                }
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                // isJsonBody only switches the Accept and Content-Type headers; the body string is
                // sent unchanged either way.
                if (isJsonBody)
                {
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.ContentType = "application/json; charset=utf-8";
                }
                else
                {
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                }
                httpWebRequest.Timeout = timeoutMs;
                httpWebRequest.AllowAutoRedirect = false;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.ServicePoint.ConnectionLeaseTimeout = 0;
                // Content-Length is set from the UTF-8 byte count, not the character count; for
                // example, "收款" is 2 characters but 6 bytes.
                byte[] payload = Encoding.UTF8.GetBytes(postData);
                httpWebRequest.ContentLength = payload.Length;
                // The body has to be fully written before GetResponse, which completes the request
                // and reads the reply.
                using (Stream swRequestWriter = httpWebRequest.GetRequestStream())
                {
                    swRequestWriter.Write(payload, 0, payload.Length);
                    swRequestWriter.Close();
                }

                try
                {
                    webResponse = (HttpWebResponse) httpWebRequest.GetResponse();
                    if (IsTraceEnabled())
                    {
                        _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} POST GetResponse", DateTime.Now);
                    }
                }
                catch (WebException wex)
                {
                    // REF: https://msdn.microsoft.com/zh-cn/library/94a60d7x(v=vs.110).aspx
                    // 如果调用 HttpWebRequest.GetResponse()返回 HTTP 协议级错误代码，则此方法现在引发 ProtocolError，
                    // 但是仍然像.NET Framework 1.0 那样返回请求的响应并引发异常。
                    _log.Error("POST 请求错误：", wex);
                    // As on the GET path, an HTTP error status arrives as a WebException that
                    // carries the response, so the 401 and 500 branches below can still read the
                    // body. No response means a transport failure, which goes to the outer catch.
                    webResponse = (HttpWebResponse)wex.Response;
                    if (webResponse == null)
                    {
                        throw;
                    }
                }

                if (webResponse == null)
                {
                    _log.Error("POST 请求错误，response is null");
                    responseJson = FormatErrorJson("请求失败，请重试！response is null");
                }
                else
                {
                    if (webResponse.StatusCode == HttpStatusCode.OK ||
                        webResponse.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        using (Stream stream = webResponse.GetResponseStream())
                        {
                            if (stream != null)
                            {
                                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                                {
                                    responseJson = reader.ReadToEnd();
                                    if (!System.Text.RegularExpressions.Regex.IsMatch(responseJson, "{[\\s\\S]*}")) //2016-12-21 add
                                    {
                                        _log.Error("POST 请求返回数据格式错误，异常数据：" + responseJson);
                                        responseJson = FormatErrorJson("请求失败，数据异常，请重试！错误原因：" + Escape(responseJson));
                                    }
                                    else
                                    {
                                        var responseJsonTrim = responseJson;
                                        if (responseJson.Length > 4000)
                                        {
                                            responseJsonTrim = responseJson.Substring(0, 2000) + " ...... " + responseJson.Substring(responseJson.Length - 2000);
                                        }
                                        if (IsTraceEnabled())
                                        {
                                            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} POST 请求结束，响应长度[{1}]\n    响应结果={2}", DateTime.Now, responseJson.Length, MaskSecrets(responseJsonTrim));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                responseJson = FormatErrorJson("POST 请求返回数据为空");
                            }
                        }
                    }
                    else if (webResponse.StatusCode == HttpStatusCode.Found
                        || webResponse.StatusCode == HttpStatusCode.MovedPermanently)
                    {
                        string location = GetNewUrl(httpWebRequest.Host, webResponse.GetResponseHeader("Location"), url, webResponse.StatusCode == HttpStatusCode.MovedPermanently);
                        _log.Info("POST 请求重定向到 " + location + "，原url=" + url);

                        // The redirect resends the same postData and content type to the new
                        // location, one level deeper.
                        return _DoPostFormInternal(postData, isJsonBody, location, ++redirectDeep, timeoutMs, out netFailed);
                    }
                    else if (webResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        // 服务器在规定时间内没有接收到来自 POS 端的完整请求
                        _log.Error("POST 请求超时：url=" + url + ", timeout=" + timeoutMs + ", status=" + webResponse.StatusCode);
                        System.Threading.Thread.Sleep(1 * 1000);
                        return FormatErrorJson("请求超时，请重试");
                    }
                    else if (webResponse.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // A 401 becomes a FormatErrorJson with Result "Unauthorized", which
                        // GetUserTokenAndCheckPosLimit checks for. The Message comes from
                        // Get401ErrorDescription when the body looks like {"error"...}, and is a
                        // fixed not-authorized text otherwise.
                        using (Stream stream = webResponse.GetResponseStream())
                        {
                            if (stream != null)
                            {
                                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                                {
                                    responseJson = reader.ReadToEnd();
                                    // This pattern is stricter than the check on success bodies:
                                    // the body must contain {"error" exactly, with no space after
                                    // the brace.
                                    if (!System.Text.RegularExpressions.Regex.IsMatch(responseJson, "{\"error\"[\\s\\S]*}")) //2016-12-21 add
                                    {
                                        _log.Error("POST 请求返回 401 响应的数据格式错误，异常数据：" + responseJson);
                                        responseJson = FormatErrorJson("当前 POS 未经授权", code: "Unauthorized");
                                    }
                                    else
                                    {
                                        _log.Debug("POST 请求返回 401 响应：url=" + url + ", \n  响应[" + responseJson.Length + "]=" + responseJson);
                                        responseJson = FormatErrorJson(Get401ErrorDescription(responseJson), code: "Unauthorized");
                                    }
                                }
                            }
                            else
                            {
                                _log.Error("POST 请求返回 401 响应的数据为空");
                                responseJson = FormatErrorJson("当前 POS 未经授权", code: "Unauthorized");
                            }
                        }
                    }
                    else
                    {
                        // 外部系统响应不正常
                        _log.Error("POST 请求错误，状态码：" + webResponse.StatusCode);
                        responseJson = FormatErrorJson("请求失败，请重试！status = " + webResponse.StatusCode);
                    }
                }
                // As on the GET path, any handled HTTP status, including 401 and 500, counts as
                // network success.
                netFailed = false;
            }
            catch (WebException ex)
            {
                netFailed = true;
                _log.Error("POST 请求失败：url=" + url + "\ntimeout=" + timeoutMs + ", status=" + (webResponse != null ? webResponse.StatusCode.ToString() : "无响应") + ", " + FormatWebException(ex), ex);
                if (httpWebRequest != null)
                {
                    _log.InfoFormat(FormatServicePointInfo(httpWebRequest.ServicePoint));
                }
                switch (ex.Status)
                {
                    case WebExceptionStatus.NameResolutionFailure:
                        responseJson = FormatErrorJson("域名解析失败，请检查网络设置", isDisconnect: true);
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        responseJson = FormatErrorJson("与服务器连接失败，请检查网络设置", isDisconnect: true);
                        break;
                    case WebExceptionStatus.Timeout:
                        responseJson = FormatErrorJson("请求超时，请重试");
                        break;
                    case WebExceptionStatus.ProtocolError:
                        // Forces the same expiry of TakenInfo.TakenDateTime as on the GET path.
                        TakenInfo.TakenDateTime = DateTime.Now;
                        responseJson = FormatErrorJson(ex.Message + "，请重试");
                        break;
                    default:
                        responseJson = FormatErrorJson(ex.Message);
                        break;
                }
            }
            catch (Exception ex)
            {
                netFailed = true;
                _log.Error("POST 请求失败：url=" + url + ", timeout=" + timeoutMs + ", status=" + (webResponse != null ? webResponse.StatusCode.ToString() : "无响应"), ex);
                if (httpWebRequest != null)
                {
                    _log.InfoFormat(FormatServicePointInfo(httpWebRequest.ServicePoint));
                }
                responseJson = FormatErrorJson(ex.Message);
            }
            finally
            {
                // Closes the response and aborts the request on every exit, including after a
                // nested redirect call has returned.
                if (webResponse != null)
                {
                    webResponse.Close();
                }
                webResponse = null;
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
                httpWebRequest = null;
            }

            return responseJson;
        }

        /// <summary>
        /// 获取 Taken.
        /// </summary>
        /// <param name="netFailed"></param>
        /// <returns></returns>
        private static Taken _FetchToken(out bool? netFailed)
        {
            // netFailed stays null when the fetch is skipped, either because another thread holds
            // the flag or because the cooldown has not passed. The NetAccessPostProcess call in
            // GetToken then changes nothing.
            netFailed = null;
            // ownsFlag records whether this thread set _isFetchingToken, so the finally clears the
            // flag only for the thread that claimed it. attempted marks that this call counted an
            // attempt in _tryToGetTokenTimes.
            bool ownsFlag = false;
            bool attempted = false;

            try
            {
                // === 防止多线程同时获取 Token 进入 ===
                lock (_getTokenLocker)
                {
                    // A second thread arriving during a fetch returns null at once rather than
                    // waiting, so its caller sees whatever TakenInfo.TakenEd holds at that moment.
                    if (_isFetchingToken)
                    {
                        return null;
                    }
                    _isFetchingToken = true;
                    ownsFlag = true;
                }
                // =====================================

                if (CanGetTokenTime > DateTime.Now)
                {
                    _log.Warn("下次获取 Token 时间是 " + CanGetTokenTime);
                    return null;
                }

                // Counts consecutive attempts. A success resets it to 0, and the finally uses it
                // to choose a 10- or 60-second cooldown.
                _tryToGetTokenTimes++;
                attempted = true;

                _log.Info("开始获取 Token：" + TakenInfo.PosRegisterEd.client_id);
                string postData = string.Empty;
                // The body holds client_id, client_secret, grant_type=client_credentials and the
                // common parameters including tenantCode. It is posted as a url-encoded form with
                // a 15-second timeout.
                postData += "client_id=" + TakenInfo.PosRegisterEd.client_id;
                postData += "&client_secret=" + TakenInfo.PosRegisterEd.client_secret;
                postData += "&grant_type=client_credentials";
                postData += GetCommonParams();
                var takenJson = _DoPostFormInternal(postData, false, PosServiceConfig.GetTakenUrl, 0, 15 * 1000, out netFailed);
                // takenJson may be an error JSON from FormatErrorJson. In that case the parsed
                // Taken has no access_token and the code falls through to the empty-Taken branch
                // below.
                Taken taken = JsonUtil.JsonToObject<Taken>(takenJson);
                if (taken?.access_token != null)
                {
                    TakenInfo.TakenEd = taken;
                    // The expiry is moved 5 seconds early so a Taken is not sent right at its end;
                    // for example, expires_in 7200 gives TakenDateTime = now + 7195 s.
                    TakenInfo.TakenDateTime = DateTime.Now.AddSeconds(taken.expires_in - 5); //提前5秒为过期
                    _log.Info("获取到 Token，到期时间是: " + TakenInfo.TakenDateTime);
                    // Resetting the counter to 0 means the finally applies no cooldown after a
                    // success.
                    _tryToGetTokenTimes = 0;
                    return taken;
                }
                // An empty access_token with TakenDateTime = now makes callers return "未成功获取到
                // Token". They try the fetch again on their next call, subject to the cooldown.
                TakenInfo.TakenEd = new Taken { access_token = "" };
                TakenInfo.TakenDateTime = DateTime.Now;
                _log.Info("未获取到 Token");
                return null;
            }
            catch (Exception e)
            {
                netFailed = true;
                _log.Error("获取 Token 失败", e);
                TakenInfo.TakenEd = new Taken { access_token = "" };
                TakenInfo.TakenDateTime = DateTime.Now;
                return null;
            }
            finally
            {
                lock (_getTokenLocker)
                {
                    // Only the thread that claimed the flag releases it; threads that returned
                    // early never set ownsFlag.
                    if (ownsFlag)
                    {
                        _isFetchingToken = false;
                    }
                    // Failed attempts 1 to 3 in a row allow a new fetch after 10 seconds, and the
                    // fourth and later after 60 seconds. Calls that returned before counting an
                    // attempt leave CanGetTokenTime unchanged.
                    if (attempted && _tryToGetTokenTimes > 0 && _tryToGetTokenTimes <= 3)
                    {
                        CanGetTokenTime = DateTime.Now.AddSeconds(10);
                        _log.Warn("10 秒内禁止再次获取 Token");
                    }
                    else if (attempted && _tryToGetTokenTimes > 3)
                    {
                        CanGetTokenTime = DateTime.Now.AddSeconds(60);
                        _log.Warn("60 秒内禁止再次获取 Token");
                    }
                }
            }
        }
        /// <summary>
        /// Consecutive Taken fetch attempts since the last success. GetUserTokenAndCheckPosLimit
        /// also resets it when it succeeds.
        /// </summary>
        private static int _tryToGetTokenTimes = 0;
        /// <summary>
        /// True while one thread is inside the request part of _FetchToken; it is read and written
        /// only under _getTokenLocker.
        /// </summary>
        private static bool _isFetchingToken;

        /// <summary>
        /// 心跳请求.
        /// </summary>
        /// <param name="queryParams">查询参数</param>
        /// <param name="url"></param>
        /// <param name="timeoutSeconds"></param>
        /// <returns></returns>
        public static string DoBeatWithToken(string queryParams, string url, int timeoutSeconds = 15)
        {
            // CanBeat applies the same demo and offline checks as CanConnect.
            if (!CanBeat(out var errorResponse))
            {
                return errorResponse;
            }

            // An expired Taken is refreshed with beatRequest set. GetToken then rechecks CanBeat
            // and passes the flag on to NetAccessPostProcess.
            if (TakenInfo.TakenDateTime < DateTime.Now)
            {
                GetToken(true);
            }
            // Also catches a refresh that was skipped or failed and so left an empty access_token.
            if (TakenInfo.TakenEd == null || string.IsNullOrEmpty(TakenInfo.TakenEd.access_token))
            {
                return FormatErrorJson("未成功获取到 Token");
            }
            // queryParams is expected to start with '?' already. A null value gets the leading
            // '?' here instead.
            if (queryParams == null)
            {
                queryParams = "?access_token=" + TakenInfo.TakenEd.access_token;
            }
            else
            {
                queryParams += "&access_token=" + TakenInfo.TakenEd.access_token;
            }
            // The common parameters start with '&', so they always follow the access_token pair;
            // for example, "?a=1" becomes "?a=1&access_token=T&tenantId=...&tenantCode=...".
            queryParams += GetCommonParams(false);
            var response = _DoGetInternal(queryParams, url, 0, timeoutSeconds*1000, out var netFailed);
            // GET results update the shared failure counter; a 408 reply or too many redirects
            // leave netFailed null and change nothing.
            NetAccessPostProcess(netFailed, true);

            return response;
        }

        /// <summary>
        /// 没有 Token 的 HTTP GET
        /// </summary>
        /// <param name="queryParams"></param>
        /// <param name="url"></param>
        /// <param name="timeoutSeconds"></param>
        /// <returns></returns>
        public static string DoGetWithoutToken(string queryParams, string url, int timeoutSeconds = 15)
        {
            // No Taken and no common parameters are added here; queryParams is used exactly as
            // given.
            if (!CanConnect(out var errorResponse))
            {
                return errorResponse;
            }

            var response = _DoGetInternal(queryParams, url, 0, timeoutSeconds*1000, out var netFailed);
            NetAccessPostProcess(netFailed);

            return response;
        }

        /// <summary>
        /// 携带 Token 的 HTTP GET 请求.
        /// </summary>
        /// <param name="queryParams">查询参数</param>
        /// <param name="url"></param>
        /// <param name="timeoutSeconds"></param>
        /// <returns></returns>
        public static string DoGetWithToken(string queryParams, string url, int timeoutSeconds = 15)
        {
            if (!CanConnect(out var errorResponse))
            {
                return errorResponse;
            }

            // The refresh may be skipped by the in-progress flag or by the cooldown. TakenEd then
            // keeps its previous value, and the request goes ahead if that access_token is
            // non-empty.
            if (TakenInfo.TakenDateTime < DateTime.Now)
            {
                GetToken();
            }
            if (TakenInfo.TakenEd == null || string.IsNullOrEmpty(TakenInfo.TakenEd.access_token))
            {
                return FormatErrorJson("未成功获取到 Token");
            }
            // A null query gets the leading '?' here. A non-null query must already start with
            // '?', since the Taken pair is joined with '&'.
            if (queryParams == null)
            {
                queryParams = string.Empty;
                queryParams += "?access_token=" + TakenInfo.TakenEd.access_token;
                queryParams += GetCommonParams(false);
            }
            else
            {
                queryParams += "&access_token=" + TakenInfo.TakenEd.access_token;
                queryParams += GetCommonParams(false);
            }
            var response = _DoGetInternal(queryParams, url, 0, timeoutSeconds*1000, out var netFailed);
            NetAccessPostProcess(netFailed);

            return response;
        }

        /// <summary>
        /// 携带 Token 的 HTTP GET 请求.
        /// </summary>
        /// <param name="queryParams">查询参数</param>
        /// <param name="url"></param>
        /// <param name="netFailed"></param>
        /// <param name="timeoutSeconds"></param>
        /// <returns></returns>
        public static string DoGetWithToken(string queryParams, string url, out bool? netFailed, int timeoutSeconds = 15)
        {
            // This overload hands netFailed back to the caller. It stays null when CanConnect
            // fails or no Taken is available, because no request was sent.
            netFailed = default(bool?);
            if (!CanConnect(out var errorResponse))
            {
                return errorResponse;
            }

            if (TakenInfo.TakenDateTime < DateTime.Now)
            {
                GetToken();
            }
            if (TakenInfo.TakenEd == null || string.IsNullOrEmpty(TakenInfo.TakenEd.access_token))
            {
                return FormatErrorJson("未成功获取到 Token");
            }
            if (queryParams == null)
            {
                queryParams = "?access_token=" + TakenInfo.TakenEd.access_token;
            }
            else
            {
                queryParams += "&access_token=" + TakenInfo.TakenEd.access_token;
            }
            queryParams += GetCommonParams(false);
            // netFailed is both returned to the caller and fed to NetAccessPostProcess.
            var response = _DoGetInternal(queryParams, url, 0, timeoutSeconds*1000, out netFailed);
            NetAccessPostProcess(netFailed);

            return response;
        }

        /// <summary>
        /// POST (Content-Type: "application/x-www-form-urlencoded;charset=UTF-8") without Token.
        /// 不带 Token
        /// </summary>
        /// <param name="postData">POST 数据</param>
        /// <param name="url"></param>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        public static string DoPostForm(string postData, string url, int timeoutMs = 15000)
        {
            if (!CanConnect(out var errorResponse))
            {
                return errorResponse;
            }

            // No Taken or common parameters are added; postData is posted as given.
            var response = _DoPostFormInternal(postData, false, url, 0, timeoutMs, out var netFailed);
            NetAccessPostProcess(netFailed);

            return response;
        }

        /// <summary>
        /// POST (Content-Type: "application/x-www-form-urlencoded;charset=UTF-8") with Token.
        /// 携带 Token
        /// </summary>
        /// <param name="postData"></param>
        /// <param name="url"></param>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        public static string DoPostFormWithToken(string postData, string url, int timeoutMs = 15000)
        {
            if (!CanConnect(out var errorResponse))
            {
                return errorResponse;
            }

            if (TakenInfo.TakenDateTime < DateTime.Now)
            {
                GetToken();
            }
            if (TakenInfo.TakenEd == null || string.IsNullOrEmpty(TakenInfo.TakenEd.access_token))
            {
                return FormatErrorJson("未成功获取到 Token");
            }
            if (postData == null)
            {
                postData = string.Empty;
            }
            // A null postData produces a body that starts with '&', for example
            // "&access_token=T&tenantId=...".
            postData += "&access_token=" + TakenInfo.TakenEd.access_token;
            postData += GetCommonParams(false);
            var response = _DoPostFormInternal(postData, false, url, 0, timeoutMs, out var netFailed);
            NetAccessPostProcess(netFailed);

            return response;
        }


        /// <summary>
        /// 携带 Token
        /// </summary>
        /// <param name="postData"></param>
        /// <param name="url"></param>
        /// <param name="netFailed"></param>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        public static string DoPostFormWithToken(string postData, string url, out bool? netFailed, int timeoutMs = 15000)
        {
            // netFailed is null for every return that happens before the request is sent.
            netFailed = null;
            if (!CanConnect(out var errorResponse))
            {
                return errorResponse;
            }

            if (TakenInfo.TakenDateTime < DateTime.Now)
            {
                GetToken();
            }
            if (TakenInfo.TakenEd == null || string.IsNullOrEmpty(TakenInfo.TakenEd.access_token))
            {
                return FormatErrorJson("未成功获取到 Token");
            }
            if (postData == null)
            {
                postData = string.Empty;
            }
            postData += "&access_token=" + TakenInfo.TakenEd.access_token;
            postData += GetCommonParams(false);
            // Passes netFailed through to both the caller and NetAccessPostProcess.
            var response = _DoPostFormInternal(postData, false, url, 0, timeoutMs, out netFailed);
            NetAccessPostProcess(netFailed);

            return response;
        }

        /// <summary>
        /// POST (Content-Type: "application/json") without Token.
        /// 不带 Token
        /// </summary>
        /// <param name="postData">POST 数据</param>
        /// <param name="url"></param>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        public static string DoPostJson(string postData, string url, int timeoutMs = 15000)
        {
            if (!CanConnect(out var errorResponse))
            {
                return errorResponse;
            }

            // isJsonBody true sets the JSON Content-Type and Accept headers; the body is sent as
            // given.
            var response = _DoPostFormInternal(postData, true, url, 0, timeoutMs, out var netFailed);
            NetAccessPostProcess(netFailed);

            return response;
        }

        /// <summary>
        /// POST (Content-Type: "application/json") with Token.
        /// 携带 Token
        /// </summary>
        /// <param name="postData"></param>
        /// <param name="url"></param>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        public static string DoPostJsonWithToken(string postData, string url, int timeoutMs = 15000)
        {
            if (!CanConnect(out var errorResponse))
            {
                return errorResponse;
            }

            // Uses the same refresh and empty-access_token check as the form variant.
            if (TakenInfo.TakenDateTime < DateTime.Now)
            {
                GetToken();
            }
            if (TakenInfo.TakenEd == null || string.IsNullOrEmpty(TakenInfo.TakenEd.access_token))
            {
                return FormatErrorJson("未成功获取到 Token");
            }
            if (postData == null)
            {
                postData = string.Empty;
            }
            postData += "&access_token=" + TakenInfo.TakenEd.access_token;
            postData += GetCommonParams(false);
            var response = _DoPostFormInternal(postData, true, url, 0, timeoutMs, out var netFailed);
            NetAccessPostProcess(netFailed);

            return response;
        }


        /// <summary>
        /// HTTP 文件下载
        /// </summary>
        /// <param name="url">文件路径</param>
        /// <param name="filename"></param>
        /// <param name="timeoutMs"></param>
        /// <param name="callBack"></param>
        /// <param name="downProgressBack"></param>
        /// <returns></returns>
        public static bool DownloadFile(string url, string filename, int timeoutMs = 30000, Action<string> callBack = null, Action<string>downProgressBack = null)
        {
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse webResponse = null;

            try
            {
                // Uses the default GET method. Redirects are off, so a 301 or 302 comes back as a
                // non-200 status and the method returns false.
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.AllowAutoRedirect = false;
                httpWebRequest.Timeout = timeoutMs;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.ServicePoint.ConnectionLeaseTimeout = 0;
                webResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                // A non-200 reply returns false here without calling callBack, while the exception
                // path calls callBack with null.
                if (webResponse.StatusCode != System.Net.HttpStatusCode.OK)
                { //状态码不等于200，则返回不正常
                    _log.Error("响应错误，文件下载失败！status = " + webResponse.StatusCode);
                    return false;
                }

                using (Stream stream = webResponse.GetResponseStream())
                {
                    // FileMode.Create creates or truncates the target before the stream is
                    // checked, so a null stream leaves an empty file behind.
                    using (Stream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    {
                        if (stream == null)
                        {
                            _log.Error("响应返回数据为空，文件下载失败！");
                            return false;
                        }

                        // ContentLength is converted to decimal so the progress ratio keeps its
                        // fraction; for example, 524288 of 1048576 bytes prints "50%".
                        decimal fileTotalLength = webResponse.ContentLength, receiveTotalLength = 0;
                        byte[] bArr = new byte[1024];
                        int size;
                        int index = 0;
                        // Each Read returns up to 1024 bytes, and the progress callback fires once
                        // every 1024 reads, so at most once per 1 MiB received.
                        while ((size = stream.Read(bArr, 0, bArr.Length)) > 0)
                        {
                            fs.Write(bArr, 0, size);
                            receiveTotalLength += size;
                            index++;
                            //每计算1024条执行一次回调函数
                            if (index >= 1024)
                            {
                                if (downProgressBack != null)
                                {
                                    // "0.##" prints up to two decimals; for example, 33.3333
                                    // becomes "33.33".
                                    downProgressBack("正在下载新的安装包，请等待..." + ((receiveTotalLength / fileTotalLength) * 100).ToString("0.##") + "%");
                                }
                                index = 0;
                            }
                        }
                        if (downProgressBack != null)
                        {
                            downProgressBack("下载完成...100%");
                        }
                        fs.Flush();
                        fs.Close();
                        stream.Close();
                    }
                }
                _log.DebugFormat("文件下载成功：URL=‘{0}’，filename='{1}'", url, filename);
                // callBack receives the file name on success and null on an exception.
                callBack?.Invoke(filename);
            }
            catch (Exception ex)
            {
                _log.Error("文件下载出错：URL=" + url + "，filename=" + filename, ex);
                callBack?.Invoke(null);
                return false;
            }
            finally
            {
                if (webResponse != null)
                {
                    webResponse.Close();
                }
                webResponse = null;
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
                httpWebRequest = null;
            }
            // true is returned only after the read loop has finished writing the whole stream to
            // the file.
            return true;
        }

        /// <summary>
        /// POST 应用在外部系统（无Token）
        /// </summary>
        /// <param name="postData">POST 数据</param>
        /// <param name="url"></param>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        public static string ExternalPostJsonWithSign(string postData, string url, int timeoutMs)
        {
            // Only demo mode blocks this call. The offline check and the failure counter used by
            // the DoPost methods are not applied.
            if (IsDemoMode())
            {
                return FormatErrorJson("演示模式下禁止网络请求");
            }

            HttpWebRequest httpWebRequest = null;
            HttpWebResponse webResponse = null;
            string responseJson;

            if (postData == null)
            {
                postData = string.Empty;
            }
            try
            {
                if (IsTraceEnabled())
                {
                    _log.DebugFormat("POST 请求开始：url={0}, data[{1}]={2}", url, postData.Length, postData);
                }
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json; charset=utf-8";
                httpWebRequest.Timeout = timeoutMs;
                httpWebRequest.AllowAutoRedirect = false;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.ServicePoint.ConnectionLeaseTimeout = 0;

                // The sign header is computed from the exact postData string. The body encoded
                // below is that same string, so the two stay in step only while postData is left
                // untouched after this point.
                var signInfo = ElectronicInvoiceUtil.VanstoreSignKey(postData);//第三方签名验证需要传入
                httpWebRequest.Headers.Add("sign", signInfo);//第三方签名验证:不同创景可能添加的请求头名不一样，如须验证sign需修改或验证

                byte[] payload = Encoding.UTF8.GetBytes(postData);
                httpWebRequest.ContentLength = payload.Length;
                using (Stream swRequestWriter = httpWebRequest.GetRequestStream())
                {
                    swRequestWriter.Write(payload, 0, payload.Length);
                    swRequestWriter.Close();
                }

                // GetResponse is not wrapped here, so an HTTP error status throws a WebException
                // with ProtocolError, which ends in the default branch of the catch with
                // ex.Message. Only 2xx and 3xx replies reach the status checks.
                webResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                if (webResponse.StatusCode == HttpStatusCode.OK)
                {
                    using (Stream stream = webResponse.GetResponseStream())
                    {
                        if (stream != null)
                        {
                            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                            {
                                responseJson = reader.ReadToEnd();
                                if (!System.Text.RegularExpressions.Regex.IsMatch(responseJson, "{[\\s\\S]*}"))
                                {
                                    _log.Error("POST 请求返回数据格式错误，异常数据：" + responseJson);
                                    responseJson = FormatErrorJson("请求失败，数据异常，请重试！错误原因：" + Escape(responseJson));
                                }
                                else
                                {
                                    var responseJsonTrim = responseJson;
                                    if (responseJson.Length > 4000)
                                    {
                                        responseJsonTrim = responseJson.Substring(0, 2000) + " ...... " + responseJson.Substring(responseJson.Length - 2000);
                                    }
                                    if (IsTraceEnabled())
                                    {
                                        _log.Debug("POST 请求结束：url=" + url + ", \n  响应[" + responseJson.Length + "]=" + responseJsonTrim);
                                    }
                                }
                            }
                        }
                        else
                        {
                            responseJson = FormatErrorJson("POST 请求返回数据为空");
                        }
                    }
                }
                else if (webResponse.StatusCode == HttpStatusCode.Found || webResponse.StatusCode == HttpStatusCode.MovedPermanently)
                {
                    // Redirects are reported as failures instead of being followed.
                    responseJson = FormatErrorJson("对方的地址发生重定向，请求失败");
                }
                else if (webResponse.StatusCode == HttpStatusCode.RequestTimeout)
                {
                    // 服务器在规定时间内没有接收到来自 POS 端的完整请求
                    _log.Error("POST 请求超时：url=" + url + ", timeout=" + timeoutMs + ", status=" + webResponse.StatusCode);
                    System.Threading.Thread.Sleep(1 * 1000);
                    return FormatErrorJson("请求超时，请重试");
                }
                else
                {
                    // 外部系统响应不正常
                    _log.Error("POST 请求错误，状态码：" + webResponse.StatusCode);
                    responseJson = FormatErrorJson("请求失败，请重试！status = " + webResponse.StatusCode);
                }

            }
            catch (WebException ex)
            {
                _log.Error("POST 请求失败：url=" + url + "\ntimeout=" + timeoutMs + ", status=" + (webResponse != null ? webResponse.StatusCode.ToString() : "无响应") + ", " + FormatWebException(ex), ex);
                if (httpWebRequest != null)
                {
                    _log.InfoFormat(FormatServicePointInfo(httpWebRequest.ServicePoint));
                }
                // There is no ProtocolError case here, so the forced Taken expiry of the POS
                // request methods does not apply to external calls.
                switch (ex.Status)
                {
                    case WebExceptionStatus.NameResolutionFailure:
                        responseJson = FormatErrorJson("域名解析失败，请检查网络设置", isDisconnect: true);
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        responseJson = FormatErrorJson("与服务器连接失败，请检查网络设置", isDisconnect: true);
                        break;
                    case WebExceptionStatus.Timeout:
                        responseJson = FormatErrorJson("请求超时，请重试");
                        break;
                    default:
                        responseJson = FormatErrorJson(ex.Message);
                        break;
                }
            }
            catch (Exception ex)
            {
                _log.Error("POST 请求失败：url=" + url + ", timeout=" + timeoutMs + ", status=" + (webResponse != null ? webResponse.StatusCode.ToString() : "无响应"), ex);
                if (httpWebRequest != null)
                {
                    _log.InfoFormat(FormatServicePointInfo(httpWebRequest.ServicePoint));
                }
                responseJson = FormatErrorJson(ex.Message);
            }
            finally
            {
                if (webResponse != null)
                {
                    webResponse.Close();
                }
                webResponse = null;
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
                httpWebRequest = null;
            }

            return responseJson;
        }

        /// <summary>
        /// 云POS机注册
        /// </summary>
        /// <param name="postData">POST 数据</param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string Register(string postData, string url)
        {
            if (!CanConnect(out var errorResponse))
            {
                return errorResponse;
            }

            // Passing true to GetCommonParams leaves out tenantCode. The form body gets the tenant
            // and branch ids, the branch code and the app version appended.
            var response = _DoPostFormInternal(postData + GetCommonParams(true), false, url, 0, 15000, out var netFailed);
            NetAccessPostProcess(netFailed);

            return response;
        }


        /// <summary>
        /// Delegates to WebGetPOSInfo with the same arguments, so it inherits that method's demo
        /// check, single redirect handling and hand-built error JSON.
        /// </summary>
        public static string GetRegisterInfo(string postData, string url)
        {
            return WebGetPOSInfo(postData, url);
        }
        #endregion

        #region 公共方法 3.1  (暂时与POST发送公用)
        /// <summary>
        /// Get 请求
        /// </summary>
        /// <param name="postdate"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string WebGetPOSInfo(string postdate, string url)
        {
            //POST 演示模式 禁止发送请求
            if (ReadAllOpt.IsDemo)
            {
                // This hand-written error JSON has only Result and Message, without the extra
                // fields that FormatErrorJson adds.
                return "{\"Result\":\"FAILURE\",\"Message\":\"演示模式无法获取POS信息\"}";
            }

            string result = string.Empty;
            try
            {
                // postdate is appended to the url as a query string, not sent as a body.
                url += postdate;
                _log.Info("Get请求的URL" + url + "请求开始");
                // No Timeout is set, so the HttpWebRequest default applies; AllowAutoRedirect also
                // keeps its default here.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "get";
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    //是否重定向
                    if (httpWebResponse.StatusCode == HttpStatusCode.Found)
                    {
                        //获取新的URl
                        httpWebRequest =
                            (HttpWebRequest)
                                WebRequest.Create(GetNewUrl(httpWebRequest.Host,httpWebResponse.GetResponseHeader("Location"), url, httpWebResponse.StatusCode == HttpStatusCode.MovedPermanently));
                        // Only a 302 is followed, and only once. The branch is entered only for
                        // Found, so the movedPermanently argument passed above is always false.
                        httpWebRequest.Method = "get";
                        using (HttpWebResponse WebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                        {
                            using (Stream stream = WebResponse.GetResponseStream())
                            {
                                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                                {
                                    result = reader.ReadToEnd();
                                }
                            }
                        }
                    }
                    else
                    {
                        using (Stream stream = httpWebResponse.GetResponseStream())
                        {
                            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                            {
                                result = reader.ReadToEnd();
                            }
                        }
                    }
                }
                // The result is logged only when IsAutoPrint is 0.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint == 0)
                {
                    _log.Info("请求结束，返回结果" + result);
                }
                // Unlike the other request methods, this one sets the connection flag and
                // FailCount on CurrReadAllOpt directly, instead of going through
                // NetAccessPostProcess and _netFailedCount.
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true;
                CurrUserLogin.CurrReadAllOpt.FailCount = 0;
            }
            catch (WebException ex)
            {
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
                _log.Error("HTTP发送数据失败：", ex);
                // Maps WebException kinds to hand-built JSON messages, much like the
                // FormatErrorJson mapping, but without the isDisconnect field.
                switch (ex.Status)
                {
                    case WebExceptionStatus.NameResolutionFailure:
                        result = "{\"Result\":\"FAILURE\",\"Message\":\"未找到服务器，请检查网络设置\"}";
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        result = "{\"Result\":\"FAILURE\",\"Message\":\"与服务器链接失败，请检查网络设置\"}";
                        break;
                    case WebExceptionStatus.Timeout:
                        result = "{\"Result\":\"FAILURE\",\"Message\":\"请求超时，请重试\"}";
                        break;
                    default:
                        result = "{\"Result\":\"FAILURE\",\"Message\":\"" + ex.Message + "\"}";
                        break;
                }
            }
            catch (Exception ex)
            {
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
                result = "{\"Result\":\"FAILURE\",\"Message\":\"" + ex.Message + "\"}";
                _log.Error("Get请求失败", ex);
            }
            return result;
        }

        #endregion

        #region Private 方法


        /// <summary>
        /// 获取 Token.
        /// </summary>
        /// <param name="beatRequest"></param>
        /// <returns></returns>
        private static Taken GetToken(bool beatRequest = false)
        {
            bool? netFailed;
            string errorResponse;

            // For beat requests the demo and online checks run here with a message. CanGetToken
            // below repeats the same checks for every request.
            if (beatRequest && !CanBeat(out errorResponse))
            {
                return null;
            }

            if (!CanGetToken())
            {
                return null;
            }
            // _FetchToken may return null because the flag is busy or the cooldown is active;
            // callers then fall back on whatever TakenInfo.TakenEd holds.
            var taken = _FetchToken(out netFailed);
            // netFailed is null when _FetchToken skipped the request, which leaves the failure
            // counter untouched.
            NetAccessPostProcess(netFailed, beatRequest);

            return taken;
        }

        /// <summary>
        /// Returns null when a Taken was stored and an error message otherwise. It posts the same
        /// client_credentials form as _FetchToken with a 10-second timeout. It skips the
        /// in-progress flag, the cooldown and the demo and online checks, and does not touch the
        /// failure counter.
        /// </summary>
        public static string GetUserTokenAndCheckPosLimit()
        {
            try
            {
                _log.Info("开始获取用户 Token：" + TakenInfo.PosRegisterEd.client_id);
                string postData = string.Empty;
                postData += "client_id=" + TakenInfo.PosRegisterEd.client_id;
                postData += "&client_secret=" + TakenInfo.PosRegisterEd.client_secret;
                postData += "&grant_type=client_credentials";
                postData += GetCommonParams();
                var takenJson = _DoPostFormInternal(postData, false, PosServiceConfig.GetTakenUrl, 0, 10*1000, out _);
                var takenJObject = JsonUtil.JsonToJObject(takenJson);
                // The 401 branch of _DoPostFormInternal builds its error JSON with Result
                // "Unauthorized", which is how an unauthorized POS is told apart from other
                // failures here.
                if ("Unauthorized".Equals((string) takenJObject["Result"]))
                {
                    var unauthorizedMessage = (string) takenJObject["Message"];
                    return string.IsNullOrEmpty(unauthorizedMessage) ? "当前 POS 未经授权" : unauthorizedMessage;
                }

                Taken taken = JsonUtil.JsonToObject<Taken>(takenJson);
                if (taken?.access_token == null)
                {
                    TakenInfo.TakenEd = new Taken { access_token = "" };
                    TakenInfo.TakenDateTime = DateTime.Now;
                    _log.Info("未获取到用户 Token");
                    return "未获取到用户 Token";
                }
                TakenInfo.TakenEd = taken;
                // Applies the same 5-second early expiry as _FetchToken.
                TakenInfo.TakenDateTime = DateTime.Now.AddSeconds(taken.expires_in - 5);
                _log.Info("获取到用户 Token，到期时间是: " + TakenInfo.TakenDateTime);
                // Resetting the counter removes the step up to a 60-second cooldown for the next
                // _FetchToken.
                _tryToGetTokenTimes = 0;
                return null;
            }
            catch (Exception e)
            {
                _log.Error("获取用户 Token 失败", e);
                // Any exception, including one from parsing takenJson, leaves an empty Taken that
                // expires now.
                TakenInfo.TakenEd = new Taken { access_token = "" };
                TakenInfo.TakenDateTime = DateTime.Now;
                return "获取用户 Token 失败";
            }
        }

        /// <summary>
        /// 获取公共参数(2.9)
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        private static string GetCommonParams(bool flag = false)
        {
            // Builds an '&'-prefixed parameter string to append to queries or form bodies. flag
            // true omits tenantCode; Register uses that form.
            string postData;
            try
            {
                //租户编码
                var tenantCode = CurrUserLogin.PosTenantCode;
                //租户Id
                var tenantId = CurrUserLogin.PosTenantId;
                // The value "-999" is sent as an empty field. For example, tenantId "-999",
                // branchCode "B1" and BranchId 7 give
                // "&tenantId=&branchCode=B1&branchId=7&appVersion=...", plus "&tenantCode=..."
                // when flag is false.
                if (tenantId == "-999")
                {
                    tenantId = "";
                }
                //部门编码
                var branchCode = CurrUserLogin.BranchCode;
                //部门Id
                var branchId = CurrUserLogin.BranchId.ToString();
                if (branchId == "-999")
                {
                    branchId = "";
                }
                postData = "&tenantId=" + tenantId + "&branchCode=" + branchCode +
                           "&branchId=" + branchId + "&appVersion=" + POSInformation.Version;
                if (!flag)
                {
                    postData += "&tenantCode=" + tenantCode;
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetNewRoutPar 错误", ex);
                // Any failure while reading login data yields an empty string, so requests are
                // sent without the common parameters rather than aborted.
                postData = "";
            }
            return postData;
        }

        /// <summary>
        /// 获取重定向跳转后的 URL.
        /// </summary>
        /// <param name="reqHost">请求 URL 的域名</param>
        /// <param name="newLocation">新地址，可能的格式："http://可能是绝对的地址"、"https://可能是绝对的地址" 、"../对于原来的url相对地址"</param>
        /// <param name="oldUrl"></param>
        /// <param name="movedPermanently"></param>
        /// <returns></returns>
        private static string GetNewUrl(string reqHost, string newLocation, string oldUrl, bool movedPermanently)
        {
            // Without a host or a Location value the old url is returned, so the caller requests
            // the same address again until the depth limit stops it.
            if (string.IsNullOrEmpty(reqHost) || string.IsNullOrEmpty(newLocation))
            {
                return oldUrl;
            }

            // 提取原始 URL 中的参数
            string queryParams = "";
            // The old query string, from its '?' onwards, is carried onto the new url. A '?' at
            // position 0 is not treated as the start of a query.
            var startQueryParams = oldUrl.IndexOf("?", StringComparison.Ordinal);
            if (startQueryParams > 0)
            {
                queryParams = oldUrl.Substring(startQueryParams);
            }
            Uri old;
            try
            {
                old = new Uri(oldUrl);
            }
            catch (Exception ex)
            {
                _log.Error("无效的 URI：" + oldUrl, ex);
                return oldUrl;
            }

            // 拼成完整的新 URL
            string newUrl;
            // Three Location forms are handled. An absolute http(s) value is used as is, and
            // "/path" is joined to the old scheme and server. Anything else is prefixed with the
            // old scheme, server and "/", so it resolves from the server root, not from the old
            // path: old "S/api/x?p=1" with "v2/x" gives "S/v2/x?p=1".
            if (newLocation.ToLower().StartsWith("http://") || newLocation.ToLower().StartsWith("https://"))
            {
                newUrl = newLocation;
            }
            else if (newLocation.StartsWith("/"))
            {
                newUrl = old.GetComponents(UriComponents.SchemeAndServer, UriFormat.SafeUnescaped) + newLocation;
            }
            else
            {
                newUrl = old.GetComponents(UriComponents.SchemeAndServer, UriFormat.SafeUnescaped) + "/" + newLocation;
            }
            Uri newUri;
            try
            {
                // Parsing the result again rejects a malformed Location; any parse failure falls
                // back to oldUrl.
                newUri = new Uri(newUrl);
            }
            catch (Exception ex)
            {
                _log.Error("无效的 URI：" + newUrl, ex);
                return oldUrl;
            }

            // 仅保留主机 + 路径
            var schemeAndServer = newUri.GetComponents(UriComponents.SchemeAndServer, UriFormat.SafeUnescaped);
            // The scheme, server and path are used only for the 301 warning; the returned value is
            // newUrl plus the old query.
            var path = newUri.GetComponents(UriComponents.Path, UriFormat.SafeUnescaped);
            if (movedPermanently)
            {
                _log.Warn("发现更换 POSAPI 入口地址的响应：" + schemeAndServer + path);
            }
            return newUrl + queryParams;
        }

        #endregion

        #region 验证变量

        /// <summary>
        /// 格式化 WebException 的详细信息.
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private static string FormatWebException(WebException ex)
        {
            // Builds a one-line summary for logs: the WebException status, selected response
            // properties or NULL, and the exception two levels down the inner chain, if there is
            // one.
            string message = "ex.status=" + ex.Status;
            if (ex.Response == null)
            {
                message += ", webResponse=NULL";
            }
            else
            {
                message += ", webResponse={";
                message += "ContentType=" + ex.Response.ContentType;
                message += ", ContentLength=" + ex.Response.ContentLength;
                message += ", Headers=" + ex.Response.Headers;
                message += ", ResponseUri=" + ex.Response.ResponseUri;
                message += ", IsFromCache=" + ex.Response.IsFromCache;
                message += ", IsMutuallyAuthenticated=" + ex.Response.IsMutuallyAuthenticated;
                message += "}";
            }
            // Only InnerException.InnerException is reported; a single level of inner exception
            // adds nothing to the message.
            var innerException = ex.InnerException?.InnerException;
            if (innerException != null)
            {
                message += "\nInner " + innerException.GetType() + ": " + innerException.Message;
            }
            return message;
        }

        /// <summary>
        /// 格式化自定义的错误响应 JSON.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isDisconnect"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private static string FormatErrorJson(string message = null, bool? isDisconnect = null, string code = "FAILURE")
        {
            // Builds the error JSON by concatenation. For example, FormatErrorJson("超时",
            // isDisconnect: true) yields
            // {"Result":"FAILURE","Message":"超时","NewData":"false","success":"false","isSuccess":false,"FormatErrorJson":"true","isDisconnect":true}.
            // The message is inserted as is, which is why raw response bodies pass through Escape
            // first.
            string responseJson = "{\"Result\":\"" + code + "\"";
            if (message != null)
            {
                responseJson += ",\"Message\":\"" + message + "\"";
            }
            responseJson += ",\"NewData\":\"false\",\"success\":\"false\",\"isSuccess\":false";
            responseJson += ",\"FormatErrorJson\":\"true\"";
            if (isDisconnect != null)
            {
                // bool?.ToString() gives "True" or "False", which is lowered to a JSON literal.
                responseJson += ",\"isDisconnect\":" + isDisconnect.ToString().ToLower();
            }
            responseJson += "}";
            return responseJson;
        }

        /// <summary>
        /// 格式化 ServicePoint 通信信息
        /// </summary>
        /// <param name="servicePoint"></param>
        /// <returns></returns>
        private static string FormatServicePointInfo(ServicePoint servicePoint)
        {
            // Callers pass this text to InfoFormat. It summarizes the connection state of the
            // ServicePoint for the request that failed.
            return string.Format(
                "ServicePoint：ProtocolVersion={0}, CurrentConnections={1}, MaxIdleTime={2}, ConnectionLeaseTimeout={3}, IdleSince={4:yyyy-MM-dd HH:mm:ss.fff}",
                servicePoint.ProtocolVersion, servicePoint.CurrentConnections, servicePoint.MaxIdleTime, servicePoint.ConnectionLeaseTimeout,
                servicePoint.IdleSince);
        }

        /// <summary>
        /// 解析 401 响应并获得错误详情
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private static string Get401ErrorDescription(string json)
        {
            try
            {
                // For example, {"error":"invalid_client","error_description":"X"} returns "X". A
                // non-empty error without a description, an empty error, or a parse failure all
                // return the fixed not-authorized text.
                var jObject = JsonUtil.JsonToJObject(json);
                if (!string.IsNullOrEmpty((string) jObject["error"]))
                {
                    var errorDescription = (string) jObject["error_description"];
                    return string.IsNullOrEmpty(errorDescription) ? "当前 POS 未经授权" : errorDescription;
                }
                return "当前 POS 未经授权";
            }
            catch (Exception e)
            {
                _log.Error("解析 401 响应失败", e);
                return "当前 POS 未经授权";
            }
        }

        /// <summary>
        /// 转义字符串中未转义的双引号.
        /// </summary>
        /// <param name="raw"></param>
        /// <returns></returns>
        private static string Escape(string raw)
        {
            // Replaces each double quote not preceded by a backslash with \"; He said "hi" becomes
            // He said \"hi\", while an already escaped \" is left alone.
            return System.Text.RegularExpressions.Regex.Replace(raw, "(?<!\\\\)\"", "\\\"");
        }

        /// <summary>
        /// 隐藏日志中的密钥和令牌.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string MaskSecrets(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            // Handles both form and JSON shapes: "client_secret=abc&x=1" becomes
            // "client_secret=***&x=1", and "access_token": "abc" becomes "access_token": "***".
            // The masked value ends at the next '&' or '"'.
            return System.Text.RegularExpressions.Regex.Replace(text, "(client_secret|access_token)(=|\"\\s*:\\s*\")[^&\"]*", "$1$2***");
        }

        public static void EnableTrace()
        {
            // Affects only the calling thread, because the flag is ThreadStatic.
            _traceDisabled = false;
        }

        public static void DisableTrace()
        {
            _traceDisabled = true;
        }

        private static bool IsTraceEnabled()
        {
            return !_traceDisabled;
        }
        #endregion

        #region 应用后处理

        /// <summary>
        /// Failures are counted in a row; the fourth consecutive failure exceeds this value and
        /// marks the cloud connection as down.
        /// </summary>
        private const int MAX_NET_BREAK_COUNT = 3;

        /// <summary>
        /// Consecutive network failures across every request method that reports netFailed; any
        /// success resets it to 0.
        /// </summary>
        private static int _netFailedCount;

        /// <summary>
        /// 网络访问后的清理
        /// </summary>
        /// <param name="netFailed"></param>
        /// <param name="beatRequest"></param>
        private static void NetAccessPostProcess(bool? netFailed, bool beatRequest = false)
        {
            // null means there was no request outcome (the call was skipped or blocked, or it
            // ended in the 408 or redirect-limit return), so neither the counter nor the flag
            // changes.
            if (!netFailed.HasValue)
            {
                return;
            }

            // A success sets the connection flag to true and clears the counter. A failure turns
            // the flag false only once the count passes MAX_NET_BREAK_COUNT, so failures 1 to 3
            // keep the previous status.
            if (Convert.ToBoolean(!netFailed))
            {
                SetYunConnectStatus(true);
                ResetNetFailCount();
            }
            else
            {
                _netFailedCount++;
                if (_netFailedCount > MAX_NET_BREAK_COUNT)
                {
                    SetYunConnectStatus(false);
                }
            }
        }
        /// <summary>
        /// 禁用演示模式的网络请求.
        /// </summary>
        /// <returns></returns>
        private static bool CanBeat(out string errorResponse)
        {
            //POST 演示模式 禁止发送请求
            if (IsDemoMode())
            {
                // Demo mode is checked before online mode, so the demo message wins when both
                // apply.
                errorResponse = FormatErrorJson("演示模式下禁止网络请求");
                return false;
            }
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                errorResponse = FormatErrorJson("离线模式下禁止网络请求");
                return false;
            }
            errorResponse = null;
            return true;
        }

        /// <summary>
        /// 禁用演示模式的网络请求.
        /// </summary>
        /// <returns></returns>
        private static bool CanGetToken()
        {
            // Runs the same two checks as CanConnect, without building an error message.
            if (IsDemoMode())
            {
                return false;
            }
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 禁用演示模式的网络请求.
        /// </summary>
        /// <returns></returns>
        private static bool CanConnect(out string errorResponse)
        {
            //POST 演示模式 禁止发送请求
            if (IsDemoMode())
            {
                // The returned string is a full error JSON, which callers hand back as their own
                // result.
                errorResponse = FormatErrorJson("演示模式下禁止网络请求");
                return false;
            }
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                errorResponse = FormatErrorJson("离线模式下禁止网络请求");
                return false;
            }
            errorResponse = null;
            return true;
        }

        /// <summary>
        /// 演示模式.
        /// </summary>
        /// <returns></returns>
        private static bool IsDemoMode()
        {
            return ReadAllOpt.IsDemo;
        }

        /// <summary>
        /// 设置连接状态.
        /// </summary>
        /// <param name="status"></param>
        private static void SetYunConnectStatus(bool status)
        {
            CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = status;
        }

        /// <summary>
        /// 重置失败次数
        /// </summary>
        public static void ResetNetFailCount()
        {
            // Clears only the counter; IsYunConnect keeps its current value.
            _netFailedCount = 0;
        }

        #endregion

        #region 检测域名和URL

        /// <summary>
        /// 检测网络服务器是否可用.
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="port"></param>
        /// <param name="waitSeconds"></param>
        /// <returns>1..N 毫秒数；-1 超时；-2 出错</returns>
        public static int IsHostAlive(string domain, int port = 80, int waitSeconds = 15)
        {
            try
            {
                // UtcNow is used for timing so that a daylight-saving change does not skew the
                // elapsed time.
                DateTime calculate = DateTime.UtcNow;

                using (TcpClient tc = new TcpClient())
                {
                    IAsyncResult asyncResult = tc.BeginConnect(domain, port, null, null);
                    // Waits up to waitSeconds for the connect to finish; for example, with 15, a
                    // host that never answers returns -1 after about 15 seconds.
                    var successBeat = asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(waitSeconds));
                    if (successBeat)
                    {
                        // EndConnect throws if the connection was refused or failed, and the catch
                        // turns that into -2. Only a completed connect returns the elapsed
                        // milliseconds.
                        tc.EndConnect(asyncResult);
                    }
                    tc.Close();
                    asyncResult.AsyncWaitHandle.Close();
                    if (successBeat)
                    {
                        return (int)(DateTime.UtcNow - calculate).TotalMilliseconds;
                    }
                    _log.Error("检测服务器是否可用超时：" + domain + ":" + port);
                    return -1;
                }
            }
            catch (Exception ex)
            {
                _log.Error("检测服务器是否可用发生错误：" + domain + ":" + port, ex);
                return -2;
            }
        }

        /// <summary>
        /// 检查 POS Home URL 的域名可读性.
        /// 若 POS 能正确获取云平台 IP 地址，说明域名可读
        /// </summary>
        /// <param name="domain"></param>
        public static bool TestBelbebexDns(string domain)
        {
            try
            {
                // Only the success of the lookup matters; the returned entry is not inspected, and
                // any exception, such as an unknown host, gives false.
                var hostEntry = Dns.GetHostEntry(domain);
                return true;
            }
            catch (Exception e)
            {
                _log.Error("GetHostEntry 失败：" + domain, e);
                return false;
            }
        }

        /// <summary>
        /// 检查 POS Home URL 的可用性.
        /// </summary>
        /// <param name="homeUrl"></param>
        public static Uri GetBelbebexUri(string homeUrl)
        {
            try
            {
                // Any parse failure, including a null or relative string, returns null instead of
                // throwing.
                var uri = new Uri(homeUrl);
                return uri;
            }
            catch (Exception e)
            {
                _log.Error("无效的 POS Home URL：" + homeUrl, e);
                return null;
            }
        }

        #endregion
    }
}
