/*
 * Watches for USB HID devices being plugged in and removed, and opens or closes a scale connection
 * through DllDeclare in response. RegisterForUsbEvents asks Windows to send WM_DEVICECHANGE for
 * the HID interface class to a window. That window passes its messages to
 * NotifyMtArivaCommUsbDevice, which opens the device on arrival and cleans it up on removal. The
 * registration handle is kept in a single static field.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public class UsbHidNotification
    {
        /// <summary>
        /// Managed form of the interface broadcast record passed to RegisterDeviceNotification.
        /// Pack = 1 with the Unicode charset gives an inline name of 256 wide characters, and Size
        /// must hold the marshalled size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        public class DeviceBroadcastInterface
        {
            public int Size;
            public int DeviceType;
            public int Reserved;
            public Guid ClassGuid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string Name;
        }

        public const int WM_DEVICECHANGE = 0x0219; // 设备状态发生改变后的消息

        public const int DEVICE_ARRIVAL = 0x8000; // 已经安装好了一个新设备，现在可以使用它了
        public const int DEVICE_REMOVECOMPLETE = 0x8004; // 某个设备已经从系统中移出

        public const int DEVTYP_DEVICEINTERFACE = 0x00000005; // 设备接口类型
        public const int DEVICE_NOTIFY_WINDOW_HANDLE = 0; // 窗口句柄

        [DllImport("user32.dll", SetLastError = true)]
        protected static extern IntPtr RegisterDeviceNotification(IntPtr hwnd, DeviceBroadcastInterface oInterface, int nFlags);

        [DllImport("user32.dll", SetLastError = true)]
        protected static extern bool UnregisterDeviceNotification(IntPtr hHandle);

        [DllImport("hid.dll", SetLastError = true)]
        protected static extern void HidD_GetHidGuid(out Guid gHid);

        /// <summary>
        /// Zero means no registration is active; only the latest handle is kept.
        /// </summary>
        private static IntPtr hNotificationHandle = IntPtr.Zero;

        public static void RegisterForUsbEvents(IntPtr hWnd)
        {
            Guid gHid;
            UsbHidNotification.HidD_GetHidGuid(out gHid);
            DeviceBroadcastInterface oDBI = new DeviceBroadcastInterface();
            // Marshal.SizeOf gives the unmanaged size of the record, which Windows checks against
            // the structure it expects.
            oDBI.Size = Marshal.SizeOf(oDBI);
            oDBI.ClassGuid = gHid;
            oDBI.DeviceType = DEVTYP_DEVICEINTERFACE;
            oDBI.Reserved = 0;
            // The handle returned is zero when registration fails, and it is stored as is.
            hNotificationHandle = RegisterDeviceNotification(hWnd, oDBI, DEVICE_NOTIFY_WINDOW_HANDLE);
        }

        public static void UnregisterForUsbEvents()
        {
            // Makes a repeated call, or a call with nothing registered, do nothing.
            if (hNotificationHandle != IntPtr.Zero)
            {
                UnregisterDeviceNotification(hNotificationHandle);
                hNotificationHandle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Initialises the port only when none is open yet (port type -1), then chooses the
        /// protocol that matches the HID type reported after init. It returns DllDeclare.TRUE only
        /// if the port type is USB HID at the end, and 0 otherwise; a port already open as USB HID
        /// also returns TRUE.
        /// </summary>
        public static int OpenMtArivaCommUsbDevice()
        {
            //如果通讯端口尚未打开
            if (DllDeclare.MtArivaComm_GetPortType() == -1)
            {
                int result;
                result = DllDeclare.MtArivaComm_Init(0, 0, 0, 0, 0);

                //打开 Port Driver 成功
                if (result == DllDeclare.TRUE)
                {


                    //打开的是 USB 端口
                    if (DllDeclare.MtArivaComm_GetUsbHidType() == DllDeclare.MT_HID_SER_SCALE)
                    {
                        //协议设为 MT3217
                        DllDeclare.MtProtocol_SetProtocolType(DllDeclare.MT_PROTOCOL_TYPE_CONTRANS);
                        DllDeclare.s_protocolType = DllDeclare.MT_PROTOCOL_TYPE_CONTRANS;
                        
                        //协议连接正常
                        if (DllDeclare.s_protocolType == DllDeclare.MT_PROTOCOL_TYPE_CONTRANS)
                        {
                            //起始指定为称量(wgtInfo)数据模式
                            if (DllDeclare.s_wgtInfoWithTareFlag == DllDeclare.TRUE)
                            {
                                //启动连续回显称量(wgtInfo)数据
                                result = DllDeclare.MtProtocol_StartContinueOutputScaleWgtInfo();
                            }
                            //起始指定为称重(WgtTare)数据模式
                            else
                            {
                                //启动连续回显称量去皮(wgtTare)数据
                                result = DllDeclare.MtProtocol_StartContinueOutputScaleWgtTareInfo();
                            }


                            //协议启动失败(机型不正确)
                            if (result == DllDeclare.FALSE)
                            {
                                // Starting continuous output failed, so the port is released.
                                DllDeclare.MtArivaComm_Cleanup();
                            }
                        }
                        //协议类型与端口不匹配
                        else
                        {
                            DllDeclare.MtArivaComm_Cleanup();

                            string strMsg = "";
                            if (DllDeclare.s_protocolType == 3)
                            {
                                strMsg = "MT 8217 Protocol not Support USB HID Port!";
                            }
                            else
                            {
                                strMsg = "Unkown Pototcol Type!";
                            }

                            MessageBox.Show(strMsg, "Error", MessageBoxButtons.OK);
                        }
                    }
                    //打开的是 PC Port
                    else if (DllDeclare.MtArivaComm_GetUsbHidType() == DllDeclare.MT_HID_POS_SCALE)
                    {
                        DllDeclare.MtProtocol_SetProtocolType(30);//设为DigiView
                        DllDeclare.s_protocolType = 30;

                    }
                    //打开的是 COM Port
                    else if (DllDeclare.MtArivaComm_GetUsbHidType() == DllDeclare.MT_HID_IBM_SCALE)
                    {
                        DllDeclare.MtProtocol_SetProtocolType(31);//设为ICS429
                        DllDeclare.s_protocolType = 31;

                    }
                    else
                    {
                        DllDeclare.MtArivaComm_Cleanup();
                        MessageBox.Show("Unkown USB HID Type!", "Error", MessageBoxButtons.OK);
                    }
                }
            }
            if (DllDeclare.MtArivaComm_GetPortType() == DllDeclare.PORT_TYPE_USBHID)
            {
                return DllDeclare.TRUE;
            }
            return 0;
        }

        private static void CloseMtArivaCommUsbDevice()
        {
            if (DllDeclare.MtArivaComm_GetPortType() == DllDeclare.PORT_TYPE_USBHID)
            {
                DllDeclare.MtArivaComm_Cleanup();
            }
        }

        /// <summary>
        /// Returns -1 for any other message or wParam value. A removal always reports TRUE, but
        /// cleanup runs only when the port type is USB HID.
        /// </summary>
        public static int NotifyMtArivaCommUsbDevice(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE) // WM_DEVICECHANGE
            {

                switch (m.WParam.ToInt32())
                {
                    case DEVICE_ARRIVAL: // 有硬件设备插入
                        return OpenMtArivaCommUsbDevice();
                        

                    case DEVICE_REMOVECOMPLETE: // 有硬件设备被拔出

                        CloseMtArivaCommUsbDevice();
                        return DllDeclare.TRUE;
                }
            }
            return -1;
        }
    }
}
