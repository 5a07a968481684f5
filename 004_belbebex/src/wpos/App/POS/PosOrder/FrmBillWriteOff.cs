/*
 * Pickup-code redemption dialog built on a code query base. Query looks the code up among orders
 * from the last seven days, keeps the first match in _order and shows a summary. The redeem button
 * requires that stored order and sets it to the finished status through a retrying call, closing
 * with OK on success. Every failure keeps the dialog open with a message in the result label.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;

namespace belbebex.wpos.App.POS.PosOrder
{
    /// <summary>
    /// 订单核销：输入顾客的提货码，查出近七天内对应的订单，确认后把订单改为已派送（完成）。
    /// 核销成功以 DialogResult.OK 关闭，订单页随后刷新。
    /// </summary>
    public class FrmBillWriteOff : FrmCodeQueryDialog
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmBillWriteOff));
        /// <summary>
        /// 订单完成（已派送）状态
        /// </summary>
        private const string OrderStatusFinished = "ORDERSTATUS_YIPAISONG";
        /// <summary>
        /// Reset at the start of every Query, so a failed lookup cannot redeem an order found by an
        /// earlier one.
        /// </summary>
        private PosOrderInfo _order;

        public FrmBillWriteOff() : base("订单核销", "提货码")
        {
            btnOK.BtnText = "核销";
            btnOK.BtnClick += btnOK_BtnClick;
        }

        /// <summary>
        /// 按提货码查询订单
        /// </summary>
        protected override void Query(string code)
        {
            _order = null;
            try
            {
                // 全部订单的查询（isQueryAll）走订单列表接口，回答与订单页相同，由 ConvertToPosOrder 读
                int nTotal = 0;
                // Asks for page 1 with page size "50" over Today minus seven days to Today. Only
                // the first converted order is kept. Network and parse errors fall to the catch.
                _order = DownloadPosOrder.ConvertToPosOrder(PosApi.DownloadOrder(DateTime.Today.AddDays(-7), DateTime.Today, 1, "50", true, code), ref nTotal).FirstOrDefault();
                if (_order == null)
                {
                    lblResult.Text = "未找到提货码为 " + code + " 的订单";
                    return;
                }
                lblResult.Text = "订单号：" + _order.ordercode
                    + "\r\n收货人：" + _order.consignee + "    电话：" + _order.mobilephone
                    + "\r\n金额：" + _order.totalamount
                    + "\r\n下单时间：" + _order.createat;
            }
            catch (Exception ex)
            {
                _log.Error("按提货码查询订单失败", ex);
                lblResult.Text = "查询失败，请检查网络后重试";
            }
        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // Redemption is refused until a query has found an order.
            if (_order == null)
            {
                lblResult.Text = "请先查询要核销的订单";
                return;
            }
            _log.Info("订单核销，订单号：" + _order.ordercode);
            // 同订单页的调用处：回答 success 为 "true"，或重试时读回的状态已是完成，都算成功
            JObject json = JsonUtil.JsonToJObject(new PosTableBc().ChangeOrderStatusRetry(_order.id, OrderStatusFinished, out bool isSuccess));
            // Counts as a failure only when isSuccess is false and success is not "true". For
            // example, isSuccess false with success "false" shows the failure text and keeps the
            // order for another try.
            if (!isSuccess && !"true".Equals((string)json["success"]))
            {
                lblResult.Text = "订单 " + _order.ordercode + " 核销失败，请重试";
                return;
            }
            // The confirmation is shown before closing, so the OK result reaches the caller only
            // after the user has seen it.
            FrmHelper.ShowOkDialog(this, "订单 " + _order.ordercode + " 核销成功");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
