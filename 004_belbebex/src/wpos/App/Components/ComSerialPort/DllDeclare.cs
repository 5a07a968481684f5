/*
 * Declares static P/Invoke entry points into two native libraries: MtArivaComm.dll, whose
 * functions take port settings and return counters, and MtArivaProtocol.dll, whose functions take
 * prices and tare values or fill int references. Every import uses the cdecl convention, in which
 * the caller pops the arguments; a mismatch with the library corrupts the stack, which a debugger
 * reports as PInvokeStackImbalance. Each library loads on the first call into it, so a missing
 * file raises DllNotFoundException, and a missing export EntryPointNotFoundException, at that call
 * and not at startup. The integer constants, grouped by prefix, name argument and result values
 * for these calls.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public class DllDeclare
    {
        /// <summary>
        /// Arguments are plain ints. If System.IO.Ports values are passed, Parity needs
        /// translating, since Parity.Odd is 1 and Parity.Even is 2, the reverse of UART_PARITY_EVEN
        /// and UART_PARITY_ODD below; StopBits.One and StopBits.Two already equal 1 and 2.
        /// </summary>
        [DllImport("MtArivaComm.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtArivaComm_Init(int port, int baudRate, int dataBits, int stopBit, int Parity);

        [DllImport("MtArivaComm.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MtArivaComm_Cleanup();


        [DllImport("MtArivaComm.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MtArivaComm_TrigerLog(int logon);

        [DllImport("MtArivaComm.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtArivaComm_GetPortType();

        [DllImport("MtArivaComm.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtArivaComm_GetUsbHidType();

        /// <summary>
        /// The native side writes into the StringBuilder's buffer, whose size is its capacity at
        /// the moment of the call, so the caller must give it enough capacity first. Unicode is set
        /// explicitly, so the text is marshalled as UTF-16.
        /// </summary>
        [DllImport("MtArivaComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MtArivaComm_GetVersion(StringBuilder outVerStr);


        [DllImport("MtArivaComm.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtArivaComm_GetRxStatisticCount();

        [DllImport("MtArivaComm.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtArivaComm_GetTxStatisticCount();

        [DllImport("MtArivaComm.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MtArivaComm_ClearRxTxStatisticCount();


        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_GetProtocolType();

        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MtProtocol_SetProtocolType(int type);


        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_SetPrice(int price);


        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_SetPriceTare(int price, int tare);


        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_StartContinueOutputScaleWgtInfo();

        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_StartContinueOutputScaleWgtTareInfo();


        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_StopContinueOutputScaleWgtInfo();

        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_DoScaleZero();


        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_DoScalePushbuttonTare();


        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_DoScalePresetTare(int intare);


        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_DoScaleClearPresetTare();


        /// <summary>
        /// ref int passes the address of a 32-bit variable the native function can write; C#
        /// requires the variable to be assigned before the call, and afterwards it holds whatever
        /// the library stored.
        /// </summary>
        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_GetScaleStatusCode(ref int pStatus);

        /// <summary>
        /// Five outputs come back from one call, under the same ref rules as above.
        /// </summary>
        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_GetWgtPriceInfoData(ref int pStatus,
            ref int pWgt, ref int pTare, ref int pUnitPrice, ref int pTotalPrice);


        [DllImport("MtArivaProtocol.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MtProtocol_GetWgtInfoData(ref int pStatus,
            ref int pWgt, ref int pTare);

        public const int PORT_TYPE_USBHID = (0);
        public const int PORT_TYPE_UART = (1);


        public const int NOT_HID_POS_SCALE = (0);
        public const int MT_HID_POS_SCALE = (1);
        public const int MT_HID_IBM_SCALE = (2);
        public const int MT_HID_SER_SCALE = (3);


        public const int COMM_PORT_CLOSED = (0);
        public const int COMM_PORT_OPENED = (1);


        /// <summary>
        /// Here success is 1 and failure is 0, so a zero result is the failure value, unlike codes
        /// in which 0 means success.
        /// </summary>
        public const int MT_PROTOCOL_RET_SUCCESS = (1);
        public const int MT_PROTOCOL_RET_FAILURE = (0);

        /// <summary>
        /// 通讯库返回的布尔值（如 MtArivaComm_Init 的结果）
        /// </summary>
        public const int TRUE = (1);
        public const int FALSE = (0);


        /// <summary>
        /// Literal data-bit counts, 7 or 8; the stop-bit pair below is likewise the literal count.
        /// </summary>
        public const int UART_BIT_7 = (7);
        public const int UART_BIT_8 = (8);


        public const int UART_STOP_1 = (1);
        public const int UART_STOP_2 = (2);


        public const int UART_PARITY_NONE = (0);
        public const int UART_PARITY_EVEN = (1);
        public const int UART_PARITY_ODD = (2);


        public const int LOG_TRIGGER_OFF = (0);
        public const int LOG_TRIGGER_ON = (1);

        public const int WGTINFO_WITH_TARE = (0);
        public const int WGTINFO_WITHOUT_TARE = (1);

        /// <summary>
        /// Protocol type numbers are sparse (3, 23, 30, 31), so they cannot serve as a dense range
        /// or an array index.
        /// </summary>
        public const int MT_PROTOCOL_TYPE_MT8217 = (3);
        public const int MT_PROTOCOL_TYPE_CONTRANS = (23);
        public const int MT_PROTOCOL_TYPE_POSHID = (30);
        public const int MT_PROTOCOL_TYPE_IBMHID = (31);


        /// <summary>
        /// Only WEIGHT_GOOD is 0 in this group; the error codes are nonzero and leave gaps between
        /// 2, 10, 20 and 30.
        /// </summary>
        public const int WEIGHT_GOOD = (0);
        public const int GENERAL_ERROR = (1);
        public const int PARITY_ERROR = (2);
        public const int INVALID_RECORD_NUM_ERROR = (10);
        public const int INVALID_UNIT_PRICE_ERROR = (11);
        public const int INVALID_TARE_VALUE_ERROR = (12);
        public const int INVALID_TEXT_ERROR = (13);
        public const int SCALE_IN_MOTION_ERROR = (20);
        public const int WEIGHT_NO_CHANGE_ERROR = (21);
        public const int NO_VALID_ARTICLE_DATA_AVAILABLE = (22);
        public const int WEIGHT_LESS_THAN_MIN_WEIGHT_ERROR = (30);
        public const int WEIGHT_UNDERLOAD_ERROR = (31);
        public const int WEIGHT_OVER_LOAD_ERROR = (32);
        public const int TOTALPRICE_OVER_FLOW_ERROR = (33);
        public const int INVALID_WEIGHT_ERROR = (34);

        /// <summary>
        /// Unlike the constants, this field and the next are writable statics shared by the whole
        /// process; this one starts equal to WGTINFO_WITH_TARE (0).
        /// </summary>
        public static int s_wgtInfoWithTareFlag = (0);
        /// <summary>
        /// Starts equal to MT_PROTOCOL_TYPE_CONTRANS (23).
        /// </summary>
        public static int s_protocolType = (23);


    }
}
