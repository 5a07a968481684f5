/*
 * Thin controller that passes grant checks, password changes and name changes straight to the
 * FrmGrantBc given to its constructor. The only value it adds itself is the current cashier code
 * used for the old-password check.
 */
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    internal class FrmGrantController
    {
        private FrmGrantBc _frmGrantBc;

        public FrmGrantController(FrmGrantBc frmGrantBc)
        {
            this._frmGrantBc = frmGrantBc;
        }

        /// <summary>
        /// 行政授权
        /// </summary>
        /// <param name="txtCode">工号或者卡/指纹(policeid)</param>
        /// <param name="txtPwd">密码或者指纹</param>
        /// <param name="rightCode">权限代码</param>
        /// <returns></returns>
        public bool GetGrant(string txtCode, string txtPwd, string rightCode)
        {
            return _frmGrantBc.CheckData(txtCode, txtPwd, rightCode);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        public PosEmployee CheckUser(string oldPwd)
        {
            // The cashier code comes from CurrUserLogin, not from the caller, so the old password
            // is checked only against the logged-in user.
            return _frmGrantBc.CheckUser(CurrUserLogin.CurrentUserRight.CashierCode, oldPwd);
        }
        public void ChangePwd(string newPwd, string localid)
        {
            _frmGrantBc.ChangePwd(newPwd, localid);
        }

        /// <summary>
        /// 修改名字
        /// </summary>
        public PosEmployee QueryUser(string code)
        {
            return _frmGrantBc.UserID(code);
        }
        public void ChangeUserName(string username, string localid)
        {
            _frmGrantBc.ChangeUserName(username, localid);
        }
    }
}
