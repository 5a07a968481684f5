/*
 * Converts JSON order payloads into PosOrderInfo, PosOrderDetail and MallPosOrderInfo objects, and
 * packs or unpacks strings as Base64-encoded gzip. The three PosOrderInfo converters copy the same
 * field set by hand. Each wraps fragile reads in try/catch, so a missing or mistyped value falls
 * back to a fixed default instead of losing the order. The list converters log and skip a row that
 * still throws, while the detail converter returns null for the whole call. Counts and more-data
 * flags go back through ref parameters, and the two paged converters may also write the response
 * timestamp into the shared CurrReadAllOpt.PosOptPrm settings.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using belbebex.wpos.App.POS.PosOrder.Controller;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosWeb.Util.PosOrder
{
    /// <summary>
    /// Every member is static and the only field is the logger, so no setup is needed and calls can
    /// come in any order. ConvertToNewPosOrder and ConvertToMallPosOrder do change global timestamp
    /// state as a side effect.
    /// </summary>
    public class DownloadPosOrder
    {
        /// <summary>
        /// Conversion failures are logged here rather than thrown, so callers see them only as null
        /// results, empty lists or default field values.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(DownloadPosOrder));
        /**
         * 将这一个订单单条数据
         */
        public static PosOrderInfo ConvertToOnePosOrder(string json)
        {
            // Stays null unless the response passes the success check below, so a null return
            // means the payload was rejected or could not be parsed at all. Once the object is
            // created, any later uncaught failure is only logged by the inner catch, and the
            // partly filled object is still returned.
            PosOrderInfo posOrderInfo = null;
            try
            {
                // JsonUtil does the parsing; a malformed string throws into the outer catch,
                // giving null.
                JObject jsonMap = JsonUtil.JsonToJObject(json);
                // The success token is read as text and compared case-sensitively with "true". A
                // missing token casts to null and fails the comparison, so conversion is skipped
                // and null is returned.
                if ("true".Equals((string)jsonMap["success"]))
                {
                    try
                    {
                        posOrderInfo = new PosOrderInfo();
                        // The single order sits under the object key, unlike the paged responses,
                        // which use rows. If object is missing, the first unguarded read throws,
                        // and the inner catch hands back an object holding only the defaults set
                        // so far.
                        JObject jsonObject = (JObject)jsonMap["object"];
                        try
                        {
                            // The explicit int cast throws for a null token, which is what routes
                            // an absent printRefundBill into the catch and gives 1.
                            posOrderInfo.printRefundBill = (int)jsonObject["printRefundBill"];
                        }
                        catch (Exception ex)
                        {
                            posOrderInfo.printRefundBill = 1;
                        }
                        // Convert.ToString accepts the id token whether it holds a number or text,
                        // and a missing id becomes an empty string.
                        posOrderInfo.id=Convert.ToString(jsonObject["id"]);
                        // Provisional value: a delivery or pickup window found further down
                        // replaces allocationdate.
                        posOrderInfo.allocationdate = (String)jsonObject["allocationDate"];
                        try
                        {
                            // An absent or non-integer amount defaults to 1, not 0.
                            posOrderInfo.amount = (int)jsonObject["amount"];
                        }
                        catch
                        {
                            posOrderInfo.amount = 1;
                        }
                        posOrderInfo.appointmentdate = (String)jsonObject["appointmentDate"];
                        posOrderInfo.arrivedate = (String)jsonObject["arriveDate"];
                        // branchId goes through the PosConvert helper instead of a direct cast, so
                        // its handling of missing or text values is whatever that helper does.
                        posOrderInfo.branchid = PosConvert.GetValueByObj(jsonObject, "branchId");
                        posOrderInfo.branchname = (String)jsonObject["branchName"];
                        posOrderInfo.cashier = (String)jsonObject["cashier"];
                        posOrderInfo.consignee = (String)jsonObject["consignee"];
                        // Convert.ToDateTime turns a null string into DateTime.MinValue but throws
                        // on text it cannot parse, which ends the field copy through the inner
                        // catch.
                        posOrderInfo.createat = Convert.ToDateTime((String)jsonObject["createAt"]);
                        try
                        {
                            // Only the single-order converter guards createBy; the list converters
                            // copy it with a bare cast.
                            posOrderInfo.createby = (String)jsonObject["createBy"];
                        }
                        catch (Exception e)
                        {
                            posOrderInfo.createby = "";
                        }

                        posOrderInfo.createscore = PosConvert.GetValueByObj(jsonObject, "createScore");
                        try
                        {
                            // Empty or missing eatPeople counts as 0 people. A value such as "3"
                            // is read as 3, and text that is not a number throws into the catch,
                            // also giving 0.
                            posOrderInfo.eatpeople = string.IsNullOrEmpty((String)jsonObject["eatPeople"]) ? 0 : (int)jsonObject["eatPeople"];
                        }
                        catch
                        {
                            posOrderInfo.eatpeople = 0;
                        }
                        try
                        {
                            // Missing or unreadable eatStatus defaults to 0.
                            posOrderInfo.eatstatus = (int)jsonObject["eatStatus"];
                        }
                        catch
                        {
                            posOrderInfo.eatstatus = 0;
                        }
                        // isDeleted is not read here, so a single fetched order is always marked
                        // not deleted, whereas the list converters copy isDeleted from the row.
                        posOrderInfo.isdeleted = false;
                        // These three bool casts have no fallback. A missing or null key throws,
                        // and the inner catch then returns the object with every field after this
                        // point left unassigned.
                        posOrderInfo.isfreeofcharge = (bool)jsonObject["isFreeOfCharge"];
                        posOrderInfo.isrefund = (bool)jsonObject["isRefund"];
                        posOrderInfo.isuseprivilege = (bool)jsonObject["isUsePrivilege"];
                        
                        posOrderInfo.tableopenat = (String)jsonObject["tableOpenAt"];
                        try
                        {
                            // Missing or non-numeric totalAmount becomes 0.
                            posOrderInfo.totalamount = (decimal)jsonObject["totalAmount"];
                        }
                        catch
                        {
                            posOrderInfo.totalamount = 0;
                        }
                        try
                        {
                            // Same empty-to-zero rule as eatPeople: "" or an absent key gives 0,
                            // and "5" gives 5.
                            posOrderInfo.usescore = string.IsNullOrEmpty((String)jsonObject["useScore"]) ? 0 : (int)jsonObject["useScore"];
                        }
                        catch
                        {
                            posOrderInfo.usescore = 0;
                        }

                        // The address field is filled from vipAddressName.
                        posOrderInfo.address = (String)jsonObject["vipAddressName"];
                        try
                        {
                            posOrderInfo.lastupdateat = (String)jsonObject["lastUpdateAt"];
                        }
                        catch
                        {
                            posOrderInfo.lastupdateat = "";
                        }
                        try
                        {
                            posOrderInfo.lastupdateby = (String)jsonObject["lastUpdateBy"];
                        }
                        catch
                        {
                            posOrderInfo.lastupdateby = "";
                        }

                        posOrderInfo.mobilephone = (String)jsonObject["mobilePhone"];
                        posOrderInfo.ordercode = (String)jsonObject["orderCode"];
                        try
                        {
                            posOrderInfo.elemeorderstatus = (String)jsonObject["elemeorderstatus"];
                        }
                        catch
                        {
                            posOrderInfo.elemeorderstatus = "";
                        }
                        posOrderInfo.meituandayseq = (String)jsonObject["meituanDaySeq"];
                        try
                        {
                            // Without a readable orderMode the order is treated as mode 4.
                            posOrderInfo.ordermode = (int)jsonObject["orderMode"];
                        }
                        catch
                        {
                            posOrderInfo.ordermode = 4;
                        }
                        try
                        {
                            // Absent or unreadable elemeSubResource gives -1.
                            posOrderInfo.elemeSubResource = (int)jsonObject["elemeSubResource"];
                        }
                        catch
                        {
                            posOrderInfo.elemeSubResource = -1;
                        }
                        try
                        {
                            // ContainsKey gives false for an absent key, and the catch also maps a
                            // present but unconvertible value to false.
                            if (jsonObject.ContainsKey("lowIncomeOrder"))
                            {
                                posOrderInfo.lowIncomeOrder = (bool)jsonObject["lowIncomeOrder"];
                            }
                            else
                            {
                                posOrderInfo.lowIncomeOrder = false;
                            }
                        }
                        catch
                        {
                            posOrderInfo.lowIncomeOrder = false;
                        }
                        try
                        {
                            // An absent key gives an empty string; a key present with a JSON null
                            // value casts to null.
                            if (jsonObject.ContainsKey("orderAttributeModify"))
                            {
                                posOrderInfo.orderAttributeModify = (String)jsonObject["orderAttributeModify"];
                            }
                            else
                            {
                                posOrderInfo.orderAttributeModify = "";
                            }
                        }
                        catch
                        {
                            posOrderInfo.orderAttributeModify = "";
                        }

                        try
                        {
                            // flashordertype is left null rather than given a number when the key
                            // is missing or not an integer, so readers of this field must handle
                            // null.
                            posOrderInfo.flashordertype = (int)jsonObject["flashOrderType"];
                        }
                        catch
                        {
                            //出现异常值
                            posOrderInfo.flashordertype = null;
                        }

                        try
                        {
                            // Missing orderStatus defaults to 1; missing payStatus further down
                            // defaults to 0.
                            posOrderInfo.orderstatus = (int)jsonObject["orderStatus"];
                        }
                        catch
                        {
                            posOrderInfo.orderstatus = 1;
                        }

                        posOrderInfo.payat = (String)jsonObject["payAt"];

                        try
                        {
                            posOrderInfo.paystatus = (int)jsonObject["payStatus"];
                        }
                        catch
                        {
                            posOrderInfo.paystatus = 0;
                        }


                        posOrderInfo.poscode = (String)jsonObject["posCode"];
                        try
                        {
                            // receivedAmount is first read as text only to test for empty, then
                            // the decimal cast reads the same token. For example "12.50" gives
                            // 12.50 and "" gives 0.
                            var receivedAmount = (String)jsonObject["receivedAmount"];
                            posOrderInfo.receivedamount = 
                                string.IsNullOrEmpty(receivedAmount) ? 0 : (decimal)jsonObject["receivedAmount"];

                            // discountAmount sits inside the receivedAmount try, so if reading
                            // receivedAmount throws, discountamount is never assigned by this
                            // method.
                            try
                            {
                                var discountAmount = (String)jsonObject["discountAmount"];
                                posOrderInfo.discountamount = string.IsNullOrEmpty(discountAmount) ?
                                    0 : (decimal)jsonObject["discountAmount"];
                            }
                            catch
                            {
                                posOrderInfo.discountamount = 0;
                            }
                        }
                        catch
                        {
                            posOrderInfo.receivedamount = 0;
                        }
                        posOrderInfo.remark = (String)jsonObject["remark"];
                        posOrderInfo.tablecode = (String)jsonObject["tableCode"];
                        // vipId uses the long-valued variant of the PosConvert helper.
                        posOrderInfo.vipid = PosConvert.GetValueByObjLong(jsonObject, "vipId");

                        posOrderInfo.payway = PosConvert.GetValueByObj(jsonObject, "payWay");
                        /*订单中的新增字段*/
                        try
                        {
                            // confirmOrderSource arrives as text. Null gives 0, "2" gives 2, and
                            // non-numeric text throws into the catch, also giving 0.
                            posOrderInfo.confirmOrderSource = (String)jsonObject["confirmOrderSource"] == null
                                ? 0 : Convert.ToInt32((String)jsonObject["confirmOrderSource"]);
                        }
                        catch
                        {
                            posOrderInfo.confirmOrderSource = 0;
                        }
                        posOrderInfo.shippingStatus = (String)jsonObject["shippingStatus"];
                        // deliveryType follows the same null-to-0 rule but has no catch of its
                        // own, so non-numeric text ends the rest of the field copy through the
                        // inner catch.
                        posOrderInfo.deliveryType = (String)jsonObject["deliveryType"] == null
                                ? 0 : Convert.ToInt32((String)jsonObject["deliveryType"]);
                        posOrderInfo.subscribeDeliveryStartTime = (String)jsonObject["subscribeDeliveryStartTime"];
                        posOrderInfo.subscribeDeliveryEndTime = (String)jsonObject["subscribeDeliveryEndTime"];

                        // When either end of a subscribed delivery window is present,
                        // allocationdate becomes start—end. A null end concatenates as empty, so
                        // start "10:00" with no end gives "10:00—".
                        if (posOrderInfo.subscribeDeliveryStartTime != null || posOrderInfo.subscribeDeliveryEndTime != null)
                        {
                            posOrderInfo.allocationdate =
                                posOrderInfo.subscribeDeliveryStartTime + "—" + posOrderInfo.subscribeDeliveryEndTime;
                        }

                        posOrderInfo.deliveryAt = (String)jsonObject["deliveryAt"];
                        posOrderInfo.riderReceivedAt = (String)jsonObject["riderReceivedAt"];
                        posOrderInfo.pickAt = (String)jsonObject["pickAt"];
                        posOrderInfo.dispatcherName = (String)jsonObject["dispatcherName"];
                        posOrderInfo.dispatcherMobile = (String)jsonObject["dispatcherMobile"];

                        // Fees are kept as the raw text from the payload, not parsed to numbers.
                        posOrderInfo.deliverFee = (String)jsonObject["deliverFee"];
                        posOrderInfo.packageFee = (String)jsonObject["packageFee"];

                        posOrderInfo.extractStartTime = (String)jsonObject["extractStartTime"];
                        posOrderInfo.extractEndTime = (String)jsonObject["extractEndTime"];

                        // This is checked after the delivery window, so a pickup window overrides
                        // it: with both present, allocationdate shows the extract times.
                        if (posOrderInfo.extractStartTime != null || posOrderInfo.extractEndTime != null)
                        {
                            posOrderInfo.allocationdate =
                                posOrderInfo.extractStartTime + "—" + posOrderInfo.extractEndTime;
                        }

                        posOrderInfo.orderResource = (String)jsonObject["orderResource"];

                        //提货码
                        try
                        {
                            // A missing key leaves takeOutBarCode as it was. The next check turns
                            // null or empty into "", and the catch does the same for an unreadable
                            // value, so the field ends this block non-null.
                            if (jsonObject.ContainsKey("takeOutBarCode"))
                            {
                                posOrderInfo.takeOutBarCode = (String)jsonObject["takeOutBarCode"];
                            }

                            if (string.IsNullOrEmpty(posOrderInfo.takeOutBarCode))
                            {
                                posOrderInfo.takeOutBarCode = "";
                            }
                        }
                        catch
                        {
                            posOrderInfo.takeOutBarCode = "";
                        }
                    }
                    catch (Exception e)
                    {
                        // Logs only. posOrderInfo already exists, so the caller still receives it
                        // with the fields copied before the failure.
                        _log.Error("订单转换失误", e);
                    }

                }
            }
            catch (Exception e)
            {
                // Reached only for failures before the object is created, because the inner catch
                // handles everything after that; posOrderInfo is still null here.
                _log.Error("ConvertToOnePosOrder方法出错", e);
            }
            return posOrderInfo;
        }
        /**
         * 将订单集合转换为List数据
         */
        public static List<PosOrderInfo> ConvertToPosOrder(string json, ref int nTotal)
        {

            // Always returns a list, never null. An empty list means rejection, a parse error or
            // no rows, and rows that throw are logged and skipped, so the list can be shorter than
            // both the rows array and nTotal.
            List<PosOrderInfo> lstPosOrderInfo = new List<PosOrderInfo>();
            try
            {
                JObject jsonMap = JsonUtil.JsonToJObject(json);
                // Same case-sensitive text check on success as the single-order converter. On
                // failure the list comes back empty and nTotal keeps the caller's value.
                if ("true".Equals((string)jsonMap["success"]))
                {
                    // The paged payload nests total and rows under a jsonMap key inside the
                    // response.
                    JObject jsonObject = (JObject)jsonMap["jsonMap"];
                    // nTotal is written before rows are read, so the caller gets the total even if
                    // the rows then fail.
                    nTotal = PosConvert.GetValueByObj(jsonObject, "total");
                    // A missing rows key gives a null array, so the Count call throws into the
                    // outer catch and an empty list is returned.
                    JArray jsonArray = (JArray)jsonObject["rows"];
                    for (int i = 0; i < jsonArray.Count; i++)
                    {
                        // This cast sits outside the per-row try, so an element that is not a JSON
                        // object ends the loop through the outer catch, returning the rows
                        // converted so far.
                        JObject obj = (JObject)jsonArray[i];
                        // A fresh object per row. It is added only at the end of the try, so a row
                        // that throws never reaches the list.
                        PosOrderInfo posOrderInfo = new PosOrderInfo();
                        try
                        {
                            // Each row gets the same per-field defaults as ConvertToOnePosOrder,
                            // for example printRefundBill 1 and amount 1 when absent.
                            try
                            {
                                posOrderInfo.printRefundBill = (int)obj["printRefundBill"];
                            }
                            catch (Exception ex)
                            {
                                posOrderInfo.printRefundBill = 1;
                            }
                            posOrderInfo.id=Convert.ToString(obj["id"]);
                            // allocationDate is provisional here too; the delivery and pickup
                            // windows below overwrite it.
                            posOrderInfo.allocationdate = (String)obj["allocationDate"];
                            try
                            {
                                posOrderInfo.amount = (int)obj["amount"];
                            }
                            catch
                            {
                                posOrderInfo.amount = 1;
                            }
                            posOrderInfo.appointmentdate = (String)obj["appointmentDate"];
                            posOrderInfo.arrivedate = (String)obj["arriveDate"];
                            posOrderInfo.branchid = PosConvert.GetValueByObj(obj, "branchId");
                            posOrderInfo.branchname = (String)obj["branchName"];
                            posOrderInfo.cashier = (String)obj["cashier"];
                            posOrderInfo.consignee = (String)obj["consignee"];
                            // A createAt that cannot be parsed as a date throws and drops the
                            // whole row.
                            posOrderInfo.createat = Convert.ToDateTime((String)obj["createAt"]);
                            // Unlike the single-order path, createBy, lastUpdateAt, lastUpdateBy
                            // and elemeorderstatus are copied without fallbacks. A string cast
                            // returns null for a missing key, so only wrongly typed values make
                            // them throw.
                            posOrderInfo.createby = (String)obj["createBy"];
                            posOrderInfo.createscore = PosConvert.GetValueByObj(obj, "createScore");
                            try
                            {
                                posOrderInfo.eatpeople = string.IsNullOrEmpty((String)obj["eatPeople"]) ? 0 : (int)obj["eatPeople"];
                            }
                            catch
                            {
                                posOrderInfo.eatpeople = 0;
                            }
                            try
                            {
                                posOrderInfo.eatstatus = (int)obj["eatStatus"];
                            }
                            catch
                            {
                                posOrderInfo.eatstatus = 0;
                            }
                            // isDeleted is taken from the row here. Like the three flags below it,
                            // an absent value throws and drops the row.
                            posOrderInfo.isdeleted = (bool)obj["isDeleted"];
                            posOrderInfo.isfreeofcharge = (bool)obj["isFreeOfCharge"];
                            posOrderInfo.isrefund = (bool)obj["isRefund"];
                            posOrderInfo.isuseprivilege = (bool)obj["isUsePrivilege"];
                            posOrderInfo.tableopenat = (String)obj["tableOpenAt"];
                            try
                            {
                                posOrderInfo.totalamount = (decimal)obj["totalAmount"];
                            }
                            catch
                            {
                                posOrderInfo.totalamount = 0;
                            }
                            try
                            {
                                posOrderInfo.usescore = string.IsNullOrEmpty((String)obj["useScore"]) ? 0 : (int)obj["useScore"];
                            }
                            catch
                            {
                                posOrderInfo.usescore = 0;
                            }

                            posOrderInfo.address = (String)obj["vipAddressName"];
                            posOrderInfo.lastupdateat = (String)obj["lastUpdateAt"];
                            posOrderInfo.lastupdateby = (String)obj["lastUpdateBy"];
                            posOrderInfo.mobilephone = (String)obj["mobilePhone"];
                            posOrderInfo.ordercode = (String)obj["orderCode"];
                            posOrderInfo.elemeorderstatus = (String)obj["elemeorderstatus"];
                           posOrderInfo.meituandayseq = (String)obj["meituanDaySeq"];


                            try
                            {
                                // Same defaults as the single-order converter: orderMode 4,
                                // elemeSubResource -1, lowIncomeOrder false, orderStatus 1 and
                                // payStatus 0.
                                posOrderInfo.ordermode = (int)obj["orderMode"];
                            }
                            catch
                            {
                                posOrderInfo.ordermode = 4;
                            }

                            try
                            {
                                posOrderInfo.elemeSubResource = (int)obj["elemeSubResource"];
                            }
                            catch
                            {
                                posOrderInfo.elemeSubResource = -1;
                            }
                            try
                            {
                                if (obj.ContainsKey("lowIncomeOrder"))
                                {
                                    posOrderInfo.lowIncomeOrder = (bool)obj["lowIncomeOrder"];
                                }
                                else
                                {
                                    posOrderInfo.lowIncomeOrder = false;
                                }
                            }
                            catch
                            {
                                posOrderInfo.lowIncomeOrder = false;
                            }
                            try
                            {
                                if (obj.ContainsKey("orderAttributeModify"))
                                {
                                    posOrderInfo.orderAttributeModify = (String)obj["orderAttributeModify"];
                                }
                                else
                                {
                                    posOrderInfo.orderAttributeModify = "";
                                }
                            }
                            catch
                            {
                                posOrderInfo.orderAttributeModify = "";
                            }

                            try
                            {
                                posOrderInfo.flashordertype = (int)obj["flashOrderType"];
                            }
                            catch
                            {
                                //出现异常值
                                posOrderInfo.flashordertype = null;
                            }
                            try
                            {
                                posOrderInfo.orderstatus = (int)obj["orderStatus"];
                            }
                            catch
                            {
                                posOrderInfo.orderstatus = 1;
                            }
                            posOrderInfo.payat = (String)obj["payAt"];
                            try
                            {
                                posOrderInfo.paystatus = (int)obj["payStatus"];
                            }
                            catch
                            {
                                posOrderInfo.paystatus = 0;
                            }
                            posOrderInfo.poscode = (String)obj["posCode"];
                            // As in the single-order path, discountamount is assigned only when
                            // receivedAmount reads without error.
                            try
                            {
                                var receivedAmount = (String)obj["receivedAmount"];
                                posOrderInfo.receivedamount = string.IsNullOrEmpty(receivedAmount) ? 0 : (decimal)obj["receivedAmount"];

                                try
                                {
                                    var discountAmount = (String)obj["discountAmount"];
                                    posOrderInfo.discountamount = string.IsNullOrEmpty(discountAmount) ? 0 : (decimal)obj["discountAmount"];
                                }
                                catch
                                {
                                    posOrderInfo.discountamount = 0;
                                }
                            }
                            catch
                            {
                                posOrderInfo.receivedamount = 0;
                            }
                            posOrderInfo.remark = (String)obj["remark"];
                            posOrderInfo.tablecode = (String)obj["tableCode"];
                            posOrderInfo.vipid = PosConvert.GetValueByObjLong(obj, "vipId");

                            posOrderInfo.payway = PosConvert.GetValueByObj(obj, "payWay");
                            /*订单中的新增字段*/
                            try
                            {
                                posOrderInfo.confirmOrderSource = (String)obj["confirmOrderSource"] == null
                                    ? 0 : Convert.ToInt32((String)obj["confirmOrderSource"]);
                            }
                            catch
                            {
                                posOrderInfo.confirmOrderSource = 0;
                            }
                            posOrderInfo.shippingStatus = (String)obj["shippingStatus"];
                            // No catch around deliveryType, so non-numeric text drops this row
                            // through the per-row catch.
                            posOrderInfo.deliveryType = (String)obj["deliveryType"] == null
                                    ? 0 : Convert.ToInt32((String)obj["deliveryType"]);
                            posOrderInfo.subscribeDeliveryStartTime = (String)obj["subscribeDeliveryStartTime"];
                            posOrderInfo.subscribeDeliveryEndTime = (String)obj["subscribeDeliveryEndTime"];
                            // Delivery window format matches the single-order path: start—end,
                            // with null parts empty.
                            if (posOrderInfo.subscribeDeliveryStartTime != null || posOrderInfo.subscribeDeliveryEndTime != null)
                            {
                                posOrderInfo.allocationdate =
                                    posOrderInfo.subscribeDeliveryStartTime + "—" + posOrderInfo.subscribeDeliveryEndTime;
                            }
                            
                            posOrderInfo.deliveryAt =(String)obj["deliveryAt"];
                            posOrderInfo.riderReceivedAt = (String)obj["riderReceivedAt"];
                            posOrderInfo.pickAt = (String)obj["pickAt"];
                            posOrderInfo.dispatcherName = (String)obj["dispatcherName"];
                            posOrderInfo.dispatcherMobile = (String)obj["dispatcherMobile"];

                            posOrderInfo.deliverFee = (String)obj["deliverFee"];
                            posOrderInfo.packageFee = (String)obj["packageFee"];

                            posOrderInfo.extractStartTime = (String)obj["extractStartTime"];
                            posOrderInfo.extractEndTime = (String)obj["extractEndTime"];

                            // The pickup window, if any, takes priority over the delivery window
                            // for allocationdate.
                            if (posOrderInfo.extractStartTime != null || posOrderInfo.extractEndTime != null)
                            {
                                posOrderInfo.allocationdate =
                                    posOrderInfo.extractStartTime + "—" + posOrderInfo.extractEndTime;
                            }

                            posOrderInfo.orderResource = (String)obj["orderResource"];

                            //提货码
                            try
                            {
                                if (obj.ContainsKey("takeOutBarCode"))
                                {
                                    posOrderInfo.takeOutBarCode = (String)obj["takeOutBarCode"];
                                }

                                if (string.IsNullOrEmpty(posOrderInfo.takeOutBarCode))
                                {
                                    posOrderInfo.takeOutBarCode = "";
                                }
                            }
                            catch
                            {
                                posOrderInfo.takeOutBarCode = "";
                            }
                            // Reached only when every unguarded read in the row succeeded.
                            lstPosOrderInfo.Add(posOrderInfo);
                        }
                        catch (Exception e)
                        {
                            // The null-conditional keeps a missing id from throwing inside the
                            // handler, so logging cannot stop the loop.
                            _log.Error(obj["id"]?.ToString() + "json解析失败", e);
                            continue;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Catches envelope failures and a non-object row; rows already added stay in the
                // returned list.
                _log.Error("ConvertToPosOrder方法出错", e);
            }
            return lstPosOrderInfo;
        }
        /// <summary>
        /// Builds one PosOrderDetail per entry of object.dietOrderDetailShowVoList. There is no
        /// per-item catch, so any unguarded read that throws, such as a missing isPackage, makes
        /// the whole call return null; callers must handle null as well as an empty list. The
        /// remark parameter is the fallback note for lines that carry none.
        /// </summary>
        public static List<PosOrderDetail> ConvertPosOrderDetails(string json, string remark = "")
        {
            // Fallback quantity for lines whose quantity cannot be read.
            int n = 1;
            try
            {
                // The whole raw response is written to the info log on every call.
                _log.Info("手动接单接口返回信息1"+json);
                List<PosOrderDetail> lstPosOrderDetail = new List<PosOrderDetail>();
                JObject jsonMap = JsonUtil.JsonToJObject(json);
                // A failed success check returns the empty list, not null.
                if ("true".Equals((string)jsonMap["success"]))
                {
                    // Starts as an empty array so that a failed lookup below leaves the loop with
                    // zero iterations.
                    JArray jsonArray = new JArray();
                    try
                    {
                        // A missing object makes the indexer throw, which is logged and leaves the
                        // empty array in place.
                        jsonArray = (JArray)((JObject)jsonMap["object"])["dietOrderDetailShowVoList"];
                    }
                    catch (Exception ex)
                    {
                        _log.Error("订单明细转换失误", ex);
                    }
                    // The goods catalogue is loaded once per call, before the loop, and searched
                    // by id for each line.
                    List<Item> listai = ReadAllOpt.GetAllGoodsInfo();
                    for (int i = 0; i < jsonArray.Count; i++)
                    {
                        JObject obj = (JObject)jsonArray[i];
                        PosOrderDetail posOrderDetail = new PosOrderDetail();
                        try
                        {
                            // Lines without a readable goodsId get 0; such lines skip the label
                            // lookup further down and can take the package surcharge rule.
                            posOrderDetail.goodsinfoid = (int)obj["goodsId"];
                        }
                        catch
                        {
                            posOrderDetail.goodsinfoid = 0;
                        }
                        posOrderDetail.goodsinfoname = (string)obj["goodsName"];
                        // Unguarded: a missing isPackage ends the whole call with null.
                        posOrderDetail.ispackage = (bool)obj["isPackage"];
                        try
                        {
                            posOrderDetail.goodspackageid = (int)obj["packageId"];
                        }
                        catch
                        {
                            posOrderDetail.goodspackageid = 0;
                        }
                        // For a package line, the line's name doubles as the package name.
                        if (posOrderDetail.ispackage)
                        {
                            posOrderDetail.goodspackagename = (string)obj["goodsName"];
                        }
                        // Only a missing key maps to false here; any present value goes through
                        // the bool cast.
                        posOrderDetail.isfreeofcharge
                          = obj["isFreeOfCharge"] == null ? false : (bool)obj["isFreeOfCharge"];
                        try
                        {
                            // Missing or unreadable specAddAmount is 0, which also turns off the
                            // per-unit surcharge below.
                            posOrderDetail.specAddAmount = (decimal)obj["specAddAmount"];
                        }
                        catch
                        {
                            posOrderDetail.specAddAmount = 0;
                        }
                        try
                        {
                            // specAddAmount is a surcharge for the whole line, spread over the
                            // units: price 10, specAddAmount 4 and quantity 2 give an actual unit
                            // price of 10 + 4/2 = 12. Without a surcharge the actual price equals
                            // price. Any failure, including quantity 0 dividing by zero, sets it
                            // to 0.
                            if (!string.IsNullOrEmpty((String)obj["specAddAmount"])
                                && posOrderDetail.specAddAmount != 0)
                            {
                                posOrderDetail.salepriceactual = (decimal)obj["price"]+(decimal)obj["specAddAmount"]/(decimal)obj["quantity"];
                            }
                            else
                            {
                                posOrderDetail.salepriceactual = (decimal)obj["price"];
                            }
                        }
                        catch
                        {
                            posOrderDetail.salepriceactual = 0;
                        }
                        try
                        {
                            // saleprice keeps the price without the surcharge, so it can differ
                            // from salepriceactual.
                            posOrderDetail.saleprice = (decimal)obj["price"];
                        }
                        catch
                        {
                            posOrderDetail.saleprice = 0;
                        }
                        try
                        {
                            posOrderDetail.quantity = (decimal)obj["quantity"];
                        }
                        catch
                        {
                            posOrderDetail.quantity = n;
                        }
                        posOrderDetail.size = (string)obj["size"];
                        try
                        {
                            // receivedamount is copied from totalPrice before the package rules,
                            // so zeroing totalamount below does not change it. If a later cast
                            // throws, the catch also zeroes only totalamount.
                            posOrderDetail.totalamount = (decimal)obj["totalPrice"];
                            posOrderDetail.receivedamount = posOrderDetail.totalamount;

                            // A package line without goodsId carries its surcharge in
                            // packageAddAmount. Price 20, packageAddAmount 6 and quantity 3 give
                            // 20 + 6/3 = 22, which becomes both saleprice and salepriceactual, and
                            // packageAddAmount is copied into specAddAmount. The goodsId cast is
                            // unguarded here, so a missing goodsId jumps to the catch.
                            if((int)obj["goodsId"]==0 && (bool)obj["isPackage"] && !string.IsNullOrEmpty((String)obj["packageAddAmount"]) && (decimal)obj["packageAddAmount"] != 0)
                            {
                                posOrderDetail.salepriceactual = (decimal)obj["price"] + (decimal)obj["packageAddAmount"] / (decimal)obj["quantity"];
                                posOrderDetail.specAddAmount = (decimal)obj["packageAddAmount"]; // 当前套餐单做加价价格实际计算规则
                                posOrderDetail.saleprice = posOrderDetail.salepriceactual;
                            }
                            else if ((int)obj["goodsId"] != 0 && (bool)obj["isPackage"])
                            {
                                // A package line with a nonzero goodsId gets zero unit price and
                                // zero total, while receivedamount keeps totalPrice.
                                posOrderDetail.salepriceactual = 0;
                                posOrderDetail.totalamount = 0;
                            }
                        }
                        catch
                        {
                            // Logs the raw totalPrice to help trace which value failed to convert.
                            _log.Info("订单的totalAmount：" + obj["totalPrice"]?.ToString() + "/");
                            posOrderDetail.totalamount = 0;

                        }
                        try
                        {
                            // groupId, groupName and groupType are copied as text through
                            // ToString, so numbers arrive in their string form. An absent key or a
                            // failed read gives an empty string.
                            if (obj.ContainsKey("groupId"))
                            {
                                posOrderDetail.groupId = ((object)obj["groupId"]).ToString();
                            }
                            else
                            {
                                posOrderDetail.groupId = "";
                            }
                        }
                        catch
                        {
                            posOrderDetail.groupId = "";
                        }

                        try
                        {
                            if (obj.ContainsKey("groupName"))
                            {
                                posOrderDetail.groupName = ((object)obj["groupName"]).ToString();
                            }
                            else
                            {
                                posOrderDetail.groupName = "";
                            }
                        }
                        catch
                        {
                            posOrderDetail.groupName = "";
                        }


                        try
                        {
                            if (obj.ContainsKey("groupType"))
                            {
                                posOrderDetail.groupType = ((object)obj["groupType"]).ToString();
                            }
                            else
                            {
                                posOrderDetail.groupType = "";
                            }
                        }
                        catch
                        {
                            posOrderDetail.groupType = "";
                        }
                        // When only a plain specDesc string is present, a one-entry spec array is
                        // built from it with goodsspecId -999 and written back into obj. The
                        // tasteName step below can then read specDescJson either way. The source
                        // JObject is changed in place.
                        if (string.IsNullOrEmpty(obj["specDescJson"]?.ToString())
                            && !string.IsNullOrEmpty(obj["specDesc"]?.ToString()))
                        {
                            var specs = "[{\"optionMode\":0,\"goodsId\":\"\",\"price\":0.0,\"tenantId\":null,\"specGroupId\":null,\"property\":\"" + ((object)obj["specDesc"]).ToString() +"\",\"goodsspecId\":\"-999\",\"specGroupName\":null,\"required\":false}]";
                            obj["specDescJson"] = specs;
                        }
                        posOrderDetail.tasteName = (string)obj["tasteName"];
                        // An empty tasteName is rebuilt by joining each spec entry's property with
                        // commas. Properties Large and Hot give "Large,Hot", and the Substring
                        // drops the trailing comma; it runs only when the list has entries.
                        if (string.IsNullOrEmpty(posOrderDetail.tasteName) && obj["specDescJson"] != null)
                        {
                            string tasteName = "";
                            // JsonUtil turns the spec text into GoodsSpecMach entries; only their
                            // property values are used here.
                            List<GoodsSpecMach> cMaps = JsonUtil.DeserializeJsonToList<GoodsSpecMach>(((object)obj["specDescJson"]).ToString());
                            if (cMaps != null && cMaps.Count > 0)
                            {
                                foreach (GoodsSpecMach cMap in cMaps)
                                {
                                    tasteName = tasteName + cMap.property + ",";
                                }
                                posOrderDetail.tasteName = tasteName.Substring(0, tasteName.Length - 1);
                            }
                        }
                        posOrderDetail.taste = (string)obj["taste"];
                        try
                        {
                            // The line's own remark wins; otherwise the caller's remark parameter,
                            // empty by default, fills in, including when the read throws.
                            if (!string.IsNullOrEmpty((String)obj["remark"]))
                            {
                                posOrderDetail.remark = (string)obj["remark"];
                            }
                            else
                            {
                                posOrderDetail.remark = remark;
                            }
                        }
                        catch
                        {
                            posOrderDetail.remark = remark;
                        }

                        #region //立即打印标签的修改
                        // The label flag is set only for lines with a goodsId. A catalogue match
                        // uses the item's own ispricetag, with null read as false; no match falls
                        // back to the global IsPrintLabel option equalling 1. Lines with goodsId 0
                        // keep ispricetag unassigned.
                        if (posOrderDetail.goodsinfoid != 0)
                        {
                            Item imp = listai.FindAll(x => x.id == posOrderDetail.goodsinfoid).FirstOrDefault();
                            if (imp != null)
                            {
                                posOrderDetail.ispricetag = imp.ispricetag == null ? false : imp.ispricetag;
                            }
                            else
                            {
                                posOrderDetail.ispricetag = CurrReadAllOpt.PosOptPrm.IsPrintLabel == 1;
                            }
                        }
                        #endregion

                        //短信验证时状态改变
                        try
                        {
                            // status goes through the PosConvert helper; a throw there gives 0.
                            posOrderDetail.status = PosConvert.GetValueByObj(obj, "status");
                        }
                        catch
                        {
                            posOrderDetail.status = 0;
                        }
                        // packageCode is stored as retailLocalId.
                        posOrderDetail.retailLocalId = (String)obj["packageCode"];
                        // Each call assigns a new GUID, so parsing the same JSON twice gives
                        // different localid values.
                        posOrderDetail.localid = System.Guid.NewGuid().ToString();
                        lstPosOrderDetail.Add(posOrderDetail);
                    }
                }

                return lstPosOrderDetail;
            }
            catch (Exception e)
            {
                // Any uncaught error ends the whole conversion: lines already built are discarded
                // and null is returned. The failure is logged at info level, not error.
                _log.Info("订单解析", e);
                return null;
            }
        }
        /// <summary>
        /// Reverses Zip: Base64 text to gzip bytes to decompressed bytes to a UTF-8 string, so
        /// UnZip(Zip(s)) returns s. Invalid Base64 throws FormatException and non-gzip data throws
        /// InvalidDataException; neither is caught here.
        /// </summary>
        public static string UnZip(string value)
        {
            //Gzip解压缩
            byte[] bytes = Convert.FromBase64String(value);
            byte[] decompressData;
            using (var memoryStream = new MemoryStream())
            {
                using (var inputStream = new MemoryStream(bytes))
                {
                    using (var gZipStream = new GZipStream(inputStream, CompressionMode.Decompress))
                    {
                        gZipStream.CopyTo(memoryStream);
                        // ToArray runs after CopyTo has drained the gzip stream, so the buffer
                        // holds the full output.
                        decompressData = memoryStream.ToArray();
                    }
                }
            }
            return Encoding.UTF8.GetString(decompressData);
        }

        /// <summary>
        /// Encodes the string as UTF-8, gzips it and returns Base64 text that UnZip turns back into
        /// the same string.
        /// </summary>
        public static string Zip(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            byte[] compressBeforeByte;

            using (var memoryStream = new MemoryStream())
            {
                //Gzip压缩
                using (var gZipStream = new GZipStream(memoryStream, CompressionMode.Compress, true))
                {
                    gZipStream.Write(bytes, 0, bytes.Length);
                }
                // Read only after the gzip stream is disposed, which flushes the final block and
                // footer. Passing leaveOpen as true to the GZipStream keeps memoryStream usable
                // for this call.
                compressBeforeByte = memoryStream.ToArray();
            };
            return Convert.ToBase64String(compressBeforeByte);

        }

        /// <summary>
        /// Parses the flat paged response, with flag, total, timestamp and rows at the top level
        /// and no success check. flag and then nTotal are written first, so a later failure still
        /// leaves them updated. A missing flag throws before either is set and yields an empty
        /// list.
        /// </summary>
        public static List<PosOrderInfo> ConvertToNewPosOrder(string json, 
            ref int nTotal, ref bool flag)
        {

            List<PosOrderInfo> lstPosOrderInfo = new List<PosOrderInfo>();
            try
            {
                // Logs the full payload at debug level on each call.
                _log.Debug("解析后的数据转换字符串："+json);
                JObject jsonObj = JsonUtil.JsonToJObject(json);
                // A bool cast, so a missing or non-boolean flag throws; ConvertToMallPosOrder
                // reads the same key through the numeric helper instead.
                flag = (bool)jsonObj["flag"];
                nTotal = PosConvert.GetValueByObj(jsonObj, "total");
                // The response timestamp replaces the shared CurrReadAllOpt.PosOptPrm.Timestamp
                // only when IsUpdateTimestamp, IsZhiFu and IsDianCan are all false. This happens
                // before the rows are parsed, so row failures do not undo it, and a missing
                // timestamp stores null.
                if (!CurrReadAllOpt.PosOptPrm.IsUpdateTimestamp &&
                    !CurrReadAllOpt.IsZhiFu && 
                    !CurrReadAllOpt.IsDianCan)
                {
                    CurrReadAllOpt.PosOptPrm.Timestamp = (string)jsonObj["timestamp"];

                    _log.Debug("[自动查询订单]更新后时间戳：" + CurrReadAllOpt.PosOptPrm.Timestamp);
                }
                // Rows are read only for a positive total; a total of 0 returns an empty list
                // without touching rows.
                if (nTotal > 0)
                {
                    // A missing rows key with a positive total throws into the outer catch. The
                    // list is then empty, but flag, nTotal and possibly the timestamp are already
                    // updated.
                    JArray jsonArray = (JArray)jsonObj["rows"];
                    for (int i = 0; i < jsonArray.Count; i++)
                    {
                        // As in ConvertToPosOrder, a non-object element throws outside the per-row
                        // try and ends the loop, keeping the rows done so far.
                        JObject obj = (JObject)jsonArray[i];
                        PosOrderInfo posOrderInfo = new PosOrderInfo();
                        try
                        {
                            try
                            {
                                posOrderInfo.printRefundBill = (int)obj["printRefundBill"];
                            }
                            catch (Exception ex)
                            {
                                posOrderInfo.printRefundBill = 1;
                            }
                            posOrderInfo.id = Convert.ToString(obj["id"]);
                            posOrderInfo.allocationdate = (String)obj["allocationDate"];
                            try
                            {
                                posOrderInfo.amount = (int)obj["amount"];
                            }
                            catch
                            {
                                posOrderInfo.amount = 1;
                            }
                            // orderResource is read early in this converter. The field set
                            // otherwise matches ConvertToPosOrder, including the bool casts that
                            // drop a row when absent.
                            posOrderInfo.orderResource = (String)obj["orderResource"];
                            posOrderInfo.appointmentdate = (String)obj["appointmentDate"];
                            posOrderInfo.arrivedate = (String)obj["arriveDate"];
                            posOrderInfo.branchid = PosConvert.GetValueByObj(obj, "branchId");
                            posOrderInfo.branchname = (String)obj["branchName"];
                            posOrderInfo.cashier = (String)obj["cashier"];
                            posOrderInfo.consignee = (String)obj["consignee"];
                            posOrderInfo.createat = Convert.ToDateTime((String)obj["createAt"]);
                            posOrderInfo.createby = (String)obj["createBy"];
                            posOrderInfo.createscore = PosConvert.GetValueByObj(obj, "createScore");
                            try
                            {
                                posOrderInfo.eatpeople = string.IsNullOrEmpty((String)obj["eatPeople"]) ? 0 : (int)obj["eatPeople"];
                            }
                            catch
                            {
                                posOrderInfo.eatpeople = 0;
                            }
                            try
                            {
                                posOrderInfo.eatstatus = (int)obj["eatStatus"];
                            }
                            catch
                            {
                                posOrderInfo.eatstatus = 0;
                            }
                            posOrderInfo.isdeleted = (bool)obj["isDeleted"];
                            posOrderInfo.isfreeofcharge = (bool)obj["isFreeOfCharge"];
                            posOrderInfo.isrefund = (bool)obj["isRefund"];
                            posOrderInfo.isuseprivilege = (bool)obj["isUsePrivilege"];
                            posOrderInfo.tableopenat = (String)obj["tableOpenAt"];
                            try
                            {
                                posOrderInfo.totalamount = (decimal)obj["totalAmount"];
                            }
                            catch
                            {
                                posOrderInfo.totalamount = 0;
                            }
                            try
                            {
                                posOrderInfo.usescore = string.IsNullOrEmpty((String)obj["useScore"]) ? 0 : (int)obj["useScore"];
                            }
                            catch
                            {
                                posOrderInfo.usescore = 0;
                            }

                            posOrderInfo.address = (String)obj["vipAddressName"];
                            posOrderInfo.lastupdateat = (String)obj["lastUpdateAt"];
                            posOrderInfo.lastupdateby = (String)obj["lastUpdateBy"];
                            posOrderInfo.mobilephone = (String)obj["mobilePhone"];
                            posOrderInfo.ordercode = (String)obj["orderCode"];
                            posOrderInfo.elemeorderstatus = (String)obj["elemeorderstatus"];
                            posOrderInfo.meituandayseq = (String)obj["meituanDaySeq"];


                            try
                            {
                                posOrderInfo.ordermode = (int)obj["orderMode"];
                            }
                            catch
                            {
                                posOrderInfo.ordermode = 4;
                            }

                            try
                            {
                                posOrderInfo.elemeSubResource = (int)obj["elemeSubResource"];
                            }
                            catch
                            {
                                posOrderInfo.elemeSubResource = -1;
                            }
                            try
                            {
                                if (obj.ContainsKey("lowIncomeOrder"))
                                {
                                    posOrderInfo.lowIncomeOrder = (bool)obj["lowIncomeOrder"];
                                }
                                else
                                {
                                    posOrderInfo.lowIncomeOrder = false;
                                }
                            }
                            catch
                            {
                                posOrderInfo.lowIncomeOrder = false;
                            }
                            try
                            {
                                if (obj.ContainsKey("orderAttributeModify"))
                                {
                                    posOrderInfo.orderAttributeModify = (String)obj["orderAttributeModify"];
                                }
                                else
                                {
                                    posOrderInfo.orderAttributeModify = "";
                                }
                            }
                            catch
                            {
                                posOrderInfo.orderAttributeModify = "";
                            }

                            try
                            {
                                posOrderInfo.flashordertype = (int)obj["flashOrderType"];
                            }
                            catch
                            {
                                //出现异常值
                                posOrderInfo.flashordertype = null;
                            }
                            try
                            {
                                posOrderInfo.orderstatus = (int)obj["orderStatus"];
                            }
                            catch
                            {
                                posOrderInfo.orderstatus = 1;
                            }
                            posOrderInfo.payat = (String)obj["payAt"];
                            try
                            {
                                posOrderInfo.paystatus = (int)obj["payStatus"];
                            }
                            catch
                            {
                                posOrderInfo.paystatus = 0;
                            }
                            posOrderInfo.poscode = (String)obj["posCode"];
                            try
                            {
                                var receivedAmount = (String)obj["receivedAmount"];
                                posOrderInfo.receivedamount = string.IsNullOrEmpty(receivedAmount) ? 0 : (decimal)obj["receivedAmount"];

                                try
                                {
                                    var discountAmount = (String)obj["discountAmount"];
                                    posOrderInfo.discountamount = string.IsNullOrEmpty(discountAmount) ? 0 : (decimal)obj["discountAmount"];
                                }
                                catch
                                {
                                    posOrderInfo.discountamount = 0;
                                }
                            }
                            catch
                            {
                                posOrderInfo.receivedamount = 0;
                            }
                            posOrderInfo.remark = (String)obj["remark"];
                            posOrderInfo.tablecode = (String)obj["tableCode"];
                            posOrderInfo.vipid = PosConvert.GetValueByObjLong(obj, "vipId");

                            posOrderInfo.payway = PosConvert.GetValueByObj(obj, "payWay");
                            /*订单中的新增字段*/
                            try
                            {
                                posOrderInfo.confirmOrderSource = (String)obj["confirmOrderSource"] == null
                                    ? 0 : Convert.ToInt32((String)obj["confirmOrderSource"]);
                            }
                            catch
                            {
                                posOrderInfo.confirmOrderSource = 0;
                            }
                            posOrderInfo.shippingStatus = (String)obj["shippingStatus"];
                            posOrderInfo.deliveryType = (String)obj["deliveryType"] == null
                                    ? 0 : Convert.ToInt32((String)obj["deliveryType"]);
                            posOrderInfo.subscribeDeliveryStartTime = (String)obj["subscribeDeliveryStartTime"];
                            posOrderInfo.subscribeDeliveryEndTime = (String)obj["subscribeDeliveryEndTime"];
                            if (posOrderInfo.subscribeDeliveryStartTime != null || posOrderInfo.subscribeDeliveryEndTime != null)
                            {
                                posOrderInfo.allocationdate =
                                    posOrderInfo.subscribeDeliveryStartTime + "—" + posOrderInfo.subscribeDeliveryEndTime;
                            }

                            posOrderInfo.deliveryAt = (String)obj["deliveryAt"];
                            posOrderInfo.riderReceivedAt = (String)obj["riderReceivedAt"];
                            posOrderInfo.pickAt = (String)obj["pickAt"];
                            posOrderInfo.dispatcherName = (String)obj["dispatcherName"];
                            posOrderInfo.dispatcherMobile = (String)obj["dispatcherMobile"];
                            posOrderInfo.deliverFee = (String)obj["deliverFee"];
                            posOrderInfo.packageFee = (String)obj["packageFee"];
                            posOrderInfo.extractStartTime = (String)obj["extractStartTime"];
                            posOrderInfo.extractEndTime = (String)obj["extractEndTime"];

                            if (posOrderInfo.extractStartTime != null || posOrderInfo.extractEndTime != null)
                            {
                                posOrderInfo.allocationdate =
                                    posOrderInfo.extractStartTime + "—" + posOrderInfo.extractEndTime;
                            }

                            //提货码
                            try
                            {
                                if (obj.ContainsKey("takeOutBarCode"))
                                {
                                    posOrderInfo.takeOutBarCode = (String)obj["takeOutBarCode"];
                                }

                                if (string.IsNullOrEmpty(posOrderInfo.takeOutBarCode))
                                {
                                    posOrderInfo.takeOutBarCode = "";
                                }
                            }
                            catch
                            {
                                posOrderInfo.takeOutBarCode = "";
                            }
                            lstPosOrderInfo.Add(posOrderInfo);
                        }
                        catch (Exception e)
                        {
                            // Logs the failing row's id, when present, and moves on to the next
                            // row.
                            _log.Error(obj["id"]?.ToString() + "json解析失败", e);
                            continue;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // flag and nTotal keep whatever was assigned before the failure.
                _log.Error("ConvertToNewPosOrder方法出错", e);
            }
            return lstPosOrderInfo;
        }

        /// <summary>
        /// Same envelope handling as ConvertToNewPosOrder, but each row is deserialized whole into
        /// MallPosOrderInfo by JsonUtil instead of copied field by field. Missing fields therefore
        /// take whatever that deserializer gives, not the fixed defaults used above.
        /// </summary>
        public static List<MallPosOrderInfo> ConvertToMallPosOrder(string json,
            ref int nTotal, ref bool flag)
        {

            List<MallPosOrderInfo> lstMallPosOrderInfo = new List<MallPosOrderInfo>();
            try
            {
                JObject jsonObj = JsonUtil.JsonToJObject(json);
                // flag comes from the numeric helper: a result of 0 means false and any other
                // value means true.
                flag = PosConvert.GetValueByObj(jsonObj, "flag") == 0 ? false : true;
                nTotal = PosConvert.GetValueByObj(jsonObj, "total");
                if (!CurrReadAllOpt.PosOptPrm.IsUpdateTimestamp &&
                    !CurrReadAllOpt.IsZhiFu &&
                    !CurrReadAllOpt.IsDianCan)
                {
                    // Same three-flag condition as ConvertToNewPosOrder for updating the shared
                    // timestamp, without the debug log.
                    CurrReadAllOpt.PosOptPrm.Timestamp = (string)jsonObj["timestamp"];
                }
                if (nTotal > 0)
                {
                    JArray jsonArray = (JArray)jsonObj["rows"];
                    for (int i = 0; i < jsonArray.Count; i++)
                    {
                        JObject obj = (JObject)jsonArray[i];
                        // The new instance is overwritten by the deserialized one; a row that
                        // fails to deserialize is logged with its id and skipped.
                        MallPosOrderInfo posOrderInfo = new MallPosOrderInfo();
                        try
                        {
                            // Each row is turned back into JSON text and deserialized, so the
                            // field mapping lives in MallPosOrderInfo and JsonUtil rather than in
                            // this method.
                            posOrderInfo = JsonUtil.JsonToObject<MallPosOrderInfo>(obj.ToString());
                            lstMallPosOrderInfo.Add(posOrderInfo);
                        }
                        catch (Exception e)
                        {
                            _log.Error(obj["id"]?.ToString() + "json解析失败", e);
                            continue;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                _log.Error("ConvertToMallPosOrder方法出错", e);
            }
            // Never null; it can be shorter than the rows array when rows fail.
            return lstMallPosOrderInfo;
        }
    }
}
