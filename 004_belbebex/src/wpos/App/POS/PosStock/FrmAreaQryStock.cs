/*
 * Shows the stock that each store in the same area holds for one barcode. Query looks the barcode
 * up through TradeProdBC and sends the first match's Id to PosApi.AreaQryStock. It parses the JSON
 * reply into OrgStock and fills a read-only grid, adding the reply's footer last as a 合计 row.
 * Every path through Query ends by writing either a message or the product name to lblResult.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.POS.PosStock
{
    /// <summary>
    /// 同区域商品库存查询：按商品条码找到本地商品，查询同区域各门店的库存并列表显示（末行为合计）。
    /// </summary>
    public class FrmAreaQryStock : FrmCodeQueryDialog
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmAreaQryStock));
        private readonly TradeProdBC _tradeProdBC = new TradeProdBC();
        private DataGridView gridStock;

        public FrmAreaQryStock() : base("同区域库存查询", "商品条码")
        {
            // Starts hidden; Query shows it only after at least one row has been added.
            gridStock = new DataGridView
            {
                Name = "gridStock",
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Visible = false
            };
            lblResult.Dock = DockStyle.Top;
            lblResult.Height = 40;
            gridStock.Columns.Add("branchCode", "门店编码");
            gridStock.Columns.Add("branchName", "门店名称");
            gridStock.Columns.Add("quantity", "库存");
            pnlResult.Controls.Add(gridStock);
            // Bringing the grid to the front of the z-order makes WinForms dock it last, so Fill
            // takes only the space the panel's other docked controls leave.
            gridStock.BringToFront();
            btnOK.Visible = false;
            btnCancel.BtnText = "关闭";
        }

        protected override void Query(string code)
        {
            // Cleared and hidden first so that an unknown barcode or a failed call never leaves
            // the previous product's rows on screen.
            gridStock.Rows.Clear();
            gridStock.Visible = false;
            var goods = _tradeProdBC.GetProdId(code);
            if (goods.Count == 0)
            {
                lblResult.Text = "未找到条码为 " + code + " 的商品";
                return;
            }
            try
            {
                OrgStock result = JsonConvert.DeserializeObject<OrgStock>(PosApi.AreaQryStock(goods[0].Id.ToString()));
                if (result == null || !result.isSuccess || result.data == null)
                {
                    lblResult.Text = "查询失败，请检查网络后重试";
                    return;
                }
                // A missing list counts as empty, so a reply with only a footer still produces one
                // row.
                foreach (OrgStockInfo info in result.data.list ?? new System.Collections.Generic.List<OrgStockInfo>())
                {
                    gridStock.Rows.Add(info.branchCode, info.branchName, info.quantity);
                }
                if (result.data.footer != null)
                {
                    gridStock.Rows.Add(result.data.footer.branchCode, "合计", result.data.footer.quantity);
                }
                lblResult.Text = goods[0].ProdName;
                // With an empty list and no footer the grid has zero rows, stays hidden, and the
                // label falls back to the no-record text.
                gridStock.Visible = gridStock.Rows.Count > 0;
                if (!gridStock.Visible)
                {
                    lblResult.Text = goods[0].ProdName + "：同区域门店无库存记录";
                }
            }
            catch (Exception ex)
            {
                // Network errors and JSON parse errors both end up here and show the same text as
                // an unsuccessful reply.
                _log.Error("同区域商品库存查询失败", ex);
                lblResult.Text = "查询失败，请检查网络后重试";
            }
        }
    }
}
