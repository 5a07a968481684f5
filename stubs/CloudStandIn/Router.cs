// 云端后台替身（无法获得的云服务器的替身）的请求分派：按路径、acn 以及 /services 的
// appName/controllerName/actionName 找到处理方法；带令牌的接口先由 access_token 找到收银机。
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class Router
    {
        private readonly CloudStore _store;
        private readonly RegisterApi _register;
        private readonly PosDataApi _posData;

        public Router(CloudStore store)
        {
            _store = store;
            _register = new RegisterApi(store);
            _posData = new PosDataApi(store);
        }

        public void Handle(HttpListenerContext context)
        {
            int status = 200;
            JToken reply;
            string path = context.Request.Url.AbsolutePath.TrimEnd('/');
            NameValueCollection param = ReadParams(context.Request);
            try
            {
                _store.ReloadIfChanged();
                reply = Dispatch(path, param, ref status);
            }
            catch (Exception ex)
            {
                status = 500;
                reply = new JObject { ["Result"] = "FAILURE", ["result"] = "FAILURE", ["isSuccess"] = false, ["Message"] = "替身处理出错：" + ex.Message };
                Console.Error.WriteLine(ex);
            }
            Console.WriteLine("{0:HH:mm:ss} {1} {2} {3} -> {4}", DateTime.Now, context.Request.HttpMethod, path,
                param["acn"] ?? param["actionName"] ?? "", status);
            byte[] body = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private JToken Dispatch(string path, NameValueCollection param, ref int status)
        {
            switch (path)
            {
                case "/oauth/token":
                    return _register.Token(param, ref status);
                case "/pos/register":
                    return _register.Register(param);
                case "/pos/register/new":
                    return _register.NewRegister(param);
                case "/pos/register/info":
                    return _register.RegisterInfo(param);
            }

            JObject tenant, pos;
            JObject unauthorized = Authorize(param, out tenant, out pos);
            if (unauthorized != null)
            {
                status = 401;
                return unauthorized;
            }
            switch (path)
            {
                case "/pos/api/data":
                    if (param["acn"] == "PosPagableWithZipDownLoad")
                        return _posData.Download(tenant, pos, param);
                    if (param["acn"] == "PosUpload")
                        return _posData.Upload(tenant, pos, "journal", param["json"], "Result");
                    break;
                case "/pos/api/message":
                    if (param["acn"] == "status")
                        return _posData.Status(tenant, pos);
                    if (param["acn"] == "posMessage")
                        return param["message"] != null ? _posData.MessageReceipt(pos, param["message"]) : _posData.Messages(tenant, pos);
                    break;
                case "/services":
                    switch (param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"])
                    {
                        case "pos/api/pos/data/upload":
                            return _posData.Upload(tenant, pos, "sale", param["paramsJson"], "result");
                        case "pos/api/pos/data/upload/abnormal":
                            return _posData.Upload(tenant, pos, "abnormal", param["paramsJson"], "result");
                        case "rest/posWebService/getMaxSaleCode":
                            return _posData.MaxSaleCode(tenant, pos);
                        case "rest/storeWS/queryIsAllowSell":
                            return new StockApi().QueryIsAllowSell(tenant, pos, param["paramsJson"]);
                        case "bs/pos/autoInitCallBack":
                            return _register.AutoInitCallBack(pos, param["paramsJson"]);
                        case "bs/tenant/branch":
                            // 订阅期限（limitDate）是授权检查：替身一律拒绝
                            return Failure("云端替身不提供授权，订阅期限查询被拒绝");
                    }
                    break;
                case "/api/base/mqtt/getClientAccount":
                    return MqttAccount();
                case "/pos/pay":
                    // 支付与充值：替身不收款，一律回答未支付
                    return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["message"] = "未支付：云端替身不收款" };
            }
            status = 404;
            return new JObject { ["Result"] = "FAILURE", ["result"] = "FAILURE", ["isSuccess"] = false, ["Message"] = "云端替身没有这个接口：" + path };
        }

        /// <summary>由 access_token 找到收银机；令牌缺失、未知或过期时返回 401 的应答体</summary>
        private JObject Authorize(NameValueCollection param, out JObject tenant, out JObject pos)
        {
            tenant = null;
            pos = null;
            string token = param["access_token"];
            var issued = CloudStore.Items(_store.Root, "tokens").FirstOrDefault(t => CloudStore.Str(t["access_token"]) == token);
            DateTime? expiresAt = issued == null ? null : CloudStore.ParseTime(CloudStore.Str(issued["expiresAt"]));
            if (string.IsNullOrEmpty(token) || issued == null || expiresAt < DateTime.Now)
            {
                return new JObject { ["error"] = "invalid_token", ["error_description"] = "Invalid access token: " + token };
            }
            string clientId = CloudStore.Str(issued["clientId"]);
            pos = _store.FindPos(p => CloudStore.Str(p["clientId"]) == clientId, out tenant);
            if (pos == null)
            {
                return new JObject { ["error"] = "invalid_token", ["error_description"] = "the client of this token is no longer registered" };
            }
            return null;
        }

        private JObject MqttAccount()
        {
            var mqtt = _store.Root["mqtt"] as JObject;
            if (mqtt == null)
            {
                return Failure("存储中没有 mqtt 设置");
            }
            string host = CloudStore.Str(mqtt["host"]);
            return new JObject
            {
                ["result"] = "SUCCESS",
                ["isSuccess"] = true,
                ["data"] = new JObject
                {
                    ["passport"] = new JObject { ["username"] = mqtt["username"], ["password"] = mqtt["password"] },
                    ["connect"] = new JObject { ["tcp"] = "tcp://" + (host == "" ? "127.0.0.1" : host) + ":" + CloudStore.Str(mqtt["port"]) }
                }
            };
        }

        public static JObject Failure(string message)
        {
            return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["Message"] = message };
        }

        /// <summary>查询串与表单体合在一起（收银机把令牌和公共参数接在表单或查询串后面）</summary>
        private static NameValueCollection ReadParams(HttpListenerRequest request)
        {
            NameValueCollection param = HttpUtility.ParseQueryString(request.Url.Query, Encoding.UTF8);
            if (request.HasEntityBody)
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                param.Add(HttpUtility.ParseQueryString(body, Encoding.UTF8));
            }
            return param;
        }
    }
}
