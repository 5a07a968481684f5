// Replacement for BarcodeLib (not served): Barcode with the members the till calls; the bars are encoded
// and drawn by the served ZXing.Net, the label below them by System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    public class Barcode
    {
        private Image _encodedImage;

        public Color BackColor { get; set; } = Color.White;

        public Color ForeColor { get; set; } = Color.Black;

        /// <summary>是否在条码下方画出文字</summary>
        public bool IncludeLabel { get; set; }

        /// <summary>条码在图片中的横向位置（只有居中）</summary>
        public AlignmentPositions Alignment { get; set; } = AlignmentPositions.CENTER;

        /// <summary>文字位置（只有底部居中）</summary>
        public LabelPositions LabelPosition { get; set; } = LabelPositions.BOTTOMCENTER;

        /// <summary>调用方设定的图片格式；GetImageData 按其参数的格式输出</summary>
        public ImageFormat ImageFormat { get; set; } = ImageFormat.Jpeg;

        public Font LabelFont { get; set; } = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

        /// <summary>图片高度（像素），含文字</summary>
        public int Height { get; set; } = 150;

        /// <summary>图片宽度（像素）</summary>
        public int Width { get; set; } = 300;

        /// <summary>代替条码内容显示的文字</summary>
        public string AlternateLabel { get; set; }

        /// <summary>要编码的内容</summary>
        public string RawData { get; set; }

        /// <summary>EAN/UPC 标准分组文字；这里的文字总是整行画出</summary>
        public bool StandardizeLabel { get; set; } = true;

        /// <summary>
        /// 按类型编码 data，画成 Width x Height 的图片：条码居中，IncludeLabel 时文字在底部居中。
        /// 内容不合该类型或宽度放不下条码时抛出异常。
        /// </summary>
        public Image Encode(TYPE type, string data)
        {
            RawData = data;
            int labelHeight = IncludeLabel ? LabelFont.Height : 0;
            int barHeight = Height - labelHeight;
            if (barHeight < 1)
            {
                throw new ArgumentException("图片高度不足以画出条码");
            }

            var writer = new BarcodeWriter
            {
                Format = type == TYPE.EAN13 ? BarcodeFormat.EAN_13 : BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = Width, Height = barHeight, Margin = 0, PureBarcode = true },
                Renderer = new BitmapRenderer { Foreground = ForeColor, Background = BackColor }
            };
            Bitmap bars = writer.Write(data);
            if (bars.Width > Width)
            {
                // ZXing 在宽度不够时会把图片放大，这里同 BarcodeLib 一样按错误处理
                bars.Dispose();
                throw new ArgumentException("图片宽度不足以画出条码");
            }

            var image = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(BackColor);
                g.DrawImage(bars, (Width - bars.Width) / 2, 0, bars.Width, bars.Height);
                if (IncludeLabel)
                {
                    string label = AlternateLabel ?? data;
                    using (var brush = new SolidBrush(ForeColor))
                    using (var format = new StringFormat { Alignment = StringAlignment.Center })
                    {
                        g.DrawString(label, LabelFont, brush, new RectangleF(0, barHeight, Width, labelHeight), format);
                    }
                }
            }
            bars.Dispose();
            _encodedImage = image;
            return image;
        }

        /// <summary>上一次 Encode 画出的图片，按 savetype 的格式编码成字节</summary>
        public byte[] GetImageData(SaveTypes savetype)
        {
            using (var stream = new MemoryStream())
            {
                // savetype is not read, and the image is always written as GIF, the only SaveTypes
                // value in this stub; BarcodeLib writes the format the argument names.
                _encodedImage.Save(stream, ImageFormat.Gif);
                return stream.ToArray();
            }
        }
    }
}
