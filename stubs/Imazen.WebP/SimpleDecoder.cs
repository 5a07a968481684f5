// Stand-in for Imazen.WebP's SimpleDecoder (the package is not served): decodes a WebP image with
// the system's libwebp into a 32-bit Bitmap, as the package's own decoder does.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Imazen.WebP
{
    /// <summary>
    /// WebP 解码：把 WebP 数据解成 Bitmap
    /// </summary>
    public class SimpleDecoder
    {
        private const string LibWebP = "libwebp.so.7";

        [DllImport(LibWebP, CallingConvention = CallingConvention.Cdecl)]
        private static extern int WebPGetInfo(IntPtr data, UIntPtr dataSize, out int width, out int height);

        [DllImport(LibWebP, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr WebPDecodeBGRAInto(IntPtr data, UIntPtr dataSize, IntPtr outputBuffer, UIntPtr outputBufferSize, int outputStride);

        /// <summary>
        /// 解码 data 的前 length 个字节；不是 WebP 或解码失败时抛出异常
        /// </summary>
        public Bitmap DecodeFromBytes(byte[] data, long length)
        {
            GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                IntPtr dataPtr = pinned.AddrOfPinnedObject();
                if (WebPGetInfo(dataPtr, (UIntPtr)length, out int width, out int height) == 0)
                {
                    throw new ArgumentException("不是有效的 WebP 图片");
                }
                var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                try
                {
                    IntPtr result = WebPDecodeBGRAInto(dataPtr, (UIntPtr)length, bits.Scan0, (UIntPtr)(bits.Stride * height), bits.Stride);
                    if (result == IntPtr.Zero)
                    {
                        throw new ArgumentException("WebP 图片解码失败");
                    }
                }
                finally
                {
                    bitmap.UnlockBits(bits);
                }
                return bitmap;
            }
            finally
            {
                pinned.Free();
            }
        }
    }
}
