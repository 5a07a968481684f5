/*
 * Reverses a completed sale, either as a refund or, when antiCheckout is true, as an
 * anti-checkout. RefundSale first rejects a missing sale, one already refunded or cancelled, and a
 * counted-card sale. It then shows the refund configuration dialog over the form passed to the
 * constructor. After the user confirms, it settles the linked table order: on scan-order tables it
 * asks the remote service to mark the order delivered, otherwise it clears the local order
 * directly. Last it writes the refund with the payments chosen in the dialog, returning whether
 * every step succeeded, with strResult holding the reason for a failure.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosBill
{
    /// <summary>
    /// 账单服务，处理与账单相关的操作
    /// </summary>
    public class BillService
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(BillService));
        /// <summary>
        /// Owner window for the refund dialog, so the dialog shows modally over the caller's form.
        /// </summary>
        private readonly Form _ownerForm;
        private readonly PosReportBC _posReportBc = new PosReportBC();
        private readonly PosTableBc _posTableBc = new PosTableBc();

        public BillService(Form form)
        {
            _ownerForm = form;
        }

        /// <summary>
        /// 执行退单操作，包括退款配置和清台流程（扫码订单处理）
        /// </summary>
        /// <param name="currentPosSale">当前要退单的账单</param>
        /// <param name="strResult">退单结果信息</param>
        /// <param name="antiCheckout">是否为反结账操作（会影响辅助数据的方向）</param>
        /// <returns>退单是否成功</returns>
        public bool RefundSale(PosSale currentPosSale, out string strResult, bool antiCheckout = false)
        {
            // Assigned first because an out parameter must be set on every path; success and a
            // cancelled dialog both leave it empty.
            strResult = string.Empty;

            // 验证账单状态
            if (currentPosSale == null)
            {
                strResult = "请先选择账单";
                return false;
            }

            if (currentPosSale.isrefund || currentPosSale.iscancel)
            {
                strResult = "该账单已经退单！请先选择其他账单！";
                return false;
            }

            // 次卡消费不能退单
            if (currentPosSale.remark != null && currentPosSale.remark.Equals("次卡X消费"))
            {
                // Only the message wording depends on antiCheckout; the check is an exact,
                // case-sensitive match on the whole remark text.
                strResult = antiCheckout ? "次卡消费，无法进行反结账" : "次卡消费，无法进行退单";
                return false;
            }

            // Debug log: start refund
            _log.Debug("当前被退单据：" + currentPosSale.salecode);

            // 使用退款配置对话框处理退款
            using (FrmNewConfigRefund frmRefund = new FrmNewConfigRefund(antiCheckout, false, null, currentPosSale))
            {
                // Any result other than OK, including closing the dialog, returns false with an
                // empty strResult before any table order or sales record is touched.
                if (DialogResult.OK != frmRefund.ShowDialog(_ownerForm))
                {
                    return false;
                }

                // Debug log: confirmed refund
                _log.Debug("确认退单，单号：" + currentPosSale.salecode);

                // 清台流程：处理扫码订单（如果扫码点餐功能启用）
                PosSaleOrder currentPosSaleOrder = _posTableBc.GetPosSaleOrderBySalecode(currentPosSale.salecode, currentPosSale.tableid);

                // The remote path needs table mode on, scan ordering on, a local order for this
                // sale and table, and a remote order id; if any is missing, the else branch clears
                // the local order without contacting the remote service.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && currentPosSaleOrder != null && !string.IsNullOrEmpty(currentPosSale.posOrderid))
                {
                    bool isSqlError = false;
                    JObject paymentObject = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(currentPosSale.posOrderid, "ORDERSTATUS_YIPAISONG", out isSqlError, null, 3));

                    // A SQL error reported by the retry call is handled the same as a success
                    // reply, so the local order is cleared in both cases.
                    if (isSqlError || "true".Equals((string)paymentObject["success"]))
                    {
                        _log.Debug("扫码点餐订单状态已更改为：“已派送”");
                        // 清除订单
                        if (currentPosSaleOrder != null)
                        {
                            _posTableBc.ClearTableSaleOrder(new List<PosSaleOrder> { currentPosSaleOrder });
                        }
                    }
                    else
                    {
                        // flag stays true, meaning carry on, unless the remote table lookup fails
                        // or that table still lists this order as processing. Example: lookup
                        // succeeds and the list holds orders A and B while posOrderid is C, so
                        // flag stays true and the refund continues; if posOrderid is A, flag
                        // becomes false. A table id with no local match also leaves flag true.
                        bool flag = true;
                        PosTableControl table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == currentPosSale.tableid).FirstOrDefault();
                        if (table != null)
                        {
                            JObject tableStr = JsonUtil.JsonToJObject(PosApi.TableFindAll("", table.Code));
                            // Success is a case-insensitive "TRUE" in isSuccess; a missing field
                            // counts as failure and sets flag false.
                            if (tableStr["isSuccess"] != null && tableStr["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                            {
                                JArray data = (JArray)tableStr["data"];
                                if (data != null && data.Count > 0)
                                {
                                    JToken tableJObject = data.FirstOrDefault(x => x["code"].ToString() == table.Code);
                                    if (tableJObject != null && JsonUtil.DeserializeJsonToList<ProcessingOrder>(tableJObject["processingOrderList"].ToString()) is List<ProcessingOrder> processingOrderList && processingOrderList != null && processingOrderList.Count > 0)
                                    {
                                        if (processingOrderList.FindAll(x => x.orderId == currentPosSale.posOrderid).FirstOrDefault() is ProcessingOrder order && order != null)
                                        {
                                            flag = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                flag = false;
                            }
                        }

                        if (!flag)
                        {
                            strResult = "清台失败,原因:订单状态改为“已派送”失败！";
                            _log.Debug("扫码点餐订单状态改为：“已派送”失败");
                            return false;
                        }
                    }
                }
                else
                {
                    // 清除订单
                    if (currentPosSaleOrder != null)
                    {
                        _posTableBc.ClearTableSaleOrder(new List<PosSaleOrder> { currentPosSaleOrder });
                    }
                }

                // Read inside the using block after OK, so the payments chosen in the dialog are
                // taken before it is disposed.
                List<PosSalePayment> newPosSalePayment = frmRefund.NewPosSalePayment;
                // A failed write is logged and the method returns false. By this point
                // the table order may already be cleared.
                if (!_posReportBc.InsertPosSale(currentPosSale, newPosSalePayment, antiCheckout, false, decimal.Zero, null, false, null))
                {
                    _log.Debug("当前退款成功，但是写库失败。账单号：" + currentPosSale.salecode);
                    strResult = "退款成功，但是写库失败！账单号：" + currentPosSale.salecode;
                    return false;
                }

                // 退单成功，更新销售单号
                PosCalculate.GetSaleCode();
                return true;
            }
        }
    }
}
