/*
 * Shows a fixed notice dialog with a logo and setup text, and does nothing but close, either from
 * the OK button or from the Escape key.
 */
using System;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class NewFrmMeiTuanOpen : BaseCornerDialog
    {
        public NewFrmMeiTuanOpen()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
        }

        private void FrmMeiTuanOpen_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer wires this to the form's KeyDown event, so Escape closes the dialog
            // just as OK does.
            if (e.KeyCode == Keys.Escape)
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
