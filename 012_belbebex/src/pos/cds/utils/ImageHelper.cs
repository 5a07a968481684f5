/*
 * Bridges System.Drawing bitmaps and WPF image sources. A string extension loads a file, shrinks
 * it by an integer divisor and re-encodes it as PNG into a BitmapFrame. The other methods turn a
 * GDI+ Image or Bitmap into a BitmapSource through an HBITMAP that is deleted afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace belbebex.pos.cds.utils
{
    public static class ImageHelper
    {
        public static ImageSource GetThumbnailImage(this string filePath, int rate = 100) 
        {
            if (!File.Exists(filePath)) 
            {
                return null;
            }
            using (Bitmap bitmap = new Bitmap(filePath))
            {
                // Width and height are integer-divided by rate: a 4000x3000 image at rate 100
                // gives 40x30, a side smaller than rate becomes 0, and rate 0 throws
                // DivideByZeroException.
                using (System.Drawing.Image image = bitmap.GetThumbnailImage(bitmap.Width / rate, bitmap.Height / rate, null, IntPtr.Zero))
                {
                    MemoryStream memoryStream = new MemoryStream(); //创建缓存
                    image.Save(memoryStream, ImageFormat.Png); //保存到缓存
                    // The memory stream is not disposed here and is passed on to
                    // BitmapFrame.Create.
                    return BitmapFrame.Create(memoryStream);
                }
            }

        }

        public static ImageSource Image2ImageSource(System.Drawing.Image image) 
        {
            // Copies the Image into a Bitmap so that GetHbitmap can be used.
            return GetBitMapSourceFromBitmap(new Bitmap(image));
        }

        [DllImport("gdi32")]
        private static extern int DeleteObject(IntPtr o);
        public static BitmapSource GetBitMapSourceFromBitmap(Bitmap bitmap) 
        {
            // GetHbitmap creates a GDI object that must be freed; the finally block deletes it
            // even if creating the BitmapSource throws.
            IntPtr intPtr = bitmap.GetHbitmap();
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(intPtr, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    //显示将.NET图片转成位图源替代Image
            }
            finally
            {
                DeleteObject(intPtr);  //释放销毁资源
            }
        }
    }
}
