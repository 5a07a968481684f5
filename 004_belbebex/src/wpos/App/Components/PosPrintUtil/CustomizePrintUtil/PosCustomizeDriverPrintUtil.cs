/*
 * Lays out a configurable receipt template and draws it either on a Windows printer-driver page or
 * on an in-memory bitmap. Template rows are filtered by show, sorted by orderId and dispatched by
 * id to one of several renderers: the goods detail table, the VIP/denomination/times-card lists,
 * multi-column rows, or single lines that may hold text, a cached or downloaded picture, a barcode
 * or a code image. Every renderer reads and moves one shared cursor in pi (Curr_X, Curr_y) and
 * sets the Graphics transform from a per-row font scale, so the order of calls fixes the vertical
 * layout. PrintExe configures the PrintDocument through InitPrinter and calls Print once per copy,
 * with pd_CustomizePrint as the page handler; GenerateSettlementBitmapNotRefundList runs the same
 * layout against a bitmap's Graphics.
 */
using belbebex.core.diagnostics;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.product;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
	/// <summary>
	/// The template list, sale list, refund list, single-note flag, scheme and commonUtil used
	/// below are fields of the base class; the constructors and LoadPreviewData fill them.
	/// </summary>
	public class PosCustomizeDriverPrintUtil : PosCustomizePrintUtilBase
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(PosCustomizeDriverPrintUtil));

		/// <summary>
		/// Printer geometry, fonts and the drawing cursor. Only the five-argument constructor and
		/// GenerateSettlementBitmapNotRefundList assign it, and every drawing method reads and
		/// moves its Curr_X and Curr_y.
		/// </summary>
		private PosDriverPrinterInfo pi;

		/// <summary>
		/// Created by the data-taking constructors and disposed in the finally block of PrintExe
		/// after all copies have been sent.
		/// </summary>
		private PrintDocument pdControl;

		/// <summary>
		/// One black brush shared by every text draw in this class.
		/// </summary>
		private Brush _brush = new SolidBrush(Color.Black);

		public PosCustomizeDriverPrintUtil()
		{
		}

		/// <summary>
		/// Stores the template and goods lists and creates the PrintDocument, but leaves pi
		/// unassigned, so printer information has to reach pi some other way before any drawing.
		/// </summary>
		public PosCustomizeDriverPrintUtil(List<CustomizeSettlementTemplate> list, List<PrintGoodsInfo> saleList, List<PrintGoodsInfo> refundList, bool isPrintSingleNote)
		{
			this.printList = list;
			this.saleList = saleList;
			this.refundList = refundList;
			this.pdControl = new PrintDocument();
			this.printSingleNote = isPrintSingleNote;
			this.commonUtil = new PosCustomizePrintCommonUtil();
		}

		/// <summary>
		/// Same as the four-argument constructor, and also builds pi from the given driver, which
		/// gives PrintExe its printer name and paper geometry.
		/// </summary>
		public PosCustomizeDriverPrintUtil(List<CustomizeSettlementTemplate> list, List<PrintGoodsInfo> saleList, List<PrintGoodsInfo> refundList, bool isPrintSingleNote, PrinterDriver printerDriver)
		{
			this.printList = list;
			this.saleList = saleList;
			this.refundList = refundList;
			this.pdControl = new PrintDocument();
			this.printSingleNote = isPrintSingleNote;
			this.commonUtil = new PosCustomizePrintCommonUtil();
			this.pi = new PosDriverPrinterInfo(printerDriver);
		}

		/// <summary>
		/// With isAsync true the method only queues a second call of itself with isAsync false on a
		/// long-running task and returns at once; exceptions from that task go through
		/// TaskEx.LogExceptions instead of reaching the caller.
		/// </summary>
		public override void PrintExe(BillScheme scheme, bool isAsync = true)
		{
			if (isAsync)
			{
				TaskEx.LogExceptions(Task.Factory.StartNew(delegate()
				{
					this.PrintExe(scheme, false);
				}, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default));
				return;
			}
			// The shared lock lets only one print job at a time, across all instances that use
			// ReadAllOpt._printLock, change the scheme, configure the document and print.
			lock (ReadAllOpt._printLock)
			{
				this._Scheme = scheme;
				// The scheme has to be applied before InitPrinter, which reads values from pi such
				// as the paper width and printer name.
				this.SetParamByScheme(scheme);
				this.InitPrinter();
				try
				{
					// One Print call per copy. The "print-page" row, when present, is rewritten
					// first with the copy number, so print_num 2 gives that row "第1联" on the first
					// copy and "第2联" on the second.
					for (int i = 0; i < this._Scheme.print_num; i++)
					{
						CustomizeSettlementTemplate printPage = this.printList.FindAll((CustomizeSettlementTemplate x) => x.id == "print-page").FirstOrDefault<CustomizeSettlementTemplate>();
						if (printPage != null)
						{
							printPage.text = "第" + (i + 1).ToString() + "联";
						}
						// Print raises PrintPage synchronously, and pd_CustomizePrint leaves the
						// cursor at the bottom of the receipt.
						this.pdControl.Print();
						// Putting the cursor back at its start values makes the next copy start at
						// the top again instead of below the previous one.
						this.pi.Curr_y = this.pi.Curr_Y_Initial;
						this.pi.Curr_X = this.pi.Curr_X_Initial;
					}
				}
				catch (Exception ex)
				{
					// Any exception, including a missing printer, ends the remaining copies, shows
					// a message window and is logged.
					WindowsControl.ShowTextWindows("未找到打印机，请重新设置打印机");
					PosCustomizeDriverPrintUtil._log.Error("驱动打印机初始化出错：" + ex.Message);
				}
				finally
				{
					this.pdControl.Dispose();
				}
			}
		}

		/// <summary>
		/// Prepares pdControl for printing: the page handler, paper size in hundredths of an inch,
		/// zero margins, the target printer and a unique document name.
		/// </summary>
		private void InitPrinter()
		{
			// Removing the handler before adding it keeps exactly one subscription even if
			// InitPrinter runs more than once on the same document.
			this.pdControl.PrintPage -= new PrintPageEventHandler(this.pd_CustomizePrint);
			this.pdControl.PrintPage += new PrintPageEventHandler(this.pd_CustomizePrint);
			this.pi.Paper_Width = this.pi.Paper_Width;
			// Fixed page height in millimetres; after MM2Inch it becomes 3276 × 100 / 25.4 = 12897
			// hundredths of an inch, one long page for the whole receipt.
			this.pi.Height_Paper = 3276;
			this.pi.Width_Inch = this.MM2Inch(this.pi.Paper_Width);
			this.pi.Height_Inch = this.MM2Inch(this.pi.Height_Paper);
			// StandardPrintController sends the job without the progress dialog that the default
			// Windows Forms controller shows.
			this.pdControl.PrintController = new StandardPrintController();
			this.MM2Inch(this.pi.Margin_TB);
			Margins margins = new Margins(0, 0, 0, 0);
			this.pdControl.DefaultPageSettings.Margins = margins;
			this.pdControl.PrinterSettings.PrinterName = this.pi.PrintName;
			// PaperSize takes hundredths of an inch, which is why both dimensions went through
			// MM2Inch; an 80 mm width becomes 314.
			this.pdControl.DefaultPageSettings.PaperSize = new PaperSize("打印结账单", this.pi.Width_Inch, this.pi.Height_Inch);
			// A fresh GUID in the name gives every job its own document name in the spooler queue.
			this.pdControl.DocumentName = "票据" + Guid.NewGuid().ToString();
		}

		/// <summary>
		/// PrintPage handler; it draws the whole receipt on one page, because HasMorePages is never
		/// set and stays false.
		/// </summary>
		private void pd_CustomizePrint(object sender, PrintPageEventArgs e)
		{
			if (this.printList != null && this.printList.Count > 0)
			{
				// Only shown rows, in orderId order, are laid out; hidden rows stay in printList
				// and are still reachable through printList lookups further down.
				List<CustomizeSettlementTemplate> orderedList = (from item in this.printList
				where item.show
				orderby item.orderId
				select item).ToList<CustomizeSettlementTemplate>();
				try
				{
					for (int i = 0; i < orderedList.Count; i++)
					{
						// These ids are per-item extra lines; NewPrintSaleGoodsList looks them up
						// and draws them under each goods line, so they are skipped here at top
						// level.
						if (!(orderedList[i].id == "dish-comment") && !(orderedList[i].id == "goods-code") && !(orderedList[i].id == "dish-originalPrice") && !(orderedList[i].id == "dish-originalPriceSum") && !(orderedList[i].id == "dish-vipPrice") && !(orderedList[i].id == "dish-discount") && !(orderedList[i].id == "dish-weight"))
						{
							CustomizeSettlementTemplate row = orderedList[i];
							// Each top-level row sets the scale from its own font code and
							// installs the matching transform before anything is drawn for it.
							this.MakeSureScale(row.attrs.font);
							Matrix matrix = new Matrix();
							matrix.Scale((float)this.pi.Scale_X, (float)this.pi.Scale_Y);
							e.Graphics.Transform = matrix;
							if (row.childs != null && row.childs.Count > 0)
							{
								string id = row.id;
								if (id == "dish-goods")
								{
									if (this.saleList != null)
									{
										// When the title contains either of the two markers tested
										// below, goods comments are kept only if the matching
										// store option is on; a title without either marker always
										// keeps them.
										bool needShowComment = true;
										CustomizeSettlementTemplate titleTemplate = (from x in this.printList
										where x.id == "title-name"
										select x).FirstOrDefault<CustomizeSettlementTemplate>();
										if (titleTemplate != null)
										{
											string title = titleTemplate.text;
											if (title.Contains("等叫") || title.Contains("起菜"))
											{
												needShowComment = (
													(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintWaitCall && title.Contains("等叫")) || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintCalled && title.Contains("起菜"))
												);
											}
										}
										if (!needShowComment)
										{
											// Without comments, saleList shrinks to its first
											// element (the header row), so no goods lines are
											// drawn. The shortened list is kept in the field, so
											// later copies see it too.
											this.saleList = new List<PrintGoodsInfo>
											{
												this.saleList.FirstOrDefault<PrintGoodsInfo>()
											};
										}
										this.NewPrintSaleGoodsList(row, orderedList, row.childs, e.Graphics, row.showNumber);
									}
								}
								else if (id == "vip" || id == "denomination" || id == "timesCard")
								{
									// These rows draw each child as its own line, children whose
									// show flag is off included.
									this.DrawingVipInfoList(row.childs, e.Graphics);
								}
								else
								{
									// Column weights come from the width attribute of the first
									// ColumnCount children, defaulting to 1; widths "2", "" and
									// "1" give [2, 1, 1]. A non-numeric width makes Convert throw,
									// and the outer catch then drops every remaining row of the
									// page.
									int[] colRate = (from obj in row.childs.Take(row.ColumnCount)
									select (obj.attrs == null || string.IsNullOrWhiteSpace(obj.attrs.width)) ? 1 : Convert.ToInt32(obj.attrs.width)).ToArray<int>();
									this.DrawingMultipleColumns(row, row.childs.FindAll((CustomizeSettlementTemplate child) => child.show), e.Graphics, false, colRate);
								}
							}
							else if (row.id == "dish-taste")
							{
								// A taste row without children is drawn only when its text plus
								// value is not blank, so an empty one adds neither spacing nor a
								// separator.
								if (!string.IsNullOrWhiteSpace(row.text + row.value))
								{
									this.DrawingLine(row, this.pi.Font_Standard, e.Graphics);
								}
							}
							else
							{
								// Console trace of the row text and cursor height; it has no
								// effect on the printed output.
								Console.Write(row.text + row.value);
								Console.WriteLine(string.Format("y:{0}\t", this.pi.Curr_y));
								this.DrawingLine(row, this.pi.Font_Standard, e.Graphics);
							}
						}
					}
					// Adds Bottom_Blank_Count steps of 10 units of blank space below the last row.
					this.DrawSpaceTop(this.pi.Bottom_Blank_Count, 0, false);
					// The lone period is the last thing drawn, placed below the blank space added
					// just before it.
					this.DrawingDot(e.Graphics);
				}
				catch (Exception ex)
				{
					// An exception here ends the layout of the current page only; the rows already
					// drawn still print.
					PosCustomizeDriverPrintUtil._log.Error("驱动打印异常，异常如下", ex);
				}
			}
		}

		/// <summary>
		/// Draws every child of a VIP, denomination or times-card row as a separate line, each
		/// child first setting its own font scale and transform.
		/// </summary>
		private void DrawingVipInfoList(List<CustomizeSettlementTemplate> list, Graphics g)
		{
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.MakeSureScale(list[i].attrs.font);
					Matrix matrix = new Matrix();
					matrix.Scale((float)this.pi.Scale_X, (float)this.pi.Scale_Y);
					g.Transform = matrix;
					this.DrawingLine(list[i], this.pi.Font_Standard, g);
				}
			}
		}

		/// <summary>
		/// Coordinates are divided by the scale because the Graphics transform multiplies them
		/// again. With Scale_X 2, Curr_X 100 and a left margin of 5 the point x is 55, which lands
		/// at 110 after the transform, so the margin is scaled too.
		/// </summary>
		public void DrawingDot(Graphics g)
		{
			g.DrawString("                   .", this.pi.Font_Standard, this._brush, new PointF(this.pi.Curr_X / (float)this.pi.Scale_X + (float)this.pi.Customize_Left_Margin, this.pi.Curr_y / (float)this.pi.Scale_Y));
		}

		/// <summary>
		/// Cell renderer for DrawingMultipleColumns. Apart from top spacing and image height it
		/// leaves Curr_y alone and draws each wrapped line at the current height; the caller
		/// advances one row per completed set of columns. A positive clmW aligns the text inside a
		/// column that starts at the current Curr_X.
		/// </summary>
		private void Drawing(CustomizeSettlementTemplate row, Font font, Graphics g, int clmW = -1)
		{
			this.DrawSpaceTop(row.attrs.spaceTop, row.attrs.spaceTop1, false);
			// A custom picture row holds an image path in text. The cache file name is the part
			// after the last '/' plus ".png", so text "a/b/logo" is cached as logo.png in the
			// custom print image folder.
			if (row.name == "自定义图片")
			{
				try
				{
					Image image;
					string path = Path.Combine(SystemFilePath.CustomPrintImageFolderPath, row.text.Substring(row.text.LastIndexOf('/') + 1) + ".png");
					if (!Directory.Exists(SystemFilePath.CustomPrintImageFolderPath))
					{
						Directory.CreateDirectory(SystemFilePath.CustomPrintImageFolderPath);
					}
					if (File.Exists(path))
					{
						// Copying into a new Bitmap lets the file stream close, because an Image
						// built from a stream needs that stream open for as long as the Image is
						// used.
						using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
						{
							using (Image loaded = Image.FromStream(stream))
							{
								image = new Bitmap(loaded);
							}
						}
					}
					else
					{
						// Without a cached file the picture is downloaded with a 15-second timeout
						// and no redirect following, and is then saved to the cache path so later
						// prints read the file instead.
						HttpWebRequest request = null;
						HttpWebResponse response = null;
						try
						{
							request = (HttpWebRequest)WebRequest.Create(row.text);
							request.Timeout = 15000;
							request.AllowAutoRedirect = false;
							request.KeepAlive = false;
							request.ServicePoint.Expect100Continue = false;
							request.ServicePoint.ConnectionLeaseTimeout = 0;
							response = (HttpWebResponse)request.GetResponse();
							using (Stream responseStream = response.GetResponseStream())
							{
								if (responseStream == null)
								{
									throw new Exception(row.text + " 下载失败");
								}
								using (Image loaded = Image.FromStream(responseStream))
								{
									image = new Bitmap(loaded);
								}
								image.Save(path);
							}
						}
						finally
						{
							// The response is closed and the request aborted whatever the outcome,
							// so the connection is released even when decoding throws.
							if (response != null)
							{
								response.Close();
							}
							if (request != null)
							{
								request.Abort();
							}
						}
					}
					using (image)
					{
						// Pictures wider than the paper width less 100 pixels are scaled down and
						// centred by PrintBmp; narrower ones are drawn at the current Curr_X.
						this.PrintBmp(image, (float)this.pi.Paper_Width_Px - 100f, g);
					}
				}
				catch (Exception ex)
				{
					PosCustomizeDriverPrintUtil._log.Error("驱动打印小票的自定义图片时出错", ex);
				}
				return;
			}
			string content = row.text + row.value;
			if (!string.IsNullOrEmpty(content))
			{
				// Text wraps at the paper width less Corrected_PX_Center, or at the column width
				// when a column is given and the row is not left aligned.
				float width_max = (float)this.pi.Paper_Width_Px - (float)this.pi.Corrected_PX_Center;
				if ((float)clmW > 0f && row.attrs.align != "left")
				{
					width_max = (float)clmW;
				}
				List<string> lines = this.Str2List(content, ref width_max, 0f, g, false);
				for (int i = 0; i < lines.Count; i++)
				{
					if (row.attrs.align == "center")
					{
						float halfTextWidth = this.commonUtil.measurestr(lines[i], this.pi, g) / 2f;
						float center = 0f;
						// Without a column the line is centred on the usable paper width; inside a
						// column the offset is added to the column's start. Column 120 and text 40
						// wide: Curr_X grows by 60 − 20 = 40 (clmW / 2 uses integer division).
						if (clmW < 0)
						{
							center = (float)((double)(this.pi.Paper_Width_Px - this.pi.Corrected_PX_Center) / 2.0);
							this.pi.Curr_X = center - halfTextWidth;
						}
						else
						{
							center = (float)(clmW / 2);
							float curr_X = this.pi.Curr_X;
							this.pi.Curr_X = curr_X + (center - halfTextWidth);
						}
					}
					else if (row.attrs.align == "left")
					{
						this.pi.Curr_X = this.pi.Curr_X_Initial;
					}
					else
					{
						// Right alignment is the fallback for any align value other than center
						// and left.
						float textWidth = this.commonUtil.measurestr(lines[i], this.pi, g);
						if (clmW < 0)
						{
							this.pi.Curr_X = (float)this.pi.Paper_Width_Px - (float)this.pi.Corrected_PX_Right - textWidth;
						}
						else
						{
							// Inside a column the offset is clamped at zero, so text wider than
							// the column starts at the column's left edge: column 100 and text 130
							// give an offset of 0, not −30.
							float rest = (float)clmW - textWidth;
							float curr_X = this.pi.Curr_X;
							this.pi.Curr_X = curr_X + ((rest < 0f) ? 0f : rest);
						}
					}
					g.DrawString(lines[i], font, this._brush, new PointF(this.pi.Curr_X / (float)this.pi.Scale_X + (float)this.pi.Customize_Left_Margin, this.pi.Curr_y / (float)this.pi.Scale_Y));
				}
			}
		}

		/// <summary>
		/// Draws one already wrapped line at the left start and moves down one Row_Height; the
		/// goods list uses it for gift reasons and comments.
		/// </summary>
		private void NewDrawingLint(string str, Font font, Graphics g)
		{
			this.pi.Curr_X = this.pi.Curr_X_Initial;
			g.DrawString(str, font, this._brush, new PointF(this.pi.Curr_X / (float)this.pi.Scale_X + (float)this.pi.Customize_Left_Margin, this.pi.Curr_y / (float)this.pi.Scale_Y));
			this.pi.Curr_y += (float)this.pi.Row_Height;
		}

		/// <summary>
		/// Main single-row renderer. It picks a branch by name or id (picture, takeout code,
		/// document barcode, invoice code, or plain text) and, unless a branch returns early, ends
		/// with the row's bottom separator. Unlike Drawing, it moves Curr_y down past everything it
		/// draws.
		/// </summary>
		private void DrawingLine(CustomizeSettlementTemplate row, Font font, Graphics g)
		{
			this.DrawSpaceTop(row.attrs.spaceTop, row.attrs.spaceTop1, false);
			// Same picture loading and caching as in Drawing; on success the row goes on to its
			// bottom separator, on failure it returns without one.
			if (row.name == "自定义图片")
			{
				try
				{
					Image image;
					string path = Path.Combine(SystemFilePath.CustomPrintImageFolderPath, row.text.Substring(row.text.LastIndexOf('/') + 1) + ".png");
					if (!Directory.Exists(SystemFilePath.CustomPrintImageFolderPath))
					{
						Directory.CreateDirectory(SystemFilePath.CustomPrintImageFolderPath);
					}
					if (File.Exists(path))
					{
						using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
						{
							using (Image loaded = Image.FromStream(stream))
							{
								image = new Bitmap(loaded);
							}
						}
					}
					else
					{
						HttpWebRequest request = null;
						HttpWebResponse response = null;
						try
						{
							request = (HttpWebRequest)WebRequest.Create(row.text);
							request.Timeout = 15000;
							request.AllowAutoRedirect = false;
							request.KeepAlive = false;
							request.ServicePoint.Expect100Continue = false;
							request.ServicePoint.ConnectionLeaseTimeout = 0;
							response = (HttpWebResponse)request.GetResponse();
							using (Stream responseStream = response.GetResponseStream())
							{
								if (responseStream == null)
								{
									throw new Exception(row.text + " 下载失败");
								}
								using (Image loaded = Image.FromStream(responseStream))
								{
									image = new Bitmap(loaded);
								}
								image.Save(path);
							}
						}
						finally
						{
							if (response != null)
							{
								response.Close();
							}
							if (request != null)
							{
								request.Abort();
							}
						}
					}
					using (image)
					{
						this.PrintBmp(image, (float)this.pi.Paper_Width_Px - 100f, g);
					}
				}
				catch (Exception ex)
				{
					PosCustomizeDriverPrintUtil._log.Error("驱动打印小票的自定义图片时出错, row.text=" + row.text, ex);
					return;
				}
			}
			else if (row.id == "takeout-code")
			{
				// An empty takeout code skips the barcode and the separator, though the top
				// spacing has already been added.
				if (string.IsNullOrEmpty(row.value))
				{
					return;
				}
				try
				{
					Image image = null;
					int barcodeWidth = Convert.ToInt32((double)this.pi.Paper_Width_Px);
					// CODE128 barcode sized from the paper width in pixels; the image comes back
					// through the out parameter and stays null if it was not built.
					PosCreateTagImage.GetBarcode(45, barcodeWidth, 10, BarcodeLib.TYPE.CODE128, row.value, out image);
					if (image != null)
					{
						// The caption is centred on the usable paper width and takes one row; the
						// barcode starts at the left start below it.
						float halfTextWidth = this.commonUtil.measurestr("外卖出餐码", this.pi, g) / 2f;
						float center = (float)((double)(this.pi.Paper_Width_Px - this.pi.Corrected_PX_Center) / 2.0);
						this.pi.Curr_X = center - halfTextWidth;
						g.DrawString("外卖出餐码", font, this._brush, new PointF(this.pi.Curr_X / (float)this.pi.Scale_X + (float)this.pi.Customize_Left_Margin, this.pi.Curr_y / (float)this.pi.Scale_Y));
						this.pi.Curr_y += (float)this.pi.Row_Height;
						using (image)
						{
							this.pi.Curr_X = this.pi.Curr_X_Initial;
							g.InterpolationMode = InterpolationMode.HighQualityBicubic;
							g.SmoothingMode = SmoothingMode.HighQuality;
							g.PixelOffsetMode = PixelOffsetMode.Half;
							g.CompositingQuality = CompositingQuality.HighQuality;
							g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
							// The barcode is drawn at the raw cursor under whatever transform the
							// row set, and Curr_y then moves by the image height plus 5.
							g.DrawImage(image, this.pi.Curr_X, this.pi.Curr_y, (float)image.Width, (float)image.Height);
							this.pi.Curr_y += image.Height + 5;
						}
					}
					else
					{
						PosCustomizeDriverPrintUtil._log.Error("出餐码条码图像未生成。");
					}
				}
				catch (Exception ex2)
				{
					PosCustomizeDriverPrintUtil._log.Error("驱动打印小票的出餐码条形码时出错, row.value=" + row.value, ex2);
					return;
				}
			}
			else if (row.name == "单据号条形码")
			{
				try
				{
					Image image = null;
					int barcodeWidth = Convert.ToInt32((double)this.pi.Paper_Width_Px);
					PosCreateTagImage.GetBarcode(45, barcodeWidth, 10, BarcodeLib.TYPE.CODE128, row.value, out image);
					if (image != null)
					{
						float halfTextWidth = this.commonUtil.measurestr("单据号条形码", this.pi, g) / 2f;
						float center = (float)((double)(this.pi.Paper_Width_Px - this.pi.Corrected_PX_Center) / 2.0);
						this.pi.Curr_X = center - halfTextWidth;
						g.DrawString("单据号条形码", font, this._brush, new PointF(this.pi.Curr_X / (float)this.pi.Scale_X + (float)this.pi.Customize_Left_Margin, this.pi.Curr_y / (float)this.pi.Scale_Y));
						this.pi.Curr_y += (float)this.pi.Row_Height;
						using (image)
						{
							this.pi.Curr_X = this.pi.Curr_X_Initial;
							g.InterpolationMode = InterpolationMode.HighQualityBicubic;
							g.SmoothingMode = SmoothingMode.HighQuality;
							g.PixelOffsetMode = PixelOffsetMode.Half;
							g.CompositingQuality = CompositingQuality.HighQuality;
							g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
							g.DrawImage(image, this.pi.Curr_X, this.pi.Curr_y, (float)image.Width, (float)image.Height);
							this.pi.Curr_y += image.Height + 5;
						}
					}
					else
					{
						PosCustomizeDriverPrintUtil._log.Error("单号条码图像未生成。");
					}
				}
				catch (Exception ex3)
				{
					PosCustomizeDriverPrintUtil._log.Error("驱动打印小票的单据号条形码时出错, row.value=" + row.value, ex3);
					return;
				}
			}
			else if (row.id == "elec-invoice" || row.id == "invoice")
			{
				try
				{
					Image image = null;
					image = PosPrintBitmap.CreateCode_Simple(row.value, 4, 2f);
					if (image != null)
					{
						g.DrawString(row.text, font, this._brush, new PointF(this.pi.Curr_X / (float)this.pi.Scale_X + (float)this.pi.Customize_Left_Margin, this.pi.Curr_y / (float)this.pi.Scale_Y));
						this.pi.Curr_y += (float)this.pi.Row_Height + 5f;
						using (image)
						{
							// An image narrower than the paper is centred, otherwise it starts at
							// the left start, and x never goes below 5. Paper 576 px and image 200
							// px give Curr_X = (576 − 200) / 2 = 188.
							if (image.Width >= this.pi.Paper_Width_Px)
							{
								this.pi.Curr_X = this.pi.Curr_X_Initial;
							}
							else
							{
								this.pi.Curr_X = ((float)this.pi.Paper_Width_Px - (float)image.Width) / 2f;
							}
							if (this.pi.Curr_X < 5f)
							{
								this.pi.Curr_X = 5f;
							}
							g.InterpolationMode = InterpolationMode.HighQualityBicubic;
							g.SmoothingMode = SmoothingMode.HighQuality;
							g.PixelOffsetMode = PixelOffsetMode.Half;
							g.CompositingQuality = CompositingQuality.HighQuality;
							g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
							// The image is drawn into a 100 by 100 box, while Curr_y moves down by
							// the image's own height plus 5.
							g.DrawImage(image, this.pi.Curr_X, this.pi.Curr_y, 100f, 100f);
							this.pi.Curr_y += image.Height + 5;
						}
					}
					else
					{
						PosCustomizeDriverPrintUtil._log.Error("单号条码图像未生成。");
					}
				}
				catch (Exception ex4)
				{
					PosCustomizeDriverPrintUtil._log.Error("驱动打印小票的单据号条形码时出错, row.value=" + row.value, ex4);
					return;
				}
			}
			else
			{
				// Plain text: wrapped to the usable paper width, aligned per line, with Curr_y
				// moving one Row_Height after each line.
				string content = row.text + row.value;
				if (!string.IsNullOrEmpty(content))
				{
					float width_max = (float)this.pi.Paper_Width_Px - (float)this.pi.Corrected_PX_Center;
					List<string> lines = this.Str2List(content, ref width_max, 0f, g, false);
					for (int i = 0; i < lines.Count; i++)
					{
						if (row.attrs.align == "center")
						{
							float halfTextWidth = this.commonUtil.measurestr(lines[i], this.pi, g) / 2f;
							float center = (float)((double)(this.pi.Paper_Width_Px - this.pi.Corrected_PX_Center) / 2.0);
							this.pi.Curr_X = center - halfTextWidth;
						}
						else if (row.attrs.align == "left")
						{
							this.pi.Curr_X = this.pi.Curr_X_Initial;
						}
						else
						{
							float textWidth = this.commonUtil.measurestr(lines[i], this.pi, g);
							this.pi.Curr_X = (float)this.pi.Paper_Width_Px - (float)this.pi.Corrected_PX_Right - textWidth;
						}
						g.DrawString(lines[i], font, this._brush, new PointF(this.pi.Curr_X / (float)this.pi.Scale_X + (float)this.pi.Customize_Left_Margin, this.pi.Curr_y / (float)this.pi.Scale_Y));
						this.pi.Curr_y += (float)this.pi.Row_Height;
					}
				}
				else if (row.childs == null)
				{
					CustomizeSettlementTemplate previous = (from x in this.printList
					orderby x.orderId
					select x).LastOrDefault((CustomizeSettlementTemplate x) => x.orderId < row.orderId);
					if (previous != null && previous.childs == null && previous.attrs.lineBottom)
					{
						return;
					}
				}
			}
			// Only top-level rows reach this point, so isChild is false and only lineBottom
			// decides.
			this.DrawingLineBottom(g, row.attrs.lineBottom, row.attrs.lineBottom1, false);
		}

		private bool ThumbnailCallback()
		{
			return false;
		}

		/// <summary>
		/// Draws a picture at the cursor and moves Curr_y below it. An 800×400 picture with
		/// maxWidth 476 on 576 px paper becomes 476×238, starts at x = (576 − 20 − 476) / 2 = 40,
		/// and Curr_y grows by 243. A picture within the limit keeps its size and the current
		/// Curr_X.
		/// </summary>
		private void PrintBmp(Image img, float maxWidth, Graphics g)
		{
			float width = (float)img.Width;
			float height = (float)img.Height;
			float ratio = (float)img.Width / (float)img.Height;
			if ((float)img.Width > maxWidth)
			{
				width = maxWidth;
				height = width / ratio;
				this.pi.Curr_X = ((float)this.pi.Paper_Width_Px - 20f - width) / 2f;
			}
			g.DrawImage(img, this.pi.Curr_X, this.pi.Curr_y, width, height);
			this.pi.Curr_y += height + 5f;
		}

		/// <summary>
		/// Wraps text for drawing. If the whole string, newlines removed, fits in width_max −
		/// margin, it is returned as a single element with its newlines intact; otherwise each
		/// newline-separated part is wrapped separately by commonUtil.Str2List.
		/// </summary>
		private List<string> Str2List(string str, ref float width_max, float margin, Graphics g, bool overrun = false)
		{
			List<string> result = new List<string>();
			if (this.commonUtil.measurestr(str.Replace("\n", ""), this.pi, g) > width_max - margin)
			{
				// With overrun set, width_max is reset to 70% of the paper width before wrapping,
				// and because it is passed by ref the caller's variable changes as well.
				if (overrun)
				{
					width_max = (float)this.pi.Paper_Width_Px * 0.7f;
				}
				string[] parts = str.Split(new char[]
				{
					'\n'
				});
				for (int i = 0; i < parts.Length; i++)
				{
					List<string> lines = this.commonUtil.Str2List(parts[i], width_max, margin, g, this.pi);
					result.AddRange(lines);
				}
			}
			else
			{
				result.Add(str);
			}
			// Every wrapped string is logged at Info level whether or not it was split.
			PosCustomizeDriverPrintUtil._log.Info("打印" + str);
			return result;
		}

		/// <summary>
		/// Draws the separator unconditionally with the identity transform, so it is never scaled
		/// and sits at the raw Curr_y; Curr_y then moves a fixed 15 units whatever the font.
		/// Callers set their own transform again before drawing more text.
		/// </summary>
		private bool DrawingLineBottom(Graphics g)
		{
			Matrix matrix = new Matrix();
			matrix.Scale(1f, 1f);
			g.Transform = matrix;
			g.DrawString(this.pi.Bottom_Line, this.pi.Font_Standard, this._brush, new PointF((float)this.pi.Customize_Left_Margin, this.pi.Curr_y));
			Console.WriteLine(this.pi.Bottom_Line + "\ty:" + this.pi.Curr_y);
			this.pi.Curr_y += 15f;
			return true;
		}

		/// <summary>
		/// Draws the separator only for the flag that matches the level: lineBottom1 for children,
		/// lineBottom0 otherwise. isChild false with only lineBottom1 set returns false and draws
		/// nothing. The return value tells whether Curr_y moved.
		/// </summary>
		private bool DrawingLineBottom(Graphics g, bool lineBottom0, bool lineBottom1, bool isChild)
		{
			if (!lineBottom0 && !lineBottom1)
			{
				return false;
			}
			if ((isChild && lineBottom1) || (!isChild && lineBottom0))
			{
				Matrix matrix = new Matrix();
				matrix.Scale(1f, 1f);
				g.Transform = matrix;
				g.DrawString(this.pi.Bottom_Line, this.pi.Font_Standard, this._brush, new PointF((float)this.pi.Customize_Left_Margin, this.pi.Curr_y));
				Console.WriteLine(this.pi.Bottom_Line + "\ty:" + this.pi.Curr_y);
				this.pi.Curr_y += 15f;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Top spacing of 10 units per step; children use spaceTop1 and top-level rows spaceTop, so
		/// spaceTop 2 moves Curr_y down 20.
		/// </summary>
		private void DrawSpaceTop(int spaceTop, int spaceTop1, bool isChild)
		{
			if (isChild)
			{
				this.pi.Curr_y += (float)spaceTop1 * 10f;
			}
			else
			{
				this.pi.Curr_y += (float)spaceTop * 10f;
			}
		}

		/// <summary>
		/// Lays out the refund list as a two-column table (name 70%, count 30% of the usable
		/// width), with element 0 as the header row. child_list needs at least one element, because
		/// its first entry supplies the spacing and bottom-line settings.
		/// </summary>
		public void DrawingRefundGoodsDetails(List<CustomizeSettlementTemplate> child_list, float width_col_px, Graphics g, Font font)
		{
			this.pi.Curr_X = this.pi.Curr_X_Initial;
			if (this.refundList == null)
			{
				this.refundList = new List<PrintGoodsInfo>();
			}
			for (int i = 0; i < this.refundList.Count; i++)
			{
				// Item names from index 1 on get a position prefix in place, so item 3 "Cola"
				// becomes "3.Cola". A name that already starts with "3." or whose text before its
				// first dot is "3" stays unchanged, which keeps repeated layouts from prefixing
				// twice.
				if (i != 0)
				{
					if (this.refundList[i].GoodsName != null && this.refundList[i].GoodsName.Length > 2 && (this.refundList[i].GoodsName.Substring(0, 2) == i.ToString() + "." || this.refundList[i].GoodsName.Split(new char[]
					{
						'.'
					})[0] == i.ToString()))
					{
						this.refundList[i].GoodsName = this.refundList[i].GoodsName;
					}
					else
					{
						this.refundList[i].GoodsName = string.Format("{0}.{1}", i, this.refundList[i].GoodsName);
					}
				}
				// maxY collects the lowest column bottom so the next item starts below the tallest
				// column of this one.
				float maxY = this.pi.Curr_y;
				float colY = this.pi.Curr_y;
				if (i == 0)
				{
					// The header row gets the top-level spacing and later items the child spacing,
					// both taken from the first column template.
					this.DrawSpaceTop(child_list[0].attrs.spaceTop, child_list[0].attrs.spaceTop1, false);
				}
				else
				{
					this.DrawSpaceTop(child_list[0].attrs.spaceTop, child_list[0].attrs.spaceTop1, true);
				}
				string note = "";
				for (int j = 0; j < child_list.Count; j++)
				{
					this.MakeSureScale(child_list[j].attrs.font);
					Matrix matrix = new Matrix();
					matrix.Scale((float)this.pi.Scale_X, (float)this.pi.Scale_Y);
					g.Transform = matrix;
					// The wrap width is the column width in effect before this column's assignment
					// below, while DrawingCol gets the newly assigned width.
					float width_max = width_col_px;
					string colText = "";
					if (child_list[j].id == "refund-list-name")
					{
						width_col_px = (float)(this.pi.Paper_Width_Px - this.pi.Corrected_PX_Right) * 0.7f;
						colText = this.refundList[i].GoodsName;
						note = this.refundList[i].Note;
					}
					else if (child_list[j].id == "refund-list-count")
					{
						width_col_px = (float)(this.pi.Paper_Width_Px - this.pi.Corrected_PX_Right) * 0.3f;
						colText = (this.refundList[i].Count ?? "");
					}
					// overrun is true, so a name too wide for the width is wrapped at 70% of the
					// paper width.
					List<string> list_text = this.Str2List(colText, ref width_max, 0f, g, true);
					// Alignment comes from the first template with this column's id, which lets
					// duplicate ids share the first one's attrs.
					colY = this.DrawingCol(list_text, width_col_px, (from x in child_list
					where x.id == child_list[j].id
					select x).FirstOrDefault<CustomizeSettlementTemplate>().attrs, g, font);
					if (colY > maxY)
					{
						maxY = colY;
					}
				}
				this.pi.Curr_y = maxY;
				this.pi.Curr_X = this.pi.Curr_X_Initial;
				// The item's note, taken from the name column, is drawn full width under the row.
				if (!string.IsNullOrEmpty(note))
				{
					this.DrawingSingleNote(note, width_col_px, g);
				}
			}
			this.DrawingLineBottom(g, child_list[0].attrs.lineBottom, child_list[0].attrs.lineBottom1, false);
		}

		/// <summary>
		/// Draws the lines of one column downward from Curr_y without changing Curr_y, and returns
		/// the y just below its last line. It then moves Curr_X right by the column width so the
		/// next column starts beside it. Centre alignment measures with Graphics.MeasureString
		/// times Scale_X, right alignment with commonUtil.measurestr.
		/// </summary>
		private float DrawingCol(List<string> list_text, float width_max, Attrs attrs, Graphics g, Font font)
		{
			float y = this.pi.Curr_y;
			for (int i = 0; i < list_text.Count; i++)
			{
				float x = this.pi.Curr_X;
				if (attrs.align == "center")
				{
					// Column 120 wide and text measuring 10 at scale 2: half text width 10, so x
					// moves by 60 − 10 = 50.
					float halfTextWidth = g.MeasureString(list_text[i], font).Width / 2f * (float)this.pi.Scale_X;
					float halfColWidth = width_max / 2f;
					x += halfColWidth - halfTextWidth;
				}
				else if (attrs.align != "left")
				{
					float textWidth = this.commonUtil.measurestr(list_text[i], this.pi, g);
					x += width_max - textWidth;
				}
				g.DrawString(list_text[i], font, this._brush, new PointF(x / (float)this.pi.Scale_X + (float)this.pi.Customize_Left_Margin, y / (float)this.pi.Scale_Y));
				PosCustomizeDriverPrintUtil._log.Info("打印" + list_text[i]);
				y += (float)this.pi.Row_Height;
			}
			this.pi.Curr_X += width_max;
			return y;
		}

		/// <summary>
		/// Lays out a row's children in colRate.Length columns, filled left to right and wrapping
		/// to a new row after the last column. A non-title call first draws the row's own text line
		/// and, if there are titles, a header made by calling this method again with isTitle set;
		/// that inner call skips the row text and the final separator.
		/// </summary>
		public void DrawingMultipleColumns(CustomizeSettlementTemplate model, List<CustomizeSettlementTemplate> multipleColumnList, Graphics g, bool isTitle, params int[] colRate)
		{
			if (!isTitle && model != null && !string.IsNullOrWhiteSpace(model.text + model.value))
			{
				this.Drawing(model, this.pi.Font_Standard, g, -1);
				Console.WriteLine(model.text + model.value + string.Format("y:{0}\t", this.pi.Curr_y));
				this.pi.Curr_X = this.pi.Curr_X_Initial;
				this.pi.Curr_y += (float)this.pi.Row_Height;
			}
			if (!isTitle && model.titles != null && model.titles.Count > 0)
			{
				this.DrawingMultipleColumns(model, (
					from title in model.titles
					where title.show
					select title).ToList<CustomizeSettlementTemplate>(), g, true, colRate);
			}
			// No column weights means no columns, so only the row's separator is drawn.
			if (colRate.Length == 0)
			{
				this.DrawingLineBottom(g, model.attrs.lineBottom, model.attrs.lineBottom1, false);
				return;
			}
			// The cells are cloned so that MultiPrintItemHandler, which gets the list and item by
			// ref, never changes the template lists.
			multipleColumnList = JsonUtil.CloneList<CustomizeSettlementTemplate>(multipleColumnList);
			int columnCount = colRate.Length;
			float count = (float)colRate.Sum();
			// Column widths split the paper width less 20 in proportion to the weights, and the
			// last column takes the truncation remainder. On 576 px paper full is 556: weights [1,
			// 1, 1] give 185 each (555), so the last becomes 186.
			float fullWidth = (float)this.pi.Paper_Width_Px - 20f;
			int[] columnWidths = (from col in colRate
			select (int)((float)col / count * fullWidth)).ToArray<int>();
			columnWidths[columnCount - 1] = (int)fullWidth - columnWidths.Sum() + columnWidths[columnCount - 1];
			SizeF signleFontSize = this.commonUtil.GetSignleFontSize(g, this.pi.Font_Standard);
			// 70% of the full width, rounded up: 556 × 0.7 = 389.2 gives 390. It is passed to
			// MultiPrintItemHandler along with the single-character size.
			int overrunWidth = (int)Math.Ceiling((double)fullWidth * 0.7);
			int columnIndex = 0;
			// Empty clones of the first columnCount cells, flagged IsPlaceholder, are handed to
			// MultiPrintItemHandler as fill cells.
			CustomizeSettlementTemplate[] placeholders = multipleColumnList.Take(columnCount).Select((CustomizeSettlementTemplate item) =>
			{
				CustomizeSettlementTemplate placeholder = JsonUtil.CloneObj<CustomizeSettlementTemplate>(item);
				placeholder.text = string.Empty;
				placeholder.value = string.Empty;
				placeholder.IsPlaceholder = true;
				return placeholder;
			}).ToArray<CustomizeSettlementTemplate>();
			bool lineBottomPrinted = false;
			List<CustomizeSettlementTemplate> rowItems = new List<CustomizeSettlementTemplate>();
			for (int i = 0; i < multipleColumnList.Count; i++)
			{
				CustomizeSettlementTemplate item = multipleColumnList[i];
				this.MakeSureScale(item.attrs.font);
				Matrix matrix = new Matrix();
				matrix.Scale((float)this.pi.Scale_X, (float)this.pi.Scale_Y);
				g.Transform = matrix;
				this.commonUtil.MultiPrintItemHandler(ref multipleColumnList, ref item, placeholders, columnWidths, columnIndex, overrunWidth, signleFontSize, i, g, this.pi.Font_Standard, this.pi.Scale_X);
				// Each cell's x is the sum of the widths of the columns before it, counted from 0
				// and not from Curr_X_Initial.
				this.pi.Curr_X = columnWidths.Take(columnIndex).Sum();
				string text = string.IsNullOrEmpty(item.text) ? item.value : item.text;
				if (text == null)
				{
					text = string.Empty;
				}
				this.Drawing(item, this.pi.Font_Standard, g, columnWidths[columnIndex]);
				Console.Write(text + "\t");
				// Once the last column of a row is drawn, the index wraps to 0, the cursor moves
				// to the next row, and the completed row's items decide whether a separator
				// follows.
				columnIndex = (columnIndex + 1) % columnCount;
				if (columnIndex == 0)
				{
					Console.WriteLine(string.Format("y:{0}\t", this.pi.Curr_y));
					this.pi.Curr_X = this.pi.Curr_X_Initial;
					this.pi.Curr_y += (float)this.pi.Row_Height;
					int rowStart = i - columnCount + 1;
					rowItems.Clear();
					if (rowStart >= 0 && rowStart + columnCount <= multipleColumnList.Count)
					{
						for (int j = 0; j < columnCount; j++)
						{
							rowItems.Add(multipleColumnList[rowStart + j]);
						}
						// The flag holds only the result for the most recently completed row, and
						// it controls the final separator below.
						lineBottomPrinted = PosCustomizePrintCommonUtil.NeedPrintLineBottom(rowItems.ToArray());
						if (lineBottomPrinted)
						{
							this.DrawingLineBottom(g);
						}
					}
				}
			}
			// The row's own separator is drawn only when the last completed row did not already
			// draw one, so two lines never stack.
			if (!isTitle && !lineBottomPrinted)
			{
				this.DrawingLineBottom(g, model.attrs.lineBottom, model.attrs.lineBottom1, false);
			}
		}

		/// <summary>
		/// Draws the goods table. saleList[0] is the header row, which gets the header font, no
		/// serial number and no extra lines; each later element is one goods line. Columns come
		/// from childs_list in order with widths by proportion. Under each item come per-item lines
		/// (barcode, original price, total, member price, discount, weight, gift reason, comment)
		/// built from the template rows found below. Package components defer their parent's price
		/// lines to the end of their group.
		/// </summary>
		public void NewPrintSaleGoodsList(CustomizeSettlementTemplate disGoodsNode, List<CustomizeSettlementTemplate> _orderedPrintList, List<CustomizeSettlementTemplate> childs_list, Graphics g, bool shownumber)
		{
			try
			{
				this.pi.Curr_X = this.pi.Curr_X_Initial;
				this.DetailOrderBy();
				bool isShowNumber = shownumber;
				int serialNumber = 0;
				if (this.saleList != null && this.saleList.Count > 0)
				{
					// A name or price column marked isOneLine is drawn on its own full-width line
					// and is left out of the proportion sum and of the header and detail font
					// choice.
					bool nameOneLine = false;
					bool priceOneLine = false;
					string headerFont = "";
					string detailFont = "";
					int proportionSum = 0;
					CustomizeSettlementTemplate nameColumn = childs_list.Find((CustomizeSettlementTemplate x) => x.id == "dish-name");
					CustomizeSettlementTemplate priceColumn = childs_list.Find((CustomizeSettlementTemplate x) => x.id == "dish-actualPrice");
					if (nameColumn != null && nameColumn.isOneLine)
					{
						nameOneLine = true;
					}
					if (priceColumn != null && priceColumn.isOneLine)
					{
						priceOneLine = true;
					}
					// Index in childs_list of the column that closes a line: Count − 1 normally,
					// Count − 2 when the price takes its own line. Four columns with a one-line
					// price give 2.
					int lastColumnIndex = -1;
					if (priceOneLine)
					{
						lastColumnIndex = childs_list.Count - 1;
					}
					else
					{
						lastColumnIndex = childs_list.Count;
					}
					lastColumnIndex--;
					List<CustomizeSettlementTemplate> columns = JsonUtil.DeepCopy<List<CustomizeSettlementTemplate>>(childs_list);
					if (nameOneLine)
					{
						columns.RemoveAll((CustomizeSettlementTemplate x) => x.id == "dish-name");
					}
					if (priceOneLine)
					{
						columns.RemoveAll((CustomizeSettlementTemplate x) => x.id == "dish-actualPrice");
					}
					CustomizeSettlementTemplate firstColumn = columns.FirstOrDefault<CustomizeSettlementTemplate>();
					if (firstColumn != null)
					{
						headerFont = firstColumn.attrs.font;
						detailFont = firstColumn.attrs.font1;
					}
					// Shares of the remaining columns; with proportions 3, 1, 1 and
					// Real_Width_Childs 500, column widths become 300, 100 and 100 (floored).
					proportionSum = (from x in columns
					select x.proportion).Sum();
					// Per-item line templates are the shown rows with these ids; their text or
					// value is overwritten for each item before drawing, so they end up holding
					// the last item's data.
					CustomizeSettlementTemplate goodsCodeTemplate = (from p in _orderedPrintList
					where p.show && p.id == "goods-code"
					select p).FirstOrDefault<CustomizeSettlementTemplate>();
					CustomizeSettlementTemplate originalPriceTemplate = (from p in _orderedPrintList
					where p.show && p.id == "dish-originalPrice"
					select p).FirstOrDefault<CustomizeSettlementTemplate>();
					CustomizeSettlementTemplate originalPriceSumTemplate = (from p in _orderedPrintList
					where p.show && p.id == "dish-originalPriceSum"
					select p).FirstOrDefault<CustomizeSettlementTemplate>();
					CustomizeSettlementTemplate vipPriceTemplate = (from p in _orderedPrintList
					where p.show && p.id == "dish-vipPrice"
					select p).FirstOrDefault<CustomizeSettlementTemplate>();
					CustomizeSettlementTemplate discountTemplate = (from p in _orderedPrintList
					where p.show && p.id == "dish-discount"
					select p).FirstOrDefault<CustomizeSettlementTemplate>();
					CustomizeSettlementTemplate weightTemplate = (from p in _orderedPrintList
					where p.show && p.id == "dish-weight"
					select p).FirstOrDefault<CustomizeSettlementTemplate>();
					CustomizeSettlementTemplate commentTemplate = (from p in _orderedPrintList
					where p.show && p.id == "dish-comment"
					select p).FirstOrDefault<CustomizeSettlementTemplate>();
					// A taste row stands in for the comment template when no shown comment row
					// exists.
					if (commentTemplate == null)
					{
						commentTemplate = (from p in _orderedPrintList
						where p.show && p.id == "dish-taste"
						select p).FirstOrDefault<CustomizeSettlementTemplate>();
					}
					string subtotalTitle = "";
					// Package parents have PackageId > 0 and are not retail; their components are
					// retail with PackageId > 0. Deferred package handling needs both kinds
					// present.
					int packageCount = (from x in this.saleList
					where !x.isPackageRetail && x.PackageId > 0L
					select x).Count<PrintGoodsInfo>();
					int packageRetailCount = (from x in this.saleList
					where x.isPackageRetail && x.PackageId > 0L
					select x).Count<PrintGoodsInfo>();
					bool hasPackageDetail = packageCount > 0 && packageRetailCount > 0;
					// These fields hold a package parent's price data until its last component has
					// been drawn.
					string optPackageGoodsPrice = "";
					string optPackageOriginalPriceSum = "";
					string optPackageGoodsVipPrice = "";
					string optPackageDscTotal = "";
					string optPackageGoodTare = "";
					for (int k = 0; k < this.saleList.Count; k++)
					{
						float maxY = this.pi.Curr_y;
						float colY = this.pi.Curr_y;
						// GoodsId −1 or −2 marks a full-width text row drawn with ClsFont and
						// ClsAttr and followed by a separator instead of the column layout.
						if (this.saleList[k].GoodsId == -1L || this.saleList[k].GoodsId == -2L)
						{
							this.commonUtil.NewMakeSureScaleAndAlign(this.ClsFont, this.ClsAttr, this.pi);
							List<string> list_text = this.commonUtil.Str2List(this.saleList[k].GoodsName, this.pi.Real_Width_Childs, 0f, g, this.pi);
							if (list_text.Count > 0)
							{
								this.SetMatrix(this.ClsFont, g);
								colY = this.DrawingCol(list_text, this.pi.Real_Width_Childs, this.ClsAttr, g, this.pi.Font_Standard);
								if (colY > maxY)
								{
									maxY = colY;
								}
								this.pi.Curr_y = maxY;
								this.pi.Curr_X = this.pi.Curr_X_Initial;
							}
							this.DrawingLineBottom(g);
						}
						else
						{
							List<string> nameLines = new List<string>();
							List<string> countLines = new List<string>();
							List<string> unitLines = new List<string>();
							List<string> priceLines = new List<string>();
							List<string> subtotalLines = new List<string>();
							for (int i = 0; i < childs_list.Count; i++)
							{
								string fontStyle = "";
								// Column width from proportion share; columns left out of
								// proportionSum still get a share here, and the one-line branches
								// replace it with the full width.
								double colWidth = Math.Floor((double)this.pi.Real_Width_Childs * ((double)childs_list[i].proportion / (double)proportionSum));
								switch (childs_list[i].id)
								{
									case "dish-name":
										{
											string serialText = "";
											// Serial numbers skip the header; when package_rule is
											// 0 they also skip package components. Header, A,
											// package P, components c1 and c2, then B give A "1.",
											// P "2.", B "3.", with c1 and c2 unnumbered.
											if (k != 0 && isShowNumber && (this.package_rule != 0 || !this.saleList[k].isPackageRetail || this.saleList[k].PackageId <= 0L))
											{
												serialNumber++;
												serialText = serialNumber.ToString() + ".";
											}
											if (!nameOneLine)
											{
												if (k == 0)
												{
													fontStyle = headerFont;
												}
												else
												{
													fontStyle = detailFont;
												}
												this.commonUtil.NewMakeSureScaleAndAlign(fontStyle, childs_list[i].attrs, this.pi);
												nameLines = this.commonUtil.Str2List(serialText + this.saleList[k].GoodsName, (float)colWidth, 0f, g, this.pi);
											}
											else if (k != 0)
											{
												colWidth = this.pi.Real_Width_Childs;
												fontStyle = childs_list[i].attrs.font1;
												this.commonUtil.NewMakeSureScaleAndAlign(fontStyle, childs_list[i].attrs, this.pi);
												nameLines = this.commonUtil.Str2List(serialText + this.saleList[k].GoodsName, (float)colWidth, 0f, g, this.pi);
											}
											if (nameLines.Count <= 0)
											{
												break;
											}
											this.SetMatrix(fontStyle, g);
											colY = this.DrawingCol(nameLines, (float)colWidth, childs_list[i].attrs, g, this.pi.Font_Standard);
											if (colY > maxY)
											{
												maxY = colY;
											}
											if (nameOneLine)
											{
												this.pi.Curr_X = this.pi.Curr_X_Initial;
												this.pi.Curr_y = maxY;
												if (childs_list[i].attrs.lineBottom || childs_list[i].attrs.lineBottom1)
												{
													this.DrawingLineBottom(g, childs_list[i].attrs.lineBottom, childs_list[i].attrs.lineBottom1, false);
												}
												colY = this.pi.Curr_y;
											}
											else if (i == lastColumnIndex && k != 0)
											{
												this.pi.Curr_X = this.pi.Curr_X_Initial;
												this.pi.Curr_y = maxY;
												if (childs_list[i].attrs.lineBottom || childs_list[i].attrs.lineBottom1)
												{
													this.DrawingLineBottom(g, childs_list[i].attrs.lineBottom, childs_list[i].attrs.lineBottom1, false);
												}
												colY = this.pi.Curr_y;
												maxY = colY;
											}
											break;
										}
									case "dish-count":
										if (k == 0)
										{
											fontStyle = headerFont;
										}
										else
										{
											fontStyle = detailFont;
										}
										this.commonUtil.NewMakeSureScaleAndAlign(fontStyle, childs_list[i].attrs, this.pi);
										countLines = this.commonUtil.Str2List(this.saleList[k].Count, (float)colWidth, 0f, g, this.pi);
										if (countLines.Count > 0)
										{
											this.SetMatrix(fontStyle, g);
											colY = this.DrawingCol(countLines, (float)colWidth, childs_list[i].attrs, g, this.pi.Font_Standard);
											if (colY > maxY)
											{
												maxY = colY;
											}
										}
										if (i == lastColumnIndex && k != 0)
										{
											this.pi.Curr_X = this.pi.Curr_X_Initial;
											this.pi.Curr_y = maxY;
											if (childs_list[i].attrs.lineBottom || childs_list[i].attrs.lineBottom1)
											{
												this.DrawingLineBottom(g, childs_list[i].attrs.lineBottom, childs_list[i].attrs.lineBottom1, false);
											}
											colY = this.pi.Curr_y;
											maxY = colY;
										}
										break;
									case "dish-unit":
										if (k == 0)
										{
											fontStyle = headerFont;
										}
										else
										{
											fontStyle = detailFont;
										}
										this.commonUtil.NewMakeSureScaleAndAlign(fontStyle, childs_list[i].attrs, this.pi);
										unitLines = this.commonUtil.Str2List(this.saleList[k].UnitName, (float)colWidth, 0f, g, this.pi);
										if (unitLines.Count > 0)
										{
											this.SetMatrix(fontStyle, g);
											colY = this.DrawingCol(unitLines, (float)colWidth, childs_list[i].attrs, g, this.pi.Font_Standard);
											if (colY > maxY)
											{
												maxY = colY;
											}
										}
										if (i == lastColumnIndex && k != 0)
										{
											this.pi.Curr_X = this.pi.Curr_X_Initial;
											this.pi.Curr_y = maxY;
											if (childs_list[i].attrs.lineBottom || childs_list[i].attrs.lineBottom1)
											{
												this.DrawingLineBottom(g, childs_list[i].attrs.lineBottom, childs_list[i].attrs.lineBottom1, false);
											}
											colY = this.pi.Curr_y;
											maxY = colY;
										}
										break;
									case "dish-univalent":
										if (k == 0)
										{
											fontStyle = headerFont;
										}
										else
										{
											fontStyle = detailFont;
										}
										this.commonUtil.NewMakeSureScaleAndAlign(fontStyle, childs_list[i].attrs, this.pi);
										priceLines = this.commonUtil.Str2List(this.saleList[k].GoodsPriceActual, (float)colWidth, 0f, g, this.pi);
										if (priceLines.Count > 0)
										{
											this.SetMatrix(fontStyle, g);
											colY = this.DrawingCol(priceLines, (float)colWidth, childs_list[i].attrs, g, this.pi.Font_Standard);
											if (colY > maxY)
											{
												maxY = colY;
											}
										}
										if (i == lastColumnIndex && k != 0)
										{
											this.pi.Curr_X = this.pi.Curr_X_Initial;
											this.pi.Curr_y = maxY;
											if (childs_list[i].attrs.lineBottom || childs_list[i].attrs.lineBottom1)
											{
												this.DrawingLineBottom(g, childs_list[i].attrs.lineBottom, childs_list[i].attrs.lineBottom1, false);
											}
											colY = this.pi.Curr_y;
											maxY = colY;
										}
										break;
									case "price":
									case "dish-actualPrice":
										// With the price on its own line, the header's Subtotal
										// becomes the caption (a fixed default when empty), and
										// each item then prints "caption:subtotal" across the full
										// width below its other columns.
										if (priceOneLine)
										{
											if (k != 0)
											{
												colWidth = this.pi.Real_Width_Childs;
												fontStyle = childs_list[i].attrs.font1;
												this.commonUtil.NewMakeSureScaleAndAlign(childs_list[i].attrs.font1, childs_list[i].attrs, this.pi);
												subtotalLines = this.commonUtil.Str2List(string.Format("{0}:{1}", subtotalTitle, this.saleList[k].Subtotal), (float)colWidth, 0f, g, this.pi);
											}
											else
											{
												subtotalTitle = this.saleList[k].Subtotal;
												if (string.IsNullOrEmpty(subtotalTitle))
												{
													subtotalTitle = "小计";
												}
											}
										}
										else
										{
											if (k == 0)
											{
												fontStyle = headerFont;
											}
											else
											{
												fontStyle = detailFont;
											}
											this.commonUtil.NewMakeSureScaleAndAlign(fontStyle, childs_list[i].attrs, this.pi);
											subtotalLines = this.commonUtil.Str2List(this.saleList[k].Subtotal, (float)colWidth, 0f, g, this.pi);
										}
										if (subtotalLines.Count > 0)
										{
											if (priceOneLine)
											{
												this.pi.Curr_X = this.pi.Curr_X_Initial;
												this.pi.Curr_y = maxY;
											}
											this.SetMatrix(fontStyle, g);
											colY = this.DrawingCol(subtotalLines, (float)colWidth, childs_list[i].attrs, g, this.pi.Font_Standard);
											if (colY > maxY)
											{
												maxY = colY;
												this.pi.Curr_y = maxY;
											}
										}
										// A one-line price draws its separator only when
										// lineBottom is set; otherwise the closing-column rule
										// applies.
										if (priceOneLine && subtotalLines.Count > 0 && childs_list[i].attrs.lineBottom)
										{
											this.DrawingLineBottom(g, childs_list[i].attrs.lineBottom, childs_list[i].attrs.lineBottom1, false);
											colY = this.pi.Curr_y;
											maxY = colY;
										}
										else if (i == lastColumnIndex && k != 0)
										{
											this.pi.Curr_X = this.pi.Curr_X_Initial;
											this.pi.Curr_y = maxY;
											if (childs_list[i].attrs.lineBottom || childs_list[i].attrs.lineBottom1)
											{
												this.DrawingLineBottom(g, childs_list[i].attrs.lineBottom, childs_list[i].attrs.lineBottom1, false);
											}
											colY = this.pi.Curr_y;
											maxY = colY;
										}
										break;
								}
							}
							this.pi.Curr_y = maxY;
							this.pi.Curr_X = this.pi.Curr_X_Initial;
							// The header row gets an unconditional separator when the goods row
							// has its bottom line set.
							if (k == 0 && disGoodsNode != null && disGoodsNode.attrs.lineBottom)
							{
								this.DrawingLineBottom(g, true, true, false);
							}
							// The barcode, price lines and gift reason are drawn only for items
							// that are not package components.
							if (!this.saleList[k].isPackageRetail || this.saleList[k].PackageId <= 0L)
							{
								if (k > 0 && goodsCodeTemplate != null && !string.IsNullOrEmpty(this.saleList[k].BarCode))
								{
									goodsCodeTemplate.text = this.saleList[k].BarCode;
									this.commonUtil.MakeSureScaleAndAlign(goodsCodeTemplate.attrs, this.pi, false);
									this.SetMatrix(goodsCodeTemplate.attrs.font, g);
									this.DrawingLine(goodsCodeTemplate, this.pi.Font_Standard, g);
								}
								// A package parent directly followed by one of its own components
								// stores its price data and prints no price lines yet; they are
								// printed after the group's last component.
								if (k > 0 && this.saleList[k].PackageId > 0L && !this.saleList[k].isPackageRetail && hasPackageDetail && k + 1 < this.saleList.Count && this.saleList[k + 1].isPackageRetail && this.saleList[k + 1].PackageId == this.saleList[k].PackageId)
								{
									optPackageGoodsPrice = this.saleList[k].GoodsPrice;
									optPackageOriginalPriceSum = this.saleList[k].OriginalPriceSum;
									optPackageGoodsVipPrice = this.saleList[k].GoodsVipPrice;
									optPackageDscTotal = this.saleList[k].DscTotal;
									optPackageGoodTare = this.saleList[k].GoodTare;
								}
								else
								{
									// Refund items skip every price-related line.
									if (k > 0 && originalPriceTemplate != null && !this.saleList[k].isRefund)
									{
										originalPriceTemplate.value = this.saleList[k].GoodsPrice;
										this.commonUtil.MakeSureScaleAndAlign(originalPriceTemplate.attrs, this.pi, false);
										this.SetMatrix(originalPriceTemplate.attrs.font, g);
										this.DrawingLine(originalPriceTemplate, this.pi.Font_Standard, g);
									}
									if (k > 0 && originalPriceSumTemplate != null && !this.saleList[k].isRefund)
									{
										originalPriceSumTemplate.value = this.saleList[k].OriginalPriceSum;
										this.commonUtil.MakeSureScaleAndAlign(originalPriceSumTemplate.attrs, this.pi, false);
										this.SetMatrix(originalPriceSumTemplate.attrs.font, g);
										this.DrawingLine(originalPriceSumTemplate, this.pi.Font_Standard, g);
									}
									if (k > 0 && vipPriceTemplate != null && !string.IsNullOrEmpty(this.saleList[k].GoodsVipPrice) && !this.saleList[k].isRefund)
									{
										vipPriceTemplate.value = this.saleList[k].GoodsVipPrice;
										this.commonUtil.MakeSureScaleAndAlign(vipPriceTemplate.attrs, this.pi, false);
										this.SetMatrix(vipPriceTemplate.attrs.font, g);
										this.DrawingLine(vipPriceTemplate, this.pi.Font_Standard, g);
									}
									if (k > 0 && discountTemplate != null && !string.IsNullOrEmpty(this.saleList[k].DscTotal) && !this.saleList[k].isRefund)
									{
										discountTemplate.value = this.saleList[k].DscTotal;
										this.commonUtil.MakeSureScaleAndAlign(discountTemplate.attrs, this.pi, false);
										this.SetMatrix(discountTemplate.attrs.font, g);
										this.DrawingLine(discountTemplate, this.pi.Font_Standard, g);
									}
									if (k > 0 && weightTemplate != null && !string.IsNullOrEmpty(this.saleList[k].GoodTare) && !this.saleList[k].isRefund)
									{
										weightTemplate.value = this.saleList[k].GoodTare + "kg";
										this.commonUtil.MakeSureScaleAndAlign(weightTemplate.attrs, this.pi, false);
										this.SetMatrix(weightTemplate.attrs.font, g);
										this.DrawingLine(weightTemplate, this.pi.Font_Standard, g);
									}
								}
								if (k > 0 && !string.IsNullOrEmpty(this.saleList[k].GiveReason) && !this.saleList[k].isRefund)
								{
									// Gift reasons wrap to the full child width and are drawn with
									// default scale and alignment, one row each.
									string giveReason = "[赠送]原因：" + this.saleList[k].GiveReason;
									this.commonUtil.MakeSureScaleAndAlign(null, this.pi, false);
									List<string> reasonLines = this.commonUtil.Str2List(giveReason, this.pi.Real_Width_Childs, 0f, g, this.pi);
									for (int l = 0; l < reasonLines.Count; l++)
									{
										this.commonUtil.NewMakeSureScaleAndAlign("", null, this.pi);
										this.SetMatrix("", g);
										this.NewDrawingLint(reasonLines[l], this.pi.Font_Standard, g);
									}
								}
							}
							// Comments are drawn for any non-header, non-refund item, package
							// components included, using the comment template's font and top
							// spacing.
							if (k > 0 && commentTemplate != null && !this.saleList[k].isRefund)
							{
								this.commonUtil.MakeSureScaleAndAlign(commentTemplate.attrs, this.pi, false);
								if (!string.IsNullOrEmpty(this.saleList[k].Note))
								{
									List<string> noteLines = this.commonUtil.Str2List(this.saleList[k].Note, this.pi.Real_Width_Childs, 0f, g, this.pi);
									if (noteLines.Count > 0)
									{
										this.DrawSpaceTop(commentTemplate.attrs.spaceTop, commentTemplate.attrs.spaceTop, false);
									}
									for (int l = 0; l < noteLines.Count; l++)
									{
										this.commonUtil.NewMakeSureScaleAndAlign(commentTemplate.attrs.font, commentTemplate.attrs, this.pi);
										this.SetMatrix(commentTemplate.attrs.font, g);
										this.NewDrawingLint(noteLines[l], this.pi.Font_Standard, g);
									}
									if (commentTemplate.attrs.lineBottom && noteLines.Count > 0)
									{
										this.DrawingLineBottom(g);
									}
								}
							}
							// On the last component of a package group (end of list, or the next
							// item is not a component of the same package), the stored parent
							// prices are printed and then cleared for the next group.
							if (this.saleList[k].isPackageRetail && this.saleList[k].PackageId > 0L && hasPackageDetail && (k == this.saleList.Count - 1 || !this.saleList[k + 1].isPackageRetail || (this.saleList[k + 1].isPackageRetail && this.saleList[k + 1].PackageId != this.saleList[k].PackageId)))
							{
								if (k > 0 && originalPriceTemplate != null && !this.saleList[k].isRefund)
								{
									originalPriceTemplate.value = optPackageGoodsPrice;
									this.commonUtil.MakeSureScaleAndAlign(originalPriceTemplate.attrs, this.pi, false);
									this.SetMatrix(originalPriceTemplate.attrs.font, g);
									this.DrawingLine(originalPriceTemplate, this.pi.Font_Standard, g);
								}
								if (k > 0 && originalPriceSumTemplate != null && !this.saleList[k].isRefund)
								{
									originalPriceSumTemplate.value = optPackageOriginalPriceSum;
									this.commonUtil.MakeSureScaleAndAlign(originalPriceSumTemplate.attrs, this.pi, false);
									this.SetMatrix(originalPriceSumTemplate.attrs.font, g);
									this.DrawingLine(originalPriceSumTemplate, this.pi.Font_Standard, g);
								}
								if (k > 0 && vipPriceTemplate != null && !string.IsNullOrEmpty(optPackageGoodsVipPrice) && !this.saleList[k].isRefund)
								{
									vipPriceTemplate.value = optPackageGoodsVipPrice;
									this.commonUtil.MakeSureScaleAndAlign(vipPriceTemplate.attrs, this.pi, false);
									this.SetMatrix(vipPriceTemplate.attrs.font, g);
									this.DrawingLine(vipPriceTemplate, this.pi.Font_Standard, g);
								}
								if (k > 0 && discountTemplate != null && !string.IsNullOrEmpty(optPackageDscTotal) && !this.saleList[k].isRefund)
								{
									discountTemplate.value = optPackageDscTotal;
									this.commonUtil.MakeSureScaleAndAlign(discountTemplate.attrs, this.pi, false);
									this.SetMatrix(discountTemplate.attrs.font, g);
									this.DrawingLine(discountTemplate, this.pi.Font_Standard, g);
								}
								if (k > 0 && weightTemplate != null && !string.IsNullOrEmpty(optPackageGoodTare) && !this.saleList[k].isRefund)
								{
									weightTemplate.value = optPackageGoodTare + "kg";
									this.commonUtil.MakeSureScaleAndAlign(weightTemplate.attrs, this.pi, false);
									this.SetMatrix(weightTemplate.attrs.font, g);
									this.DrawingLine(weightTemplate, this.pi.Font_Standard, g);
								}
								optPackageGoodTare = (optPackageDscTotal = (optPackageGoodsVipPrice = (optPackageOriginalPriceSum = (optPackageGoodsPrice = ""))));
							}
							this.pi.Curr_X = this.pi.Curr_X_Initial;
						}
					}
				}
			}
			catch (Exception ex)
			{
				PosCustomizeDriverPrintUtil._log.Error("打印商品明细出错。", ex);
			}
		}

		/// <summary>
		/// Sets the scale from a font code and installs the matching scaling transform; callers use
		/// it before drawing text so that the division by the scale in the draw calls lines up.
		/// </summary>
		public void SetMatrix(string font, Graphics g)
		{
			this.MakeSureScale(font);
			Matrix matrix = new Matrix();
			matrix.Scale((float)this.pi.Scale_X, (float)this.pi.Scale_Y);
			g.Transform = matrix;
		}

		/// <summary>
		/// Draws a refund item's note across the paper width less 30, using the first comment or
		/// taste template in printList whether shown or not, or default attrs if there is none.
		/// </summary>
		private void DrawingSingleNote(string note, float width_col_px, Graphics g)
		{
			CustomizeSettlementTemplate noteTemplate = this.printList.FirstOrDefault((CustomizeSettlementTemplate x) => x.id == "dish-comment" || x.id == "dish-taste");
			if (noteTemplate == null)
			{
				noteTemplate = new CustomizeSettlementTemplate
				{
					attrs = new Attrs()
				};
			}
			this.MakeSureScale(noteTemplate.attrs.font);
			Matrix matrix = new Matrix();
			matrix.Scale((float)this.pi.Scale_X, (float)this.pi.Scale_Y);
			g.Transform = matrix;
			float width_max = (float)this.pi.Paper_Width_Px - 30f;
			List<string> lines = this.Str2List(note, ref width_max, 0f, g, false);
			this.DrawingCol(lines, width_max, noteTemplate.attrs, g, this.pi.Font_Standard);
			// DrawingCol leaves Curr_y unchanged, so the note's height is added here: Row_Height
			// times the number of wrapped lines.
			this.pi.Curr_y += (float)(this.pi.Row_Height * lines.Count);
			this.pi.Curr_X = this.pi.Curr_X_Initial;
		}

		/// <summary>
		/// Maps a font code to integer X and Y scale factors; any other code, null or empty
		/// included, falls back to 1 by 1.
		/// </summary>
		public void MakeSureScale(string font)
		{
			switch (font)
			{
				case "WH3":
					this.pi.Scale_X = 3;
					this.pi.Scale_Y = 3;
					return;
				case "WH":
					this.pi.Scale_X = 2;
					this.pi.Scale_Y = 2;
					return;
				case "W":
					this.pi.Scale_X = 2;
					this.pi.Scale_Y = 1;
					return;
				case "H":
					this.pi.Scale_X = 1;
					this.pi.Scale_Y = 2;
					return;
				default:
					this.pi.Scale_X = 1;
					this.pi.Scale_Y = 1;
					return;
			}
		}

		/// <summary>
		/// Converts millimetres to hundredths of an inch, truncating: 80 mm gives 8000 / 25.4 =
		/// 314.96, so 314.
		/// </summary>
		public int MM2Inch(int mm)
		{
			return (int)((float)mm * 100f / 25.4f);
		}

		/// <summary>
		/// Replaces the template and goods data and creates a new common util, without touching
		/// pdControl or pi, for bitmap rendering.
		/// </summary>
		public void LoadPreviewData(List<CustomizeSettlementTemplate> list, List<PrintGoodsInfo> saleList, List<PrintGoodsInfo> refundList, bool isPrintSingleNote)
		{
			this.printList = list;
			this.saleList = saleList;
			this.refundList = refundList;
			this.printSingleNote = isPrintSingleNote;
			this.commonUtil = new PosCustomizePrintCommonUtil();
		}

		/// <summary>
		/// Renders the template into a new bitmap of the given size for display. It first writes
		/// fixed values into the store name, VIP, phone and item count rows of printList, changing
		/// those shared template objects. It returns null when printList is empty, and printList
		/// must not be null because the first Find dereferences it. The caller owns the returned
		/// bitmap.
		/// </summary>
		public Bitmap GenerateSettlementBitmapNotRefundList(double bmpWidth, double bmpHeight, int paperType = 1, int isPrintByCategory = 0, int isPrintPage = 1)
		{
			CustomizeSettlementTemplate template = this.printList.Find((CustomizeSettlementTemplate x) => x.id == "base-table");
			if (template != null)
			{
				template.text = "序号:";
			}
			string applicationName = string.IsNullOrWhiteSpace(CurrUserLogin.BranchName) ? (POSInformation.ApplicationName + "旗舰店") : CurrUserLogin.BranchName;
			template = this.printList.Find((CustomizeSettlementTemplate x) => x.id == "title-store-name");
			if (template != null)
			{
				template.text = "";
				template.value = applicationName;
			}
			template = this.printList.Find((CustomizeSettlementTemplate x) => x.id == "vip");
			if (template != null)
			{
				List<CustomizeSettlementTemplate> childs = template.childs;
				CustomizeSettlementTemplate vipItem = childs.Find((CustomizeSettlementTemplate x) => x.id == "vip-card");
				if (vipItem != null)
				{
					vipItem.value = "0075222856664";
				}
				vipItem = childs.Find((CustomizeSettlementTemplate x) => x.id == "vip-name");
				if (vipItem != null)
				{
					vipItem.value = "张三";
				}
				vipItem = childs.Find((CustomizeSettlementTemplate x) => x.id == "vip-phone");
				if (vipItem != null)
				{
					vipItem.value = "150****8888";
				}
				vipItem = childs.Find((CustomizeSettlementTemplate x) => x.id == "vip-stored");
				if (vipItem != null)
				{
					vipItem.value = "8888.88";
				}
			}
			template = this.printList.Find((CustomizeSettlementTemplate x) => x.id == "receiving-phone");
			if (template != null)
			{
				template.value = "150****6666";
			}
			template = this.printList.Find((CustomizeSettlementTemplate x) => x.id == "total-number");
			if (template != null)
			{
				template.show = true;
				template.text = "共 2 件";
				template.value = string.Empty;
			}
			// Turns off the separators of every goods column and moves the goods row's separator
			// flags to the last shown column, the one that closes each goods line.
			template = this.printList.Find((CustomizeSettlementTemplate x) => x.id == "dish-goods");
			if (template != null)
			{
				bool lineBottom = template.attrs.lineBottom;
				bool lineBottom2 = template.attrs.lineBottom1;
				if (template.childs != null)
				{
					template.childs.ForEach(delegate(CustomizeSettlementTemplate x)
					{
						x.attrs.lineBottom = false;
						x.attrs.lineBottom1 = false;
					});
					CustomizeSettlementTemplate lastShown = template.childs.FindLast((CustomizeSettlementTemplate p) => p.show);
					if (lastShown != null)
					{
						lastShown.attrs.lineBottom = lineBottom;
						lastShown.attrs.lineBottom1 = lineBottom2;
					}
				}
			}
			// With isPrintPage 0 a centred copy-number row is inserted at the front of printList;
			// its position in the drawing comes from its orderId, since rows are sorted below.
			if (isPrintPage == 0)
			{
				CustomizeSettlementTemplate printPage = new CustomizeSettlementTemplate("第1联", "", "", "center");
				printPage.show = true;
				printPage.id = "print-page";
				if (this.printList != null)
				{
					this.printList.Insert(0, printPage);
				}
			}
			if (this.printList != null && this.printList.Count > 0)
			{
				// pi is built from paperType only when no printer information exists yet.
				if (this.pi == null)
				{
					this.pi = new PosDriverPrinterInfo(paperType);
				}
				Bitmap bitmap = new Bitmap((int)bmpWidth, (int)bmpHeight);
				Graphics graphics = Graphics.FromImage(bitmap);
				// The bitmap starts transparent, so it is filled white first.
				Brush brush = new SolidBrush(Color.White);
				graphics.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
				List<CustomizeSettlementTemplate> orderedList = (from item in this.printList
				where item.show
				orderby item.orderId
				select item).ToList<CustomizeSettlementTemplate>();
				for (int i = 0; i < orderedList.Count; i++)
				{
					CustomizeSettlementTemplate row = orderedList[i];
					// Besides the per-item ids, taste rows are skipped here too, so a taste row
					// without children is not drawn on its own in this path.
					if (!(row.id == "goods-code") && !(row.id == "dish-originalPrice") && !(row.id == "dish-originalPriceSum") && !(row.id == "dish-vipPrice") && !(row.id == "dish-discount") && !(row.id == "dish-weight") && !(row.id == "dish-comment") && !(row.id == "dish-taste"))
					{
						this.MakeSureScale(row.attrs.font);
						Matrix matrix = new Matrix();
						matrix.Scale((float)this.pi.Scale_X, (float)this.pi.Scale_Y);
						graphics.Transform = matrix;
						try
						{
							// Unlike the driver path, any non-null child list counts here,
							// including an empty one, and the comment filtering by title is not
							// applied.
							if (row.childs != null)
							{
								string id = row.id;
								if (id == "dish-goods")
								{
									if (this.saleList != null)
									{
										this.NewPrintSaleGoodsList(row, orderedList, row.childs, graphics, row.showNumber);
									}
								}
								else if (id == "vip" || id == "denomination" || id == "timesCard")
								{
									this.DrawingVipInfoList(row.childs, graphics);
								}
								else
								{
									int[] colRate = (from obj in row.childs.Take(row.ColumnCount)
									select (obj.attrs == null || string.IsNullOrWhiteSpace(obj.attrs.width)) ? 1 : Convert.ToInt32(obj.attrs.width)).ToArray<int>();
									this.DrawingMultipleColumns(row, row.childs.FindAll((CustomizeSettlementTemplate child) => child.show), graphics, false, colRate);
								}
							}
							else
							{
								this.DrawingLine(row, this.pi.Font_Standard, graphics);
							}
						}
						catch (Exception ex)
						{
							// Each row has its own try block, so one failing row is logged and the
							// following rows are still drawn.
							PosCustomizeDriverPrintUtil._log.Error("GenerateSettlementBitmapNotRefundList 发生错误", ex);
						}
					}
				}
				graphics.Dispose();
				return bitmap;
			}
			return null;
		}
	}
}
