using System;
using System.Threading;
using belbebex.core.tts.api;
using belbebex.pos.constant;
using log4net;

namespace belbebex.pos.utils
{
    /// <summary>
    /// 语音提示：播放提示音文件，播报收款金额
    /// </summary>
    public static class TtsUtil
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(TtsUtil));

        /// <summary>
        /// 在后台线程播放声音文件 times 次，每次之间间隔 intervalSeconds 秒
        /// </summary>
        public static void PlayVoiceTimes(string path, int times = 1, int intervalSeconds = 0)
        {
            var thread = new Thread(() =>
            {
                var mci = new ClsMci();
                for (int i = 0; i < times; i++)
                {
                    if (i > 0 && intervalSeconds > 0)
                    {
                        Thread.Sleep(intervalSeconds * 1000);
                    }
                    mci.Play(path, 1);
                }
            });
            // MCI 需要在 STA 线程上播放
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 语音播报收款金额，如“收款成功,微信12.50元”；payCode 为空时不报支付方式
        /// </summary>
        public static void BroadcastMoney(string payCode, decimal total)
        {
            try
            {
                if (!Tts.Init())
                {
                    _log.Warn("语音合成不可用，不播报收款金额");
                    return;
                }
                Tts.CancelAll();
                Tts.SpeakAsync("收款成功," + PayName(payCode) + total.ToString() + "元");
            }
            catch (Exception ex)
            {
                _log.Error("播报收款金额失败", ex);
            }
        }

        private static string PayName(string payCode)
        {
            if (payCode == PaymentConst.CASH[0]) return "现金";
            if (payCode == PaymentConst.WXPAY[0]) return "微信";
            if (payCode == PaymentConst.ALIPAY[0]) return "支付宝";
            return "";
        }
    }
}
