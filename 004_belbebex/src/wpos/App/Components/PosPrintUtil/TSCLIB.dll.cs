using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using System.Drawing;
using belbebex.pos.driver;
using System.Runtime.InteropServices;
using belbebex.pos.ui.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// TSC 驱动程序
    /// </summary>
    public class TSCLIB_DLL
    {
        #region
        /// <summary>
        /// about是列出TSCLIB.DLL的函数名，以及说明版本和出版日期。
        /// </summary>
        /// <returns>说明版本和出版日期</returns>
        [DllImport("TSCLIB.DLL", EntryPoint = "about")]
        public static extern int about();

        /// <summary>
        /// openport是打开打印机，并设定打印机与计算机之间通讯的端口。
        /// Windows 默认值为 openport("LPT1")。
        /// 提示：不可以关闭计算机的并口与打印机之间的连线。
        /// </summary>
        /// <param name="printername">
        /// LPT"n" (系统分配的并口), [LPT1|LPT2|...]
        /// COM"n" (系统分配的串口), [COM1|COM2|...]
        /// USB"n" (系统分配的USB端口), [USB1|USB2|...]
        /// \\servername\sharedprintername (网络打印机), [\\Marketing 或 \\192.168.200.42\EPSON]
        /// iP_"ipaddress" (LPR打印机), [iP_192.168.200.42]
        /// "sharedprintername" (Windows打印机), ["EPSON Stylus COLOR 700 ESC/P 2"]
        /// FILE:"path and filename", [FILE:d:\aaa.tmp 或 FILE:\\server_name\share_name\aaa.tmp(网络目录)]
        /// </param>
        [DllImport("TSCLIB.DLL", EntryPoint = "openport")]
        public static extern int openport(string printername);

        /// <summary>
        /// barcode是在标签印出一维条码。
        /// </summary>
        /// <param name="x">条码的起始点在x方向的坐标</param>
        /// <param name="y">条码的起始点在y方向的坐标</param>
        /// <param name="type">条码的类型：
        /// 128(code 128,可转换 A, B, C mode), E128(code 128, M mode), 128M(code 128, 自动选择 mode), [128|128M|E128]
        /// 39 (Code 39)，39C (Code 39 with checkdigit), [39|39C]
        /// ITF (Interleave 2 of 5), I2of5 (Interleave 2 of 5), [ITF14|ITF]
        /// EAN128, UPCA, UPCE, EAN13, EAN8
        /// </param>
        /// <param name="height">条码高度 (点数)</param>
        /// <param name="readable">为 1 则同时印出可阅读文数,
        /// 为 0 则不印出可阅读文数</param>
        /// <param name="rotation">0, 90, 180, 270 度旋转 (顺时针, 由左侧起始处)</param>
        /// <param name="narrow">窄点宽度 (点数)</param>
        /// <param name="wide">宽点宽度 (点数)</param>
        /// <param name="code">条码内容</param>
        [DllImport("TSCLIB.DLL", EntryPoint = "barcode")]
        public static extern int barcode(string x, string y, string type, string height, string readable, string rotation, string narrow, string wide, string code);

        /// <summary>
        /// clearbuffer是清除打印机内已经被打印机处理过之暂存区的资料。
        /// 提示：尽量在任何命令执行前(如：sendcommand) 执行clearbuffer()，以清除意外的资料处理及暂存区的资料。
        /// </summary>
        [DllImport("TSCLIB.DLL", EntryPoint = "clearbuffer")]
        public static extern int clearbuffer();

        /// <summary>
        /// closeport是关闭打印机，并释放记忆体。
        /// </summary>
        [DllImport("TSCLIB.DLL", EntryPoint = "closeport")]
        public static extern int closeport();

        /// <summary>
        /// downpcx是将一张 PCX 图档，转成打印机的
        /// 点阵字型，并下载于打印机存储器中。转成的档名为 UPDOWN.PCX。
        /// 提示：若图档过大会造成印表机当机，所以建议图档勿超过 960 * 960 pixel。
        /// </summary>
        /// <param name="filename">档名</param>
        /// <param name="image_name">在打印机图形档名，所有档名视为大写。</param>
        [DllImport("TSCLIB.DLL", EntryPoint = "downloadpcx")]
        public static extern int downloadpcx(string filename, string image_name);

        /// <summary>
        /// formfeed是印出目前标签上的资料，并移动至
        /// 下一张标签的起始位置。
        /// </summary>
        [DllImport("TSCLIB.DLL", EntryPoint = "formfeed")]
        public static extern int formfeed();

        /// <summary>
        /// nobackfeed是将标签退送或移送回撕离位置后，
        /// 可以取消回送动作。
        /// 参考项目：setup
        /// 提示：nobackfeed必须放在标签资料之前，
        /// 否则会出现错误讯息。
        /// </summary>
        [DllImport("TSCLIB.DLL", EntryPoint = "nobackfeed")]
        public static extern int nobackfeed();

        /// <summary>
        /// printerfont是打印机印出资料。
        /// </summary>
        /// <param name="x">字串的起始 x 方向的坐标</param>
        /// <param name="y">字串的起始 y 方向的坐标</param>
        /// <param name="fonttype">字体名</param>
        /// <param name="rotation">0, 90, 180, 270 度旋转 (顺时针, 由左侧起始处)</param>
        /// <param name="xmul">字体水平方向放大比例，最小值 1，最大值 10</param>
        /// <param name="ymul">字体垂直方向放大比例，最小值 1，最大值 10</param>
        /// <param name="text">打印的字讯</param>
        [DllImport("TSCLIB.DLL", EntryPoint = "printerfont")]
        public static extern int printerfont(string x, string y, string fonttype, string rotation, string xmul, string ymul, string text);

        /// <summary>
        /// printlabel是控制打印机进行打印标签的动作。
        /// 提示: 执行 printlabel前，必须先执行setup，设定内建标签格式的预设值。
        /// </summary>
        /// <param name="set">设定要列印标签的数量</param>
        /// <param name="copy">设定相同标签的重复打印份数</param>
        [DllImport("TSCLIB.DLL", EntryPoint = "printlabel")]
        public static extern int printlabel(string set, string copy);

        /// <summary>
        /// sendcommand是将打印机控制命令，送到打印机执行。
        /// 参考项目：TSPL2命令集
        /// </summary>
        /// <param name="printercommand">打印机控制命令</param>
        [DllImport("TSCLIB.DLL", EntryPoint = "sendcommand")]
        public static extern int sendcommand(string printercommand);

        /// <summary>
        /// setup是指当建立标签时，进行初始化标签的动作。
        /// </summary>
        /// <param name="width">标签的宽度 mm</param>
        /// <param name="height">标签的高度 mm</param>
        /// <param name="speed">传输速率 mm/sec</param>
        /// <param name="density">打印纸深浅 (值为 0~15)</param>
        /// <param name="sensor">设定介质的传感器类型
        /// 0 垂直间距(间隙) 感应 (标签纸)
        /// 1 垂直间距(黑标记) 感应 (标签纸)
        /// 2 垂直间距(连续送纸) 非间隙 (Form feed) 感应 (标签纸)</param>
        /// <param name="vertical">标签纸间距 mm</param>
        /// <param name="offset">间距偏差 mm 无偏差则设为 "0"</param>
        [DllImport("TSCLIB.DLL", EntryPoint = "setup")]
        public static extern int setup(string width, string height, string speed, string density, string sensor, string vertical, string offset);

        /// <summary>
        /// windowsfont是打印机印出资料，只限于具有 truetype 字型功能的机种才可使用本功能。
        /// </summary>
        /// <param name="x">字串起始 x方向的坐标</param>
        /// <param name="y">字串起始 y方向的坐标</param>
        /// <param name="fontheight">字体高(点)</param>
        /// <param name="rotation">0, 90, 180, 270 度旋转 (顺时针, 由左侧起始处)</param>
        /// <param name="fontstyle">字形 0：一般 2：粗体</param>
        /// <param name="fontunderline">0 无底线  1 有底线</param>
        /// <param name="szFaceName">Truetype 的字型名</param>
        /// <param name="content">资料，不支援 Big5 的文字</param>
        [DllImport("TSCLIB.DLL", EntryPoint = "windowsfont")]
        public static extern int windowsfont(int x, int y, int fontheight, int rotation, int fontstyle, int fontunderline, string szFaceName, string content);
        #endregion

        #region TSC提供的api
        /// <summary>
        /// 用TSC的库文件操作端口outportt
        /// </summary>
        public void OpenPortExt(string p_port)
        {
            // Opens the port without a SIZE or REFERENCE command, so the label size and origin
            // stay at whatever the printer last had.
            openport(p_port);
            // Setup speed, density and direction
            sendcommand("SPEED 2");
            // Density 15 is the top of the 0 to 15 range that setup accepts.
            sendcommand("DENSITY 15");
            sendcommand("DIRECTION 1");
            // Clear image buffer
            sendcommand("CLS");
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        public static void PrintVehicleCode(string str_hetong, string str_zhengjian,  string str_name)
        {
            // Char 32 is a space; it separates the two fields inside the QR payload.
            char ch_blank = (char)32;
            string str_qrcode = str_hetong + ch_blank + str_zhengjian;
            sendcommand("CLS");
            // The payload is wrapped in quotes, so a field holding a double quote would end the
            // string early.
            sendcommand("QRCODE 260,20,H,7,A,0,M2,S7,\"" + str_qrcode + "\"");
            // The three text lines are rotated 180 degrees, so x=240 is where the rotated text
            // starts and each line steps 40 dots down in y.
            windowsfont(240, 100, 24, 180, 0, 0, "黑体", str_hetong);
            windowsfont(240, 140, 24, 180, 0, 0, "黑体", str_zhengjian);
            windowsfont(240, 180, 24, 180, 0, 0, "黑体", str_name);
            printlabel("1", "1");
        }



        /// <summary>
        /// 打印
        /// </summary>
        public static void PrintFinanceCode(string str_Date, string str_siteNo, string str_siteName, string str_Num, string str_Name, int count)
        {
            // Prints one label per iteration; a count of zero or less prints nothing.
            for (int i = 0; i < count; i++)
            {
                // Adds 65 to the index to get a letter suffix, so the first label is 'A', the
                // second 'B' and so on; past 26 labels it runs into non-letter characters.
                char number = (char)(i + 65);
                char ch_blank = (char)32;
                string str_barcode = str_Date + ch_blank + str_siteNo + ch_blank + str_Num + ch_blank + number;
                string str_info = str_Date + ch_blank + str_siteName + ch_blank + str_Num + ch_blank + str_Name + ch_blank + number;

                sendcommand("CLS");
                // Readable text is off here because the full human-readable info is printed
                // separately as rotated text.
                barcode("40", "50", "128", "160", "0", "0", "2", "2", str_barcode);
                windowsfont(440, 35, 24, 180, 0, 0, "黑体", str_info);
                printlabel("1", "1"); 
            }
        }

        /// <summary>
        /// Checks the printer name first, then reads the paper size and margins into fields; an
        /// invalid printer has no page settings to read.
        /// </summary>
        public bool CanFind(string p_port)
        {
            printd_pos.PrintController = new StandardPrintController();
            printd_pos.PrinterSettings.PrinterName = p_port;
            if (!printd_pos.PrinterSettings.IsValid)
            {
                // Shows the message to the user itself, so callers only need to check the result.
                WindowsControl.ShowTextWindows("未找到打印机，请重新设置打印机");
                return false;
            }
            var rectPrinter = printd_pos.PrinterSettings.DefaultPageSettings.PrintableArea;
            // PrintableArea is in hundredths of an inch, so dividing by 100 and multiplying by
            // 25.4 gives millimetres; for example, 315 becomes 80 mm.
            _allHeightMM = Convert.ToInt32(rectPrinter.Size.Height / 100f * 25.4);//获取打印纸高度
            _allWidthMM = Convert.ToInt32(rectPrinter.Size.Width / 100f * 25.4);//获取打印纸宽度
            _leftMM = Convert.ToInt32(rectPrinter.Left / 100f * 25.4);//获取打印纸左边距
            _rightMM = Convert.ToInt32(rectPrinter.Right / 100f * 25.4);//获取打印纸右边距
            //rectPrinter.Height=100(相当于25.4mm) 
            //rectPrinter.Width=100(相同于25.4mm)
            return true;
        }

        private int _allHeightMM;
        private int _allWidthMM;
        private int _leftMM;
        private int _rightMM;


        /// <summary>
        /// 设置查询价格机打印参数
        /// </summary>
        public static void OpenPortExt(string p_port, PosPrintPlan posPrintPlan)
        {
            // Sets the label width to one label width times the column count, so several labels
            // side by side count as one printed row; for example, 40 mm times 2 columns gives SIZE
            // 80 mm.
            openport(p_port);
            // Setup label size
            sendcommand("SIZE " + posPrintPlan.lableWidth * posPrintPlan.columnCount + " mm," + posPrintPlan.lableHeight + " mm");
            // Setup speed, density and direction
            sendcommand("SPEED 2");
            sendcommand("DENSITY 15");
            sendcommand("DIRECTION 1");
            // The left margin is used for both the x and y origin, so the top offset always equals
            // the left margin.
            sendcommand("REFERENCE " + posPrintPlan.leftmargin + " mm," + posPrintPlan.leftmargin + " mm");
            // Clear image buffer
            sendcommand("CLS");
        }

        /// <summary>
        /// 打印结束，释放资源
        /// </summary>
        public static void ClosePortExt()
        {
            // Prints whatever was drawn since the last CLS before closing the port, so every
            // queued action ends up on one label.
            printlabel("1", "1");
            closeport();
        }


        /// <summary>
        /// 转换为英寸
        /// </summary>
        public static int FromMMToInch(int mm)
        {
            // Returns hundredths of an inch, not inches; for example, 80 mm gives 315.
            return Convert.ToInt32(mm * 0.0393701 * 100);
        }

        /// <summary>
        /// This list is never read inside this class.
        /// </summary>
        private List<PosPrintTagSize> _posPrintTagSizes = new List<PosPrintTagSize>();

        /// <summary>
        /// 创建打印内容并加入打印队列
        /// </summary>
        /// <param name="rect">打印内容的位置和大小</param>
        /// <param name="fontSize">打印文字大小</param>
        /// <param name="isBold">是否加粗</param>
        /// <param name="content">打印的内容</param>
        public void CreatePrintAction(Rectangle rect, int fontSize, bool isBold, string content)
        {
            // The queue is created lazily because PrintExecute sets it back to null after each
            // run.
            if (_printActionQueue == null)
            {
                _printActionQueue = new Queue<Action>();
            }
            _printActionQueue.Enqueue(() =>
            {
                // Multiplying by 8 turns millimetres into dots at 8 dots per mm. Dividing the font
                // size by 2.83 turns points into millimetres, so a 12 pt font gives about 33 dots.
                windowsfont((int)(rect.X * 8), (int)(rect.Y * 8), Convert.ToInt16((fontSize / 2.83) * 8), 0, isBold ? 2 : 0, 0, "微软雅黑", content);
            });
        }

        /// <summary>
        /// 创建打印内容并加入打印队列
        /// </summary>
        /// <param name="rect">打印内容的位置和大小</param>
        /// <param name="content">打印的内容</param>
        public void CreatePrintAction(Rectangle rect,string content)
        {
            if (_printActionQueue == null)
            {
                _printActionQueue = new Queue<Action>();
            }
            _printActionQueue.Enqueue(() =>
            {
                // n is the narrow bar width in dots; wider areas use 2 so the barcode fills more
                // of the space.
                var n = 1;
                //条形码的尺寸长宽比例例如2：1，导致长度比较长时，需要设置n=2,因此设置一下比例例如27mm左右进行设置
                if (rect.Width >= 27) { n = 2; }
                // Readable is passed as "2" here, while the other barcode call uses 0 or 1.
                barcode((rect.X * 8) + "", (rect.Y * 8) + "", "128", PosPrintPub.GetBarCodeSize(rect.Width, rect.Height).Height.ToString(), "2", "0", n.ToString(), "6", content);
            });
        }

        /// <summary>
        /// 执行打印
        /// </summary>
        public void PrintExecute(string printerName, PosPrintPlan posPrintPlan)
        {
            // Nothing is opened or printed if no action was queued since the last run.
            if (_printActionQueue != null)
            {
                // Opens the port and sends the size before any queued drawing, because those steps
                // draw into the buffer that this call clears.
                OpenPortExt(printerName,posPrintPlan);
                while (_printActionQueue.Count() > 0)
                {
                    var tempAction = _printActionQueue.Dequeue();
                    if (tempAction != null)
                    {
                        tempAction();//执行打印 
                    }
                }
                ClosePortExt();
                // Resetting the queue means the next CreatePrintAction starts a new label.
                _printActionQueue = null;
            }
        }
        #endregion

        private Queue<Action> _printActionQueue=null;

        private PrintDocument printd_pos = new PrintDocument();
    }
}
