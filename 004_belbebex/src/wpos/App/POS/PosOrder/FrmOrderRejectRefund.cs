/*
 * Asks for a free-text reason for refusing a refund and returns it through Tag with
 * DialogResult.OK; Cancel returns DialogResult.Cancel without this code setting Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui;

namespace belbebex.wpos.App.POS.PosOrder
{
    public partial class FrmOrderRejectRefund : BaseCornerDialog
    {
        public FrmOrderRejectRefund()
        {
            InitializeComponent();
            this.btnCancel.Location = new System.Drawing.Point(37, 8);
            // The designer places both footer buttons at negative x, off the visible area; these
            // positions bring them into view.
            this.btnOK.Location = new System.Drawing.Point(221, 8);
        }

        private void btnCancel_BtnClick_1(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // Empty text shows a warning and keeps the dialog open; whitespace alone passes this
            // check.
            if (string.IsNullOrEmpty(this.metroTbReason.Text))
            {
                using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false))
                {
                    frm.SetInit("拒绝原因不可为空", false, false);
                    frm.ShowDialog(this);
                }
                return;
            }
            this.Tag = this.metroTbReason.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// WS_EX_COMPOSITED: the window and its children are painted together off-screen.
        /// </summary>
        protected override CreateParams CreateParams { get { var createParams = base.CreateParams; createParams.ExStyle |= 0x02000000; return createParams; } }

        private void FrmOrderRejectRefund_Shown(object sender, EventArgs e)
        {
            // Matches the box background to pnlBody at display time.
            this.metroTbReason.BackColor = this.pnlBody.BackColor;
            // Other themes paint the body dark, so the typed text takes the theme's content colour.
            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
            {
                this.metroTbReason.ForeColor = this.themeInfo.ContentColor;
            }
        }
    }
}
