/*
 * Checks whether store-level setup has reached the local cashier database by looking for a
 * non-blank Client_Id option, and if so loads the client id, secret and environment name into the
 * shared TakenInfo.PosRegisterEd registration. FindLink opens its own connection and data context
 * and passes that same context to GetPosRegister. As a result, the registration is refreshed only
 * when the check succeeds.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.pos.web;
using belbebex.pos.web.token;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosLogin
{
    /// <summary>
    /// 连接基础设置
    /// </summary>
    public class LinkItemBC
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(LinkItemBC));

        public LinkItemBC() { }

        /// <summary>
        /// 查询门店中心是否下发了
        /// </summary>
        /// <returns></returns>
        public bool FindLink(out string message)
        {
            try
            {
                using (IDbConnection connection = ReadAllOpt.GetConnectionNew())
                using (CashierDataContext mybasicMsg = new CashierDataContext(connection))
                {
                    // The connection may come back closed, so it is opened before the context
                    // queries it.
                    if (mybasicMsg.Connection.State == ConnectionState.Closed)
                    {
                        mybasicMsg.Connection.Open();
                    }
                    try
                    {
                        string clientID = mybasicMsg.PosOpt.Where(k => k.Ftype == "1" && k.OptName == "Client_Id").Select(k => k.OptValue).FirstOrDefault();
                        if (clientID == null)
                        {
                            message = "无数据";
                            return false;
                        }
                        else if (!clientID.Trim().Equals(""))
                        {
                            message = "";
                            //从数据库获得的执行下面
                            GetPosRegister(mybasicMsg);
                            return true;
                        }
                        else
                        {
                            message = "无数据";
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // This inner handler covers query failures; the outer one below also
                        // covers failures while creating or opening the connection.
                        _log.Error("查询是否已经完成Pos基本设置发生错误。", ex);
                        message = ex.Message;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("FindLink 执行异常", ex);
                message = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 登录成功业务操作保存
        /// </summary>
        /// <returns></returns>
        private void GetPosRegister(CashierDataContext mybasicMsg)
        {
            // Client_Id is read again, and Client_Secret and envName are read with the same Ftype
            // filter. A missing option concatenates as an empty string, so its field becomes ""
            // rather than null.
            string client_id = mybasicMsg.PosOpt.Where(k => k.Ftype == "1" && k.OptName == "Client_Id").Select(k => k.OptValue).FirstOrDefault();
            string client_secret = mybasicMsg.PosOpt.Where(k => k.Ftype == "1" && k.OptName == "Client_Secret").Select(k => k.OptValue).FirstOrDefault();
            string env_name = mybasicMsg.PosOpt.Where(k => k.Ftype == "1" && k.OptName == "envName").Select(k => k.OptValue).FirstOrDefault();
            // Builds JSON text by concatenation and deserializes it into a PosRegister, replacing
            // whatever registration TakenInfo.PosRegisterEd held before.
            TakenInfo.PosRegisterEd = JsonUtil.JsonToObject<PosRegister>("{\"client_id\":\"" + client_id + "\",\"client_secret\":\"" + client_secret + "\",\"env_name\":\"" + env_name + "\"}");
        }
    }
}
