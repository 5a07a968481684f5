/*
 * Lets the user choose self-delivery ("1") or platform delivery ("2") and, for self-delivery,
 * enter the courier's name and phone. Load reads the shared login settings to preselect a button
 * and prefill the text boxes. The two delivery buttons only show or hide those boxes. OK validates
 * the input, saves each changed value through PosConfigBC.SaveOpt, copies it into the in-memory
 * settings, and closes the dialog with OK.
 */
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosOrder
{
    public partial class FrmOrderSend : BaseCornerDialog
    {
        /// <summary>
        /// Used only by the OK handler to save settings.
        /// </summary>
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// 配送方式
        /// </summary>
        private string _sendWay = "";

        /// <summary>
        /// The controls exist only after InitializeComponent, and Load later reads them.
        /// </summary>
        public FrmOrderSend()
        {
            InitializeComponent();
            _posConfigBc = new PosConfigBC();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and all its child controls in one
                // double-buffered pass.
                cp.ExStyle |= 0x02000000;     //WS_EX_COMPOSITED     
                return cp;
            }
        }
        private void FrmOrderSend_Load(object sender, EventArgs e)
        {
            // Only "1" selects self-delivery. Any other stored value, including empty or null,
            // falls through to platform delivery.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SendWay == "1")
            {
                btnSelfdelivery.IsChecked = true;
                txtSenderName.Visible = true;
                txtSenderTel.Visible = true;
            }
            else
            {
                btnPlatformdelivery.IsChecked = true;
                txtSenderName.Visible = false;
                txtSenderTel.Visible = false;
            }
            // Snapshot of the stored value at load time. The OK handler compares against this, not
            // against the current setting.
            _sendWay = CurrUserLogin.CurrReadAllOpt.PosOptPrm.SendWay;
            // Empty stored values leave the text boxes showing their prompt text.
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.SenderName))
            {
                txtSenderName.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.SenderName;
            }
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.SenderTel))
            {
                txtSenderTel.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.SenderTel;
            }
            // This handler is attached here, not in the designer, so it is registered when Load
            // runs.
            btnOK.BtnClick += new EventHandler(btnOK_BtnClick);
        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // If neither button is checked, the stored delivery mode is kept.
            string sendWay = CurrUserLogin.CurrReadAllOpt.PosOptPrm.SendWay;
            if (btnSelfdelivery.IsChecked)
            {
                sendWay = "1";
                txtSenderName.Visible = true;
                txtSenderTel.Visible = true;
            }
            else if (btnPlatformdelivery.IsChecked)
            {
                sendWay = "2";
                txtSenderName.Visible = false;
                txtSenderTel.Visible = false;
            }
            if (sendWay == "1")
            {
                // Phone is checked before name, so when both are empty only the phone prompt
                // appears. The dialog stays open and nothing is saved.
                if (string.IsNullOrEmpty(txtSenderTel.Text))
                {
                    FrmNewConfirmDialog frmConfirm = new FrmNewConfirmDialog(true, true, false);
                    frmConfirm.SetInit("请输入自配送配送员电话", false, false);
                    frmConfirm.ShowDialog(this);
                    frmConfirm.Dispose();
                    return;
                }
                else if (string.IsNullOrEmpty(txtSenderName.Text))
                {
                    FrmNewConfirmDialog frmConfirm = new FrmNewConfirmDialog(true, true, false);
                    frmConfirm.SetInit("请输入自配送配送员名称", false, false);
                    frmConfirm.ShowDialog(this);
                    frmConfirm.Dispose();
                    return;
                }
            }
            // SendWay reaches the shared settings only once the checks pass, so a rejected or
            // cancelled dialog leaves the in-memory value as stored.
            if (_sendWay != sendWay)
            {
                _posConfigBc.SaveOpt("SendWay", sendWay);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.SendWay = sendWay;
            }
            // The name and phone are saved even under platform delivery, using whatever the hidden
            // boxes contain.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SenderName != txtSenderName.Text)
            {
                _posConfigBc.SaveOpt("SenderName", txtSenderName.Text);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.SenderName = txtSenderName.Text;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SenderTel != txtSenderTel.Text)
            {
                _posConfigBc.SaveOpt("SenderTel", txtSenderTel.Text);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.SenderTel = txtSenderTel.Text;
            }
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only visibility changes here. The chosen mode is read from IsChecked when OK is pressed.
        /// </summary>
        private void btnPlatformdelivery_BtnClick(object sender, EventArgs e)
        {
            txtSenderName.Visible = false;
            txtSenderTel.Visible = false;
        }

        private void btnSelfdelivery_BtnClick(object sender, EventArgs e)
        {
            txtSenderName.Visible = true;
            txtSenderTel.Visible = true;
        }
    }
}
