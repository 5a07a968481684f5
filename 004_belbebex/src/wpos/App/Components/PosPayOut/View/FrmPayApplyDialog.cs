/*
 * Shows a help dialog about signing up for a payment service, swaps in the OEM hotline number on
 * load when OEM mode is active, and closes on OK, Enter or Escape.
 */
using System;
using System.Windows.Forms;
using belbebex.core.oem;
using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public partial class FrmPayApplyDialog : BaseCornerDialog
    {

        public FrmPayApplyDialog()
        {
            InitializeComponent();
          
            //跨线程访问控件时抛出异常
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// Runs after InitializeComponent has set the default hotline text, so the OEM number
        /// replaces it only when an OEM configuration is active.
        /// </summary>
        private void FrmPayApplyDialog_Load(object sender, EventArgs e)
        {
            if (OemConfigHolder.IsOem())
            {
                labelEx1.Text ="开通热线：" + OemConfigHolder.OemConfig.PayServiceCall;
            }
        }


        private void FrmPayApplyDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter 或者esc
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
