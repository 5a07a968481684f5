/*
 * Adds a Restart extension to any Form. It shuts down the scale serial listener, the AI plugin and
 * the secondary screen (CdsMaster), then starts a new copy of the executable and ends the current
 * process. The shutdown steps share one try block, so an exception in one step skips the steps
 * after it but does not stop the relaunch. Every step reads its settings from
 * PosTrade.CurrUserLogin.
 */
using System;
using System.Diagnostics;
using System.IO;
using log4net;
using belbebex.core.ai.api;
using belbebex.pos.cds.master;
using belbebex.pos.context;
using belbebex.wpos.App.Components;
using FrmHelper = belbebex.wpos.App.Components.FrmCommonUtil.FrmHelper;
using PosTrade = belbebex.wpos.App.Components.PosTrade;
using ComSerialPort = belbebex.wpos.App.Components.ComSerialPort;

namespace System.Windows.Forms
{
    public static class ApplicationExtensions
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(ApplicationExtensions));

        /// <summary>
        /// 重启程序
        /// </summary>
        public static void Restart(this Form currentForm)
        {
            _log.Info("用户重启程序，重启位置：" + currentForm.GetType()?.ToString());
            try
            {
                _log.Info("正在关闭串口 ...");
                // The serial listener is stopped only when BalanceType differs from the fixed
                // no-scale literal, and the same BalanceType value is passed to StopSatrtListener.
                if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤")
                {
                    FrmHelper.GetInstance().LoadingShow(currentForm, "关闭串口调用...");
                    ComSerialPort.NewPointAndPointSerialPort.StopSatrtListener(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType, false);
                    _log.Info("关闭串口成功");
                }

                _log.Info("正在关闭 AI ...");
                // AI shutdown runs only when an activation code is configured, and GetPluAi is
                // checked for null before Close is called on it.
                if (!string.IsNullOrEmpty(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
                {
                    FrmHelper.GetInstance().LoadingShow(currentForm, "关闭AI...");
                    if (AiDriverManager.GetPluAi() != null)
                    {
                        AiDriverManager.GetPluAi().Close();
                    }
                    _log.Info("关闭 AI 成功");
                }

                _log.Info("正在关闭副屏 ...");
                //副屏
                if (CdsMaster.IsCdsApplicationStarted)
                {
                    //注销副屏
                    CdsMaster.CloseCdsApplication();
                    _log.Info("关闭副屏成功");
                }

                // LoadingClose is reached only when every shutdown step above completed, because
                // the catch below only logs the exception.
                FrmHelper.GetInstance().LoadingClose();
            }
            catch (Exception ex)
            {
                _log.Error("重启时关闭资源异常", ex);
            }

            // The relaunch has its own try block, so it still runs after a shutdown error.
            var ExecutePath = new ProcessStartInfo();
            try
            {
                // The path is built from the application's startup directory; if Process.Start
                // throws, the error is logged and this instance keeps
                // running.
                ExecutePath.FileName = Application.StartupPath + "\\belbebex-app-wpos.exe";
                _log.Info("正在重新启动主程序，路径为：" + ExecutePath.FileName);
                ExecutePath.Arguments = "";
                ExecutePath.WindowStyle = ProcessWindowStyle.Maximized;
                Process.Start(ExecutePath);
                _log.Info("主程序已重新启动");
                // Process.Start has already returned at this point, so the new instance is started
                // before this one exits. Registered users exit through ContextHolder.App, and all
                // others through Environment.Exit(0).
                if (PosTrade.CurrUserLogin.IsRegistered)
                {
                    ContextHolder.App.Exit();
                }
                else
                {
                    Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                _log.Error("重新启动主程序出错", ex);
            }
        }
    }
}
