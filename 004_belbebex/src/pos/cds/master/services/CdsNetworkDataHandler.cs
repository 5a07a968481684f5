/*
 * Serves the hall screen's network needs: it writes a QR code image for an evaluation page, and it
 * runs file downloads off the calling thread. CreateEvaluateImage builds the page URL from the
 * configured base address plus the current tenant and branch IDs. FileDownloadAsync passes a 30000
 * timeout and a completion callback to PosService.DownloadFile on a task, treats a null result as
 * failure, and logs any fault of the task.
 */
namespace belbebex.pos.cds.master.services
{
    using belbebex.wpos.App.Components.PosWeb;
    using log4net;
    using System;
    using belbebex.pos.context;
    using belbebex.wpos.App.Components.PosTrade;
    using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
    using belbebex.core.diagnostics;
    using System.Threading.Tasks;

    /// <summary>
    /// 车厅屏网络请求数据处理
    /// </summary>
    public static class CdsNetworkDataHandler
    {
        /// <summary>
        /// 日志记录器
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(CdsNetworkDataHandler));

        /// <summary>
        /// 生成二维码图片（二维码链接到车厅设备的评价页面）
        /// </summary>
        /// <param name="targetFileName"></param>
        public static void CreateEvaluateImage(string targetFileName)
        {
            // For example, a tenant ID of T1 and branch ID 7 give
            // "<base>/portal/BigScreen/commentIndex?tenantId=T1&branchId=7".
            string url = PosServiceConfig.Backtracking + "/portal/BigScreen/commentIndex?tenantId="
                + CurrUserLogin.PosTenantId + "&branchId=" + CurrUserLogin.BranchId.ToString();
            // 生成二维码，并保存到目标文件
            PosPrintBitmap.CreateCode_Simple(url, 4, 2F).Save(targetFileName);
        }

        /// <summary>
        /// 异步下载文件（基于 TAP，非阻塞，超时默认 30 秒）
        /// </summary>
        /// <param name="url">下载地址</param>
        /// <param name="filename">保存路径</param>
        /// <param name="callback">完成回调</param>
        public static void FileDownloadAsync(string url, String filename, Action<string> callback = null)
        {
            // 无回调时提供默认回调，明确警告调用者
            Action<string> completion = callback ?? ((result) =>
            {
                // The default callback only logs a warning, and only when the result is null.
                if ((result == null) && _log.IsWarnEnabled)
                {
                    _log.WarnFormat("FileDownloadAsync 下载失败（无回调）：url={0}, filename={1}", url, filename);
                }
            });

            // StartNew runs the download on the thread pool so the caller returns at once, and
            // LogExceptions logs any fault the task ends with.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    PosService.DownloadFile(url, filename, 30000, completion, null);
                }
                catch (Exception ex)
                {
                    _log.Error("FileDownloadAsync 下载异常", ex);
                    if(completion != null)
                    {
                        // An exception from the download is reported to the callback as null, the
                        // same signal the default callback treats as failure.
                        completion(null);
                    }
                }
            }).LogExceptions();
        }
    }
}
