/*
 * Small dialog whose OK button opens FrmMeiTuanUrl modally and then disposes this dialog. Pressing
 * Enter takes the same path, and Escape closes the dialog.
 */
using belbebex.pos.ui.Forms;
using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class NewFrmMeiTuanClose : BaseCornerDialog
    {
        public NewFrmMeiTuanClose()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            FrmMeiTuanUrl frmMeiTuanUrl = new FrmMeiTuanUrl();
            frmMeiTuanUrl.ShowDialog(this);
            // Runs after the guide dialog returns, whatever its result.
            this.Dispose();
        }

        private void FrmMeiTuanClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                this.btnOpen_Click(this, EventArgs.Empty);
            }
        }

    }
}
