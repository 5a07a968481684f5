/*
 * Downloads images and writes JPEG thumbnails with System.Drawing. GetImage fetches the raw bytes
 * and passes them through WebpConvertBytes, which re-encodes a payload that starts with the RIFF
 * tag to JPEG and returns anything else unchanged. GetImage then writes those bytes to disk and
 * builds a Bitmap from the same buffer. GetReducedImage saves a scaled JPEG, and if that fails it
 * saves the source image at full size instead.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using Imazen.WebP;
using log4net;

namespace belbebex.pos.utils
{
    /// <summary>
    /// 图片处理工具类
    /// </summary>
    public static class ImageUtil
    {
        static private readonly ILog _log = LogManager.GetLogger(typeof(ImageUtil));
        /// <summary>
        /// GetThumbnailImage requires an abort callback; this one returns false, so it never asks
        /// to stop.
        /// </summary>
        static private bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// 取得缩率图片
        /// </summary>
        /// <param name="resource">原始图片对象</param>
        /// <param name="width">最大宽度</param>
        /// <param name="height">最大高度</param>
        /// <param name="targetFilePath">图片保存路径</param>
        /// <returns>是否取得成功</returns>
        public static bool GetReducedImage(Image resource, int width, int height, string targetFilePath)
        {
            try
            {
                // The thumbnail is exactly width by height pixels; it does not keep the aspect
                // ratio of the source.
                using (Image lowResImage = resource.GetThumbnailImage(width, height, ThumbnailCallback, IntPtr.Zero))
                {
                    lowResImage.Save(targetFilePath, ImageFormat.Jpeg);
                }
                return true;
            }
            catch (Exception ex)
            {
                // A false result means the target file now holds the full-size image; if this
                // second Save also throws, the exception reaches the caller.
                _log.Error("GetReducedImage 生成缩率图失败，直接保存原图", ex);
                resource.Save(targetFilePath, ImageFormat.Jpeg);
                return false;
            }
        }

        /// <summary>
        /// 下载网络图片
        /// </summary>
        /// <param name="webFilePath">网络路径</param>
        /// <param name="savePath">图片保存路径</param>
        /// <returns></returns>
        public static Image GetImage(string webFilePath, string savePath)
        {
            // Download errors are not caught here, so a failed request throws to the caller before
            // any file is created.
            WebClient webClient = new WebClient();
            //通过记忆流进行webp转jpg中转
            using (var memoryStream = new MemoryStream(WebpConvertBytes(webClient.DownloadData(webFilePath))))
            {
                memoryStream.Seek(0, SeekOrigin.Begin);

                //保存文件，如是webp会先转保存为Jpeg
                using (FileStream fileStream = new FileStream(savePath, FileMode.Create, FileAccess.ReadWrite))
                {
                    memoryStream.CopyTo(fileStream);
                    fileStream.Flush();
                    // CopyTo left the position at the end; without this rewind, FromStream would
                    // find no data to read.
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    // The returned Image is a copy of the one read from memoryStream, so it does not
                    // depend on the stream, which is disposed on return.
                    using (Image image = Bitmap.FromStream(memoryStream))
                    {
                        return new Bitmap(image);
                    }
                }
            }
        }

        /// <summary>
        /// 文件流
        /// </summary>
        /// <param name="byArray"></param>
        /// <returns></returns>
        private static byte[] WebpConvertBytes(byte[] byArray)
        {
            //取得WEBP的头
            byte[] byHeader = new byte[4];
            // A payload shorter than four bytes makes this copy throw.
            Array.Copy(byArray, 0, byHeader, 0, 4);

            //转换字符类型
            string strHeader = Encoding.UTF8.GetString(byHeader);
            if (strHeader == "RIFF")
            {
                //解码Webp
                var decoder = new SimpleDecoder();
                using (var bitmap = decoder.DecodeFromBytes(byArray, byArray.Length))
                {
                    using (var ms = new MemoryStream())
                    {
                        // The decoded bitmap is re-encoded as JPEG, so the saved file and the
                        // returned Bitmap both come from these JPEG bytes, not from the WebP data.
                        bitmap.Save(ms, ImageFormat.Jpeg);
                        return ms.ToArray();
                    }
                }
            }
            return byArray;
        }
    }
}
