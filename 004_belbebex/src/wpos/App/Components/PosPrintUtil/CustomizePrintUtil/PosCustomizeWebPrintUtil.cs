/*
 * Drives a receipt printer over raw TCP on port 9100. The constructor connects to the configured
 * IP with one-second timeouts and logs a failed connection instead of throwing. BeforePrintExe
 * reopens the socket when it is missing or IsSocketConnected reports it dead. AfterPrintExe closes
 * the socket and clears it, so BeforePrintExe has to run again before the next output. All bytes
 * pass through SendDate, which silently drops them while no connected socket exists. PrintPic
 * reduces a bitmap to pure black and white and streams it as ESC/POS 24-dot bit-image bands.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public class PosCustomizeWebPrintUtil : PosCustomizePrintUtil
    {
        private IPAddress ipa;
        private IPEndPoint ipe;
        private Socket socket;
        /// <summary>
        /// Overwritten with the printer's configured IP in the constructor.
        /// </summary>
        private string _ipPort = "127.0.0.1";
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosCustomizeWebPrintUtil));

        public PosCustomizeWebPrintUtil(List<CustomizeSettlementTemplate> list, List<PrintGoodsInfo> saleList, List<PrintGoodsInfo> refundList, bool isPrintSingleNote,
            PrinterNet printerNet)
        {
            pi = new PosWebPrinterInfo(printerNet);
            cmdUtil = new PrinterCmdUtils();
            _ipPort = printerNet.ip;
            // Parse runs outside the try, so a malformed IP string throws out of the constructor
            // instead of being logged.
            ipa = IPAddress.Parse(_ipPort);
            try
            {
                ipe = new IPEndPoint(ipa, 9100);
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.ReceiveTimeout = 1000;
                socket.SendTimeout = 1000;
                // If Connect fails, the socket object remains but is unconnected, and
                // BeforePrintExe later replaces it.
                socket.Connect(ipe);
            }
            catch (Exception ex)
            {
                _log.Error(("连接打印机，ip：" + ipa?.ToString() + "失败"), ex);
            }
            printList = list;
            this.saleList = saleList;
            this.refundList = refundList;
            this.printSingleNote = isPrintSingleNote;
            commonUtil = new PosCustomizePrintCommonUtil();
        }

        public override void BeforePrintExe()
        {
            // Reconnects to the endpoint built in the constructor. The || short-circuit keeps
            // IsSocketConnected from running on a null socket.
            if (socket == null || !IsSocketConnected())
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(ipe);
            }
        }

        public override void AfterPrintExe()
        {
            // Nulling the field makes the next BeforePrintExe create a fresh socket, because a
            // closed and disposed Socket cannot be reused.
            socket.Close();
            socket.Dispose();
            socket = null;
        }

        public override void ExceptionPrintExe(Exception ex)
        {
            _log.Error(("网口打印小票异常"), ex);
        }

        public override void SendDate(byte[] bytes)
        {
            if (socket != null && socket.Connected)
            {
                socket.Send(bytes);
            }
        }
        /// <summary>
        /// 验证写内容
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public override bool CheckWrite(string str)
        {
            // Returns false for null or empty text or when no socket object exists; it does not
            // test whether the socket is connected.
            if (string.IsNullOrEmpty(str) || socket == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Probes the link with a zero-byte non-blocking send. Success and Winsock error 10035
        /// (WSAEWOULDBLOCK) count as connected; any other error counts as dead.
        /// </summary>
        public bool IsSocketConnected()
        {
            bool part1 = false;
            try
            {
                // The current blocking mode is saved so the finally block can restore it whatever
                // the probe returns.
                part1 = socket.Blocking;
                byte[] tmp = new byte[1];
                socket.Blocking = false;
                socket.Send(tmp, 0, SocketFlags.None);
                return true;
            }
            catch (SocketException ex)
            {
                _log.Error(("IsSocketConnected"), ex);
                if (ex.NativeErrorCode.Equals(10035)) return true;
                else return false;
            }
            catch (Exception ex)
            {
                _log.Error(("IsSocketConnected"), ex);
                return false;
            }
            finally
            {
                socket.Blocking = part1;
            }
        }

        public void SetAlignment(byte alignment)
        {
            // ESC a n sets justification: 0 is left, 1 is centre, 2 is right.
            byte[] bytes = { 27, 97, alignment };
            SendDate(bytes);
        }

        public override void PrintPic(Bitmap bmp, bool zoom = false)
        {
            if (bmp == null) { return; }
            base.PrintPic(bmp, zoom);
            // With zoom on, an image wider than 384 dots is scaled to 384 wide with its aspect
            // ratio kept, so 768x200 becomes 384x100.
            if (bmp.Width > 384 & zoom)
            {
                bmp = new Bitmap(bmp, 384, 384 * bmp.Height / bmp.Width);
            }
            // Exceptions while sending are swallowed without a log, so a failed image simply
            // prints nothing.
            try
            {
                // ESC @ resets the printer and ESC 3 0 sets line spacing to zero dots before the
                // image is centred.
                SendDate(new byte[] { 27, 64 });
                SendDate(new byte[] { 27, 51, 0 });
                SetAlignment(1); // 居中
                Bitmap blackWhiteBitmap = ConvertToBlackWhite(bmp);
                SendEscPosImage(blackWhiteBitmap);
                // After the image, alignment goes back to left and ESC @ resets the printer again
                // before a final line feed.
                SetAlignment(0);
                SendDate(new byte[] { 27, 64 });
                byte[] data = Encoding.GetEncoding("gb18030").GetBytes("\n");
                this.SendDate(data);
            }
            catch
            {

            }
        }

        //黑白图片
        private unsafe Bitmap ConvertToBlackWhite(Bitmap original)
        {
            // Both bitmaps are locked as 32bpp ARGB at the same size, so the original's stride
            // indexes both buffers. Each pixel takes 4 bytes in B, G, R, A order.
            Bitmap blackWhite = new Bitmap(original.Width, original.Height, PixelFormat.Format32bppArgb);
            BitmapData originalData = original.LockBits(new Rectangle(0, 0, original.Width, original.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData bwData = blackWhite.LockBits(new Rectangle(0, 0, blackWhite.Width, blackWhite.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                int bytesPerPixel = 4;
                int threshold = 128; // 固定阈值128（灰度中点）
                byte* originalPtr = (byte*)originalData.Scan0;
                byte* bwPtr = (byte*)bwData.Scan0;
                for (int y = 0; y < original.Height; y++)
                {
                    for (int x = 0; x < original.Width; x++)
                    {
                        int index = y * originalData.Stride + x * bytesPerPixel;
                        byte b = originalPtr[index];
                        byte g = originalPtr[index + 1];
                        byte r = originalPtr[index + 2];
                        // Luminance uses the weights 0.299, 0.587 and 0.114, and anything below
                        // 128 becomes black. For example, (200,150,50) gives 153 and turns white,
                        // while (100,100,100) gives 100 and turns black.
                        byte color = (int)(r * 0.299 + g * 0.587 + b * 0.114) < threshold ? (byte)0 : (byte)255;
                        bwPtr[index] = color;
                        bwPtr[index + 1] = color;
                        bwPtr[index + 2] = color;
                        bwPtr[index + 3] = 255;
                    }
                }
            }
            finally
            {
                original.UnlockBits(originalData);
                blackWhite.UnlockBits(bwData);
            }
            return blackWhite;
        }

        // 计算最佳阈值
        private int CalculateOptimalThreshold(Bitmap bmp)
        {
            // Otsu's method. It builds a 256-bin gray histogram with the same luminance weights,
            // then picks the level t that maximises the between-class variance of pixels at or
            // below t against those above it.
            int[] histogram = new int[256];

            // 创建灰度直方图
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    int gray = (int)(c.R * 0.299 + c.G * 0.587 + c.B * 0.114);
                    histogram[gray]++;
                }
            }

            int totalPixels = bmp.Width * bmp.Height;
            float sum = 0;
            for (int i = 0; i < 256; i++)
                sum += i * histogram[i];

            float sumBackground = 0;
            int weightBackground = 0;
            int weightForeground;
            float maxVariance = 0;
            int threshold = 0;

            for (int t = 0; t < 256; t++)
            {
                weightBackground += histogram[t];
                // Levels below the first occupied one are skipped, and the loop stops once all
                // pixels are in the background. An image with a single gray level, or an empty
                // bitmap, therefore returns 0.
                if (weightBackground == 0) continue;

                weightForeground = totalPixels - weightBackground;
                if (weightForeground == 0) break;

                sumBackground += t * histogram[t];

                float meanBackground = sumBackground / weightBackground;
                float meanForeground = (sum - sumBackground) / weightForeground;

                // 类间方差公式
                float varBetween = weightBackground * weightForeground
                    * (meanBackground - meanForeground)
                    * (meanBackground - meanForeground);

                if (varBetween > maxVariance)
                {
                    maxVariance = varBetween;
                    threshold = t;
                }
            }
            return threshold;
        }

        /// <summary>
        /// Sends each 24-row band as an ESC * mode 33 header followed by three bytes per column,
        /// with the band's top row in the high bit of the first byte. Only exactly black (0,0,0)
        /// pixels print, which matches the output of ConvertToBlackWhite.
        /// </summary>
        private void SendEscPosImage(Bitmap bmp)
        {
            // Width rounds up to a multiple of 8 and height to whole bands, so 380x50 gives 384
            // columns and 3 bands. Padded columns and rows go out as zero bits.
            int alignedWidth = (bmp.Width + 7) / 8 * 8; // 8像素对齐
            int heightChunks = (bmp.Height + 23) / 24;

            for (int chunk = 0; chunk < heightChunks; chunk++)
            {
                // 发送打印头指令
                byte[] header = new byte[]
                {
            27, 42, 33,
            (byte)(alignedWidth % 256),
            (byte)(alignedWidth / 256)
                };
                SendDate(header);

                // 转换当前24像素行的数据
                int startY = chunk * 24;
                int endY = Math.Min(startY + 24, bmp.Height);

                for (int x = 0; x < alignedWidth; x++)
                {
                    byte byte1 = 0, byte2 = 0, byte3 = 0;

                    for (int bit = 0; bit < 24; bit++)
                    {
                        int y = startY + bit;
                        if (y < endY && x < bmp.Width)
                        {
                            // 只有纯黑色才打印
                            Color pixel = bmp.GetPixel(x, y);
                            if (pixel.R == 0 && pixel.G == 0 && pixel.B == 0)
                            {
                                // Row 10 of a band falls in byte2 at 1 << (15 - 10), which is
                                // 0x20.
                                if (bit < 8) byte1 |= (byte)(1 << (7 - bit));
                                else if (bit < 16) byte2 |= (byte)(1 << (15 - bit));
                                else byte3 |= (byte)(1 << (23 - bit));
                            }
                        }
                    }
                    SendDate(new byte[] { byte1, byte2, byte3 });
                }

                // 换行
                SendDate(new byte[] { 10 });
            }
        }

        public override void OpenCashBox()
        {
            try
            {
                // Same ESC p drawer-kick sequence as the USB printer, converted to bytes and
                // written to the socket.
                char[] data = { Convert.ToChar(27), 'p', Convert.ToChar(0), Convert.ToChar(60), Convert.ToChar(255) };
                byte[] by_data = Encoding.GetEncoding("GB2312").GetBytes(data);
                this.SendDate(by_data);
            }
            catch (Exception ex)
            {
                _log.Error(("网口打印机请检查开钱箱"), ex);
            }
        }
    }
}
