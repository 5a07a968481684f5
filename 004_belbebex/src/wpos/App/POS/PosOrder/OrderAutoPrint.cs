/*
 * Polls the server for the last four hours of orders and drives automatic acceptance, printing,
 * voice prompts, table refresh and refund handling for them. SetInit is the entry point. It
 * refills _tempOrderInfos through GetPosOrderList and hands a copy back for alert checks. It
 * updates the shared voice counters on CurrUserLogin.CurrReadAllOpt and, in table mode, sends
 * scan-to-table orders to DealAppOrWxOrder and DealPayOrder while the message channel is down. It
 * then accepts paid orders, prints them on background threads and passes refunds to
 * handleRefundOrder. UpdateTTSTimes, UpdateDeliveryCapacityShortage and UpdateLowincomOrderCnt
 * recount from the list left by the latest SetInit, while PrintAlertTicket and
 * WaitingOrderAutoPeiSong work on their own inputs: change alerts, and delivery rows waiting in
 * the local PosOrderWaitPeiSong table.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.pos.extension;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.wpos.App.POS.POSMain.Controller;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace belbebex.wpos.App.POS.PosOrder
{
    /// <summary>
    /// Each instance keeps its own fetched order list, paging values and print controller. Worker
    /// threads started by SetInit use the instance's posPrintController, while handleRefundOrder
    /// gives each of its threads a controller of its own.
    /// </summary>
    public class OrderAutoPrint
    {

        static readonly ILog _log = LogManager.GetLogger(typeof(OrderAutoPrint));
        /// <summary>
        /// Local store access, used to read print records from the past day, to record each paid
        /// order once it has been handled, and to lower the low-income counter on refunds.
        /// </summary>
        private PosOrderBc _posOrderBc;

        /// <summary>
        /// Reloaded for every paid order in SetInit from print records since one day ago; it is
        /// only used to skip orders whose id already appears there.
        /// </summary>
        private List<PosOrderInfo> _printOrderInfos;

        /// <summary>
        /// Orders from the latest poll. GetPosOrderList replaces the list on page 0 and appends
        /// further pages, and every counting and filtering step in this class reads from it.
        /// </summary>
        private List<PosOrderInfo> _tempOrderInfos = new List<PosOrderInfo>();

        /// <summary>
        /// Both are filled through ref by DownloadPosOrder.ConvertToNewPosOrder; flag set to true
        /// tells GetPosOrderList that another page is waiting. GetNewPosOrderList overwrites them
        /// as well.
        /// </summary>
        private int nTotal;
        private bool flag;


        /// <summary>
        /// These three status strings are the values sent to ChangeOrderStatusRetry. Which one an
        /// order receives depends on its mode, the table-mode setting and the auto-delivery flag,
        /// as traced in SetInit.
        /// </summary>
        private const string PosOrderStatusYishoudao = "ORDERSTATUS_YIJIEDAN";
        private string PosOrderStatusPaisongZhong = "ORDERSTATUS_PAISONGZHONG";
        private const string PosOrderStatusPaisong = "ORDERSTATUS_YIPAISONG";
        /// <summary>
        /// Static, so every instance shares the same table-order service object.
        /// </summary>
        private static PosTableBc _posTableBc = new PosTableBc();
        public OrderAutoPrint()
        {
            _posOrderBc = new PosOrderBc();
            posPrintController = new PosPrintController();
        }

        private PosPrintController posPrintController;

        private POSMain.Controller.NewPosMainChooseController _newPosMainChooseController;
        /// <summary>
        /// lstAlert receives a deep copy of the fetched orders (or null), so the caller can check
        /// alerts without seeing the changes made below. isTTS picks whether the
        /// delivery-capacity-shortage count is added to the stored count or replaces it. The
        /// optional controller supplies the message-channel state and the counting helpers.
        /// </summary>
        public void SetInit(ref List<PosOrderInfo> lstAlert, bool isTTS = true, POSMain.Controller.NewPosMainChooseController _posMainChooseController = null)
        {
            _newPosMainChooseController = _posMainChooseController;
            // Cleared at the start and set back to true only after a paid order finishes the
            // acceptance pass without an exception, so it stays false when no order got that far
            // in this round.
            CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder = false;

            // wxOds must exist even outside table mode, because CheckExistNeedDearOrder receives
            // its count, which is then 0.
            List<PosOrderInfo> appOrders = new List<PosOrderInfo>();
            List<PosOrderInfo> wxOds = new List<PosOrderInfo>();
            List<PosOrderInfo> paiedOreders = new List<PosOrderInfo>();

            // Page 0 clears _tempOrderInfos before fetching, so each call starts from a fresh
            // four-hour window.
            GetPosOrderList(0);

            //检测需要做提示的订单
            lstAlert = _tempOrderInfos == null ? null : JsonUtil.DeepCopy(_tempOrderInfos);

            // A temporary controller is built when none was supplied; only its counting methods
            // are used.
            POSMain.Controller.NewPosMainChooseController countController = _newPosMainChooseController ?? new POSMain.Controller.NewPosMainChooseController();
            // Starting number of voice prompts owed for this poll. Each app, WeChat or paid order
            // handled below takes one off, and the remainder is added to TTSTimes at the end of
            // the paid-order block.
            int totalNeedPlayTTsTimesCnt = countController.GetTTsTimesCntFromList(_tempOrderInfos);
            int cntOfLowIncomOrder = countController.GetLowIncomOrderCnt(_tempOrderInfos);
            // The low-income count replaces the previous value instead of adding to it.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.LowIncomeOrderTimes = cntOfLowIncomOrder;

            int cntOfElmDeliveryCapacityShortageOrder = countController.GetElmDeliveryCapacityShortageCnt(_tempOrderInfos);
            // Example: a stored count of 2 and 1 new shortage order gives 3 when isTTS is true and
            // 1 when it is false. When this poll has no shortage orders, the stored value is left
            // as it was.
            if (cntOfElmDeliveryCapacityShortageOrder>0)
            {
                if (isTTS)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes += cntOfElmDeliveryCapacityShortageOrder;
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes = cntOfElmDeliveryCapacityShortageOrder;
                } 
            }

            // Stays false when table mode is off or no controller was passed, which sends table
            // orders down the polling path in this method.
            bool isConnected = false;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                if (_newPosMainChooseController != null)
                {
                    // While the channel reports that it is connected, the scan-to-table handling
                    // below is skipped, as the log text states; polling takes over only when the
                    // channel is missing or down.
                    var messageChannel = _newPosMainChooseController.GetMessageChannel();
                    isConnected = messageChannel != null && messageChannel.IsConnected;
                }
                _log.Info("轮询接单,当前mqtt连接状态:" + isConnected.ToString());
                if (!isConnected)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder == 1)
                    {
                        _log.Info("开始获取APP订单");
                        // Mode 0 orders with pay way 5 go to DealAppOrWxOrder, which further keeps
                        // only those dated today.
                        appOrders = _tempOrderInfos.FindAll(p => p.ordermode == 0 && (p.orderstatus == 1 || !isConnected) && p.payway == 5).ToList();
                        if (appOrders.Count > 0)
                        {
                            DealAppOrWxOrder(appOrders, isConnected);
                            // Only status-1 orders were counted as owing a prompt, so only they
                            // are taken off the voice count. Example: 3 matched orders, 2 of them
                            // at status 1, lower the count by 2.
                            if (isConnected)
                            {
                                totalNeedPlayTTsTimesCnt -= appOrders.Count;
                            }
                            else
                            {
                                totalNeedPlayTTsTimesCnt -= appOrders.FindAll(x => x.orderstatus == 1).Count;
                            }
                        }
                        // Paid mode 0 orders tied to a table go to DealPayOrder, which finishes,
                        // clears or closes the local table order according to orderstatus.
                        var paytoEatOrders = _tempOrderInfos.FindAll(x => x.ordermode == 0 && x.paystatus == 1 && !string.IsNullOrEmpty(x.tablecode));
                        if (paytoEatOrders != null && paytoEatOrders.Count > 0)
                        {
                            DealPayOrder(paytoEatOrders);
                        }

                    }

                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder == 1)
                    {
                        _log.Info("开始获取微信【扫桌台码、已下单、未付款】订单");

                        // Unpaid mode 1 orders with pay way 5 and a table code. The size of this
                        // list is later passed to CheckExistNeedDearOrder.
                        wxOds = _tempOrderInfos.FindAll(p => p.ordermode == 1 && p.payway == 5 && p.paystatus == 0 && !string.IsNullOrEmpty(p.tablecode) && ((p.orderstatus == 1 || !isConnected)));
                        if (wxOds.Count > 0)
                        {
                            DealAppOrWxOrder(wxOds, isConnected);
                            if (isConnected)
                            {
                                totalNeedPlayTTsTimesCnt -= wxOds.Count;
                            }
                            else
                            {
                                totalNeedPlayTTsTimesCnt -= wxOds.FindAll(x => x.orderstatus == 1).Count;
                            }
                        }

                        // Paid mode 1 table orders take the same settle-or-close path as the mode
                        // 0 ones above.
                        var paytoEatOrders = _tempOrderInfos.FindAll(x => x.ordermode == 1 && x.paystatus == 1 && !string.IsNullOrEmpty(x.tablecode));
                        if (paytoEatOrders != null && paytoEatOrders.Count > 0)
                        {
                            DealPayOrder(paytoEatOrders);
                        }
                    }
                }
                else
                {
                    _log.Info("mqtt连接状态正常不处理扫码点餐");
                }
            }
            // Runs on every poll, outside the table-mode block, so the pending-order flags are
            // refreshed even when wxOds stayed empty.
            CheckExistNeedDearOrder(wxOds.Count);

            //后结先吃自动接单
            paiedOreders = _tempOrderInfos.FindAll(p => (p.ordermode == 1 || p.ordermode == 2 || p.ordermode == 4 || p.ordermode == 11 || p.ordermode == 12 || p.ordermode == 6 || p.ordermode == 7 || p.ordermode == 14 || p.ordermode == 16) && p.orderstatus == 1 && p.paystatus == 1);
            if (paiedOreders.Count > 0)
            {
                foreach (PosOrderInfo order in paiedOreders)
                {
                    // In table mode with a live message channel, table-bound orders are left to
                    // that channel; they are not printed here and do not lower the voice count.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && isConnected && !string.IsNullOrEmpty(order.tablecode))
                    {
                        _log.DebugFormat("后结先付后吃订单，桌台：{0}，订单id：{1}，mqtt连接正常自动接单无需处理", order.tablecode, order.id);
                        continue;
                    }
                    // Print records from the last day are reloaded for each order. An id found
                    // there is skipped without touching the voice count or the record insert.
                    _printOrderInfos = _posOrderBc.GetPrintPosSale(DateTime.Now.AddDays(-1));
                    if (_printOrderInfos.Find(pp => pp.id == order.id) != null)
                    {
                        continue;
                    }
                    try
                    {
                        string tableName = "";
                        // The detail download gets one retry when the first response's success
                        // field is not the string "true"; the second response is used whatever it
                        // contains.
                        string OrderResponse = PosApi.DownloadOrderDetail(order.id);
                        JObject jsonOrderResponse = JsonUtil.JsonToJObject(OrderResponse);
                        if (!"true".Equals((string)jsonOrderResponse["success"]))
                        {
                            OrderResponse = PosApi.DownloadOrderDetail(order.id);
                        }
                        // The order remark is passed to the converter along with the detail JSON,
                        // and handlePackage then moves each package header in front of its items
                        // and zeroes the item prices.
                        List<PosOrderDetail> tempList = DownloadPosOrder.ConvertPosOrderDetails(OrderResponse, order.remark);
                        tempList = handlePackage(tempList);
                        // DeskNoCopy on the shared trade info gets the table's display name, or
                        // the raw table code when the table is not in the local list, or an empty
                        // string for orders without a table.
                        if (string.IsNullOrEmpty(order.tablecode))
                        {
                            CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = "";
                        }
                        else
                        {
                            var tab = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == order.tablecode).FirstOrDefault();
                            if (tab != null)
                            {
                                CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = tab.Name;
                                tableName = tab.Name;
                            }
                            else
                            {
                                CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = order.tablecode;
                            }
                        }
                        // tableName is only set from a known table. Otherwise the daily sequence
                        // number is used, and the label prints with an empty name when both are
                        // missing.
                        if (string.IsNullOrEmpty(tableName))
                        {
                            if (order.meituandayseq != null && !string.IsNullOrEmpty(order.meituandayseq))
                            {
                                tableName = order.meituandayseq;
                            }
                        }
                        // IsSucc decides between printing on a worker thread and the failure
                        // branch. It becomes true only when the server confirms the order or
                        // accepts a status change.
                        bool IsSucc = false;

                        // Low-income delivery-platform orders are not accepted here. An alert
                        // ticket prints when ComparePosOrderAlert allows it for this order code,
                        // and IsSucc stays false. The failure branch below also skips its sound
                        // for these orders because it checks lowIncomeOrder.
                        if ((order.ordermode == (int)OrderModeEnum.MeiTuan || order.ordermode == (int)OrderModeEnum.Eleme|| order.ordermode == (int)OrderModeEnum.Elema2 || order.ordermode == (int)OrderModeEnum.JdWaiMai) && order.lowIncomeOrder == true)
                        {
                            if (PosFuncPub.ComparePosOrderAlert(order.ordercode, PosOrderAlertType.LowTotalAlert, ""))
                            {
                                posPrintController.PrintLowTotalAlert(order);
                            }
                        }
                        else if (order.ordermode == (int)OrderModeEnum.MeiTuan || order.ordermode == (int)OrderModeEnum.Eleme || order.ordermode == (int)OrderModeEnum.Elema2 || order.ordermode == (int)OrderModeEnum.JdWaiMai)
                        {
                            // Other delivery-platform orders are confirmed through the aggregation
                            // API. Success needs isSuccess to read as "True", which is what a JSON
                            // true becomes when cast to string.
                            string ConfirmResp = PosApi.PolymerizationConfirmOrder(order.id);
                            var poolymerizationConfirm = JsonUtil.JsonToJObject(ConfirmResp);
                            _log.Debug($"第三方外卖自定接单 json={ConfirmResp}");
                            if ("True".Equals((string)poolymerizationConfirm["isSuccess"]))
                            {
                                try
                                {
                                    IsSucc = true;
                                }
                                catch (Exception e)
                                {
                                    _log.Error("第三方外卖自定接单 错误=", e);

                                }

                            }
                        }
                        else if (order.ordermode == 4 || order.ordermode == 2 || order.ordermode == 11 || order.ordermode == 12)
                        {
                            // Modes 4 and 12, and mode 11 unless flashordertype is 2, go straight
                            // to the delivering status when auto delivery is on. An order already
                            // at CusmorReviced gets no status change, so IsSucc stays false for
                            // it.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong && order.orderstatus != (int)OrderStatusEnum.CusmorReviced && (order.ordermode == 4 || (order.ordermode == 11 && order.flashordertype != 2) || order.ordermode == 12))
                            {
                                JObject Changeresult = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(order.id, PosOrderStatusPaisongZhong, out bool response));
                                // Success is either the out flag from ChangeOrderStatusRetry or a
                                // "true" success field in the JSON it returned.
                                if (response == true || ("true".Equals((string)Changeresult["success"])))
                                {
                                    IsSucc = true;
                                }
                            }
                            else if (order.orderstatus != (int)OrderStatusEnum.CusmorReviced)
                            {
                                JObject Changeresult = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(order.id, PosOrderStatusYishoudao, out bool response));
                                if (response == true || ("true".Equals((string)Changeresult["success"])))
                                {
                                    IsSucc = true;
                                    // Scan-to-table orders accepted while the message channel is
                                    // down are also moved on to the third status; the result of
                                    // that call is not checked.
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !isConnected && !string.IsNullOrEmpty(order.tablecode))
                                    {
                                        _posTableBc.ChangeOrderStatusRetry(order.id, PosOrderStatusPaisong, out _);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Modes not matched above are accepted in table mode; outside table
                            // mode they are moved straight to the third status.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            {
                                JObject Changeresult = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(order.id, PosOrderStatusYishoudao, out bool response));
                                if (response == true || ("true".Equals((string)Changeresult["success"])))
                                {
                                    IsSucc = true;
                                    if (ReadAllOpt.isScanOrder && !isConnected && !string.IsNullOrEmpty(order.tablecode))
                                    {
                                        _posTableBc.ChangeOrderStatusRetry(order.id, PosOrderStatusPaisong, out _);
                                    }
                                }
                                // This change runs whether or not acceptance succeeded. It never
                                // runs together with the scan-order change above, because it needs
                                // the opposite condition, and it is skipped when manual table
                                // clearing is on.
                                if (!(ReadAllOpt.isScanOrder && !isConnected && !string.IsNullOrEmpty(order.tablecode)) && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai)
                                    _posTableBc.ChangeOrderStatusRetry(order.id, PosOrderStatusPaisong, out _);

                            }
                            else
                            {
                                // Outside table mode only this single status change decides
                                // IsSucc.
                                JObject Changeresult = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(order.id, PosOrderStatusPaisong, out bool response));
                                if (response == true || ("true".Equals((string)Changeresult["success"])))
                                {
                                    IsSucc = true;
                                }
                            }
                        }
                        if (IsSucc)
                        {
                            // Runs on a background thread, so printing and sound playback do not
                            // hold up the poll. It captures this iteration's order, tempList and
                            // tableName, which are all declared inside the loop.
                            void mythread()
                            {
                                _log.DebugFormat("Thread start: '{0}'", "接单打印");
                                // Voice plays for every order when table mode is off, and only for
                                // orders without a table when it is on. Scan and mini-program
                                // sources share one sound; delivery platforms each get their own,
                                // except at orderstatus 11 or 12.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0)
                                {

                                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && string.IsNullOrEmpty(order.tablecode)))
                                    {
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceScanEnum.Contains(order.orderResource) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods == true
                                        || ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceMiniProEnum.Contains(order.orderResource) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_MiniProgrmOrder == true)))
                                        {
                                            TtsUtil.PlayVoiceTimes(System.IO.Directory.GetCurrentDirectory() + "/Data/Sounds/扫码点餐自动接单.mp3");
                                        }
                                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceWaiMaiEnum.Contains(order.orderResource) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder == true)
                                        {
                                            if (order.ordermode == (int)OrderModeEnum.MeiTuan && order.orderstatus != 11 && order.orderstatus != 12)
                                            {
                                                TtsUtil.PlayVoiceTimes(System.IO.Directory.GetCurrentDirectory() + "/Data/Sounds/美团自动接单.MP3");
                                            }
                                            if ((order.ordermode == (int)OrderModeEnum.Elema2 || order.ordermode == (int)OrderModeEnum.Eleme) && order.orderstatus != 11 && order.orderstatus != 12)
                                            {
                                                TtsUtil.PlayVoiceTimes(System.IO.Directory.GetCurrentDirectory() + "/Data/Sounds/饿了么自动接单.MP3");
                                            }
                                            if ((order.ordermode == (int)OrderModeEnum.JdWaiMai) && order.orderstatus != 11 && order.orderstatus != 12)
                                            {
                                                TtsUtil.PlayVoiceTimes(System.IO.Directory.GetCurrentDirectory() + "/Data/Sounds/京东外卖自动接单.MP3");
                                            }
                                        }
                                    }
                                }
                                //堂食
                                if (order.ordermode == 1 || (order.ordermode == 11 && order.flashordertype == 1))
                                {
                                    // Ticket type 2 is used here, and table orders also get a
                                    // pickup ticket. Rows with goodsinfoid -9999 are left off
                                    // kitchen and pickup tickets but stay on the full receipt.
                                    posPrintController.ChudaOrder(order, PosConvert.ConvertToListObject(tempList.FindAll(v => v.goodsinfoid != -9999)), 2);
                                    if (!string.IsNullOrEmpty(order.tablecode))
                                    {
                                        posPrintController.TakeGoodOrder(order, PosConvert.ConvertToListObject(tempList.FindAll(v => v.goodsinfoid != -9999)), 2);
                                    }
                                }
                                //餐厅外卖
                                else if (order.ordermode == 2 || (order.ordermode == 11 && order.flashordertype == 2))
                                {
                                    // Mode 2, and mode 11 with flashordertype 2, use kitchen
                                    // ticket type 3.
                                    posPrintController.ChudaOrder(order, PosConvert.ConvertToListObject(tempList.FindAll(v => v.goodsinfoid != -9999)), 3);
                                }
                                else if (order.ordermode == 0)
                                {
                                    posPrintController.ChudaOrder(order, PosConvert.ConvertToListObject(tempList.FindAll(v => v.goodsinfoid != -9999)), 2);
                                }
                                else if (order.ordermode == (int)OrderModeEnum.MeiTuan || order.ordermode == (int)OrderModeEnum.Eleme || order.ordermode == (int)OrderModeEnum.Elema2 || order.ordermode == (int)OrderModeEnum.JdWaiMai)
                                {
                                    //第三方外卖
                                    posPrintController.ChudaOrder(order, PosConvert.ConvertToListObject(tempList.FindAll(v => v.goodsinfoid != -9999)), 1);

                                    posPrintController.OrderPrint(order, PosConvert.ConvertToListObject(tempList), 1);
                                    // After the kitchen ticket and receipt, auto delivery runs
                                    // only when UseChuCan is off and the platform is not one of
                                    // the Eleme modes. It either sends now or queues the order.
                                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseChuCan && order.ordermode != (int)OrderModeEnum.Elema2 && order.ordermode != (int)OrderModeEnum.Eleme)
                                    {
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong)
                                        {
                                            // BeiCanTime is passed as the preparation window. A
                                            // failed check stores the order in the local waiting
                                            // table, which WaitingOrderAutoPeiSong picks up once
                                            // that window has passed.
                                            if (PosFuncPub.OrderBeiCanTimeCheck(order, CurrUserLogin.CurrReadAllOpt.PosOptPrm.BeiCanTime))
                                            {
                                                var sendResponse = PosApi.PolymerizationSend(order.id, "", "");
                                                var poolymerization = JsonUtil.JsonToJObject(sendResponse);
                                                // A missing `isSuccess` is treated as a failed send.
                                                if ((bool?)poolymerization["isSuccess"] == true)
                                                    order.orderstatus = (int)(OrderStatusEnum.CusmorReviced);
                                            }
                                            else
                                            {
                                                PosFuncPub.InsertWaitingPeiSongOrder(order);
                                            }
                                        }

                                    }

                                }
                                else
                                {
                                    // Orders reaching here use kitchen type 1 and a receipt: any
                                    // mode not handled above, plus mode 11 with a flashordertype
                                    // other than 1 or 2. Auto delivery then moves orders outside
                                    // modes 4, 12 and non-2 mode 11 to delivering; those modes
                                    // were moved before the thread started.
                                    posPrintController.ChudaOrder(order, PosConvert.ConvertToListObject(tempList.FindAll(v => v.goodsinfoid != -9999)), 1);
                                    posPrintController.OrderPrint(order, PosConvert.ConvertToListObject(tempList), 1);
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong)
                                    {
                                        if (!(order.ordermode == 4 || (order.ordermode == 11 && order.flashordertype != 2) || order.ordermode == 12))
                                        {
                                            JObject Changeresult = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(order.id, PosOrderStatusPaisongZhong, out bool response));
                                            if (response == true || ("true".Equals((string)Changeresult["success"])))
                                            {
                                                order.orderstatus = (int)(OrderStatusEnum.CusmorReviced);
                                            }
                                        }

                                    }
                                }


                                // Label printing receives only price-tag rows; a null ordermode or
                                // elemeSubResource is passed as -1.
                                posPrintController.WaiMaijieDanLabel(tempList.FindAll(v => v.ispricetag == true), order.ordercode, tableName, order.remark, (int)(order.ordermode == null ? -1 : order.ordermode), (int)(order.elemeSubResource == null ? -1 : order.elemeSubResource));
                                // Mode 1 and mode 2 orders, and mode 11 with flashordertype 1 or
                                // 2, get an extra receipt with the extra flags set when still at
                                // status 1 and paystatus 1. The earlier branches for these modes
                                // never change orderstatus, so every such order that got here
                                // matches.
                                if ((order.ordermode == 1 || (order.ordermode == 2) || (order.ordermode == 11 && (order.flashordertype == 1 || (order.flashordertype == 2)))) && order.orderstatus == 1 && order.paystatus == 1)
                                {
                                    posPrintController.OrderPrint(order, PosConvert.ConvertToListObject(tempList), 0, false, true);
                                }
                                _log.DebugFormat("Thread end: '{0}'", "接单打印");
                            }
                            // IsBackground lets the process exit without waiting for unfinished
                            // print work.
                            new Thread(mythread) { IsBackground = true }.Start();
                        }
                        else
                        {
                            // A failed acceptance plays the failure sound only outside table mode
                            // and not for low-income orders, which the low-income branch leaves
                            // unaccepted.
                            if (order.lowIncomeOrder != true && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                TtsUtil.PlayVoiceTimes(System.IO.Directory.GetCurrentDirectory() + "/Data/Sounds/扫码点餐自动接单失败.mp3");
                        }

                        // After processing, the order's tablecode is replaced by the table's
                        // display name. lstAlert was deep-copied earlier, so it keeps the code.
                        var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(p => p.Code == order.tablecode);
                        if (table != null)
                        {
                            order.tablecode = table.Name;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception during download, acceptance or thread start is logged. It
                        // skips the record insert and the voice-count decrement, so the order does
                        // not count as handled in this pass.
                        _log.Error("打印" + order.ordercode + "订单出错：" + ex);

                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            TtsUtil.PlayVoiceTimes(System.IO.Directory.GetCurrentDirectory() + "/Data/Sounds/扫码点餐自动接单失败.mp3");
                        continue;
                    }
                    // Reached after both successful and failed acceptance, so in either case the
                    // order is recorded and takes one prompt off the voice count.
                    _posOrderBc.InsertOrderInfo(order.id, order.ordercode);
                    totalNeedPlayTTsTimesCnt--;
                    CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder = true;
                }
                // Leftover prompts are added only when the poll had paid orders to process; a poll
                // without them leaves TTSTimes unchanged here.
                if (totalNeedPlayTTsTimesCnt > 0)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSTimes += totalNeedPlayTTsTimesCnt;
                }
            }

            //更新退款订单
            var refundOrders = _tempOrderInfos.FindAll(p => (p.ordermode == 6 || p.ordermode == (int)OrderModeEnum.Eleme || p.ordermode == (int)OrderModeEnum.Elema2 || p.ordermode == (int)OrderModeEnum.JdWaiMai) && p.orderstatus == 10 && (p.paystatus == 2 || p.paystatus == 3));
            // Refund candidates are mode 6 or Eleme, Elema2 and JdWaiMai orders with orderstatus
            // 10 and paystatus 2 or 3.
            if (refundOrders.Count > 0)
            {
                handleRefundOrder(refundOrders);
            }

            //三方运力不足提醒
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0&& CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder)
            {
                // Repeat counts are the shared counters set at the start of this call: the
                // low-income count is this poll's alone, while the shortage count may include
                // earlier polls when isTTS was true.
                TtsUtil.PlayVoiceTimes(System.IO.Directory.GetCurrentDirectory() + "/Data/Sounds/饿了么运力不足.MP3", CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes,4);
                TtsUtil.PlayVoiceTimes(System.IO.Directory.GetCurrentDirectory() + "/Data/Sounds/低实收外卖订单.MP3", CurrUserLogin.CurrReadAllOpt.PosOptPrm.LowIncomeOrderTimes, 4);
            }
        }

        /// <summary>
        /// paystatus 2 only plays a cancel sound. paystatus 3 calls the server callback unless
        /// printRefundBill is 2, and on a SUCCESS result it updates local state and prints refund
        /// tickets on a worker thread. One try block covers the whole loop, so an exception stops
        /// the remaining orders.
        /// </summary>
        public void handleRefundOrder(List<PosOrderInfo> listPosOrderInfo)
        {
            try
            {
                foreach (var order in listPosOrderInfo)
                {
                    if (order.orderstatus == 10 && order.paystatus == 2)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder == true)
                            TtsUtil.PlayVoiceTimes(System.IO.Directory.GetCurrentDirectory() + "/Data/Sounds/tts_cancel_order.mp3");
                    }
                    else if (order.orderstatus == 10 && order.paystatus == 3)//已退款
                    {
                        if (order.printRefundBill != 2)
                        {
                            // The callback result must be the string SUCCESS; any other result
                            // leaves the order without local changes or printing.
                            var callBackResponse = PosApi.CallBack(order.id);
                            var callback = JsonUtil.JsonToJObject(callBackResponse);
                            if ("SUCCESS".Equals((string)callback["result"]))
                            {
                                PosFuncPub.DelWaitingPeiSongOrder(order.ordercode);//删除配送集合中订单
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder == true)
                                    TtsUtil.PlayVoiceTimes(System.IO.Directory.GetCurrentDirectory() + "/Data/Sounds/tts_cancel_order_notification.mp3");
                                // A refunded low-income delivery-platform order lowers the stored
                                // low-income count by one.
                                if (order.ordermode.Equals((int)OrderModeEnum.MeiTuan) || order.ordermode.Equals((int)OrderModeEnum.Eleme) || order.ordermode.Equals((int)OrderModeEnum.Elema2)|| order.ordermode.Equals((int)OrderModeEnum.JdWaiMai))//美团退款则减少低单数
                                {
                                    if (order.lowIncomeOrder == true)
                                    {
                                        _posOrderBc.SubLowIncomTimes(1);
                                    }
                                }

                                // Details are downloaded again here without the retry used
                                // elsewhere.
                                var orderResponse = PosApi.DownloadOrderDetail(order.id);
                                List<PosOrderDetail> poList = DownloadPosOrder.ConvertPosOrderDetails(orderResponse, order.remark);
                                order.paystatus = 3;
                                order.isrefund = true;
                                // Each refunded order gets its own controller, which is captured
                                // by the thread below instead of the instance field.
                                PosPrintController posPrintController = new PosPrintController();
                                foreach (var item in poList)
                                {
                                    item.isrefund = true;
                                    // receivedamount becomes price times quantity rounded to two
                                    // places, with a null price counted as 0 and a null quantity
                                    // as 1. Example: 12.5 × 2 gives 25.00, and a price of 8 with a
                                    // null quantity gives 8.
                                    item.receivedamount = Math.Round((item.salepriceactual ?? 0) * (item.quantity ?? 1), 2);
                                }

                                void mythread()
                                {
                                    _log.DebugFormat("Thread start: '{0}'", "handleRefundOrder");
                                    // The refund receipt, kitchen ticket (type 0) and labels print
                                    // only when the cancel ticket reports success. The deep copies
                                    // give the kitchen and label printers row lists of their own.
                                    if (posPrintController.PrintOrderCancel(order))
                                    {
                                        posPrintController.OrderPrint(order, PosConvert.ConvertToListObject(poList), 1);
                                        posPrintController.ChudaOrder(order, PosConvert.ConvertToListObject(JsonUtil.DeepCopy(poList.FindAll(v => v.goodsinfoid != -9999))), 0);
                                        //退单 美团拉取订单标签详情
                                        var address = order.tablecode;
                                        // The label name falls back from the table code to the
                                        // daily sequence number.
                                        if (string.IsNullOrEmpty(address))
                                        {
                                            address = order.meituandayseq;
                                        }
                                        posPrintController.WaiMaijieDanLabel(JsonUtil.DeepCopy(poList.FindAll(v => v.ispricetag == true)), order.ordercode, address, order.remark, (int)(order.ordermode == null ? -1 : order.ordermode), (int)(order.elemeSubResource == null ? -1 : order.elemeSubResource));

                                    }
                                    _log.DebugFormat("Thread end: '{0}'", "handleRefundOrder");
                                }
                                new Thread(mythread) { IsBackground = true }.Start();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("refundOrder", e);
            }
        }

        /// <summary>
        /// Reorders and rewrites the detail list in place and returns the same list. The outer loop
        /// walks a copied list of package headers (ispackage with goodsinfoid 0), so Remove and
        /// Insert on orderdetailList do not disturb the iteration. Running the list through twice
        /// does not prefix names a second time.
        /// </summary>
        public List<PosOrderDetail> handlePackage(List<PosOrderDetail> orderdetailList)
        {
            //替换成主套品
            foreach (var pack in orderdetailList.FindAll(v => v.ispackage && v.goodsinfoid == 0).ToList())
            {
                int index;
                // Rows sharing the header's retailLocalId, header included, in list order.
                List<PosOrderDetail> packageSonList = orderdetailList.FindAll(v => v.retailLocalId == pack.retailLocalId).ToList();
                int status;
                try
                {
                    // The header's status is copied to every row of the package; a value that
                    // Convert cannot turn into an int becomes 0.
                    status = Convert.ToInt32(pack.status);
                }
                catch
                {
                    status = 0;
                }
                int i = 0;
                foreach (var v in packageSonList)
                {
                    // On the first row, the header moves to that row's position, so it ends up in
                    // front of its items. Example: [item1, header, item2] becomes [header, item1,
                    // item2]; when the header already comes first, nothing moves.
                    if (i == 0)
                    {
                        index = orderdetailList.IndexOf(v);
                        orderdetailList.Remove(pack);
                        orderdetailList.Insert(index, pack);
                    }
                    i++;
                    if (v.goodsinfoid != 0)
                    {
                        // Item names get the "(套)" prefix unless they already start with a
                        // parenthesis, and item sale prices are set to zero; the header row keeps
                        // its own price.
                        if (v.goodsinfoname.Substring(0, 1) != "(")
                        {
                            v.goodsinfoname = "(套)" + v.goodsinfoname;
                        }
                        v.salepriceactual = 0;
                        v.saleprice = 0;
                    }
                    v.status = status;

                }

            }
            return orderdetailList;
        }
        /// <summary>
		/// 获取订单信息
		/// </summary>
		/// <param name="currentPage"></param>
		private void GetPosOrderList(int currentPage)
        {
            // Pages through results recursively. With currentPage 0 it clears the list and asks
            // for page 1 with up to 50 orders from the last four hours; each time flag comes back
            // true it recurses and asks for page 2, 3 and so on.
            if (currentPage == 0)
            {
                _tempOrderInfos = new List<PosOrderInfo>();
            }

            currentPage++;
            string responseInfo = PosApi.DownloadOrder(DateTime.Now.AddHours(-4), DateTime.Now, currentPage, "50");
            _log.InfoFormat("下载订单信息：currentPage={0}, response={1}", currentPage, responseInfo);
            var posJObject = JsonUtil.JsonToJObject(responseInfo);
            List<PosOrderInfo> POInfos = new List<PosOrderInfo>();
            // flag is reset before each page, so a response whose isSuccess is not "True" ends the
            // paging.
            flag = false;
            if ("True" == (string)posJObject["isSuccess"])
            {
                POInfos = DownloadPosOrder.ConvertToNewPosOrder(DownloadPosOrder.UnZip((string)posJObject["data"]), ref nTotal, ref flag);
            }
            if (POInfos.Count > 0)
            {
                _tempOrderInfos.AddRange(POInfos);
            }
            if (flag)
            {
                GetPosOrderList(currentPage);
            }
        }
        /// <summary>
        /// Fetches only the first page of up to 50 orders and returns it without touching
        /// _tempOrderInfos; it still overwrites nTotal and flag.
        /// </summary>
        public List<PosOrderInfo> GetNewPosOrderList()
        {
            string responseInfo = PosApi.DownloadOrder(DateTime.Now.AddHours(-4), DateTime.Now, 1, "50");
            _log.Info("GetNewPosOrderList 下载订单信息：" + responseInfo);
            var posJObject = JsonUtil.JsonToJObject(responseInfo);
            List<PosOrderInfo> POInfos = new List<PosOrderInfo>();
            if ("True" == (string)posJObject["isSuccess"])
            {
                POInfos = DownloadPosOrder.ConvertToNewPosOrder(DownloadPosOrder.UnZip((string)posJObject["data"]), ref nTotal, ref flag);
            }
            return POInfos;
        }

        /// <summary>
        /// Brings scan-to-table orders into the local table state: it queues their tables for
        /// refresh and updates their table order header and details from the server. It sets
        /// IsExistAppOrWxOrder to tell the caller whether tables changed.
        /// </summary>
        private void DealAppOrWxOrder(List<PosOrderInfo> poList, bool isConnected)
        {
            List<PosOrderInfo> orders = new List<PosOrderInfo>();
            // The first order's mode picks the filter for the whole list. Both calls in SetInit
            // pass a list of one mode and only when it has at least one order.
            if (poList.FirstOrDefault().ordermode == 0)
            {
                // App orders count as today's by their allocationdate string, parsed with
                // DateTime.Parse. Table orders count by createat and must not use pay way 1.
                orders = poList.FindAll(p => (p.orderstatus == 1 || !isConnected) && DateTime.Parse(p.allocationdate).Date == DateTime.Now.Date);
            }
            else
            {
                orders = poList.FindAll(p => (p.orderstatus == 1 || !isConnected) && p.createat.Date == DateTime.Now.Date && p.payway != 1);
            }
            if (orders.Count == 0)
            {
                // No orders for today clears IsExistAppOrWxOrder and stops.
                CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder = false;
                return;
            }
            _log.Info("开始处理订单");
            // IsUpdateTimestamp is cleared during processing. It is set back to true only when the
            // user is on the ordering or payment screen, where processing stops at once.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsUpdateTimestamp = false;
            foreach (var orderInfo in orders)
            {
                if (CurrUserLogin.CurrReadAllOpt.IsZhiFu || CurrUserLogin.CurrReadAllOpt.IsDianCan)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsUpdateTimestamp = true;
                    _log.Debug("当前属于点餐或支付界面终止接收订单");
                    return;
                }
                _log.Info("开始处理桌台" + orderInfo.tablecode + "的订单明细");
                _log.Info("订单信息" + JsonUtil.ObjectToJson(orderInfo));
                var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == orderInfo.tablecode).FirstOrDefault();
                if (table != null)
                {
                    // The table is queued for refresh before the server query, so it refreshes
                    // even when the checks below fail.
                    AddNewTablControl(table);
                    // Table order details are queried with type 3; only a result with the same id
                    // and status 1 or 2 updates the local table.
                    var tableOrder = _posTableBc.QueryTableOrderDetail(orderInfo.id.Obj2Int(), 3);
                    if (tableOrder != null && tableOrder.id == orderInfo.id)
                    {

                        if (tableOrder.orderStatus == 1 || tableOrder.orderStatus == 2)
                        {

                            // The order header is written only when the table does not already
                            // list this order as processing, so repeated polls do not rewrite it;
                            // detail info is loaded every time.
                            if (table.processingOrderList.FindAll(x => x.orderId == orderInfo.id).FirstOrDefault() == null)
                            {
                                //跟新订单头信息
                                _posTableBc.ChangeTableOrderId(orderInfo.tablecode, orderInfo.id, tableOrder.orderCode, false, tableOrder.tableOpenAt, tableOrder.eatPeople.GetValueOrDefault());
                            }
                            _posTableBc.GetTableOrderInfo(orderInfo.id, table, tableOrder);
                        }
                    }

                    // Set for any order whose table is known locally, even when its details were
                    // not loaded.
                    CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder = true;
                }
            }
        }
        /// <summary>
        /// Adds the table to the shared refresh list only when it is not already there; both
        /// branches reach the same result.
        /// </summary>
        public void AddNewTablControl(PosTableControl table)
        {

            if (CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Count > 0)
            {
                if (!CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Contains(table))
                {
                    CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Add(table);
                }
            }
            else
                CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Add(table);
        }
        /// <summary>
        /// list only serves as a null check; the count comes from _tempOrderInfos, so this reflects
        /// the last SetInit fetch and adds to TTSTimes rather than replacing it.
        /// </summary>
        public void UpdateTTSTimes(List<PosOrderInfo> list)
        {
            if (list != null)
            {
                int totalNeedPlayTTsTimesCnt = 0;
                if (_newPosMainChooseController == null)
                {
                    POSMain.Controller.NewPosMainChooseController _posMainChooseController = new POSMain.Controller.NewPosMainChooseController();
                    totalNeedPlayTTsTimesCnt = _posMainChooseController.GetTTsTimesCntFromList(_tempOrderInfos);
                }
                else
                {
                    totalNeedPlayTTsTimesCnt = _newPosMainChooseController.GetTTsTimesCntFromList(_tempOrderInfos);
                }

                CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSTimes += totalNeedPlayTTsTimesCnt;
            }
        }

        /// <summary>
        /// Replaces the shortage counter with a count over _tempOrderInfos from the last fetch; the
        /// supplied controller must not be null.
        /// </summary>
        public void UpdateDeliveryCapacityShortage(List<PosOrderInfo> list,POSMain.Controller.NewPosMainChooseController _posMainChooseController)
        {
            int cntOfElmDeliveryCapacityShortageOrder = _posMainChooseController.GetElmDeliveryCapacityShortageCnt(_tempOrderInfos);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes = cntOfElmDeliveryCapacityShortageOrder;
        }

        /// <summary>
        /// Replaces the low-income counter with a count over _tempOrderInfos from the last fetch,
        /// using the supplied controller.
        /// </summary>
        public void UpdateLowincomOrderCnt(List<PosOrderInfo> list, POSMain.Controller.NewPosMainChooseController _posMainChooseController)
        {
            int cntOfLowIncomOrder = _posMainChooseController.GetLowIncomOrderCnt(_tempOrderInfos);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.LowIncomeOrderTimes = cntOfLowIncomOrder;
        }


        /// <summary>
        /// 订单更改自动打印厨打单和备注信息打印
        /// </summary>
        /// <param name="OrderListAlert"></param>
        public void PrintAlertTicket(List<PosOrderInfo> OrderListAlert)
        {
            // Only delivery-platform orders with a non-empty orderAttributeModify JSON array are
            // examined. Each entry's type selects a memo reprint, a booking-time slip or a
            // preparation slip.
            try
            {
                if (OrderListAlert == null || OrderListAlert.Count == 0)
                {
                    return;
                }
                var orderListAlertOfChange = OrderListAlert.FindAll(x => { return !string.IsNullOrEmpty(x.orderAttributeModify) && (x.ordermode == (int)OrderModeEnum.MeiTuan || x.ordermode == (int)OrderModeEnum.JdWaiMai || x.ordermode == (int)OrderModeEnum.Eleme || x.ordermode == (int)OrderModeEnum.Elema2); });
                if (orderListAlertOfChange == null || orderListAlertOfChange.Count == 0)
                {
                    return;
                }
                orderListAlertOfChange.ForEach(x =>
                {
                    try
                    {
                        // A parse failure or a missing data field throws into the per-order catch,
                        // which logs it and moves on to the next order.
                        var jarr = JArray.Parse(x.orderAttributeModify);
                        if (jarr != null)
                        {
                            foreach (JObject childJobject in jarr)
                            {
                                string type = (string)childJobject["type"];
                                if (type == "1")//订单备注更改
                                {
                                    // Changes are handled only for MeiTuan and JdWaiMai orders at
                                    // MarketSureOrder, or Eleme and Elema2 orders at
                                    // CusmorReviced; other statuses are ignored.
                                    if ((x.ordermode == (int)OrderModeEnum.MeiTuan || x.ordermode == (int)OrderModeEnum.JdWaiMai) && x.orderstatus == (int)OrderStatusEnum.MarketSureOrder
                                        || ((x.ordermode == (int)OrderModeEnum.Eleme || x.ordermode == (int)OrderModeEnum.Elema2) && x.orderstatus == (int)OrderStatusEnum.CusmorReviced)
                                        )
                                    {
                                        string newValue = (string)(childJobject["data"])["newValue"];
                                        string oldValue = (string)(childJobject["data"])["oldValue"];
                                        // ComparePosOrderAlert takes the order code, the alert
                                        // type and the new memo, and printing for this change
                                        // happens only when it returns true.
                                        if (PosFuncPub.ComparePosOrderAlert(x.ordercode, PosOrderAlertType.ChangeMemo, newValue))
                                        {
                                            //打印前去拉下订单详情
                                            var OrderResponse = PosApi.DownloadOrderDetail(x.id);
                                            JObject jsonOrderResponse = JsonUtil.JsonToJObject(OrderResponse);
                                            if (!"true".Equals((string)jsonOrderResponse["success"]))
                                            {
                                                OrderResponse = PosApi.DownloadOrderDetail(x.id);
                                            }
                                            // The new memo is passed as the remark, so the
                                            // reprinted tickets show the changed text.
                                            List<PosOrderDetail> orderDetailList = DownloadPosOrder.ConvertPosOrderDetails(OrderResponse, newValue);
                                            if (orderDetailList == null || orderDetailList.Count == 0)
                                            {
                                                _log.Debug("订单未获取到商品明细，无法打印厨打单。订单号:" + x.ordercode);
                                            }
                                            else
                                            {
                                                orderDetailList = handlePackage(orderDetailList);
                                                // The kitchen ticket and the receipt each take
                                                // ReadAllOpt._alertPrintLock separately, so other
                                                // code holding that lock can print between them.
                                                lock (ReadAllOpt._alertPrintLock)
                                                {
                                                    posPrintController.ChudaOrder(x, PosConvert.ConvertToListObject(orderDetailList.FindAll(v => v.goodsinfoid != -9999)), 1, true, true, oldValue);
                                                }
                                                lock (ReadAllOpt._alertPrintLock)
                                                {
                                                    posPrintController.OrderPrint(x, PosConvert.ConvertToListObject(orderDetailList), 1, true, false);
                                                }
                                            }
                                            // The memo-change slip prints even when no goods rows
                                            // were found.
                                            posPrintController.PrintOrderChangeMemo(x, newValue, oldValue);
                                        }
                                    }
                                }
                                else if (type == "2")//要求提前配送订单预约时间更改
                                {
                                    if ((x.ordermode == (int)OrderModeEnum.MeiTuan || x.ordermode == (int)OrderModeEnum.JdWaiMai) && x.orderstatus == (int)OrderStatusEnum.MarketSureOrder
                                        || ((x.ordermode == (int)OrderModeEnum.Eleme || x.ordermode == (int)OrderModeEnum.Elema2) && x.orderstatus == (int)OrderStatusEnum.CusmorReviced)
                                        )
                                    {
                                        string newValue = (string)(childJobject["data"])["newValue"];
                                        string oldValue = (string)(childJobject["data"])["oldValue"];
                                        // The booking-time slip is gated on the new time value, in
                                        // the same way as the memo change.
                                        if (PosFuncPub.ComparePosOrderAlert(x.ordercode, PosOrderAlertType.ChangeBookingTime, newValue))
                                        {
                                            posPrintController.PrintOrderChangeBookingTime(x, newValue, oldValue);
                                        }
                                    }
                                }
                                else if (type == "3")//订单备餐提醒
                                {
                                    // Preparation alerts are gated and printed using
                                    // data.oldValue; newValue is not read for this type.
                                    if (x.orderstatus != 26)//等于26 表示已作废，不予处理
                                    {
                                        string oldValue = (string)(childJobject["data"])["oldValue"];
                                        if (PosFuncPub.ComparePosOrderAlert(x.ordercode, PosOrderAlertType.PreparationAlert, oldValue))
                                        {
                                            posPrintController.PrintFoodPreparationAlert(x, oldValue);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch(Exception e1) { _log.Error("PrintAlertTicket中判断订单出现异常。单号："+x.ordercode, e1); }
                });
            }
            catch (Exception ex)
            {
                _log.Error("PrintAlertTicket出错。", ex);

            }
        }

        /// <summary>
        /// 自动下发达达
        /// </summary>
        public void WaitingOrderAutoPeiSong()
        {
            // The cutoff is now minus BeiCanTime minutes. Example: at 12:30 with BeiCanTime 10,
            // rows created at or before 12:20 are due.
            DateTime waitTimeFromDb = DateTime.Now.AddMinutes(-CurrUserLogin.CurrReadAllOpt.PosOptPrm.BeiCanTime);
            List<PosOrderWaitPeiSong> posOrderWaitPeiSongs = new List<PosOrderWaitPeiSong>();
            try
            {
                // The connection is opened if it is closed and is disposed after the query; the
                // sends happen after the database scope has ended.
                using (System.Data.IDbConnection connection = ReadAllOpt.GetConnection())
                {
                    using (CashierDataContext cashierdb = new CashierDataContext(connection))
                    {
                        if (cashierdb.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            cashierdb.Connection.Open();
                        }
                        List<PosOrderWaitPeiSong> list = cashierdb.PosOrderWaitPeiSong.Where(x => x.createAt <= waitTimeFromDb).ToList();
                        if (list != null && list.Count() > 0)
                        {
                            posOrderWaitPeiSongs = list;
                        }
                        else
                        {
                            // When nothing is due, the method returns early from inside the using
                            // blocks.
                            return;
                        }
                    }
                }

                if (posOrderWaitPeiSongs.Count == 0)
                {
                    return;
                }
                posOrderWaitPeiSongs.ForEach(x =>
                {
                    try
                    {
                        // A successful send removes the waiting row. A missing isSuccess makes the
                        // bool cast throw, which the per-row catch logs, leaving the row queued.
                        var roll8Resonponse = PosApi.PolymerizationSend(x.id, "", "");
                        var poolymerization = JsonUtil.JsonToJObject(roll8Resonponse);
                        if ((bool)poolymerization["isSuccess"])
                        {
                            PosFuncPub.DelWaitingPeiSongOrder(x.orderCode);
                            _log.Debug("等待配送的订单自动配送成功，单号：" + x.orderCode);
                        }
                        else
                        {
                            // On a failed send, the order detail is checked. Any status other than
                            // MarketSureOrder or CareerAcceptOrder counts as handled and removes
                            // the row; otherwise the row stays for the next run.
                            var orderdetailresponse = PosApi.DownloadOrderDetail(x.id);
                            var orderdetail = JsonUtil.JsonToJObject(orderdetailresponse);
                            if (!"true".Equals((string)orderdetail["success"]))
                            {
                                _log.Debug("等待配送的订单自动配送失败，单号：" + x.orderCode);
                            }
                            else
                            {
                                try
                                {
                                    int orderStatus = (int)((JObject)orderdetail["object"])["orderStatus"];
                                    if (orderStatus != (int)OrderStatusEnum.MarketSureOrder && orderStatus != (int)OrderStatusEnum.CareerAcceptOrder)
                                    {
                                        PosFuncPub.DelWaitingPeiSongOrder(x.orderCode);
                                        _log.Debug("等待配送的订单自动配后查询订单状态认为成功，状态：" + orderStatus.ToString()+ "，单号：" + x.orderCode);
                                    }
                                }
                                catch (Exception e1)
                                {
                                    _log.Error("等待配送的订单自动配送异常失败，单号：" + x.orderCode, e1);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _log.Error("等待配送的订单自动配送时出现错误,单号："+x.orderCode, e);
                    }
                });

            }
            catch (Exception e)
            {
                _log.Error("等待配送的订单自动配送时出现错误.", e);
            }
        }

        /// <summary>
        /// Sets the pending-order flags from non-mode-0 orders at status 1. With WeChat orders on,
        /// the flag is false only when every such order was counted in WxCount; otherwise it is
        /// true whenever one exists. Example: 3 pending and WxCount 3 gives false and 0; 3 pending
        /// and WxCount 1 gives true and 3.
        /// </summary>
        private void CheckExistNeedDearOrder(int WxCount)
        {
            List<PosOrderInfo> needjiedanInfos = _tempOrderInfos.FindAll(p => p.ordermode != 0 && p.orderstatus == 1).ToList();

            PosOrderInfo posOrderInfo = new PosOrderInfo();
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder == 1)
            {
                if (needjiedanInfos.Count == WxCount)
                {
                    posOrderInfo = null;
                }
            }
            else
            {
                posOrderInfo = needjiedanInfos.FirstOrDefault();
            }
            // NeedJieDanOrders is replaced only when there are pending orders, so a poll without
            // any keeps the previous list.
            if (needjiedanInfos.FirstOrDefault() != null)
            {
                CurrUserLogin.CurrReadAllOpt.NeedJieDanOrders = needjiedanInfos;
            }
            if (posOrderInfo != null)
            {

                CurrUserLogin.CurrReadAllOpt.IsExistOrder = true;
                CurrUserLogin.CurrReadAllOpt.ExistOrderNumber = needjiedanInfos.Count;

            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.IsExistOrder = false;
                CurrUserLogin.CurrReadAllOpt.ExistOrderNumber = 0;
            }
        }

        /// <summary>
        /// Syncs paid table orders into local table state: settled orders finish and may clear the
        /// table, and orders at status 5, 7 or 4 close locally. Like DealAppOrWxOrder, it stops as
        /// soon as the user is on the ordering or payment screen.
        /// </summary>
        private void DealPayOrder(List<PosOrderInfo> payOrderInfos)
        {
            if (payOrderInfos == null || payOrderInfos.Count <= 0)
                return;
            foreach (PosOrderInfo payOrderInfo in payOrderInfos)
            {
                if (CurrUserLogin.CurrReadAllOpt.IsZhiFu || CurrUserLogin.CurrReadAllOpt.IsDianCan)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsUpdateTimestamp = true;
                    _log.Debug("当前属于点餐或支付界面终止桌台订单处理");
                    return;
                }

                PosTableControl table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == payOrderInfo.tablecode).FirstOrDefault();
                if (table != null)
                {
                    // Status 2 only acts when a matching local sale order exists for this table.
                    if (payOrderInfo.orderstatus == 2)
                    {
                        //已结账，需要处理清台
                        var posSaleOrder = _posTableBc.GetPosSaleOrderBySalecode(payOrderInfo.ordercode, table.Id);
                        if (posSaleOrder != null)
                        {
                            bool isUptTable = false;
                            // Unless the local sale order is still marked IsToPay, the table order
                            // is finished, and for orders this POS created the online bill prints
                            // after a matching detail query.
                            if (!posSaleOrder.IsToPay)
                            {
                                isUptTable = true;
                                _posTableBc.TableOrderFinish(payOrderInfo.id, table.Code);
                                //只有POS自己发起的线上订单，才可以调用小票打印
                                if (payOrderInfo.poscode == CurrUserLogin.PosCode)
                                {
                                    var tableOrder = _posTableBc.QueryTableOrderDetail(payOrderInfo.id.Obj2Int(), 3);
                                    if (tableOrder != null && tableOrder.id == payOrderInfo.id)
                                    {
                                        _log.DebugFormat("当前POS接单，同步订单：{0}为已支付，结账单打印", payOrderInfo.ordercode);
                                        _posTableBc.OnlineBillPrint(tableOrder, table);
                                    }
                                }
                            }
                            // Orders from this POS clear the table automatically unless manual
                            // clearing is on; orders from other terminals are never cleared here.
                            if (payOrderInfo.poscode == CurrUserLogin.PosCode)
                            {
                                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai)
                                {
                                    isUptTable = true;
                                    _log.DebugFormat("当前POS接单，订单：{0}，结账自动清台", payOrderInfo.ordercode);
                                    _posTableBc.TableClearance(payOrderInfo.id, table.Code, payOrderInfo.ordercode, true);
                                }
                                else
                                {
                                    _log.DebugFormat("当前POS接单，本地订单：{0}，未开启结账自动清台参数，无需处理自动清台操作", payOrderInfo.ordercode);
                                }
                            }
                            // The table is refreshed only when it was finished or cleared above.
                            if (isUptTable)
                            {
                                AddNewTablControl(table);
                                CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder = true;
                            }

                        }
                        else
                        {
                            _log.DebugFormat("本地订单：{0}不存在或已结束，无需处理清台操作", payOrderInfo.ordercode);
                        }
                    }
                    else if (payOrderInfo.orderstatus == 5 || payOrderInfo.orderstatus == 7 || payOrderInfo.orderstatus == 4)
                    {
                        //已清台 or 已退款 or 作废订单
                        var posSaleOrder = _posTableBc.GetPosSaleOrderBySalecode(payOrderInfo.ordercode, table.Id);
                        // A local sale order is closed and its table order id reset, and the table
                        // is queued for refresh; orders without a local match are only logged.
                        if (posSaleOrder != null)
                        {
                            AddNewTablControl(table);
                            //关闭本地订单（仅修改本地数据库订单状态）
                            _posTableBc.TableOrderClose(payOrderInfo.id, table.Code);
                            //避免桌台订单图标已显示相应状态
                            _posTableBc.ChangeTableOrderId("", payOrderInfo.id, "", true, "", 0);
                            CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder = true;
                        }
                        else
                        {
                            _log.DebugFormat("本地订单：{0}不存在或已结束，无需处理清台操作", payOrderInfo.ordercode);
                        }
                    }
                }
            }
        }
    }
}
