/*
 * Shows one add-on goods item as a rounded panel. The panel holds the goods name, a unit price and
 * a quantity stepper laid out by InitializeComponent. The constructor then recolors the row for
 * the white theme when the logged-in user's options select it.
 */
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.POS.PosTableView
{
    /// <summary>
    /// 加料菜条目
    /// </summary>
    public partial class OptionalGoods : UserControl
    {
        public OptionalGoods()
        {
            // Sets the styles before InitializeComponent, so the child controls are created on a
            // control that already paints itself and draws through a double buffer.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 禁止擦除背景.
            this.SetStyle(ControlStyles.DoubleBuffer, true); // 双缓冲
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            SetTheme();
        }

        private void SetTheme()
        {
            // Any exception while reading the login options, such as a null in the option chain,
            // is swallowed. The row then keeps the dark colors set by InitializeComponent.
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
                {
                    lblGoodsName.ForeColor = Color.FromArgb(51, 51, 51);
                    controlBase1.RectColor = Color.FromArgb(209, 210, 213);
                    controlBase1.BackColor = Color.Transparent;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
