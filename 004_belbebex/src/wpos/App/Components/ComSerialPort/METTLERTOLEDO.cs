/*
 * Platform-invoke declarations for two native libraries, plus a plain result model. The first
 * library drives a serial scale, opened with OpenADCom(port, baud) and released with CloseADCom,
 * and also exposes cash drawer and receipt printing calls. The second runs tasks whose input and
 * output are exchanged through files, and reports progress through QueryTask. Declarations without
 * attributes use the default Winapi calling convention, Ansi strings and a 4-byte Win32 BOOL for
 * bool. MTTaskResult holds the fields of a queried task result as strings.
 */
using System.Runtime.InteropServices;
using System;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public class METTLERTOLEDO
    {
        #region METTLERTOLEDO.dll
        /// <summary>
        /// Returns a BOOL, marshalled to false when the port cannot be opened.
        /// </summary>
        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern bool OpenADCom(uint port, uint baud);
        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern void CloseADCom();

        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern int send_zero();

        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern int send_tare(byte[] str);

        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern int clear_tare(byte[] str);

        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern int read_standard(byte[] str);

        /// <summary>
        /// The string is marshalled as an ANSI char pointer, the default CharSet.
        /// </summary>
        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern int send_pre_tare(string buf);

        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern int OpenCashDrawerEx();
        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern int PrintText(byte[] str, int FontSize);
        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern int BeginPrint(); 
        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern int PrintBitmapFile(byte[] BmpFileName, int LabelAngle);
        [DllImport(@"pos_FreshWay_PLUS.dll")]
        public static extern int CutPaper(int i);
        /// <summary>
        /// With CharSet.Ansi and ExactSpelling false, the runtime may also look for the export with
        /// an "A" suffix.
        /// </summary>
        [DllImport(@"pos_FreshWay_PLUS.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern int PrintTextByPaperWidth(byte[] PintString, int FontSize, int PaperWidth);
        /// <summary>
        /// Both BeginPrint overloads bind to the same export name; the native function alone
        /// decides how many arguments it reads.
        /// </summary>
        [DllImport(@"pos_FreshWay_PLUS.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern int BeginPrint(int PrintType);
        #endregion

        #region MTScaleAPI 第三方獨立稱重接口
        //=========================== MTScaleAPI 第三方獨立稱重接口聲明 start =========================== 
        [DllImport("MTScaleAPI.dll")]
        public static extern bool ExecuteTaskInFile(IntPtr szTaskID, IntPtr szInputFile, IntPtr szOutputFile, bool bSynch);

        /// <summary>
        /// The strings are passed as IntPtr, so callers marshal them to native memory and convert
        /// the returned pointer themselves; ownership of that memory is not set by these
        /// declarations.
        /// </summary>
        [DllImport("MTScaleAPI.dll")]
        public static extern IntPtr QueryTask(IntPtr szInput);
        //=========================== MTScaleAPI 第三方獨立稱重接口聲明 end ===========================
        #endregion
    }

    #region 電子秤獨立稱重接口輸出結果數據模型類 start
    /// <summary>
    /// Every string field starts as empty rather than null, and ScaleResults starts as a new
    /// instance, so readers need no null checks unless a setter assigns null.
    /// </summary>
    public class MTTaskResult
    {
        private String taskID = string.Empty;
        private String taskType = string.Empty;
        private String taskStatus = string.Empty;
        private String processPercent = string.Empty;
        private String returnCode = string.Empty;
        private String outputFile = string.Empty;
        private ScaleResults scaleResults = new ScaleResults();
        #region TaskID
        public string TaskID
        {
            get
            {
                return taskID;
            }

            set
            {
                taskID = value;
            }
        }
        #endregion
        #region TaskType
        public string TaskType
        {
            get
            {
                return taskType;
            }

            set
            {
                taskType = value;
            }
        }
        #endregion
        #region TaskStatus
        public string TaskStatus
        {
            get
            {
                return taskStatus;
            }

            set
            {
                taskStatus = value;
            }
        }
        #endregion
        #region ProcessPercent
        public string ProcessPercent
        {
            get
            {
                return processPercent;
            }

            set
            {
                processPercent = value;
            }
        }
        #endregion
        #region ReturnCode
        public string ReturnCode
        {
            get
            {
                return returnCode;
            }

            set
            {
                returnCode = value;
            }
        }
        #endregion
        #region OutputFile
        public string OutputFile
        {
            get
            {
                return outputFile;
            }

            set
            {
                outputFile = value;
            }
        }
        #endregion
        #region ScaleResults
        public ScaleResults ScaleResults
        {
            get
            {
                return scaleResults;
            }

            set
            {
                scaleResults = value;
            }

        }
        #endregion
    }

    public class ScaleResults
    {
    }
    #endregion 電子秤獨立稱重接口輸出結果數據模型類 end
}
