// Plain stand-in for the Godex label printer SDK (EzioDll.GodexPrinter, a device): no Godex printer is
// connected here, so opening fails and the print actions are dropped without printing anything.
using System.Drawing;

namespace EzioDll
{
    public class GodexPrinter
    {
        /// <summary>打开打印机：没有打印机，返回 false</summary>
        public bool Open(string printerName)
        {
            return false;
        }

        /// <summary>清空待打印内容：没有打印机</summary>
        public void FlushPrintActions()
        {
        }

        /// <summary>加入一段文字：没有打印机，不打印</summary>
        public void CreatePrintAction(Rectangle rect, int fontSize, bool isBold, string content)
        {
        }

        /// <summary>加入条码或二维码：没有打印机，不打印</summary>
        public void CreatePrintAction(Rectangle rect, string content)
        {
        }

        /// <summary>按标签宽高打印：没有打印机，返回 false</summary>
        public bool PrintExecute(int width, int height)
        {
            return false;
        }

        /// <summary>关闭打印机：没有打印机</summary>
        public void Close()
        {
        }
    }
}
