/*
 * Passes the check for whether POS basic setup is done to a LinkItemBC instance; any exception
 * becomes a logged error, a false result and its message.
 */
using log4net;
using System;

namespace belbebex.wpos.App.Components.PosLogin.Controller
{
    public class LinkItemController
    {
        /// <summary>
        /// 日志对象。
        /// </summary>
        static readonly ILog _log = LogManager.GetLogger(typeof(LinkItemController));

        LinkItemBC libc = new LinkItemBC();

        public LinkItemController() { }

        /// <summary>
        /// 是否已经完成Pos基本设置。
        /// </summary>
        public bool FindLink(out string message)
        {
            try
            {
                return libc.FindLink(out message);
            }
            catch (Exception e)
            {
                _log.Error("查询是否已经完成Pos基本设置发生错误。", e);
                // An out parameter must be set on every return path, so the failure path fills it
                // too.
                message = e.Message;
                return false;
            }
        }
    }
}
