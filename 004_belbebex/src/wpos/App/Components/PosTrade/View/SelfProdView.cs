/*
 * Shows the self-weighing cart as a scrolling list with one row per current trade product that is
 * neither deleted nor IsPackageRetail, each row with minus and plus buttons. The constructor
 * builds every control in code and leaves the clear-cart button, multi-order button, checkbox and
 * prompt panel public, so the owning screen can wire and toggle them. SetBindingSource rebuilds
 * all rows from CurrUserLogin.CurrRetailProdInfo on each call. Row buttons only raise
 * ChangeQuantity, so changing the quantity and calling SetBindingSource again are left to the
 * subscriber.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade.Info;
using log4net;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 自助称重收银的购物车（已称重商品列表，可加减数量、清空购物车、切换多人点餐）
    /// </summary>
    public class SelfProdView : UserControl
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(SelfProdView));

        /// <summary>
        /// 加减数量（type 为 "add" 或 "reduce"）
        /// </summary>
        public event Action<RetailProdInfo, string> ChangeQuantity;

        public BtnEx btnClearnAll;
        public Button btnMultiOrdering;
        public CheckBox cbMultiOrdering;
        public Panel pnlMultiPrompt;
        public Label lblMultiPrompt;
        private FlowLayoutPanel pnlLines;

        public SelfProdView()
        {
            // Rows stack top to bottom without wrapping, so the panel scrolls vertically once the
            // rows are taller than it.
            pnlLines = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            lblMultiPrompt = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "多人点餐中，请取走餐盘放置下一份" };
            pnlMultiPrompt = new Panel { Dock = DockStyle.Top, Height = 40, Visible = false };
            pnlMultiPrompt.Controls.Add(lblMultiPrompt);
            var pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 60 };
            btnClearnAll = new BtnEx { Text = "清空购物车", Size = new Size(120, 52), Location = new Point(10, 4) };
            btnMultiOrdering = new Button { Text = "多人点餐", Size = new Size(120, 52), Location = new Point(140, 4) };
            cbMultiOrdering = new CheckBox { Text = "多人点餐", AutoSize = true, Location = new Point(270, 20) };
            pnlBottom.Controls.Add(btnClearnAll);
            pnlBottom.Controls.Add(btnMultiOrdering);
            pnlBottom.Controls.Add(cbMultiOrdering);
            // pnlLines is added first, so WinForms docks it last: the bottom bar and the prompt
            // panel, which starts hidden, take their edges first and the list fills what is left.
            Controls.Add(pnlLines);
            Controls.Add(pnlMultiPrompt);
            Controls.Add(pnlBottom);
        }

        /// <summary>
        /// 按当前交易商品刷新列表，currDetailId 所在行显示为选中
        /// </summary>
        public void SetBindingSource(string currDetailId = "")
        {
            // A call from another thread is queued onto the UI thread with BeginInvoke and returns
            // before the refresh has run.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SetBindingSource(currDetailId)));
                return;
            }
            try
            {
                pnlLines.SuspendLayout();
                pnlLines.Controls.Clear();
                foreach (var p in CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel && !x.IsPackageRetail))
                {
                    // Row width follows the list's current client width minus 4. For example,
                    // width 404 gives a 400-pixel row, a 300-pixel label, and buttons at x 308 and
                    // x 352.
                    var line = new Panel { Width = pnlLines.ClientSize.Width - 4, Height = 44 };
                    if (p.RetailLocalId == currDetailId)
                        line.BackColor = Color.FromArgb(230, 244, 255);
                    // Quantity prints up to three decimals without trailing zeros, so 1.250 shows
                    // as 1.25 and 2 shows as 2. Price and total always show two decimals.
                    var lbl = new Label { AutoSize = false, Location = new Point(4, 0), Size = new Size(line.Width - 100, 44), TextAlign = ContentAlignment.MiddleLeft, Text = p.GoodsName + "  " + p.Quantity.ToString("0.###") + " × " + p.SalePriceActual.ToString("0.00") + " = " + p.Total.ToString("0.00") };
                    var btnReduce = new Button { Text = "-", Size = new Size(40, 36), Location = new Point(line.Width - 92, 4) };
                    var btnAdd = new Button { Text = "+", Size = new Size(40, 36), Location = new Point(line.Width - 48, 4) };
                    var item = p;
                    // Each handler raises ChangeQuantity with its own row's product. With no
                    // subscriber, a click does nothing.
                    btnReduce.Click += (s, e) => ChangeQuantity?.Invoke(item, "reduce");
                    btnAdd.Click += (s, e) => ChangeQuantity?.Invoke(item, "add");
                    line.Controls.Add(lbl);
                    line.Controls.Add(btnReduce);
                    line.Controls.Add(btnAdd);
                    pnlLines.Controls.Add(line);
                }
            }
            catch (Exception ex)
            {
                _log.Error("自助称重购物车刷新异常", ex);
            }
            finally
            {
                // ResumeLayout runs even after an error, so the list is never left suspended. A
                // failed refresh keeps only the rows added before the exception.
                pnlLines.ResumeLayout();
            }
        }
    }
}
