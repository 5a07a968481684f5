/*
 * Sends receipt text to a built-in printer through static printer-library calls, converting each
 * string to GB2312 bytes first. Wirte, Dispose and OpenCashBox act only when the constructor's
 * name equals one exact literal. NewRow, and so CutPage and NewLine, do not check the name. Print
 * writes through Wirte with size 1, and Dispose feeds blank lines and ends the job. Exceptions are
 * logged and swallowed, so callers get no failure signal.
 */
using log4net;
using belbebex.wpos.App.Components.ComSerialPort;
using System;
using System.Text;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public class PosBuiltInPrint : IPosPrinter
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosBuiltInPrint));
        public string _PrintName = "";

        public PosBuiltInPrint(string printname)
        {
            this._PrintName = printname;
        }

        /// <summary>
        /// Fontsize 2 passes 32, 3 passes 40, and 1 or any other value passes 24; the last argument
        /// is 58 in every case. Null or empty text prints nothing and adds no line break.
        /// </summary>
        public void Wirte(string str, int Fontsize)
        {
            try
            {
                if (this._PrintName == "托利多FreshWay")
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        byte[] strbyte = this.ConvertToGB2312(str);

                        if (Fontsize == 2)
                            METTLERTOLEDO.PrintTextByPaperWidth(strbyte, 32, 58);
                        else if (Fontsize == 3)
                            METTLERTOLEDO.PrintTextByPaperWidth(strbyte, 40, 58);
                        else
                            METTLERTOLEDO.PrintTextByPaperWidth(strbyte, 24, 58);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("错误Wirte打印", ex);
            }
        }

        public void NewRow()
        {
            try
            {
                string model = " \r\n";
                // Sent whatever the printer name is, with the same 24 setting Wirte uses for size
                // 1.
                METTLERTOLEDO.PrintTextByPaperWidth(this.ConvertToGB2312(model), 24, 58);
            }
            catch (Exception ex)
            {
                _log.Error("错误NewRow打印", ex);
            }
        }

        public void Dispose()
        {
            try
            {
                _log.Debug("打印结束");

                if (this._PrintName == "托利多FreshWay")
                {
                    // Three blank lines are printed before the two BeginPrint calls, and the cut
                    // message is logged between those calls.
                    string model = " \r\n \r\n \r\n ";
                    METTLERTOLEDO.PrintTextByPaperWidth(this.ConvertToGB2312(model), 24, 58);
                    METTLERTOLEDO.BeginPrint(0);
                    _log.Debug("打印结束切纸");
                    METTLERTOLEDO.BeginPrint(8);
                }
            }
            catch (Exception ex)
            {
                _log.Error("错误Dispose打印", ex);
            }
        }

        public void OpenCashBox()
        {
            try
            {
                if (this._PrintName == "托利多FreshWay")
                    METTLERTOLEDO.OpenCashDrawerEx();
            }
            catch (Exception ex)
            {
                _log.Error("错误OpenCashBox", ex);
            }
        }

        /// <summary>
        /// Encodes the string as UTF-16, then converts those bytes to GB2312; characters GB2312
        /// lacks are replaced by the encoding's fallback. A null string makes GetBytes throw.
        /// </summary>
        public byte[] ConvertToGB2312(string unicodestring)
        {
            System.Text.Encoding unicode = System.Text.Encoding.Unicode;
            System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("gb2312");
            return System.Text.Encoding.Convert(unicode, gb2312, unicode.GetBytes(unicodestring));
        }

        public bool Print(string content)
        {
            this.Wirte(content, 1);
            return true;
        }
        public void CutPage()
        {
            for (int i = 0; i < 5;i++)
            {
                this.NewRow();
            }
        }

        public void NewLine(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                this.NewRow();
            }
        }
    }
}
