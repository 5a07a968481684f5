/*
 * Confirmation dialog shown when a bill with recorded payments is being left: OK means void the
 * whole bill, Cancel means return to settlement. The caller reads the answer from DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    /// <summary>
    /// 结算窗体关闭时本单已有支付记录：确认整单作废（OK）或返回继续结算（Cancel）。
    /// </summary>
    public class FrmInvalidHZFPayment : BaseCornerDialog
    {
        private Label lblMsg;

        public FrmInvalidHZFPayment()
        {
            lblMsg = new Label();
            moveLbl.Text = "整单作废";
            lblMsg.Dock = DockStyle.Fill;
            lblMsg.Font = new Font("微软雅黑", 14F);
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            lblMsg.Text = "本单已有惠支付支付记录，退出结算将整单作废，\r\n支付记录将作为异常支付上传。确定整单作废吗？";
            pnlBody.Controls.Add(lblMsg);
            btnCancel.BtnText = "返回";
            btnOK.BtnText = "整单作废";
            // DialogResult must be set before Close so the caller sees OK and not the default.
            btnOK.BtnClick += (s, e) =>
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            };
        }
    }
}
