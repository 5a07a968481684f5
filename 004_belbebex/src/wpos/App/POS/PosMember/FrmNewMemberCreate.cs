/*
 * Cancelling new-member creation logs it, sets DialogResult.Cancel and closes, so the caller can
 * tell a cancel from a save.
 */
using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosMember
{
    public partial class FrmNewMemberCreate
    {
        /// <summary>
        /// 取消（Esc 或右上角关闭）：不保存，以 DialogResult.Cancel 关闭
        /// </summary>
        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("取消新增会员");
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
