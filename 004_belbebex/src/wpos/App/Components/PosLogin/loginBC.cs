/*
 * Supports cashier login against the local cashier database. It looks up employees by code, turns
 * an employee row into a CashierRight with discount limits and authority codes, works out shift
 * state from the latest cashier-work record, records a new shift for the logged-in user, and
 * fetches the store licence expiry from the web API. Most methods take a CashierDataContext from
 * the caller, while CashierLoginInfo opens its own under ReadAllOpt._dbLock. GetLimitDate also
 * writes the expiry into CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Web;
using belbebex.pos.web;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.context;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.utils;
using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.Components.PosLogin
{
    /// <summary>
    /// 登录类
    /// </summary>
    public class loginBC
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(loginBC));
        public loginBC() { }

        /// <summary>
        /// 获得用户信息
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="userPass"></param>
        /// <param name="mybasicMsg"></param>
        /// <returns></returns>
        public List<PosEmployee> CheckUser(string userCode, string userPass, CashierDataContext mybasicMsg)
        {
            // Filters by employee code and drops rows whose isdeleted converts to true. The list
            // may be empty or hold several employees sharing a code.
            return mybasicMsg.PosEmployee.Where(k => k.code == userCode && !Convert.ToBoolean(k.isdeleted)).ToList();
        }
        /// <summary>
        /// 获得用户信息
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="userPass"></param>
        /// <param name="mybasicMsg"></param>
        /// <returns></returns>
        public PosEmployee CheckUserContainsDeleted(string userCode, string userPass, CashierDataContext mybasicMsg)
        {
            // Unlike CheckUser, deleted employees are included, and only the first row with the
            // code is returned, or null if there is none.
            return mybasicMsg.PosEmployee.Where(k => k.code == userCode).FirstOrDefault();
        }
        /// <summary>
        /// 获得用户权限变化数据
        /// </summary>
        /// <param name="_KgtUser"></param>
        /// <param name="machineCode"></param>
        /// <param name="mybasicMsg"></param>
        /// <returns></returns>
        public CashierRight getCashierRight(PosEmployee _KgtUser, int machineCode, CashierDataContext mybasicMsg, out string message)
        {
            CashierRight right = new CashierRight();
            message = "";

            right.IsPurchasePriceRight = _KgtUser.ispurchasepriceright;

            right.CashierID = _KgtUser.id;

            // CashierUserId keeps its default when userid is null.
            if (_KgtUser.userid != null)
            {
                right.CashierUserId = _KgtUser.userid.ToString();
            }
            right.CashierPwd = _KgtUser.passwordforlocal;
            right.CashierCode = _KgtUser.code;
            right.CashierName = _KgtUser.name;

            // Missing limits default to a discount rate of 100 and a discount amount of 0. For
            // example, discountrate 90 with no discountamount gives HDscRate 90 and HDscAmount 0.
            right.HDscRate = _KgtUser.discountrate != null ? Convert.ToDecimal(_KgtUser.discountrate) : 100;
            right.HDscAmount = _KgtUser.discountamount != null ? Convert.ToDecimal(_KgtUser.discountamount) : 0;

            // Collects posauthority from every PosEmployeer row for this employee id; if there are
            // no rows, the list is empty.
            right.Authority = mybasicMsg.PosEmployeer.Where(o => o.employeeid == _KgtUser.id).Select(o => o.posauthority).ToList();

            return right;
        }
        /// <summary>
        /// 获得权限变化数据
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public bool GetUserPre(int userID, CashierDataContext mybasicMsg, string funcName)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 上班交班状态
        /// 0 上班
        /// 1 其他员工的班次未交班
        /// 2 员工交班
        /// </summary>
        /// <returns></returns>
        public void bJiaoBan(CashierDataContext mybasicMsg, string sUserCode, out int nState, out PosCashierWork cashierwork)
        {
            // nState stays 0 both when no shift exists and when the latest shift was logged out.
            // In the first case cashierwork is a new empty PosCashierWork; in the second it is
            // that closed shift.
            nState = 0;
            cashierwork = new PosCashierWork();
            // Sorting ascending by createat makes the last element the most recently created
            // shift. All rows are loaded in order to pick it.
            List<PosCashierWork> cashierworks = mybasicMsg.PosCashierWork.OrderBy(cw => cw.createat).Select(cw => cw).ToList();
            if (cashierworks.Count > 0)
            {
                PosCashierWork work = cashierworks.LastOrDefault();
                // An open shift (no logoutat) belongs either to this user, giving 2, or to someone
                // else, giving 1. For example, an open latest shift for code A checked with
                // sUserCode B gives 1.
                if (!work.logoutat.HasValue)
                {
                    if (work.empcode.Equals(sUserCode))
                    {
                        nState = 2;
                        cashierwork = work;
                        return;
                    }
                    else
                    {
                        nState = 1;
                        cashierwork = work;
                        return;
                    }
                }
                else//交班过后的登陆
                {
                    cashierwork = work;
                    return;
                }
            }
            else
            {
                nState = 0;
            }
        }

        /// <summary>
        /// 记录班次
        /// </summary>
        /// <param name="ownerForm"></param>
        public void CashierLoginInfo(System.Windows.Forms.Form ownerForm)
        {
            // The shared database lock serialises this check-and-insert with any other code that
            // takes the same lock.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection connection = ReadAllOpt.GetConnectionNew())
                    using (CashierDataContext mybasicMsg = new CashierDataContext(connection))
                    {
                        if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            mybasicMsg.Connection.Open();
                        }

                        string sEmpCode = ServiceLocator.CurrentUser.LoginName;
                        DateTime tLoginTime = ServiceLocator.CurrentUser.LoginTime;
                        // A shift is keyed by employee code plus login time, so repeated calls for
                        // the same login add nothing, while a new login time starts a new row.
                        if (mybasicMsg.PosCashierWork.Where(cw => cw.empcode == sEmpCode && cw.loginat == tLoginTime).FirstOrDefault() == null)
                        {
                            _log.Info("当前上班时间：" + DateTime.Now.ToString());
                            PosCashierWork cashierWork = new PosCashierWork();
                            cashierWork.localid = Guid.NewGuid().ToString();
                            cashierWork.empcode = ServiceLocator.CurrentUser.LoginName;
                            cashierWork.createat = DateTime.Now;
                            cashierWork.loginat = ServiceLocator.CurrentUser.LoginTime;
                            cashierWork.reservationfund = ServiceLocator.CurrentUser.Reserve;
                            mybasicMsg.PosCashierWork.InsertOnSubmit(cashierWork);

                            mybasicMsg.SubmitChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure here, including connection errors, is shown to the owner form as
                    // a login failure and logged, not rethrown.
                    FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                    dialog.SetInit("请拨打我们的客服电话400-555-0100获得技术支持", "登录失败", "确定", "取消", true, false, false, false, 10);
                    dialog.ShowDialog(ownerForm);
                    _log.Error("上班写入班次表过程中出现异常", ex);
                }
            }
        }
        /// <summary>
        /// 获取临近到期时间
        /// </summary>
        public string GetLimitDate()
        {
            string interface_value = PosApi.GetLimitDate();
            _log.Info("临近到期接口返回值：" + interface_value);
            var result = JsonUtil.JsonToJObject(interface_value);
            // The API response may use either "result" or "Result" as its status key.
            if ("SUCCESS".Equals((string)result["result"]) || "SUCCESS".Equals((string)result["Result"]))
            {
                DateTime date = Convert.ToDateTime((string)result["data"]);
                // A 1900-01-01 00:00:00 date marks a licence with no expiry, which is stored and
                // returned as "永久有效". Any other date is stored and returned in yyyy-MM-dd form.
                if (date != Convert.ToDateTime("1900-01-01 00:00:00"))
                {
                    //设置门店授权时间
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity = date.ToString("yyyy-MM-dd");
                    return date.ToString("yyyy-MM-dd");
                }
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity = "永久有效";
                return "永久有效";
            }
            else
            {
                // A non-success status returns an empty string and leaves Validity unchanged.
                return "";
            }
        }
    }
}
