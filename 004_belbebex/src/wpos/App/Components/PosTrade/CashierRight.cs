/*
 * Holds one cashier's permission flags and permission-code list. When the cashier lacks a right,
 * it asks for another employee's authorization through the FrmNewGrant dialog. The constructor
 * fills each new instance with fixed values: a test cashier name, an empty Authority list and most
 * boolean rights enabled. GetCashierRight checks a code against Authority and falls back to the
 * dialog. GetCashierMaxDscRight compares a needed discount rate or amount with the grantor's
 * limits in the cached employee list. GetSecretKey relies on GetCashierRight, obtains an
 * encryption key via getSecretKey, then finds or creates an authorization card through PosApi,
 * storing key and card in CurrUserLogin and through PosConfigBC.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 收款员权限
    /// </summary>
    [Serializable]
    public class CashierRight
    {
        /// <summary>
        ///新增构造函数的
        /// </summary>
        public CashierRight()
        {
            // Runs on every construction, so a fresh instance holds only the fixed values until a
            // caller overwrites its properties.
            this.GetCurrCashier();
        }

        /// <summary>
        /// 员工校验接口
        /// </summary>
        private PosConfigBC _posConfigBc;

        public bool isMemShouQuan;

        /// <summary>
        /// Code of the employee whose authorization was last accepted. GetCashierRight sets it from
        /// the grant dialog. GetSecretKey clears it, then sets it to the cashier code or "0000"
        /// before using it for the employee lookup and card creation.
        /// </summary>
        private string currCanAuthorise = "";

        /// <summary>
        /// log4net
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(CashierRight));

        /// <summary>
        /// 是否有采购价查看权限
        /// </summary>
        public bool IsPurchasePriceRight { get; set; }

        /// <summary>
        /// 收款员ID
        /// </summary>
        public int CashierID { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string CashierUserId { get; set; }

        /// <summary>
        /// 收款员代码
        /// </summary>
        public string CashierCode { get; set; }

        /// <summary>
        /// 收款员姓名
        /// </summary>
        public string CashierName { get; set; }

        /// <summary>
        /// 收款员密码
        /// </summary>
        public string CashierPwd { get; set; }

        /// <summary>
        /// 单笔订单最高折扣比例
        /// </summary>
        public decimal HDscRate { get; set; }

        /// <summary>
        /// 单笔订单最高折扣金额
        /// </summary>
        public decimal HDscAmount { get; set; }

        /// <summary>
        /// 折扣调整允许被授权
        /// </summary>
        public bool IsAdjGrant { get; set; }

        /// <summary>
        /// 允许查看报表
        /// </summary>
        public bool IsReport { get; set; }

        /// <summary>
        /// 具有折扣权限
        /// </summary>
        public bool IsDiscount { get; set; }

        /// <summary>
        /// 赠送权限
        /// </summary>
        public bool IsLargess { get; set; }

        /// <summary>
        /// 清除流水权限
        /// </summary>
        public bool IsReset { get; set; }

        /// <summary>
        /// 退货权限
        /// </summary>
        public bool IsReturn { get; set; }

        /// <summary>
        /// 退单权限
        /// </summary>
        public bool IsCancel { get; set; }

        /// <summary>
        /// 删除Plu权限
        /// </summary>
        public bool IsDelPlu { get; set; }

        /// <summary>
        /// 挂单取单权限
        /// </summary>
        public bool IsRemind { get; set; }

        /// <summary>
        /// 开钱箱权限
        /// </summary>
        public bool IsOpenDrawer { get; set; }

        /// <summary>
        /// 改价权限
        /// </summary>
        public bool IsAdjPrice { get; set; }

        /// <summary>
        /// 退出权限
        /// </summary>
        public bool IsExit { get; set; }

        /// <summary>
        /// 是否可点餐
        /// </summary>
        public bool IsOrderFood { get; set; }

        /// <summary>
        /// 订单
        /// </summary>
        public bool IsCanOrder { get; set; }

        /// <summary>
        /// 是否可以交班
        /// </summary>
        public bool IsHandOver { get; set; }

        /// <summary>
        /// 最近权限
        /// </summary>
        public bool IsClear { get; set; }

        /// <summary>
        /// 反结账权限
        /// </summary>
        public bool IsCheck { get; set; }

        /// <summary>
        /// 销售查询
        /// </summary>
        public bool IsXiaoShouChaXun { get; set; }

        /// <summary>
        /// 所有权限
        /// </summary>
        public List<string> Authority { get; set; }



        /// <summary>
        /// Sets HDscRate 100 and HDscAmount 0, and leaves Authority empty, so GetCashierRight goes
        /// to the grant dialog unless codes are added later or the business type bypasses the
        /// check. The purchase-price, ordering, handover, clear, check and sales-query flags are
        /// not set and stay false.
        /// </summary>
        private void GetCurrCashier()
        {
            this.CashierName = "测试收款员";
            this.HDscRate = 100;
            this.HDscAmount = 0.0m;
            this.IsAdjGrant = true;
            this.IsReport = true;
            this.IsDiscount = true;
            this.IsLargess = true;
            this.IsReset = true;
            this.IsReturn = true;
            this.IsCancel = true;
            this.IsDelPlu = true;
            this.IsRemind = true;
            this.IsOpenDrawer = true;
            this.IsAdjPrice = true;
            this.IsExit = true;
            this.Authority = new List<string>();
        }

        /// <summary>
        /// 获取最大折扣授权 （零售类折扣授权）
        /// </summary>
        /// <param name="rightCode">权限代码</param>
        /// <param name="userDscMax">授权最大折扣比例/金额</param>
        /// <param name="needDscMax">需要的最大折扣比例/金额</param>
        /// <param name="isZHeKou">1</param>
        /// <param name="emly"></param>
        /// <param name="ownerForm"></param>
        /// <returns></returns>
        public bool GetCashierMaxDscRight(string rightCode,decimal userDscMax,decimal needDscMax,bool isZHeKou,ref PosEmployee emly, Form ownerForm = null)
        {
            // Starts false, so the discount is denied when the dialog is cancelled, the employee
            // list is missing or the grantor code is unknown.
            bool bRet = false;
            // The dialog gets the right code, the caller's own limit and whether this is a rate or
            // an amount check. The using block disposes it on every exit, including the early
            // return below.
            using (FrmNewGrant jiaoban = new FrmNewGrant(rightCode,userDscMax,isZHeKou))
            {
                if (jiaoban.ShowDialog(ownerForm) == DialogResult.OK)
                {
                    string _userCode = jiaoban.txtCodeText;  //授权人编号
                    if(CurrUserLogin.CurrReadAllOpt.PosEmployeeList == null)
                    {
                        _log.Debug($"通过他人授权获取最大折扣权限时用户列表为null");
                        return bRet;
                    }
                    // FindLast means that when several employees share a code, the one latest in
                    // the list decides. Deleted flags are not checked here, unlike the lookups in
                    // GetSecretKey.
                    var emp = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FindLast(x => x.code == _userCode);     //授权人的授权金额
                    
                    if (emp != null)       //授权人 不为 null
                    {
                        if (isZHeKou)
                        {
                            // Rate check: needDscMax 90 against a grantor discountrate of 85 gives
                            // true, and 80 against 85 gives false; an equal rate passes.
                            bRet = needDscMax >= emp.discountrate;        //折扣授权 需要交校验折扣
                        }
                        else
                        {
                            // The amount check runs the other way: needing 50 against a grantor
                            // discountamount of 100 passes, and needing 150 fails.
                            bRet = needDscMax <= emp.discountamount;        //金额授权
                        }

                        // The grantor is returned through the ref parameter whenever found, even
                        // if the limit check failed. Callers therefore have to read the return
                        // value, not just emly.
                        emly = emp;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 判断收款员是否有此权限
        /// </summary>
        /// <param name="right"></param>
        /// <param name="CanShowIsGrant"></param>
        /// <param name="ownerForm"></param>
        /// <returns></returns>
        public bool GetCashierRight(string right, bool CanShowIsGrant = true, Form ownerForm = null)
        {
            // Business "2" bypasses both the list and the dialog, so every code counts as granted
            // and currCanAuthorise is left as it was.
            if (CurrUserLogin.Business=="2")
            {
                return true;
            }
            // Exact, case-sensitive match against the codes held in Authority; it throws if
            // Authority has been set to null.
            bool isGrant = this.Authority.Contains(right);
            // With CanShowIsGrant false, a missing right is denied without showing a dialog. The
            // non-short-circuit & has no side effect here because both operands are plain bools.
            if (!isGrant & CanShowIsGrant)
            {
                // Built with the right code and a zero limit, then reset through setInit before it
                // is shown.
                FrmNewGrant frmGrant = new FrmNewGrant(right,0);
                frmGrant.setInit();  //重置状态信息
                if (frmGrant.ShowDialog(ownerForm) == DialogResult.OK)
                {
                    // The grantor's code is stored in the field. An accepted dialog counts as
                    // granted here without consulting the employee list.
                    currCanAuthorise = frmGrant.txtCodeText;
                    isGrant = true;
                }
                else
                {
                    isGrant = false;
                }
            }
            return isGrant;
        }

        /// <summary>
        /// 获取密钥
        /// </summary>
        /// <param name="isCashier">是否本地登陆用户:需要获取真实code</param>
        /// <param name="ownerForm"></param>
        /// <returns>true：获取成功</returns>
        public bool GetSecretKey(bool isCashier = false,Form ownerForm=null)
        {
            // 设置全局密钥
            if (!string.IsNullOrEmpty(CurrUserLogin.AuthCard) && !isCashier)
            {
                // A card already held in CurrUserLogin.AuthCard is reused, unless isCashier forces
                // a lookup for the logged-in cashier.
                return true;
            }
            // Reset so a code from an earlier grant dialog does not carry into this card request.
            currCanAuthorise = "";
            string posEmployeeId = "";
            // Code "0000" skips the card-authorization check. Every other cashier needs right 115
            // (vipCardAuthorize), possibly through another employee's grant, and a refusal returns
            // false.
            if (CurrUserLogin.CurrentUserRight.CashierCode != "0000")
            {
                // Called on CurrUserLogin.CurrentUserRight rather than on this instance, so it
                // uses that object's Authority list and its currCanAuthorise field.
                bool isGrant = CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.vipCardAuthorize, true, ownerForm);
                if (!isGrant)
                {
                    return false;
                }
                // Even when another employee granted the right, the card is requested for the
                // current cashier's code.
                currCanAuthorise = CurrUserLogin.CurrentUserRight.CashierCode.ToString();
                // Takes the id of a non-deleted employee with that code, or "" when none matches.
                // CashierID is used only when the code itself is empty.
                posEmployeeId = !string.IsNullOrEmpty(currCanAuthorise) ? CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Find(v => v.code == currCanAuthorise && !v.isdeleted.GetValueOrDefault())?.id.ToString() ?? "" : CurrUserLogin.CurrentUserRight.CashierID.ToString();            }
            else
            {
                currCanAuthorise = "0000";
                // currCanAuthorise was just set to "0000", so only the lookup branch of the
                // conditional can run.
                posEmployeeId = !string.IsNullOrEmpty(currCanAuthorise) ? CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Find(v => v.code == currCanAuthorise && !v.isdeleted.GetValueOrDefault())?.id.ToString() ?? "" : CurrUserLogin.CurrentUserRight.CashierID.ToString();
            }
            // The key is fetched only while it is still empty. If getSecretKey fails, it logs and
            // leaves the key empty, and the server calls below still run with it.
            if (string.IsNullOrEmpty(CurrUserLogin.SecretKey))
            {
                getSecretKey();
            }
            //优先验证授权卡非法
            JObject res = JsonUtil.JsonToJObject(PosApi.getAuthCardCode(posEmployeeId, CurrUserLogin.SecretKey));
            // This check upper-cases Result, so any casing of success is accepted. The later
            // checks compare with "SUCCESS" exactly.
            if ("SUCCESS".Equals(res["Result"].ToString().ToUpper()))
            {
                _posConfigBc = new PosConfigBC();
                // Card is a JSON string nested inside the response, so it is parsed again to read
                // its code.
                CurrUserLogin.AuthCard = (string)JsonUtil.JsonToJObject(res["Card"].ToString())["code"];
                // Each success path saves the key and card through a fresh PosConfigBC before
                // returning true.
                _posConfigBc.SaveSecretKey(CurrUserLogin.SecretKey);
                _posConfigBc.SaveAuthCard(CurrUserLogin.AuthCard);
                return true;
            }

            //查询母卡
            var d = JsonUtil.JsonToJObject(PosApi.getMasterCardCode() );
            //有母卡
            if ("SUCCESS".Equals(d["Result"].ToString().ToUpper()))
            {
                // The master card's code is passed to InitAuthCard, together with currCanAuthorise
                // as the employee code.
                var masterCode = JsonUtil.JsonToJObject(d["Card"].ToString())["code"].ToString();

                // The card id is tenant code + branch code + employee id, and the same value is
                // stored as AuthCard below.
                var res2 = JsonUtil.JsonToJObject(PosApi.InitAuthCard(CurrUserLogin.PosTenantCode + CurrUserLogin.BranchCode + posEmployeeId, masterCode, currCanAuthorise, CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, CurrUserLogin.SecretKey));
                if ((string)res2["Result"] == "SUCCESS")
                {
                    _posConfigBc = new PosConfigBC();
                    // Example: tenant code "T1", branch code "B2" and employee id "35" give
                    // "T1B235"; an empty employee id leaves only tenant plus branch code.
                    CurrUserLogin.AuthCard = CurrUserLogin.PosTenantCode + CurrUserLogin.BranchCode + posEmployeeId;
                    _posConfigBc.SaveSecretKey(CurrUserLogin.SecretKey);
                    _posConfigBc.SaveAuthCard(CurrUserLogin.AuthCard);
                    return true;
                }
                else
                {
                    // The failure is logged with the server message, and the method falls through
                    // to return false.
                    _log.Info("已有母卡创建新授权卡失败：" + res2["Message"]);
                }
            }//没有母卡联网获取
            else
            {
                //联网创建母卡  
                JObject resCreate = JsonUtil.JsonToJObject(PosApi.initMasterCardNoAuth(CurrUserLogin.PosTenantCode + CurrUserLogin.PosTenantId, CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, CurrUserLogin.SecretKey));
                // The master card id is tenant code plus tenant id, and the same value is passed
                // as the master card when the auth card is created next.
                if ((string)resCreate["Result"] == "SUCCESS")
                {
                    // This path builds the auth card id from branch id instead of employee id, and
                    // passes the cashier code rather than currCanAuthorise.
                    JObject resAuth = JsonUtil.JsonToJObject(PosApi.InitAuthCard(CurrUserLogin.PosTenantCode + CurrUserLogin.BranchCode + CurrUserLogin.BranchId, CurrUserLogin.PosTenantCode + CurrUserLogin.PosTenantId, CurrUserLogin.CurrentUserRight.CashierCode, CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, CurrUserLogin.SecretKey));
                    if ((string)resAuth["Result"] == "SUCCESS")
                    {
                        _posConfigBc = new PosConfigBC();
                        CurrUserLogin.AuthCard = CurrUserLogin.PosTenantCode + CurrUserLogin.BranchCode + CurrUserLogin.BranchId;
                        _posConfigBc.SaveSecretKey(CurrUserLogin.SecretKey);
                        _posConfigBc.SaveAuthCard(CurrUserLogin.AuthCard);
                        return true;
                    }
                    else
                    {
                        _log.Info("创建母卡，再创建新授权卡失败：" + resAuth["Message"]);
                    }
                }
                else
                {
                    _log.Info("没有母卡，新建母卡失败：" + resCreate["Message"]);
                }
            }
            // Reached when every server path has failed; AuthCard is left unchanged.
            return false;
        }

   


        /// <summary>
        /// 获取密钥对应的密文
        /// </summary>
        private void getSecretKey()
        {
            // Two-step exchange: the RSA parameters are requested and sent back with the tenant
            // and POS codes, and the returned Data is decrypted with the same exponent and
            // modulus.
            try
            {
                //1.获取rsa密钥
                JObject resSecret = JsonUtil.JsonToJObject(PosApi.Rsa());
                if ((string)resSecret["Result"] == "SUCCESS")
                {
                    string exponent = (string)resSecret["exponent"];
                    string modulus = (string)resSecret["modulus"];
                    resSecret = JsonUtil.JsonToJObject(PosApi.Aes(CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, exponent, modulus));
                    if ((string)resSecret["Result"] == "SUCCESS")
                    {
                        // Set only when both calls succeed; otherwise SecretKey keeps its earlier
                        // value.
                        CurrUserLogin.SecretKey = RSAPrivateKeyCrypto.Decrypt((string)resSecret["Data"], exponent, modulus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including network or parse errors, is logged and swallowed. The
                // caller can only tell it failed by the key still being empty.
                _log.Error("获取公钥时发生错误。",ex);
            }

        }
    }
}
