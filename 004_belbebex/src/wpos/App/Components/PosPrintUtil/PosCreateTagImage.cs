/*
 * Builds barcode images with BarcodeLib and computes EAN-13 check digits. GetBarcode sets up a
 * black-on-white barcode with a centred label. It switches to EAN-13 when the code is 13
 * characters ending in a valid check digit. It returns GIF bytes and passes the rendered image
 * out; any exception yields null for both.
 */
using BarcodeLib;
using System.Drawing;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public class PosCreateTagImage
    {
        /// <param name="height">高度</param>
        /// <param name="width">打印纸宽度</param>
        /// <param name="size">文字大小</param>
        /// <param name="type">barcodelib.TYPE.EAN13</param>
        /// <param name="code">条码文字 国际制标准码是13位，前面是3位的国病码，后面是10位的条码码，中间使用零进行填充。</param>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] GetBarcode(int height, int width, int size, TYPE type, string code, out Image image)
        {
            try
            {
                image = null;
                BarcodeLib.Barcode barcode = new Barcode();
                barcode.BackColor = Color.White;
                barcode.ForeColor = Color.Black;
                barcode.IncludeLabel = true;
                barcode.Alignment = AlignmentPositions.CENTER;//图片在横向位置
                barcode.LabelPosition = LabelPositions.BOTTOMCENTER;
                barcode.ImageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;

                Font font = new Font("verdana", (float)size);
                barcode.LabelFont = font;
                barcode.Height = height;//5高度
                // Widths under 124 are raised to 124; larger values are used as given.
                if (width < 124)//横向的宽度
                {
                    barcode.Width = 124;
                }
                else
                {
                    barcode.Width = (int)width;
                }

                if (!string.IsNullOrEmpty(code) && code.Length == 13)//条码文字是13位，
                {
                    // The last digit must equal the checksum of the first twelve: 1234567890128
                    // passes because the first twelve give 8. A non-digit among those twelve makes
                    // int.Parse throw, and the catch returns null.
                    if (code.Substring(12) == GetEAN13Checksum(code.Substring(0, 12)).ToString())
                    {
                        // Overrides the caller's type and labels the bars with the code exactly as
                        // given, in an 8-point font.
                        type = TYPE.EAN13;
                        barcode.AlternateLabel = code;
                        barcode.RawData = code;
                        barcode.StandardizeLabel = false;
                        Font font2 = new Font("verdana", 8);
                        barcode.LabelFont = font2;
                    }
                }

                image = barcode.Encode(type, code); //生成图片

                // The returned bytes come from GetImageData as GIF, separate from the image handed
                // back through the out parameter.
                return barcode.GetImageData(SaveTypes.GIF);
            }
            catch
            {
                // No image and no bytes when the code cannot be encoded.
                image = null;
                return null;

            }
        }

        /// <summary>
        /// 计算EAN13校验位
        /// 前面12位相加的和 除以10取余数，在用10去减 在除以10
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static int GetEAN13Checksum(string barcode)
        {
            // For 123456789012, even indexes give 1+3+5+7+9+1 = 26 and odd indexes (2+4+6+8+0+2)*3
            // = 66. The total is 92, so the result is (10 - 2) % 10 = 8. The final % 10 turns a
            // total ending in 0 into check digit 0 rather than 10.
            int odd = 0, even = 0, checksum;
            for (int i = 0; i < barcode.Length; i++)
            {
                int digit = int.Parse(barcode[i].ToString());
                if (i % 2 == 0)
                {
                    odd = odd + digit;
                }
                else
                {
                    even = even + (digit * 3);
                }
            }
            checksum = odd + even;
            return (10 - checksum % 10) % 10;
        }

    }
}
