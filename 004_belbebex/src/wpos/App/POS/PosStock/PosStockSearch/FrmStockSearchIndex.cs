/*
 * Pages through this store's stock, filtered by product name or code. Search and TurnPage both
 * write the filter and page number into the shared view model's RequestModel and then call
 * LoadPageAsync. LoadPageAsync runs StockSearchService.GetPageList on a worker thread and passes
 * the list to Bind on the UI thread. Bind reads the page count and totals from that same view
 * model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosStock.Services;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.POS.PosStock.PosStockSearch
{
    /// <summary>
    /// 库存查询：按商品名称或编码分页查询本门店库存，底部显示合计数量、成本和库存金额。
    /// 无进货价权限时成本和金额显示为“***”（由 StockSearchService 处理）。
    /// </summary>
    public class FrmStockSearchIndex : BaseForm
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmStockSearchIndex));
        private readonly StockSearchService _service = new StockSearchService();
        private readonly StockSearchIndexViewModel _viewModel = new StockSearchIndexViewModel();
        private RadiusTextBoxEx txtGoods;
        private BtnEx btnSearch;
        private MetroGrid metroGrid1;
        private NumberUpDownPages ucTurnPage;
        private Label lblTotal;

        public FrmStockSearchIndex()
        {
            InitializeComponent();
            this.Load += FrmStockSearchIndex_Load;
        }

        private void FrmStockSearchIndex_Load(object sender, EventArgs e)
        {
            posTopView1.toptitle.Text = "库存查询";
            posTopView1.btnReturn.BackgroundImageUp = (posTopView1.btnReturn.BackgroundImageDown = (posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回));
            posTopView1.btnReturn.Click += (s, ev) => Close();
            posTopView1.HiddenControl();
            btnSearch.BtnClick += (s, ev) => Search();
            txtGoods.TextBoxKeyDown += (s, ev) =>
            {
                if (ev.KeyCode == Keys.Return)
                {
                    Search();
                }
            };
            ucTurnPage.PrePage_Click += (s, ev) => TurnPage(-1);
            ucTurnPage.NextPage_Click += (s, ev) => TurnPage(1);
            Search();
        }

        private void Search()
        {
            _viewModel.RequestModel.GoodsNameOrCodeLike = txtGoods.Text.Trim();
            // A new search always restarts at page 1 in both the request and the pager, so the two
            // stay in step.
            _viewModel.RequestModel.CurrPage = 1;
            ucTurnPage.CurrPage = 1;
            LoadPageAsync();
        }

        private void TurnPage(int step)
        {
            // 翻页控件与请求页码一起变
            ucTurnPage.CurrPage += step;
            _viewModel.RequestModel.CurrPage += step;
            LoadPageAsync();
        }

        /// <summary>
        /// 在后台线程取当前页，回到界面线程绑定表格、合计和页数
        /// </summary>
        private void LoadPageAsync()
        {
            // Re-enabled in the continuation after both success and failure.
            btnSearch.Enabled = false;
            // The continuation runs on the context captured here, which is the UI thread's because
            // LoadPageAsync is called from form events, so it may touch controls.
            Task.Factory.StartNew(() => _service.GetPageList(_viewModel)).ContinueWith(t =>
            {
                btnSearch.Enabled = true;
                // On failure the grid keeps the previous page's rows; only the summary line
                // changes.
                if (t.IsFaulted)
                {
                    _log.Error("库存查询失败", t.Exception);
                    lblTotal.Text = "查询失败，请检查网络后重试";
                    return;
                }
                Bind(t.Result);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void Bind(List<StockInfoModel> list)
        {
            _viewModel.PageModelList = list;
            metroGrid1.Rows.Clear();
            foreach (StockInfoModel m in list)
            {
                // Quantity uses the format 0.###, so 12.5000 shows as 12.5 and 3 shows as 3; cost
                // and amount are added unformatted.
                metroGrid1.Rows.Add(m.BarCode, m.GoodsCode, m.GoodsName, m.CatName, m.unitName, m.StockQuantity.ToString("0.###"), m.CostPrice, m.StockAmount);
            }
            // Keeps the pager at one page or more when PageTotal comes back as 0.
            ucTurnPage.TotalPage = Math.Max(1, _viewModel.RequestModel.PageTotal);
            lblTotal.Text = "合计  数量：" + _viewModel.TotalQuantity.ToString("0.###") + "    成本：" + _viewModel.TotalCostPrice + "    库存金额：" + _viewModel.TotalAmount;
        }

        /// <summary>
        /// A control added later to a docking parent sits further back in the z-order and is docked
        /// first. So pnlBottom claims the bottom strip before metroGrid1 fills the rest. Inside
        /// pnlBottom, the pager takes the right edge before lblTotal fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            txtGoods = new RadiusTextBoxEx();
            btnSearch = new BtnEx();
            metroGrid1 = new MetroGrid();
            ucTurnPage = new NumberUpDownPages();
            lblTotal = new Label();
            Panel pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 56 };
            ((System.ComponentModel.ISupportInitialize)metroGrid1).BeginInit();
            SuspendLayout();
            txtGoods.Name = "txtGoods";
            txtGoods.PromptText = "商品名称/编码/条码";
            // 与设计器里的输入框一样：不显示图标（输入框宽为框宽减 10），用主题的输入框底色和字色
            txtGoods.IsShowIcon = false;
            txtGoods.IsThemeTxt = true;
            txtGoods.Location = new Point(20, 12);
            txtGoods.Size = new Size(260, 40);
            btnSearch.Name = "btnSearch";
            btnSearch.BtnText = "查询";
            btnSearch.Location = new Point(290, 12);
            btnSearch.Size = new Size(90, 40);
            pnlTop.Controls.Add(txtGoods);
            pnlTop.Controls.Add(btnSearch);
            string[] headers = { "条码", "编码", "商品名称", "分类", "单位", "库存数量", "成本价", "库存金额" };
            foreach (string h in headers)
            {
                metroGrid1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = h, ReadOnly = true });
            }
            metroGrid1.Name = "metroGrid1";
            metroGrid1.Dock = DockStyle.Fill;
            metroGrid1.AllowUserToAddRows = false;
            metroGrid1.AllowUserToDeleteRows = false;
            metroGrid1.ReadOnly = true;
            metroGrid1.RowHeadersVisible = false;
            metroGrid1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            metroGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            metroGrid1.RowTemplate.Height = 46;
            lblTotal.Name = "lblTotal";
            lblTotal.Dock = DockStyle.Fill;
            lblTotal.Font = new Font("微软雅黑", 12F);
            lblTotal.ForeColor = Color.White;
            lblTotal.TextAlign = ContentAlignment.MiddleLeft;
            ucTurnPage.Name = "ucTurnPage";
            ucTurnPage.Dock = DockStyle.Right;
            ucTurnPage.Width = 240;
            pnlBottom.Controls.Add(lblTotal);
            pnlBottom.Controls.Add(ucTurnPage);
            cbBody.Controls.Add(metroGrid1);
            cbBody.Controls.Add(pnlBottom);
            Name = "FrmStockSearchIndex";
            Text = "库存查询";
            WindowState = FormWindowState.Maximized;
            ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)metroGrid1).EndInit();
            ResumeLayout(false);
        }
    }
}
