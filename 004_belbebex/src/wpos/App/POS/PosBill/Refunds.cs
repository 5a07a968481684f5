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
            this.SuspendLayout();
            // 第一行：名称、单价、数量、小计；第二行：退货数量、退款金额
            this.labname.AutoSize = false;
            this.labname.Location = new Point(10, 10);
            this.labname.Size = new Size(260, 40);
            this.labname.TextAlign = ContentAlignment.MiddleLeft;
            this.labprice.Location = new Point(280, 10);
            this.labprice.Size = new Size(100, 40);
            this.labprice.TextAlign = ContentAlignment.MiddleCenter;
            this.labquantity.Location = new Point(390, 10);
            this.labquantity.Size = new Size(100, 40);
            this.labquantity.TextAlign = ContentAlignment.MiddleCenter;
            this.labsubtotal.Location = new Point(500, 10);
            this.labsubtotal.Size = new Size(120, 40);
            this.labsubtotal.TextAlign = ContentAlignment.MiddleRight;
            this.pnlReturn.Location = new Point(0, 55);
            this.pnlReturn.Size = new Size(640, 55);
            this.ucQuantity.Location = new Point(10, 10);
            this.ucQuantity.Size = new Size(260, 45);
            // 退货数量从 0 开始，同退款窗体的合计（数量：0、应退：0）：只退加上数量的商品
            this.ucQuantity.InputValue = 0;
            this.txtPrice.Location = new Point(390, 10);
            this.txtPrice.Size = new Size(230, 45);
            this.pnlReturn.Controls.Add(this.ucQuantity);
            this.pnlReturn.Controls.Add(this.txtPrice);
            this.Controls.Add(this.labname);
            this.Controls.Add(this.labprice);
            this.Controls.Add(this.labquantity);
            this.Controls.Add(this.labsubtotal);
            this.Controls.Add(this.pnlReturn);
            this.Size = new Size(640, 120);
            this.ResumeLayout(false);
        }
    }
}
