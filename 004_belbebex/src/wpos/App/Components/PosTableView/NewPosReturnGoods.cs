/*
 * Lets the cashier tick dishes from the current table order and enter amounts, then either splits
 * off refund lines or flags lines for transfer. SetInit picks the mode, filters
 * CurrUserLogin.CurrRetailProdInfo into _lines and fills one grid row per line in the same order.
 * The OK handler reads the rows back by index, validates every ticked row before changing
 * anything, and only then edits the shared product list. The window closes with DialogResult.OK
 * only after a successful pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.Components.PosTableView
{
    /// <summary>
    /// 桌台退菜/转菜选菜窗体。列出当前桌台已下单、未退的菜品，由收银员勾选并填写数量。
    /// SetInit(0) 退菜：确定后为每个选中的菜品生成退菜行（IsRefund、thisReturn），加入当前菜品列表，已点的行少去退掉的数量；
    /// SetInit(1) 转菜：确定后把选中的菜品标记为 isTransferDishes。
    /// 确定以 DialogResult.OK 关闭，调用方随后保存并刷新。
    /// </summary>
    public class NewPosReturnGoods : BaseCornerDialog
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(NewPosReturnGoods));
        private readonly FrmNewMainController _frmMainController;
        private readonly PosTableBc _posTableBc = new PosTableBc();
        /// <summary>
        /// 0 退菜，1 转菜
        /// </summary>
        private int _mode;
        /// <summary>
        /// Row i of gridGoods always belongs to _lines[i]; SetInit rebuilds both together, and the
        /// OK handler depends on that pairing.
        /// </summary>
        private List<RetailProdInfo> _lines = new List<RetailProdInfo>();
        private DataGridView gridGoods;
        private DataGridViewCheckBoxColumn colChoose;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colNum;

        public NewPosReturnGoods(FrmNewMainController frmMainController)
        {
            _frmMainController = frmMainController;
            InitializeComponent();
            btnOK.BtnClick += btnOK_BtnClick;
        }

        /// <summary>
        /// 按模式载入可选菜品：0 退菜，1 转菜
        /// </summary>
        public void SetInit(int mode)
        {
            _mode = mode;
            moveLbl.Text = mode == 1 ? "转菜" : "退菜";
            colNum.HeaderText = mode == 1 ? "转菜数量" : "退菜数量";
            // 转菜整行转移，数量不可改
            colNum.ReadOnly = mode == 1;
            // Only saved, live, positive-quantity lines qualify; package children, existing refund
            // lines and lines under the two excluded promotion types are left out.
            _lines = CurrUserLogin.CurrRetailProdInfo.FindAll(p => !p.IsDel && !p.IsRefund && !p.IsPackageRetail && p.Status != 0 && p.Quantity > 0
                && p.PromotionInfo.PromotionType != (int)PromotionTypeEnum.FightGroupChoose && p.PromotionInfo.PromotionType != (int)PromotionTypeEnum.XPaY);
            gridGoods.Rows.Clear();
            foreach (RetailProdInfo line in _lines)
            {
                string name = line.IsPackage ? "(套)" + line.GoodsName : line.GoodsName;
                if (!string.IsNullOrEmpty(line.Taste))
                {
                    name += "[" + line.Taste + "]";
                }
                // The amount column starts at the full ordered quantity, so ticking a row without
                // typing returns or transfers all of it.
                gridGoods.Rows.Add(false, name, line.Quantity.ToString("0.###"), line.Quantity.ToString("0.###"));
            }
        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // Commits a cell still being edited so a just-ticked box or just-typed number is read
            // below.
            gridGoods.EndEdit();
            Dictionary<RetailProdInfo, decimal> chosen = new Dictionary<RetailProdInfo, decimal>();
            for (int i = 0; i < _lines.Count; i++)
            {
                DataGridViewRow row = gridGoods.Rows[i];
                if (!Convert.ToBoolean(row.Cells[colChoose.Index].Value))
                {
                    continue;
                }
                // With 3 ordered, entries such as 0, -1, 4 or text are rejected and 1 to 3 are
                // accepted.
                if (!decimal.TryParse(Convert.ToString(row.Cells[colNum.Index].Value), out decimal num) || num <= 0 || num > _lines[i].Quantity)
                {
                    FrmHelperMessage(_lines[i].GoodsName + " 的数量应大于0且不超过" + _lines[i].Quantity.ToString("0.###"));
                    // Returning here leaves every line untouched, even rows validated earlier.
                    return;
                }
                // Keyed by the line object itself; each line appears once because each grid row
                // maps to a distinct entry in _lines.
                chosen.Add(_lines[i], num);
            }
            if (chosen.Count == 0)
            {
                FrmHelperMessage(_mode == 1 ? "请选择要转的菜品" : "请选择要退的菜品");
                return;
            }
            foreach (KeyValuePair<RetailProdInfo, decimal> item in chosen)
            {
                if (_mode == 1)
                {
                    // Transfer marks the whole line; the amount column is read-only in this mode,
                    // so the logged quantity is the full line.
                    item.Key.isTransferDishes = true;
                    _log.Info("转菜：" + item.Key.GoodsName + " 数量：" + item.Key.Quantity);
                }
                else
                {
                    // Count before the call marks where the newly appended refund rows start.
                    int before = CurrUserLogin.CurrRetailProdInfo.Count;
                    _posTableBc.GetReturnRetailProdInfo(item.Key, item.Value, CurrUserLogin.CurrRetailProdInfo, CurrUserLogin.CurrSaleTradeInfo.VipID > 0);
                    // 合计只算未退的行，退菜行只记下退了什么：已点的行少去退掉的数量（全退为 0），金额按比例减
                    decimal ordered = item.Key.Quantity, left = ordered - item.Value;
                    item.Key.Quantity = left;
                    // Dividing is safe because SetInit only admits lines with Quantity > 0.
                    // Example: ordered 3, returning 1 leaves 2, so Total 30 becomes 20.00;
                    // returning all 3 leaves 0 and zeroes every amount.
                    item.Key.Total = Math.Round(item.Key.Total * left / ordered, 2, MidpointRounding.AwayFromZero);
                    item.Key.DscTotal = Math.Round(item.Key.DscTotal * left / ordered, 2, MidpointRounding.AwayFromZero);
                    item.Key.MljTotal = Math.Round(item.Key.MljTotal * left / ordered, 2, MidpointRounding.AwayFromZero);
                    // 云端点餐时已落单的行（OrderRowID）把新数量随 TableOrderUpdate 的 updateDetails 送上去，否则转台等重读订单时退掉的又算回来
                    item.Key.orderRowChanged = 1;
                    // 新加入的退菜行（含套餐明细）即本次退货
                    for (int i = before; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                    {
                        CurrUserLogin.CurrRetailProdInfo[i].thisReturn = true;
                    }
                    _log.Info("退菜：" + item.Key.GoodsName + " 数量：" + item.Value);
                }
            }
            // Callers treat OK as the signal to save and refresh.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void FrmHelperMessage(string message)
        {
            FrmCommonUtil.FrmHelper.ShowOkDialog(this, message);
        }

        /// <summary>
        /// Column order here must match the value order given to Rows.Add in SetInit.
        /// </summary>
        private void InitializeComponent()
        {
            gridGoods = new DataGridView();
            colChoose = new DataGridViewCheckBoxColumn();
            colName = new DataGridViewTextBoxColumn();
            colQuantity = new DataGridViewTextBoxColumn();
            colNum = new DataGridViewTextBoxColumn();
            colChoose.HeaderText = "选择";
            colChoose.Name = "colChoose";
            colChoose.FillWeight = 15;
            colName.HeaderText = "菜品";
            colName.Name = "colName";
            colName.ReadOnly = true;
            colName.FillWeight = 50;
            colQuantity.HeaderText = "已点数量";
            colQuantity.Name = "colQuantity";
            colQuantity.ReadOnly = true;
            colQuantity.FillWeight = 20;
            colNum.HeaderText = "退菜数量";
            colNum.Name = "colNum";
            colNum.FillWeight = 20;
            gridGoods.Name = "gridGoods";
            gridGoods.Dock = DockStyle.Fill;
            gridGoods.AllowUserToAddRows = false;
            gridGoods.AllowUserToDeleteRows = false;
            gridGoods.RowHeadersVisible = false;
            gridGoods.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridGoods.BackgroundColor = Color.FromArgb(47, 57, 70);
            gridGoods.Font = new Font("微软雅黑", 12F);
            gridGoods.RowTemplate.Height = 40;
            gridGoods.Columns.AddRange(new DataGridViewColumn[] { colChoose, colName, colQuantity, colNum });
            pnlBody.Controls.Add(gridGoods);
            this.ClientSize = new Size(700, 560);
        }
    }
}
