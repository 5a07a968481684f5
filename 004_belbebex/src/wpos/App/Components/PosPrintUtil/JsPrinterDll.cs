/*
 * Builds a label job as a block of printer command text and sends it over a USB port opened
 * through JsUsbDll.dll. The caller fills the tag list through prinytags, then calls
 * uniOpenUsbWrite with a print plan that supplies the label size. uniOpenUsbWrite opens the port
 * first, writes page setup and one BARCODE or TEXT line per tag, then adds PRINT. If the handle is
 * not -1, it writes the GBK bytes, sends a cut instruction and closes the port.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO.Ports;
using System.Collections.Generic;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;


namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public class JsPrinterDll
    {
        #region 枚举
        /// <summary>
        /// Replaces or returns the list that uniOpenUsbWrite reads. Setting it to null or to an
        /// empty list gives a label with setup commands only and no tag lines.
        /// </summary>
        public List<PosPrintTagSize> prinytags
        {
            get { return _pts; }
            set { _pts = value; }
        }

        /// <summary>
        /// 物理接口枚举
        /// </summary>
        public enum EnPrinterPort
        {
            /// <summary>
            /// The numeric values are passed to SendInstruction as pPort, so each one must match
            /// what the DLL expects.
            /// </summary>
            PP_COM = 0,        //COM口
            PP_LPT = 1,        //LPT口
            PP_USB = 2,        //USB口
            PP_NET = 3         //网络
        }
        /// <summary>
        /// 打印机指令
        /// </summary>
        public enum EnPrinterInstruction
        {
            /// <summary>
            /// SendInstruction passes these values as pInstr, so they must keep their numbers.
            /// </summary>
            PI_SeletCutModeAndCutPaper = 0,    //发送切刀控制指令
            PI_SelectPrintMode = 1,            //发送设置打印模式指令
            PI_PrintDownLoadedBMP = 2,         //发送打印下载图片指令
            PI_GenerateDrawerPlse = 3,         //发送产生弹钱箱脉冲
            PI_PrintSingleBeeper = 4,          //发送单次蜂鸣指令
            PI_PrintSingleBeeperAndAlarmLightFlashes = 5    //发送单次蜂鸣和报警器闪烁
        }
        /// <summary>
        /// 发送状态
        /// </summary>
        public enum EnStateFlag
        {
            /// <summary>
            /// SendInstruction returns this value. It is read as a 0 or 1 result from the DLL.
            /// </summary>
            SF_Failed = 0,    //发送失败
            SF_Success = 1    //发送成功
        }
        #endregion

        #region 函数声明
        /// <summary>
        /// 打开USB端口
        /// </summary>
        /// <returns>函数执行成功则返回USB句柄，否则返回-1</returns>
        [DllImport("JsUsbDll.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr OpenUsb();


        /// <summary>
        /// 关闭USB端口
        /// </summary>
        /// <param name="hUsb">USB句柄</param>
        /// <returns>函数执行成功则返回1，否则返回0</returns>
        [DllImport("JsUsbDll.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int CloseUsb(IntPtr hUsb);


        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="hUsb">USB句柄</param>
        /// <param name="sendBuffer">数据</param>
        /// <param name="bufferSize">数据长度</param>
        /// <param name="sendCount">完成数据包传送</param>
        /// <returns>函数执行成功则返回1，否则返回0</returns>
        [DllImport("JsUsbDll.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int WriteUsb(IntPtr hUsb, byte[] sendBuffer, int bufferSize, ref int sendCount);


       /// <summary>
        /// 发送制令
        /// </summary>
        /// <remarks>
        /// 发送指令
        /// 输入：
        ///    pPort= PP_USB (此函数只适用于USB)
        ///    在使用前必须先正确初始化硬件端口
        ///    PRINTERINSTRUCTION为设置打印机状态指令枚举值:
        ///         cutter      = PI_SeletCutModeAndCutPaper:  {参数2：0=start 1=finish 参数3：0=full cut 1=partial cut}
        ///         print_mode   =PI_SelectPrintMode:          {参数：0=COPY 1=PRINT}
        ///         bmp          =PI_PrintDownLoadedBMP:{}
        ///         cash_drawer  =PI_GenerateDrawerPlse:    {参数1：{0=pin2 1=pin5} 参数2：{脉冲脉宽:0ms~240ms } 参数3:{脉冲循环周期:0-960ms } 参数4：{脉冲个数：0~7}}
        ///         beeper       =PI_PrintSingleBeeper      {参数1：蜂鸣时间 参数2：延时时间}
        ///    压缩模式下不要调用这个图片命令
        /// 输出：
        ///    发送成功则返回SF_Success(1)，否则返回SF_Failed(0)(原因可能为输入参数发生了错误或者打印机传输错误等)
        /// </remarks>
        /// <param name="pPort">端口类型：PP_COM=0 PP_LPT=1 PP_USB=2 PP_NET=3</param>
        /// <param name="handle">USB句柄</param>
        /// <param name="pInstr">打印机指令</param>
        /// <param name="parameter1">参数1（可选）</param>
        /// <param name="parameter2">参数2（可选） </param>
        /// <param name="parameter3">参数3（可选）</param>
        /// <param name="parameter4">参数4（可选）</param>
        /// <returns>SF_Failed=失败 SF_Success=成功</returns>
        [DllImport("JsUsbDll.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]

        public static extern EnStateFlag SendInstruction(
                EnPrinterPort pPort,
                IntPtr handle,
                EnPrinterInstruction pInstr,
                Int32 parameter1,
                Int32 parameter2,
                Int32 parameter3,
                Int32 parameter4);

        #endregion


        private System.Drawing.Printing.PrintDocument printd_pos = new System.Drawing.Printing.PrintDocument();
        
        /// <summary>
        /// Starts empty rather than null, so uniOpenUsbWrite can run before any tags are set.
        /// </summary>
        private List<PosPrintTagSize> _pts = new List<PosPrintTagSize>();

        public void uniOpenUsbWrite(belbebex.pos.model.cashierdb.table.PosPrintPlan posPrintPlan)
        {
            var tscStr = "";
            // The port is opened before the command text is built. The handle is checked only when
            // the text is about to be sent.
            var hUsb = OpenUsb();
            // Width and height come straight from the plan in millimetres. The tag positions below
            // are measured from these same two values.
            tscStr = "SIZE " + posPrintPlan.lableWidth + "mm, " + posPrintPlan.lableHeight + " mm ";
            tscStr = tscStr + System.Environment.NewLine + "GAP 0,0 ";
            tscStr = tscStr + System.Environment.NewLine + "SPEED 2.0 ";
            tscStr = tscStr + System.Environment.NewLine + "DENSITY 8 ";
            tscStr = tscStr + System.Environment.NewLine + "DIRECTION 0,0 ";
            tscStr = tscStr + System.Environment.NewLine + "REFERENCE 0,0 ";
            tscStr = tscStr + System.Environment.NewLine + "OFFSET 1mm ";
            tscStr = tscStr + System.Environment.NewLine + "SET PEEL OFF ";
            tscStr = tscStr + System.Environment.NewLine + "SET TEAR ON ";
            // CLS comes after the setup lines and before any drawing line, so the tags are drawn
            // on a cleared image.
            tscStr = tscStr + System.Environment.NewLine + "CLS ";
            if (_pts != null && _pts.Count > 0)
            {
                for (int i = 0; i < _pts.Count; i++)
                {
                    if (_pts[i].IsBargraph)
                    {
                        // X is (lableWidth − LeftDistance) × 8 and Y is (lableHeight −
                        // TopDistance) × 8, with rotation 180. For example, width 40 and
                        // LeftDistance 5 give X = 280. For barcode height, ScaleY up to 5 gives
                        // ScaleY × 8, and ScaleY 8 gives (8 − 5) × 8 = 24.
                        tscStr = tscStr + System.Environment.NewLine + "BARCODE " + (posPrintPlan.lableWidth - _pts[i].LeftDistance) * 8 + ","  //基本位置（X, Y）设置
                        + (posPrintPlan.lableHeight - _pts[i].TopDistance) * 8
                        + ",\"128\"," + ((_pts[i].ScaleY <= 5) ? _pts[i].ScaleY * 8 : (_pts[i].ScaleY - 5) * 8)
                        + ",0,180,2,3,\"" + _pts[i].BarCode + "\""; //大小（X, Y）设置

                        // The human-readable text under the barcode sits one unit further left and
                        // is lifted by ScaleY − 5. For example, height 30, TopDistance 4 and
                        // ScaleY 8 give Y = (30 − 4 − 3) × 8 = 184. Both scale values are FontSize
                        // / 9 written with two decimals, so FontSize 12 gives "1.33".
                        tscStr = tscStr + System.Environment.NewLine + "TEXT " + (posPrintPlan.lableWidth - _pts[i].LeftDistance - 1) * 8 + "," //基本位置（X, Y）设置
                        + (posPrintPlan.lableHeight - _pts[i].TopDistance - (_pts[i].ScaleY - 5)) * 8
                        + ",\"TSS24.BF2\",180," + ((float)_pts[i].FontSize / 9).ToString("0.00") + ","
                        + ((float)_pts[i].FontSize / 9).ToString("0.00") + ",\"" + _pts[i].BarCode + "\"";
                    }
                    else
                    {
                        // FontSize picks the X,Y multipliers: below 10 gives 1,1, 10–13 gives 2,1,
                        // 14–17 gives 1,2 and 18–20 gives 2,2. Any size above 20 adds no line, so
                        // that tag does not print.
                        if (_pts[i].FontSize < 10)
                        {
                            // Text is placed between double quotes as it stands, so a quote inside
                            // Text ends the string in the command.
                            tscStr = tscStr + System.Environment.NewLine + "TEXT " + (posPrintPlan.lableWidth - _pts[i].LeftDistance) * 8 + "," //基本位置（X, Y）设置
                            + (posPrintPlan.lableHeight - _pts[i].TopDistance) * 8
                            + ",\"TSS24.BF2\",180,1,1,\"" + _pts[i].Text + "\""; //字体类型，字体大小，旋转角，样式，选择使用的内部字体名称字符串
                        }
                        else if (10 <= _pts[i].FontSize && _pts[i].FontSize <= 13)
                        {
                            tscStr = tscStr + System.Environment.NewLine + "TEXT " + (posPrintPlan.lableWidth - _pts[i].LeftDistance) * 8 + ","
                              + (posPrintPlan.lableHeight - _pts[i].TopDistance) * 8
                              + ",\"TSS24.BF2\",180,2,1,\"" + _pts[i].Text + "\""; //字体类型，字体大小，旋转角，样式，选择使用的内部字体名称字符串
                        }
                        else if (13 < _pts[i].FontSize && _pts[i].FontSize <= 17)
                        {
                            tscStr = tscStr + System.Environment.NewLine + "TEXT " + (posPrintPlan.lableWidth - _pts[i].LeftDistance) * 8 + ","
                              + (posPrintPlan.lableHeight - _pts[i].TopDistance) * 8
                              + ",\"TSS24.BF2\",180,1,2,\"" + _pts[i].Text + "\""; //字体类型，字体大小，旋转角，样式，选择使用的内部字体名称字符串
                        }
                        else if (17 < _pts[i].FontSize && _pts[i].FontSize <= 20)
                        {
                            tscStr = tscStr + System.Environment.NewLine + "TEXT " + (posPrintPlan.lableWidth - _pts[i].LeftDistance) * 8 + ","
                              + (posPrintPlan.lableHeight - _pts[i].TopDistance) * 8
                              + ",\"TSS24.BF2\",180,2,2,\"" + _pts[i].Text + "\""; //字体类型，字体大小，旋转角，样式，选择使用的内部字体名称字符串
                        }
                    }
                }
            }

            // PRINT 1 asks for one copy of the label built above. It must stay last, after every
            // drawing line.
            tscStr = tscStr + System.Environment.NewLine + " PRINT 1 \r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n";
            // The DLL reports a failed open as -1, and IntPtr.ToString gives its decimal value, so
            // this compares that text with "-1". If the open failed, nothing is sent and no close
            // is called.
            if ("-1" != hUsb.ToString()) //打开成功
            {
                int SendCount = 0;
                List<byte> tmpTagBytes = new List<byte>();
                PosPrintTagSize tmpldt = new PosPrintTagSize();
                // The whole command string is encoded once as GBK, so non-ASCII text in tags
                // reaches the printer as GBK bytes.
                foreach (byte b in Encoding.GetEncoding("GBK").GetBytes(tscStr))
                {
                    tmpTagBytes.Add(b);
                }

                // bufferSize is the encoded byte count, not the string length, because GBK
                // characters can take two bytes. SendCount receives a count from the DLL that is
                // not read afterwards.
                WriteUsb(hUsb, tmpTagBytes.ToArray(), tmpTagBytes.Count, ref SendCount);  //写数据到usb
                
                // The cut is sent after the label data on the same open handle, with every
                // parameter 0. In the DLL's remarks, 0 for parameter 2 is start and 0 for
                // parameter 3 is full cut.
                SendInstruction(EnPrinterPort.PP_USB, hUsb, EnPrinterInstruction.PI_SeletCutModeAndCutPaper, 0, 0, 0, 0); //切刀

                // Closing comes last because the cut instruction above still needs the open
                // handle.
                CloseUsb(hUsb);  //关闭usb
            }
        }

    }
}
