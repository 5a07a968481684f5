/*
 * Drives a receipt printer over USB by writing raw ESC/POS byte sequences through UsbOperation.
 * The constructor finds and links one device, and every later method pushes bytes through that
 * same NewUsb object. Text goes out as GB18030 with a character-size command before it and a line
 * feed after it. Images go out as 24-dot bit-image bands. Dispose sends a paper cut before it
 * releases the port, while Close only releases it.
 */
using log4net;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using libUsbContorl;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public class PosUsbPrint : IPosPrinter
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosUsbPrint));
        /// <summary>
        /// Shared by every method; LinkUSB is called only from the constructor, so the device
        /// chosen there is used for the life of the instance.
        /// </summary>
        UsbOperation NewUsb=new UsbOperation ();
        public PosUsbPrint(string lUsbStr)
        {  
            try
            {  
                NewUsb.FindUSBPrinter();
                int n=0;
               // n counts paths in enumeration order and is passed to LinkUSB as the index of the
               // first matching path. A path matches if it contains the whole lUsbStr or the part
               // before its first ':', so "abc:1" also matches a path containing only "abc".
               foreach(string devicePath in NewUsb .mCurrentDevicePath )
                {
                    string[] GetUsbPath = lUsbStr.Split(':');
                    if (devicePath.Contains(lUsbStr) || devicePath.Contains(GetUsbPath[0]))
                    {
                        bool linked = NewUsb.LinkUSB(n);
                        _log.Info(devicePath.ToString() + "USB打开" + linked.ToString());
                        break;
                    }
                    n++;
                }
            }catch(Exception e)
            {
                // Failures are only logged, and the object is still returned to the caller.
                _log.Error("PosUsbPrint出错", e);
            }
        }

        public void Wirte(String str, int Fontsize = 1)
        {
            try {
                // GS ! n sets character size: 17 is double width and height, 16 is double width,
                // and 0 is normal. A Fontsize outside 1–3 with non-empty text sends no size
                // command, so the printer keeps its last size. Empty or null text always resets to
                // normal size.
                if (Fontsize == 3 && !string.IsNullOrEmpty(str))
                {
                    byte[] conmand = { 29, 33, 17 };
                    NewUsb.SendData2USB(conmand, conmand.Length);
                }
                else if (Fontsize == 2 && !string.IsNullOrEmpty(str))
                {
                    // Fontsize默认是1 正常
                    byte[] conmand = { 29, 33, 16 };
                    NewUsb.SendData2USB(conmand, conmand.Length);
                }
                else if (Fontsize == 1 || string.IsNullOrEmpty(str))
                {
                    // Fontsize默认是1 正常
                    byte[] conmand = { 29, 33, 0 };
                    NewUsb.SendData2USB(conmand, conmand.Length);
                }
                // Code page 54936 is GB18030. A null str throws here after the size reset has been
                // sent, and the catch below logs it.
                byte[] conmand1 = Encoding.GetEncoding(54936).GetBytes(str);
                NewUsb.SendData2USB(conmand1, conmand1.Length);
                // Each Wirte call ends its own line, so one call prints one line.
                NewRow();
            }catch(Exception ex)
            {
                _log.Error("Wirte：", ex);
            }
        }
        /// <summary>
        /// Sends a single LF and returns false only when SendData2USB throws.
        /// </summary>
        public bool NewRow()
        {
            try
            {
                byte[] conmand = { 0x0A };
                NewUsb.SendData2USB(conmand, conmand.Length);
                return true;
            }catch
            {
                return false;
            }

        }
        /// <summary>
        /// Releases the USB port without cutting the paper, as after a drawer pulse.
        /// </summary>
        public void Close()
        {
            try
            {
                NewUsb.CloseUSBPort();
            }
            catch (Exception e)
            {
                _log.Error("Close", e);
            }
        }

        /// <summary>
        /// Sends the GS V paper-cut sequence and then releases the port. No method here reopens the
        /// port, so a new instance is needed to print again.
        /// </summary>
        public bool Dispose()
        {
            try
            {
                _log.Info("切纸");
                byte[] conmand = { 0x1d, 0x56, 0x00, 0x05 };
                NewUsb.SendData2USB(conmand, conmand.Length);
                NewUsb.CloseUSBPort();
                return true;
            }catch(Exception e)
            {
                _log.Error("Dispose", e);
                return false;
            }
        }

	/// <summary>
	/// ESC p 0 t1 t2 pulses drawer pin 0 with on time 0x3c and off time 0xff. The chars are encoded
	/// through GB2312 before sending.
	/// </summary>
	public void OpenCashBox() {
		    try
 {

                char[] c = new char[]{
                    Convert.ToChar(0x1b),
                    'p',
                    Convert.ToChar(0x00),
                    Convert.ToChar(0x3c),
                    Convert.ToChar(0xff),
                };

                byte[] vChar = System.Text.Encoding.GetEncoding("GB2312").GetBytes(c);

                NewUsb.SendData2USB(vChar, vChar.Length);

               

            } catch (Exception ex) {
				_log.Error("PosUsbPrint.cs文件--请检查开钱箱", ex);
            }

        }

        /// <summary>
        /// ESC @ resets the printer and ESC 3 0 sets line spacing to zero, so consecutive 24-dot
        /// bands sit directly against each other.
        /// </summary>
        public void PrintPic(Bitmap bmp)
        {
            //发送16进制的点阵指令结合发送数据来使用
            //发送16进制数指令： 1b 40 初始化打印机
            // 1b 33 n设定打印机的走纸量为n/180英寸
            byte[] m_my_print = Encoding.GetEncoding("GB2312").GetBytes("\x1b@");
            NewUsb.SendData2USB(m_my_print, m_my_print.Length);
            byte[] mn = new byte[] { 0x1B, 0X33, 0X00 };//
            NewUsb.SendData2USB(mn, mn.Length);

            byte[] Data = { 00, 00, 00 }; /*定义一个24位的数组存放点阵数据*/
            int i, j, k;
            Color pixel;
            //进入图形打印模式
            byte[] byte_data = new byte[5];/*定义一个5位数组放置开始发送点阵图形的指令*/
            byte_data[0] = 0x1B;
            byte_data[1] = 0x2A;
            byte_data[2] = 0x21;/*选择24点双密度打印模式*/

            // Width goes out as nL and nH, so 384 pixels gives 128 and 1.
            byte_data[3] = (byte)(bmp.Width % 256);
            byte_data[4] = (byte)(bmp.Width / 256);
            // Height/24+1 bands cover the image. A height of 50 gives three bands, and the last
            // one has 22 blank rows; a height of 48 also gives three, and the last one is entirely
            // blank.
            for (i = 0; i < (bmp.Height / 24 + 1); i++)
            {
                NewUsb.SendData2USB(byte_data, byte_data.Length);

                for (j = 0; j < bmp.Width; j++)
                {
                    for (k = 0; k < 24; k++)
                    {
                        if (((i * 24) + k) < bmp.Height)/*如果图片没有进行24位补齐则补充空白*/
                        {
                            pixel = bmp.GetPixel(j, i * 24 + k);
                            if (pixel.R == 0)
                            {
                                // Dot k of a column sets bit 7-(k%8) of byte k/8, so the top dot
                                // is the high bit of Data[0]; for k=10 this adds 128>>2=32 to
                                // Data[1]. Only pixels whose red component is 0 print black.
                                Data[k / 8] += (byte)(128 >> (k % 8));
                            }

                        }
                    }
                    // Each column is three bytes, or 24 dots. Data is zeroed afterwards so the +=
                    // above starts from 0 for the next column.
                    NewUsb.SendData2USB(Data, Data.Length);

                    /*发送一行的点阵数据*/

                    Data[0] = 00;
                    Data[1] = 00;
                    Data[2] = 00;/*数据重新清零进行下一行的处理*/

                }
                m_my_print = Encoding.GetEncoding("GB2312").GetBytes("\x0A");/*空一行*/
                NewUsb.SendData2USB(m_my_print, m_my_print.Length);

            }
        }

        public bool Print(string content)
        {
           
            // Always prints at normal size and returns true, because Wirte logs and swallows its
            // own errors.
            Wirte(content);           
            return true;
        }

        public void CutPage()
        {
            // Only feeds five blank lines; in this class the cut command is sent by Dispose.
            int i = 0;
            for(i = 0; i < 5; i++)
            {
                NewRow();
            }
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
