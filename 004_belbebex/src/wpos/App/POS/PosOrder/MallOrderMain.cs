/*
 * Order page for mini-program orders, with an order list on the left and details on the right.
 * SetInit creates the order service and the controller over grids, labels and pager. BindEvent,
 * which needs that controller, wires refresh and search. LOadData downloads every page on a
 * background thread, stores the orders in CurrUserLogin.MallPosOrderInfo and has the controller
 * show them. Searching passes the text box content to the controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.wpos.App.POS.PosOrder.Controller;

namespace belbebex.wpos.App.POS.PosOrder
{
    /// <summary>
    /// 订单管理页（农创商户的小程序订单）：左侧订单列表、右侧订单明细，可搜索、刷新、补打。
    /// 列表与明细由 MaallOrderMainController 绑定。
    /// </summary>
    public class MallOrderMain : BaseUC
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(MallOrderMain));
        private MaallOrderMainController _mallOrderMainController;
        private PosOrderBc _posOrderBc;
        /// <summary>
        /// Set before the worker starts and cleared in its finally block, so a refresh during a
        /// download is ignored.
        /// </summary>
        private bool _isLoading;

        public RadiusTextBoxEx txtLookUp;
        public BtnEx btnRefresh;
        public BtnEx btnPrint;
        public MetroGrid metroGrid1;
        public MetroGrid metroGrid2;
        private NewPaging newPaging1;
        private Panel pnlDetail;
        private Panel pnlDetailTop;
        public LabelEx labname;
        public LabelEx labaddress;
        private LabelEx labAR;
        private LabelEx labRemarks;
        public belbebex.ui.metro.Controls.MetroLabel labPrompt;

        public MallOrderMain()
        {
            InitializeComponent();
            // Replaces the pager's page-size choices and starts at 20.
            this.newPaging1.cobCurrPageCount.Items.Clear();
            this.newPaging1.cobCurrPageCount.Items.AddRange(new object[] { 10, 20, 50, 100, 200, 500 });
            this.newPaging1.cobCurrPageCount.Text = "20";
        }

        /// <summary>
        /// 初始化：清空列表并建立控制器
        /// </summary>
        public void SetInit()
        {
            _posOrderBc = new PosOrderBc();
            this.metroGrid1.Rows.Clear();
            this.metroGrid2.Rows.Clear();
            // The pager returns to page 1 each time the page is initialised.
            this.newPaging1.CurrPage = 1;
            _mallOrderMainController = new MaallOrderMainController(this.metroGrid1, this.metroGrid2, this.btnPrint, this.labname, this.labaddress, this.labAR, this.labRemarks, _posOrderBc, this.labPrompt, this.newPaging1);
            _mallOrderMainController.SetConClick();
        }

        /// <summary>
        /// 绑定事件（只在第一次进入时调用）
        /// </summary>
        public void BindEvent()
        {
            // Removing before adding keeps repeated calls from stacking handlers. Removing a
            // handler that is not attached does nothing.
            this.btnRefresh.BtnClick -= btnRefresh_Click;
            this.txtLookUp.IconClick -= btnSearch_Click;
            this.txtLookUp.TextBoxKeyDown -= txtLookUp_KeyDown;
            this.btnRefresh.BtnClick += btnRefresh_Click;
            this.txtLookUp.IconClick += btnSearch_Click;
            this.txtLookUp.TextBoxKeyDown += txtLookUp_KeyDown;
            _mallOrderMainController.BindEvent();
        }

        /// <summary>
        /// 下载全部小程序订单并显示；下载在后台线程进行，进行中再次调用不重复下载
        /// </summary>
        public void LOadData()
        {
            if (_isLoading)
            {
                return;
            }
            _isLoading = true;
            labPrompt.Text = "正在加载订单……";
            Thread t = new Thread(() =>
            {
                try
                {
                    // The orders are stored in the shared CurrUserLogin.MallPosOrderInfo before
                    // display is handed to InvokeAndClose.
                    CurrUserLogin.MallPosOrderInfo = DownloadAllMallOrders();
                    this.InvokeAndClose(new Action(() => _mallOrderMainController.ShowMallResult()));
                }
                catch (Exception ex)
                {
                    _log.Error("小程序订单加载失败", ex);
                }
                finally
                {
                    _isLoading = false;
                    // Runs after success and failure alike, so the loading text is always replaced
                    // once the load ends.
                    this.InvokeAndClose(new Action(() => labPrompt.Text = "暂无订单"));
                }
            }) { IsBackground = true };
            t.Start();
        }

        /// <summary>
        /// 按页下载全部订单（每页100条），直到服务端不再标记有下一页
        /// </summary>
        private static List<MallPosOrderInfo> DownloadAllMallOrders()
        {
            List<MallPosOrderInfo> orders = new List<MallPosOrderInfo>();
            bool hasNext = true;
            // hasNext is reset each page and only ConvertToMallPosOrder can set it again. For
            // example, if page 3 reports no next page, the loop ends holding pages 1 to 3. A null
            // or unsuccessful reply stops the loop but keeps the earlier pages.
            for (int page = 1; hasNext; page++)
            {
                hasNext = false;
                JObject jobj = JsonUtil.JsonToJObject(PosApi.DownloadMallOrder(page, "100", true));
                if (jobj == null || "True" != (string)jobj["isSuccess"])
                {
                    _log.Info("小程序订单下载未成功，第" + page + "页");
                    break;
                }
                int nTotal = 0;
                List<MallPosOrderInfo> pageOrders = DownloadPosOrder.ConvertToMallPosOrder(DownloadPosOrder.UnZip((string)jobj["data"]), ref nTotal, ref hasNext);
                // A page reporting a zero total adds nothing.
                if (nTotal > 0)
                {
                    orders.AddRange(pageOrders);
                }
            }
            return orders;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            _log.Info("小程序订单页面刷新");
            LOadData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            _mallOrderMainController.ShowResult(this.txtLookUp.Text);
        }

        private void txtLookUp_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the icon.
            if (e.KeyCode == Keys.Return)
            {
                _mallOrderMainController.ShowResult(this.txtLookUp.Text);
            }
        }

        /// <summary>
        /// Builds a read-only text column. Fill weights set its share of the width among visible
        /// columns.
        /// </summary>
        private static DataGridViewTextBoxColumn Column(string name, string header, int fillWeight, bool visible = true)
        {
            return new DataGridViewTextBoxColumn { Name = name, HeaderText = header, FillWeight = fillWeight, Visible = visible, ReadOnly = true };
        }

        private void InitializeComponent()
        {
            this.txtLookUp = new RadiusTextBoxEx();
            this.btnRefresh = new BtnEx();
            this.btnPrint = new BtnEx();
            this.metroGrid1 = new MetroGrid();
            this.metroGrid2 = new MetroGrid();
            this.newPaging1 = new NewPaging();
            this.pnlDetail = new Panel();
            this.pnlDetailTop = new Panel();
            this.labname = new LabelEx();
            this.labaddress = new LabelEx();
            this.labAR = new LabelEx();
            this.labRemarks = new LabelEx();
            this.labPrompt = new belbebex.ui.metro.Controls.MetroLabel();
            this.SuspendLayout();
            // 顶部：搜索、刷新、补打
            this.txtLookUp.Name = "txtLookUp";
            this.txtLookUp.PromptText = "请输入订单号";
            this.txtLookUp.Location = new Point(10, 10);
            this.txtLookUp.Size = new Size(220, 40);
            // 与设计器里的输入框一样用主题的输入框底色和字色；显示查询图标（输入框宽为框宽减 60）
            this.txtLookUp.IsThemeTxt = true;
            this.txtLookUp.IsShowIcon = true;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.BtnText = "刷新";
            this.btnRefresh.Location = new Point(240, 10);
            this.btnRefresh.Size = new Size(90, 40);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.BtnText = "补打";
            this.btnPrint.Location = new Point(340, 10);
            this.btnPrint.Size = new Size(90, 40);
            this.pnlTop.Controls.Add(this.txtLookUp);
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Controls.Add(this.btnPrint);
            // 订单列表（第一列 id 由控制器按名称读回）
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.Dock = DockStyle.Fill;
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.metroGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.Columns.AddRange(new DataGridViewColumn[] {
                Column("id", "id", 10, false),
                Column("orderCode", "订单号", 30),
                Column("logisticsType", "配送方式", 15),
                Column("orderSource", "订单来源", 15),
                Column("createdAt", "下单时间", 25),
                Column("payStatus", "状态", 10) });
            this.newPaging1.Name = "newPaging1";
            this.newPaging1.Dock = DockStyle.Bottom;
            this.newPaging1.Height = 50;
            // 订单明细
            this.labname.Name = "labname";
            this.labname.Text = "会员：                              电话：";
            this.labname.Dock = DockStyle.Top;
            this.labname.Height = 30;
            this.labaddress.Name = "labaddress";
            this.labaddress.Text = "收货人地址：";
            this.labaddress.Dock = DockStyle.Top;
            this.labaddress.Height = 30;
            this.labAR.Name = "labAR";
            this.labAR.Text = "应付：";
            this.labAR.Dock = DockStyle.Top;
            this.labAR.Height = 30;
            this.labRemarks.Name = "labRemarks";
            this.labRemarks.Text = "应收：";
            this.labRemarks.Dock = DockStyle.Top;
            this.labRemarks.Height = 30;
            this.pnlDetailTop.Dock = DockStyle.Top;
            this.pnlDetailTop.Height = 120;
            this.pnlDetailTop.Controls.Add(this.labRemarks);
            this.pnlDetailTop.Controls.Add(this.labAR);
            this.pnlDetailTop.Controls.Add(this.labaddress);
            this.pnlDetailTop.Controls.Add(this.labname);
            this.metroGrid2.Name = "metroGrid2";
            this.metroGrid2.Dock = DockStyle.Fill;
            this.metroGrid2.AllowUserToAddRows = false;
            this.metroGrid2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.metroGrid2.Columns.AddRange(new DataGridViewColumn[] {
                Column("goodsName", "商品名称", 40),
                Column("quantity", "数量", 20),
                Column("actualPrice", "单价", 20),
                Column("receivedAmount", "实收", 20),
                Column("goodsId", "goodsId", 10, false) });
            this.labPrompt.Name = "labPrompt";
            this.labPrompt.Text = "暂无订单";
            this.labPrompt.TextAlign = ContentAlignment.MiddleCenter;
            this.labPrompt.Dock = DockStyle.Fill;
            this.labPrompt.Visible = false;
            this.pnlDetail.Dock = DockStyle.Right;
            this.pnlDetail.Width = 420;
            this.pnlDetail.Controls.Add(this.metroGrid2);
            this.pnlDetail.Controls.Add(this.labPrompt);
            this.pnlDetail.Controls.Add(this.pnlDetailTop);
            this.cbBody.Controls.Add(this.metroGrid1);
            this.cbBody.Controls.Add(this.newPaging1);
            this.cbBody.Controls.Add(this.pnlDetail);
            this.Name = "MallOrderMain";
            this.ResumeLayout(false);
        }
    }
}
