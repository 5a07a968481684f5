/*
 * Builds a receipt or label as a list of text and picture entries plus a queue of deferred drawing
 * actions, then renders both through a System.Drawing PrintDocument. PrintLine, PrintBigLine,
 * printd_pos_Pic and the receipt helpers only append entries to the list, and CreatePrintAction
 * only enqueues closures. Print or print_view sets margins and paper size and starts the job,
 * which raises the PrintPage handler. That handler draws the list top to bottom, taking each
 * entry's Y from the entries before it. It then runs and empties the action queue, and may draw an
 * electronic-invoice QR code read from shared static state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using QRCoder;
using System.Drawing.Imaging;
using log4net;
using belbebex.pos.driver;
using belbebex.pos.product;
using belbebex.pos.constant;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// Each instance owns its own document, preview dialog, entry list and action queue, so content
    /// added to an instance is printed only by that instance's Print or print_view.
    /// </summary>
    public class PosPrinter : IPosPrinter
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosPrinter));

        /// <summary>
        /// Bound to printd_pos in the constructor and shown only by print_view.
        /// </summary>
        private PrintPreviewDialog printv_pos;
        private PrintDocument printd_pos;
        private PosPrintClassApi.PaperType _paperType;
        /// <summary>
        /// Entries in drawing order; the Y position of each one is computed from how many entries,
        /// and of which kind, precede it.
        /// </summary>
        private List<PosPrintSize> ps;

        /// <summary>
        /// Closures that draw at absolute positions after every ps entry, in the order they were
        /// enqueued; each one is removed as it runs.
        /// </summary>
        private Queue<Action<Graphics>> _tagPrintActionQueue;
        /// <summary>
        /// When true, Print picks label paper sizes from its width and height arguments instead of
        /// sizes from _paperType.
        /// </summary>
        public bool IsTagPrint = false;

        /// <summary>
        /// When true, the first loop pass in PrintPage draws LOGO.jpg and resets this to false, so
        /// the logo is drawn once per setting and only when ps has at least one entry.
        /// </summary>
        public bool isLogo = false;

        /// <summary>
        /// 为0时按小字布局打印
        /// </summary>
        public int printType = -1;

        /// <summary>
        /// The preview is built hidden and borderless, and the PrintPage handler is subscribed
        /// here; print_view re-subscribes it so that only one subscription exists.
        /// </summary>
        public PosPrinter(PosPrintClassApi.PaperType paperType)
        {
            printv_pos = new PrintPreviewDialog();
            printd_pos = new PrintDocument();
            ps = new List<PosPrintSize>();
            _tagPrintActionQueue = new Queue<Action<Graphics>>();

            #region 打印预览器

            printv_pos.AutoScrollMargin = new System.Drawing.Size(0, 0);
            printv_pos.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            printv_pos.ClientSize = new System.Drawing.Size(400, 300);
            printv_pos.Document = printd_pos;
            printv_pos.Enabled = true;
            printv_pos.Name = "printPreviewDialog1";
            printv_pos.Visible = false;
            printv_pos.FormBorderStyle = FormBorderStyle.None;
            #endregion

            _paperType = paperType;
            printd_pos.DocumentName = POSInformation.ApplicationName + "收银小票";
            // With OriginAtMargins set, drawing coordinates start at the margin corner, so the
            // left margin chosen in Print shifts all content to the right.
            printd_pos.OriginAtMargins = true;
            printd_pos.PrintPage += new PrintPageEventHandler(printd_pos_PrintPage);
        }

        /// <summary>
        /// Returns the paper width in hundredths of an inch; the cast truncates to whole inches
        /// before the multiply: X58 gives 58/25.4 = 2.28 → 2 → 200, and every other type uses
        /// 80/25.4 = 3.15 → 3 → 300.
        /// </summary>
        private int getYc()
        {
            int p1 = 58;
            if (_paperType == PosPrintClassApi.PaperType.X58)
            {
                p1 = 58;
            }
            else
            {
                p1 = 80;
            }
            return (int)(p1 / 25.4) * 100;
        }

        /// <summary>
        /// 打印一行
        /// </summary>
        /// <param name="str">打印的字符串</param>
        /// <param name="froSize">字体大小(0 小号,1 中号,2 大号,3 特大,其他：最小号)</param>
        /// <param name="style">打印风格(Bold ： 粗体,Regular 常规)</param>
        public void PrintLine(string str, int froSize = 1, string style = "Regular")
        {
            // A newline is appended to the text. A froSize outside 0–4 leaves fontsize as
            // PosPrintSize initialises it, and a style containing neither word leaves fontstyle
            // unset; "Regular" is tested first, so a style holding both words gives Regular.
            PosPrintSize v = new PosPrintSize();
            v.str = str + "\n";
            if (style.Contains("Regular"))
            {
                v.fontstyle = System.Drawing.FontStyle.Regular;
            }
            else if (style.Contains("Bold"))
            {
                v.fontstyle = System.Drawing.FontStyle.Bold;
            }
            switch (froSize)
            {
                case 0:
                    v.fontsize = 8.0f;
                    break;
                case 1:
                    v.fontsize = 9.0f;
                    break;
                case 2:
                    v.fontsize = 11.0f;
                    break;
                case 3:
                    v.fontsize = 13.0f;
                    break;
                case 4:
                    v.fontsize = 7.0f;
                    break;
                default:
                    break;
            }
            ps.Add(v);
        }

        /// <summary>
        /// 打印大行
        /// </summary>
        /// <param name="str"></param>
        /// <param name="size"></param>
        /// <param name="style"></param>
        public void PrintBigLine(string str, int size, string style = "Regular")
        {
            // A size other than 2 or 3 stays Px1, which maps to 13pt; Px3 falls into the final
            // else and gets 19pt.
            PosPrintClassApi.FontSize Size = PosPrintClassApi.FontSize.Px1;
            switch (size)
            {
                case 1:
                    Size = PosPrintClassApi.FontSize.Px1;
                    break;
                case 2:
                    Size = PosPrintClassApi.FontSize.Px2;
                    break;
                case 3:
                    Size = PosPrintClassApi.FontSize.Px3;
                    break;
                default:
                    break;
            }
            PosPrintSize v = new PosPrintSize();
            // Unlike PrintLine, no newline is appended here.
            v.str = str;
            if (Size == PosPrintClassApi.FontSize.Px1)
            {
                v.fontsize = 13.0f;
            }
            else if (Size == PosPrintClassApi.FontSize.Px2)
            {
                v.fontsize = 15.0f;
            }
            else
            {
                v.fontsize = 19.0f;
            }
            if (style.Contains("Regular"))
            {
                v.fontstyle = System.Drawing.FontStyle.Regular;
            }
            else if (style.Contains("Bold"))
            {
                v.fontstyle = System.Drawing.FontStyle.Bold;
            }
            ps.Add(v);
            // A 1pt spacer entry; because every entry advances the row position in PrintPage, a
            // big line takes up two row steps.
            PosPrintSize n = new PosPrintSize();
            n.str = " ";
            n.fontsize = 1.0f;
            n.fontstyle = System.Drawing.FontStyle.Regular;
            ps.Add(n);
        }

        #region 打印预览

        /// <summary>
        /// Shows a modal preview on a page one inch high (100 hundredths) with 5-hundredth margins;
        /// rendering the preview raises PrintPage, which empties the action queue.
        /// </summary>
        public void print_view(IWin32Window win)
        {
            //进行初始化，不然的话，在printPage事件会触发两次,打印时会成比例放大两倍
            printd_pos.PrintController = new StandardPrintController();
            // Removing and then adding the same method on the same instance leaves exactly one
            // subscription, whether or not one already existed.
            printd_pos.PrintPage -= new PrintPageEventHandler(printd_pos_PrintPage);
            printd_pos.PrintPage += new PrintPageEventHandler(printd_pos_PrintPage);

            System.Drawing.Printing.Margins margins = new System.Drawing.Printing.Margins(5, 5, 5, 5);//页边距
            printd_pos.DefaultPageSettings.Margins = margins;

            printd_pos.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("First custom size", getYc(), 100);//设置纸张大小            

            printv_pos.PrintPreviewControl.AutoZoom = false;
            printv_pos.PrintPreviewControl.Zoom = 1;//设置文档的缩放比例

            printv_pos.ShowDialog(win);
        }

        #endregion

        #region 普通打印流程
        /// <summary> 
        /// 普通打印
        /// </summary> 
        /// <param name="printerName">打印机名称</param> 
        /// <param name="leftMargin">左边预留空白(空白大的话打印的内容会向右跑)</param> 
        /// <param name="width">自定义宽度</param> 
        /// <param name="height">自定义高度</param> 
        /// <param name="IsCustomizeRowAndColumn"></param> 
        public void Print(string printerName, int leftMargin, int width = 0, int height = 0, bool IsCustomizeRowAndColumn = false)
        {
            //进行初始化，不然的话，在printPage事件会触发两次,打印时会成比例放大两倍
            printd_pos.PrintController = new StandardPrintController();

            // Only for a printer named exactly "POS58": three big lines (six entries, the last
            // with a dash) are appended after the content as trailing feed.
            if (printerName == "POS58")
            {
                PrintBigLine("", 1);
                PrintBigLine("", 1);
                PrintBigLine("               -", 1);
            }

            // Worked values: leftMargin 10 gives 15 hundredths of an inch; leftMargin -8 gives -3,
            // which is clamped to 0.
            int lm = 5 + leftMargin;
            if (lm < 0)
            {
                lm = 0;
            }

            System.Drawing.Printing.Margins margins = new System.Drawing.Printing.Margins(lm, 0, 0, 0);//页边距
            printd_pos.DefaultPageSettings.Margins = margins;

            #region 判断打印机是否可用

            printd_pos.PrinterSettings.PrinterName = printerName;
            // On an invalid name, a message is shown and the method returns; the entries and the
            // queued actions stay on the instance.
            if (!printd_pos.PrinterSettings.IsValid)
            {
                belbebex.pos.ui.Forms.WindowsControl.ShowTextWindows("未找到打印机，请重新设置打印机");
                return;
            }

            #endregion

            if (IsTagPrint)
            {
                if (IsCustomizeRowAndColumn)
                {
                    // 827 × 1169 hundredths of an inch is 8.27 × 11.69 inches, portrait.
                    printd_pos.DefaultPageSettings.PaperSize = new PaperSize("A4", Convert.ToInt32(827), Convert.ToInt32(1169));
                    printd_pos.DefaultPageSettings.Landscape = false;
                }
                else
                {
                    // Width and height are in millimetres, converted to hundredths of an inch: 40
                    // mm → 157.48 → Convert.ToInt16 rounds to 157. A value above about 8322 mm
                    // overflows Int16 and throws outside the try below.
                    printd_pos.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("First custom size",
                        (int)Convert.ToInt16(width * 0.0393701 * 100),
                        (int)Convert.ToInt16(height * 0.0393701 * 100));//设置纸张大小 宽 高
                }
            }
            else
            {
                if (_paperType == PosPrintClassApi.PaperType.X58 || _paperType == PosPrintClassApi.PaperType.X80)
                {
                    // The height is far beyond any receipt; the handler never sets HasMorePages,
                    // so all content goes onto this single page.
                    printd_pos.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("First custom size", getYc(), 3000000);//设置纸张大小   
                }
                else if (_paperType == PosPrintClassApi.PaperType.X30x40 || _paperType == PosPrintClassApi.PaperType.X30x50)
                {
                    // Small label sizes get a page 105 hundredths tall; any other non-roll type
                    // falls through to 140.
                    printd_pos.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("First custom size", getYc(), 105);//设置纸张大小    
                }
                else
                {
                    printd_pos.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("First custom size", getYc(), 140);//设置纸张大小     
                }
            }


            // These zoom settings affect only the preview control, not the printed output.
            printv_pos.PrintPreviewControl.AutoZoom = true;//显示整页
            printv_pos.PrintPreviewControl.Zoom = 1;//设置文档的缩放比例
            try
            {
                // PrintPage runs during this call, so drawing errors are caught here as well.
                printd_pos.Print();
            }
            catch (Exception e)
            {
                _log.Error("打印出错", e);
                try 
                {  //结束打印
                    // After a failure the controller's end-of-print step is invoked directly, and
                    // a failure there is only logged; no error reaches the caller.
                    printd_pos.PrintController.OnEndPrint(printd_pos, new PrintEventArgs());
                }catch (Exception e1)
                {
                    _log.Error("打印结束出错", e1);
                }
            }
        }

        #endregion

        #region 订单标签打印

        /// <summary>
        /// 标签打印 —— 文本
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="fontSize"></param>
        /// <param name="isBold"></param>
        /// <param name="content"></param>
        public void CreatePrintAction(Rectangle rect, int fontSize, bool isBold, string content)
        {
            if (_tagPrintActionQueue == null)
            {
                _tagPrintActionQueue = new Queue<Action<Graphics>>();
            }

            _tagPrintActionQueue.Enqueue(g =>
            {
                Font pFont = new Font("微软雅黑", fontSize, (isBold) ? FontStyle.Bold : FontStyle.Regular);
                System.Drawing.Point p2 = new System.Drawing.Point(rect.X, rect.Y);
               
                g.DrawString(content, pFont, new SolidBrush(Color.Black), p2);
            });
        }

        /// <summary>
        /// 标签打印 —— 二维码
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="content"></param>
        public void CreatePrintAction(Rectangle rect, string content)
        {
            if (_tagPrintActionQueue == null)
            {
                _tagPrintActionQueue = new Queue<Action<Graphics>>();
            }

            _tagPrintActionQueue.Enqueue(g =>
            {
                System.Drawing.Point p2 = new System.Drawing.Point(rect.X, rect.Y);
                using (Bitmap image = PosPrintClassApi.PosPrintBitmap.CreateCode_Simple(content, 2, 2f))
                {
                    g.DrawImage(image, p2);
                }
            });
        }

        /// <summary>
        /// 标签打印 —— 一维码
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="content"></param>
        public void CreatePrintAction(Rectangle rect, int fontSize, string content)
        {
            if (_tagPrintActionQueue == null)
            {
                _tagPrintActionQueue = new Queue<Action<Graphics>>();
            }

            _tagPrintActionQueue.Enqueue(g =>
            {
                if (!string.IsNullOrWhiteSpace(content))
                {
                    Size barCodeSize = PosPrintPub.GetBarCodeSize(rect.Width, rect.Height);
                    Image image;
                    PosCreateTagImage.GetBarcode(barCodeSize.Height, barCodeSize.Width, fontSize, BarcodeLib.TYPE.CODE128, content, out image);                    
                    rect = new Rectangle(rect.X, rect.Y, barCodeSize.Width, barCodeSize.Height);
                    if (image != null)
                    {
                        g.DrawImage(image, rect);
                        image.Dispose();
                    }
                }
            });
        }

        #endregion

        #region 打印过程

        /// <summary>
        /// Layout units: each text row adds 15 (small layout) or 14/18 (style layout), and each
        /// picture drawn so far (bitmap) adds 110 to every later Y.
        /// </summary>
        private void printd_pos_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Mono's print graphics (libgdiplus on CUPS's page, in points) place shapes and images in
            // the page unit, hundredths of an inch as .NET does, but text at its coordinates taken as
            // points, 100/72 times further out: in points scaled to hundredths of an inch both agree.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                g.PageUnit = GraphicsUnit.Point;
                g.ScaleTransform(0.72f, 0.72f);
            }
            int bitmap = 0;
            int init = 0;
            for (int i = 0; i < ps.Count; i++)
            {
                if (isLogo)
                {
                    try
                    {
                        isLogo = false;
                        Bitmap bmp = new Bitmap(SystemFilePath.DirData + "\\LOGO.jpg");
                        Rectangle rect=default(Rectangle);
                        if (_paperType == PosPrintClassApi.PaperType.X58)
                        {
                            rect = new Rectangle(3, 0, 200, 90);
                        }else
                        {
                            rect = new Rectangle(10, 0, 300, 110);
                        }
                        Rectangle realDest = GetBestFitRectangle(rect, bmp.Size);
                        g.DrawImage(bmp, realDest);
                    }
                    catch (Exception ioe)
                    {
                        _log.Error("打印出错", ioe);
                    }
                }
                if (ps[i].isPic)
                {
                    if (ps[i].isBacode)
                    {
                        init = bitmap * 110;
                        // Earlier non-barcode entries at 13pt (PrintBigLine size 1 or PrintLine
                        // size 3) get a 19-unit row instead of 15. Example: at i = 4, with one
                        // such entry and one earlier picture, Y = (4−1)*15 + 110 + 19 = 174.
                        int intnum = ps.Skip(0).Take(i).Where(x => x.isBacode == false && x.fontsize == 13).Count();
                        Point point1 = new Point(0, (i - intnum) * 15 + init + (intnum * 19));
                        Image image;
                        // By the argument order used in the tag barcode action, this is a Code 128
                        // image 75 high and 180 wide, drawn at its natural size at point1.
                        PosCreateTagImage.GetBarcode(75, 180, 9, BarcodeLib.TYPE.CODE128, ps[i].str, out image);
                        g.DrawImage(image, point1);
                        bitmap++;
                    }
                    else
                    {
                        Bitmap bitmap1 = PosPrintClassApi.PosPrintBitmap.CreateCode_Simple(ps[i].str, 5, 2f);
                        Bitmap bmp = new Bitmap(bitmap1);
                        init = bitmap * 110;
                        int intnum = ps.Skip(0).Take(i).Where(x => x.isBacode == false && x.fontsize == 13).Count();
                        // The QR code is placed in a 100 × 100 box, 10 units below the row
                        // position, and scaled to fit the box by GetBestFitRectangle.
                        Rectangle rect = new Rectangle(5, (i - intnum) * 15 + init + (intnum * 19) + 10, 100, 100);
                        Rectangle realDest = GetBestFitRectangle(rect, bitmap1.Size);
                        g.DrawImage(bitmap1, realDest);
                        bitmap++;
                    }
                    continue;
                }
                if (printType == 0)//小字
                {
                    // The small layout always uses a regular weight, whatever style the entry has.
                    Font pFont = new System.Drawing.Font("微软雅黑", ps[i].fontsize, System.Drawing.FontStyle.Regular);
                    int intnum = ps.Skip(0).Take(i).Where(x => x.isBacode == false && x.fontsize == 13).Count();
                    Point point = new Point(0, (i - intnum) * 15 + (intnum * 19) + bitmap * 110);
                    g.DrawString(ps[i].str, pFont, new SolidBrush(Color.Black), point);
                }
                else
                {
                    var _all = ps.Skip(0).Take(i);


                    var _reg = _all.Where(x => x.isBacode == false && x.fontstyle == FontStyle.Regular).Count();
                    var _bold = _all.Where(x => x.isBacode == false && x.fontstyle == FontStyle.Bold).Count();
                    // Row height depends only on style, not on font size. Example: two regular
                    // entries, one bold and one picture before this one give 28 + 18 + 110 = 156.
                    int posY = _reg * 14 + _bold * 18 + bitmap * 110;

                    Font pFont = new System.Drawing.Font("微软雅黑", ps[i].fontsize, ps[i].fontstyle);
                    Point point = new Point(0, posY);
                    g.DrawString(ps[i].str, pFont, new SolidBrush(Color.Black), point);
                }
            }

            // Queued tag actions run after the list, at their own absolute rectangles, independent
            // of the list layout.
            if (_tagPrintActionQueue != null)
            {
                while (_tagPrintActionQueue.Count() > 0)
                {
                    Action<Graphics> action = _tagPrintActionQueue.Dequeue();
                    if (action != null)
                    {
                        action(g);
                    }
                }
            }

            // Shared static state: when a URL is present, its QR code is drawn below the list at Y
            // = ps.Count*15 in a 200 × 90 box (both branches use the same box). Setting the object
            // to null afterwards consumes it.
            if (ElectronicInvoiceUtil.isprintQr)
            {
                if (!string.IsNullOrEmpty(ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject.url))
                {
                    Bitmap bitmap1 = PosPrintClassApi.PosPrintBitmap.CreateCode_Simple(ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject.url, 4, 2f);
                    Rectangle rect;
                    if (_paperType == PosPrintClassApi.PaperType.X58)
                    {
                        rect = new Rectangle(3, ps.Count * 15, 200, 90);
                    }
                    else
                    {

                        rect = new Rectangle(3, ps.Count * 15, 200, 90);
                    }
                    Rectangle realDest = GetBestFitRectangle(rect, bitmap1.Size);
                    g.DrawImage(bitmap1, realDest);
                    ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject = null;
                }
            }
        }

        //
        // 参数:
        //   toContain:
        //     要截取的左上角形状
        //
        //   objectSize:
        //     传入的图片原始尺寸
        //
        // 返回结果:
        //     按比例缩放后的截取范围
        //
        // 说明:
        //     从左上角截取一定大小的图片时,不拉伸,自动按比例缩放,居中截取 传入被画的矩形，和要画的原始大小，得到一个
        //     等比缩放后的矩形
        protected Rectangle GetBestFitRectangle(Rectangle toContain, Size objectSize)
        {
            bool isLandscape = false;
            if (toContain.Width > toContain.Height)
            {
                isLandscape = true;
            }
            float heightToWidth = (float)objectSize.Height / (float)objectSize.Width;
            int centerX = toContain.Left + toContain.Width / 2;
            int centerY = toContain.Top + toContain.Height / 2;
            int left = 0;
            int right = 0;
            int top = 0;
            int bottom = 0;
            if (!isLandscape)
            {
                left = toContain.Left;
                right = toContain.Right;
                int fittedHeight = (int)((float)toContain.Width * heightToWidth);
                top = centerY - fittedHeight / 2;
                bottom = top + fittedHeight;
            }
            else
            {
                top = toContain.Top;
                bottom = toContain.Bottom;
                int fittedWidth = (int)((float)toContain.Height / heightToWidth);
                left = centerX - fittedWidth / 2;
                right = left + fittedWidth;
            }
            return new Rectangle(left, top, right - left, bottom - top);
        }


        /// <summary>
        /// Adds a picture entry whose string is encoded as a Code 128 barcode when isBarcode is
        /// true, and otherwise as a QR code.
        /// </summary>
        public void printd_pos_Pic(string Pic, bool isBarcode = false)
        {
            PosPrintSize v = new PosPrintSize();
            v.str = Pic;
            v.isPic = true;
            v.isBacode = isBarcode;
            ps.Add(v);
        }

        #endregion

        #region  小票 T方法

        //  <summary>
        //  打印内容
        //  </summary>
        //  <param name="content">打印内容</param>
        //  <returns></returns>
        public bool Print(string content)
        {
            PrintLine(content, 1);
            return true;
        }

        /// <summary>
        /// 切纸
        /// </summary>
        /// <returns></returns>
        public void CutPage()
        {
            for (int i = 0; i < 3; i++)
            {
                PrintLine("", 1);
            }
        }

        /// <summary>
        /// 换行
        /// </summary>
        /// <param name="count">换行数</param>
        /// <returns></returns>
        public void NewLine(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
               PrintLine("", 1);
            }
        }

        #endregion

    }
}
