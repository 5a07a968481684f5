using System.Drawing;
using System.Text;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using Xunit;
using ZXing;

namespace belbebex.tests.Printing
{
    /// <summary>
    /// Barcodes and QR codes drawn by the till's printing code (PosCreateTagImage, PosPrintBitmap),
    /// read back with ZXing's reader.
    /// </summary>
    public class BarcodeAndQrDrawingTests
    {
        /// <summary>Reads the code as printed: on paper, with white all round it.</summary>
        private static Result Read(Image image)
        {
            using (var paper = new Bitmap(image.Width + 40, image.Height + 40))
            using (var g = Graphics.FromImage(paper))
            {
                g.Clear(Color.White);
                g.DrawImage(image, 20, 20, image.Width, image.Height);
                var reader = new BarcodeReader();
                reader.Options.TryHarder = true;
                return reader.Decode(paper);
            }
        }

        [Fact]
        public void PriceTagBarcodeIsDrawnWithItsLabelAndGifBytes()
        {
            // The size PosPrinter asks for on a price tag.
            byte[] gif = PosCreateTagImage.GetBarcode(75, 180, 9, BarcodeLib.TYPE.CODE128, "20240521", out Image image);

            Assert.Equal("GIF8", Encoding.ASCII.GetString(gif, 0, 4));
            Assert.Equal(new Size(180, 75), image.Size);
            Result result = Read(image);
            Assert.Equal(BarcodeFormat.CODE_128, result.BarcodeFormat);
            Assert.Equal("20240521", result.Text);
            // The label is written under the bars, so the bottom rows are not blank.
            var bitmap = (Bitmap)image;
            bool labelInk = false;
            for (int x = 0; x < bitmap.Width && !labelInk; x++)
            {
                labelInk = bitmap.GetPixel(x, bitmap.Height - 6).R < 128;
            }
            Assert.True(labelInk);
        }

        [Theory]
        [InlineData("6936983800013", BarcodeFormat.EAN_13)]
        [InlineData("6936983800014", BarcodeFormat.CODE_128)]
        public void ThirteenDigitsPrintAsEan13OnlyWithTheirCheckDigit(string code, BarcodeFormat expected)
        {
            PosCreateTagImage.GetBarcode(45, 100, 10, BarcodeLib.TYPE.CODE128, code, out Image image);

            // A width under 124 is raised to 124.
            Assert.Equal(124, image.Width);
            Result result = Read(image);
            Assert.Equal(expected, result.BarcodeFormat);
            Assert.Equal(code, result.Text);
        }

        [Fact]
        public void TextThatCannotBeABarcodeGivesNoImage()
        {
            byte[] bytes = PosCreateTagImage.GetBarcode(45, 200, 10, BarcodeLib.TYPE.CODE128, "条码", out Image image);

            Assert.Null(image);
            Assert.Null(bytes);
        }

        [Fact]
        public void TraceCodeQrReadsBackWithAWhiteTopLeftEdge()
        {
            const string text = "https://trace.example/goods?id=6936983800013";
            Bitmap qr = PosPrintBitmap.CreateCode_Simple(text);

            Assert.Equal(text, Read(qr).Text);
            // No quiet zone: the finder pattern starts at the corner, and the white border covers
            // the first pixel row and column.
            Assert.Equal(Color.White.ToArgb(), qr.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), qr.GetPixel(2, 2).ToArgb());
            Assert.Null(PosPrintBitmap.CreateCode_Simple(null));
        }
    }
}
