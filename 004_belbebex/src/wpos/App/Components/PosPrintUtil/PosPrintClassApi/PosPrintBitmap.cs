/*
 * Turns text into QR code bitmaps with the QRCoder library at error-correction level Q, for
 * printing. CreateCode_Simple renders with fixed settings and paints a white frame onto the image,
 * while CreateQRCode_Advanced lets the caller choose the colours, module size, centre icon and
 * quiet-zone setting. Both log the encoded text, and both return null instead of throwing when
 * generation fails, so callers must check for null before printing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using belbebex.pos.model.cashierdb.table;
using System.Data.SQLite;
using log4net;
using QRCoder;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    public static class PosPrintBitmap
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosPrintBitmap));
        /// <summary>
        /// 生成追溯码
        /// </summary>
        /// <param name="strretrospect"></param>
        /// <param name="size"></param>
        /// <param name="borderWidth"></param>
        /// <returns></returns>
        public static Bitmap CreateCode_Simple(string strretrospect, int size = 4, float borderWidth = 2F)
        {
            try
            {
                var qrGenerator = new QRCodeGenerator();
                var qrCodeData = qrGenerator.CreateQrCode(strretrospect, QRCodeGenerator.ECCLevel.Q);
                var qrCode=new  QRCode(qrCodeData);
                string _strretrospect = strretrospect;
                // Renders at 5 pixels per module in black on white, with no quiet zone. No centre
                // icon is passed, so the 15 and 6 icon settings have no effect.
                Bitmap bitmap = qrCode.GetGraphic(5, Color.Black, Color.White, null, 15, 6, false);
                // The border drawing has its own catch, so a failure there still returns the plain
                // QR bitmap rather than null.
                try
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        using (Pen pen = new Pen(Color.White, borderWidth))
                        {
                            g.DrawRectangle(pen, new Rectangle(0, 0, Math.Abs(bitmap.Width + 2), Math.Abs(bitmap.Height + 3)));
                            g.Dispose();
                        }

                    }
                }
                catch
                {
                    //ignore
                }

                _log.Info("追溯码" + _strretrospect);

                return bitmap;
            }
            catch (Exception e)
            {
                _log.Error("生成追溯码错误", e);
                // Any failure while encoding or rendering ends here and yields null, for example
                // text too long to fit in a QR symbol.
                return null;
            }
            
        }

        /// <summary>
        /// 生成高级二维码
        /// </summary>
        /// <param name="info"></param>
        /// <param name="darkColor">二维码内容颜色</param>
        /// <param name="lightColor">二维码背景颜色</param>
        /// <param name="pixelsPerModule">生成二维码的像素大小</param>
        /// <param name="icon">二维码上显示的图片</param>
        /// <param name="iconSizePercent">图片大小</param>
        /// <param name="iconBorderWidth"></param>
        /// <param name="drawQuietZones">是否显示白色背景</param>
        /// <returns></returns>
        public static Bitmap CreateQRCode_Advanced(string info, Color darkColor, Color lightColor, int pixelsPerModule = 5, Bitmap icon = null, int iconSizePercent = 15, int iconBorderWidth = 6, bool drawQuietZones = false)
        {
            try
            {
                var qrGenerator = new QRCodeGenerator();
                var qrCodeData = qrGenerator.CreateQrCode(info, QRCodeGenerator.ECCLevel.Q);
                var qrCode = new QRCode(qrCodeData);
                // pixelsPerModule scales the image linearly. A version-1 code has 21 modules per
                // side, so at the default 5 it is 105 pixels wide. With drawQuietZones, the
                // four-module margin on each side makes it 29 modules, or 145 pixels.
                Bitmap bitmap = qrCode.GetGraphic(pixelsPerModule, darkColor, lightColor, icon, iconSizePercent, iconBorderWidth, drawQuietZones);
                _log.Info("追溯码" + info);
                return bitmap;
            }
            catch (Exception e)
            {
                _log.Error("生成追溯码错误", e);
                return null;
            }
        }
    }
}
