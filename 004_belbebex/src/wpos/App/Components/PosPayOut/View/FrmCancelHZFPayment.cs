/*
 * Modal choice dialog for a scan-to-pay payment whose result is still unknown. The cashier can
 * pick continue querying (OK), retry payment (Retry) or go back (Cancel). The OK and Retry buttons
 * both go through CloseWith, which logs the choice and sets DialogResult before closing, so the
 * caller reads the choice from ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    /// <summary>
    /// 惠支付（扫码付）等待结果时取消：收银员选择继续查询（OK）、重新支付（Retry）或返回（Cancel）。
    /// 支付在选择期间成功时，调用方会直接 Close()，结果为 Cancel。
    /// </summary>
    public class FrmCancelHZFPayment : BaseCornerDialog
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmCancelHZFPayment));
        private Label lblMsg;
        /// <summary>
        /// Extra button added next to the base dialog's OK and Cancel buttons.
        /// </summary>
        private BtnEx btnRetry;

        public FrmCancelHZFPayment()
        {
            lblMsg = new Label();
            btnRetry = new BtnEx();
            moveLbl.Text = "取消支付";
            lblMsg.Dock = DockStyle.Fill;
            lblMsg.Font = new Font("微软雅黑", 14F);
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            lblMsg.Text = "顾客支付结果尚未确认。\r\n继续查询支付结果，还是取消本次支付重新支付？";
            pnlBody.Controls.Add(lblMsg);
            btnCancel.BtnText = "返回";
            btnOK.BtnText = "继续查询";
            btnRetry.BtnText = "重新支付";
            btnRetry.BtnType = BtnType.Img;
            btnRetry.BtnImgType = BtnImgType.Cancel;
            btnRetry.Name = "btnRetry";
            // All three buttons get the same 150×62 size and sit 175 px apart, ordered back,
            // retry, continue from left to right.
            btnRetry.Size = new Size(150, 62);
            btnCancel.Size = new Size(150, 62);
            btnOK.Size = new Size(150, 62);
            btnCancel.Location = new Point(10, 8);
            btnRetry.Location = new Point(185, 8);
            btnOK.Location = new Point(360, 8);
            // Only the retry button is created here, so only it is added to the bottom panel.
            pnlBottom.Controls.Add(btnRetry);
            btnOK.BtnClick += (s, e) => CloseWith(DialogResult.OK);
            btnRetry.BtnClick += (s, e) => CloseWith(DialogResult.Retry);
        }

        /// <summary>
        /// Shared close path for OK and Retry. DialogResult is assigned before Close, so the value
        /// returned to the caller is this choice.
        /// </summary>
        private void CloseWith(DialogResult result)
        {
            _log.Debug("惠支付取消选择：" + result);
            this.DialogResult = result;
            this.Close();
        }
    }
}
