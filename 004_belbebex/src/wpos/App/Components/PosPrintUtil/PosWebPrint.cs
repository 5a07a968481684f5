/*
 * Drives a network receipt printer by sending ESC/POS bytes over TCP to port 9100 of a configured
 * address. One constructor takes a bare IP and makes PrintConnect a one-off status probe that
 * closes the connection. The other takes a WebPrintS and keeps the connection open for printing.
 * PrintConnect must run before the shared _socket can be used: it connects, checks that the
 * printer answers a status request and sets _isCanprint, which several send methods check before
 * writing. CutPaper closes and drops the socket, which ends the instance's use, while Wirte2 opens
 * its own connection on each call.
 */
using log4net;
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos;
using belbebex.core.extension;
using System.Threading;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// Sends ESC/POS over TCP port 9100. Each instance holds its own _socket.
    /// </summary>
    public class PosWebPrint : IPosPrinter
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosWebPrint));

        /// <summary>
        /// Overwritten by both constructors; the port stays fixed at 9100.
        /// </summary>
        string ip = "127.0.0.1";
        int Port = 9100;

        Socket _socket = null;
        /// <summary>
        /// Gate for checked sends. It is false until PrintConnect succeeds when the instance is
        /// built from an IP, and true from the start when built from a WebPrintS. It is cleared on
        /// any failed connect or disabled configuration.
        /// </summary>
        bool _isCanprint;
        /// <summary>
        /// When true, PrintConnect closes _socket right after the status reply.
        /// </summary>
        bool _isCloseConnect;
        WebPrintS _webPrintS;
        IPEndPoint _ipe;
        /// <summary>
        /// 启动打印机模式
        /// </summary>
        /// <param name="IP"></param>
        public PosWebPrint(string IP)
        {
			// In IP mode _isCanprint starts false, so checked sends are refused until PrintConnect
			// reports the printer online.
			ip = IP;
            _webPrintS = null;
            IPAddress iPAddress = null;
            try
            {
                // A malformed address is logged and a message is shown to the user, leaving
                // iPAddress null.
                iPAddress = IPAddress.Parse(ip);
            }
            catch(Exception e)
            {
                _log.Error("IP地址解析失败", e);
                WindowsControl.ShowTextWindows("打印机连接失败");
            }
            _ipe = new IPEndPoint(iPAddress, Port);

            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			_isCloseConnect = true;
		}
        /// <summary>
        /// 正常打印模式
        /// </summary>
        /// <param name="webprint"></param>
        public PosWebPrint(WebPrintS webprint)
        {
            // There is no try here, so a malformed host string throws out of the constructor.
            ip = webprint.host;
            IPAddress iPAddress = IPAddress.Parse(ip);
            _ipe = new IPEndPoint(iPAddress, Port);
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Send and receive give up after three seconds, so the status read in PrintConnect
            // cannot wait forever on a silent printer; a timeout lands in its catch and returns
            // false.
            _socket.SendTimeout = 3000;
            _socket.ReceiveTimeout = 3000;
            _isCloseConnect = false;
            _webPrintS = webprint;
            _isCanprint = true;
        }

        public bool PrintConnect()
        {
            // A configuration whose State is "1" disables the printer: nothing connects and every
            // checked send returns early.
            if (_webPrintS != null && _webPrintS.State == "1")
            {
                _isCanprint = false;
                return false;
            }
            try
            {
                _socket.Connect(_ipe);

                // DLE EOT 1 requests real-time printer status. Success depends only on k, the
                // number of bytes received (at most 10).
                byte[] b = new byte[] { 0x10, 0x04, 0x01 };
                _socket.Send(b);
                string st = "";
                byte[] bb = new byte[10];
                int k = _socket.Receive(bb, bb.Length, 0);
                st += Encoding.ASCII.GetString(bb, 0, k);
                if(_isCloseConnect)
                {
                    _socket.Close();
                }
                // Receive returns 0 when the printer closed the connection without answering, and
                // that counts as offline.
                if (k > 0)
                {
                    _log.Info("IP地址: " + ip.ToString() + " 网络打印机已联机！");
                    _isCanprint = true;
                    return true;
                }
                else
                {
                    _isCanprint = false;
                    WindowsControl.Main.InvokeAndClose(new ThreadStart(() =>
                    {
                        WindowsControl.ShowTextWindows("网络打印机连接异常");
                    }));
                    return false;
                }


            }
            catch(Exception e)
            {
                // Refused connections and receive timeouts land here and leave printing disabled.
                _log.Error("IP地址: " + ip, e);
                _isCanprint = false;
                return false;
            }
        }

        /// <summary>
        /// Prints one line over a fresh TCP connection, either normal size or double width and
        /// height (GS ! 17), followed by LF. It still requires _isCanprint, so PrintConnect must
        /// have succeeded first.
        /// </summary>
        public bool Wirte2(String str, bool IsBig)
        {
            if (!_isCanprint)
            {
                return false;
            }
            try
            {
                // Opens its own short-lived connection, separate from the instance's _socket.
                IPEndPoint _ipe = new IPEndPoint(IPAddress.Parse(ip), 9100);
                // The using block closes this connection after the LF, so each call is a separate
                // session with the printer.
                using (Socket _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {


                    _socket.Connect(_ipe);
                    if (IsBig)
                    {
                        byte[] conmand = { 29, 33, 17 };
                        _socket.Send(conmand);
                    }
                    else
                    {

                        byte[] conmand = { 29, 33, 0 };
                        _socket.Send(conmand);
                    }
                    byte[] conmand1 = Encoding.GetEncoding("GB2312").GetBytes(str);
                    _socket.Send(conmand1);

                    byte[] conmand2 = { 0x0A };
                    _socket.Send(conmand2);
                }
                return true;
            }catch(Exception e)
            {
                _log.Error("Wirte2", e);
                return false;
            }
        }

        /// <summary>
        /// Writes on the instance socket, so it needs a socket left open by PrintConnect in
        /// WebPrintS mode.
        /// </summary>
        public bool NewRow()
        {
            if (!_isCanprint)
            {
                return false;
            }
            try
            {
                byte[] conmand2 = { 0x0A };
                _socket.Send(conmand2);
                return true;
            }catch(Exception e)
            {
                _log.Error("NewRow", e);
                return false;
            }
        }
       public bool   CutPaper()
        {
            if (!_isCanprint)
            {
                return false;
            }
            try
            {
                // GS V sequence that cuts the paper.
                byte[] conmand2 = { 0x1d, 0x56, 0x00, 0x05 };
                _socket.Send(conmand2);
                // After the cut, the instance's socket is closed and cleared, so all later sends need
                // a new instance and PrintConnect.
                _socket.Close();
                _socket = null;
                return true;
            }catch(Exception e)
            {
                _log.Error("CutPaper", e);
                return false;
            }
        }

       /// <summary>
       /// Sends the text with no line feed and catches no errors, so socket failures reach the
       /// caller, including callers of Print.
       /// </summary>
       public void PrintLine(string str)
        {
            if (!_isCanprint)
            {
                return;
            }
            byte[] conmand1 = Encoding.GetEncoding("GB2312").GetBytes(str);
            _socket.Send( conmand1);
        }

        /// <summary>
        /// Uses the same 24-dot banding as bit-image printing over USB: ESC @ reset, ESC 3 0 for
        /// zero spacing, then for each band ESC * 33 nL nH followed by three bytes per column. It
        /// does not check _isCanprint and writes directly, so a closed or null socket throws to the
        /// caller.
        /// </summary>
        public void PrintPic(Bitmap bmp)
        {
            //发送16进制的点阵指令结合发送数据来使用
            //发送16进制数指令： 1b 40 初始化打印机
            // 1b 33 n设定打印机的走纸量为n/180英寸
            byte[] m_my_print = Encoding.GetEncoding("gb18030").GetBytes("\x1b@");
            _socket.Send(m_my_print, m_my_print.Length, SocketFlags.None);
            byte[] mn = new byte[] { 0x1B, 0X33, 0X00 };
            _socket.Send(mn, mn.Length, SocketFlags.None);

            byte[] Data = { 00, 00, 00 }; /*定义一个24位的数组存放点阵数据*/
            int i, j, k;
            Color pixel;
            //进入图形打印模式
            byte[] byte_data = new byte[5]; /*定义一个5位数组放置开始发送点阵图形的指令*/
            byte_data[0] = 0x1B;
            byte_data[1] = 0x2A;
            byte_data[2] = 0x21;/*选择24点双密度打印模式*/

            // A width of 576 gives nL 64 and nH 2.
            byte_data[3] = (byte)(bmp.Width % 256);
            byte_data[4] = (byte)(bmp.Width / 256);
            // A height of 30 gives two bands; the second has 6 real rows and 18 blank ones.
            for (i = 0; i < (bmp.Height / 24 + 1); i++)
            {
                _socket.Send(byte_data, byte_data.Length, SocketFlags.None);

                for (j = 0; j < bmp.Width; j++)
                {
                    for (k = 0; k < 24; k++)
                    {
                        if (((i * 24) + k) < bmp.Height)/*如果图片没有进行24位补齐则补充空白*/
                        {
                            pixel = bmp.GetPixel(j, i * 24 + k);
                            if (pixel.R == 0)
                            {
                                // Dot k sets bit 7-(k%8) of byte k/8, so the top dot is the high
                                // bit. Only pixels whose red component is 0 print.
                                Data[k / 8] += (byte)(128 >> (k % 8));
                            }

                        }
                    }
                    // Three bytes per column; Data is zeroed afterwards for the next column.
                    _socket.Send(Data, 3, SocketFlags.None);

                    /*发送一行的点阵数据*/

                    Data[0] = 00;
                    Data[1] = 00;
                    Data[2] = 00;/*数据重新清零进行下一行的处理*/

                }
                m_my_print = Encoding.GetEncoding("gb18030").GetBytes("\x0A");/*空一行*/
                _socket.Send(m_my_print, m_my_print.Length, SocketFlags.None);
            }
        }

        /// <summary>
        /// 打开网口打印机钱箱
        /// </summary>
        public void OpenCashBox()
        {
            try
            {
                // A disabled or offline instance skips the drawer pulse without logging anything.
                if (!_isCanprint)
                {
                    return;
                }
                // ESC p 0 t1 t2 pulses drawer pin 0 with times 0x3c and 0xff; the chars are
                // encoded through GB2312 before sending.
                char[] c = new char[]{
                    Convert.ToChar(0x1b), 
                    'p', 
                    Convert.ToChar(0x00), 
                    Convert.ToChar(0x3c), 
                    Convert.ToChar(0xff), 
                }; 
                byte[] vChar = System.Text.Encoding.GetEncoding("GB2312").GetBytes(c);
                _socket.Send ( vChar);
            }
            catch (Exception ex)
            {
                _log.Error("PosWebPrint.cs文件--请检查开钱箱", ex);
            }
        }

        /// <summary>
        /// 发送网口打印机设置指令
        /// </summary>
        public void PrintSet()
        {
            // ESC S, then a GS ( K command with two parameter bytes. Neither is gated by
            // _isCanprint.
            byte[] b = { 0x1b, 0x53 };
            _socket.Send(b);
            byte[] Set = { 29, 40, 75, 02, 00, 50, 13 };
            _socket.Send(Set);
        }

        /// <summary>
        /// 打印fonsize字到网口打印机
        /// </summary>
        /// <param name="str"></param>
        /// <param name="Fontsize"></param>
        public void Wirte(String str, int Fontsize)
        {
            // Fontsize默认是1 正常
            if (Fontsize == 3)
            {
                // Fontsize 3 sends GS ! 17 (double width and height), 2 sends 16 (double width),
                // and 1 sends 0. Any other value sends no size command, and the printer keeps its
                // last size. Every send here goes through ipSend, which does not check
                // _isCanprint.
                byte[] conmand = { 29, 33, 17 };
                ipSend(conmand, 0, conmand.Length);
            }
            else if (Fontsize == 2)
            {
                byte[] conmand = { 29, 33, 16 };
                ipSend(conmand, 0, conmand.Length);
            }
            else if (Fontsize == 1 )
            {
                byte[] conmand = { 29, 33, 00 };
                ipSend(conmand, 0, conmand.Length);
            }

            // The text is sent as GB2312, and one LF ends the line.
            byte[] conmand1 = Encoding.GetEncoding("GB2312").GetBytes(str);
            ipSend(conmand1, 0, conmand1.Length);

            byte[] conmand2 = { 0x0A };
            ipSend(conmand2, 0, conmand2.Length);
        }

        public void ipSend(byte[] byte_send, int start, int length)
        {

            try
            {
                // Sends the first length bytes of byte_send starting at index 0. Only
                // SocketException is logged and swallowed; other exceptions, such as
                // ObjectDisposedException on a closed socket, propagate.
                _socket.Send(byte_send, length, SocketFlags.None);
            }
            catch (SocketException e)
            {
                _log.Error("请检查网口打印机连接是否正常:", e);
            }
        }

        public void Close()
        {
            // Closes the instance socket without cutting the paper.
            _socket.Close();
        }

        public bool Print(string content)
        {
            // No line feed is added, and the result is true unless PrintLine throws.
            PrintLine(content);
            return true;
        }

        public void CutPage()
        {
            // Five LFs, then CutPaper cuts and closes the socket, so this instance cannot print
            // afterwards.
            int i = 0;
            for (i = 0; i < 5; i++)
            {
                NewRow();
            }
            CutPaper();
        }

        public void NewLine(int count = 1)
        {
            int i = 0;
            // A count of zero or less sends nothing.
            for (i = 0; i < count; i++)
            {
                NewRow();
            }
        }
    }
}
