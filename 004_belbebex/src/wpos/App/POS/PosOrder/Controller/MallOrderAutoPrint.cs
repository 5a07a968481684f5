/*
 * Downloads every mini-program order page by page, plays a voice prompt for the orders not yet
 * printed, prints each of them as a receipt and reports each one back to the server as printed.
 * SetInit drives the run: GetPosOrderList fills tempOrderInfos by recursing over pages, then
 * SetInit filters, announces and prints. The mapping from order to PosOrderInfo is the same as the
 * one the order screen's print button uses.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using System;
using System.Collections.Generic;
using System.IO;

namespace belbebex.wpos.App.POS.PosOrder.Controller
{
    /// <summary>
    /// 小程序订单自动打印
    /// </summary>
    public class MallOrderAutoPrint
    {
        /// <summary>
        /// Orders gathered over all downloaded pages. The list is reset at the start of each
        /// download run and then narrowed to unprinted orders.
        /// </summary>
        List<MallPosOrderInfo> tempOrderInfos;
        /// <summary>
        /// ConvertToMallPosOrder sets these for each page: nTotal decides whether that page's
        /// orders are added, and flag asks for another page.
        /// </summary>
        private int nTotal = 0;
        private bool flag = false;
        private static readonly ILog _log = LogManager.GetLogger(typeof(MallOrderAutoPrint));
        PosPrintController posPrintController;
        /// <summary>
        /// 构造
        /// </summary>
        public MallOrderAutoPrint()
        {
            posPrintController = new PosPrintController();
        }

        public void SetInit()
        {
            // CanContinueReceiveAppOrder is cleared before downloading and is not set back in this
            // class.
            CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder = false;
            //获取所有新的订单信息
            GetPosOrderList(0);
            if (tempOrderInfos != null && tempOrderInfos.Count > 0)
            {
                tempOrderInfos = tempOrderInfos.FindAll(p => p.isPrinted == false);
                // The sound plays only when there are unprinted orders and Voice_ModelType is
                // above 0. It is requested once per order when Voice_MiniProgrmOrder is on;
                // otherwise 0 is passed as the play count.
                if (tempOrderInfos.Count > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0)
                {
                    //产生声音结果
                    int nPlayTimes = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_MiniProgrmOrder ? tempOrderInfos.Count : 0;
                    _log.Debug("声音播报：" + tempOrderInfos.Count.ToString() + " 条");
                    TtsUtil.PlayVoiceTimes(Directory.GetCurrentDirectory() + "/Data/Sounds/扫码点餐自动接单.mp3", nPlayTimes);
                }
                //打印订单
                foreach (MallPosOrderInfo g in tempOrderInfos)
                {
                    // The callback is built here but started only after the order's receipt has
                    // been printed.
                    Action act = () =>
                    {
                        string result = PosApi.MallprintedBillCallBack(g.orderId);
                        _log.Debug(result);
                    };
                    PosOrderInfo order = new PosOrderInfo();
                    order.address = g.consigneeAddress;
                    order.amount = Convert.ToInt32(g.quantity);
                    order.branchid = Convert.ToInt32(g.branchId);
                    order.cashier = CurrUserLogin.CurrentUserRight.CashierName;
                    order.confirmOrderSource = Convert.ToInt32(g.orderSource);
                    order.consignee = g.vipName;
                    order.createat = g.createdAt;
                    order.createby = g.vipName;
                    order.discountamount = g.discountAmount;
                    order.id = g.id;
                    // payStatus 4 marks a refund with orderstatus 6, and any other value gives
                    // orderstatus 10. payStatus 1 gives paystatus 1, and anything else gives 3.
                    order.isrefund = g.payStatus == 4;
                    order.mobilephone = g.vipPhone;
                    order.ordercode = g.orderCode;
                    order.ordermode = 0;
                    order.elemeSubResource = -1;
                    order.lowIncomeOrder = false;
                    order.orderAttributeModify = "";
                    order.orderstatus = g.payStatus == 4 ? 6 : 10;
                    // "HH" is the 24-hour clock.
                    order.payat = g.payAt.ToString("yyyy-MM-dd HH:mm:ss");
                    order.paystatus = g.payStatus == 1 ? 1 : 3;
                    order.payway = Convert.ToInt32(g.payWay);
                    order.receivedamount = g.receivedAmount;
                    order.tenantid = Convert.ToInt32(g.tenantId);
                    order.totalamount = g.totalAmount;
                    order.TransTerminal = Convert.ToInt32(belbebex.pos.constant.CTransTerminal.APP);

                    List<PosOrderDetail> details = new List<PosOrderDetail>();
                    if (g.orderDetails != null)
                    {
                        foreach (var item in g.orderDetails)
                        {
                            PosOrderDetail d = new PosOrderDetail();
                            d.cashierdiscount = Convert.ToDecimal(item.discountAmount);
                            d.goodsinfoid = Convert.ToInt32(item.goodsId);
                            d.goodsinfoname = item.goodsName;
                            d.id = Convert.ToInt32(item.goodsId);
                            d.isrefund = g.payStatus == 4;
                            d.quantity = Convert.ToDecimal(item.quantity);
                            d.receivedamount = Convert.ToDecimal(item.receivedAmount);
                            d.saleprice = Convert.ToDecimal(item.originalPrice);
                            d.salepriceactual = Convert.ToDecimal(item.actualPrice);
                            d.totalamount = Convert.ToDecimal(item.totalAmount);
                            d.ispricetag = false;

                            details.Add(d);
                        }
                    }
                    posPrintController.OrderPrint(order, PosConvert.ConvertToListObject(details), 2, false, false);
                    // Each order is reported as printed asynchronously after its receipt is
                    // printed, and the result is only logged.
                    act.BeginInvoke(null, null);

                }
            }
        }


        /// <summary>
        /// i is zero-based on entry and is sent one-based. A call with 0 resets the list and
        /// requests page 1 with 100 orders per page, and each page that sets flag calls again for
        /// the next page. A response whose isSuccess is not "True" ends the chain and keeps the
        /// pages already gathered.
        /// </summary>
        private void GetPosOrderList(int i)
        {
            if (i == 0)
            {
                tempOrderInfos = new List<MallPosOrderInfo>();
            }
            i++;
            string responseValue = PosApi.DownloadMallOrder(i, "100", false);

            JObject jobj = JsonUtil.JsonToJObject(responseValue);
            // The JSON value is read as a string, so a boolean true compares equal to "True".
            if ("True" == (string)jobj["isSuccess"])
            {

                // The data field is unzipped and converted to orders, and nTotal and flag are
                // updated by reference.
                List<MallPosOrderInfo> orderInfo = DownloadPosOrder.ConvertToMallPosOrder(DownloadPosOrder.UnZip((string)jobj["data"]), ref nTotal, ref flag);
                if (nTotal > 0)
                {
                    tempOrderInfos.AddRange(orderInfo);
                }
                if (flag)
                {
                    GetPosOrderList(i);
                }

            }
        }

    }
}
