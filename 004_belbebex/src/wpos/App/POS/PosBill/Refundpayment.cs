using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.POS.PosBill
{
    /// <summary>
    /// 退款时的一种支付方式：支付方式名称和退款金额的输入
    /// </summary>
    public class Refundpayment : UserControl
    {
        /// <summary>
        /// 支付方式名称
        /// </summary>
        public Label labpaymentmethod;
        /// <summary>
        /// 退款金额
        /// </summary>
        public RadiusTextBoxEx txtPrice;

        public Refundpayment()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labpaymentmethod = new Label();
            this.txtPrice = new RadiusTextBoxEx();
            this.SuspendLayout();
            this.labpaymentmethod.Location = new Point(10, 10);
            this.labpaymentmethod.Size = new Size(200, 40);
            this.labpaymentmethod.TextAlign = ContentAlignment.MiddleLeft;
            this.txtPrice.Location = new Point(220, 8);
            this.txtPrice.Size = new Size(230, 44);
            this.Controls.Add(this.labpaymentmethod);
            this.Controls.Add(this.txtPrice);
            this.Size = new Size(460, 60);
            this.ResumeLayout(false);
        }
    }
}
