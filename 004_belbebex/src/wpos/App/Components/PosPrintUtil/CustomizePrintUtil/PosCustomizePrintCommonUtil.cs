/*
 * Text-measuring and layout helpers that the customized receipt printers use to fit strings into
 * paper and column widths. Widths come from Graphics.MeasureString multiplied by the printer
 * info's horizontal scale, which MakeSureScaleAndAlign or NewMakeSureScaleAndAlign set from a
 * template font code, so the scale has to be set before measuring. Overlong text is split by
 * str2List/Str2List or CutString, and pieces are padded with spaces to the column width by
 * fillSpace2WidthCol. MultiPrintItemHandler inserts template cells into a flat row-major column
 * list when a cell's text wraps. Several helpers create a throwaway bitmap and Graphics on each
 * call only to measure with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using System.Drawing;
using belbebex.pos.utils;
using log4net;
using System.Drawing.Text;
using System.Text.RegularExpressions;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public class PosCustomizePrintCommonUtil
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosCustomizePrintCommonUtil));

        public PosCustomizePrintCommonUtil()
        {
        }

        //计算字符串长度
        public float measurestr(string str, PosPrinterInfo pi, Graphics g)
        {
            // Pixel width at the current Scale_X, measured with the typographic format and wrapped
            // at Measure_Width_Max; text 40 px wide at Scale_X 2 counts as 80.
            return pi.Scale_X * g.MeasureString(str, pi.Font_Standard, pi.Measure_Width_Max, StringFormat.GenericTypographic).Width;
        }

        public float measurestr(string str, int scale_x, System.Drawing.Font font, int widthMax, Graphics g)
        {
            // Same measurement with the scale, font and wrap width passed in explicitly instead of
            // read from a PosPrinterInfo.
            return scale_x * g.MeasureString(str, font, widthMax, StringFormat.GenericTypographic).Width;
        }

        //调整图形显示大小 或者 对齐
        //font 取值 WH3 WH W H 或其他
        public void NewMakeSureScaleAndAlign(string font, Attrs attr, PosPrinterInfo pi)
        {
            // A null attr resets all three scales to 1 and leaves AlignType as it was.
            if (attr == null)
            {
                pi.Scale_X = 1;
                pi.Scale_XY = 1;
                pi.Scale_Y = 1;
                return;
            }
            //压量
            switch (font)
            {
                // WH3 triples both axes, WH doubles both, W doubles width only and H doubles
                // height only; Scale_XY is the uniform factor and stays 1 for W and H, and any
                // other code, null included, gives 1 everywhere.
                case "WH3":
                    pi.Scale_X = 3;
                    pi.Scale_Y = 3;
                    pi.Scale_XY = 3;
                    break;
                case "WH":
                    pi.Scale_X = 2;
                    pi.Scale_Y = 2;
                    pi.Scale_XY = 2;
                    break;
                case "W":
                    pi.Scale_X = 2;
                    pi.Scale_Y = 1;
                    pi.Scale_XY = 1;
                    break;
                case "H":
                    pi.Scale_X = 1;
                    pi.Scale_Y = 2;
                    pi.Scale_XY = 1;
                    break;
                default:
                    pi.Scale_X = 1;
                    pi.Scale_Y = 1;
                    pi.Scale_XY = 1;
                    break;
            }
            //对齐
            switch (attr.align)
            {
                // Any other align value leaves AlignType at whatever an earlier call set.
                case "left":
                    pi.AlignType = 0;
                    break;
                case "center":
                    pi.AlignType = 1;
                    break;
                case "right":
                    pi.AlignType = 2;
                    break;
            }
        }

        //这个和上面的区分了 是否是子节点
        public void MakeSureScaleAndAlign(Attrs attr, PosPrinterInfo pi, bool isChild = false)
        {
            if (attr == null)
            {
                pi.Scale_X = 1;
                pi.Scale_XY = 1;
                pi.Scale_Y = 1;
                return;
            }
            var font = "";
            // Child rows take their font code from font1 instead of font; the mapping that follows
            // is the same as in NewMakeSureScaleAndAlign.
            if (!isChild)
            {
                font = attr.font;
            }
            else
            {
                font = attr.font1;
            }
            switch (font)
            {

                case "WH3":
                    pi.Scale_X = 3;
                    pi.Scale_Y = 3;
                    pi.Scale_XY = 3;
                    break;
                case "WH":
                    pi.Scale_X = 2;
                    pi.Scale_Y = 2;
                    pi.Scale_XY = 2;
                    break;
                case "W":
                    pi.Scale_X = 2;
                    pi.Scale_Y = 1;
                    pi.Scale_XY = 1;
                    break;
                case "H":
                    pi.Scale_X = 1;
                    pi.Scale_Y = 2;
                    pi.Scale_XY = 1;
                    break;
                default:
                    pi.Scale_X = 1;
                    pi.Scale_Y = 1;
                    pi.Scale_XY = 1;
                    break;
            }

            switch (attr.align)
            {
                case "left":
                    pi.AlignType = 0;
                    break;
                case "center":
                    pi.AlignType = 1;
                    break;
                case "right":
                    pi.AlignType = 2;
                    break;
            }
        }
        // 获取比例命令
        public byte[] GetScaleCmdBuffer(int scaleX, int scaleY, int scaleXY, PrinterCmdUtils cmdUtil)
        {
            // Order matters: the uniform factor is tested before the single-axis ones, so WH
            // (2,2,2) returns HW2 rather than W2, and all-1 scales fall through to HW.
            if (scaleXY == 3)
            {
                return cmdUtil.HW3;
            }
            if (scaleXY == 2)
            {
                return cmdUtil.HW2;
            }
            if (scaleX == 2)
            {
                return cmdUtil.W2;
            }
            if (scaleY == 2)
            {
                return cmdUtil.H2;
            }
            return cmdUtil.HW;
        }

        //字符串长度加一个\n的时候,给他按回车符把字符串拆分
        public List<string> str2List(string str, double width_max_px, PosPrinterInfo pi, Graphics g = null, bool isCol = false)
        {
            Bitmap bmp = null;
            bool isCreate = false;
            // With no Graphics passed, a paper-wide bitmap is created to measure with and disposed
            // in finally; a Graphics the caller supplied is left for the caller to dispose.
            if (g == null)
            {
                bmp = new Bitmap((int)pi.Paper_Width_Px, 30);
                g = Graphics.FromImage(bmp);
                isCreate = true;
            }

            try
            {
                //计算长度 resLength 小于规定长度那么就直接添加str不然会通过替换回车符的方式重新生成字符串串 然后截取封装添加到list中
                float resLength = this.measurestr(str, pi, g);
                List<string> res = new List<string>();
                // Only overlong text is split, first on '\n' and then each line into width-fitting
                // pieces; text that fits is returned as one item with any newlines kept. isCol is
                // not read.
                if (resLength > width_max_px)
                {
                    string[] strList = str.Split('\n');
                    foreach (var item in strList)
                    {
                        List<string> netList = Str2List(item, (float)width_max_px, 0, g, pi);
                        res.AddRange(netList);
                    }
                }
                else
                {
                    res.Add(str);
                }
                return res;
            }
            finally
            {
                if (isCreate)
                {
                    g?.Dispose();
                    bmp?.Dispose();
                }
            }
        }

        //字符串是44宽的普通字符的计数
        public List<string> Str2List(string str, float width_max_px, float margin, Graphics g, PosPrinterInfo pi)
        {
            // Greedy split: tries ever shorter prefixes of the string until one fits width_max_px,
            // emits it and repeats on the remainder; a single character wider than the limit is
            // still emitted alone, so the search cannot stall. Null or empty input gives an empty
            // list.
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(str))
            {
                return list;
            }
            int max = str.Length;
            for (int i = max; i >= 0; i--)
            {
                // 一直截到小于指定的像素数
                if (string.IsNullOrEmpty(str))
                {
                    break;
                }

                // With "ABCDEF" and room for four characters, prefixes of length 6 and 5 fail,
                // "ABCD" is added, then the remainder "EF" fits and is added whole, giving
                // ["ABCD", "EF"].
                string curSubstr = str.Substring(0, i);
                float temp_length = this.measurestr(curSubstr, pi, g);
                // 如果小于或等于指定的像素数，则加到结果队列
                if (temp_length <= width_max_px || (temp_length > width_max_px && curSubstr.Length == 1))
                {
                    list.Add(curSubstr);
                    str = str.Substring(i);
                    if (string.IsNullOrEmpty(str))
                    {
                        break;
                    }

                    if (measurestr(str, pi, g) <= width_max_px)
                    {
                        list.Add(str);
                        return list;
                    }
                    else
                    {
                        // The whole remainder was just measured as too wide, so i is set to its
                        // length and the loop's i-- makes the next try one character shorter.
                        i = str.Length;
                    }

                    // A one-character remainder that is still too wide is added as its own piece.
                    if (i == 1)
                    {
                        list.Add(str);
                        return list;
                    }
                }

            }

            // No prefix was accepted, so the untouched input is returned as a single piece.
            if (list.Count == 0)
            {
                list.Add(str);
            }

            return list;
        }

        // 再次处理产品名称
        public List<string> handleNameColStr(double col_px, string goods_name, string align, PosPrinterInfo pi, ref bool isOverrun)
        {
            using (Bitmap bmp = new Bitmap((int)pi.Paper_Width_Px, 30))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {

                    float resLength = this.measurestr(goods_name, pi, g);
                    List<string> res = new List<string>();
                    // Allows 5 px of slack: a name up to col_px + 5 wide stays on one line padded
                    // to col_px. Longer names set isOverrun and are wrapped at 70% of
                    // Real_Width_Childs without padding. isOverrun is only ever set to true here,
                    // so its initial value comes from the caller.
                    if (resLength > col_px + 5)
                    {
                        isOverrun = true;
                        double churu_col_px = pi.Real_Width_Childs * 0.7;
                        res = this.str2List(goods_name, churu_col_px, pi, g, true);
                    }
                    else
                    {
                        goods_name = fillSpace2WidthCol(col_px, goods_name, align, pi);
                        res.Add(goods_name);
                    }
                    return res;
                }
            }
        }

        public List<string> handelStrCol(double col_px, string col_str, PosPrinterInfo pi, string align, bool isTitle)
        {
            using (Bitmap bmp = new Bitmap((int)pi.Paper_Width_Px, 30))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    float resLength = this.measurestr(col_str, pi, g);
                    List<string> res = new List<string>();
                    // Same 5 px slack as for names; wrapped pieces are wrapped at col_px itself,
                    // and every piece is then padded to the column.
                    if (resLength > col_px + 5)
                    {
                        res = str2List(col_str, col_px, pi, g, true);
                    }
                    else
                    {
                        res.Add(col_str);
                    }
                    for (var i = 0; i < res.Count; i++)
                    {
                        res[i] = fillSpace2WidthCol(col_px, res[i], align, pi);
                        if (isTitle)
                        {//这是这两种字体(3倍体和2倍体)和行数大于1 图片一样
                            // For 58 or 80 paper with five columns and Scale_X or Scale_XY equal
                            // to 1, each title piece longer than 2 characters after padding loses
                            // one character: the first if it contains 小计, otherwise the last.
                            if (pi.Paper_Width == 58 || pi.Paper_Width == 80)
                            {
                                string curr_title = res[i];
                                if (pi.Count_Col == 5)
                                {
                                    if (pi.Scale_X == 1 || pi.Scale_XY == 1)
                                    {
                                        if (curr_title.IndexOf("小计") != -1)
                                        {
                                            if (curr_title.Length > 2)
                                            {
                                                res[i] = curr_title.Substring(1, curr_title.Length - 1);
                                            }
                                        }
                                        else
                                        {
                                            if (curr_title.Length > 2)
                                            {
                                                res[i] = curr_title.Substring(0, curr_title.Length - 1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //这个是处理换行的重点
                    if (isTitle)
                    {
                        //80的处理
                        if (pi.Paper_Width == 80)
                        {
                            // On 80 paper, a five-column title containing 折后价 that wrapped is
                            // joined back into one line from its trimmed pieces, so the padding
                            // between pieces is dropped.
                            if (pi.Count_Col == 5 && col_str.IndexOf("折后价") != -1)
                            {
                                string new_str = "";
                                if (res.Count > 1)
                                {
                                    for (var i = 0; i < res.Count; i++)
                                    {
                                        new_str += res[i].Trim();
                                    }
                                    res.Clear();
                                    res.Add(new_str);
                                }
                            }
                        }
                        //58的处理
                        else if (pi.Paper_Width == 58)
                        {
                            //兼容数量和金额的格式
                            string new_str = "";
                            // On 58 paper, any wrapped title is joined back the same way whatever
                            // the column count.
                            if (res.Count > 1)
                            {
                                for (var i = 0; i < res.Count; i++)
                                {
                                    new_str += res[i].Trim();
                                }
                                res.Clear();
                                res.Add(new_str);
                            }
                        }
                    }
                    return res;
                }
            }
        }

        // 再次处理其它列 需要一点灵活性
        public List<string> NewHandelStrCol(double col_px, string col_str, PosPrinterInfo pi, string align, bool lowerRounding = false)
        {
            using (Bitmap bmp = new Bitmap((int)pi.Paper_Width_Px, 30))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    float resLength = this.measurestr(col_str, pi, g);
                    List<string> res = new List<string>();
                    // There is no 5 px slack here: anything wider than col_px wraps. lowerRounding
                    // is passed on so the caller can have the space count floored instead of
                    // rounded.
                    if (resLength > col_px)
                    {
                        res = this.str2List(col_str, col_px, pi, g, true);
                    }
                    else
                    {
                        res.Add(col_str);
                    }
                    for (var i = 0; i < res.Count; i++)
                    {
                        res[i] = fillSpace2WidthCol(col_px, res[i], align, pi, lowerRounding);
                    }
                    return res;
                }
            }
        }

        //处理多列的key和Value的处理的方法
        public bool MultiPrintItemHandler(ref List<CustomizeSettlementTemplate> multipleColumnList, ref CustomizeSettlementTemplate currentItem, CustomizeSettlementTemplate[] colObjTemplates, int[] colPixels, int currentColumnIndex, int colMaxPixelWidth, SizeF fontSize, int currentIndex, Graphics g, Font font, float scaleX)
        {
            int colCount = colPixels.Length;

            // Both parts are merged into text so the width test below sees the whole string that
            // will be shown.
            if (currentItem.text != null && currentItem.value != null)
            {
                currentItem.text += currentItem.value;  // 把默认的处理值先放到text去，因为需要判断是否计算"加权平均成本"为null的问题，默认的显示是value
                currentItem.value = null;
            }

            //处理文字字符串的分割 用字段aloww 区分是否是可以换行的项目
            bool isTextChangeRow = false;
            var printText = currentItem.text != null ? currentItem.text : currentItem.value;// 这边开始是默认把value进行换行处理的 因为上面的tent基本都是null
            // Copied before any cutting; it becomes the continuation cell that carries the
            // remainder with the same attrs and flags.
            var copyDataForNewLine = JsonUtil.DeepCopy(currentItem);

            // Trailing spaces are ignored in the test, and blank text measures 0, so
            // whitespace-only cells never wrap.
            if (printText != null && GetStringPixelLength(printText.TrimEnd(), g, font, scaleX) > colPixels[currentColumnIndex])
            {
                isTextChangeRow = true;
                // A spanning cell may use colMaxPixelWidth for its first line; any other cell is
                // cut at its own column width.
                int cutWidthPixel = currentItem.AllowedColSpan ? colMaxPixelWidth : colPixels[currentColumnIndex];
                //exceedStr当前值是剩余的没被截取
                var stringArray = CutString(printText, cutWidthPixel, g, fontSize.Width * scaleX, font, scaleX);

                // Leading spaces are counted before CutString trims them, then put back on both
                // halves to keep the indentation.
                int headingSpaceCount = printText.Length - printText.TrimStart().Length;  // 计算前面的间距数
                currentItem.text = new string(' ', headingSpaceCount) + stringArray[0];    // 新的text只能处理text=========
                currentItem.value = null;
                copyDataForNewLine.text = new string(' ', headingSpaceCount) + stringArray[1];   // 旁边的订单处理基本都一样了,包括order无须处理了
            }

            if (isTextChangeRow)
            {
                if (currentItem.AllowedColSpan)
                {
                    //设置标记值为超过列数的col
                    int rightCol = colCount + currentIndex;
                    // colCount items are each inserted at currentIndex + 1, so the continuation
                    // inserted first ends up last. With colCount 3 and currentIndex 4, slots 5, 6
                    // and 7 get templates for columns 2 and 0 and then the continuation, which
                    // lands at 7, directly below the cut cell.
                    for (int i = 0; i < colCount; i++)
                    {
                        int currentCol = (rightCol - i) % colCount;
                        CustomizeSettlementTemplate copyItem;
                        if (i == 0)
                        {
                            copyItem = copyDataForNewLine;
                        }
                        else
                        {
                            copyItem = JsonUtil.DeepCopy(colObjTemplates[currentCol]);
                        }
                        multipleColumnList.Insert(currentIndex + 1, copyItem);  //插入到前一位，所以col不为0 则补一次
                    }
                    var multipleColumnListCount = multipleColumnList.Count();
                    // groupStart is the first index of the current row (index 4 with 3 columns
                    // gives 3). The loop clears bottom lines on this row and top spacing on the
                    // next, so the wrapped cell prints as one block.
                    var groupStart = currentIndex / colCount * colCount;
                    for (int i = 0; i < colCount * 2; i++)
                    {
                        if (groupStart + i >= multipleColumnListCount)
                        {
                            break;
                        }
                        if (multipleColumnList[groupStart + i].attrs != null)
                        {
                            if (i < colCount)
                            {
                                multipleColumnList[groupStart + i].attrs.lineBottom = false;//防止换行后面的多出一行线条
                                multipleColumnList[groupStart + i].attrs.lineBottom1 = false;
                            }
                            else
                            {
                                multipleColumnList[groupStart + i].attrs.spaceTop = 0;
                                multipleColumnList[groupStart + i].attrs.spaceTop1 = 0;
                            }
                        }
                    }//上线条问题
                }
                else
                {
                    // Repeats until the item at currentIndex + colCount exists and is a
                    // non-spanning placeholder. Each pass inserts a full row of template copies at
                    // the start of the next row.
                    while (true)
                    {
                        if (TryGetItemByIndex(multipleColumnList, currentIndex + colCount, out var afterItem) && afterItem.IsPlaceholder && !afterItem.AllowedColSpan)
                        {
                            break;
                        }
                        // With currentIndex 4 and 3 columns, atNextRowInto is 6 and lastRowInto is
                        // 3, the start of the current row.
                        int atNextRowInto = (currentIndex / colCount + 1) * colCount;    // 插入下一行
                        int lastRowInto = atNextRowInto - colCount;    // 插入下一行
                        lastRowInto = lastRowInto < 0 ? 0 : lastRowInto;

                        for (int i = 0; i < colCount; i++)
                        {
                            var insertedItem = JsonUtil.DeepCopy(colObjTemplates[i]);//模板里面找
                            var lastRowItem = multipleColumnList[lastRowInto + i];
                            if (lastRowItem.attrs != null)
                            {
                                lastRowItem.attrs.lineBottom = false;   //测试上线条问题放在插入节点外部
                                lastRowItem.attrs.lineBottom1 = false;
                                // Top spacing on an inserted copy is cleared only when the
                                // matching cell in the current row has attrs.
                                insertedItem.attrs.spaceTop = 0;
                                insertedItem.attrs.spaceTop1 = 0;
                            }
                            multipleColumnList.Insert(atNextRowInto + i, insertedItem);
                        }
                    }
                    // The continuation overwrites the slot directly below, so the remainder prints
                    // in the same column on the next row.
                    multipleColumnList[currentIndex + colCount] = copyDataForNewLine;
                }
            }
            currentItem = multipleColumnList[currentIndex];
            // Returns true only for a wrapped spanning cell; a wrapped non-spanning cell returns
            // false even though rows were inserted.
            return isTextChangeRow && currentItem.AllowedColSpan;
        }

        public static bool NeedPrintLineBottom(params CustomizeSettlementTemplate[] items)
        {
            // Stops at the first item with lineBottom or lineBottom1 set; items without attrs are
            // skipped, and a null or empty argument gives false.
            bool needLine = false;
            if (items != null)
            {
                foreach (var data in items)
                {
                    if (data.attrs != null)
                    {
                        needLine = data.attrs.lineBottom || data.attrs.lineBottom1;//这样的的线条条件挺苛刻
                        if (needLine)
                        {
                            break;
                        }
                    }
                }
            }
            return needLine;
        }

        //这个是获取字符字体的宽度
        public SizeF GetSignleFontSize(Graphics g, Font font)
        {
            // Default string format and no scale factor, unlike measurestr.
            return g.MeasureString("m", font);
        }
        //这个是获取空字符字体的宽度
        public SizeF GetEmptyFontSize(Graphics g, Font font)
        {
            return g.MeasureString(" ", font);
        }

        // 获取字符串像素的长度
        public float GetStringPixelLength(string str, Graphics g, Font font, float scaleX)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return 0;
            }

            // Default format, no wrap width and the scale multiplied in; blank text counts as 0.
            return g.MeasureString(str, font).Width * scaleX;
        }

        // 获取字符串用当前宽度的计量方式的长度
        public float GetStringLength(string str, int scale = 1)
        {
            // Width in half-width units: after trimming, each character outside 0x00–0xFF counts
            // as 2, so "ab汉" gives 4, which is then multiplied by scale; blank input gives 0.
            if (string.IsNullOrWhiteSpace(str))
            {
                return 0;
            }
            // 兼容汉字对应2个英文的状态
            return Regex.Replace(str.Trim(), @"[^\x00-\xff]", "zz", RegexOptions.IgnoreCase).Length * scale;
        }

        // 获取列表指定下标的对象
        public bool TryGetItemByIndex<T>(List<T> list, int index, out T item)
        {
            // Only the upper bound is tested, so the index is expected to be non-negative; past
            // the end it yields default and false.
            if (index < list.Count)
            {
                item = list[index];
                return true;
            }
            else
            {
                item = default;
                return false;
            }
        }

        // 截取符合指定像素长度的字符串
        public string[] CutString(string source, float maxPixel, Graphics g, float fontWidth, Font font, float scaleX, string cutString = "")
        {
            // Cuts by repeated halving of the trimmed text. If the first half is too wide, it
            // recurses into that half and pushes the second half onto cutString, which is carried
            // to the end of the overflow. If at least one character width (fontWidth) of room is
            // left after the first half, it recurses into the second half with that room and
            // prefixes the first half. Element [0] is the part that fits and [1] the overflow.
            var result = HalfString(source.Trim());
            var exceedStr = result.Clone() as string[];
            bool isTextChangeRow = false;
            if (source.Length > 1)
            {
                float firstPixelLength = GetStringPixelLength(result[0].TrimEnd(), g, font, scaleX);
                if (firstPixelLength > maxPixel)
                {
                    isTextChangeRow = true;
                    cutString = result[1] + cutString;
                    result[1] = "";
                    exceedStr = this.CutString(result[0], maxPixel, g, fontWidth, font, scaleX, cutString);
                }
                // Example: "ABCD" with 10 px characters and maxPixel 30 halves to "AB" (20 px) and
                // leaves 10 px. The recursion on "CD" returns ["C", "D"], so the result is ["ABC",
                // "D"].
                float surplusRoomPixel = maxPixel - firstPixelLength;
                if (surplusRoomPixel >= fontWidth)
                {
                    isTextChangeRow = true;
                    exceedStr = this.CutString(result[1], surplusRoomPixel, g, fontWidth, font, scaleX, cutString);
                    exceedStr[0] = result[0] + exceedStr[0];
                }
                if (!isTextChangeRow)
                {
                    // Neither half was cut further, so the pending overflow is appended to the
                    // second half.
                    exceedStr[1] += cutString;
                }
            }
            else
            {
                exceedStr[1] += cutString;
            }
            return exceedStr;
        }

        // 字符串一分为二
        public string[] HalfString(string source)
        {
            try
            {
                if (string.IsNullOrEmpty(source))
                {
                    return new string[] { string.Empty, string.Empty };
                }
                if (source.Length == 1)
                {
                    return new string[] { source, string.Empty };
                }
                // The first half takes the extra character when the length is odd, so 5 characters
                // split 3 and 2; the decimal division keeps the .5 for Ceiling.
                var len = (int)Math.Ceiling(source.Length / 2M);
                return new string[] { source.Substring(0, len), source.Substring(len) };
            }
            catch (Exception ex)
            {
                // Any exception gives two empty halves rather than propagating.
                _log.Error("HalfString", ex);
                return new string[] { string.Empty, string.Empty };
            }
        }

        // 处理普通列，填空格补齐指定像素宽度
        public string fillSpace2Width(double col_px, string curr_col_str, string align, PosPrinterInfo pi, bool lowerRounding = false)
        {
            string str = "";
            using (Bitmap bmp = new Bitmap((int)pi.Paper_Width_Px - (pi.Real_Left_Margin * 2), 30))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    float res = this.measurestr(curr_col_str, pi, g);

                    // The space count is the leftover pixels over Space_Width_Px. With a 100 px
                    // column, 61 px of text and 6 px spaces, 39/6 = 6.5 gives 7 spaces when
                    // rounded away from zero and 6 when floored.
                    double temp = col_px - res;
                    int count = 0;//必须的空格数
                    if (lowerRounding)
                    {
                        // 向下取整
                        count = (int)Math.Floor(temp / pi.Space_Width_Px);
                    }
                    else
                    {
                        // 四舍五入
                        count = (int)Math.Round(temp / pi.Space_Width_Px, MidpointRounding.AwayFromZero);
                    }

                    // Text as wide as or wider than col_px is returned unchanged, never truncated.
                    // For narrower text, an align other than left, center or right yields an empty
                    // string.
                    if (res < col_px)
                    {
                        if (align == "left")
                        {
                            // 默认左对齐，后续加空格  
                            int i;
                            for (i = 0; i < count; i++)
                            {
                                str += " ";
                            }
                            str = curr_col_str + str;
                        }
                        else if (align == "center")
                        {
                            // 居中，前后加空格
                            string space = "";

                            // Odd counts round the half up, so 7 spaces gives 4, and here they go
                            // only before the text.
                            if (count % 2 != 0)
                            {
                                //兼容对于一宽,二分之一列宽不对称也是左右均等分,奇数的情况会多了右边1个空位
                                count = count / 2 + 1;
                            }
                            else
                            {
                                count = count / 2;
                            }
                            int j;
                            for (j = 0; j < count; j++)
                            {
                                space += " ";
                            }
                            str = space + curr_col_str;
                        }
                        else if (align == "right")
                        {
                            //居右加前空格
                            string space = "";
                            for (int k = 0; k < count; k++)
                            {
                                space += " ";
                            }
                            str = space + curr_col_str;
                        }
                    }
                    else
                    {
                        str = curr_col_str;
                    }
                }
            }
            return str;
        }

        // 处理A4页，平分，填空格，填前后
        public string fillSpace2WidthCol(double col_px, string curr_col_str, string align, PosPrinterInfo pi, bool lowerRounding = false)
        {
            string str = "";
            using (Bitmap bmp = new Bitmap((int)pi.Paper_Width_Px - (pi.Real_Left_Margin * 2), 30))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    float resLength = this.measurestr(curr_col_str, pi, g);
                    // The space unit is half the measured width of one full-width character, so it
                    // follows the current font and Scale_X rather than Space_Width_Px.
                    float oneSpaceLength = this.measurestr("字", pi, g) / 2f;
                    double temp = col_px - resLength;
                    int count = 0;//必须的空格数
                    if (lowerRounding)
                    {
                        // 向下取整
                        count = (int)Math.Floor(temp / oneSpaceLength);
                    }
                    else
                    {
                        // 四舍五入
                        count = (int)Math.Round(temp / oneSpaceLength, MidpointRounding.AwayFromZero);
                    }

                    //如果列长度大于curr_col_str长度，补充字符达到col_px相等
                    if (resLength < col_px)
                    {
                        if (align == "left")
                        {
                            // 默认左对齐，后续加空格  
                            int i;
                            for (i = 0; i < count; i++)
                            {
                                str += " ";
                            }
                            str = curr_col_str + str;
                        }
                        else if (align == "center")
                        {
                            // 居中，前后加空格
                            string space = "";
                            // Both sides get count/2 rounded up, so 7 spaces become 4 on each
                            // side, 8 in total.
                            if (count % 2 != 0)
                            {
                                //兼容对于一宽,二分之一列宽不对称也是左右均等分,奇数的情况会多了右边1个空位
                                count = count / 2 + 1;
                            }
                            else
                            {
                                count = count / 2;
                            }
                            int j;
                            for (j = 0; j < count; j++)
                            {
                                space += " ";
                            }
                            str = space + curr_col_str + space;
                        }
                        else if (align == "right")
                        {
                            //居右加前空格
                            string space = "";
                            for (int k = 0; k < count; k++)
                            {
                                space += " ";
                            }
                            str = space + curr_col_str;
                        }
                    }
                    else
                    {
                        str = curr_col_str;
                    }
                }
            }
            return str;
        }

        public string ReplaceCharsWithSpaces(string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;

            // Builds a blank string of the same display width: two spaces for each character
            // IsCJKCharacter accepts and one for any other; null or empty input is returned as is.
            StringBuilder result = new StringBuilder();
            foreach (char c in input)
            {
                if (IsCJKCharacter(c))
                {
                    result.Append("  "); // 如果是汉字或唯一字符，替换为两个空格
                }
                else
                {
                    result.Append(' '); // 否则替换为一个空格
                }
            }
            return result.ToString();
        }

        public bool IsCJKCharacter(char c)
        {
            // Tests a single UTF-16 code unit against the listed ranges; a true result counts as
            // double width in ReplaceCharsWithSpaces.
            return (c >= 0x4E00 && c <= 0x9FFF) // Unified Ideographs
                || (c >= 0x3400 && c <= 0x4DBF) // Extension A
                || (c >= 0x20000 && c <= 0x2A6DF) // Extension B
                || (c >= 0x2A700 && c <= 0x2B73F) // Extension C
                || (c >= 0x2B740 && c <= 0x2B81F) // Extension D
                || (c >= 0x2B820 && c <= 0x2CEAF) // Extension E, F, G
                || (c >= 0x2CEB0 && c <= 0x2EBEF) // Extension H, I, J
                || (c >= 0xF900 && c <= 0xFAFF) // Compatibility Ideographs
                || (c >= 0x3000 && c <= 0x33FF); // CJK Compatibility
        }
    }
}
