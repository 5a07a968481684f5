/*
 * Turns a customizable receipt template (the ordered elements in printList) and the sale or refund
 * data into a stream of printer command bytes and encoded text. PrintExe is the entry point. On
 * the async path it starts a long-running task that calls itself synchronously. It then takes a
 * shared lock and walks the elements by orderId once per copy. Each element is sent to a
 * single-line, multi-column, goods-list, VIP, barcode, QR-code or image writer, and each copy ends
 * with blank feed lines and a cut sequence. Every writer ends in SendDate and PrintPic, which here
 * only do nothing or log, so a subclass has to override them to reach a device. Scale and
 * alignment are kept on the shared pi object and set by commonUtil calls. Each of those calls must
 * come before the write it governs, and its setting stays in force until a later call changes it.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Management;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Threading;
using System.Text;
using belbebex.core.diagnostics;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    /// <summary>
    /// 自定义打印解析方式网络方式
    /// </summary>
    public class PosCustomizePrintUtil : PosCustomizePrintUtilBase
    {
        #region 字段
        /// <summary>
        /// 打印命令
        /// </summary>
        protected PrinterCmdUtils cmdUtil;
        /// <summary>
        /// 打印机数据
        /// </summary>
        protected PosPrinterInfo pi;

        /// <summary>
        /// One static logger for every instance. It records the text of each write at Debug level
        /// and logs errors from the goods list, writes, images, barcodes and paper cutting.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosCustomizeWebPrintUtil));

        #endregion
        #region
        /// <summary>
        /// 打印前执行
        /// </summary>
        public virtual void BeforePrintExe() { }

        /// <summary>
        /// 打印之行完成
        /// </summary>
        public virtual void AfterPrintExe() { }
        /// <summary>
        /// 打印执行期间出现未知错误
        /// </summary>
        /// <param name="ex"></param>
        public virtual void ExceptionPrintExe(Exception ex) { }
        #endregion
        #region 方法部分
        /// <summary>
        /// 自定义小票套打程序
        /// </summary>
        /// <param name="scheme">打印信息</param>
        /// <param name="isAsync">是否异步执行(默认为是)</param>
        public override void PrintExe(BillScheme scheme, bool isAsync = true)
        {
            // When isAsync is true the method returns at once, before anything is printed. The
            // caller gets no completion signal, and a failure inside the task reaches only the
            // LogExceptions continuation.
            if (isAsync)
            {
                //Pos端当前的打印需要写完整才行，不能异步写，否则会导致会清理buffer将缓存数据电脑打印出来丢失
                Task.Factory.StartNew(() =>
                {
                    // The task calls back with isAsync false, so the real work always runs on the
                    // worker thread, in the synchronous branch and under the print lock.
                    this.PrintExe(scheme, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
            }
            else
            {
                // The lock is a static member reached through its type name, so it is shared by
                // every print job that uses it. It is held across all copies, which keeps the
                // bytes of two jobs from interleaving on the shared command stream.
                lock (ReadAllOpt._printLock)
                {
                    // BeforePrintExe and SetParamByScheme both run outside the try block. If
                    // either throws, AfterPrintExe is skipped and the exception leaves this
                    // method. On the async path it surfaces in the task.
                    this.BeforePrintExe();//打印前处理
                    SetParamByScheme(scheme);
                    try
                    {
                        // print_num is read from _Scheme below, so the scheme is stored here,
                        // inside the try.
                        _Scheme = scheme;
                        #region 自定义小票
                        // A null or empty template list prints nothing at all, not even the feed
                        // lines or the cut, but AfterPrintExe still runs in the finally block.
                        if (printList != null && printList.Count > 0)
                        {
                            // OrderBy builds a new sorted list but holds the same element objects.
                            // printList keeps its own order, and any change to an element, such as
                            // the copy label below, shows through both lists.
                            List<CustomizeSettlementTemplate> orderedPrintList = printList.OrderBy(x => x.orderId).ToList();
                            // Each copy repeats the whole body, the blank feed lines and the cut.
                            // A print_num of zero or less prints nothing.
                            for (int k = 0; k < _Scheme.print_num; k++)
                            {
                                // The copy label element is rewritten before each copy, for
                                // example "第1联" when k is 0 and "第2联" when k is 1. Because it is
                                // the same object as in orderedPrintList, the new text is used
                                // when the loop reaches it, and the template keeps the last label
                                // after the job.
                                CustomizeSettlementTemplate printPageNode = printList.FindAll(x => x.id == "print-page").FirstOrDefault();
                                if (printPageNode != null)//打印份数
                                {
                                    printPageNode.text = "第" + (k + 1).ToString() + "联";
                                }
                                // The buffer is cleared at the start of every copy, before any
                                // element of that copy is written.
                                this.SendDate(cmdUtil.ClearBuffer); //清理缓冲区
                                //缩放比例与对齐方式并处理字体
                                //回车切换下一行
                                for (int i = 0; i < orderedPrintList.Count; i++)
                                {
                                    //菜品明细子元素通过"菜品清单"模版统一打印，不属于独立元素，不应该被遍历到
                                    if (orderedPrintList[i].id == "dish-comment")
                                    {
                                        // dish-comment is only used as the remark template inside
                                        // NewPrintSaleGoodsList and PrintRefundGoodsList. It is
                                        // never printed as an element of its own.
                                        continue;
                                    }
                                    else if (orderedPrintList[i].name == "自定义图片")
                                    {
                                        // Custom images are matched by name rather than id and are
                                        // written before any scale or alignment call. A failed
                                        // download or file read is logged inside PrintImage, and
                                        // the receipt carries on.
                                        this.PrintImage(orderedPrintList[i]);
                                        continue;
                                    }

                                    //商品编码、折前价格显示隐藏、折前总价显示隐藏、单项优惠显示隐藏
                                    if (orderedPrintList[i].id == "goods-code" || orderedPrintList[i].id == "dish-originalPrice"
                                          || orderedPrintList[i].id == "dish-originalPriceSum" || orderedPrintList[i].id == "dish-vipPrice"
                                          || orderedPrintList[i].id == "dish-discount" || orderedPrintList[i].id == "dish-weight") { continue; }
                                    // The six ids skipped just above are per-item sub-line
                                    // elements. NewPrintSaleGoodsList looks them up (only when
                                    // shown) and prints them under each goods row, so here they
                                    // would otherwise appear once more as stray lines.
                                    var curr_model = orderedPrintList[i];
                                    //标题
                                    this.commonUtil.MakeSureScaleAndAlign(curr_model.attrs, this.pi);
                                    //有子成员模板
                                    //菜品明细
                                    if (curr_model.childs != null && curr_model.childs.Count > 0)
                                    {
                                        // For dish-goods, WriteBlankLine returns early, because
                                        // that list's spacing is applied per row inside
                                        // NewPrintOtherAllCol. Other elements with children get
                                        // their top spacing here.
                                        this.WriteBlankLine(curr_model);
                                        switch (curr_model.id)
                                        {
                                            case "dish-goods":
                                                // The full ordered list is passed along so the goods
                                                // list can find the sibling sub-line and remark
                                                // elements that the main loop skips.
                                                this.NewPrintSaleGoodsList(curr_model, orderedPrintList, curr_model.childs, curr_model.showNumber);
                                                break;
                                            case "vip":
                                                // VIP children are printed one per line, each with
                                                // its own scale and alignment.
                                                PrintVipInfoList(curr_model.childs);
                                                break;
                                            default:
                                                // The bitmap is printable width by 30 pixels and
                                                // serves only as a surface for the Graphics object
                                                // that PrintMultipleColumns uses to measure font
                                                // size. Only the Graphics object sits in the using
                                                // block.
                                                using (Graphics g = Graphics.FromImage(new Bitmap((int)(this.pi.Paper_Width_Px - this.pi.Real_Left_Margin * 2), 30))) //先生成一个Image图像
                                                {
                                                    // Rows come from the visible children only. Column
                                                    // weights come from the first ColumnCount children,
                                                    // hidden ones included, each taken from attrs.width
                                                    // or defaulting to 1. For example, widths "2", "1"
                                                    // and an empty one give weights [2,1,1]. A
                                                    // non-numeric width makes int.Parse throw, which
                                                    // ends the whole job through the outer catch.
                                                    this.PrintMultipleColumns(curr_model, curr_model.childs.FindAll(child => child.show), g, false, curr_model.childs.Take(curr_model.ColumnCount).Select(obj => (obj.attrs != null && !string.IsNullOrWhiteSpace(obj.attrs.width)) ? int.Parse(obj.attrs.width) : 1).ToArray());
                                                }
                                                break;
                                        }
                                        // continue here keeps an element with children from also
                                        // being printed as a single line by the switch below.
                                        continue;
                                    }
                                    //字段比较多，还是Switch方便阅读
                                    switch (curr_model.id)
                                    {
                                        case "dish-taste":
                                            // Inside this switch, continue applies to the
                                            // enclosing for loop, so an empty taste element is
                                            // skipped entirely, with no spacing and no underline.
                                            if (string.IsNullOrWhiteSpace(curr_model.text + curr_model.value)) //口味动态加载是通过value逗号分割加载的
                                            {
                                                continue; //要在这里判断，不然外卖修改打印顺序时口味如果不存在的话打印对应项会错误的打印口味
                                            }
                                            this.PrintStrLine(curr_model);
                                            break;
                                        case "barCode":
                                            this.WriteBlankLine(curr_model);
                                            // GetBarCodeBitMap returns null when drawing fails.
                                            // That null is passed on to PrintPic unchecked, and
                                            // what happens with it depends on the override.
                                            this.PrintPic(this.GetBarCodeBitMap(curr_model.value), false);
                                            if (curr_model.attrs.lineBottom1)
                                            {
                                                this.WirteWithNewLine(this.pi.Bottom_Line);
                                            }
                                            break;
                                        case "takeout-code": //外卖码
                                            // An empty takeout code skips the element entirely. No
                                            // top spacing is written, because the check comes
                                            // before WriteBlankLine.
                                            if (string.IsNullOrEmpty(curr_model.value)) { continue; }
                                            this.WriteBlankLine(curr_model);
                                            // This width removes only one left margin, whereas the
                                            // multi-column path above removes two. The caption is
                                            // centered within this wider span.
                                            float w = this.pi.Paper_Width_Px - this.pi.Real_Left_Margin;
                                            string temp = this.commonUtil.fillSpace2Width(w, "外卖出餐码", "center", this.pi);
                                            this.WirteWithNewLine(temp);
                                            this.PrintPic(this.GetBarCodeBitMap(curr_model.value), false);
                                            if (curr_model.attrs.lineBottom1)
                                            {
                                                this.WirteWithNewLine(this.pi.Bottom_Line);
                                            }
                                            break;
                                        case "elec-invoice":
                                        case "invoice":
                                            // Whichever invoice element is reached is skipped when
                                            // no invoice element is shown or when it has no value
                                            // of its own, so no empty QR code is printed.
                                            var ssfpNode = orderedPrintList.Where(p => p.show && p.id == "elec-invoice").FirstOrDefault();
                                            // A shown elec-invoice element is preferred. The
                                            // invoice id is only looked up when none is found. If
                                            // both are shown and both have values, each one prints
                                            // its own QR code when the loop reaches it.
                                            if (ssfpNode == null)
                                                ssfpNode = orderedPrintList.Where(p => p.show && p.id == "invoice").FirstOrDefault();
                                            if (ssfpNode == null || string.IsNullOrEmpty(curr_model.value))
                                                continue;

                                            // The element's text is printed as a caption line
                                            // above the QR code. CreateCode_Simple gets the fixed
                                            // arguments 4 and 2f.
                                            this.WirteWithNewLine(curr_model.text);
                                            // The QR code is built from the current element's own
                                            // value, the same value checked above.
                                            this.PrintPic(PosPrintBitmap.CreateCode_Simple(curr_model.value, 4, 2f), false);

                                            break;
                                        default:
                                            // Every other element is printed as one line of text
                                            // plus value, using the scale and alignment set for it
                                            // just before the checks above.
                                            this.PrintStrLine(curr_model);
                                            break;
                                    }
                                }
                                #region 控制区
                                // The copy ends with 4 + Bottom_Blank_Count lines. Each line is a
                                // fixed three-byte command, a space encoded as GB2312 and a
                                // one-byte terminator. With Bottom_Blank_Count = 2, six such lines
                                // are sent.
                                for (int i = 0; i < 4 + pi.Bottom_Blank_Count; i++)
                                {
                                    byte[] bt = new byte[] { 0x1D, 0x21, 0 };
                                    SendDate(bt);
                                    byte[] bt1 = Encoding.GetEncoding("GB2312").GetBytes(" ");
                                    SendDate(bt1);
                                    byte[] bt2 = new byte[] { 0x0A };
                                    SendDate(bt2);
                                }
                                // The same byte sequence that CutPaper sends, written here
                                // directly once per copy, so every copy is separated.
                                byte[] _cutPaper = new byte[] { 0x1D, 0x56, 0x00, 0x05 };///GS V 1c 1a 05  进纸,自动裁纸
                                SendDate(_cutPaper);
                                #endregion
                            }
                        }
                        #endregion
                    }
                    catch (Exception e)
                    {
                        // The catch sits outside the copy loop. Any exception ends the job: the
                        // remaining elements, the remaining copies and their cuts are all skipped.
                        // ExceptionPrintExe does nothing in this class.
                        this.ExceptionPrintExe(e); //执行出现问题
                    }
                    finally
                    {
                        // Runs once per job, still inside the lock, whether the copies finished or
                        // an exception was caught.
                        this.AfterPrintExe(); //打印之行完成
                    }
                }
            }
        }
        /// <summary>
        /// 会员信息逐行打印
        /// </summary>
        /// <param name="list">会员信息模块列表</param>
        public virtual void PrintVipInfoList(List<CustomizeSettlementTemplate> list)
        {
            // A null or empty list prints nothing. Each entry gets its own scale and alignment,
            // and PrintStrLine handles its spacing and underline.
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    this.commonUtil.MakeSureScaleAndAlign(list[i].attrs, this.pi);
                    this.PrintStrLine(list[i]);
                } //会员信息
            }
        }
        /// <summary>
        /// 订单商品明细打印
        /// </summary>
        public virtual void NewPrintSaleGoodsList(CustomizeSettlementTemplate dishGoodsNode, List<CustomizeSettlementTemplate> _orderedPrintList, List<CustomizeSettlementTemplate> childs_list, bool shownumber)
        {
            // saleList entry 0 is treated as the caption row. It uses capFont, is never numbered
            // and gets no sub-lines, and goodsIndex == 0 is passed on as isTitle. Errors are
            // logged and swallowed, so PrintExe goes on with the next template element.
            try
            {
                // DetailOrderBy runs before saleList is read, so any reordering it does is
                // reflected in the numbering and in the package grouping checks, which look at
                // neighbouring entries.
                this.DetailOrderBy();
                bool showNumber = shownumber;
                // noNum counts only the rows that actually get a number, so skipped package
                // children do not leave gaps in the sequence.
                int noNum = 0;
                #region 替换商品明显
                if (this.saleList != null && this.saleList.Count > 0)
                {
                    // When a column is marked isOneLine, it leaves the shared row and gets its own
                    // full-width line: the name above the row, the actual price below it.
                    bool nameOneLine = false, actPriceOneLine = false;
                    string capFont = ""; //标题栏字体大小
                    string detailFont = ""; //明细字体大小
                    int total = 0; //要计算商品名、数量、单位、单价、小计占比的总和
                    #region 判断商品名跟支付的是否需要换行显示
                    CustomizeSettlementTemplate saleName = childs_list.Find(x => x.id == "dish-name");
                    CustomizeSettlementTemplate actPrice = childs_list.Find(x => x.id == "dish-actualPrice");
                    if (saleName != null && saleName.isOneLine)
                    {
                        nameOneLine = true;
                    }
                    if (actPrice != null && actPrice.isOneLine)
                    {
                        actPriceOneLine = true;
                    }
                    // The deep copy lets the one-line columns be removed without touching the
                    // template. It is used only to pick the fonts and the proportion total, while
                    // the column loop below still walks childs_list.
                    List<CustomizeSettlementTemplate> childList = JsonUtil.DeepCopy(childs_list);
                    if (nameOneLine)
                    {
                        childList.RemoveAll(x => x.id == "dish-name");
                    }
                    if (actPriceOneLine)
                    {
                        childList.RemoveAll(x => x.id == "dish-actualPrice");
                    }
                    #endregion
                    #region 总占比计算
                    // Caption and detail fonts come from the first remaining column's attrs (font
                    // and font1), so those attrs must be non-null.
                    CustomizeSettlementTemplate attr = childList.FirstOrDefault();
                    if (attr != null)
                    {
                        capFont = attr.attrs.font;
                        detailFont = attr.attrs.font1;
                    }
                    // The total covers only the columns that share the row. For example, with name
                    // removed and count, unit and subtotal at 20 each, the total is 60.
                    total = childList.Sum(x => x.proportion);
                    // These template elements are looked up only when shown, and a null disables
                    // its sub-line. Their text or value is overwritten for every item, so the
                    // template objects themselves change during printing.
                    CustomizeSettlementTemplate PackagecodeNode = _orderedPrintList.Where(p => p.show && p.id == "goods-code").FirstOrDefault();//商品编码
                    CustomizeSettlementTemplate PackageListPriceNode = _orderedPrintList.Where(p => p.show && p.id == "dish-originalPrice").FirstOrDefault();//折前单价
                    CustomizeSettlementTemplate PackageListPriceSumNode = _orderedPrintList.Where(p => p.show && p.id == "dish-originalPriceSum").FirstOrDefault();//折前总价
                    CustomizeSettlementTemplate PackageVipPriceSumNode = _orderedPrintList.Where(p => p.show && p.id == "dish-vipPrice").FirstOrDefault();//会员商品
                    CustomizeSettlementTemplate discountNode = _orderedPrintList.Where(p => p.show && p.id == "dish-discount").FirstOrDefault();//单项优惠
                    CustomizeSettlementTemplate weighNode = _orderedPrintList.Where(p => p.show && p.id == "dish-weight").FirstOrDefault();//重量
                    CustomizeSettlementTemplate remarkNode = _orderedPrintList.Where(p => p.show && p.id == "dish-comment").FirstOrDefault();
                    // When dish-comment is not shown, the shown dish-taste element is used
                    // instead, but only for its attrs. The text printed is always the item's Note.
                    if (remarkNode == null)
                    {
                        remarkNode = _orderedPrintList.Where(p => p.show && p.id == "dish-taste").FirstOrDefault();
                    }
                    #endregion
                    string subTotalAlpha = string.Empty;
                    // Counts package entries that are not retail and those that are retail. isTag
                    // is true only when both kinds are present, and it turns on deferring a
                    // package's sub-lines until after its retail children.
                    int CountPack = saleList.FindAll(x => x.isPackageRetail == false && x.PackageId > 0).Count(); //套餐下品项分类统计
                    int RetailPack = saleList.FindAll(x => x.isPackageRetail == true && x.PackageId > 0).Count();//零售品分类统计
                    bool isTag = (CountPack > 0 && RetailPack > 0);
                    // These hold the five values stashed from a package entry until its last
                    // retail child has been printed.
                    string GoodTare = ""; string vipPriceSum = ""; string OriginalPriceSum = ""; string GoodsPrice = "";//折前单价
                    string DscTotal = "";
                    #region 商品逐条打印
                    for (int goodsIndex = 0; goodsIndex < saleList.Count; goodsIndex++)
                    {
                        #region 套餐则不分拆行打印
                        // Entries with GoodsId -1 or -2 are not split into columns. They are
                        // wrapped across the full child width using ClsFont and ClsAttr, followed
                        // by a separator, and get no sub-lines or remark.
                        if (saleList[goodsIndex].GoodsId == -1 || saleList[goodsIndex].GoodsId == -2)
                        {
                            this.commonUtil.NewMakeSureScaleAndAlign(this.ClsFont, this.ClsAttr, this.pi);
                            var goodsnamelist = commonUtil.NewHandelStrCol(pi.Real_Width_Childs, saleList[goodsIndex].GoodsName, this.pi, this.ClsAttr.align);
                            if (goodsnamelist != null)
                            {
                                foreach (var joblist in goodsnamelist)
                                {
                                    this.NewPrintColStr(joblist, this.pi, true);
                                }
                            }
                            this.WirteWithNewLine(this.pi.Bottom_Line); ;
                        }
                        else
                        {
                            // The column lists start empty for each item. A column with no
                            // template stays empty and is left out of the row by
                            // NewPrintOtherAllCol.
                            List<string> nameCol = new List<string>();
                            List<string> countCol = new List<string>();
                            List<string> unitCol = new List<string>();
                            List<string> priceCol = new List<string>();
                            List<string> subTotalCol = new List<string>();
                            for (int column = 0; column < childs_list.Count; column++)//明细栏单列打印
                            {
                                // Character width of a column is floor(Real_Width_Childs ×
                                // proportion / total). For example, with width 32, proportion 20
                                // and total 60, that is floor(10.67) = 10. Every child is visited,
                                // not only the visible ones.
                                double curColMaxColumn = Math.Floor(this.pi.Real_Width_Childs * ((double)childs_list[column].proportion / (double)total));
                                switch (childs_list[column].id)
                                {
                                    case "dish-name":
                                        string index = "";
                                        // For example, with rows [caption, A, B, C], where B is a
                                        // retail package child and package_rule is 0, the names
                                        // become "1.A", "B" and "2.C".
                                        if (goodsIndex != 0 && showNumber)
                                        {
                                            if (package_rule == 0 && saleList[goodsIndex].isPackageRetail && saleList[goodsIndex].PackageId > 0)
                                            {
                                                index = "";
                                            }
                                            else
                                            {
                                                noNum++;
                                                index = noNum.ToString() + ".";
                                            }
                                        }
                                        // When not one-line, the name wraps to its column width.
                                        // When one-line, the caption row's name is never printed
                                        // (nameCol stays empty), and detail rows wrap over the
                                        // full child width using font1.
                                        if (!nameOneLine)//设置成一行了
                                        {
                                            if (goodsIndex == 0)
                                            {
                                                this.commonUtil.NewMakeSureScaleAndAlign(capFont, childs_list[column].attrs, pi);
                                            }
                                            else
                                            {
                                                this.commonUtil.NewMakeSureScaleAndAlign(detailFont, childs_list[column].attrs, pi);
                                            }
                                            nameCol = this.commonUtil.NewHandelStrCol(curColMaxColumn, index + saleList[goodsIndex].GoodsName, pi, childs_list[column].attrs.align);
                                        }
                                        else//牵扯到特殊的处理逻辑
                                        {
                                            if (goodsIndex != 0)
                                            {
                                                curColMaxColumn = pi.Real_Width_Childs;
                                                commonUtil.NewMakeSureScaleAndAlign(childs_list[column].attrs.font1, childs_list[column].attrs, pi);
                                                nameCol = this.commonUtil.NewHandelStrCol(curColMaxColumn, index + saleList[goodsIndex].GoodsName, pi, childs_list[column].attrs.align);
                                            }
                                        }
                                        break;
                                    // Count, unit and unit price all follow the same rule: caption
                                    // font for row 0, detail font for the others, then wrapping to
                                    // the column width with the column's alignment.
                                    case "dish-count":
                                        if (goodsIndex == 0)
                                        {
                                            this.commonUtil.NewMakeSureScaleAndAlign(capFont, childs_list[column].attrs, pi);
                                        }
                                        else
                                        {
                                            this.commonUtil.NewMakeSureScaleAndAlign(detailFont, childs_list[column].attrs, pi);
                                        }
                                        countCol = this.commonUtil.NewHandelStrCol(curColMaxColumn, saleList[goodsIndex].Count, this.pi, childs_list[column].attrs.align);
                                        break;
                                    case "dish-unit":
                                        if (goodsIndex == 0)
                                        {
                                            this.commonUtil.NewMakeSureScaleAndAlign(capFont, childs_list[column].attrs, pi);
                                        }
                                        else
                                        {
                                            this.commonUtil.NewMakeSureScaleAndAlign(detailFont, childs_list[column].attrs, pi);
                                        }
                                        unitCol = this.commonUtil.NewHandelStrCol(curColMaxColumn, saleList[goodsIndex].UnitName, this.pi, childs_list[column].attrs.align);
                                        break;
                                    case "dish-univalent":
                                        if (goodsIndex == 0)
                                        {
                                            this.commonUtil.NewMakeSureScaleAndAlign(capFont, childs_list[column].attrs, pi);
                                        }
                                        else
                                        {
                                            this.commonUtil.NewMakeSureScaleAndAlign(detailFont, childs_list[column].attrs, pi);
                                        }
                                        // The unit price column shows GoodsPriceActual, while the
                                        // pre-discount unit price is printed separately as a
                                        // sub-line.
                                        priceCol = this.commonUtil.NewHandelStrCol(curColMaxColumn, saleList[goodsIndex].GoodsPriceActual, this.pi, childs_list[column].attrs.align);
                                        break;
                                    case "dish-actualPrice":
                                    // "price" shares this branch, but actPriceOneLine is only set
                                    // from a dish-actualPrice template, so a "price" column alone
                                    // is always laid out in the row.
                                    case "price": //兼容老自定义打印
                                        if (!actPriceOneLine) //单价小计不设置成一行
                                        {
                                            if (goodsIndex == 0)
                                            {
                                                this.commonUtil.NewMakeSureScaleAndAlign(capFont, childs_list[column].attrs, pi);
                                            }
                                            else
                                            {
                                                this.commonUtil.NewMakeSureScaleAndAlign(detailFont, childs_list[column].attrs, pi);
                                            }
                                            subTotalCol = this.commonUtil.NewHandelStrCol(curColMaxColumn, saleList[goodsIndex].Subtotal, this.pi, childs_list[column].attrs.align);
                                        }
                                        else //单价小计设置成一行
                                        {
                                            // Detail rows print "label:subtotal" on a full-width
                                            // line. For example, with caption Subtotal "金额" and an
                                            // item at 12.50, the line reads "金额:12.50".
                                            if (goodsIndex != 0)
                                            {
                                                curColMaxColumn = pi.Real_Width_Childs;
                                                commonUtil.NewMakeSureScaleAndAlign(childs_list[column].attrs.font1, childs_list[column].attrs, pi);
                                                subTotalCol = this.commonUtil.NewHandelStrCol(curColMaxColumn, string.Format("{0}:{1}", subTotalAlpha, saleList[goodsIndex].Subtotal), this.pi, childs_list[column].attrs.align);
                                            }
                                            else
                                            {
                                                // The caption row prints nothing in this mode. Its
                                                // Subtotal text becomes the label for every
                                                // following row, or "小计" when empty, and is kept
                                                // because subTotalAlpha lives outside the item loop.
                                                subTotalAlpha = saleList[goodsIndex].Subtotal;
                                                if (string.IsNullOrEmpty(subTotalAlpha))
                                                {
                                                    subTotalAlpha = "小计";
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                            //打印其它行,且该行非标题
                            this.NewPrintOtherAllCol(dishGoodsNode, nameCol, countCol, unitCol, priceCol, subTotalCol, childs_list, capFont, detailFont, nameOneLine, actPriceOneLine, goodsIndex == 0);
                            #region 4款打印模式,打印商品子信息
                            // This runs after NewPrintOtherAllCol has written the row, with
                            // goodsIndex == 0 passed as the caption flag. The sub-lines here are
                            // written for every entry except retail package children, and each is
                            // gated on goodsIndex > 0, so the caption row never gets any.
                            if (!saleList[goodsIndex].isPackageRetail || saleList[goodsIndex].PackageId <= 0)
                            {
                                //商品编码打印: 如果是主商品，则不写入商品编码(设定只在套餐子商品写入即可,其他商品不用)
                                if (goodsIndex > 0 && PackagecodeNode != null && !string.IsNullOrEmpty(saleList[goodsIndex].BarCode))
                                {
                                    // The barcode replaces the element's text, and PrintStrLine
                                    // prints text followed by the element's value.
                                    PackagecodeNode.text = this.saleList[goodsIndex].BarCode;
                                    this.commonUtil.MakeSureScaleAndAlign(PackagecodeNode.attrs, this.pi);
                                    this.PrintStrLine(PackagecodeNode);
                                }
                                //套餐主商品：暂存信息，待其零售子商品打印完后再打印
                                if (goodsIndex > 0 && saleList[goodsIndex].PackageId > 0 && saleList[goodsIndex].isPackageRetail == false && isTag && goodsIndex + 1 < saleList.Count && saleList[goodsIndex + 1].isPackageRetail && saleList[goodsIndex + 1].PackageId == saleList[goodsIndex].PackageId)
                                {
                                    GoodsPrice = this.saleList[goodsIndex].GoodsPrice;
                                    OriginalPriceSum = this.saleList[goodsIndex].OriginalPriceSum;
                                    vipPriceSum = this.saleList[goodsIndex].GoodsVipPrice;
                                    DscTotal = this.saleList[goodsIndex].DscTotal;
                                    GoodTare = this.saleList[goodsIndex].GoodTare;
                                }
                                else
                                {
                                    //折前单价打印
                                    if (goodsIndex > 0 && PackageListPriceNode != null)
                                    {
                                        // For the price elements, only value is overwritten, so
                                        // the template text stays as the caption. For example,
                                        // "原价:" with value "15.00".
                                        PackageListPriceNode.value = this.saleList[goodsIndex].GoodsPrice;
                                        this.commonUtil.MakeSureScaleAndAlign(PackageListPriceNode.attrs, this.pi);
                                        this.PrintStrLine(PackageListPriceNode);
                                    }
                                    //折前总价打印
                                    if (goodsIndex > 0 && PackageListPriceSumNode != null)
                                    {
                                        PackageListPriceSumNode.value = this.saleList[goodsIndex].OriginalPriceSum;
                                        this.commonUtil.MakeSureScaleAndAlign(PackageListPriceSumNode.attrs, this.pi);
                                        this.PrintStrLine(PackageListPriceSumNode);
                                    }
                                    //会员价打印
                                    if (goodsIndex > 0 && PackageVipPriceSumNode != null && !string.IsNullOrEmpty(this.saleList[goodsIndex].GoodsVipPrice))
                                    {
                                        PackageVipPriceSumNode.value = this.saleList[goodsIndex].GoodsVipPrice;
                                        this.commonUtil.MakeSureScaleAndAlign(PackageVipPriceSumNode.attrs, this.pi);
                                        this.PrintStrLine(PackageVipPriceSumNode);
                                    }
                                    //单品优惠打印
                                    if (goodsIndex > 0 && discountNode != null && !string.IsNullOrEmpty(this.saleList[goodsIndex].DscTotal))
                                    {
                                        discountNode.value = this.saleList[goodsIndex].DscTotal;
                                        this.commonUtil.MakeSureScaleAndAlign(discountNode.attrs, this.pi);
                                        this.PrintStrLine(discountNode);
                                    }
                                    //重量打印
                                    if (goodsIndex > 0 && weighNode != null && !string.IsNullOrEmpty(this.saleList[goodsIndex].GoodTare))
                                    {
                                        // Weight gets a "kg" suffix and is printed only when
                                        // GoodTare is non-empty.
                                        weighNode.value = this.saleList[goodsIndex].GoodTare + "kg";
                                        this.commonUtil.MakeSureScaleAndAlign(weighNode.attrs, this.pi);
                                        this.PrintStrLine(weighNode);
                                    }
                                }
                                //赠菜原因
                                if (goodsIndex > 0 && !string.IsNullOrEmpty(saleList[goodsIndex].GiveReason))
                                {
                                    // The gift reason is wrapped over the full child width,
                                    // left-aligned. Each segment first gets a scale call with an
                                    // empty font and null attrs instead of any template attrs.
                                    string GiveReason = "[赠送]原因：" + this.saleList[goodsIndex].GiveReason;
                                    this.commonUtil.MakeSureScaleAndAlign(null, pi);
                                    var context = commonUtil.NewHandelStrCol(pi.Real_Width_Childs, GiveReason, pi, "left", true);
                                    for (int i = 0; i < context.Count; i++)
                                    {
                                        commonUtil.NewMakeSureScaleAndAlign("", null, this.pi);
                                        this.NewPrintColStr(context[i], pi, true);
                                    }
                                }
                            }
                            //备注
                            if (goodsIndex > 0 && remarkNode != null)
                            {
                                this.commonUtil.MakeSureScaleAndAlign(remarkNode.attrs, this.pi);
                                if (!string.IsNullOrEmpty(this.saleList[goodsIndex].Note)) //菜品备注
                                {
                                    var context = commonUtil.NewHandelStrCol(pi.Real_Width_Childs, this.saleList[goodsIndex].Note, pi, remarkNode.attrs.align, true);
                                    if (context.Count > 0)
                                    {
                                        WriteBlankLine(remarkNode.attrs.spaceTop);
                                    }
                                    for (int i = 0; i < context.Count; i++)
                                    {
                                        this.commonUtil.NewMakeSureScaleAndAlign(remarkNode.attrs.font, remarkNode.attrs, pi);
                                        this.NewPrintColStr(context[i], pi, true);
                                    }
                                    if (remarkNode.attrs.lineBottom && context.Count > 0)
                                    {
                                        this.WirteWithNewLine(this.pi.Bottom_Line);
                                    }
                                }
                            }
                            #endregion
                            #region 特殊处理
                            // On the last consecutive retail child of a package (the end of the
                            // list, a next entry that is not retail, or a different PackageId),
                            // the values stashed from its parent are printed. The two price lines
                            // appear whenever their elements are shown. Member price, discount and
                            // weight appear only when the stashed value is non-empty.
                            if (saleList[goodsIndex].isPackageRetail && saleList[goodsIndex].PackageId > 0)
                            {
                                if (isTag)
                                {
                                    //不能为子套餐的最后一行 才能打印
                                    if (goodsIndex == saleList.Count - 1 || (!saleList[goodsIndex + 1].isPackageRetail || (saleList[goodsIndex + 1].isPackageRetail && saleList[goodsIndex + 1].PackageId != saleList[goodsIndex].PackageId)))
                                    {
                                        //折前单价打印
                                        if (goodsIndex > 0 && PackageListPriceNode != null)
                                        {
                                            PackageListPriceNode.value = GoodsPrice;
                                            this.commonUtil.MakeSureScaleAndAlign(PackageListPriceNode.attrs, this.pi);
                                            this.PrintStrLine(PackageListPriceNode);
                                        }
                                        //折前总价打印
                                        if (goodsIndex > 0 && PackageListPriceSumNode != null)
                                        {
                                            PackageListPriceSumNode.value = OriginalPriceSum;
                                            this.commonUtil.MakeSureScaleAndAlign(PackageListPriceSumNode.attrs, this.pi);
                                            this.PrintStrLine(PackageListPriceSumNode);
                                        }
                                        //会员价打印
                                        if (goodsIndex > 0 && PackageVipPriceSumNode != null && !string.IsNullOrEmpty(vipPriceSum))
                                        {
                                            PackageVipPriceSumNode.value = vipPriceSum;
                                            this.commonUtil.MakeSureScaleAndAlign(PackageVipPriceSumNode.attrs, this.pi);
                                            this.PrintStrLine(PackageVipPriceSumNode);
                                        }
                                        //单品优惠打印
                                        if (goodsIndex > 0 && discountNode != null && !string.IsNullOrEmpty(DscTotal))
                                        {
                                            discountNode.value = DscTotal;
                                            this.commonUtil.MakeSureScaleAndAlign(discountNode.attrs, this.pi);
                                            this.PrintStrLine(discountNode);
                                        }
                                        //重量提示打印
                                        if (goodsIndex > 0 && weighNode != null && !string.IsNullOrEmpty(GoodTare))
                                        {
                                            weighNode.value = GoodTare + "kg";
                                            this.commonUtil.MakeSureScaleAndAlign(weighNode.attrs, this.pi);
                                            this.PrintStrLine(weighNode);
                                        }
                                        // The stash is cleared so the next package cannot reuse
                                        // values from this one.
                                        GoodTare = vipPriceSum = OriginalPriceSum = GoodsPrice = DscTotal = string.Empty;
                                    }
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Only the goods list stops here. PrintExe goes on with the following elements and
                // the cut.
                _log.Error("打印商品明细出错。", ex);
            }
        }
        /// <summary>
        /// 退菜小票的打印
        /// </summary>
        public virtual void PrintRefundGoodsList(List<CustomizeSettlementTemplate> childs_list)
        {
            //组装退菜信息列表
            pi.Count_Col = childs_list.Count;
            // Name and count split the child width 70% and 25%. For example, width 32 gives 22.4
            // and 8.0, and the remaining 5% is never filled. Count_Col is set just above from the
            // number of child templates.
            float w1 = pi.Real_Width_Childs * 0.70f;//退菜名称的显示宽度(70%)
            float w2 = pi.Real_Width_Childs * 0.25f;//退菜份数显示的宽度(25%)
            bool isWarp = false;//折行正常组装退菜品项名
            List<string> item_list = new List<string>();//退菜信息：名称列表
            List<string> remark_list = new List<string>();//退菜信息：备注列表
            List<string> num_list = new List<string>();//退菜份数
            string tmp_num;
            //分类打印..以菜品明细菜品名称宽度作为依据
            for (int i = 0; i < refundList.Count; i++)
            {
                // Detail rows get an "i." prefix unless the name already starts with it, checked
                // by its first two characters or by the text before the first dot. For example, at
                // i = 3, "3.鱼" is kept and "鱼" becomes "3.鱼". The refundList entries are modified
                // in place.
                if (i != 0)
                {
                    if (refundList[i].GoodsName != null && refundList[i].GoodsName.Length > 2
                        && (refundList[i].GoodsName.Substring(0, 2) == i.ToString() + "." || refundList[i].GoodsName.Split('.')[0] == i.ToString()))
                    {
                        refundList[i].GoodsName = refundList[i].GoodsName;
                    }
                    else
                    {
                        refundList[i].GoodsName = string.Format("{0}.{1}", i, refundList[i].GoodsName);
                    }
                }
                //退菜备注：ReFuseReason
                //过滤单一菜品的备注
                bool iiss = false;
                // iiss marks the caption row (i == 0). Its negation is passed as the flag argument
                // to every scale and alignment call for that row.
                if (i == 0)
                {
                    iiss = true;
                }
                for (int k = 0; k < childs_list.Count; k++)
                {
                    //退菜名字显示换行、不换行
                    if (childs_list[k].id == "refund-list-name" && i > 0)
                    {
                        this.commonUtil.MakeSureScaleAndAlign(childs_list[k].attrs, pi, !iiss);
                        item_list = this.commonUtil.handleNameColStr(w1, refundList[i].GoodsName, childs_list[k].attrs.align, pi, ref isWarp);
                        if (isWarp)
                        {
                            this.PrintOverrunNameCol(item_list, childs_list[k].attrs);//手工处理打印
                            item_list = new List<string>();
                        }
                    }
                    else if (childs_list[k].id == "refund-list-name")
                    {
                        this.commonUtil.MakeSureScaleAndAlign(childs_list[k].attrs, this.pi, !iiss);
                        item_list = this.commonUtil.handelStrCol(w1, refundList[i].GoodsName, pi, childs_list[k].attrs.align, iiss);
                    }
                    else if (childs_list[k].id == "refund-list-count")
                    {
                        // The count is prefixed with two spaces before being wrapped to the 25%
                        // width.
                        tmp_num = "  " + refundList[i].Count;
                        this.commonUtil.MakeSureScaleAndAlign(childs_list[k].attrs, this.pi, !iiss);
                        num_list = this.commonUtil.handelStrCol(w2, tmp_num, pi, childs_list[k].attrs.align, iiss);
                    }
                }
                // remark_list holds at most one note, and only when printSingleNote is set and the
                // entry has a Note.
                remark_list.Clear();
                if (printSingleNote && !string.IsNullOrEmpty(refundList[i].Note)) //单菜品备注
                {
                    remark_list.Add(refundList[i].Note);
                }
                // Unit, price, revised price and subtotal are passed as empty lists, so each
                // physical line holds only the name and count, and isRefund selects the refund
                // padding.
                this.PrintOtherAllCol(item_list, num_list, new List<string>(), new List<string>(), new List<string>(), new List<string>(), childs_list, iiss, true);
                if (remark_list.Count > 0) //备注打印：处理的第一条备注
                {
                    // The note is printed through the dish-comment element of the unsorted
                    // printList, whether or not it is shown, and its value is overwritten. Without
                    // that element the note is dropped.
                    CustomizeSettlementTemplate singleNote = this.printList.Find(x => x.id == "dish-comment");
                    if (singleNote != null)
                    {
                        singleNote.value = remark_list[0];
                        this.commonUtil.MakeSureScaleAndAlign(singleNote.attrs, this.pi);
                        this.PrintStrLine(singleNote);
                    }
                }
            }
        }
        /// <summary>
        /// 套打多列同行打印主方法
        /// </summary>
        /// <param name="model">模块数据</param>
        /// <param name="multipleColumnList">多列打印列表数据（注意:设置宽度会把列表改为绝对宽度）</param>
        /// <param name="g">生成Image</param>
        /// <param name="colWidth">列宽数组:指的是设置的值(相对值，最后会自动换算为绝对值)</param>
        /// <param name="isTitle">是否标题位置</param>
        public virtual void PrintMultipleColumns(CustomizeSettlementTemplate model, List<CustomizeSettlementTemplate> multipleColumnList, Graphics g, bool isTitle, params int[] colWidth)
        {
            // Lays out a grid: each element in multipleColumnList becomes one cell padded with
            // spaces to its share of the width, and cells are written a row at a time. Outside
            // caption mode, the model's own text and value are printed first as a heading line.
            if (!isTitle && model != null && !string.IsNullOrWhiteSpace(model.text + model.value)) //控制自身的对齐、缩放标志位
            {
                this.SendDate(cmdUtil.ClearBuffer);
                this.SendDate(commonUtil.GetScaleCmdBuffer(pi.Scale_X, pi.Scale_Y, pi.Scale_XY, cmdUtil));
                this.WirteWithNewLine(model.text + model.value);
                Console.WriteLine(model.text + model.value);
                this.NewRow();
            }
            // Visible titles become a caption row with the same column weights, printed by a
            // recursive call with isTitle true. That call skips the heading and its own titles.
            if (!isTitle && model.titles != null && model.titles.Count > 0) //标题
            {
                this.PrintMultipleColumns(model, model.titles.FindAll(title => title.show), g, true, colWidth);
            }
            // With no weights, only the heading and caption row are printed.
            if (colWidth.Length == 0) { return; }
            //字段注入--隐藏列注入
            multipleColumnList = JsonUtil.CloneList(multipleColumnList);
            //1、原列宽：解决最后一个误差问题
            int colCount = colWidth.Length; //列数
            // total is the sum of the weights, and paperWidth is the printable width with both
            // margins removed.
            float total = colWidth.Sum(); //最大绝对值
            int paperWidth = (int)(pi.Paper_Width_Px - pi.Real_Left_Margin * 2); //纸张的绝对宽度
                                                                                 //绝对值列宽
            int[] colWidthIntArr = colWidth.Select(col => ((int)((col / total) * paperWidth))).ToArray();
            // The last column absorbs the truncation loss. For example, weights [1,1,1] on 380
            // pixels give 126 each, summing to 378, so the last column becomes 128.
            colWidthIntArr[colCount - 1] = (paperWidth - colWidthIntArr.Sum()) + colWidthIntArr[colCount - 1];
            //占比列宽
            double[] colWidthArr = colWidth.Select(col => (double)col / total).ToArray();
            // Fractional shares get the same fix, so they add up to 1 and the last share takes the
            // rounding remainder.
            colWidthArr[colCount - 1] = 1 - colWidthArr.Sum() + colWidthArr[colCount - 1];
            //2、生成图片处理
            SizeF sizef = commonUtil.GetSignleFontSize(g, pi.Font_Standard);
            int overrunWidth = (int)Math.Ceiling(pi.Overrun_Width_Px);//超宽的字符串
            int col = 0;
            //虚拟列：用于多个项为空
            CustomizeSettlementTemplate[] fakeColNodeArr = multipleColumnList.Take(colCount).Select(item =>
            {
                CustomizeSettlementTemplate fakeCol = JsonUtil.DeepCopy(item);
                fakeCol.text = string.Empty;
                fakeCol.value = string.Empty;
                fakeCol.IsPlaceholder = true;
                return fakeCol;
            }).ToArray();
            List<PrintContent> printContentList = new List<PrintContent>();
            bool isPrintBotoomLine = false;
            List<CustomizeSettlementTemplate> tempRowList = new List<CustomizeSettlementTemplate>();
            for (int i = 0; i < multipleColumnList.Count; i++)
            {
                CustomizeSettlementTemplate tempColModel = multipleColumnList[i];
                this.commonUtil.MakeSureScaleAndAlign(tempColModel.attrs, this.pi);
                //多行打印元素
                bool isMultiPrintItem = commonUtil.MultiPrintItemHandler(ref multipleColumnList, ref tempColModel, fakeColNodeArr, colWidthIntArr, col, overrunWidth, sizef, i, g, pi.Font_Standard, pi.Scale_X);
                //处理列格式
                string curColText = string.IsNullOrEmpty(tempColModel.text) ? tempColModel.value : tempColModel.text; //注意:只以text作为显示字段，不要使用其他
                if (curColText == null)
                {
                    curColText = string.Empty;
                }
                // Width is measured at the larger of Scale_X and Scale_XY, so a double-width cell
                // needs less padding.
                double txtWidth = commonUtil.GetStringLength(curColText, Math.Max(pi.Scale_X, pi.Scale_XY));
                int fillCount = 0;
                // In the last column, padding is the full-row space count minus the truncated
                // count of the preceding share, minus the text width, rounded away from zero. This
                // makes the row end flush. Other columns truncate their share's count minus the
                // text width.
                if ((col + 1) % colCount == 0)//如果为本行最后一列减少系统以为是满行产生的误差
                {
                    fillCount = (int)Math.Round(pi.GetColumnFullSpaceCount(1) - (int)pi.GetColumnFullSpaceCount(1 - colWidthArr[col]) - txtWidth, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    fillCount = (int)(pi.GetColumnFullSpaceCount(colWidthArr[col]) - txtWidth);
                }
                if (isMultiPrintItem && !string.IsNullOrWhiteSpace(curColText))
                {
                    // A multi-line item with text is padded to 0.8 of the row width instead of its
                    // column share.
                    fillCount = (int)(pi.GetColumnFullSpaceCount(0.8) - txtWidth);//更新多行打印元素宽度，少一行
                }
                // Text wider than its column gets no padding; it is not cut.
                fillCount = fillCount > 0 ? fillCount : 0;
                // The scale command is taken from pi as it stands after this cell's scale and
                // alignment call, and is sent again before each non-blank piece.
                PrintContent printContent = new PrintContent(commonUtil.GetScaleCmdBuffer(pi.Scale_X, pi.Scale_Y, pi.Scale_XY, cmdUtil));
                if (tempColModel.attrs != null) //警告!!!--用所有单个的对当前多列打印的是不正确的
                {
                    //1、标题部分：指的是自定义标签
                    //2、组装列对齐部分
                    switch (tempColModel.attrs.align)
                    {
                        // The leading side gets the larger half. For example, with fill 5, there
                        // are 3 spaces before the trimmed text and 2 after.
                        case "center":
                            int fillLeftCount0 = (int)(fillCount / 2);
                            printContent.Content.Add(new string(' ', fillCount - fillLeftCount0));
                            printContent.Content.Add(curColText.Trim());
                            printContent.Content.Add(new string(' ', fillLeftCount0));
                            break;
                        // Right alignment puts all padding before the trimmed text and none after
                        // it.
                        case "right":
                            printContent.Content.Add(new string(' ', fillCount));
                            printContent.Content.Add(curColText.Trim());
                            break;
                        default://左对齐:要特别处理的，分离前导空格
                            // Left alignment, also used for unknown align values, keeps the
                            // original leading spaces and shortens the trailing padding by their
                            // length. For example, "  ab" with fill 6 becomes "  ", "ab" and 4
                            // spaces. Empty or blank text fails the match, leaving only fill
                            // spaces.
                            Match mat = System.Text.RegularExpressions.Regex.Match(curColText, @"^(?<empty>\s*)(?<string>\S+.*)");
                            printContent.Content.Add(mat.Groups["empty"].Value);//原始前导空格
                            printContent.Content.Add(mat.Groups["string"].Value);//原始文本
                            int fillLeftCount = fillCount - mat.Groups["empty"].Value.Length;
                            fillLeftCount = fillLeftCount < 0 ? 0 : fillLeftCount;
                            printContent.Content.Add(new string(' ', fillLeftCount));
                            break;
                    }
                }
                else
                {
                    // Without attrs, the cell is laid out exactly as with left alignment.
                    Match mat = System.Text.RegularExpressions.Regex.Match(curColText, @"^(?<empty>\s*)(?<string>\S+.*)");
                    printContent.Content.Add(mat.Groups["empty"].Value);//原始前导空格
                    printContent.Content.Add(mat.Groups["string"].Value);//原始文本
                    int fillLeftCount = fillCount - mat.Groups["empty"].Value.Length;
                    fillLeftCount = fillLeftCount < 0 ? 0 : fillLeftCount;
                    printContent.Content.Add(new string(' ', fillLeftCount));
                }
                //3、添加列:注意不换行，否则就复原了
                printContentList.Add(printContent);
                // The column index wraps at colCount. Whenever it returns to 0, a full row has
                // been collected and is sent out. Items after the last full row are sent after
                // the loop.
                col = (col + 1) % colCount;
                if (col == 0)//输出已经添加的Content行
                {
                    //按行输出，后续可以考虑直接按列打印
                    printContentList.ForEach(pc => //这个可以实现多行文本打印
                    {
                        // Blank pieces are preceded by the HW command and text pieces by the
                        // cell's scale command, so padding is not enlarged along with scaled text.
                        // NewRow ends the physical row.
                        pc.Content.ForEach(pcc => //实现空白列不缩放打印
                        {
                            if (string.IsNullOrWhiteSpace(pcc))
                            {
                                SendDate(cmdUtil.HW);
                            }
                            else
                            {
                                SendDate(pc.ScaleCommand);
                            }
                            this.WirteWithNewLine(pcc, false);
                            Console.Write(pcc);
                        });
                    });
                    NewRow();
                    Console.Write("\r\n");
                    printContentList.Clear();//数据打印过了，清空
                                             //4、画底线
                    int tempStartIndex = i - colCount + 1;
                    tempRowList.Clear();
                    // For example, with 2 columns and 4 items, the row ending at i = 1 is checked
                    // (0 + 2 < 4), but the row ending at i = 3 is not (2 + 2 < 4 is false).
                    if (tempStartIndex >= 0 && tempStartIndex + colCount < multipleColumnList.Count())
                    {
                        for (int j = 0; j < colCount; j++)
                        {
                            tempRowList.Add(multipleColumnList[tempStartIndex + j]);
                        }
                        isPrintBotoomLine = PosCustomizePrintCommonUtil.NeedPrintLineBottom(tempRowList.ToArray());
                        if (isPrintBotoomLine)
                        {
                            this.WirteWithNewLine(this.pi.Bottom_Line);
                            Console.WriteLine(pi.Bottom_Line);
                        }
                    }
                }
            }
            // A partial last row is written as it stands, with no placeholder cells for the
            // missing columns and no per-row separator check.
            if (printContentList.Count > 0)
            {
                printContentList.ForEach(pc => pc.Content.ForEach(pcc =>
                {
                    if (string.IsNullOrWhiteSpace(pcc)) { SendDate(cmdUtil.HW); } else { SendDate(pc.ScaleCommand); }
                    this.WirteWithNewLine(pcc, false);
                }));
                NewRow();
                printContentList.Clear();
            }
            // The model's own separator is added unless the most recently checked row already
            // printed one.
            if (!isTitle && !isPrintBotoomLine && model.attrs != null)
            {
                if (model.attrs.lineBottom || model.attrs.lineBottom1)
                {
                    this.WirteWithNewLine(this.pi.Bottom_Line);
                    Console.WriteLine(this.pi.Bottom_Line);
                }
            }
        }
        /// <summary>
        /// 菜品打印:非名称列
        /// </summary>
        public virtual void PrintOtherAllCol(List<string> name_list, List<string> count_list, List<string> unit_list, List<string> price_list, List<string> revisedPrice_list, List<string> subtotal_list, List<CustomizeSettlementTemplate> childTemplates, bool isTitle, bool isRefund = false)
        {
            //为了保证菜品名字不缺失
            int maxRow = new List<int>() { name_list.Count, count_list.Count, unit_list.Count, price_list.Count, revisedPrice_list.Count, subtotal_list.Count }.Max();
            // The number of physical lines is the longest list. For example, a name wrapped onto 2
            // lines with a single count gives 2 lines, where the second holds only the name
            // segment.
            for (int i = 0; i < maxRow; i++)
            {
                this.SendDate(cmdUtil.ClearBuffer);
                //保持整体宽度一致，同时平移对齐方式 从左向右对齐
                string strOther = "";
                //菜品名称
                if (name_list.Count > i)
                {
                    // Templates are looked up again on every line. The name falls back to
                    // refund-list-name and the count to refund-list-count. Unit, unit price and
                    // revised price have no fallback, so their templates must exist whenever their
                    // lists are non-empty.
                    CustomizeSettlementTemplate nameNode = childTemplates.Find(x => x.id == "dish-name");
                    if (nameNode == null) //兼容套餐退单
                    {
                        nameNode = childTemplates.Find(x => x.id == "refund-list-name");
                    }
                    Attrs attr = nameNode.attrs;
                    this.commonUtil.MakeSureScaleAndAlign(attr, pi, !isTitle);
                    this.PrintColStr(name_list[i], pi);
                }
                else //填充空白以保持格式规整
                {
                    // A missing name segment is carried forward as padding, and the next cell
                    // actually printed receives it as a prefix. An empty list adds no padding at
                    // all.
                    strOther += pi.Space_Col_Full;
                    if (isRefund)
                    {
                        // In refund mode the name padding is Space_Col_Refund instead of
                        // Space_Col_Full. This also covers a wrapped refund name whose list was
                        // emptied after printing.
                        strOther = pi.Space_Col_Refund;
                    }
                }
                //数量、单位
                if (count_list.Count > 0)
                {
                    if (count_list.Count > i)
                    {
                        CustomizeSettlementTemplate countNode = childTemplates.Find(x => x.id == "dish-count");
                        if (countNode == null) //兼容套餐退单
                        {
                            countNode = childTemplates.Find(x => x.id == "refund-list-count");
                        }
                        Attrs attr = countNode.attrs;
                        this.commonUtil.MakeSureScaleAndAlign(attr, pi, !isTitle);
                        this.PrintColStr(strOther + count_list[i], pi);
                        strOther = "";
                    }
                    else
                    {
                        strOther += pi.Space_Col_Full;
                    }
                }
                if (unit_list.Count > 0)
                {
                    if (unit_list.Count > i)
                    {
                        Attrs attr = childTemplates.Find(x => x.id == "dish-unit").attrs;
                        this.commonUtil.MakeSureScaleAndAlign(attr, pi, !isTitle);
                        this.PrintColStr(strOther + unit_list[i], pi);
                        strOther = "";
                    }
                    else
                    {
                        strOther += pi.Space_Col_Full;
                    }
                }
                //单价
                if (price_list.Count > 0)
                {
                    if (price_list.Count > i)
                    {
                        Attrs attr = childTemplates.Find(x => x.id == "dish-univalent").attrs;
                        this.commonUtil.MakeSureScaleAndAlign(attr, pi, !isTitle);
                        this.PrintColStr(strOther + price_list[i], pi);
                        strOther = "";
                    }
                    else
                    {
                        strOther += pi.Space_Col_Full;
                    }
                }
                //折前单价
                if (revisedPrice_list.Count > 0)
                {
                    if (revisedPrice_list.Count > i)
                    {
                        Attrs attr = childTemplates.Find(x => x.id == "dish-revisedPrice").attrs;
                        this.commonUtil.MakeSureScaleAndAlign(attr, pi, !isTitle);
                        this.PrintColStr(strOther + revisedPrice_list[i], pi);
                        strOther = "";
                    }
                    else
                    {
                        strOther += pi.Space_Col_Full;
                    }
                }
                //小计
                if (subtotal_list.Count > 0 && subtotal_list.Count > i)
                {
                    CustomizeSettlementTemplate totalNode = childTemplates.Find(x => x.id == "dish-actualPrice");
                    // Without a dish-actualPrice template, a fresh Attrs is used, so refund
                    // children without that id still get a scale call.
                    Attrs attr = totalNode == null ? new Attrs() : totalNode.attrs;
                    this.commonUtil.MakeSureScaleAndAlign(attr, pi, !isTitle);
                    this.PrintColStr(strOther + subtotal_list[i], pi);
                }
                // An empty WriteCol with a newline ends the physical line through NewRow.
                this.WriteCol(string.Empty, true);
            }
        }
        /// <summary>
        /// 菜品打印:非名称列(新)
        /// </summary>
        public virtual void NewPrintOtherAllCol(CustomizeSettlementTemplate disGoodsNode, List<string> name_list, List<string> count_list, List<string> unit_list, List<string> price_list, List<string> subtotal_list, List<CustomizeSettlementTemplate> childTemplates, string capFont, string detailFont, bool nameOneLine, bool totalOneLine, bool isTitle, bool isRefund = false)
        {
            // One-line columns are left out of the line count because they are printed separately,
            // before and after the grid.
            List<int> maxRow_Arr = new List<int>();
            if (!nameOneLine)
            {
                maxRow_Arr.Add(name_list.Count);
            }
            maxRow_Arr.Add(count_list.Count);
            maxRow_Arr.Add(unit_list.Count);
            maxRow_Arr.Add(price_list.Count);
            if (!totalOneLine)
            {
                maxRow_Arr.Add(subtotal_list.Count);
            }
            int maxRow = maxRow_Arr.Max();
            // As in the caller, the copy without the one-line columns supplies the fonts and the
            // spacing source, and the template is left unchanged.
            List<CustomizeSettlementTemplate> childList = JsonUtil.DeepCopy(childTemplates);
            if (nameOneLine)
            {
                childList.RemoveAll(x => x.id == "dish-name");
            }
            if (totalOneLine)
            {
                childList.RemoveAll(x => x.id == "dish-actualPrice");
            }
            CustomizeSettlementTemplate attr = childList.FirstOrDefault();
            int spaceTop = 0;
            bool lineBottom = false;
            if (attr != null)
            {
                // Caption rows take spaceTop and lineBottom from the dish-goods element. Detail
                // rows take spaceTop1 from the first column and lineBottom from the last shown
                // column, or lineBottom1 of the first column when none is shown.
                if (isTitle)
                {
                    spaceTop = disGoodsNode.attrs.spaceTop;
                    lineBottom = disGoodsNode.attrs.lineBottom;
                }
                else
                {
                    spaceTop = attr.attrs.spaceTop1; //明细不会和标题的spaceTop属性重叠而多行
                    CustomizeSettlementTemplate lastAttr = childList.FindLast(p => p.show);
                    if (lastAttr != null)
                    {
                        lineBottom = lastAttr.attrs.lineBottom;
                    }
                    else
                    {
                        lineBottom = attr.attrs.lineBottom1;
                    }
                }
            }
            // The one-line name is printed before the grid, one segment per line, with the caption
            // or detail font. The caller passes an empty list for the caption row, so nothing
            // appears for it.
            if (nameOneLine)//品名显示在第一行
            {
                CustomizeSettlementTemplate nameNode = childTemplates.Find(x => x.id == "dish-name");
                if (nameNode == null) //兼容套餐退单
                {
                    nameNode = childTemplates.Find(x => x.id == "refund-list-name");
                }
                Attrs attrName = nameNode.attrs;
                if (name_list.Count > 0)
                {
                    this.WriteBlankLine(attrName.spaceTop1);
                }
                for (int i = 0; i < name_list.Count; i++)
                {
                    if (isTitle)
                    {
                        this.commonUtil.NewMakeSureScaleAndAlign(attrName.font, attrName, pi);
                    }
                    else
                    {
                        this.commonUtil.NewMakeSureScaleAndAlign(attrName.font1, attrName, pi);
                    }
                    this.NewPrintColStr(name_list[i], pi, isLastCol: true);
                }
                if (name_list.Count > 0 && attrName.lineBottom1) //商品打印完成换行
                {
                    this.WirteWithNewLine(this.pi.Bottom_Line);
                }
            }
            // Top spacing is written only when the grid has at least one line.
            if (maxRow > 0)
            {
                this.WriteBlankLine(spaceTop);
            }
            for (int i = 0; i < maxRow; i++)
            {
                this.SendDate(cmdUtil.ClearBuffer);
                //保持整体宽度一致，同时平移对齐方式 从左向右对齐
                string strOther = "";
                //菜品名称
                if (!nameOneLine && name_list.Count > 0)
                {
                    if (name_list.Count > i)
                    {
                        strOther += name_list[i];
                    }
                    else
                    {
                        // A column that has run out of segments is padded with its first segment
                        // with its characters replaced by spaces, so the columns after it stay
                        // aligned.
                        strOther += commonUtil.ReplaceCharsWithSpaces(name_list[0]);
                    }
                }
                //数量
                if (count_list.Count > 0)
                {
                    if (count_list.Count > i)
                    {
                        strOther += count_list[i];
                    }
                    else
                    {
                        strOther += commonUtil.ReplaceCharsWithSpaces(count_list[0]);
                    }
                }
                //单位
                if (unit_list.Count > 0)
                {
                    if (unit_list.Count > i)
                    {
                        strOther += unit_list[i];
                    }
                    else
                    {
                        strOther += commonUtil.ReplaceCharsWithSpaces(unit_list[0]);
                    }
                }
                //单价
                if (price_list.Count > 0)
                {
                    if (price_list.Count > i)
                    {
                        strOther += price_list[i];
                    }
                    else
                    {
                        strOther += commonUtil.ReplaceCharsWithSpaces(price_list[0]);
                    }
                }
                //小计
                if (!totalOneLine && subtotal_list.Count > 0)
                {
                    if (subtotal_list.Count > i)
                    {
                        strOther += subtotal_list[i];
                    }
                    else
                    {
                        strOther += commonUtil.ReplaceCharsWithSpaces(subtotal_list[0]);
                    }
                }
                //改预览位置到里面，就是没有值就不打印换行
                if (!string.IsNullOrEmpty(strOther))
                {
                    // The whole line is written in one call with the first column's attrs. Lines
                    // that come out empty skip the write but still get a line end.
                    if (isTitle)
                    {
                        this.commonUtil.NewMakeSureScaleAndAlign(capFont, attr.attrs, pi);
                    }
                    else
                    {
                        this.commonUtil.NewMakeSureScaleAndAlign(detailFont, attr.attrs, pi);
                    }
                    // AlignType stays 0 on the shared pi after this call, until a later scale and
                    // alignment call sets it again.
                    pi.AlignType = 0; //统一改为左对齐解决空格打印问题 
                    this.NewPrintColStr(strOther, pi);
                }
                // This line end is written even when strOther is empty, which then produces a
                // blank line.
                this.WriteCol(string.Empty, true);
            }
            if (maxRow > 0 && lineBottom)
            {
                this.WirteWithNewLine(this.pi.Bottom_Line);
            }
            // The one-line subtotal is printed after the grid with font1, followed by a separator
            // when lineBottom is set. The inner check in the loop is always true.
            if (totalOneLine)//总价显示在最后一行
            {
                CustomizeSettlementTemplate totalNode = childTemplates.Find(x => x.id == "dish-actualPrice");
                Attrs attrTotal = totalNode == null ? new Attrs() : totalNode.attrs;
                if (subtotal_list.Count > 0)
                {
                    this.WriteBlankLine(attrTotal.spaceTop1);
                }
                for (int i = 0; i < subtotal_list.Count; i++)
                {
                    if (subtotal_list.Count > i)
                    {
                        this.commonUtil.NewMakeSureScaleAndAlign(attrTotal.font1, attrTotal, pi);
                        this.NewPrintColStr(subtotal_list[i], pi, isLastCol: true);
                    }
                }
                if (subtotal_list.Count > 0 && attrTotal.lineBottom) //商品打印完成换行
                {
                    this.WirteWithNewLine(this.pi.Bottom_Line);
                }
            }
        }
        /// <summary>
        /// 打印超宽的列
        /// </summary>
        /// <param name="curr_name_list"></param>
        /// <param name="attrs"></param>
        public virtual void PrintOverrunNameCol(List<string> curr_name_list, Attrs attrs)
        {
            // Each segment gets a scale call with the flag set to true. Only the last segment ends
            // the line; earlier ones are sent back to back with no line end between them.
            for (int i = 0; i < curr_name_list.Count; i++)
            {
                this.commonUtil.MakeSureScaleAndAlign(attrs, this.pi, true);
                // Only the final segment is passed true, so NewRow is written exactly once per
                // name.
                if (i == curr_name_list.Count - 1)
                {
                    this.PrintNameCol(curr_name_list[i], true);
                }
                else
                {
                    this.PrintNameCol(curr_name_list[i], false);
                }
            }
        }
        /// <summary>
        /// 自定义打印-新修改1.当前列
        /// </summary>
        /// <param name="printStr">打印的文本</param>
        /// <param name="pi">打印机数据</param>
        /// <param name="isLastCol">是否为最后一列:如果是最后一列进行换行</param>
        public virtual void NewPrintColStr(string printStr, PosPrinterInfo pi, bool isLastCol = false)
        {
            // An empty string writes nothing at all, not even the line end that isLastCol asks
            // for.
            if (!string.IsNullOrEmpty(printStr))
            {
                this.SendDate(cmdUtil.ClearBuffer);
                // The checks run in a fixed order: Scale_XY 3, then Scale_XY 2, Scale_X 2, Scale_Y
                // 2, and otherwise HW. A combined scale therefore wins over a single-axis one.
                if (pi.Scale_XY == 3)
                {
                    this.SendDate(cmdUtil.HW3);
                }
                else if (pi.Scale_XY == 2)
                {
                    this.SendDate(cmdUtil.HW2);
                }
                else if (pi.Scale_X == 2)
                {
                    this.SendDate(cmdUtil.W2);
                }
                else if (pi.Scale_Y == 2)
                {
                    this.SendDate(cmdUtil.H2);
                }
                else
                {
                    this.SendDate(cmdUtil.HW);
                }
                this.WriteCol(printStr);
                // WriteNormalCol sends HW after the cell, so the scale does not carry over into
                // the next write, and then adds the optional line end.
                this.WriteNormalCol(string.Empty, isLastCol);
            }
        }
        /// <summary>
        /// 自定义打印-原打印方法
        /// </summary>
        /// <param name="printStr">打印的文本</param>
        /// <param name="pi">打印机数据</param>
        /// <param name="isLastCol">是否为最后一列:如果是最后一列进行换行</param>
        public virtual void PrintColStr(string printStr, PosPrinterInfo pi, bool isLastCol = false)
        {
            // Splits the text into leading spaces (qian), the first run of non-spaces (mid) and
            // the rest (hou). Only mid is scaled. For example, "  12.00 元" becomes "  ", "12.00"
            // and " 元".
            if (!string.IsNullOrEmpty(printStr))
            {
                int s = 0;
                int n = printStr.Length;
                bool flag = false;
                for (int i = 0; i < printStr.Length; i++)
                {
                    if (printStr[i] != ' ' && !flag)
                    {
                        s = i;
                        flag = true;
                    }
                    if (flag && printStr[i] == ' ')
                    {
                        n = i;
                        break;
                    }
                }
                // When the text is all spaces, s stays 0 and n stays the length, so qian is empty
                // and the whole string goes into mid.
                string qian = printStr.Substring(0, s);
                string mid = printStr.Substring(s, n - s);
                string hou = printStr.Substring(n);
                if (!string.IsNullOrEmpty(qian))
                {
                    this.WriteNormalCol(qian, false);
                }
                // Uses the same scale selection order as NewPrintColStr. The rest of the text is
                // written at normal size through WriteNormalCol.
                if (pi.Scale_XY == 3)
                {
                    this.SendDate(cmdUtil.HW3);
                }
                else if (pi.Scale_XY == 2)
                {
                    this.SendDate(cmdUtil.HW2);
                }
                else if (pi.Scale_X == 2)
                {
                    this.SendDate(cmdUtil.W2);
                }
                else if (pi.Scale_Y == 2)
                {
                    this.SendDate(cmdUtil.H2);
                }
                else
                {
                    this.SendDate(cmdUtil.HW);
                }
                this.WriteCol(mid);
                if (!string.IsNullOrEmpty(hou))
                {
                    this.WriteNormalCol(hou, false);
                }
                this.WriteNormalCol(string.Empty, isLastCol);
            }
        }
        /// <summary>
        /// 菜品名称打印 前缀+超长name部分+后缀为正常格式化默认使用 只用于整个菜品List中只有name过长需要识别多行打印情况
        /// </summary>
        public virtual void PrintNameCol(string printStr, bool isNextLine = false)
        {
            // An empty string writes nothing, not even the requested line end.
            if (!string.IsNullOrEmpty(printStr))
            {
                this.SendDate(cmdUtil.ClearBuffer);
                if (pi.Scale_XY == 3)
                {
                    this.SendDate(cmdUtil.HW3);
                }
                else if (pi.Scale_XY == 2)
                {
                    this.SendDate(cmdUtil.HW2);
                }
                else if (pi.Scale_X == 2)
                {
                    this.SendDate(cmdUtil.W2);
                }
                else if (pi.Scale_Y == 2)
                {
                    this.SendDate(cmdUtil.H2);
                }
                else
                {
                    this.SendDate(cmdUtil.HW);
                }
                // This writer encodes with code page 54936 and sends directly, skipping the debug
                // log, while WriteCol and WriteNormalCol use GB2312.
                byte[] bt1 = Encoding.GetEncoding(54936).GetBytes(printStr);
                this.SendDate(bt1);
                if (isNextLine)
                {
                    NewRow();
                }
            }
        }
        /// <summary>
        /// 根据对象模块打印一行(左对齐)
        /// </summary>
        /// <param name="row"></param>
        public virtual void PrintStrLine(CustomizeSettlementTemplate row)
        {
            // Top spacing is written first, even when the text turns out to be empty.
            this.WriteBlankLine(row);
            string value = row.text + row.value;
            if (!string.IsNullOrEmpty(value))
            {
                // Segments are wrapped to the paper width minus one left margin.
                float curr_Col_Width = pi.Paper_Width_Px - pi.Real_Left_Margin;
                this.SendDate(cmdUtil.ClearBuffer); //清理缓冲区
                // The emptiness checks in this chain are always true here. When Scale_XY is not 1,
                // 2 or 3 and neither axis is 2, no scale command follows ClearBuffer.
                if (pi.Scale_XY == 3 && !string.IsNullOrEmpty(value))
                {
                    this.SendDate(cmdUtil.HW3);
                }
                else if (pi.Scale_XY == 2 && !string.IsNullOrEmpty(value))
                {
                    this.SendDate(cmdUtil.HW2);
                }
                else if (pi.Scale_X == 2 && !string.IsNullOrEmpty(value))
                {
                    this.SendDate(cmdUtil.W2);
                }
                else if (pi.Scale_Y == 2 && !string.IsNullOrEmpty(value))
                {
                    this.SendDate(cmdUtil.H2);
                }
                //之前的打印单元只要是可变的单元都没有处理设置为了0，导致了之前的可变单元一直是不缩放的而且就算多行文本也没有超过字符限制
                else if (pi.Scale_XY == 1 && !string.IsNullOrEmpty(value))
                {
                    this.SendDate(cmdUtil.HW);
                }
                else if (string.IsNullOrEmpty(value))
                {
                    this.SendDate(cmdUtil.HW);
                }
                //根据对齐方式进行一行情况的判断，处理排序和性质
                List<string> nameCol = commonUtil.str2List(value, curr_Col_Width, pi, null);
                if (nameCol != null)
                {
                    for (int i = 0; i < nameCol.Count; i++)
                    {
                        // AlignType 1 centers each segment and 2 right-aligns it. Any other value
                        // writes the segment as str2List returned it.
                        if (pi.AlignType == 1)
                        {
                            nameCol[i] = this.commonUtil.fillSpace2Width(curr_Col_Width, nameCol[i], "center", pi);
                        }
                        else if (pi.AlignType == 2)
                        {
                            nameCol[i] = this.commonUtil.fillSpace2Width(curr_Col_Width, nameCol[i], "right", pi, true);
                            // After right padding, the first three characters are dropped when the
                            // last space lies beyond index 3.
                            if (nameCol[i].LastIndexOf(' ') > 3)
                            {
                                nameCol[i] = nameCol[i].Substring(3);
                            }
                        }
                        this.WirteWithNewLine(nameCol[i], false);
                        this.SendDate(cmdUtil.NextLine);
                    }
                }
            }
            else if (row.childs == null)
            {
                // With no text, an element without children looks at the element just before it by
                // orderId in printList, shown or not. If that element also has no children and
                // draws an underline, this one returns without drawing another.
                CustomizeSettlementTemplate lastNode = this.printList.Where(x => x.orderId < row.orderId).OrderBy(x => x.orderId).LastOrDefault();
                if (lastNode != null && lastNode.childs == null && lastNode.attrs.lineBottom) //如果上一行打印完了就不重复划线
                {
                    return; //打印中心的话容易受影响
                }
            }
            // attrs must be non-null here, since the underline flag is read for every row that
            // gets this far.
            if (row.attrs.lineBottom) //打印下划线
            {
                this.SendDate(cmdUtil.ClearBuffer);
                this.WirteWithNewLine(pi.Bottom_Line);
            }
        }
        /// <summary>
        /// 非价格列打印
        /// </summary>
        /// <param name="str"></param>
        /// <param name="isNextLine"></param>
        public virtual void WriteNormalCol(string str, bool isNextLine)
        {
            // A null string is ignored. An empty one sends only the HW command and the optional
            // line end.
            if (str == null)
            {
                return;
            }
            this.WritePrintLog(str);
            // HW comes before the text, so this column is always written at normal size, whatever
            // scale was set before.
            this.SendDate(this.cmdUtil.HW);
            if (str == string.Empty)
            {
                if (isNextLine)
                {
                    this.NewRow();
                }
                return;
            }
            byte[] bt1 = Encoding.GetEncoding("GB2312").GetBytes(str.ToString());
            this.SendDate(bt1);
            if (isNextLine)
            {
                this.NewRow();
            }
        }
        /// <summary>
        /// 列文本打印(不切换缩放)
        /// </summary>
        /// <param name="str"></param>
        /// <param name="isNextLine"></param>
        public virtual void WriteCol(string str, bool isNextLine = false)
        {
            // Unlike WriteNormalCol, no scale command is sent, so the text uses whatever scale the
            // caller set just before.
            if (str == null)
            {
                return;
            }
            this.WritePrintLog(str);
            if (str == string.Empty)
            {
                if (isNextLine)
                {
                    this.NewRow();
                }
                return; //'==string.Empty不一定能把ASCII码为0的字符筛选出来
            }
            byte[] bt1 = Encoding.GetEncoding("GB2312").GetBytes(str.ToString());
            this.SendDate(bt1);
            if (isNextLine)
            {
                this.NewRow();
            }
        }
        /// <summary>
        /// 空格部分因为没有参加打印计数(如果没有打印出来或者纸张宽度计算过大)
        /// </summary>
        public virtual void WriteBlankLine(CustomizeSettlementTemplate row)
        {
            // Returning early for dish-goods moves that element's spacing into the per-row
            // handling of the goods list.
            if (row.id == "dish-goods")
            {
                return; //此模板WriteBlankLine算作明细每一行
            }
            if (row.attrs.spaceTop > 0 || row.attrs.spaceTop1 > 0)
            {
                // The larger of spaceTop and spaceTop1 is used. For example, 1 and 3 give 3 blank
                // lines. attrs must be non-null.
                int lineCount = row.attrs.spaceTop1 > row.attrs.spaceTop ? row.attrs.spaceTop1 : row.attrs.spaceTop;
                for (int i = 0; i < lineCount; i++)
                {
                    this.NewRow();
                }
            }
        }
        /// <summary>
        /// 空格部分因为没有参加打印计数(如果没有打印出来或者纸张宽度计算过大)
        /// </summary>
        public virtual void WriteBlankLine(int cnt)
        {
            // Zero or a negative count writes nothing.
            for (int i = 0; i < cnt; i++)
            {
                this.NewRow();
            }
        }
        /// <summary>
        /// WirteWithNewLine
        /// </summary>
        /// <param name="str"></param>
        /// <param name="newLine"></param>
        public virtual void WirteWithNewLine(string str, bool newLine = true)
        {
            try
            {
                // CheckWrite can veto the write, but in this class it accepts everything.
                if (!this.CheckWrite(str))
                {
                    return;
                }
                this.WritePrintLog(str);
                // Code page 54936 is used here, as in PrintNameCol, while the column writers use
                // GB2312.
                byte[] bt1 = Encoding.GetEncoding(54936).GetBytes(str); //后来更改编码54936，经过印证54936和936才是统一的
                this.SendDate(bt1);
                if (newLine)
                {
                    this.NewRow();
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged and swallowed, including the exception GetBytes throws
                // for a null string, so the surrounding print goes on.
                _log.Error("Wirte：", ex);
            }
        }
        /// <summary>
        /// 验证码字符串真确性
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public virtual bool CheckWrite(string str)
        {
            // Accepts every string. An override returning false skips both the write and its line
            // end.
            return true;
        }
        private void WritePrintLog(string str)
        {
            // Debug-level trace of every piece of text, blank line and image marker written.
            _log.Debug(string.Format("打印内容：{0}", str));
        }
        /// <summary>
        /// 打印一行
        /// </summary>
        public virtual bool NewRow()
        {
            // Each line end sends HW first, so any enlarged scale is reset at the start of the
            // next line.
            try
            {
                this.WritePrintLog("    空行   ");
                this.SendDate(cmdUtil.HW);
                this.SendDate(cmdUtil.NextLine);
                return true;
            }
            catch
            {
                // Returns false when SendDate throws. The callers in this class ignore the result.
                return false;
            }
        }
        /// <summary>
        /// 发送指令(abstract交由Web或者本地方法实现)
        /// </summary>
        /// <param name="bytes"></param>
        public virtual void SendDate(byte[] bytes)
        {
            /* NOTHING */
        }
        /// <summary>
        /// 打印图文
        /// </summary>
        /// <param name="row"></param>
        public virtual void PrintImage(CustomizeSettlementTemplate row)
        {
            try
            {
                this.WritePrintLog("    图片   ");
                Image image;
                // The cache file is named after the part of row.text following the last '/', with
                // ".png" added, inside the custom image folder.
                string imagePath = Path.Combine(SystemFilePath.CustomPrintImageFolderPath, row.text.Substring(row.text.LastIndexOf('/') + 1) + ".png");
                if (!Directory.Exists(SystemFilePath.CustomPrintImageFolderPath))
                {
                    Directory.CreateDirectory(SystemFilePath.CustomPrintImageFolderPath);
                }
                // When a cached copy exists, it is used and no download is made.
                if (File.Exists(imagePath))
                {
                    //本地已缓存的图片
                    using (Stream stream = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
                    {
                        using (Image cacheImage = Image.FromStream(stream))
                        {
                            // Copying into a new Bitmap lets the image outlive the stream, since
                            // GDI+ needs the source stream kept open for the life of an image
                            // loaded from it.
                            image = new Bitmap(cacheImage);
                        }
                    }
                }
                else
                {
                    //下载图片并缓存到本地
                    HttpWebRequest request = null;
                    HttpWebResponse response = null;
                    try
                    {
                        // row.text is used as the download address. The request times out after 15
                        // seconds and does not follow redirects.
                        request = (HttpWebRequest)WebRequest.Create(row.text);
                        request.Timeout = 15000;
                        // With redirects off, a redirect response carries no image and decoding
                        // fails. The error is logged below and the image is skipped.
                        request.AllowAutoRedirect = false;
                        request.KeepAlive = false;
                        request.ServicePoint.Expect100Continue = false;
                        request.ServicePoint.ConnectionLeaseTimeout = 0;
                        response = (HttpWebResponse)request.GetResponse();
                        using (Stream stream = response.GetResponseStream())
                        {
                            if (stream == null)
                            {
                                throw new Exception(row.text + " 下载失败");
                            }
                            using (Image netImage = Image.FromStream(stream))
                            {
                                image = new Bitmap(netImage);
                            }
                        }
                    }
                    finally
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        response = null;
                        if (request != null)
                        {
                            request.Abort();
                        }
                        request = null;
                    }
                    // Only a successfully downloaded image is cached, so a failed download is
                    // tried again on the next print.
                    image.Save(imagePath);
                }
                // The loaded image is disposed after printing. PrintPic receives its own copy,
                // with zoom set to true.
                using (image)
                {
                    using (Bitmap barCodeBitmap = new Bitmap(image))
                    {
                        this.PrintPic(barCodeBitmap, true);
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("打印小票的自定义图片时出错", e);
            }
        }
        /// <summary>
        /// 获取条码的BitMap
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public virtual Bitmap GetBarCodeBitMap(string barcode)
        {
            try
            {
                // The bitmap is twice the paper width and 90 pixels high. For example,
                // Paper_Width_Px 384 gives 768 × 90.
                int printerWidth = Convert.ToInt32(pi.Paper_Width_Px) * 2;
                Bitmap m_Bitmap = new Bitmap(printerWidth, 90, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                using (Graphics gh = Graphics.FromImage(m_Bitmap))
                {
                    gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gh.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    gh.Clear(Color.White);
                    Image img = null;
                    // Draws a Code 128 barcode of the given text, which is then stretched over the
                    // whole white bitmap.
                    PosCreateTagImage.GetBarcode(90, printerWidth, 20, BarcodeLib.TYPE.CODE128, barcode, out img);
                    gh.DrawImage(img, 0, 0, printerWidth, 90);
                    gh.Save();
                    // Returning from inside the using disposes the Graphics but not the bitmap,
                    // which the caller then owns.
                    return m_Bitmap;
                }
            }
            catch (Exception ex)
            {
                _log.Error("生成订单条码bitmap出现异常", ex);
                // On any drawing failure null is returned, and callers pass it straight on to
                // PrintPic.
                return null;
            }
        }
        /// <summary>
        /// 打印图片
        /// </summary>
        /// <param name="bmp"></param>
        public virtual void PrintPic(Bitmap bmp, bool zoom = false)
        {
            // In this class it only writes a log entry. An override is needed for images and
            // barcodes to be printed.
            this.WritePrintLog("    图片   ");
        }
        /// <summary>
        /// 切纸
        /// </summary>
        public virtual bool CutPaper()
        {
            try
            {
                _log.Info("切纸");
                #region 控制区
                // The same sequence PrintExe sends at the end of each copy, available here for
                // callers outside a print job.
                byte[] _cutPaper = new byte[] { 0x1D, 0x56, 0x00, 0x05 };///GS V 1c 1a 05  进纸,自动裁纸
                this.SendDate(_cutPaper);
                #endregion
                // Returns true unless SendDate throws. In this class SendDate does nothing, so it
                // always returns true.
                return true;
            }
            catch (Exception e)
            {
                _log.Error("CutPaper", e);
                return false;
            }
        }
        /// <summary>
        /// 打开钱箱
        /// </summary>
        public virtual void OpenCashBox()
        {
        }
        #endregion
    }
}
