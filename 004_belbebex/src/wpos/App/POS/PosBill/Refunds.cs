using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosCashier;

namespace belbebex.wpos.App.POS.PosBill
{
    /// <summary>
    /// 退货单中的一行商品：名称、单价、数量、实付小计，以及退货数量和退款金额的输入
    /// </summary>
    public class Refunds : UserControl
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        public Label labname;
        /// <summary>
        /// 单价
        /// </summary>
        public Label labprice;
        /// <summary>
        /// 数量
        /// </summary>
        public Label labquantity;
        /// <summary>
        /// 实付小计
        /// </summary>
        public Label labsubtotal;
        /// <summary>
        /// 退货数量
        /// </summary>
        public UCQuantityAddSub ucQuantity;
        /// <summary>
        /// 退款金额
        /// </summary>
        public RadiusTextBoxEx txtPrice;
        /// <summary>
        /// 第二行：退货数量与退款金额所在的面板（调用方由数量输入框向上三层找到本行）
        /// </summary>
        private Panel pnlReturn;
        /// <summary>
        /// 第一行：按表头的 40/20/20/20 分列，行宽随退货面板而定
        /// </summary>
        private TableLayoutPanel tlpGoods;

        public Refunds()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labname = new Label();
            this.labprice = new Label();
            this.labquantity = new Label();
            this.labsubtotal = new Label();
            this.ucQuantity = new UCQuantityAddSub();
            this.txtPrice = new RadiusTextBoxEx();
            this.pnlReturn = new Panel();
            this.tlpGoods = new TableLayoutPanel();
            this.SuspendLayout();
            this.Size = new Size(640, 120);
            // 第一行：名称、单价、数量、小计；第二行：退货数量、退款金额
            this.labname.AutoSize = false;
            this.labname.Dock = DockStyle.Fill;
            this.labname.TextAlign = ContentAlignment.MiddleLeft;
            this.labprice.Dock = DockStyle.Fill;
            this.labprice.TextAlign = ContentAlignment.MiddleCenter;
            this.labquantity.Dock = DockStyle.Fill;
            this.labquantity.TextAlign = ContentAlignment.MiddleCenter;
            this.labsubtotal.Dock = DockStyle.Fill;
            this.labsubtotal.TextAlign = ContentAlignment.MiddleRight;
            this.tlpGoods.ColumnCount = 4;
            this.tlpGoods.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tlpGoods.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpGoods.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpGoods.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpGoods.RowCount = 1;
            this.tlpGoods.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpGoods.Controls.Add(this.labname, 0, 0);
            this.tlpGoods.Controls.Add(this.labprice, 1, 0);
            this.tlpGoods.Controls.Add(this.labquantity, 2, 0);
            this.tlpGoods.Controls.Add(this.labsubtotal, 3, 0);
            this.tlpGoods.Location = new Point(10, 10);
            this.tlpGoods.Size = new Size(610, 40);
            this.tlpGoods.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlReturn.Location = new Point(0, 55);
            this.pnlReturn.Size = new Size(640, 55);
            this.pnlReturn.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucQuantity.Location = new Point(10, 10);
            this.ucQuantity.Size = new Size(260, 45);
            // 退货数量从 0 开始，同退款窗体的合计（数量：0、应退：0）：只退加上数量的商品
            this.ucQuantity.InputValue = 0;
            this.txtPrice.Location = new Point(280, 10);
            this.txtPrice.Size = new Size(340, 45);
            this.txtPrice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlReturn.Controls.Add(this.ucQuantity);
            this.pnlReturn.Controls.Add(this.txtPrice);
            this.Controls.Add(this.tlpGoods);
            this.Controls.Add(this.pnlReturn);
            this.ResumeLayout(false);
        }
    }
}
