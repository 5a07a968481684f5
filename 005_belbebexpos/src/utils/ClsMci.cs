using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using log4net;

namespace belbebex.pos.utils
{
    /// <summary>
    /// 通过 MCI（winmm.dll）播放声音文件（mp3/wav）。Play 同步播放，调用方在自己的线程上调用；
    /// 没有 winmm 的系统（Mono）上播放失败只记日志。
    /// </summary>
    public class ClsMci
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(ClsMci));
        private static int _aliasSeed;

        [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
        private static extern int mciSendString(string command, StringBuilder returnString, int returnLength, IntPtr callback);

        /// <summary>
        /// 播放声音文件 repeat 次，播放完才返回
        /// </summary>
        /// <param name="path">声音文件路径</param>
        /// <param name="repeat">播放次数</param>
        public void Play(string path, int repeat)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                _log.Warn("声音文件不存在：" + path);
                return;
            }
            string alias = "mci" + Interlocked.Increment(ref _aliasSeed);
            try
            {
                int error = mciSendString("open \"" + path + "\" type mpegvideo alias " + alias, null, 0, IntPtr.Zero);
                if (error != 0)
                {
                    _log.Error("MCI 打开声音文件失败，错误码 " + error + "：" + path);
                    return;
                }
                for (int i = 0; i < repeat; i++)
                {
                    mciSendString("play " + alias + " from 0 wait", null, 0, IntPtr.Zero);
                }
                mciSendString("close " + alias, null, 0, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                _log.Error("MCI 播放声音失败：" + path, ex);
            }
        }
    }
}
