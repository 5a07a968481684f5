// Stand-in for the DingJian (顶尖) OS2/OS2X scale driver SDK (DingJianPBX, a device; the till's own
// DingJianOld wraps the older driver). The weight on the scale is the one a person puts on it: the
// kilograms written as a number to the file that the environment variable BELBEBEX_SCALE_FILE names
// (start-till.sh: run/scale-weight). Opening succeeds only while that file exists; the open scale
// then raises the IS1INFO callback from its own thread every 200 ms with the file's weight ("U" on the reading after a
// change, "S" once it holds). With nothing put on it (no variable, no file) opening fails: no scale.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace belbebex.wpos.App.Components.SystemSetting.Weight
{
    public static class DingJianPBX
    {
        /// <summary>赛信电子秤回调：状态、符号、重量、单位、标志</summary>
        public delegate void IS1Info(string status, string sign, string Weight, string fUnit, int flag);

        /// <summary>顶尖电子秤回调：净重、皮重、总重、模式、小数位、单位、各 AD 值、标志</summary>
        public delegate void SensorInfo(double NetWeight, double Tare, double Grossweight, int Mode, int DecimalDigit, int UnitChar,
                                int OldAd, int FilterAd, int ZeroAd, int WeightAd, int flag);

        private static IS1Info _is1Info;
        private static Thread _reader;
        private static string _lastText;

        /// <summary>登记回调：重量由 IS1INFO 回调送出</summary>
        public static void __SetCallBackFunc(string funcId, Delegate funcInfo)
        {
            if (funcId == "IS1INFO")
            {
                _is1Info = funcInfo as IS1Info;
            }
        }

        /// <summary>打开串口：秤上放了东西（重量文件存在）才打开成功，之后每 200 毫秒回调一次重量</summary>
        public static bool __Open(string CommName, int BaudRate)
        {
            string file = Environment.GetEnvironmentVariable("BELBEBEX_SCALE_FILE");
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return false;
            }
            __Close();
            _lastText = null;
            var reader = new Thread(() =>
            {
                // 驱动自己的线程：关闭时 _reader 换掉，本线程随之结束
                while (Volatile.Read(ref _reader) == Thread.CurrentThread)
                {
                    Report(file);
                    Thread.Sleep(200);
                }
            }) { IsBackground = true, Name = "DingJianPBX" };
            _reader = reader;
            reader.Start();
            return true;
        }

        /// <summary>读取秤上的重量并回调：状态 S 稳定 / U 未稳定，符号，六位重量（公斤），单位 kg，标志 1 为零点</summary>
        private static void Report(string file)
        {
            string text;
            decimal weight;
            try
            {
                text = File.ReadAllText(file).Trim();
            }
            catch (IOException)
            {
                return;
            }
            if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out weight) || _is1Info == null)
            {
                return;
            }
            string status = text == _lastText ? "S" : "U";
            _lastText = text;
            _is1Info(status, weight < 0 ? "-" : "+", Math.Abs(weight).ToString("00.000", CultureInfo.InvariantCulture), "kg", weight == 0 ? 1 : 0);
        }

        /// <summary>关闭串口：停止回调；没有打开时返回 false</summary>
        public static bool __Close()
        {
            return Interlocked.Exchange(ref _reader, null) != null;
        }

        /// <summary>置零：替身秤不接受指令，返回 false</summary>
        public static bool __Zero(string Id)
        {
            return false;
        }

        /// <summary>清除：替身秤不接受指令，返回 false</summary>
        public static bool __uCleart()
        {
            return false;
        }

        /// <summary>去皮：替身秤不接受指令，返回 false</summary>
        public static bool __udeTare()
        {
            return false;
        }
    }
}
