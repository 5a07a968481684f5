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
        private readonly OrderApi _orders;
        private readonly RsaApi _rsa;
        private readonly MemberApi _members;
        private readonly EmployeeApi _employee;
        private readonly BillApi _bill = new BillApi();
        private readonly HandoverApi _handover;
        private readonly StockBillApi _stockBills;
        private readonly SmsApi _sms;
        private readonly GoodsApi _goods;
        private readonly BackOfficeApi _backOffice;
        private readonly TableApi _tables;
        private readonly WalletApi _wallet;

        public Router(CloudStore store)
        {
            _store = store;
            _register = new RegisterApi(store);
            _posData = new PosDataApi(store);
            _orders = new OrderApi(store);
            _rsa = new RsaApi(store);
            _members = new MemberApi(store);
            _employee = new EmployeeApi(store, _register);
            _handover = new HandoverApi(store);
            _stockBills = new StockBillApi(store);
            _sms = new SmsApi(store);
            _goods = new GoodsApi(store);
            _backOffice = new BackOfficeApi(store);
            _tables = new TableApi(store, _orders);
            _wallet = new WalletApi(store);
        }

        public void Handle(HttpListenerContext context)
        {
            int status = 200;
            JToken reply;
            string path = context.Request.Url.AbsolutePath.TrimEnd('/');
            NameValueCollection param = ReadParams(context.Request);
            try
            {
                lock (_store)
                {
                    _store.ReloadIfChanged();
                    reply = Dispatch(path, param, ref status);
                }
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
                case "/login":
                    return _employee.Login(param);
            }

            JObject tenant, pos;
            JObject unauthorized = Authorize(param, out tenant, out pos);
            if (unauthorized != null)
            {
                status = 401;
                return unauthorized;
            }
            JObject backOfficeReply = _backOffice.Handle(path, tenant, pos, param);
            if (backOfficeReply != null)
                return backOfficeReply;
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
                            return _goods.UploadSale(tenant, pos, _posData, param["paramsJson"]);
                        case "pos/api/pos/data/upload/abnormal":
                            return _posData.Upload(tenant, pos, "abnormal", param["paramsJson"], "result");
                        case "rest/posWebService/getMaxSaleCode":
                            return _posData.MaxSaleCode(tenant, pos);
                        case "pos/api/erp/pos/table/order/detail":
                            return _orders.TableOrderDetail(tenant, pos, param["paramsJson"]);
                        case "rest/storeWS/queryIsAllowSell":
                            return new StockApi().QueryIsAllowSell(tenant, pos, param["paramsJson"]);
                        case "bs/pos/autoInitCallBack":
                            return _register.AutoInitCallBack(pos, param["paramsJson"]);
                        case "rest/employee/changeEmpInfo":
                            return _employee.ChangeEmpInfo(tenant, param["paramsJson"]);
                        case "pos/pos/getPosSale":
                            return _bill.GetPosSale(tenant, param["paramsJson"]);
                        case "rest/report/saveBalanceReport":
                            return _handover.SaveBalanceReport(tenant, pos, param["paramsJson"]);
                        case "pos/api/cache/set":
                            return _handover.CacheSet(tenant, param["paramsJson"]);
                        case "pos/api/cache/get":
                            return _handover.CacheGet(tenant, param["paramsJson"]);
                        case "portal/order/activateProduct":
                            // 续费激活是授权检查：替身一律拒绝
                            return new JObject { ["success"] = false, ["msg"] = "续费失败,error-msg:云端替身不提供续费,error-message:激活码无效" };
                        case "bs/tenant/branch":
                            // 订阅期限（limitDate）是授权检查：替身一律拒绝
                            return Failure("云端替身不提供授权，订阅期限查询被拒绝");
                        case "rest/vip/refundVipStore":
                        case "rest/vip/refundCard":
                            return new MemberCardApi(_store).Services(tenant, pos, param);
                        case "rest/vipInterface/vipStoreV2":
                        case "o2o/vipInterface/addPosStoreOrder":
                        case "rest/vip/correctStoreHistory":
                        case "rest/vip/queryGiftScoreOrGiftCouponsNames":
                        case "rest/card/createTimesCard":
                        case "rest/card/updateCardAccount":
                        case "rest/vipInterface/restVipPwd":
                        case "rest/vipInterface/qryLabelCode":
                        case "rest/vipInterface/addLabelFromPos":
                            return new VipStoreApi(_store).Services(tenant, param);
                        case "o2o/vipInterface/findVipListForPos":
                        case "o2o/vipInterface/findVipForPos":
                        case "pos/vipSettingWS/queryVipTypeList":
                        case "rest/vipGrade/eidtVipType":
                        case "rest/vip/listVipStore":
                        case "rest/vip/addVipScore":
                        case "pos/vipInterface/storeRule":
                        case "rest/card/listCardTypes":
                        case "o2o/vipInterface/vipScore":
                        case "rest/card/listCardAccounts":
                        case "rest/vipInterface/qryLabelAndGroup":
                        case "rest/vipInterface/updateVipLabel":
                            return _members.Services(tenant, param);
                    }
                    JObject walletReply = _wallet.Services(tenant, param);
                    if (walletReply != null)
                        return walletReply;
                    JObject couponReply = new CouponApi(_store).Services(tenant, param);
                    if (couponReply != null)
                        return couponReply;
                    JObject stockReply = _stockBills.Services(tenant, pos, param);
                    if (stockReply != null)
                        return stockReply;
                    JObject tableReply = _tables.Services(tenant, pos, param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"], param["paramsJson"]);
                    if (tableReply != null)
                        return tableReply;
                    JObject goodsReply = _goods.Services(tenant, pos, param);
                    if (goodsReply != null)
                        return goodsReply;
                    JObject mallReply = new MallOrderApi(_store).Services(tenant, pos, param);
                    if (mallReply != null)
                        return mallReply;
                    break;
                case "/o2o/listOrderInfoByTelPos":
                    return _orders.List(tenant, pos, param);
                case "/o2o/listNewOrderInfoByTelPos":
                    if (param["acn"] == "all")
                        return _orders.NewList(tenant, pos, param);
                    if (param["acn"] == "batchFinished")
                        return _orders.BatchFinished(tenant, pos, param["paramsJson"]);
                    if (param["acn"] == "allByTypeAmount")
                        return _orders.AmountByPlatform(tenant, pos, param);
                    if (param["acn"] == "qryGoodsStock" || param["acn"] == "goodsStockSetup")
                        return _goods.OnlineGoodsStock(tenant, pos, param);
                    break;
                case "/o2o/showOrderDetailByTelPos":
                    return _orders.Detail(tenant, pos, param["dietOrderInfoId"]);
                case "/o2o/changeOrderStatusByTelPos":
                    return _orders.ChangeStatus(tenant, pos, param);
                case "/o2o/changePayStatusByTelPos":
                    return _orders.ChangePayStatus(tenant, pos, param);
                case "/pos/branch":
                    if (param["acn"] == "takeoutStatus")
                        return _orders.TakeoutStatus(tenant, pos, param["status"]);
                    break;
                case "/pos/set":
                    if (param["acn"] == "resetPassword")
                        return _employee.ResetPassword(tenant, param);
                    break;
                case "/pos/rsa":
                    JObject rsaReply = _rsa.Handle(tenant, pos, param);
                    if (rsaReply != null)
                        return rsaReply;
                    break;
                case "/pos/sms":
                    JObject smsReply = _sms.Handle(tenant, param);
                    if (smsReply != null)
                        return smsReply;
                    break;
                case "/api/base/mqtt/getClientAccount":
                    return MqttAccount();
                case "/pos/pay":
                    return Unpaid();
                case "/pos/vip":
                    if (param["acn"] == "save")
                        return _members.Save(tenant, pos, param);
                    break;
                case "/pos/vip/uploadGlide":
                    return _wallet.UploadGlide(tenant, param["token"] ?? "", param["jsonData"]);
                case "/pos/vip/qryById":
                    return _members.QryById(tenant, param["id"]);
            }
            JObject platformReply = new PlatformApi(_store, _posData).Handle(path, tenant, pos, param);
            if (platformReply != null)
                return platformReply;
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

        /// <summary>扫码支付：替身不收款，一律回答未支付</summary>
        private static JObject Unpaid()
        {
            return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["message"] = "未支付：云端替身不收款" };
        }

        public static JObject Failure(string message)
        {
            return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["Message"] = message, ["message"] = message };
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
