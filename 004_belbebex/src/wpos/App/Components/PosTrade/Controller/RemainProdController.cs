/*
 * Forwards return-order work (writing, updating, counting, listing, reading detail lines,
 * deleting) and a few goods and employee lookups to one RemainProdBC instance held in a field.
 * Each method wraps its call in try/catch. An exception is logged and turned into a failure value:
 * false, 0, null, an empty list or an empty string. Methods with a message out parameter also get
 * an "操作异常:"-prefixed text. The list read adds a search filter after the data comes back.
 */
using log4net;
using belbebex.wpos.App.Components.PosTrade.Models;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    #region 退货
    public class RemainProdController
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(RemainProdController));
        /// <summary>
        /// One RemainProdBC per controller. Every method below goes through this instance, so
        /// whatever it holds is shared by all calls on the same controller.
        /// </summary>
        private RemainProdBC rpbc = new RemainProdBC();

        public RemainProdController() { }
        /// <summary>
        /// 帐单写入
        /// </summary>
        /// <param name="rpv"></param>
        /// <param name="OldrnoN">退货入账的OldrnoN</param>
        /// <param name="message"></param>
        /// <param name="orderno"></param>
        /// <returns></returns>
        public bool RemainProdWrite(NewRetailstProdView rpv, int OldrnoN, out string message, out string orderno)
        {
            try
            {
                // On success RemainProdBC fills both out parameters. The catch branch must assign
                // them itself, because C# requires out parameters to be set on every return path.
                return rpbc.RemainProdWrite(rpv, OldrnoN,out message, out orderno);
            }
            catch (Exception e)
            {
                message = "操作异常:" + e.Message;
                orderno = "";
                _log.Error("操作异常", e);
                return false;
            }
        }


        /// <summary>
        /// 得到回退单总数
        /// </summary>
        /// <returns></returns>
        public int RemainProdCount()
        {
            try
            {
                // An exception is reported as a count of 0, the same value as having no return
                // orders; only the log tells them apart.
                return rpbc.RemainProdCount();
            }
            catch (Exception e)
            {
                _log.Error("RemainProdCount 异常", e);
                return 0;
            }
        }

        /// <summary>
        /// 读取所有回退单
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<RSum> RemainProdReadRSum(out string message, string qryStr = "")
        {
            try
            {
                // message comes from the unfiltered read; the filter below leaves it unchanged.
                var list = rpbc.RemainProdReadRSum(out message);
                // A null or empty qryStr returns the full list. Otherwise a row is kept when
                // OrderNo or Remark contains qryStr as an ordinal, case-sensitive substring, and a
                // null Remark counts as empty. Example: qryStr "07" keeps OrderNo "R2307" and a
                // row whose Remark is "box 07", but drops OrderNo "R2308" with a null Remark.
                if (!string.IsNullOrEmpty(qryStr))
                {
                    list = list.FindAll(x =>
                        x.OrderNo.Contains(qryStr) || (x.Remark ?? "").Contains(qryStr)
                    );
                }
                return list;
            }
            catch (Exception e)
            {
                message = "操作异常:" + e.Message;
                _log.Error("操作异常", e);
                // The list and detail reads return null on failure, unlike GetGoodsSpecs, so
                // callers must null-check before iterating.
                return null;
            }

        }

        /// <summary>
        /// 回退单详细
        /// </summary>
        /// <param name="RnoID"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<RDetail> RemainProdReadRDetail(string RnoID, out string message)
        {
            try
            {
                return rpbc.RemainProdReadRDetail(RnoID, out message);
            }
            catch (Exception e)
            {
                message = "操作异常:" + e.Message;
                _log.Error("操作异常", e);
                return null;
            }
        }

        /// <summary>
        /// 根据退单单号删除记录
        /// </summary>
        /// <param name="RnoID"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool DelRemainProd(string RnoID, out string message)
        {
            try
            {
                return rpbc.DelRemainProd(RnoID, out message);
            }
            catch (Exception e)
            {
                message = "操作异常:" + e.Message;
                _log.Error("操作异常", e);
                return false;
            }
        }

        public PosEmployee GetUser(int UserID)
        {
            try
            {
                return rpbc.GetKgtUser(UserID);
            }
            catch (Exception e)
            {
                _log.Error("得到用户信息失败", e);
                return null;
            }
        }

        //得到套餐信息
        public Package GetPackage(int id)
        {                                                         
            try
            {
                return rpbc.GetPackageByID(id);
            }
            catch (Exception e)
            {
                _log.Error("得到package商品信息失败", e);
                return null;
            }
        }

        public Item GetItem(int id)
        {                                                                
            try
            {
                return rpbc.GetItemByID(id);
            }
            catch (Exception e)
            {
                _log.Error("得到Item商品信息失败", e);
                return null;
            }
        }

        public string GetUnitName(int id)
        {                                                               
            try
            {
                // Negative ids return an empty string without calling RemainProdBC; 0 and above
                // are looked up. An exception yields null rather than "", so callers see two
                // different empty outcomes.
                if (id < 0)
                {
                    return "";
                }

                return rpbc.GetUnitNameByID(id);
            }
            catch (Exception e)
            {
                _log.Error("得到商品单位失败", e);
                return null;
            }
        }       
        
        public List<GoodsSpec> GetGoodsSpecs(string id)
        {
            try
            {
                return rpbc.GetGoodsSpecs(id);
            }
            catch (Exception e)
            {
                _log.Error("GetGoodsSpecs 失败", e);
                // Failure returns an empty list instead of null, so the result can be iterated
                // directly.
                return new List<GoodsSpec>();
            }
        }

        //更新
        public bool RemainProdUpdate(NewRetailstProdView rpv, RSum sum, out string message)
        {
            try
            {
                // rpv and sum go to RemainProdBC unchanged, and its result and message pass
                // straight through; only an exception is translated here.
                return rpbc.RemainProdUpdate(rpv, sum, out message);
            }
            catch (Exception e)
            {
                message = "操作异常:" + e.Message;
                _log.Error("操作异常", e);
                return false;
            }
        }
    }
    #endregion
}
