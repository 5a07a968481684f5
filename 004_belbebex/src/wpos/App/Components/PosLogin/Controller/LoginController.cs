/*
 * Drives POS login and device registration against the local cashier database and the remote
 * registration services. CrBack checks a cashier's credentials and handover state through LoginBc,
 * sets LoginState and the shared CurrUserLogin and ServiceLocator values, and returns the cashier
 * rights. The two RegisterEntrance overloads and AfterScanRegSuccess each get registration data
 * from a server and pass it to RegisterExec for client credentials. Only when that returns an
 * empty string do they persist everything through SavePosRegisterInfo. Database writes run under
 * ReadAllOpt._dbLock on a connection from ReadAllOpt.GetConnectionNew. The remaining methods clear
 * local tables, remember the login account, or read machine and shift details.
 */
namespace belbebex.wpos.App.Components.PosLogin.Controller
{
    using DbLinq.Data.Linq;
    using log4net;
    using Newtonsoft.Json.Linq;
    using belbebex.pos.configuration;
    using belbebex.pos.constant;
    using belbebex.pos.context;
    using belbebex.pos.@extension;
    using belbebex.pos.model.cashierdb;
    using belbebex.pos.model.cashierdb.table;
    using belbebex.pos.settings.user;
    using belbebex.pos.ui.Forms;
    using belbebex.pos.utils;
    using belbebex.pos.web.token;
    using belbebex.wpos.App.Components.PosTrade;
    using belbebex.wpos.App.Components.PosWeb;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;

    /// <summary>
    /// 登陆相关的逻辑代码
    /// </summary>
    public class LoginController
    {
        #region 属性字段

        private static readonly ILog _log = LogManager.GetLogger(typeof(LoginController));

        /// <summary>
        /// 登陆是获取登陆的状态 0：  1:重新注册  2：正常交班  None
        /// </summary>
        public int LoginState = 0;

        /// <summary>
        /// 登陆用到的BC 层
        /// </summary>
        public readonly loginBC LoginBc = new loginBC();
        /// <summary>
        /// Holds the employee matched by the latest CrBack call and is overwritten on each match;
        /// only CrBack reads it.
        /// </summary>
        PosEmployee _employee = new PosEmployee();
        #endregion

        #region 业务方法


        /// <summary>
        /// 获取分店的信息
        /// </summary>
        /// <returns></returns>
        public Branch GetBranch()
        {
            // Reads the branch through the shared CurrUserLogin.CurrReadAllOpt instance instead of
            // opening a connection here.
            return CurrUserLogin.CurrReadAllOpt.GetBranch();
        }

        /// <summary>
        /// 对比本地时间与最近上次交班时间
        /// </summary>
        /// <returns></returns>
        public bool CheckLocalTime()
        {
            // Guards against a clock set backwards by taking the latest non-null logoutat in
            // PosCashierWork. It returns true when there is none or when the current local time is
            // at or after it; for example, a last logout at 10:00 and a clock reading 09:55 gives
            // false.
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dc = new CashierDataContext(conn))
                    {
                        // The connection is opened only when closed, because the data context
                        // queries run on this same connection.
                        if (dc.Connection.State == ConnectionState.Closed)
                        {
                            dc.Connection.Open();
                        }
                        // Null logoutat rows are filtered out first, so max is null only when no
                        // shift has been closed yet.
                        var max = dc.PosCashierWork.Where(cw => cw.logoutat != null).Select(cw => cw.logoutat).Max();
                        DateTime now = System.DateTime.Now;
                        if (max == null || now >= max)
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception err)
            {
                _log.Error("对比本地当前时间与上次交班时间发生错误.", err);
                // Any database error counts as a failed check, so callers see false instead of an
                // exception.
                return false;
            }
        }

        /// <summary>
        /// 根据用户登录名及口令密码,验证用户合法性,并返回CASHIERRIGHT
        /// </summary>
        /// <param name="userCode">用户登录名</param>
        /// <param name="userPass">口令密码</param>
        /// <param name="message">用来保存设置 登陆状态</param>
        /// <returns>返回CASHIERRIGHT对象，如失败返回NULL</returns>
        public CashierRight CrBack(string userCode, string userPass, out string message, out PosEmployee mPosEmployee, bool isScanLogin = false)
        {
            // Message codes are "1" for no user found or an exception, "2" for no password match
            // or an empty loginname, and "3" when the employee state is null or true. Code "4"
            // means the handover check gave a LoginState other than 0 or 2. Rights are returned
            // only when LoginState ends as 0 or 2; every other path returns null.
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dc = new CashierDataContext(conn))
                    {
                        if (dc.Connection.State == ConnectionState.Closed)
                        {
                            dc.Connection.Open();
                        }
                        string barcode = userCode;
                        // CheckUser may return several employees for one code; the list is
                        // narrowed by password below unless the login came from a scan.
                        var poses = LoginBc.CheckUser(barcode, userPass, dc);
                        if (poses != null && poses.Count > 0)
                        {
                            // In scan mode mPosEmployee is not decided here; it is set later from
                            // the handover result.
                            if (isScanLogin)
                            {
                                _employee = poses.ToList().FirstOrDefault();//扫码登录不需要判断密码
                            }
                            else
                            {
                                // 判断密码，支持两种格式
                                string pass = UseMD5.EncryMd5(userPass);
                                // A stored password matches either the MD5 of the typed password
                                // or the typed password itself, so both hashed and plain stored
                                // values are accepted, and the first match wins.
                                _employee = poses.FirstOrDefault(p => p.passwordforlocal == pass || p.passwordforlocal == userPass);
                            }

                            // An employee with an empty loginname is handled like a failed
                            // password match and yields code "2".
                            if (_employee != null && _employee.loginname != "")
                            {
                                // Only an employee whose state is exactly false goes on to the
                                // handover check; a null or true state falls through to code "3".
                                if (_employee.state != null && !(bool)_employee.state) //白名单取消后未交班 需要先正常交班
                                {
                                    // 获取是否有交班表
                                    PosCashierWork _cashierWork;
                                    // bJiaoBan sets the LoginState field and returns the open
                                    // shift record as _cashierWork, which the branches below read.
                                    LoginBc.bJiaoBan(dc, _employee.code, out LoginState, out _cashierWork);
                                    PosEmployee workEmployee;
                                    if (LoginState == 1)
                                    {
                                        // For state 1 the shift's employee is looked up including
                                        // deleted employees, with the same password as the login.
                                        workEmployee = LoginBc.CheckUserContainsDeleted(_cashierWork.empcode, userPass, dc);
                                    }
                                    else
                                    {
                                        // For states 0 and 2 the shift's empcode is checked with
                                        // the same password, and the first match or null is taken.
                                        workEmployee = LoginBc.CheckUser(_cashierWork.empcode, userPass, dc).FirstOrDefault();
                                    }
                                    // The shift employee is handed back to the caller only when a
                                    // handover state was found; for state 0 the caller gets null.
                                    mPosEmployee = LoginState != 0 ? workEmployee : null;
                                    if (LoginState == 0 || LoginState == 2)
                                    {
                                        // Rights are built for the employee who logged in, not for
                                        // the shift's employee, using the organisation id held in
                                        // CurrUserLogin.
                                        int orgId = CurrUserLogin.OragId;
                                        // 常用的权限信息
                                        CashierRight tempCashierRight = LoginBc.getCashierRight(_employee, orgId, dc, out message);
                                        // The four shift counters are zeroed before any restore,
                                        // so a login without a handover starts its in-memory
                                        // totals at 0.
                                        CurrUserLogin.CurrReadAllOpt.ChuzhiTotal = 0;
                                        CurrUserLogin.CurrReadAllOpt.ChuzhiCount = 0;
                                        CurrUserLogin.CurrReadAllOpt.ZengsongTotal = 0;
                                        CurrUserLogin.CurrReadAllOpt.CiKaTotal = 0;
                                        // For a normal handover, the open shift's reserve fund,
                                        // login time and counters are restored. Null columns fall
                                        // back to 0, and a null loginat falls back to now; for
                                        // example, reservationfund null and chuzhicount 3 restore
                                        // Reserve 0 and ChuzhiCount 3.
                                        if (LoginState == 2)
                                        {

                                            // CurrentUser is created on demand so the restore can
                                            // write to it even when no user was set before.
                                            if (ServiceLocator.CurrentUser == null)
                                            {
                                                ServiceLocator.CurrentUser = new UserInfo();
                                            }

                                            ServiceLocator.CurrentUser.Reserve = _cashierWork.reservationfund ?? 0;
                                            ServiceLocator.CurrentUser.LoginTime = _cashierWork.loginat ?? DateTime.Now;
                                            CurrUserLogin.CurrReadAllOpt.ChuzhiTotal = _cashierWork.chuzhitotal ?? 0;
                                            CurrUserLogin.CurrReadAllOpt.ChuzhiCount = _cashierWork.chuzhicount ?? 0;
                                            CurrUserLogin.CurrReadAllOpt.ZengsongTotal = _cashierWork.ZengsongTotal ?? 0;
                                            CurrUserLogin.CurrReadAllOpt.CiKaTotal = _cashierWork.CiKaTotal ?? 0;
                                        }
                                        return tempCashierRight;
                                    }
                                    else
                                    {
                                        // Any other handover state, including 1, blocks login with
                                        // code "4". mPosEmployee was already set above, so the
                                        // caller still receives the shift employee.
                                        message = "4";
                                        return null;
                                    }
                                }
                                else
                                {
                                    message = "3";
                                    mPosEmployee = null;
                                    return null;
                                }
                            }
                            else
                            {
                                message = "2";
                                mPosEmployee = null;
                                return null;
                            }
                        }
                        // Reached when CheckUser returned null or an empty list.
                        message = "1";
                        mPosEmployee = null;
                        return null;
                    }
                }
            }
            catch (Exception err)
            {
                _log.Error("CrBack 执行异常", err);
                // Exceptions share code "1" with an unknown user, so the message alone does not
                // tell the two apart.
                message = "1";
                mPosEmployee = null;
                return null;
            }
        }

        /// <summary>
        /// 扫码注册成功解析
        /// </summary>
        /// <param name="json"></param>
        /// <param name="deviceCode"></param>
        public string AfterScanRegSuccess(string json, string deviceCode)
        {
            // Handles the server reply from a QR registration by reading the data object and
            // storing the tenant, branch and POS ids in CurrUserLogin. It then runs RegisterExec,
            // the token check and SavePosRegisterInfo in that order, and finally calls the
            // auto-init callback. The result is an empty string on success, the failure text
            // otherwise, or the exception message.
            try
            {
                //解析json，注册成功则保存
                var resJObj = JsonUtil.JsonToJObject(json);//得到所有参数
                // When data is missing, every field stays null, and Convert.ToInt32 then turns the
                // null BranchId and PosId into 0.
                JObject dataJo = (JObject)resJObj["data"];
                string BranchCode = dataJo != null ? dataJo["branchCode"].Obj2String() : null;
                string PosCode = dataJo != null ? dataJo["posCode"].Obj2String() : null;
                string PosPassword = dataJo != null ? dataJo["password"].Obj2String() : null;
                string PosTenantId = dataJo != null ? dataJo["tenantId"].Obj2String() : null;
                string TenantCode = dataJo != null ? dataJo["tenantCode"].Obj2String() : null;
                string BranchId = dataJo != null ? dataJo["branchId"].Obj2String() : null;
                string BranchName = dataJo != null ? dataJo["branchName"].Obj2String() : null;
                // This is the form body for RegisterExec. For example, posCode P1, password x,
                // branchCode B1, tenantCode T1 and device D1 yield
                // pos_code=P1&pos_password=x&branch_code=B1&tenant_code=T1&device_code=D1.
                string postData = $"pos_code={PosCode}&pos_password={PosPassword}&branch_code={BranchCode}&tenant_code={TenantCode}&device_code={deviceCode}";
                string PosId = dataJo != null ? dataJo["posId"].Obj2String() : null;
                // These ids go into the shared login state before registration succeeds, so they
                // stay set even when a later step fails.
                CurrUserLogin.PosTenantId = PosTenantId;
                CurrUserLogin.temPosTenantId = PosTenantId;
                CurrUserLogin.BranchId = Convert.ToInt32(BranchId);
                CurrUserLogin.PosId = Convert.ToInt32(PosId);
                var clientId = string.Empty;      //下面方法从返回值中拿
                var clientCode = string.Empty;    //下面方法从返回值中拿
                var business = string.Empty;      //下面方法从返回值中拿
                var envRame = string.Empty;      //下面方法从返回值中拿
                // RegisterExec fills the four ref values only when the server returns client
                // credentials, and an empty result means success.
                var result = this.RegisterExec(postData, ref clientId, ref clientCode, ref business, ref envRame);
                //获取接口令牌：redis有值的话不会调用接口获取
                string token = PosService.GetUserTokenAndCheckPosLimit();
                // A non-empty return from the token check is treated as the failure reason. It
                // ends the call before saving or calling back, even if RegisterExec succeeded.
                if (!string.IsNullOrEmpty(token))
                {
                    result = "注册失败！" + token;
                    return result;
                }


                // Settings are saved only after both RegisterExec and the token check succeed.
                if (string.IsNullOrEmpty(result))
                {
                    result = this.SavePosRegisterInfo(BranchName, TenantCode, PosTenantId, BranchCode, PosCode, PosPassword, deviceCode, clientId, clientCode, business, envRame, BranchId);
                }
                //重新检测服务器授权（原因：上面已重新设置机构门店等ClientId，需重刷线程数据）
                var jsonObject = JsonUtil.JsonToJObject(PosApi.AutoInitCallBack(deviceCode));
                // A missing or empty result key is logged as a failed callback.
                string callResult = (string)jsonObject["result"];
                if (!string.IsNullOrEmpty(callResult))
                {

                    if (callResult.Equals("SUCCESS"))
                    {
                        _log.Debug($"扫码注册回调返回成功");
                    }
                    else
                    {
                        // The failure text comes from the Message key, with a fixed fallback when
                        // that is empty.
                        string failMessage = (string)jsonObject["Message"];
                        if (string.IsNullOrEmpty(failMessage))
                        {
                            failMessage = "失败原因不明";
                        }
                        _log.Debug($"扫码注册回调返回失败，失败原因：{failMessage}");
                    }
                }
                else
                {
                    _log.Debug($"扫码注册回调返回失败");
                }

                return result;
            }
            catch (Exception e)
            {
                _log.Error("AfterScanRegSuccess出现错误", e);
                return e.Message;
            }
        }

        /// <summary>
        /// 注册方法
        /// </summary>
        public string RegisterEntrance(string tenantCode, string empCode, string pwd, string deviceCode, string userName, Form ownerForm)
        {
            // Registers this device with account credentials. The first server call resolves the
            // tenant, branch and POS, the user confirms the branch in a dialog, and then the same
            // RegisterExec, token check and SavePosRegisterInfo steps as the scan path run. An
            // empty return means success; otherwise it is the server message, a fixed failure
            // text, "取消注册" when the user declines, or the exception text.
            var result = string.Empty;
            try
            {
                // Tracing is off for the whole call and is turned back on in the finally block, so
                // every exit path restores it.
                PosService.DisableTrace();
                var postData = string.Empty;
                // Quick login mode sends one username, and other modes send the tenant and
                // employee code. For example, in quick mode with userName u, pwd p and deviceCode
                // d, the body is username=u&password=p&deviceCode=d.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
                {
                    postData += "username=" + userName;
                }
                else
                {
                    postData += "tenantCode=" + tenantCode;
                    postData += "&empCode=" + empCode;

                }
                postData += "&password=" + pwd;
                postData += "&deviceCode=" + deviceCode;
                // This first call uses NewPosRegisterUrl, while RegisterExec later posts to the
                // separate PosRegisterUrl.
                var json = PosService.Register(postData, PosServiceConfig.NewPosRegisterUrl);
                // An empty reply is retried exactly once with the same body.
                if (string.IsNullOrEmpty(json))
                {
                    json = PosService.Register(postData, PosServiceConfig.NewPosRegisterUrl);
                }
                _log.Debug($"json=" + json);
                var resJObj = JsonUtil.JsonToJObject(json);
                if (resJObj["result"].Obj2String() != "SUCCESS")
                {
                    var message = resJObj["message"].Obj2String();
                    var error = resJObj["error"].Obj2String();
                    _log.Debug($"注册接口返回失败：{error}，message：{message}");
                    result = message;
                    if (string.IsNullOrEmpty(result))
                    {
                        // With no server message, the isDisconnect flag chooses between the
                        // network failure text and a plain failure text.
                        result = resJObj["isDisconnect"].Obj2Bool() ? "与服务器连接失败，请检查网络设置，当前可能处于断网状态" : "注册失败";
                    }
                }
                else
                {
                    JObject dataJo = (JObject)resJObj["data"];
                    string BranchCode = dataJo != null ? dataJo["branchCode"].Obj2String() : null;
                    string PosCode = dataJo != null ? dataJo["posCode"].Obj2String() : null;
                    string PosPassword = dataJo != null ? dataJo["password"].Obj2String() : null;
                    string PosTenantId = dataJo != null ? dataJo["tenantId"].Obj2String() : null;
                    // tenantCode is replaced by the server's value, so the tenant the server
                    // resolved, not the one typed, is sent on and saved.
                    tenantCode = dataJo != null ? dataJo["tenantCode"].Obj2String() : null;
                    string BranchId = dataJo != null ? dataJo["branchId"].Obj2String() : null;
                    var BranchName = dataJo != null ? dataJo["branchName"].Obj2String() : null;
                    var postData2 = $"pos_code={PosCode}&pos_password={PosPassword}&branch_code={BranchCode}&tenant_code={tenantCode}&device_code={deviceCode}";
                    // The POS id comes from data.id here, whereas the scan path reads data.posId.
                    string PosId = dataJo != null ? dataJo["id"].Obj2String() : null;
                    CurrUserLogin.PosTenantId = PosTenantId;
                    CurrUserLogin.temPosTenantId = PosTenantId;
                    CurrUserLogin.BranchId = Convert.ToInt32(BranchId);
                    CurrUserLogin.PosId = Convert.ToInt32(PosId);



                    // The dialog is modal over ownerForm and is disposed as soon as it closes;
                    // only OK continues registration.
                    FrmNewConfirmDialog fcd = new FrmNewConfirmDialog(true, true, false);
                    string msg = "是否确认为\"" + BranchCode + "-" + BranchName + "\"门店注册收银POS？";
                    fcd.SetInit(msg, "提示", "确定", "取消", true, false, false, false);
                    DialogResult dr = fcd.ShowDialog(ownerForm);
                    fcd.Dispose();
                    if (dr == DialogResult.OK)
                    {

                        var clientId = string.Empty;      //下面方法从返回值中拿
                        var clientCode = string.Empty;    //下面方法从返回值中拿
                        var business = string.Empty;      //下面方法从返回值中拿
                        var envRame = string.Empty;      //下面方法从返回值中拿
                        result = this.RegisterExec(postData2, ref clientId, ref clientCode, ref business, ref envRame);

                        //获取接口令牌：redis有值的话不会调用接口获取
                        string token = PosService.GetUserTokenAndCheckPosLimit();
                        // As in the scan path, a non-empty token check result aborts before
                        // anything is saved.
                        if (!string.IsNullOrEmpty(token))
                        {
                            result = "注册失败！" + token;
                            return result;
                        }


                        if (string.IsNullOrEmpty(result))
                        {
                            result = SavePosRegisterInfo(BranchName, tenantCode, PosTenantId, BranchCode, PosCode, PosPassword, deviceCode, clientId, clientCode, business, envRame, BranchId);
                        }
                    }
                    else
                    {
                        result = "取消注册";
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, becomes the returned result.
                result = ex.ToString();
                _log.Error($@"Register() 失败", ex);
            }
            finally
            {
                PosService.EnableTrace();
            }
            return result;
        }

        /// <summary>
        /// 开放平台注册
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="deviceCode"></param>
        public string RegisterEntrance(Int64 userId, string deviceCode)
        {
            // Registers through the open platform login for a user id. No confirmation dialog or
            // token check runs here; the server reply supplies the fields passed to RegisterExec
            // and SavePosRegisterInfo. The result is an empty string on success or a failure text.
            var result = string.Empty;
            try
            {
                PosService.DisableTrace();
                var json = PosApi.PosLogin(userId, deviceCode);
                if (string.IsNullOrEmpty(json))
                {
                    // An empty reply is retried once with the same user id and device code.
                    json = PosApi.PosLogin(userId, deviceCode);
                }
                _log.Debug($"json=" + json);
                var resJObj = JsonUtil.JsonToJObject(json);
                if (resJObj["result"].Obj2String() != "SUCCESS")
                {
                    var message = resJObj["message"].Obj2String();
                    var error = resJObj["error"].Obj2String();
                    _log.Debug($"注册接口返回失败：" + error + "，message：" + message);
                    result = message;
                    if (string.IsNullOrEmpty(result))
                    {
                        // This reply signals a lost connection with the isDisconNet key, not
                        // isDisconnect as in the account path.
                        result = resJObj["isDisconNet"].Obj2Bool() ? "与服务器连接失败，请检查网络设置，当前可能处于断网状态" : "注册失败";
                    }
                }
                else
                {
                    JObject dataJo = (JObject)resJObj["data"];
                    string BranchCode = dataJo != null ? dataJo["branchCode"].Obj2String() : null;
                    string PosCode = dataJo != null ? dataJo["posCode"].Obj2String() : null;
                    string PosPassword = dataJo != null ? dataJo["password"].Obj2String() : null;
                    string tenantCode = dataJo != null ? dataJo["tenantCode"].Obj2String() : null;
                    var postData2 = $"pos_code={PosCode}&pos_password={PosPassword}&branch_code={BranchCode}&tenant_code={tenantCode}&device_code={deviceCode}";
                    var BranchName = dataJo != null ? dataJo["branchName"].Obj2String() : null;
                    string PosTenantId = dataJo != null ? dataJo["tenantId"].Obj2String() : null;
                    CurrUserLogin.PosTenantId = PosTenantId;
                    CurrUserLogin.temPosTenantId = PosTenantId;
                    string BranchId = dataJo != null ? dataJo["branchId"].Obj2String() : null;
                    CurrUserLogin.BranchId = Convert.ToInt32(BranchId);
                    var clientId = string.Empty;      //下面方法从返回值中拿
                    var clientCode = string.Empty;    //下面方法从返回值中拿
                    var business = string.Empty;      //下面方法从返回值中拿
                    var envRame = string.Empty;      //下面方法从返回值中拿
                    result = RegisterExec(postData2, ref clientId, ref clientCode, ref business, ref envRame);
                    if (string.IsNullOrEmpty(result))
                    {
                        result = SavePosRegisterInfo(BranchName, tenantCode, PosTenantId, BranchCode, PosCode, PosPassword, deviceCode, clientId, clientCode, business, envRame, BranchId);
                    }
                }
            }
            catch (Exception ex)
            {
                result = ex.ToString();
                _log.Error($@"Register()", ex);
            }
            finally
            {
                PosService.EnableTrace();
            }
            return result;
        }

        /// <summary>
        /// 保存POS注册信息
        /// </summary>
        /// <param name="tenantName"></param>
        /// <param name="tenantCode"></param>
        /// <param name="tenantId"></param>
        /// <param name="branchCode"></param>
        /// <param name="posCode"></param>
        /// <param name="posPwd"></param>
        /// <param name="deviceCode"></param>
        /// <param name="clientId"></param>
        /// <param name="clientSecret"></param>
        /// <param name="business"></param>
        /// <param name="envName"></param>
        /// <param name="branchId"></param>
        /// <returns></returns>
        private string SavePosRegisterInfo(string tenantName, string tenantCode, string tenantId, string branchCode, string posCode, string posPwd, string deviceCode, string clientId, string clientSecret, string business, string envName, string branchId)
        {
            // Persists a successful registration. Proxy settings go to memory and to the system
            // settings XML file, then option rows, CurrUserLogin values and a registration log row
            // are written in one transaction. The result is an empty string on success or a text
            // starting with 注册失败.
            var result = string.Empty;
            // The shared lock serialises this write with the other methods here that lock
            // ReadAllOpt._dbLock.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = belbebex.wpos.App.Components.PosTrade.ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dc = new CashierDataContext(conn))
                        {
                            if (dc.Connection.State == ConnectionState.Closed)
                            {
                                dc.Connection.Open();
                            }

                            using (DbTransaction trn = dc.Connection.BeginTransaction())
                            {
                                try
                                {
                                    // Assigning the transaction to the context makes the option
                                    // writes and the log insert below run inside it.
                                    dc.Transaction = trn;

                                    //保存到内存
                                    ServiceLocator.SystemSettings.ProxyInfo.Tenant = tenantCode;
                                    ServiceLocator.SystemSettings.ProxyInfo.Branch = branchCode;
                                    ServiceLocator.SystemSettings.ProxyInfo.PosCode = posCode;
                                    ServiceLocator.SystemSettings.ProxyInfo.PosPwd = posPwd;
                                    ServiceLocator.SystemSettings.ProxyInfo.DeviceCode = deviceCode;
                                    // The XML file is saved before the database work commits, so a
                                    // rollback below leaves the new proxy settings in memory and
                                    // on disk.
                                    XmlConfigurationHelper.SaveSystemSettings(ServiceLocator.SystemSettings, SystemFilePath.FilePathSystemSetting);

                                    //保存inSource工具相关信息
                                    ReadAllOpt.SetOptValue("Client_Id", clientId, "1", dc);
                                    // Each option row is written with flag "1" on this
                                    // transaction's context, and the matching CurrUserLogin value
                                    // is set alongside it. Those in-memory values are not reverted
                                    // on rollback.
                                    CurrUserLogin.ClientId = clientId;
                                    ReadAllOpt.SetOptValue("Client_Secret", clientSecret, "1", dc);
                                    ReadAllOpt.SetOptValue("PosCode", posCode, "1", dc);
                                    ReadAllOpt.SetOptValue("branchId", branchId, "1", dc);
                                    CurrUserLogin.PosCode = posCode;
                                    // PosID is taken from CurrUserLogin, which the callers set
                                    // before this method, and is not a parameter.
                                    ReadAllOpt.SetOptValue("PosID", CurrUserLogin.PosId.ToString(), "1", dc);
                                    ReadAllOpt.SetOptValue("tenant", tenantCode, "1", dc);
                                    CurrUserLogin.PosTenantCode = tenantCode;
                                    ReadAllOpt.SetOptValue("TenantName", tenantName, "1", dc);
                                    CurrUserLogin.PosTenantName = tenantName;
                                    ReadAllOpt.SetOptValue("tenantid", tenantId, "1", dc);
                                    CurrUserLogin.PosTenantId = tenantId;
                                    ReadAllOpt.SetOptValue("Branch_Code", branchCode, "1", dc);
                                    CurrUserLogin.BranchCode = branchCode;
                                    // IsFirst YES and IsRegistered 1 mark the device as registered
                                    // both in the option table and in memory.
                                    ReadAllOpt.SetOptValue("IsFirst", "YES", "1", dc);
                                    CurrUserLogin.IsFirst = "YES";
                                    ReadAllOpt.SetOptValue("Bussiness", business, "1", dc);
                                    CurrUserLogin.Business = business;
                                    ReadAllOpt.SetOptValue("EnvName", envName, "1", dc);
                                    ReadAllOpt.SetOptValue("IsRegistered", "1", "1", dc);
                                    CurrUserLogin.IsRegistered = true;

                                    //添加注册日志
                                    string desOperation = "第一次登录日期：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    string funCod = "100";//注册功能编码
                                    // The log text is the name of function 100 from tsysfunc, when
                                    // one is found, followed by the first login timestamp.
                                    string funcText = dc.tsysfunc.Where(x => x.FuncCode == funCod).Select(x => x.FuncName).FirstOrDefault();
                                    HistLSPosLog log = new HistLSPosLog();
                                    log.ID = Convert.ToString(Guid.NewGuid());
                                    string CBuffer = "";
                                    if (!String.IsNullOrEmpty(funcText))
                                        CBuffer = funcText;
                                    log.DesOperation = CBuffer + desOperation;
                                    log.FuncCode = funCod;
                                    log.IsUpSend = "0";
                                    log.OrganID = CurrUserLogin.OragId;
                                    // POSID parses the posCode stored just above, so a non-numeric
                                    // POS code throws here and rolls back the whole transaction.
                                    log.POSID = Int32.Parse(CurrUserLogin.PosCode);
                                    log.StoreID = -999;
                                    log.UploadTime = "";
                                    // UserID falls back to 0 when no cashier rights are loaded.
                                    log.UserID = CurrUserLogin.CurrentUserRight == null ? 0 : CurrUserLogin.CurrentUserRight.CashierID;
                                    log.sDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    dc.HistLSPosLog.InsertOnSubmit(log);
                                    // SubmitChanges sends the log insert, along with any other
                                    // pending changes on this context, before Commit.
                                    dc.SubmitChanges();
                                    trn.Commit();
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        // Rollback errors are logged separately, so the original
                                        // failure still becomes the returned message.
                                        trn.Rollback();
                                        _log.Info($"事务已回滚");
                                    }
                                    catch (Exception ex1)
                                    {
                                        _log.Error($@"事务回滚失败", ex1);
                                    }

                                    _log.Error($@"插入或更新商品信息失败", ex);
                                    result = "注册失败，原因：" + ex.Message;
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("SavePosRegisterInfo", ex);
                    // Failures while opening the connection or starting the transaction land here
                    // with the same message format.
                    result = "注册失败，原因：" + ex.Message;
                }

                return result;
            }
        }

        /// <summary>
        /// 执行注册的后续操作（连后台、选择门店等）
        /// </summary>
        /// <param name="postData"></param>
        /// <param name="clientId"></param>
        /// <param name="clientCode"></param>
        /// <param name="business"></param>
        /// <param name="envName"></param>
        /// <returns></returns>
        private string RegisterExec(string postData, ref string clientId, ref string clientCode, ref string business, ref string envName)
        {
            // Posts the form body to the POS registration URL and returns an empty string when the
            // reply carries both client_id and client_secret; the ref values are filled only in
            // that case. Otherwise it returns a failure text built from error_description, or from
            // Message when that is empty.
            var result = string.Empty;

            #region 注册后续操作

            var pRegisterUrl = belbebex.pos.context.PosServiceConfig.PosRegisterUrl;
            var json = PosService.Register(postData, pRegisterUrl);
            var posRegister = JsonUtil.JsonToObject<PosRegister>(json);
            // Success is decided by both credential fields being non-null, not by a result key.
            if (posRegister.client_id != null && posRegister.client_secret != null)
            {
                // Both credentials are lowercased before being handed back. The parsed reply is
                // kept in TakenInfo.PosRegisterEd, and the cloud connection flag is set.
                clientId = posRegister.client_id.ToLower();
                clientCode = posRegister.client_secret.ToLower();
                business = posRegister.business;
                envName = posRegister.env_name;
                TakenInfo.PosRegisterEd = posRegister;
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true; ;
                return result;
            }
            // On failure the same reply is parsed again as a JObject to read its error fields.
            var resJObj = JsonUtil.JsonToJObject(json);
            var error_description = (string)resJObj["error_description"];
            if (!string.IsNullOrEmpty(error_description))
            {
                // Two known server errors map to fixed texts: an already registered device code,
                // and a wrong pos_code or pos_password. Any other description is appended as it
                // is.
                if ("this device_code has been registered".Equals(error_description))
                {
                    result = "注册失败，原因：设备码已被注册";
                }
                else if ("this branch has no this pos, check the pos_code and the pos_password.".Equals(error_description))
                {
                    result = "注册失败，请检查注册信息";
                }
                else
                {
                    result = "注册失败，原因：" + error_description;
                }
            }
            else
            {
                // When neither key is present, the result is just the failure prefix.
                error_description = (string)resJObj["Message"];
                result = "注册失败，原因：" + error_description;
            }
            #endregion
            return result;
        }

        /// <summary>
        /// 获取Mac地址
        /// </summary>
        /// <returns></returns>
        public string GetMacAddress() //获取Mac地址
        {
            // Queries WMI Win32_NetworkAdapterConfiguration and returns the MacAddress of the
            // first adapter whose IPEnabled is true, in enumeration order. The result is an empty
            // string when no adapter is IP-enabled, and "unknown" on any exception.
            try
            {

                //获取网卡硬件地址 


                string mac = "";


                ManagementClass mc;


                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");


                ManagementObjectCollection moc = mc.GetInstances();


                foreach (ManagementObject mo in moc)
                {


                    // Unboxing assumes IPEnabled holds a bool; a null value throws, and the method
                    // then returns "unknown".
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        mac = mo["MacAddress"].ToString();
                        break;
                    }



                }


                moc.Dispose();


                mc.Dispose();

                return mac;
            }
            catch (Exception e)
            {
                _log.Error("获取 MAC 地址事变", e);
                return "unknown";
            }
        }

        /// <summary>
        /// 清空踪迹信息
        /// </summary>
        public void ClearTraceStallInfo()
        {
            // Deletes every tracestallinfo row in one transaction under the shared database lock.
            // Errors are logged and swallowed, so callers cannot tell whether the table was
            // cleared.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dc = new CashierDataContext(conn))
                        {
                            if (dc.Connection.State == ConnectionState.Closed)
                            {
                                dc.Connection.Open();
                            }

                            using (DbTransaction trn = dc.Connection.BeginTransaction())
                            {
                                try
                                {
                                    dc.Transaction = trn;
                                    // DeleteAllOnSubmit only queues the rows; nothing is removed
                                    // until SubmitChanges runs inside the transaction.
                                    dc.tracestallinfo.DeleteAllOnSubmit(dc.tracestallinfo);
                                    dc.SubmitChanges();
                                    trn.Commit();

                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        trn.Rollback();
                                        _log.Info($"事务已回滚");
                                    }
                                    catch (Exception ex1)
                                    {
                                        _log.Error($@"事务回滚失败", ex1);
                                    }

                                    _log.Error($@"插入或更新商品信息失败", ex);
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("ClearTraceStallInfo", ex);
                }
            }
        }

        /// <summary>
        /// 清空会员信息
        /// </summary>
        public void ClearVipType()
        {
            // Deletes all PosMemberGrade rows and sets the synctime of the VipType PosDownload
            // record to 1900-01-01 00:00:00 in one transaction, so both changes commit or roll
            // back together. When no VipType record exists, only the delete happens. Errors are
            // logged and not returned.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dc = new CashierDataContext(conn))
                        {
                            if (dc.Connection.State == ConnectionState.Closed)
                            {
                                dc.Connection.Open();
                            }

                            using (DbTransaction trn = dc.Connection.BeginTransaction())
                            {
                                try
                                {
                                    dc.Transaction = trn;
                                    dc.PosMemberGrade.DeleteAllOnSubmit(dc.PosMemberGrade);
                                    var posDownload = dc.PosDownload.FirstOrDefault(p => p.tablename == "VipType");
                                    if (posDownload != null)
                                        posDownload.synctime = "1900-01-01 00:00:00";
                                    dc.SubmitChanges();
                                    trn.Commit();

                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        trn.Rollback();
                                        _log.Info($"事务已回滚");
                                    }
                                    catch (Exception ex1)
                                    {
                                        _log.Error($@"事务回滚失败", ex1);
                                    }

                                    _log.Error($@"插入或更新商品信息失败", ex);
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("BatchInsertPosPrintPlanGoodsR", ex);
                }
            }
        }
        #endregion

        #region 保存登录账号
        /// <summary>
        /// 保存登录账号
        /// </summary>
        /// <param name="loginAccount"></param>
        internal void SaveCurrLoginAccount(string loginAccount)
        {
            // Upserts the RememberLoginAccount option: an existing row is updated only when the
            // value differs, and otherwise a new row with Ftype 0 is inserted. The in-memory
            // PosOptPrm value changes only after SubmitChanges succeeds, and exceptions inside the
            // try are swallowed.
            lock (ReadAllOpt._dbLock)
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dc = new CashierDataContext(conn))
                    {
                        try
                        {
                            if (dc.Connection.State == ConnectionState.Closed)
                            {
                                dc.Connection.Open();
                            }

                            PosOpt posOpt = dc.PosOpt.FirstOrDefault(x => x.OptName == "RememberLoginAccount");
                            if (posOpt != null)
                            {
                                if (posOpt.OptValue != loginAccount)
                                {
                                    posOpt.OptValue = loginAccount;
                                }
                            }
                            else
                            {
                                posOpt = new PosOpt()
                                {
                                    Ftype = "0",
                                    OptName = "RememberLoginAccount",
                                    OptValue = loginAccount
                                };
                                dc.PosOpt.InsertOnSubmit(posOpt);
                            }
                            dc.SubmitChanges();
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.RememberLoginAccount = loginAccount;
                        }
                        catch (Exception)
                        {
                            //ignored
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// 获取最近交班工号
        /// </summary>
        /// <returns></returns>
        public string GetLastLoginEmpCode()
        {
            // Loads every PosCashierWork row and returns the empcode of the last one in the order
            // the query returns them, with no explicit ordering. The result is an empty string
            // when the table is empty or the query fails.
            string lastLoginEmpCode = String.Empty;
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
            {
                using (CashierDataContext dc = new CashierDataContext(conn))
                {
                    try
                    {
                        if (dc.Connection.State == ConnectionState.Closed)
                        {
                            dc.Connection.Open();
                        }

                        List<PosCashierWork> clist = (from cw in dc.PosCashierWork select cw).ToList<PosCashierWork>();
                        if (clist.Count > 0)
                        {
                            lastLoginEmpCode = clist.LastOrDefault().empcode;
                        }
                        return lastLoginEmpCode;
                    }
                    catch (Exception)
                    {
                        return string.Empty;
                    }
                }
            }
        }
    }
}
