using System;
using log4net;

namespace belbebex.pos.log
{
    /// <summary>
    /// 收银程序的全局日志（log4net，日志名 belbebex.pos）
    /// </summary>
    public static class Logger
    {
        private static readonly ILog _log = LogManager.GetLogger("belbebex.pos");

        public static void Info(string message)
        {
            _log.Info(message);
        }

        public static void InfoFormat(string format, params object[] args)
        {
            _log.InfoFormat(format, args);
        }

        public static void WarnFormat(string format, params object[] args)
        {
            _log.WarnFormat(format, args);
        }

        public static void Error(string message, Exception exception)
        {
            _log.Error(message, exception);
        }

        public static void ErrorFormat(string format, params object[] args)
        {
            _log.ErrorFormat(format, args);
        }
    }
}
