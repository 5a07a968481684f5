/*
 * Runs the LiveUpdate executable with the given values as arguments and reads its standard output
 * as a yes-or-no answer on whether an update is needed; a launch failure or unparsable output
 * counts as no.
 */
using belbebex.pos.constant;
namespace belbebex.wpos.App.Components.Util
{
    public static partial class StartingUtil
    {
        #region LiveUpdate
        /// <summary>
        /// 判断是否需要启动版本更新程序
        /// </summary>
        public static bool NeedLiveUpdate(string processSymbol, string apiResult, string md5, 
            string currentVersion, string supportVersion, 
            string downloadUrl, string isMustUpload)
        {
            _log.Info("启动 LiveUpdate 检测程序更新 ......");
            // Values go positionally in this order, joined by single spaces.
            var arguments = processSymbol + " " + apiResult + " " + md5 + " " + currentVersion + " " + supportVersion + " " + downloadUrl + " " + isMustUpload;
            _log.Info("LiveUpdate 启动参数：" + arguments);
            string stdout;
            try
            {
                stdout = belbebex.pos.utils.Util.StartProcessAndWaitForStandardOut(SystemFilePath.LiveUpdateExeFilePath, arguments, 300);
            }
            catch (System.Exception ex)
            {
                _log.Info("LiveUpdate 启动异常", ex);
                // "failed" is not a boolean, so an exception ends in false.
                stdout = "failed";
            }
            bool parsed;
            // Output such as "True" or "true\r\n" gives true; "false", empty or other text gives
            // false.
            var needLiveUpdate= !string.IsNullOrWhiteSpace(stdout) && bool.TryParse(stdout, out parsed) && parsed;
            _log.InfoFormat("LiveUpdate 程序更新检测结果：{0}", needLiveUpdate);
            return needLiveUpdate;
        }
        #endregion
    }
}
