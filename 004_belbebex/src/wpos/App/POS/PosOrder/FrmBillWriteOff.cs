using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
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
    public class FrmBillWriteOff : BaseCornerDialog
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmBillWriteOff));
        /// <summary>
        /// 订单完成（已派送）状态
        /// </summary>
        private const string OrderStatusFinished = "ORDERSTATUS_YIPAISONG";
        private Label lblCode;
        private TextBox txtCode;
        private Button btnQuery;
        private Label lblOrder;
        private PosOrderInfo _order;

        public FrmBillWriteOff()
        {
            InitializeComponent();
            moveLbl.Text = "订单核销";
            btnOK.BtnText = "核销";
            btnOK.BtnClick += btnOK_BtnClick;
        }

        private void InitializeComponent()
        {
            lblCode = new Label();
            txtCode = new TextBox();
            btnQuery = new Button();
            lblOrder = new Label();
            lblCode.Text = "提货码：";
            lblCode.Font = new Font("微软雅黑", 14F);
            lblCode.Location = new Point(10, 20);
            lblCode.Size = new Size(90, 36);
            lblCode.TextAlign = ContentAlignment.MiddleLeft;
            txtCode.Name = "txtCode";
            txtCode.Font = new Font("微软雅黑", 14F);
            txtCode.Location = new Point(100, 20);
            txtCode.Size = new Size(280, 36);
            txtCode.KeyDown += txtCode_KeyDown;
            btnQuery.Name = "btnQuery";
            btnQuery.Text = "查询";
            btnQuery.Font = new Font("微软雅黑", 12F);
            btnQuery.ForeColor = Color.Black;
            btnQuery.Location = new Point(390, 18);
            btnQuery.Size = new Size(100, 38);
            btnQuery.Click += (s, e) => QueryOrder();
            lblOrder.Name = "lblOrder";
            lblOrder.Font = new Font("微软雅黑", 12F);
            lblOrder.Location = new Point(10, 70);
            lblOrder.Size = new Size(500, 170);
            lblOrder.Text = "请输入或扫描顾客的提货码";
            pnlBody.Controls.Add(lblCode);
            pnlBody.Controls.Add(txtCode);
            pnlBody.Controls.Add(btnQuery);
            pnlBody.Controls.Add(lblOrder);
            this.ActiveControl = txtCode;
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                QueryOrder();
            }
        }

        /// <summary>
        /// 按提货码查询订单
        /// </summary>
        private void QueryOrder()
        {
            _order = null;
            string code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                lblOrder.Text = "请输入提货码";
                return;
            }
            try
            {
                JObject jobj = JsonUtil.JsonToJObject(PosApi.DownloadOrder(DateTime.Today.AddDays(-7), DateTime.Today, 1, "50", true, code));
                List<PosOrderInfo> orders = new List<PosOrderInfo>();
                if (jobj != null && "True" == (string)jobj["isSuccess"])
                {
                    int nTotal = 0;
                    bool flag = false;
                    orders = DownloadPosOrder.ConvertToNewPosOrder(DownloadPosOrder.UnZip((string)jobj["data"]), ref nTotal, ref flag);
                }
                _order = orders.FirstOrDefault();
                if (_order == null)
                {
                    lblOrder.Text = "未找到提货码为 " + code + " 的订单";
                    return;
                }
                lblOrder.Text = "订单号：" + _order.ordercode
                    + "\r\n收货人：" + _order.consignee + "    电话：" + _order.mobilephone
                    + "\r\n金额：" + _order.totalamount
                    + "\r\n下单时间：" + _order.createat;
            }
            catch (Exception ex)
            {
                _log.Error("按提货码查询订单失败", ex);
                lblOrder.Text = "查询失败，请检查网络后重试";
            }
        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            if (_order == null)
            {
                QueryOrder();
                if (_order == null)
                {
                    return;
                }
            }
            _log.Info("订单核销，订单号：" + _order.ordercode);
            new PosTableBc().ChangeOrderStatusRetry(_order.id, OrderStatusFinished, out bool isSuccess);
            if (!isSuccess)
            {
                lblOrder.Text = "订单 " + _order.ordercode + " 核销失败，请重试";
                return;
            }
            FrmHelper.ShowOkDialog(this, "订单 " + _order.ordercode + " 核销成功");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
