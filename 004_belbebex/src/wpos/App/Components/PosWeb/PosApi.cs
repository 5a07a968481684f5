/*
 * Wraps the calls the POS client makes to its back-end services. Each method builds a query string
 * or form body, usually with a paramsJson payload taken from a dictionary or anonymous object plus
 * session values read from CurrUserLogin (tenant, branch, POS code, cashier, current sale number).
 * It hands that text to a PosService helper with a base URL from PosServiceConfig and a timeout
 * value, and most methods return the raw response text unparsed. The class keeps no state beyond a
 * logger. Shared inputs are CurrUserLogin, ElectronicInvoiceUtil and PosService's trace switch,
 * which several methods turn off around a call and restore in a finally block. A few methods work
 * as a sequence: GetInvoiceParams creates the nonce that ApplyElecInvoice and GetGoodsInfo reuse,
 * and PagingDownLoadZipData drives PagingDownloadZipDataOnce page by page and records where an
 * oversized download should resume.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.context;
using belbebex.pos.constant;
using belbebex.pos.extension;
using belbebex.pos.goods.models;
using belbebex.pos.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.product;
using belbebex.pos.settings;
using belbebex.pos.settings.application;
using belbebex.pos.utils;
using belbebex.pos.web.token;
using belbebex.wpos.App;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Models;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using belbebex.pos.web;
using System.Web;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosWeb
{
  /// <summary>
  /// Every member is static and reads session values from CurrUserLogin at call time rather than
  /// taking them as arguments. A call made before login or outside a sale sends whatever those
  /// objects hold at that moment. Methods that dereference CurrentUserRight or CurrSaleTradeInfo
  /// without a null-conditional throw NullReferenceException when those are null.
  /// </summary>
  public static class PosApi
  {
    /// <summary>
    /// Shared logger for the class. It is written only by order polling, the member payment upload,
    /// the config upload and the single-page paged download.
    /// </summary>
    private static readonly ILog _log = LogManager.GetLogger(typeof(PosApi));

    /// <summary>
    /// Sends journal data as a form post to PosApiDataUrl under the configured PosUpload action. A
    /// null or empty json returns the literal false result without any request, in the same shape
    /// as a server reply, so callers can parse either case the same way.
    /// </summary>
    public static string SaveJournalAccount(string json)
    {
      if (string.IsNullOrEmpty(json))
        return "{\"Result\":\"false\"}";
      // Both Replace calls are plain substring replacements over the whole text, so they lowercase
      // the first letter of those words wherever they occur, in keys and values alike. For
      // example, a key "SubPayType" becomes "SubpayType". Payloads that could contain these words
      // inside other text are changed too.
      json = json.Replace("TransTerminal", "transTerminal");
      json = json.Replace("PayType", "payType");
      // The json is URL-encoded because it becomes the value of a form field after "json=".
      // Unencoded '&' or '=' characters inside the JSON would otherwise split the body into extra
      // fields.
      return PosService.DoPostFormWithToken("acn=" + PosServiceConfig.PosUpload + "&json=" + HttpUtility.UrlEncode(json), PosServiceConfig.PosApiDataUrl, 50000);
    }

    /// <summary>
    /// Posts an upload payload with mediaType=2 to the generic PosServices dispatcher, selected by
    /// the appName, controllerName and actionName fields. Like SaveJournalAccount, it answers the
    /// literal false result for null or empty input without contacting the server.
    /// </summary>
    public static string SaveUploadDate(string json)
    {
      if (string.IsNullOrEmpty(json))
        return "{\"Result\":\"false\"}";
      return PosService.DoPostFormWithToken("appName=pos&controllerName=api/pos&actionName=data/upload&paramsJson=" + HttpUtility.UrlEncode(json) + "&mediaType=2", PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Sends one abnormal-sale record. The flat fields of saleAbnormal are copied into a
    /// dictionary. The details string, which holds a JSON list, is parsed into PosDeletDetial
    /// objects so it is serialized as a nested array rather than embedded as an escaped string.
    /// </summary>
    public static string SaveUploadAbnormal(SaleAbnormal saleAbnormal)
    {
      string acn = "appName=pos&controllerName=api/pos&actionName=data/upload/abnormal";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("username", saleAbnormal.userName);
      dictionary.Add("tenantId", saleAbnormal.tenantId);
      dictionary.Add("branchId", saleAbnormal.branchId);
      dictionary.Add("posId", saleAbnormal.posId);
      // saleCode is left out of the payload entirely when it is null or empty, instead of being
      // sent as an empty value. Every other field is always present, even when null.
      if (!string.IsNullOrEmpty(saleAbnormal.saleCode))
        dictionary.Add("saleCode", saleAbnormal.saleCode);
      dictionary.Add("tableId", saleAbnormal.tableId);
      dictionary.Add("requestBatchId", saleAbnormal.requestBatchId);
      dictionary.Add("cashier", saleAbnormal.cashier);
      dictionary.Add("createdMillis", saleAbnormal.createdMillis);
      dictionary.Add("isRefund", saleAbnormal.isRefund);
      dictionary.Add("abnormalType", saleAbnormal.abnormalType);
      dictionary.Add("vipId", saleAbnormal.vipId);
      dictionary.Add("transTerminal", saleAbnormal.transTerminal);
      dictionary.Add("payType", saleAbnormal.payType);
      // Deserialization may yield null for empty or unparsable details. Null and an empty list
      // both fall through to the placeholder below.
      List<Util.PosSale.PosDeletDetial> list = JsonUtil.DeserializeJsonToList<Util.PosSale.PosDeletDetial>(saleAbnormal.details);
      // Guarantees the details array is never empty. When nothing was parsed, a single record with
      // packageId "0" and blank text fields is sent in its place.
      if (list == null || list.Count == 0)
        list = new List<Util.PosSale.PosDeletDetial>()
        {
          new Util.PosSale.PosDeletDetial()
          {
            packageId = "0",
            packageNo = string.Empty,
            localId = string.Empty,
            memo = string.Empty,
            batchId = string.Empty,
            batchGoodsCode = string.Empty
          }
        };
      dictionary.Add("details", list);
      // ObjectToJson is given a date format, so any DateTime in the dictionary is written as
      // "yyyy-MM-dd HH:mm:ss". The result is URL-encoded because it sits inside a form body next
      // to other fields.
      return PosService.DoPostFormWithToken(acn + "&paramsJson=" + HttpUtility.UrlEncode(JsonUtil.ObjectToJson(dictionary, "yyyy-MM-dd HH:mm:ss")) + "&mediaType=2", PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Wraps the whole json argument as the value of one "json" key and posts it to the
    /// uploadSaleData action. The ParamsToStringObj2 output is appended to the body as is, with no
    /// URL encoding in this method, and the call passes the larger 50000 timeout value.
    /// </summary>
    public static string SaveZZ(string json)
    {
      string acn = "appName=rest" + "&controllerName=shiAnXian" + "&actionName=uploadSaleData";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("json", json);
      string paramsJson = JsonUtil.ParamsToStringObj2(dictionary);
      return PosService.DoPostFormWithToken(acn + "&paramsJson=" + paramsJson, PosServiceConfig.PosServices, 50000);
    }

    /// <summary>
    /// CheckData, DownloadData and SimuDownloadData differ only in the acn value read from
    /// PosServiceConfig. Each URL-encodes its json into the query string and issues a GET to
    /// PosApiDataUrl with the same timeout.
    /// </summary>
    public static string CheckData(string json)
    {
      return PosService.DoGetWithToken("?acn=" + PosServiceConfig.PosCheck + "&json=" + HttpUtility.UrlEncode(json), PosServiceConfig.PosApiDataUrl, 15);
    }

    public static string DownloadData(string json)
    {
      return PosService.DoGetWithToken("?acn=" + PosServiceConfig.PosDownload + "&json=" + HttpUtility.UrlEncode(json), PosServiceConfig.PosApiDataUrl, 15);
    }

    public static string SimuDownloadData(string json)
    {
      return PosService.DoGetWithToken("?acn=" + PosServiceConfig.PosSimuDownload + "&json=" + HttpUtility.UrlEncode(json), PosServiceConfig.PosApiDataUrl, 15);
    }

    /// <summary>
    /// Posts an order json to SaveTakeoutOrderByTelPosUrl. The body holds only the encoded json
    /// field and no action name, so the configured URL alone selects the operation.
    /// </summary>
    public static string SaveTakeoutOrderByTelPos(string json)
    {
      return PosService.DoPostFormWithToken("json=" + HttpUtility.UrlEncode(json), PosServiceConfig.SaveTakeoutOrderByTelPosUrl, 15000);
    }

    /// <summary>
    /// Polls order lists for a time window. With isQueryAll the window covers whole days, no local
    /// timestamp is sent, and the request goes to ListOrderInfoByTelPosUrl. Otherwise the exact
    /// times plus the stored PosOptPrm timestamp go to ListNewOrderInfoByTelPosUrl. For example, an
    /// afternoon fromTime becomes that day at 00:00:00 in the first branch but keeps its clock time
    /// in the second.
    /// </summary>
    public static string DownloadOrder(DateTime fromTime, DateTime toTime, int page, string rows = "50", bool isQueryAll = false, string pickUpGoods = "")
    {
      string paramList = string.Empty;
      try
      {
        // Tracing is switched off for both branches, and the finally block switches it back on
        // even when a request throws or a branch returns early. The global trace state therefore
        // never stays disabled after this call.
        PosService.DisableTrace();
        if (isQueryAll)
        {
          paramList += "?acn=all";
          // These format strings keep only the date part and write fixed clock text. fromTime
          // becomes the first second and toTime the last second of their days, whatever times were
          // passed in.
          paramList = paramList + "&startDate=" + fromTime.ToString("yyyy-MM-dd 00:00:00");
          paramList = paramList + "&endDate=" + toTime.ToString("yyyy-MM-dd 23:59:59");
          // The parameter named pickUpGoods is sent under the wire key packUpGoods. Keep the key
          // text unchanged if the C# parameter is renamed. The value is appended without URL
          // encoding.
          paramList = paramList + "&packUpGoods=" + pickUpGoods;
          paramList = paramList + "&page=" + page.ToString();
          paramList = paramList + "&rows=" + rows;
          return PosService.DoGetWithToken(paramList, PosServiceConfig.ListOrderInfoByTelPosUrl, 30);
        }
        paramList += "?acn=all";
        paramList = paramList + "&startDate=" + fromTime.ToString("yyyy-MM-dd HH:mm:ss");
        paramList = paramList + "&endDate=" + toTime.ToString("yyyy-MM-dd HH:mm:ss");
        paramList = paramList + "&packUpGoods=" + pickUpGoods;
        // The timestamp is read fresh from the current login options on every call. No "timestamp"
        // parameter is added in the isQueryAll branch above, so that branch is independent of it.
        paramList = paramList + "&timestamp=" + CurrUserLogin.CurrReadAllOpt.PosOptPrm.Timestamp;
        paramList = paramList + "&page=" + page.ToString();
        paramList = paramList + "&rows=" + rows;
        _log.Debug("[自动查询订单]本地时间戳：" + CurrUserLogin.CurrReadAllOpt.PosOptPrm.Timestamp);
        return PosService.DoGetWithToken(paramList, PosServiceConfig.ListNewOrderInfoByTelPosUrl, 30);
      }
      finally
      {
        PosService.EnableTrace();
      }
    }

    /// <summary>
    /// Lists mall orders from the farmOrder controller. The payload holds either acn=all or the
    /// stored timestamp, never both. A null timestamp is sent as an empty string, so the key is
    /// always present outside the all case.
    /// </summary>
    public static string DownloadMallOrder(int page, string rows = "50", bool isqueryAll = false)
    {
      string paramList = "?appName=o2o" + "&controllerName=farmOrder" + "&actionName=orderListForPos";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      if (isqueryAll)
        dictionary.Add("acn", "all");
      else
        dictionary.Add("timestamp", CurrUserLogin.CurrReadAllOpt.PosOptPrm.Timestamp == null ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.Timestamp);
      dictionary.Add("page", page);
      dictionary.Add("rows", rows);
      // page is added as an int and rows as a string, so they serialize with different JSON types.
      // The paramsJson is appended to the query without extra URL encoding here.
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Reports orders back as printed. orderIds is passed through as a single string, so the caller
    /// decides how several ids are separated.
    /// </summary>
    public static string MallprintedBillCallBack(string orderIds)
    {
      string paramList = "?appName=o2o" + "&controllerName=farmOrder" + "&actionName=printedBillCallBack";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("orderIds", orderIds);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Requests order amounts grouped by type for the given range. Both dates keep their clock
    /// time, and currentPos is always the text "1". Branch and tenant are read through
    /// PosTrade.CurrUserLogin, and every value is appended without encoding.
    /// </summary>
    public static string DownloadownOrderAmount(DateTime fromDate, DateTime toDate)
    {
      return PosService.DoGetWithToken("?acn=allByTypeAmount" + "&branchId=" + PosTrade.CurrUserLogin.BranchId.ToString() + "&tenantId=" + PosTrade.CurrUserLogin.PosTenantId + "&startDate=" + fromDate.ToString("yyyy-MM-dd HH:mm:ss") + "&endDate=" + toDate.ToString("yyyy-MM-dd HH:mm:ss") + "&currentPos=" + 1.ToString(), PosServiceConfig.ListNewOrderInfoByTelPosUrl, 15);
    }

    /// <summary>
    /// Fetches one order's detail by id. The id is appended to the query without URL encoding, so
    /// it must not contain '&amp;' or '#'.
    /// </summary>
    public static string DownloadOrderDetail(string id)
    {
      return PosService.DoGetWithToken("?dietOrderInfoId=" + id, PosServiceConfig.ShowOrderDetailByTelPosUrl, 15);
    }

    /// <summary>
    /// Builds the status-change query in a fixed order: acn, order id, status, onlineVersion=1, an
    /// optional detailStatus, then a paramsJson naming this client as "POS" with its PosCode. For
    /// example, type null omits detailStatus, and type "2" adds "&amp;detailStatus=2" before
    /// paramsJson.
    /// </summary>
    public static string ChangeOrderStatus(string orderId, string staus, string type = null)
    {
      string paramList = string.Empty;
      string withAcn = paramList + "?acn=" + PosServiceConfig.PosChange;
      string withOrderId = withAcn + "&dietOrderInfoId=" + orderId;
      string withStatus = withOrderId + "&order_status=" + staus;
      paramList = withStatus + "&onlineVersion=1";
      if (!string.IsNullOrEmpty(type))
        paramList = paramList + "&detailStatus=" + type;
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("clientType", "POS");
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      paramList = paramList + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList, PosServiceConfig.ChangeOrderStatusByTelPosUrl, 15);
    }

    /// <summary>
    /// Sends a payment status change. discountamount is always appended, formatted by
    /// decimal.ToString in the current culture, so the default 0M is sent as "0" and 1.50M as
    /// "1.50".
    /// </summary>
    public static string ChangePayStatus(string orderId, string staus, Decimal discountamount = 0M)
    {
      return PosService.DoGetWithToken("?acn=" + PosServiceConfig.PosChange + "&dietOrderInfoId=" + orderId + "&order_status=" + staus + "&discountAmount=" + discountamount.ToString(), PosServiceConfig.ChangePayStatusByTelPosUrl, 15);
    }

    /// <summary>
    /// The Polymerization methods post to the api/erp/takeout controller of the rest app. Each has
    /// its own actionName and a small paramsJson built from its arguments. The payload is appended
    /// without URL encoding, unlike the vip calls that encode theirs.
    /// </summary>
    public static string PolymerizationConfirmMeal(string orderId)
    {
      string str = "appName=rest" + "&controllerName=api/erp/takeout" + "&actionName=order/confirmOrderComplete";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("orderId", orderId);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Unlike PolymerizationConfirmMeal, confirmOrder also carries the current branch id, as text.
    /// </summary>
    public static string PolymerizationConfirmOrder(string orderId)
    {
      string str = "appName=rest" + "&controllerName=api/erp/takeout" + "&actionName=order/confirmOrder";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("orderId", orderId);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Passes the courier's name and phone as given, alongside the order id, to the deliveryBySelf
    /// action.
    /// </summary>
    public static string PolymerizationSendByMyself(string orderId, string courierName, string courierPhone)
    {
      string str = "appName=rest" + "&controllerName=api/erp/takeout" + "&actionName=order/deliveryBySelf";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("orderId", orderId);
      dictionary.Add("courierName", courierName);
      dictionary.Add("courierPhone", courierPhone);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// deliveryType and fee are added only when they are non-empty. A call with only an order id
    /// sends a payload holding just orderId.
    /// </summary>
    public static string PolymerizationSend(string orderId, string fee = "", string deliveryType = "")
    {
      string str = "appName=rest" + "&controllerName=api/erp/takeout" + "&actionName=order/callDelivery";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      if (!string.IsNullOrEmpty(deliveryType))
        dictionary.Add("deliveryType", deliveryType);
      dictionary.Add("orderId", orderId);
      if (!string.IsNullOrEmpty(fee))
        dictionary.Add("fee", fee);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Agrees to a refund with only the order id. PolymerizationRejectRefund below adds the
    /// caller's reason.
    /// </summary>
    public static string PolymerizationAgreeRefund(string orderId)
    {
      string str = "appName=rest" + "&controllerName=api/erp/takeout" + "&actionName=order/agreeRefund";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("orderId", orderId);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    public static string PolymerizationRejectRefund(string orderId, string reason)
    {
      string str = "appName=rest" + "&controllerName=api/erp/takeout" + "&actionName=order/rejectRefund";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("orderId", orderId);
      dictionary.Add("reason", reason);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// reason is always sent, even when null, while reasonCode is skipped when empty. The payload
    /// therefore always has orderId and reason.
    /// </summary>
    public static string PolymerizationCancelOrder(string orderId, string reasonCode, string reason)
    {
      string str = "appName=rest" + "&controllerName=api/erp/takeout" + "&actionName=order/cancelOrder";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("orderId", orderId);
      dictionary.Add("reason", reason);
      if (!string.IsNullOrEmpty(reasonCode))
        dictionary.Add("reasonCode", reasonCode);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Appends a path segment to Host instead of using a dedicated URL setting. Tenant and branch
    /// come from the session, and the order ids go in unencoded.
    /// </summary>
    public static string CallBack(string orderId)
    {
      return PosService.DoGetWithToken("/o2o/listOrderInfoForPos?" + "acn=printRefundBillCallBack" + "&tenantId=" + CurrUserLogin.PosTenantId + "&branchId=" + CurrUserLogin.BranchId.ToString() + "&orderIds=" + orderId, PosServiceConfig.Host, 15);
    }

    /// <summary>
    /// ElmeUrl and CheckTenantBindElm send the same tenant and branch pair to two actions of the
    /// same controller. The branch id is converted to text before serialization.
    /// </summary>
    public static string ElmeUrl()
    {
      string str = "?appName=o2o" + "&controllerName=eleme" + "&actionName=tenantAuthorize";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    public static string CheckTenantBindElm()
    {
      string str = "?appName=o2o" + "&controllerName=eleme" + "&actionName=checkIsBind";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Queries the version-check endpoint with the acn stored in POSInformation. CompareVersion
    /// below can compare a returned version string with the local one.
    /// </summary>
    public static string CheckVersion()
    {
      return PosService.DoGetWithToken("?acn=" + POSInformation.CheckForUpdateACN, PosServiceConfig.PosApiVersionCheckUrl, 15);
    }

    /// <summary>
    /// Builds the form body for a barcode payment. The subject is the branch name immediately
    /// followed by the trade number, with no separator, and the current sale number is appended
    /// last. Amount and dynamic id are passed as given, and the call uses the same large timeout
    /// value as WxPayScan.
    /// </summary>
    public static string AlipayBar(string outTradeNo, string totalFee, string dynamicId)
    {
      return PosService.DoPostFormWithToken("acn=bar" + "&out_trade_no=" + outTradeNo + "&subject=" + CurrUserLogin.BranchName + outTradeNo + "&total_fee=" + totalFee + "&dynamic_id=" + dynamicId + "&saleCode" + CurrUserLogin.CurrSaleTradeInfo.LsNo, PosServiceConfig.PosPayUrl, 100000);
    }

    /// <summary>
    /// wxAlipayQueryRetry, AlipayQueryRetry and AlipayCancel each send one acn with the trade
    /// number and the current sale number. Only wxAlipayQueryRetry passes 15000 as its timeout
    /// argument; the other two pass 15.
    /// </summary>
    public static string wxAlipayQueryRetry(string outTradeNo)
    {
      return PosService.DoGetWithToken("?acn=wxpayScanQuery" + "&out_trade_no=" + outTradeNo + "&saleCode" + CurrUserLogin.CurrSaleTradeInfo.LsNo, PosServiceConfig.PosPayUrl, 15000);
    }

    public static string AlipayQueryRetry(string outTradeNo)
    {
      return PosService.DoGetWithToken("?acn=query" + "&out_trade_no=" + outTradeNo + "&saleCode" + CurrUserLogin.CurrSaleTradeInfo.LsNo, PosServiceConfig.PosPayUrl, 15);
    }

    public static string AlipayCancel(string outTradeNo)
    {
      return PosService.DoGetWithToken("?acn=cancel" + "&out_trade_no=" + outTradeNo + "&saleCode" + CurrUserLogin.CurrSaleTradeInfo.LsNo, PosServiceConfig.PosPayUrl, 15);
    }

    /// <summary>
    /// 请求支付宝退款接口
    /// </summary>
    /// <param name="outTradeNo">商家订单号</param>
    /// <param name="outRequestNo">退款流水号</param>
    /// <param name="refundAmount">退款金额</param>
    public static string AlipayRefund(string outTradeNo, string outRequestNo, string refundAmount, out Boolean? netFailed)
    {
      // Uses the DoGetWithToken overload with an out flag. Through it, the caller can tell a
      // network failure apart from a server answer before deciding whether a refund went through.
      // The refund amount is passed as text exactly as given.
      return PosService.DoGetWithToken("?acn=refund" + "&out_trade_no=" + outTradeNo + "&out_request_no=" + outRequestNo + "&refund_amount=" + refundAmount + "&saleCode" + CurrUserLogin.CurrSaleTradeInfo.LsNo, PosServiceConfig.PosPayUrl, out netFailed, 15);
    }

    /// <summary>
    /// 微信通用反扫
    /// </summary>
    public static string WxPayScan(string outTradeNo, int totalFee, string authcode)
    {
      // The body text is the branch name followed by the trade number. totalFee is an int, so the
      // caller must already have converted the amount to the integer form the endpoint expects.
      return PosService.DoPostFormWithToken("acn=wxpayScan" + "&auth_code=" + authcode + "&body=" + CurrUserLogin.BranchName + outTradeNo + "&out_trade_no=" + outTradeNo + "&total_fee=" + totalFee.ToString() + "&ip=192.168.0.12" + "&saleCode" + CurrUserLogin.CurrSaleTradeInfo.LsNo, PosServiceConfig.PosPayUrl, 100000);
    }

    /// <summary>
    /// 微信通用退货
    /// </summary>
    public static string WxPayScanReverse(string outTradeNo, decimal refund_amount = 0.0M)
    {
      // The query is assembled step by step. refund_amount is optional: the default 0 means no
      // amount parameter, and any other value is appended in the current culture's decimal format.
      // For example, 12.5M adds "&refund_amount=12.5".
      string paramList = string.Empty;
      string withAcn = paramList + "?acn=wxpayScanReverse";
      string withRefundAmount = withAcn + "&out_trade_no=" + outTradeNo;
      if (refund_amount != 0.0M)
        withRefundAmount = withRefundAmount + "&refund_amount=" + refund_amount.ToString();
      string reverseParams = withRefundAmount + "&saleCode=" + CurrUserLogin.CurrSaleTradeInfo.LsNo;
      return PosService.DoGetWithToken(reverseParams, PosServiceConfig.PosPayUrl, 15);
    }

    /// <summary>
    /// 微信通用退款
    /// </summary>
    public static string WxPayRefund(string outTradeNo, string refundLsNo, int totalAmount, int refundAmount, out Boolean? netFailed)
    {
      // Sends a refund keyed by trade number and a separate refund serial number, with total and
      // refund as JSON integers and the cashier id as operator. The out flag reports whether the
      // request failed on the network.
      string paramList = "?appName=out" + "&controllerName=pay" + "&actionName=wxpayRefund";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("op_user_id", CurrUserLogin.CurrentUserRight.CashierID);
      dictionary.Add("out_trade_no", outTradeNo);
      dictionary.Add("out_refund_no", refundLsNo);
      dictionary.Add("total_fee", totalAmount);
      dictionary.Add("refund_fee", refundAmount);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, out netFailed, 15);
    }

    /// <summary>
    /// TakeoutEnable and TakeoutDisenable post the same acn to PosBranchUrl. They differ only in
    /// the status value, 2 and 1 respectively.
    /// </summary>
    public static string TakeoutEnable()
    {
      return PosService.DoPostFormWithToken("acn=takeoutStatus" + "&status=2", PosServiceConfig.PosBranchUrl, 15000);
    }

    public static string TakeoutDisenable()
    {
      return PosService.DoPostFormWithToken("acn=takeoutStatus" + "&status=1", PosServiceConfig.PosBranchUrl, 15000);
    }

    /// <summary>
    /// Covers today only. The date comes from DateTime.Now and the clock text is fixed, so the
    /// window runs from local midnight to 23:59:59 of the current local day.
    /// </summary>
    public static string BatchCompletion()
    {
      string paramList = "?acn=batchFinished";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("startDate", DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
      dictionary.Add("endDate", DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + JsonUtil.ParamsToString(dictionary), PosServiceConfig.ListNewOrderInfoByTelPosUrl, 15);
    }

    /// <summary>
    /// The version field joins POSInformation.Version and CheckForUpdateACN with a hyphen. For
    /// example, values "A" and "B" give "A-B". The name is fixed to "wpos".
    /// </summary>
    public static string Version()
    {
      string paramList = string.Empty;
      string withAcn = paramList + "acn=version";
      string withName = withAcn + "&name=wpos";
      string versionParams = withName + "&version=" + POSInformation.Version + "-" + POSInformation.CheckForUpdateACN;
      return PosService.DoPostFormWithToken(versionParams, PosServiceConfig.PosSetUrl, 15000);
    }

    /// <summary>
    /// Creates a member with acn=save. The free-text fields memo, vipName and createdBy are
    /// URL-encoded as UTF-8 before concatenation. phone, email, birthday, labelId and the password
    /// are appended raw, so they must not contain '&amp;' or '='. labelId and birthday are included
    /// only when they are non-empty.
    /// </summary>
    public static string SaveVip(int typeId, string vipName, int sex, string birthday, string phone, string email, int status, string createdBy, string passwordForTrading, string labelId, string memo, string cardFaceNum)
    {
      // A null memo becomes the empty string so the body holds "&memo=" with nothing after it. A
      // non-empty memo is encoded so spaces and non-ASCII text survive the form body.
      if (string.IsNullOrEmpty(memo))
        memo = "";
      else
        memo = HttpUtility.UrlEncode(memo, Encoding.GetEncoding("UTF-8"));
      // A null cardFaceNum becomes empty and is not encoded, so it is expected to hold plain card
      // digits.
      if (string.IsNullOrEmpty(cardFaceNum))
        cardFaceNum = "";
      vipName = HttpUtility.UrlEncode(vipName, Encoding.GetEncoding("UTF-8"));
      if (!string.IsNullOrEmpty(createdBy))
        createdBy = HttpUtility.UrlEncode(createdBy, Encoding.GetEncoding("UTF-8"));
      string paramList = string.Empty;
      string withAcn = paramList + "acn=save";
      string withLabelId = withAcn + "&typeId=" + typeId.ToString();
      if (!string.IsNullOrEmpty(labelId))
        withLabelId = withLabelId + "&labelId=" + labelId;
      string withVipName = withLabelId + "&vipName=" + vipName;
      string withBirthday = withVipName + "&sex=" + sex.ToString();
      if (!string.IsNullOrEmpty(birthday))
        withBirthday = withBirthday + "&birthday=" + birthday;
      string withPhone = withBirthday + "&phone=" + phone;
      string withEmail = withPhone + "&email=" + email;
      string withStatus = withEmail + "&status=" + status.ToString();
      string withMemo = withStatus + "&memo=" + memo;
      string withCardFaceNum = withMemo + "&cardFaceNum=" + cardFaceNum;
      string withCreateBy = withCardFaceNum + "&createBy=" + createdBy;
      string vipParams = withCreateBy + "&passwordForTrading=" + passwordForTrading;
      return PosService.DoPostFormWithToken(vipParams, PosServiceConfig.PosVipUrl, 15000);
    }

    /// <summary>
    /// Looks up a card by holder id. The id is placed in hand-built JSON, AES-encrypted with the
    /// caller's key, and URL-encoded into the data parameter of a GET to RsaUrl.
    /// </summary>
    public static string checkCard(long vipId, string key)
    {
      string str = " { \"holderId\":\"" + vipId.ToString() + "\"}";
      return PosService.DoGetWithToken("?acn=findCardByHolderId" + "&data=" + HttpUtility.UrlEncode(AESUtils.AesEncrypt(str, key)), PosServiceConfig.RsaUrl, 15);
    }

    /// <summary>
    /// Edits a member with the same acn=save as SaveVip, distinguished by the added id. Unlike
    /// SaveVip, birthday is always sent even when empty, labelId is never sent, and the updater
    /// name goes under the createBy key.
    /// </summary>
    public static string UpdateVip(long id, int typeId, string vipName, int sex, string birthday, string phone, string email, int status, string lastUpdateBy, string passwordForTrading, string memo, string cardFaceNum)
    {
      if (string.IsNullOrEmpty(memo))
        memo = "";
      else
        memo = HttpUtility.UrlEncode(memo, Encoding.GetEncoding("UTF-8"));
      if (string.IsNullOrEmpty(cardFaceNum))
        cardFaceNum = "";
      vipName = HttpUtility.UrlEncode(vipName, Encoding.GetEncoding("UTF-8"));
      if (!string.IsNullOrEmpty(lastUpdateBy))
        lastUpdateBy = HttpUtility.UrlEncode(lastUpdateBy, Encoding.GetEncoding("UTF-8"));
      string paramList = string.Empty;
      string withAcn = paramList + "acn=save";
      string withTypeId = withAcn + "&typeId=" + typeId.ToString();
      string withVipName = withTypeId + "&vipName=" + vipName;
      string withSex = withVipName + "&sex=" + sex.ToString();
      string withBirthday = withSex + "&birthday=" + birthday;
      string withPhone = withBirthday + "&phone=" + phone;
      string withEmail = withPhone + "&email=" + email;
      string withStatus = withEmail + "&status=" + status.ToString();
      string withMemo = withStatus + "&memo=" + memo;
      string withCardFaceNum = withMemo + "&cardFaceNum=" + cardFaceNum;
      string withId = withCardFaceNum + "&id=" + id.ToString();
      string withCreateBy = withId + "&createBy=" + lastUpdateBy;
      // The password is skipped only when it equals the empty string. A null password passes this
      // test and is concatenated as nothing, so "&passwordForTrading=" is still sent.
      string vipParams = passwordForTrading != "" ? (withCreateBy + "&passwordForTrading=" + passwordForTrading) : (withCreateBy);
      return PosService.DoPostFormWithToken(vipParams, PosServiceConfig.PosVipUrl, 15000);
    }

    /// <summary>
    /// Builds the GET query with StringBuilder and serializes an anonymous object with Json.NET.
    /// The payload is a one-field JSON object holding vipId as a string, and it is URL-encoded.
    /// </summary>
    public static string ResetMembershipPaymentPassword(string vipId)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("?appName=rest");
      stringBuilder.Append("&controllerName=vipInterface");
      stringBuilder.Append("&actionName=restVipPwd");
      stringBuilder.Append("&paramsJson=");
      stringBuilder.Append(HttpUtility.UrlEncode(JsonConvert.SerializeObject(new
      {
        vipId = vipId
      })));
      return PosService.DoGetWithToken(stringBuilder.ToString(), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Heartbeat call. It uses DoBeatWithToken instead of the normal GET helper, keeps tracing off
    /// for the duration, and restores it in finally even when the call throws.
    /// </summary>
    public static string Status()
    {
      string paramList = string.Empty;
      string str = paramList + "?acn=status";
      try
      {
        PosService.DisableTrace();
        return PosService.DoBeatWithToken(str, PosServiceConfig.PosApiMessageUrl, 30);
      }
      finally
      {
        PosService.EnableTrace();
      }
    }

    /// <summary>
    /// Top-up request for a member. The flag is sent as "1" or "0", the cashier name and id become
    /// creator and operator, token is always sent (empty by default), and orderNumber is added only
    /// when non-empty. The JSON is URL-encoded because it carries names and quotes.
    /// </summary>
    public static string VipStore(string id, string amount, string paymentId, string inputPresent, string payType, string token = "", string orderNumber = "", bool _is_marking_hzf = false)
    {
      string paramList = "?appName=rest" + "&controllerName=vipInterface" + "&actionName=vipStoreV2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("vipId", id);
      dictionary.Add("amount", amount);
      dictionary.Add("paymentId", paymentId);
      dictionary.Add("inputPresent", inputPresent);
      dictionary.Add("payType", payType);
      dictionary.Add("isMarkingHzf", _is_marking_hzf ? "1" : "0");
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      dictionary.Add("token", token);
      dictionary.Add("storeOperId", CurrUserLogin.CurrentUserRight.CashierID);
      if (!string.IsNullOrEmpty(orderNumber))
        dictionary.Add("orderNumber", orderNumber);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Looks up a member by id at its own configured URL. The id is appended without encoding.
    /// </summary>
    public static string QryVipById(string id)
    {
      return PosService.DoGetWithToken("?id=" + id, PosServiceConfig.QryVipByIdUrl, 15);
    }

    /// <summary>
    /// Searches members. The search text is URL-encoded before it is placed in the dictionary, so
    /// it is encoded inside the JSON. status is sent only when there is search text; with an empty
    /// Text, only branch, tenant, code, page and rows go out.
    /// </summary>
    public static string QryVipByText(string Text, string status = "0", string page = "1", string rows = "20")
    {
      string paramList = "?appName=o2o" + "&controllerName=vipInterface" + "&actionName=findVipListForPos";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("code", HttpUtility.UrlEncode(Text));
      if (!string.IsNullOrEmpty(Text))
        dictionary.Add("status", status);
      dictionary.Add("page", page);
      dictionary.Add("rows", rows);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Requests the stock warning report for one status. page 1 and rows 100 are fixed, so at most
    /// the first hundred rows are requested however many exist.
    /// </summary>
    public static string CheckStockWarning(int storeStatus, string tenantId, int branchId)
    {
      string str = "?appName=rest&controllerName=reportWebService&actionName=storeWarningReport" + "&paramsJson=";
      var warningParams = new
      {
        storeStatus = storeStatus,
        tenantId = tenantId,
        branchId = branchId,
        page = 1,
        rows = 100
      };
      string jsonParams = JsonUtil.ObjectToJson(warningParams, "yyyy-MM-dd HH:mm:ss");
      return PosService.DoGetWithToken(str + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Posts a caller-built json string as paramsJson, URL-encoded, to the vipScore action.
    /// </summary>
    public static string QryIntegralChange(string jsonstr)
    {
      return PosService.DoPostFormWithToken("appName=o2o" + "&controllerName=vipInterface" + "&actionName=vipScore&paramsJson=" + HttpUtility.UrlEncode(jsonstr), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Both ids default to empty strings and are always added. The server therefore receives empty
    /// values, not missing keys, when they are omitted.
    /// </summary>
    public static string storeRule(string vip = "", string vipTypeId = "")
    {
      string paramList = "?appName=pos" + "&controllerName=vipInterface" + "&actionName=storeRule" + "&Content-Type=application/x-www-form-urlencoded";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("vipTypeId", vipTypeId);
      dictionary.Add("vipId", vip);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Sends member payment data with the token in the query. The token is appended raw while
    /// jsonData is URL-encoded. The raw response is logged at Info level before it is returned
    /// unchanged.
    /// </summary>
    public static string UploadVipGlide(string token, string jsonData)
    {
      string param = string.Empty;
      param = param + "?token=" + token + "&jsonData=" + HttpUtility.UrlEncode(jsonData);
      string str = PosService.DoGetWithToken(param, PosServiceConfig.UploadVipGlideUrl, 15);
      _log.Info("会员支付返回结果：" + str);
      return str;
    }

    /// <summary>
    /// Queries the status of a points payment by order code for the given member in the current
    /// branch and tenant. Every value is converted to a string.
    /// </summary>
    public static string ScorePayQuery(string orderCode, long vipId)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=vipInterface/scorePayQuery";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("vipId", vipId.ToString());
      dictionary.Add("orderCode", orderCode);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Both passwords and the user id are concatenated into the form body without encoding, so
    /// '&amp;' or '=' in any of them would split the body.
    /// </summary>
    public static string ResetPassword(string oldPass, string newPass, string userId)
    {
      return PosService.DoPostFormWithToken("acn=resetPassword" + "&oldPass=" + oldPass + "&newPass=" + newPass + "&userId=" + userId, PosServiceConfig.PosSetUrl, 15000);
    }

    /// <summary>
    /// Rsa, Aes and the card methods below all go to RsaUrl. Rsa takes no input. Aes needs an
    /// exponent and modulus from its caller, and the card methods need an AES key from theirs.
    /// </summary>
    public static string Rsa()
    {
      return PosService.DoGetWithToken("?acn=RSA", PosServiceConfig.RsaUrl, 15);
    }

    /// <summary>
    /// The special posCode "-999" is replaced by this terminal's PosId padded to three digits with
    /// leading zeros. For example, PosId 7 gives "007" and PosId 1234 stays "1234". A null posCode
    /// throws NullReferenceException at Equals.
    /// </summary>
    public static string Aes(string tenantCode, string posCode, string exponent, string modulus)
    {
      string resolvedPosCode = posCode.Equals("-999") ? CurrUserLogin.PosId.ToString().PadLeft(3, '0') : posCode;
      string withTenantCode = " { \"tenantCode\":\"" + tenantCode + "\",";
      string withPosCode = withTenantCode + "  \"posCode\":\"" + resolvedPosCode + "\",";
      string dataJson = withPosCode + "  \"now\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}";
      // The tenant code, resolved pos code and current local time are built into JSON by hand,
      // RSA-encrypted with the given exponent and modulus, then URL-encoded into the data
      // parameter.
      return PosService.DoGetWithToken("?acn=AES" + "&data=" + HttpUtility.UrlEncode(RSAUtils.RSAEncrypt(dataJson, exponent, modulus)), PosServiceConfig.RsaUrl, 15);
    }

    /// <summary>
    /// Triggers an SMS auth code for the session. Only the acn is sent.
    /// </summary>
    public static string SendAuthCode()
    {
      return PosService.DoGetWithToken("?acn=sendAuthCode", PosServiceConfig.SmsUrl, 15);
    }

    /// <summary>
    /// The card set-up methods share one pattern: build JSON by string concatenation, AES-encrypt
    /// it with the caller's key, URL-encode it and post it as data. Values are not escaped, so a
    /// quote or backslash in any argument yields invalid JSON before encryption.
    /// </summary>
    public static string InitMasterCard(string cardId, string tenantCode, string posCode, string authCode, string key)
    {
      string withCardId = " { \"cardId\":\"" + cardId + "\",";
      string withTenantCode = withCardId + "  \"tenantCode\":\"" + tenantCode + "\",";
      string withPosCode = withTenantCode + "  \"posCode\":\"" + posCode + "\",";
      string dataJson = withPosCode + "  \"authCode\":\"" + authCode + "\"}";
      return PosService.DoPostFormWithToken("acn=initMasterCard" + "&data=" + HttpUtility.UrlEncode(AESUtils.AesEncrypt(dataJson, key)), PosServiceConfig.RsaUrl, 15000);
    }

    /// <summary>
    /// Like InitMasterCard, but it links the new card to a master card and an employee code and
    /// carries no auth code.
    /// </summary>
    public static string InitAuthCard(string cardId, string masterCardId, string employeeCode, string tenantCode, string posCode, string key)
    {
      string withCardId = " { \"cardId\":\"" + cardId + "\",";
      string withMasterCardId = withCardId + "  \"masterCardId\":\"" + masterCardId + "\",";
      string withEmployeeCode = withMasterCardId + "  \"employeeCode\":\"" + employeeCode + "\",";
      string withTenantCode = withEmployeeCode + "  \"tenantCode\":\"" + tenantCode + "\",";
      string dataJson = withTenantCode + "  \"posCode\":\"" + posCode + "\"}";
      return PosService.DoPostFormWithToken("acn=initAuthCard" + "&data=" + HttpUtility.UrlEncode(AESUtils.AesEncrypt(dataJson, key)), PosServiceConfig.RsaUrl, 15000);
    }

    /// <summary>
    /// VerifyAuthCard and VerifyUserCard send only the card id, encrypted, and use GET where the
    /// init calls use POST.
    /// </summary>
    public static string VerifyAuthCard(string cardId, string key)
    {
      string str = " { \"cardId\":\"" + cardId + "\"}";
      return PosService.DoGetWithToken("?acn=verifyAuthCard" + "&data=" + HttpUtility.UrlEncode(AESUtils.AesEncrypt(str, key)), PosServiceConfig.RsaUrl, 15);
    }

    /// <summary>
    /// cardFaceNum defaults to an empty string and is always present in the encrypted JSON, even
    /// when no face number is known.
    /// </summary>
    public static string InitUserCard(string cardId, string authCardId, string vipId, string key, string cardFaceNum = "")
    {
      string withCardId = " { \"cardId\":\"" + cardId + "\",";
      string withAuthCardId = withCardId + "  \"authCardId\":\"" + authCardId + "\",";
      string withCardFaceNum = withAuthCardId + "  \"cardFaceNum\":\"" + cardFaceNum + "\",";
      string dataJson = withCardFaceNum + "  \"vipId\":\"" + vipId + "\"}";
      return PosService.DoPostFormWithToken("acn=initUserCard" + "&data=" + HttpUtility.UrlEncode(AESUtils.AesEncrypt(dataJson, key)), PosServiceConfig.RsaUrl, 15000);
    }

    public static string VerifyUserCard(string cardId, string key)
    {
      string str = " { \"cardId\":\"" + cardId + "\"}";
      return PosService.DoGetWithToken("?acn=verifyUserCard" + "&data=" + HttpUtility.UrlEncode(AESUtils.AesEncrypt(str, key)), PosServiceConfig.RsaUrl, 15);
    }

    /// <summary>
    /// Adjusts member points. The token is added only when bookType is 4; other book types omit the
    /// key. paymentCode is the local time to the second, so two adjustments within the same second
    /// carry the same code.
    /// </summary>
    public static string AddVipScore(int bookType, string AdjustPoint, string remark, long vipId, string token = "")
    {
      string paramList = "?appName=rest" + "&controllerName=vip" + "&actionName=addVipScore";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      if (bookType == 4)
        dictionary.Add("token", token);
      dictionary.Add("bookType", bookType);
      dictionary.Add("amount", AdjustPoint);
      dictionary.Add("memo", remark);
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("vipId", vipId);
      dictionary.Add("paymentCode", DateTime.Now.ToString("yyyyMMddHHmmss"));
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Sends the member id under the key id to the action name exactly as written. The int
    /// serializes as a JSON number.
    /// </summary>
    public static string checkVipType(int vipId)
    {
      string paramList = "?appName=rest" + "&controllerName=vipGrade" + "&actionName=eidtVipType";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("id", vipId);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Refunds a card identified by its code, with the cashier name as creator. DeleCode below
    /// calls the same refundCard action but identifies the member by vip id and adds the cashier
    /// id.
    /// </summary>
    public static string VipRefundCard(string cardCode, string remark, string memRefundAmount)
    {
      string paramList = "?appName=rest" + "&controllerName=vip" + "&actionName=refundCard";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("cardCode", cardCode);
      dictionary.Add("remark", remark);
      dictionary.Add("inputAmount", memRefundAmount);
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId.ToString());
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Refunds stored value. vipid may be null and is still sent. refundByHistory is a JSON
    /// boolean, while the ids are strings. The cashier id, code and name plus the POS code record
    /// who performed the refund.
    /// </summary>
    public static string RefundVipStore(string cardCode, string remark, string memRefundAmount, string vipid = null, bool isRefundByHistory = false)
    {
      string paramList = "?appName=rest" + "&controllerName=vip" + "&actionName=refundVipStore";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("cardCode", cardCode);
      dictionary.Add("vipId", vipid);
      dictionary.Add("remark", remark);
      dictionary.Add("empId", CurrUserLogin.CurrentUserRight.CashierID.ToString());
      dictionary.Add("refundByHistory", isRefundByHistory);
      dictionary.Add("inputAmount", memRefundAmount);
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("empCode", CurrUserLogin.CurrentUserRight.CashierCode);
      dictionary.Add("posCode", CurrUserLogin.PosCode);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Targets the same refundCard action as VipRefundCard, but keyed by the numeric vip id instead
    /// of a card code.
    /// </summary>
    public static string DeleCode(long id, string remark, string memRefundAmount)
    {
      string paramList = "?appName=rest" + "&controllerName=vip" + "&actionName=refundCard";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("vipId", id);
      dictionary.Add("remark", remark);
      dictionary.Add("empId", CurrUserLogin.CurrentUserRight.CashierID.ToString());
      dictionary.Add("inputAmount", memRefundAmount);
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Deletes a card. The card id and the authorising card id are encrypted together and posted as
    /// data. Unlike the other card JSON builders, this one has no leading space.
    /// </summary>
    public static string DeleCard(string cardId, string authCardId, string key)
    {
      string withCardId = "{\"cardId\":\"" + cardId + "\",";
      string dataJson = withCardId + "\"authCardId\":\"" + authCardId + "\"}";
      return PosService.DoPostFormWithToken("acn=deleCard" + "&data=" + HttpUtility.UrlEncode(AESUtils.AesEncrypt(dataJson, key)), PosServiceConfig.RsaUrl, 15000);
    }

    /// <summary>
    /// Returns true when APPVersionInfo.Compare gives a positive result with the app version as the
    /// first argument and the server version as the second. Keep that argument order when changing
    /// the call, because swapping it inverts the answer.
    /// </summary>
    public static bool CompareVersion(string serverVersion, string appVersion)
    {
      APPVersionInfo appVersionInfo = new APPVersionInfo(serverVersion);
      return APPVersionInfo.Compare(new APPVersionInfo(appVersion), appVersionInfo) > 0;
    }

    /// <summary>
    /// Checks a member code against a verification code through the ct app. Both values are passed
    /// as given.
    /// </summary>
    public static string CkeckVipCode(string vipCode, string code)
    {
      string str = "?appName=ct" + "&controllerName=frontTenantEatOrderTakeout" + "&actionName=checkVipCodeForPos";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("vipCode", vipCode);
      dictionary.Add("code", code);
      return PosService.DoGetWithToken(str + "&paramsJson=" + JsonUtil.ParamsToString(dictionary), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Lists member types for the current branch and tenant.
    /// </summary>
    public static string QueryVipTypeList()
    {
      string str = "?appName=pos" + "&controllerName=vipSettingWS" + "&actionName=queryVipTypeList";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      return PosService.DoGetWithToken(str + "&paramsJson=" + JsonUtil.ParamsToString(dictionary), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Saves a balance report. Branch and tenant appear as separate form fields, while paramsJson
    /// carries the report data and the cashier id as text.
    /// </summary>
    public static string UploadPrintData(string uploadJson)
    {
      string paramList = "appName=rest" + "&controllerName=report" + "&actionName=saveBalanceReport" + "&branchId=" + CurrUserLogin.BranchId.ToString() + "&tenantId=" + CurrUserLogin.PosTenantId;
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("data", uploadJson);
      dictionary.Add("empId", CurrUserLogin.CurrentUserRight.CashierID.ToString());
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Stores the printer configuration in the server cache. The key joins a fixed prefix with the
    /// tenant code and branch code, and GetRedis builds the same key, so the two must change
    /// together. The value is the config object serialized to JSON and nested as a string inside
    /// paramsJson.
    /// </summary>
    public static string SetRedis(PosConfigUtil.RedisConfig redis)
    {
      string str = "appName=pos" + "&controllerName=api/cache" + "&actionName=set";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("key", "PRINTERINFOw" + CurrUserLogin.PosTenantCode + CurrUserLogin.BranchCode);
      dictionary.Add("value", JsonUtil.ObjectToJson(redis, "yyyy-MM-dd HH:mm:ss"));
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Finds a member by a single code value, sent as given.
    /// </summary>
    public static string FindVipByCondition(string sCode)
    {
      string paramList = "?appName=o2o" + "&controllerName=vipInterface" + "&actionName=findVipForPos";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("code", sCode);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Corrects a member's stored-value payment for a refund, linking the refund and original order
    /// codes and the main member. requestTime is the local time as text. The out flag reports a
    /// network failure.
    /// </summary>
    public static string VipStoreCorrectForPos(string sVipId, string amount, string refundOrderCode, string orderCode, string mainVipId, out Boolean? netFailed)
    {
      string paramList = "?appName=o2o" + "&controllerName=vipInterface" + "&actionName=vipStoreCorrectForPos";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("vipId", sVipId);
      dictionary.Add("refundOrderCode", refundOrderCode);
      dictionary.Add("orderCode", orderCode);
      dictionary.Add("mainVipId", mainVipId);
      dictionary.Add("amount", amount);
      dictionary.Add("requestTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, out netFailed, 15);
    }

    /// <summary>
    /// Sends limitDate set to "1" to the tenant branch action.
    /// </summary>
    public static string GetLimitDate()
    {
      string paramList = "?appName=bs" + "&controllerName=tenant" + "&actionName=branch";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("limitDate", "1");
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Sends the product key under activationCode to the portal order action.
    /// </summary>
    public static string ActivateProduct(string key)
    {
      string paramList = "?appName=portal" + "&controllerName=order" + "&actionName=activateProduct";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("activationCode", key);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Queries point rules for one member grade, sent under vipTypeId.
    /// </summary>
    public static string QryVipScoreRule(string gradeid)
    {
      string paramList = "?appName=o2o" + "&controllerName=vipInterface" + "&actionName=qryVipScoreRule";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("vipTypeId", gradeid);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Reads the printer configuration back with the same key that SetRedis writes.
    /// </summary>
    public static string GetRedis()
    {
      string str = "appName=pos" + "&controllerName=api/cache" + "&actionName=get";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("key", "PRINTERINFOw" + CurrUserLogin.PosTenantCode + CurrUserLogin.BranchCode);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// The branch id argument is sent under the key id to findTenant.
    /// </summary>
    public static string GetLogo(string branchid)
    {
      string str = "appName=bs" + "&controllerName=tenant" + "&actionName=findTenant";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("id", branchid);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Loads ad content for the fixed banner name "pos.side.left" in the current branch.
    /// </summary>
    public static string AdvertisingScreen()
    {
      string str = "appName=rest" + "&controllerName=advertisement" + "&actionName=loadAdContent";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("bannerName", "pos.side.left");
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// The branch id is sent under stallId here, unlike the neighbouring calls, which use branchId.
    /// </summary>
    public static string AdvertisingScreenset()
    {
      string str = "appName=rest" + "&controllerName=advertisement" + "&actionName=branchSet";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("stallId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Initialises branch comments for the current branch and tenant.
    /// </summary>
    public static string EvaluateScreen()
    {
      string str = "appName=rest" + "&controllerName=branchComment" + "&actionName=initBranchComment";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Asks for the highest sale code, with business fixed to "1".
    /// </summary>
    public static string GetMaxLsNo()
    {
      string str = "appName=rest" + "&controllerName=posWebService" + "&actionName=getMaxSaleCode";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("business", "1");
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Adds a store order for a member in the current branch. store is passed through as text.
    /// </summary>
    public static string addPosStoreOrder(string vipId, string store)
    {
      string paramList = "appName=o2o" + "&controllerName=vipInterface" + "&actionName=addPosStoreOrder";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("vipId", vipId);
      dictionary.Add("store", store);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Requests the clearSaleData action with no parameters beyond the session token.
    /// </summary>
    public static string clearData()
    {
      return PosService.DoGetWithToken("?appName=rest" + "&controllerName=posWebService" + "&actionName=clearSaleData", PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Builds a scan payment tied to this terminal, cashier and current sale. expireTime is fixed
    /// at "1440" and title is a fixed text, while goodsJson and userIp come from the caller and
    /// login options. payUserId is added only when non-empty.
    /// </summary>
    public static string HZFScanPay(string sOrderCode, string sGoodsInfo, string sAmount, string sScancodeType, string sAuthCode, string goodsmsgListstr, string payUserId = "", bool SNPay = false)
    {
      string paramList = "?abc=out" + "&appName=out" + "&controllerName=pay" + "&actionName=HZFScanPay";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("posCode", CurrUserLogin.PosCode);
      dictionary.Add("empCode", CurrUserLogin.CurrentUserRight.CashierCode);
      dictionary.Add("orderCode", sOrderCode);
      dictionary.Add("goodsInf", sGoodsInfo);
      dictionary.Add("amount", sAmount);
      dictionary.Add("authCode", sAuthCode);
      dictionary.Add("title", "订单支付");
      dictionary.Add("goodsJson", goodsmsgListstr);
      dictionary.Add("userIp", CurrUserLogin.CurrReadAllOpt.PosOptPrm.PublicIpaddress);
      if (!string.IsNullOrEmpty(payUserId))
        dictionary.Add("payUserId", payUserId);
      dictionary.Add("expireTime", "1440");
      dictionary.Add("saleCode", CurrUserLogin.CurrSaleTradeInfo.LsNo);

      // When SNPay is true, two extra fields select the tap-to-pay scene and pass the NFC
      // activation code stored in the login options.
      if (SNPay)
      {
        #region 参数添加
        dictionary.Add("payChannelScene", "aliPayTapToPay");
        dictionary.Add("aliPayNfcCode", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZFBsn_ActivationCode);
        #endregion
      }

      string jsonParams = JsonUtil.ParamsToString(dictionary);

      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Closes an order by code with terminal and cashier codes. Unlike HZFCSanBCancelOrder, it
    /// sends no sale number.
    /// </summary>
    public static string SNPayClose(string sOrderCode) 
    {
      string paramList = "?abc=out"/*out模块*/ + "&appName=out" + "&controllerName=pay" + "&actionName=HZFCloseOrder";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("posCode", CurrUserLogin.PosCode);
      dictionary.Add("empCode", CurrUserLogin.CurrentUserRight.CashierCode);
      dictionary.Add("orderCode", sOrderCode);

      string jsonParams = JsonUtil.ParamsToString(dictionary);

      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// 请求 HZF 订单支付
    /// </summary>
    /// <param name="sOrderCode">订单编号</param>
    /// <param name="sAmount">支付金额</param>
    public static string HZFOrderPay(string sOrderCode, string sAmount, string goodsmsgListstr)
    {
      // Creates an order payment with fixed goodsInfo and title texts. The public IP comes from
      // the login options. It passes the same large timeout value as AlipayBar and WxPayScan.
      string paramList = "?abc=out" + "&appName=out" + "&controllerName=pay" + "&actionName=HZFOrderPay" + "&Content-Type=application/x-www-form-urlencoded";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("posCode", CurrUserLogin.PosCode);
      dictionary.Add("empCode", CurrUserLogin.CurrentUserRight.CashierCode);
      dictionary.Add("orderCode", sOrderCode);
      dictionary.Add("saleCode", CurrUserLogin.CurrSaleTradeInfo.LsNo);
      dictionary.Add("goodsInfo", "购买商品");
      dictionary.Add("amount", sAmount);
      dictionary.Add("title", "订单支付");
      dictionary.Add("userIp", CurrUserLogin.CurrReadAllOpt.PosOptPrm.PublicIpaddress);
      dictionary.Add("goodsJson", goodsmsgListstr);

      string jsonParams = JsonUtil.ParamsToString(dictionary);

      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 100000);
    }

    /// <summary>
    /// Queries a payment by order code. isHZFCSanB adds tradeType "QR". The call passes 6 as its
    /// timeout argument, smaller than the 15 used by most GET calls here.
    /// </summary>
    public static string HZFPayQuery(string sOrderCode,bool isHZFCSanB=false)
    {
      string paramList = "?appName=out" + "&controllerName=pay" + "&actionName=HZFPayQuery";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("posCode", CurrUserLogin.PosCode);
      dictionary.Add("empCode", CurrUserLogin.CurrentUserRight.CashierCode);
      dictionary.Add("orderCode", sOrderCode);
      dictionary.Add("saleCode", CurrUserLogin.CurrSaleTradeInfo.LsNo);

      // queryDate joins the first two digits of the current year with six characters cut from the
      // order code. The cut starts at index 2 for codes containing "CZ", otherwise right after the
      // PosCode prefix. For example, PosCode "001" and code "001ABCDEFG" give the year's two
      // digits plus "ABCDEF". A code too short for the cut throws ArgumentOutOfRangeException.
      if ((sOrderCode.Contains("CZ")))
      {
        dictionary.Add("queryDate", DateTime.Now.ToString("yyyyMMdd").Substring(0, 2) + (string.IsNullOrEmpty(sOrderCode) ? "" : sOrderCode.Substring(2, 6)));
      }
      else
      {
        dictionary.Add("queryDate", DateTime.Now.ToString("yyyyMMdd").Substring(0, 2) + (string.IsNullOrEmpty(sOrderCode) ? "" : sOrderCode.Substring(CurrUserLogin.PosCode.Length, 6)));
      }

      if (isHZFCSanB)
      {
        dictionary.Add("tradeType", "QR");
      }

      string jsonParams = JsonUtil.ParamsToString(dictionary);

      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 6);
    }

     /// <summary>
     /// Closes a QR order using the sale number passed in, not CurrSaleTradeInfo.LsNo. It posts
     /// with the large timeout value.
     /// </summary>
     public static string HZFCSanBCancelOrder(string sOrderCode,string LsNo)
    {
      string paramList = "?abc=out" + "&appName=out" + "&controllerName=pay" + "&actionName=HZFCloseOrder" + "&Content-Type=application/x-www-form-urlencoded";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("posCode", CurrUserLogin.PosCode);
      dictionary.Add("empCode", CurrUserLogin.CurrentUserRight.CashierCode);
      dictionary.Add("orderCode", sOrderCode);

      dictionary.Add("saleCode", LsNo);

      string jsonParams = JsonUtil.ParamsToString(dictionary);

      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 100000);
    }
    /// <summary>
    /// Refunds a payment. The amount is converted to hundredths, and queryDate is cut as in
    /// HZFPayQuery but always right after the PosCode prefix, with no "CZ" case. The out flag
    /// reports a network failure.
    /// </summary>
    public static string HZFRefund(string sOrderCode, string sRefundAmount, string sRefundNo, out Boolean? netFailed,bool isHZFCSanB=false)
    {
      string paramList = "?appName=out" + "&controllerName=pay" + "&actionName=HZFRefund";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("posCode", CurrUserLogin.PosCode);
      dictionary.Add("empCode", CurrUserLogin.CurrentUserRight.CashierCode);
      dictionary.Add("orderCode", sOrderCode);
      dictionary.Add("userIp", CurrUserLogin.CurrReadAllOpt.PosOptPrm.PublicIpaddress);

      // Multiplies the decimal amount by 100 and formats it with up to two decimals, dropping
      // trailing zeros. For example, "12.34" gives "1234", "0.5" gives "50", and "12.345" gives
      // "1234.5"; null or empty becomes "0". Convert.ToDecimal uses the current culture and throws
      // FormatException on non-numeric text.
      sRefundAmount = string.IsNullOrEmpty(sRefundAmount) ? "0" : ((Convert.ToDecimal(sRefundAmount)) * 100).ToString("0.##");
      dictionary.Add("refundAmount", sRefundAmount);
      // Substring throws ArgumentOutOfRangeException when sOrderCode is shorter than
      // PosCode.Length plus six.
      dictionary.Add("queryDate", DateTime.Now.ToString("yyyyMMdd").Substring(0, 2) + sOrderCode.Substring(CurrUserLogin.PosCode.Length, 6));
      dictionary.Add("refundNo", sRefundNo);
      if (isHZFCSanB)
      {
        dictionary.Add("tradeType", "QR");
      }
      dictionary.Add("saleCode", CurrUserLogin.CurrSaleTradeInfo.LsNo);
      
      string jsonParams = JsonUtil.ParamsToString(dictionary);

      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, out netFailed, 15);
    }

    /// <summary>
    /// Looks up goods by barcode in the goods library. The barcode is sent as given.
    /// </summary>
    public static string SelectGoods(string queryStr)
    {
      string paramList = "?appName=goods" + "&controllerName=libGoodsQuery" + "&actionName=getGoodsByBarcode";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("barcode", queryStr);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Asks the server to insert its default sale goods. No parameters are sent.
    /// </summary>
    public static string SaveUnCodeGoods()
    {
      return PosService.DoGetWithToken("?appName=rest" + "&controllerName=goods" + "&actionName=insertDefaultSaleGoods", PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// GetBarCode and GetPLU ask the server for the next barcode and the next PLU respectively.
    /// Only GetBarCode sends the tenant id.
    /// </summary>
    public static string GetBarCode()
    {
      string paramList = "?appName=rest" + "&controllerName=goods" + "&actionName=getBarCode";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    public static string GetPLU()
    {
      return PosService.DoGetWithToken("?appName=rest" + "&controllerName=goods" + "&actionName=getNextPlu", PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Saves goods along with barcode changes. Ids, flags and prices are converted to strings,
    /// except priceType, tare and userid, which keep their own types. The paramsJson is appended to
    /// the body without URL encoding.
    /// </summary>
    public static string SaveGoods(Item goods, string store, List<string[]> barCodeList = null, List<GoodsBarCodeR> delCodeList = null)
    {
      string acn = string.Empty;
      acn += "appName=rest";
      acn += "&controllerName=goods";
      acn += "&actionName=addGoodsAndMenu";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("categoryId", goods.catid.ToString());
      // id is added only when 0.Equals(goods.id) is false, so a zero id leaves the key out of the
      // payload entirely.
      if (!0.Equals(goods.id))
        dictionary.Add("id", goods.id);
      dictionary.Add("goodsName", goods.goodsname);
      dictionary.Add("barCode", goods.barcode);
      if (barCodeList != null)
      {
        List<object> objectList = new List<object>();
        // Each array supplies the id at index 0 and the barcode at index 1. An array with fewer
        // than two elements throws IndexOutOfRangeException.
        foreach (string[] strArray in barCodeList)
          objectList.Add(new
          {
            id = strArray[0],
            barCode = strArray[1]
          });
        dictionary.Add("barCodeList", objectList);
      }
      else
        dictionary.Add("barCodeList", new Object[0]);
      if (delCodeList != null)
      {
        List<object> objectList = new List<object>();
        foreach (GoodsBarCodeR delCode in delCodeList)
          objectList.Add(new
          {
            id = delCode.id.ToString(),
            barCode = delCode.barCode
          });
        dictionary.Add("delBarCodeList", objectList);
      }
      else
        dictionary.Add("delBarCodeList", new Object[0]);
      dictionary.Add("combinationType", "0");
      dictionary.Add("goodsUnitId", goods.goodsunitid.ToString());
      // Prices are formatted with two decimals in the current culture. shippingPrice1 repeats the
      // sale price rather than a separate field.
      dictionary.Add("salePrice", goods.saleprice.ToString("0.00"));
      dictionary.Add("vipPrice", goods.memprice.ToString("0.00"));
      dictionary.Add("vipPrice1", goods.memprice2.ToString("0.00"));
      dictionary.Add("vipPrice2", goods.memPrice3.ToString("0.00"));
      dictionary.Add("vipPrice3", goods.memPrice4.ToString("0.00"));
      dictionary.Add("vipPrice4", goods.memPrice5.ToString("0.00"));
      dictionary.Add("shippingPrice1", goods.saleprice.ToString("0.00"));
      dictionary.Add("purchasingPrice", goods.purchaseprice.ToString("0.00"));
      dictionary.Add("goodsStatus", goods.goodsstatus.ToString());
      // A null isdsc counts as not for points, so "0" is sent. The other flags go through
      // Convert.ToBoolean, where any non-zero value becomes "1".
      dictionary.Add("isForPoints", !goods.isdsc.HasValue ? "0" : (Convert.ToBoolean(goods.isdsc) ? "1" : "0"));
      dictionary.Add("isTakeout", Convert.ToBoolean(goods.istakeout) ? "1" : "0");
      dictionary.Add("isStore", Convert.ToBoolean(goods.isstore) ? "1" : "0");
      dictionary.Add("store", store);
      dictionary.Add("isWeigh", Convert.ToBoolean(goods.toweigh) ? "1" : "0");
      if (goods.weighplu != null)
        dictionary.Add("weighPlu", goods.weighplu);
      // Only weighed goods send tare. For price type 2, the tare is forced to 0 and written back
      // into the caller's goods object, so the change is still visible after this call returns.
      if (goods.toweigh == 1)
      {
        if (goods.pricetype == 2)
          goods.GoodTare = new Decimal?(0.0M);
        dictionary.Add("tare", goods.GoodTare);
      }
      dictionary.Add("isPricetag", Convert.ToBoolean(goods.ispricetag) ? "1" : "0");
      dictionary.Add("isRecommended", Convert.ToBoolean(goods.ishotgood) ? "1" : "0");
      dictionary.Add("isNewgood", Convert.ToBoolean(goods.isnewgood) ? "1" : "0");
      dictionary.Add("isChangeprice", Convert.ToBoolean(goods.ischangeprice) ? "1" : "0");
      dictionary.Add("priceType", goods.pricetype);
      dictionary.Add("isAllowChangePrice", Convert.ToBoolean(goods.isAllowChangePrice) ? "1" : "0");
      dictionary.Add("isAllowVipDiscount", Convert.ToBoolean(goods.isAllowVipDiscount) ? "1" : "0");
      dictionary.Add("unitRelation", "1");
      dictionary.Add("userid", CurrUserLogin.CurrentUserRight.CashierID);
      acn = acn + "&paramsJson=" + JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(acn, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Appends the message text to the query without encoding.
    /// </summary>
    public static string GetRespones(string message)
    {
      return PosService.DoGetWithToken("?acn=posMessage" + "&message=" + message, PosServiceConfig.PosApiMessageUrl, 15);
    }

    /// <summary>
    /// Works like checkCard but looks up the authorising card by employee holder id.
    /// </summary>
    public static string getAuthCardCode(string holderId, string key)
    {
      string str = " { \"holderId\":\"" + holderId + "\"}";
      return PosService.DoGetWithToken("?acn=findCardByEmpId" + "&data=" + HttpUtility.UrlEncode(AESUtils.AesEncrypt(str, key)), PosServiceConfig.RsaUrl, 15);
    }

    /// <summary>
    /// Finds the master card with no parameters beyond the acn.
    /// </summary>
    public static string getMasterCardCode()
    {
      return PosService.DoGetWithToken("?acn=findMasterCard", PosServiceConfig.RsaUrl, 15);
    }

    /// <summary>
    /// Works like InitMasterCard without an auth code, for a different acn.
    /// </summary>
    public static string initMasterCardNoAuth(string cardId, string tenantCode, string posCode, string key)
    {
      string withCardId = " { \"cardId\":\"" + cardId + "\",";
      string withTenantCode = withCardId + "  \"tenantCode\":\"" + tenantCode + "\",";
      string dataJson = withTenantCode + "  \"posCode\":\"" + posCode + "\"}";
      return PosService.DoPostFormWithToken("acn=initMasterCardNoAuthCode" + "&data=" + HttpUtility.UrlEncode(AESUtils.AesEncrypt(dataJson, key)), PosServiceConfig.RsaUrl, 15000);
    }

    /// <summary>
    /// The body starts directly with "paramsJson=" because paramList is empty. type is fixed to
    /// "wpos", the same value recoverPosSysConfig sends when restoring by recover code.
    /// </summary>
    public static string uploadPosSysConfig(string data)
    {
      string paramList = string.Empty;
      _log.Info("参数上传接口开始。");
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("employeeId", CurrUserLogin.CurrentUserRight.CashierID.ToString());
      dictionary.Add("data", data);
      dictionary.Add("type", "wpos");
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(paramList + "paramsJson=" + jsonParams, PosServiceConfig.PosConfig, 15000);
    }

    /// <summary>
    /// Restores a saved configuration by its recover code, with type fixed to "wpos".
    /// </summary>
    public static string recoverPosSysConfig(string recoverCode)
    {
      string str = "?appName=rest" + "&controllerName=posWebService" + "&actionName=recoverPosSysConfig";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("recoverCode", recoverCode);
      dictionary.Add("type", "wpos");
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Lists a member's cards of the given type, with queryType fixed to "pay".
    /// </summary>
    public static string QryCouponsOfVip(string vipId, string cardType, Decimal limitValue)
    {
      string paramList = "?appName=o2o" + "&controllerName=dietPromotionInterface" + "&actionName=listCardsOfVip";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("vipId", vipId);
      dictionary.Add("cardType", cardType);
      dictionary.Add("queryType", "pay");
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Lists card types of kind "3". page, id and rows are sent as empty strings, not omitted.
    /// </summary>
    public static string TimesAllCard()
    {
      string str = "?appName=rest" + "&controllerName=card" + "&actionName=listCardTypes";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("cardKind", "3");
      dictionary.Add("page", "");
      dictionary.Add("id", "");
      dictionary.Add("rows", "");
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Buys a times card of kind "3". cardCode and phone are included only when non-empty, and
    /// paymentId always (empty by default). The JSON is URL-encoded.
    /// </summary>
    public static string BuyTimesCard(string vipid, string cardCode, string typeId, string phone, string paymentId = "")
    {
      string str = "?appName=rest" + "&controllerName=card" + "&actionName=createTimesCard";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("cardKind", "3");
      dictionary.Add("vipId", vipid);
      dictionary.Add("paymentId", paymentId);
      if (!string.IsNullOrEmpty(cardCode))
        dictionary.Add("cardCode", cardCode);
      dictionary.Add("typeId", typeId);
      if (!string.IsNullOrEmpty(phone))
        dictionary.Add("phone", phone);
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Lists a member's card accounts. cardId and memo are always empty, and every filter is sent
    /// even when empty.
    /// </summary>
    public static string FromVipCheckTimesCard(string vipid, string cardCode, string typeId, string phone)
    {
      string str = "?appName=rest" + "&controllerName=card" + "&actionName=listCardAccounts";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("cardId", "");
      dictionary.Add("vipId", vipid);
      dictionary.Add("cardCode", cardCode);
      dictionary.Add("typeId", typeId);
      dictionary.Add("memo", "");
      dictionary.Add("phone", phone);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Updates or refunds a card account. data is a caller-built string nested inside paramsJson,
    /// and business is passed through unchanged.
    /// </summary>
    public static string UpdateOrRefundCheckTimesCard(string data, string business, string remark)
    {
      string str = "?appName=rest" + "&controllerName=card" + "&actionName=updateCardAccount";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("data", data);
      dictionary.Add("business", business);
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// qryMemberLabel, addMemberLabel, qryMemberLabelCode and updateMemberLabel all add branch and
    /// tenant first, then their own fields. The label update sends the member id under id.
    /// </summary>
    public static string qryMemberLabel()
    {
      string str = "?appName=rest" + "&controllerName=vipInterface" + "&actionName=qryLabelAndGroup";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    public static string addMemberLabel(string groupId, string labelCode, string labelName)
    {
      string str = "?appName=rest" + "&controllerName=vipInterface" + "&actionName=addLabelFromPos";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("labelName", labelName);
      dictionary.Add("labelCode", labelCode);
      dictionary.Add("userName", CurrUserLogin.CurrentUserRight.CashierName);
      dictionary.Add("groupId", groupId);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    public static string qryMemberLabelCode(string groupId)
    {
      string str = "?appName=rest" + "&controllerName=vipInterface" + "&actionName=qryLabelCode";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("groupId", groupId);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    public static string updateMemberLabel(string vipId, string labelId)
    {
      string str = "?appName=rest" + "&controllerName=vipInterface" + "&actionName=updateVipLabel";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("id", vipId);
      dictionary.Add("labelId", labelId);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Uses a coupon for the current sale. The amount is formatted by decimal.ToString in the
    /// current culture, and the order code is the current sale number.
    /// </summary>
    public static string useCardForCt(string cardcode, Decimal YHQamount)
    {
      string str = "?appName=o2o" + "&controllerName=dietPromotionInterface" + "&actionName=useCardForCt";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("cardCode", cardcode);
      dictionary.Add("amount", YHQamount.ToString());
      dictionary.Add("orderCode", CurrUserLogin.CurrSaleTradeInfo.LsNo);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// vipId is added only when it is positive, so zero queries the coupon without a member.
    /// </summary>
    public static string CouponPayQuery(string orderCode, string couponCode, long vipId)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=cardCoupons/couponPayQuery";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      if (vipId > 0L)
        dictionary.Add("vipId", vipId.ToString());
      dictionary.Add("orderCode", orderCode);
      dictionary.Add("code", couponCode);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Reads prepaid card information by card code.
    /// </summary>
    public static string DenominationCardQuery(string cardcode)
    {
      string paramList = "?appName=rest" + "&controllerName=prepaidCard" + "&actionName=getPreCardInfoByCode";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("cardCode", cardcode);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Prepare and check go to the same out-app controller. Prepare sends only the coupon code, and
    /// check adds eOrderId.
    /// </summary>
    public static string MTTGPrepareCoupony(string cardcode)
    {
      string paramList = "?abc=out" + "&appName=out" + "&controllerName=meiTuan" + "&actionName=prepareCoupon" + "&Content-Type=application/x-www-form-urlencoded";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("couponCode", cardcode);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    public static string MTTGCheckCoupon(string cardcode, string eOrderId)
    {
      string paramList = "?abc=out" + "&appName=out" + "&controllerName=meiTuan" + "&actionName=checkCoupon" + "&Content-Type=application/x-www-form-urlencoded";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("couponCode", cardcode);
      dictionary.Add("eOrderId", eOrderId);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Pays with a prepaid card. isRefund is sent as its int text, and opId and createBy come from
    /// the current cashier. DenominationCardVerificationrefund builds the same payload for the
    /// refund action and also reports network failure.
    /// </summary>
    public static string DenominationCardVerificationpay(string cardcode, string paymentid, string amount, string sOrderCode, int isRefund)
    {
      string paramList = "appName=rest" + "&controllerName=prepaidCard" + "&actionName=pay";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("cardCode", cardcode);
      dictionary.Add("isRefund", isRefund.ToString());
      dictionary.Add("paymentId", paymentid);
      dictionary.Add("orderCode", sOrderCode);
      dictionary.Add("saleCode", CurrUserLogin.CurrSaleTradeInfo.LsNo);
      dictionary.Add("amount", amount);
      dictionary.Add("opId", CurrUserLogin.CurrentUserRight.CashierID.ToString());
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15000);
    }

    public static string DenominationCardVerificationrefund(string cardcode, string paymentid, string amount, string sOrderCode, int isRefund, out Boolean? netFailed)
    {
      string paramList = "appName=rest" + "&controllerName=prepaidCard" + "&actionName=refund";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("cardCode", cardcode);
      dictionary.Add("isRefund", isRefund.ToString());
      dictionary.Add("paymentId", paymentid);
      dictionary.Add("orderCode", sOrderCode);
      dictionary.Add("saleCode", CurrUserLogin.CurrSaleTradeInfo.LsNo);
      dictionary.Add("amount", amount);
      dictionary.Add("opId", CurrUserLogin.CurrentUserRight.CashierID.ToString());
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, out netFailed, 15000);
    }

    /// <summary>
    /// Queries a prepaid card payment by card and order code.
    /// </summary>
    public static string DenominationCardVerificationquery(string cardcode, string sOrderCode)
    {
      string paramList = "?appName=rest" + "&controllerName=prepaidCard" + "&actionName=query";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("cardCode", cardcode);
      dictionary.Add("orderCode", sOrderCode);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Calculates a voucher payment with terminal, cashier, amount, order, current sale and goods
    /// JSON. The query and refund methods below identify the transaction by sale and order code
    /// only, taking the sale code as an argument.
    /// </summary>
    public static string MiyaVoucherVerificationpay(string authCode, string amount, string sOrderCode, string goodsmsgListstr)
    {
      string paramList = "appName=out" + "&controllerName=miyaCoupon" + "&actionName=calculate";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("empCode", CurrUserLogin.CurrentUserRight.CashierCode);
      dictionary.Add("posCode", CurrUserLogin.PosCode);
      dictionary.Add("authCode", authCode);
      dictionary.Add("amount", amount);
      dictionary.Add("orderCode", sOrderCode);
      dictionary.Add("saleCode", CurrUserLogin.CurrSaleTradeInfo.LsNo);
      dictionary.Add("goodsJson", goodsmsgListstr);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    public static string MiyaVoucherVerificationquery(string saleCode, string sOrderCode)
    {
      string paramList = "appName=out" + "&controllerName=miyaCoupon" + "&actionName=query";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("saleCode", saleCode);
      dictionary.Add("orderCode", sOrderCode);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    public static string MiyaVoucherVerificationrefund(string saleCode, string sOrderCode, out Boolean? netFailed)
    {
      string paramList = "appName=out" + "&controllerName=miyaCoupon" + "&actionName=refund";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("saleCode", saleCode);
      dictionary.Add("orderCode", sOrderCode);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, out netFailed, 15000);
    }

    /// <summary>
    /// Backs out a used coupon by its code. The out flag separates network failure from a server
    /// answer.
    /// </summary>
    public static string backupCard(string cardcode, out Boolean? netFailed)
    {
      string str = "?appName=o2o" + "&controllerName=dietPromotionInterface" + "&actionName=backupCard";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("cardCode", cardcode);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, out netFailed, 15);
    }

    //抖音核销券验证
    public static string TiktokPrepareCoupon(string code, string encryptedData)
    {
      // The prepare call sends both the plain code and the encrypted code. The check, status and
      // cancel calls below send the encrypted value under the key encryptedCode instead.
      string paramList = "?appName=out" + "&controllerName=douYin" + "&actionName=prepareCoupon";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("encryptedData", encryptedData); //加密的code 
      dictionary.Add("code", code);//券明码
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);

    }
    public static string TiktokCheckCoupon(string encryptedData, string orderId)
    {

      // Checks a coupon with the encrypted code and the order id returned from preparation.
      string paramList = "?appName=out" + "&controllerName=douYin" + "&actionName=checkCoupon";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("encryptedCode", encryptedData);
      dictionary.Add("orderId", orderId);//核销验证唯一标识
      string jsonParams = JsonUtil.ParamsToString(dictionary);


      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);

    }


    public static string TiktokGetCouponStatus(string encryptedData)
    {

      // Reads a coupon's status from its encrypted code alone.
      string paramList = "?appName=out" + "&controllerName=douYin" + "&actionName=getCouponStatus";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("encryptedCode", encryptedData);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    public static string TiktokCancleCoupon(string verifyId, string certificateId, out Boolean? netFailed)
    {
      // Cancels a verification by verifyId and certificateId. The out flag reports a network
      // failure.
      string paramList = "?appName=out" + "&controllerName=douYin" + "&actionName=cancleCoupon";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("verifyId", verifyId);
      dictionary.Add("certificateId", certificateId);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, out netFailed, 15);
    }


    
    //接入堂线上团购券;请求核销
    public static string TakeOut(int cnt,string PlatCode,string CouponCode)
    {
      // Sends the current sale number, the count as text under verifyNum, and verificationSource
      // fixed at 1. userId is null when no cashier rights are loaded, because of the
      // null-conditional read.
      string str = "appName=o2o" + "&controllerName=api/erp/takeout" + "&actionName=groupPurchase/pay";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("platCode", PlatCode);
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("userId", CurrUserLogin.CurrentUserRight?.CashierUserId);
      dictionary.Add("code", CouponCode);
      dictionary.Add("saleCode", CurrUserLogin.CurrSaleTradeInfo.LsNo);
      dictionary.Add("verifyNum", cnt.ToString());
      dictionary.Add("verificationSource", 1);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);

    }
    //接入堂线上团购券;核销准备
    public static string Prepare(string PlatCode, string CouponCode)
    {
      // Carries the same identity fields as TakeOut, without the count and source.
      string str = "appName=o2o" + "&controllerName=api/erp/takeout" + "&actionName=groupPurchase/prepare";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("platCode", PlatCode);
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("userId", CurrUserLogin.CurrentUserRight?.CashierUserId);
      dictionary.Add("code", CouponCode);
      dictionary.Add("saleCode", CurrUserLogin.CurrSaleTradeInfo.LsNo);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);

    }
    //接入堂线上团购券;查询券状态
    public static string TakeQry( string PlatCode, string CouponCode)
    {
      // Uses the key couponCode instead of code and sends no sale number.
      string str = "appName=o2o" + "&controllerName=api/erp/takeout" + "&actionName=groupPurchase/query";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("platCode", PlatCode);
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("userId", CurrUserLogin.CurrentUserRight?.CashierUserId);
      dictionary.Add("couponCode", CouponCode);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);

    }


    //取消线上团购券,释放券
    public static string JHTGCancelCoupn(string platCode, string couponCode, string saleCode)
    {
      // Uses the caller's sale code, not the current sale, and goes out as a GET while the other
      // three coupon calls post.
      string paramList = "?appName=o2o" + "&controllerName=api/erp/takeout" + "&actionName=groupPurchase/cancel";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("platCode", platCode);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("userId", CurrUserLogin.CurrentUserRight?.CashierUserId);
      dictionary.Add("couponCode", couponCode);
      dictionary.Add("saleCode", saleCode);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
     
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);

    }

    /// <summary>
    /// Lists stored-value history. Branch and tenant are always sent, and each other filter only
    /// when it is non-empty.
    /// </summary>
    public static string checkVipStory(string startDate = "", string endDate = "", string vipId = "", string page = "", string rows = "", string storeType = "", string newData = "")
    {
      string paramList = "?appName=rest" + "&controllerName=vip" + "&actionName=listVipStore";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      if (!string.IsNullOrEmpty(startDate))
        dictionary.Add("startDate", startDate);
      if (!string.IsNullOrEmpty(endDate))
        dictionary.Add("endDate", endDate);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      if (!string.IsNullOrEmpty(vipId))
        dictionary.Add("vipId", vipId);
      if (!string.IsNullOrEmpty(page))
        dictionary.Add("page", page);
      if (!string.IsNullOrEmpty(rows))
        dictionary.Add("rows", rows);
      if (!string.IsNullOrEmpty(storeType))
        dictionary.Add("storeType", storeType);
      if (!string.IsNullOrEmpty(newData))
        dictionary.Add("newData", newData);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Queries gifts linked to one stored-value record, whose id is sent as a number.
    /// </summary>
    public static string checkVipPointAndCoupon(int StoredId)
    {
      string paramList = "?appName=rest" + "&controllerName=vip" + "&actionName=queryGiftScoreOrGiftCouponsNames";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("vipStoreHistoryId", StoredId);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Corrects a stored-value record paid offline. storeFrom is fixed to "0", and the JSON is
    /// URL-encoded.
    /// </summary>
    public static string correctStoreHistory(string vipId, string currAmount, string storeHistoryId, string payType, string remark = "")
    {
      string str = "?appName=rest" + "&controllerName=vip" + "&actionName=correctStoreHistory";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("vipId", vipId);
      dictionary.Add("currAmount", currAmount);
      dictionary.Add("storeHistoryId", storeHistoryId);
      dictionary.Add("payType", payType);
      dictionary.Add("branchName", CurrUserLogin.BranchName);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      dictionary.Add("remark", remark);
      dictionary.Add("storeFrom", "0");
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Maps payType to an online channel tag: "3" gives ZFB, "5" gives HZF, and anything else gives
    /// WX. A null payType throws NullReferenceException at Equals. For HZF, the terminal and
    /// cashier codes are added.
    /// </summary>
    public static string correctStoreHistoryOnlinePay(string vipId, string currAmount, string storeHistoryId, string payType, string remark = "")
    {
      string onlinePayType = "WX";
      if (payType.Equals("3"))
        onlinePayType = "ZFB";
      else if (payType.Equals("5"))
        onlinePayType = "HZF";
      string paramList = "?appName=rest" + "&controllerName=vip" + "&actionName=correctStoreHistoryOnlinePay";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("vipId", vipId);
      dictionary.Add("currAmount", currAmount);
      dictionary.Add("type", onlinePayType);
      dictionary.Add("storeHistoryId", storeHistoryId);
      dictionary.Add("payType", payType);
      dictionary.Add("branchName", CurrUserLogin.BranchName);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("createBy", CurrUserLogin.CurrentUserRight.CashierName);
      dictionary.Add("remark", remark);
      if (onlinePayType == "HZF")
      {
        dictionary.Add("posCode", CurrUserLogin.PosCode);
        dictionary.Add("empCode", CurrUserLogin.CurrentUserRight.CashierCode);
      }
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Disables auto pull at the AutoPull base URL with no parameters.
    /// </summary>
    public static string DisableAutoPull()
    {
      return PosService.DoGetWithToken("?appName=rest" + "&controllerName=pos" + "&actionName=disableAutoPull", PosServiceConfig.AutoPull, 15);
    }

    /// <summary>
    /// Generates a fresh nonce and stores it in ElectronicInvoiceUtil.Nonce_str before use.
    /// ApplyElecInvoice and GetGoodsInfo read that stored value, so this call must come first for
    /// them to carry the same nonce. The request is posted as signed JSON.
    /// </summary>
    public static string GetInvoiceParams()
    {
      ElectronicInvoiceUtil.Nonce_str = ElectronicInvoiceUtil.GetNewNonce_str();
      string paramList = string.Empty;
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("app_version", ElectronicInvoiceUtil.App_version);
      dictionary.Add("nonce_str", ElectronicInvoiceUtil.Nonce_str);
      dictionary.Add("manufacturer", ElectronicInvoiceUtil.Manufacturer);
      dictionary.Add("device_type", ElectronicInvoiceUtil.Device_type);
      dictionary.Add("sn", ElectronicInvoiceUtil.ElectronicInvoiceSn);
      string str = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.ExternalPostJsonWithSign(paramList + str, ElectronicInvoiceUtil.InvoiceParamsUrl, 15000);
    }
    /// <summary>
    /// Reads token, order number, amount and goods list from ElectronicInvoiceUtil.
    /// InvoiceParamsObject must already be set, and InvoiceGoodlist must hold at least one item or
    /// the [0] index throws. order_no is omitted when empty.
    /// </summary>
    public static string ApplyElecInvoice()
    {
      string paramList = string.Empty;
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("app_version", ElectronicInvoiceUtil.App_version);
      dictionary.Add("nonce_str", ElectronicInvoiceUtil.Nonce_str);
      dictionary.Add("sn", ElectronicInvoiceUtil.ElectronicInvoiceSn);
      dictionary.Add("manufacturer", ElectronicInvoiceUtil.Manufacturer);
      dictionary.Add("device_type", ElectronicInvoiceUtil.Device_type);
      dictionary.Add("token", ElectronicInvoiceUtil.InvoiceParamsObject.token);
      dictionary.Add("goods_no", ElectronicInvoiceUtil.InvoiceGoodlist[0].goods_no);
      dictionary.Add("goods_unit_price", ElectronicInvoiceUtil.InvoiceGoodlist[0].goods_unit_price);
      dictionary.Add("goods_count", ElectronicInvoiceUtil.InvoiceGoodlist[0].goods_count);
      if(!string.IsNullOrEmpty(ElectronicInvoiceUtil.orderNo)){
         dictionary.Add("order_no", ElectronicInvoiceUtil.orderNo);  
      }
     
      dictionary.Add("amount", ElectronicInvoiceUtil.amount);
      dictionary.Add("goods_list", ElectronicInvoiceUtil.InvoiceGoodlist);
      // InvoiceParamToStringObj returns a URL-encoded JSON array holding one object, which is why
      // its outer characters are stripped below.
      paramList += InvoiceParamToStringObj(dictionary);
      // Drops the enclosing brackets of the JSON array, then encodes the text again before it is posted.
      string invoiceJson = HttpUtility.UrlDecode(paramList);
      paramList = HttpUtility.UrlEncode(invoiceJson.Substring(1, invoiceJson.Length - 2));
      return PosService.ExternalPostJsonWithSign(paramList, ElectronicInvoiceUtil.ApplyElecInvoice, 15000);
    }

    /// <summary>
    /// goods_version is fixed at "V1.0". The stored nonce from GetInvoiceParams is reused rather
    /// than regenerated.
    /// </summary>
    public static string GetGoodsInfo()
    {
      string goods_version = "V1.0";
      string paramList = string.Empty;
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("app_version", ElectronicInvoiceUtil.App_version);
      dictionary.Add("nonce_str", ElectronicInvoiceUtil.Nonce_str);
      dictionary.Add("sn", ElectronicInvoiceUtil.ElectronicInvoiceSn);
      dictionary.Add("goods_version", goods_version);
      return PosService.ExternalPostJsonWithSign(paramList + JsonUtil.ParamsToStringObj(dictionary), ElectronicInvoiceUtil.GetGoodsInfoUrl, 15000);

    }

    /// <summary>
    /// Builds a one-row DataTable whose columns are typed by each value's runtime type. Json.NET
    /// then serializes the table as an array holding one object. A null value throws
    /// NullReferenceException at GetType.
    /// </summary>
    private static string InvoiceParamToStringObj(Dictionary<string, object> diclist)
    {
      DataTable dataTable = new DataTable();
      foreach (KeyValuePair<string, object> keyValuePair in diclist)
        dataTable.Columns.Add(keyValuePair.Key, keyValuePair.Value.GetType());
      DataRow row = dataTable.NewRow();
      foreach (KeyValuePair<string, object> keyValuePair in diclist)
        row[keyValuePair.Key] = keyValuePair.Value;
      dataTable.Rows.Add(row);
      return HttpUtility.UrlEncode(JsonConvert.SerializeObject(dataTable));
    }



    /// <summary>
    /// Polls server messages with tracing off, restored in finally.
    /// </summary>
    public static string GetMessage()
    {
      string paramList = string.Empty;
      string str = paramList + "?acn=posMessage";
      try
      {
        PosService.DisableTrace();
        return PosService.DoGetWithToken(str, PosServiceConfig.PosApiMessageUrl, 15);
      }
      finally
      {
        PosService.EnableTrace();
      }
    }

    /// <summary>
    /// guideName is optional. An empty name sends no guideName key.
    /// </summary>
    public static string QueryGuide(string guideName)
    {
      string str = "?appName=rest" + "&controllerName=employee" + "&actionName=queryGuide";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      if (!string.IsNullOrEmpty(guideName))
        dictionary.Add("guideName", guideName);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Updates a member's card face number through the encrypted RsaUrl channel, with hand-built
    /// JSON.
    /// </summary>
    public static string UpdateCardFaceNum(string vipId, string key, string cardFaceNum)
    {
      string withCardFaceNum = " { \"cardFaceNum\":\"" + cardFaceNum + "\",";
      string dataJson = withCardFaceNum + "  \"vipId\":\"" + vipId + "\"}";
      return PosService.DoPostFormWithToken("acn=updateCardFaceNum" + "&data=" + HttpUtility.UrlEncode(AESUtils.AesEncrypt(dataJson, key)), PosServiceConfig.RsaUrl, 15000);
    }

    /// <summary>
    /// Cancels a member trade, identified by vip id, sale code and token.
    /// </summary>
    public static string CancelVipTrade(string vipId, string saleCode, string token)
    {
      string str = "?appName=o2o" + "&controllerName=vipInterface" + "&actionName=cancelVipTrade";
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("vipId", vipId);
      dictionary.Add("saleCode", saleCode);
      dictionary.Add("token", token);
      string jsonParams = JsonUtil.ParamsToString(dictionary);
      return PosService.DoGetWithToken(str + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Changes an employee's name, sending the id and newName.
    /// </summary>
    public static string ResetLoginName(string id, string name)
    {
      string paramList = "?appName=rest" + "&controllerName=employee" + "&actionName=changeEmpInfo";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("id", id);
      dictionary.Add("newName", name);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15);
    }


    /// <summary>
    /// Downloads one table in pages and merges the rows. Each round fetches a page through
    /// PagingDownloadZipDataOnce and appends its rows, stopping when the server flag is not 1 or a
    /// page fails. With isDownloadAll false, only one round runs. The result carries the last
    /// page's result and metadata plus all rows under dataList.
    /// </summary>
    public static JObject PagingDownLoadZipData(string tableInfo, int page = 1, int rows = 5000, string timestamp = null, bool isDownloadAll = true)
    {
      string tableName = "";
      string resultReturn;
      string timeStampReturn = "";
      bool newDateReturn = false;
      int totalCountReturn = 0;
      int flagContinue = 0;
      JArray jArray;

      JArray jaryTotal = new JArray();

      do
      {
        JObject resultJObject = PagingDownloadZipDataOnce(tableInfo, page, rows);
        resultReturn = (string)resultJObject["result"];
        // The reset means a failed page, which leaves the fields untouched, always ends the loop
        // instead of reusing the previous page's flag.
        flagContinue = 0;
        if ("SUCCESS".Equals(resultReturn))
        {
          jArray = (JArray)resultJObject["data"];
          jaryTotal.AddRange(jArray);
          jArray = null;
          // Metadata is overwritten by each successful page, so it reflects the last one.
          // totalCount is the last page's value, not a sum.
          tableName = resultJObject["tableName"].Obj2String("");
          timeStampReturn = resultJObject["timeStamp"].Obj2String("");
          newDateReturn = resultJObject["newData"].Obj2Bool();
          totalCountReturn = resultJObject["totalCount"].Obj2Int(0);
          flagContinue = resultJObject["flagContinue"].Obj2Int(0);

        }
        if (flagContinue != 1) 
        {
          break;                
        }


        // The page advances before the size check, so a pending record points at the next page
        // still to fetch. For example, with rows 5000 and pages 1 to 3 flagged to continue, the
        // total reaches 15000, page becomes 4, and Page=4 is stored.
        page++;
        if (jaryTotal.Count >= 15000)
        {
          // GoodsSpecR is exempt from the 15000 cap and keeps downloading until the server flag
          // ends it.
          if (tableName != "GoodsSpecR")
          {
            // Finds the pending entry for this table name or adds one, so repeated caps update a
            // single entry per table.
            TableInfoAddition tableInfoAddition = CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.Find(
                delegate (TableInfoAddition x)
                {
                  return x.TableName == tableName;
                }
            );
            if (tableInfoAddition == null)
            {
              tableInfoAddition = new TableInfoAddition();
              CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.Add(tableInfoAddition);
            }
            tableInfoAddition.TableName = tableName;
            // Stores the timestamp argument given to this method, not timeStampReturn from the
            // server.
            tableInfoAddition.TimeStamp = timestamp;
            tableInfoAddition.IsPending = true;
            tableInfoAddition.Page = page;

            break;
          } 
        }
      } while (isDownloadAll);

      
      return new JObject(
        new JProperty("result", resultReturn),
        new JProperty("tableName", tableName),
        new JProperty("timeStamp", timeStampReturn),
        new JProperty("dataList", jaryTotal),
        new JProperty("newData", newDateReturn),
        new JProperty("totalCount", totalCountReturn)
        );
    }


    /// <summary>
    /// Fetches and unpacks one page. The response's PascalCase keys are mapped to the lowercase
    /// keys the paging loop reads. On failure, the raw response is logged and an object with empty
    /// data, zero counts and flag 0 is returned.
    /// </summary>
    private static JObject PagingDownloadZipDataOnce(string tableInfo, int page = 1, int rows = 100)
    {
      string resultSource = PosService.DoGetWithToken("?acn=" + PosServiceConfig.PosPagableWithZipDownLoad + "&page=" + page.ToString() + "&rows=" + rows.ToString() +
        "&json=" + HttpUtility.UrlEncode(tableInfo), PosServiceConfig.PosApiDataUrl, 30);

      JObject resultJObject = JsonUtil.JsonToJObject(resultSource);
      // result is null when the response lacks a Result key. It is returned as is and fails the
      // caller's SUCCESS check.
      string result = (string)resultJObject["Result"];
      string tableName = "";
      string jsonData = "";
      string timeStamp = "";
      bool newData = false;
      int totalCountReturn = 0;
      int flagContinue = 0;
      if (result == "SUCCESS")
      {
        tableName = (string)resultJObject["TableName"];

        timeStamp = (string)resultJObject["Timestamp"];

        // The explicit cast requires NewData to be present on success; a missing key makes the
        // cast throw.
        newData = (bool)resultJObject["NewData"];
        totalCountReturn = totalCountReturn + resultJObject["Count"].Obj2Int(0);

        flagContinue = resultJObject["Flag"].Obj2Int(0);

        jsonData = resultJObject["Data"].Obj2String("");
        if(!string.IsNullOrEmpty(jsonData))
        {
          // When the server marks the data as encoded, HTML entities are decoded before
          // decompression.
          if (resultJObject["isEncode"].Obj2Bool())
          {
            jsonData = HttpUtility.HtmlDecode(jsonData);
          };
          // The three listed tables are decompressed as is. Every other table also has each "null"
          // substring replaced by "0" as plain text, including inside string values.
          if (tableName == "Package" || tableName == "PackageGroup" || tableName == "Menu3")
            jsonData = PosPub.UnZip(jsonData);
          else
            jsonData = PosPub.UnZip(jsonData).Replace("null", "0");
        }
		    
        _log.DebugFormat("PagingDownloadZipDataOnce 拉取数据成功 {0}({1} 字符) page={2} rows={3}", tableName, jsonData?.Length ?? 0, page, rows);
        
      }
      else
      {
        _log.ErrorFormat("PagingDownloadZipDataOnce 拉取数据失败 {0}({1}) page={2} rows={3}", tableName, resultSource, page, rows);
      }
     
      // Empty data yields an empty array, not null. Text that is not a JSON array makes
      // JArray.Parse throw.
      JArray jArray = new JArray();
      if (!string.IsNullOrEmpty(jsonData))
        jArray = JArray.Parse(jsonData);

      return new JObject(
        new JProperty("result", result),
        new JProperty("tableName", tableName),
        new JProperty("timeStamp", timeStamp),
        new JProperty("data", jArray),
        new JProperty("newData", newData),
        new JProperty("totalCount", totalCountReturn),
        new JProperty("flagContinue", flagContinue)
        );
    }


    /// <summary>
    /// Sends the caller's text as the query for the verification-code URL without a token.
    /// </summary>
    public static string SendPhoneVerificationCode(string postData)
    {
      return PosService.DoGetWithoutToken(postData, PosServiceConfig.PhoneVerificationCode, 15);
    }

    /// <summary>
    /// Defaults userId to the current cashier's user id when blank. The query is built as key=value
    /// pairs joined by '&amp;' with the trailing '&amp;' trimmed, without encoding. The response is
    /// deserialized into UserProtocol.
    /// </summary>
    public static UserProtocol GetUserProtocol(string userId = null)
    {
      if (string.IsNullOrWhiteSpace(userId))
        userId = CurrUserLogin.CurrentUserRight?.CashierUserId;
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add(nameof(userId), userId);
      StringBuilder stringBuilder = new StringBuilder();
      foreach (KeyValuePair<string, string> keyValuePair in dictionary)
        stringBuilder.AppendFormat("{0}={1}&", keyValuePair.Key, keyValuePair.Value);
      string str = stringBuilder.ToString().TrimEnd('&');
      return JsonUtil.JsonToObject<UserProtocol>(PosService.DoGetWithoutToken("?" + str, PosServiceConfig.PathCombine("/userProtocol"), 15));
    }

    /// <summary>
    /// Posts with plain DoPostForm and puts access_token from TakenInfo.TakenEd into the form body
    /// instead. A missing token object sends an empty value.
    /// </summary>
    public static UserProtocol AssentUserProtocol(string version, string userId = null)
    {
      if (string.IsNullOrWhiteSpace(userId))
        userId = CurrUserLogin.CurrentUserRight?.CashierUserId;
      Dictionary<string, string> dictionary = new Dictionary<string, string>()
      {
        {
          nameof (userId),
          userId
        },
        {
          nameof (version),
          version
        }
      };
      dictionary.Add("access_token", TakenInfo.TakenEd?.access_token);
      StringBuilder stringBuilder = new StringBuilder();
      foreach (KeyValuePair<string, string> keyValuePair in dictionary)
        stringBuilder.AppendFormat("{0}={1}&", keyValuePair.Key, keyValuePair.Value);
      string str = stringBuilder.ToString().TrimEnd('&');
      return JsonUtil.JsonToObject<UserProtocol>(PosService.DoPostForm(str, PosServiceConfig.PathCombine("/agreeProtocol"), 15000));
    }

    /// <summary>
    /// Posts login data without the token helper, with tracing off. The finally block restores
    /// tracing even if the request throws.
    /// </summary>
    public static string Login(string paramsData)
    {
      try
      {
        PosService.DisableTrace();
        return PosService.DoPostForm(paramsData, PosServiceConfig.Login, 15000);
      }
      finally
      {
        PosService.EnableTrace();
      }
    }

    /// <summary>
    /// Posts registration data as given, without a token.
    /// </summary>
    public static string RegisterTenant(string paramsData)
    {
      return PosService.DoPostForm(paramsData, PosServiceConfig.RegisterTenant, 15000);
    }

    /// <summary>
    /// 自动开店完成回写
    /// </summary>
    /// <param name="sPosCode"></param>
    public static string AutoInitCallBack(string sPosCode)
    {
      // Reports completion of automatic setup for the given device code.
      string paramList = "appName=bs" + "&controllerName=pos" + "&actionName=autoInitCallBack";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("deviceCode", sPosCode);
      string jsonParams = JsonUtil.ParamsToStringObj(dictionary);
      return PosService.DoPostFormWithToken(paramList + "&paramsJson=" + jsonParams, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Requests business data with an empty query and no token.
    /// </summary>
    public static string GetBusinessData()
    {
      return PosService.DoGetWithoutToken("", PosServiceConfig.GetBusiness, 15);
    }

    /// <summary>
    /// Serializes tenant, branch, id, weigh flag and PLU. weighPlu defaults to empty and is always
    /// sent.
    /// </summary>
    public static string UpdateGoodsIsweigh(string tenantId, string branchId, string id, string isWeigh, string key, string weighPlu = "")
    {
      string paramList = "?appName=rest" + "&controllerName=goods" + "&actionName=updateGoodsIsweigh" + "&paramsJson=";
      var weighParams = new
      {
        tenantId = tenantId,
        branchId = branchId,
        id = id,
        isWeigh = isWeigh,
        weighPlu = weighPlu
      };
      string jsonParams = JsonUtil.ObjectToJson(weighParams, "yyyy-MM-dd HH:mm:ss");
      return PosService.DoGetWithToken(paramList + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Lists branches visible to a user. The JSON is URL-encoded into the form body.
    /// </summary>
    public static string GetBranches(string userId, string tenantId, string branchId)
    {
      string str = "appName=rest&controllerName=organization&actionName=listBranches";
      string jsonParams = JsonUtil.ObjectToJson(new
      {
        tenantId = tenantId,
        branchId = branchId,
        userId = userId
      }, "yyyy-MM-dd HH:mm:ss");
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Requests up to 1000 suppliers on page 1. isUseHQGoods is sent as 1 or 0.
    /// </summary>
    public static string GetSuppliers(int tenantId, int branchId)
    {
      string str = "appName=rest&controllerName=supplier&actionName=querySupplierList";
      string jsonParams = JsonUtil.ObjectToJson(new
      {
        tenantId = tenantId,
        branchId = branchId,
        isUseHQGoods = CurrUserLogin.IsUseHQGoods ? 1 : 0,
        page = 1,
        rows = 1000
      }, "yyyy-MM-dd HH:mm:ss");
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Pages goods between two branches. goodsStatus and isSale are fixed at 1, and the range and
    /// HQ flags come from the session.
    /// </summary>
    public static string GetYHGoodsInRange(int yhBranchId, int psBranchId, int page, int rows, int onlySelf = 0)
    {
      string str = "appName=rest&controllerName=yhOrder&actionName=queryYhGoodsPager";
      var rangeParams = new
      {
        yhBranchId = yhBranchId,
        psBranchId = psBranchId,
        isControlRange = CurrUserLogin.IsControlRange ? 1 : 0,
        goodsStatus = 1,
        isSale = 1,
        isUseHQGoods = CurrUserLogin.IsUseHQGoods ? 1 : 0,
        page = page,
        rows = rows
      };
      string jsonParams = JsonUtil.ObjectToJson(rangeParams, "yyyy-MM-dd HH:mm:ss");
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + HttpUtility.UrlEncode(jsonParams), PosServiceConfig.PosServices, 15000);
    }


    /// <summary>
    /// The bill query, detail, save, update, next-code, audit and delete methods below all post
    /// caller-built JSON, URL-encoded, with a fixed action. Only save and update add mediaType=2.
    /// </summary>
    public static string GetYHBills(string paramsData)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=queryYhOrderPager" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string GetStockBills(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=queryOrderPager" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string GetExBills(string paramsData)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=queryPsOrderPager" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string GetYHBillDetails(string paramsData)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=queryYhOrderInfo" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string GetPurchaseBillDetails(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=queryCgOrderInfo" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string GetExInStorageBillDetails(string paramsData)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=queryPsOrderInfo" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string GetSYBillDetails(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=querySyOrderInfo" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string GetInventoryBillDetails(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=queryPdOrderInfo" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string SubmitYHBill(string paramsData)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=saveYhOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData) + "&mediaType=2";
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string SubmitPurchaseBill(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=saveCgOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData) + "&mediaType=2";
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string SubmitDeliverBill(string paramsData)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=savePsOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData) + "&mediaType=2";
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string SubmitInventoryBill(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=savePdOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData) + "&mediaType=2";
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string SubmitSYBill(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=saveSyOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData) + "&mediaType=2";
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string EditYHBill(string paramsData)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=updateYhOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData) + "&mediaType=2";
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string EditPurchaseBill(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=updateCgOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData) + "&mediaType=2";
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string EditDeliverBill(string paramsData)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=updatePsOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData) + "&mediaType=2";
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string EditInventoryBill(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=updatePdOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData) + "&mediaType=2";
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string EditSYBill(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=updateSyOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData) + "&mediaType=2";
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    public static string GetNextBillNumber(string paramsData)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=getNextCode" + "&paramsJson=" + HttpUtility.UrlEncode(paramsData);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }


    /// <summary>
    /// The audit and delete methods are internal, so only this assembly can call them.
    /// </summary>
    internal static string ReviewYHBill(string paramsJson)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=auditYhOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsJson);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    internal static string ReviewStockBill(string paramsJson)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=auditOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsJson);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    internal static string ReviewDeliverBill(string paramsJson)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=auditPsOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsJson);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    internal static string DelYHBill(string paramsJson)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=delYhOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsJson);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    internal static string DelStockBill(string paramsJson)
    {
      string postData = "appName=rest&controllerName=storeOrder&actionName=delOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsJson);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    internal static string DelDeliverBill(string paramsJson)
    {
      string postData = "appName=rest&controllerName=yhOrder&actionName=delPsOrder" + "&paramsJson=" + HttpUtility.UrlEncode(paramsJson);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }


    public static string GetStockList(string paramsJson)
    {
      string postData = "appName=rest&controllerName=store&actionName=queryStorePager" + "&paramsJson=" + HttpUtility.UrlEncode(paramsJson);
      return PosService.DoPostFormWithToken(postData, PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Uses the acn style against ListNewOrderInfoByTelPosUrl. Setup URL-encodes its JSON, while
    /// GoodsStockGet appends goodsIds raw.
    /// </summary>
    internal static string GoodsStockSetup(string paramsJson)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("?acn=goodsStockSetup");
      stringBuilder.Append("&branchId=");
      stringBuilder.Append(CurrUserLogin.BranchId.ToString());
      stringBuilder.Append("&tenantId=");
      stringBuilder.Append(CurrUserLogin.PosTenantId);
      stringBuilder.Append("&goodsStockList=");
      stringBuilder.Append(HttpUtility.UrlEncode(paramsJson));
      return PosService.DoGetWithToken(stringBuilder.ToString(), PosServiceConfig.ListNewOrderInfoByTelPosUrl, 15);
    }

    internal static string GoodsStockGet(string goodsIds)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("?acn=qryGoodsStock");
      stringBuilder.Append("&branchId=");
      stringBuilder.Append(CurrUserLogin.BranchId.ToString());
      stringBuilder.Append("&tenantId=");
      stringBuilder.Append(CurrUserLogin.PosTenantId);
      stringBuilder.Append("&goodsIds=");
      stringBuilder.Append(goodsIds);
      return PosService.DoGetWithToken(stringBuilder.ToString(), PosServiceConfig.ListNewOrderInfoByTelPosUrl, 15);
    }

    /// <summary>
    /// Serializes each dictionary entry as an id and quantity pair. A null dictionary sends
    /// goodsInfo as null.
    /// </summary>
    public static string QueryIsAllowSell(Dictionary<string, decimal> goodsInfoDictionary)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("?appName=rest");
      stringBuilder.Append("&controllerName=storeWS");
      stringBuilder.Append("&actionName=queryIsAllowSell");
      stringBuilder.Append("&paramsJson=");
      stringBuilder.Append(HttpUtility.UrlEncode(JsonConvert.SerializeObject(new
      {
        goodsInfo = (goodsInfoDictionary != null ? goodsInfoDictionary.Select(kv => new
        {
          id = kv.Key,
          quantity = kv.Value,
        }) : null)
      })));
      return PosService.DoGetWithToken(stringBuilder.ToString(), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Without a parent, the category is created under pid -1 with the fixed root name. With a
    /// parent, its id and name are sent.
    /// </summary>
    public static string CreateCategory(string newCategoryName, belbebex.pos.model.cashierdb.table.Category parentCategory = null)
    {
      int num = -1;
      string str = "所有分类";
      if (parentCategory != null)
      {
        num = parentCategory.id;
        str = parentCategory.catname;
      }
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("?appName=rest");
      stringBuilder.Append("&controllerName=baseWebService");
      stringBuilder.Append("&actionName=saveCat");
      stringBuilder.Append("&paramsJson=");
      stringBuilder.Append(HttpUtility.UrlEncode(JsonConvert.SerializeObject(new
      {
        pid = num,
        pname = str,
        categoryName = newCategoryName
      })));
      return PosService.DoGetWithToken(stringBuilder.ToString(), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Finds a member by auth code in the current branch. The JSON is URL-encoded.
    /// </summary>
    public static string getVipByAuthCode(string authCode)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("?appName=rest");
      stringBuilder.Append("&controllerName=vipInterface");
      stringBuilder.Append("&actionName=getVipByAuthCode");
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("authCode", authCode);
      stringBuilder.Append("&paramsJson=" + HttpUtility.UrlEncode(JsonUtil.ParamsToStringObj(dictionary)));
      return PosService.DoGetWithToken(stringBuilder.ToString(), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Sends an empty parameter object to the find action at the AutoPull base URL.
    /// </summary>
    public static string getPosidOrAiActivationCode()
    {
      StringBuilder stringBuilder = new StringBuilder();
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      stringBuilder.Append("?actionName=find");
      stringBuilder.Append("&controllerName=public/pos");
      stringBuilder.Append("&appName=pos");
      stringBuilder.Append("&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary));
      return PosService.DoGetWithToken(stringBuilder.ToString(), PosServiceConfig.AutoPull, 15);
    }

    /// <summary>
    /// Appends the activation code to the query without encoding.
    /// </summary>
    public static string checkActivationCode(string activationCode)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("?activationCode=");
      stringBuilder.Append(activationCode);
      return PosService.DoGetWithToken(stringBuilder.ToString(), PosServiceConfig.checkActivationCode, 15);
    }

    /// <summary>
    /// The device code is the tenant code and POS code joined by ':'. Only exactly "OS" selects the
    /// OS pair; any other value selects YM. unbind is appended as given.
    /// </summary>
    public static string saveActivateInfo(string activationCode, string unbind, string AI_Platform)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("activationCode=");
      stringBuilder.Append(activationCode);
      stringBuilder.Append("&platDeviceCode=");
      stringBuilder.Append(CurrUserLogin.PosTenantCode + ":" + CurrUserLogin.PosCode);
      if (AI_Platform != "OS")
      {
        stringBuilder.Append("&platPartnerCode=YM_PARTNER_CODE");
        stringBuilder.Append("&platCode=YM");
      }
      else
      {
        stringBuilder.Append("&platPartnerCode=OS_PARTNER_CODE");
        stringBuilder.Append("&platCode=OS");
      }
      stringBuilder.Append("&unbind=" + unbind);
      return PosService.DoPostFormWithToken(stringBuilder.ToString(), PosServiceConfig.saveActivateInfo, 15000);
    }

    /// <summary>
    /// Fetches one sale by sale code within the tenant.
    /// </summary>
    public static string GetPosSale(string saleCode)
    {
      string str = "?appName=pos" + "&controllerName=pos" + "&actionName=getPosSale";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("saleCode", saleCode);
      return PosService.DoGetWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Requests an auth code for a resource. The resource name is looked up from AuthorityRight by
    /// its code.
    /// </summary>
    public static string GetAuthCode(string resCode)
    {
      string paramList = "?appName=pos" + "&controllerName=api/pos" + "&actionName=scanAuth/getAuthCode";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("empId", CurrUserLogin.CurrentUserRight.CashierID);
      dictionary.Add("resCode", resCode);
      dictionary.Add("resName", AuthorityRight.GetAuthorityRightName(resCode));
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Checks an auth code within the current tenant.
    /// </summary>
    public static string QueryAuthCode(string authCode)
    {
      string paramList = "?appName=pos" + "&controllerName=api/pos" + "&actionName=scanAuth/queryAuthCode";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("authCode", authCode);
      return PosService.DoGetWithToken(paramList + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Returns the literal false result for empty input without a request. Otherwise it posts the
    /// encoded json with mediaType=2.
    /// </summary>
    public static string SaveSaleAbnormalRecord(string json)
    {
      if (string.IsNullOrEmpty(json))
        return "{\"Result\":\"false\"}";
      return PosService.DoPostFormWithToken("appName=pos" + "&controllerName=sale" + "&actionName=saleAbnormal" + "&mediaType=2" + "&paramsJson=" + HttpUtility.UrlEncode(json), PosServiceConfig.PosServices, 50000);
    }

    /// <summary>
    /// Opens a table order with unique set to true. People count and order number travel as JSON
    /// numbers.
    /// </summary>
    public static string TableOrderCreate(string tableCode, int tableAmount, int orderNumber)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/create" + "&mediaType=2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tableCode", tableCode);
      dictionary.Add("unique", true);
      dictionary.Add("clientType", "POS");
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      dictionary.Add("eatPeople", tableAmount);
      dictionary.Add("orderNumber", orderNumber);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Hits a fixed path under Host with clientType=pos.
    /// </summary>
    public static string GetClientAccount()
    {
      return PosService.DoGetWithToken("?clientType=pos", PosServiceConfig.Host + "/api/base/mqtt/getClientAccount", 15);
    }

    /// <summary>
    /// Returns the literal false result for empty json without a request.
    /// </summary>
    public static string TableOrderUpdate(string json)
    {
      if (string.IsNullOrEmpty(json))
        return "{\"Result\":\"false\"}";
      return PosService.DoPostFormWithToken("appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/update" + "&mediaType=2" + "&paramsJson=" + HttpUtility.UrlEncode(json), PosServiceConfig.PosServices, 15000);
    }

    public static string TableOrderUpAllGoods(string orderId)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/upAllGoods" + "&mediaType=2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      dictionary.Add("clientType", "POS");
      dictionary.Add("orderId", orderId);
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// dishStatus defaults to 1 and is sent as goodsStatus; orderId is sent as text.
    /// </summary>
    public static string TableOrderUpdateDetail(int orderId, string detailIds, int dishStatus = 1)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/updateDetail" + "&mediaType=2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("clientType", "POS");
      dictionary.Add("goodsStatus", dishStatus);
      dictionary.Add("orderId", orderId.ToString());
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("detailIds", detailIds);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Reads order detail, sending the order id as text.
    /// </summary>
    public static string QueryTableOrderDetail(int orderId)
    {
      string str = "?appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/detail";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("orderId", orderId.ToString());
      return PosService.DoGetWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// Moves an order between the from and to tables, identifying the client as POS.
    /// </summary>
    public static string OrderChangeTable(string orderId, string from, string to)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/changeTable";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("orderId", orderId);
      dictionary.Add("from", from);
      dictionary.Add("to", to);
      dictionary.Add("clientType", "POS");
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    public static string OrderUpdateEatPeople(string orderId, int eatPeople)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/updateEatPeople" + "&mediaType=2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("orderId", orderId);
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("clientType", "POS");
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      dictionary.Add("eatPeople", eatPeople);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    public static string OrderUpdateDetailFreeGive(string orderId, string detailIds, string cancelDetailIds)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/updateDetailFreeGive" + "&mediaType=2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("clientType", "POS");
      dictionary.Add("orderId", orderId);
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("detailIds", detailIds);
      dictionary.Add("cancelDetailIds", cancelDetailIds);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    public static string OrderUpdateVip(string orderId, long vipId)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/updateVip" + "&mediaType=2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("orderId", orderId);
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("clientType", "POS");
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      // vipId is added only when it is positive. Zero leaves the member out of the update.
      if (vipId > 0L)
        dictionary.Add("vipId", vipId);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Close, cancel, lock and unlock all send tenant, order id and client identity. Only the
    /// action differs.
    /// </summary>
    public static string OrderClose(string orderId)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/close";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("orderId", orderId);
      dictionary.Add("clientType", "POS");
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    public static string OrderCancel(string orderId)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/cancel";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("orderId", orderId);
      dictionary.Add("clientType", "POS");
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// posTotalActualPrice is sent as a JSON number. vipId is added only when it is positive.
    /// </summary>
    public static string PosOrderPay(string orderId, long vipId, Decimal posTotalActualPrice)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/posPay" + "&mediaType=2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("clientType", "POS");
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      dictionary.Add("orderId", orderId);
      if (vipId > 0L)
        dictionary.Add("vipId", vipId);
      dictionary.Add("posTotalActualPrice", posTotalActualPrice);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    public static string OrderLockPay(string orderId)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/lockPay";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("orderId", orderId);
      dictionary.Add("clientType", "POS");
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    public static string OrderUnlockPay(string orderId)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/order/unlockPay";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("orderId", orderId);
      dictionary.Add("clientType", "POS");
      dictionary.Add("clientCode", CurrUserLogin.PosCode);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// multiLimit is sent as "True" or "False" from bool.ToString.
    /// </summary>
    public static string TableFindByCode(string tableCode, bool multiLimit = false)
    {
      string str = "?appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/findByCode";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tableCode", tableCode);
      dictionary.Add("multiLimit", multiLimit.ToString());
      return PosService.DoGetWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// status and searchStr are each optional and skipped when empty.
    /// </summary>
    public static string TableFindAll(string status, string searchStr)
    {
      string str = "?appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      if (!string.IsNullOrEmpty(status))
        dictionary.Add("status", status);
      if (!string.IsNullOrEmpty(searchStr))
        dictionary.Add("searchStr", searchStr);
      return PosService.DoGetWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15);
    }

    /// <summary>
    /// TableOrderFinish and TableClose send the table id as text with branch and tenant.
    /// </summary>
    public static string TableOrderFinish(int tableId)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/status/finish";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tableId", tableId.ToString());
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    public static string TableClose(int tableId)
    {
      string str = "appName=pos" + "&controllerName=api/erp/pos" + "&actionName=table/status/close";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("tableId", tableId.ToString());
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }


    /// <summary>
    /// modelName defaults to empty and is always sent.
    /// </summary>
    public static string GetScaleModelWrapper(string modelName = "")
    {
      string str = "?appName=rest" + "&controllerName=/api/erp/device" + "&actionName=/scale/scaleModelWrapper";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("modelName", modelName);
      return PosService.DoGetWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15);
    }
    /// <summary>
    /// Posts scale info JSON URL-encoded. An empty default still sends the key.
    /// </summary>
    public static string SaveOrUpdateScaleInfo(string json = "")
    {
      return PosService.DoPostFormWithToken("appName=rest" + "&controllerName=api/erp/device" + "&actionName=scale/saveOrUpdateScaleInfo" + "&paramsJson=" + HttpUtility.UrlEncode(json), PosServiceConfig.PosServices, 15000);
    }
    /// <summary>
    /// Deletes scales by ids with the cashier id.
    /// </summary>
    public static string DelScaleInfo(string ids)
    {
      string str = "appName=rest" + "&controllerName=api/erp/device" + "&actionName=scale/delScaleInfo" + "&mediaType=2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("ids", ids);
      dictionary.Add("empId", CurrUserLogin.CurrentUserRight.CashierID);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }
    /// <summary>
    /// Reports a distribution status and result text for one scale record.
    /// </summary>
    public static string DistributeStatus(string id, int status, string result)
    {
      string str = "appName=rest" + "&controllerName=api/erp/device" + "&actionName=scale/distributeStatus" + "&mediaType=2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      dictionary.Add("id", id);
      dictionary.Add("status", status);
      dictionary.Add("result", result);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// The four QR methods post JSON bodies with DoPostJson to fixed paths under Host.
    /// GenerateQRCode takes a client id; the other three take a QR id.
    /// </summary>
    public static string GenerateQRCode(string clientId)
    {
      string paramList = string.Empty;
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("clientId", clientId);
      return PosService.DoPostJson(paramList + JsonUtil.ObjectToJson(dictionary, "yyyy-MM-dd HH:mm:ss"), PosServiceConfig.Host + "/shouQianBa/pos/out/generateQRCode", 15000);
    }

    public static string QueryQRCode(string qrId)
    {
      string paramList = string.Empty;
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("qrId", qrId);
      return PosService.DoPostJson(paramList + JsonUtil.ObjectToJson(dictionary, "yyyy-MM-dd HH:mm:ss"), PosServiceConfig.Host + "/shouQianBa/pos/out/queryQRCode", 15000);
    }

    public static string Activate(string qrId)
    {
      string paramList = string.Empty;
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("qrId", qrId);
      return PosService.DoPostJson(paramList + JsonUtil.ObjectToJson(dictionary, "yyyy-MM-dd HH:mm:ss"), PosServiceConfig.Host + "/shouQianBa/pos/out/activate", 15000);
    }

    public static string CancelActivate(string qrId)
    {
      string paramList = string.Empty;
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("qrId", qrId);
      return PosService.DoPostJson(paramList + JsonUtil.ObjectToJson(dictionary, "yyyy-MM-dd HH:mm:ss"), PosServiceConfig.Host + "/shouQianBa/pos/out/cancelActivate", 15000);
    }

    /// <summary>
    /// PosLogin posts without the token helper and LoginByPosUser with it. Both send the user id
    /// and device code.
    /// </summary>
    public static string PosLogin(long userId, string deviceCode)
    {
      return PosService.DoPostForm("userId=" + userId.ToString() + "&deviceCode=" + deviceCode, PosServiceConfig.Host + "/login/posLoginByUserId", 15000);
    }

    public static string LoginByPosUser(long userId, string deviceCode)
    {
      return PosService.DoPostFormWithToken("userId=" + userId.ToString() + "&deviceCode=" + deviceCode, PosServiceConfig.Host + "/login/posUserByUserId", 15000);
    }

    /// <summary>
    /// Reads the account through the PosPayUrl acn.
    /// </summary>
    public static string GetAliAccount()
    {
      return PosService.DoGetWithToken("?acn=aliAccount", PosServiceConfig.PosPayUrl, 15);
    }

    /// <summary>
    /// Deletes an order with a remark and the POS code.
    /// </summary>
    public static string DeleteDietOrderInfo(string orderid, string remark)
    {
      string str = "appName=pos" + "&controllerName=admin/erp/pos" + "&actionName=dietOrderInterface/deleteDietOrderInfo";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("id", orderid);
      dictionary.Add("posCode", CurrUserLogin.PosCode);
      dictionary.Add("remark", remark);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary), PosServiceConfig.PosServices, 15000);
    }


    /// <summary>
    /// Nests the goods list through ObjectToJson and URL-encodes it. vipId is added only when it is
    /// positive.
    /// </summary>
    public static string GetMemberGoodsPromotionLimit(long vipId, List<SearchGoodsList> searchGoods)
    {
      string str = "appName=pos" + "&controllerName=api/pos/saleOrder" + "&actionName=memberGoodsPromotionLimit" + "&mediaType=2";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("tenantId", CurrUserLogin.PosTenantId);
      dictionary.Add("branchId", CurrUserLogin.BranchId.ToString());
      if (vipId > 0L)
        dictionary.Add("vipId", vipId);
      dictionary.Add("goodsList", searchGoods);
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + HttpUtility.UrlEncode(JsonUtil.ObjectToJson(dictionary, "yyyy-MM-dd HH:mm:ss")), PosServiceConfig.PosServices, 15000);
    }

    /// <summary>
    /// Active types go to the "any" path without a token, and login types go to the "auth" path
    /// with one. An unlisted value sends an empty placeCode to "auth".
    /// </summary>
    public static string GetLoginAdvertPicture(AdvertPicType advertPicType)
    {
      string requestUrl = "";
      if (advertPicType == AdvertPicType.activeWhite || advertPicType == AdvertPicType.activeBlack)
        requestUrl = "/api/saas/advertisement/any";
      else
        requestUrl = "/api/saas/advertisement/auth";
      string postData = "placeCode=";
      switch (advertPicType)
      {
        case AdvertPicType.loginWhite:
          postData += "posLogin";
          break;
        case AdvertPicType.loginBlack:
          postData += "posLoginDark";
          break;
        case AdvertPicType.activeBlack:
          postData += "posActivationDark";
          break;
        case AdvertPicType.activeWhite:
          postData += "posActivation";
          break;
      }
      if (advertPicType == AdvertPicType.activeWhite || advertPicType == AdvertPicType.activeBlack)
        return PosService.DoPostForm(postData, PosServiceConfig.Host + requestUrl, 15000);
      else
        return PosService.DoPostFormWithToken(postData, PosServiceConfig.Host + requestUrl, 15000);

    }
    
    /// <summary>
    /// Converts the ids to long. Non-numeric text throws FormatException.
    /// </summary>
    public static string AreaQryStock(string goodsid)
    {
      string str = "appName=rest" + "&controllerName=api/erp/stock" + "&actionName=storeReport/queryAreaBranchStore";
      Dictionary<string, object> dictionary = new Dictionary<string, object>();
      dictionary.Add("goodsId", Convert.ToInt64(goodsid));
      dictionary.Add("branchId", Convert.ToInt64(CurrUserLogin.BranchId));
      dictionary.Add("tenantId", Convert.ToInt64(CurrUserLogin.PosTenantId));
      return PosService.DoPostFormWithToken(str + "&paramsJson=" + JsonUtil.ParamsToStringObj(dictionary) + "&mediaType=2", PosServiceConfig.PosServices, 15000);
    }
     /// <summary>
     /// infos is a one-entry array of id and salePrice in current-culture format. The local
     /// variable mediaType holds the whole body, and its JSON is not URL-encoded.
     /// </summary>
     public static string UpdateGoodPrice(int goodsid, Decimal price)
    {
      string mediaType = string.Empty;
      mediaType += "appName=pos";
      mediaType += "&controllerName=admin/erp/pos";
      mediaType += "&actionName=goods/updatePrice";
      Dictionary<string, object> updateParams = new Dictionary<string, object>();
      updateParams.Add("branchId", CurrUserLogin.BranchId.ToString());
      updateParams.Add("tenantId", CurrUserLogin.PosTenantId.ToString());
      Dictionary<string, string> priceInfo = new Dictionary<string, string>();
      priceInfo.Add("id", goodsid.ToString());
      priceInfo.Add("salePrice", price.ToString());
      updateParams.Add("infos", new Dictionary<string, string>[1]{ priceInfo });
      updateParams.Add("userId", CurrUserLogin.CurrentUserRight?.CashierUserId);
      mediaType = mediaType + "&paramsJson=" + JsonUtil.ObjectToJson(updateParams, "yyyy-MM-dd HH:mm:ss");
      return PosService.DoPostFormWithToken(mediaType, PosServiceConfig.PosServices, 15000);
    }


        /// <summary>
        /// Passes null as the query, so the URL alone identifies the request.
        /// </summary>
        public static string GetLoginQRCode()
        {
            return PosService.DoGetWithToken(null, PosServiceConfig.Host + "/pos/login/getQrCode", 15);
        }

        /// <summary>
        /// Appends deviceId to the query without encoding.
        /// </summary>
        public static string QryLoginQRCode(string deviceId)
        {
            return PosService.DoGetWithToken("?deviceId=" + deviceId, PosServiceConfig.Host + "/pos/login/checkQrCode", 15);
        }
    }
}
