/*
 * Holds the layout settings shared by every printer kind: paper width, scale factors, margins,
 * font, and derived widths in points and characters. Most derived values branch only on whether
 * Paper_Width is 58, so any other width is treated as the wide paper; GetColumnFullSpaceCount is
 * the exception and knows only 58 and 80. Several getters return an assigned value when one was
 * set and a computed default otherwise: Paper_Width_Px, Space_Width_Px, Space_Col_Refund,
 * Space_Col_Full, Overrun_Width_Px and Font_Standard.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using System.Drawing;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel
{
    public class PosPrinterInfo
    {
        /// <summary>
        /// Scale_X starts at 1, so the default space width is 6 until a scale is set.
        /// </summary>
        protected int scale_x = 1;
        protected int scale_y = 1;
        protected int scale_xy = 1;

        /// <summary>
        /// Starts at 58; the printer subclasses set it to 58 or 80 from their stored value.
        /// </summary>
        protected int paper_width = 58;

        /// <summary>
        /// Nullable overrides: null means the matching getter computes its default from paper width
        /// or scale.
        /// </summary>
        private float? paper_width_px;
        private Font font_standard;
        private float? space_width_px;
        private string space_col_refund;
        private string space_col_full;
        private float? overrun_width_px;

        protected int font_size = 9;
        protected int measure_width_max = 1000;                  //打印。能打的最大长度，用来坐标转换，贼慢不要瞎用。

        private bool isDirver = false;

        private int bottom_blank_count = 0;


        //定制化影响偏移量
        protected int customize_left_margin = 0;

        //动态影响偏移量
        private int left_margin = 0;



        /// <summary>
        /// Set by the driver printer constructors that take a name or a PrinterDriver row; it
        /// switches Bottom_Line to the driver dash lines.
        /// </summary>
        public bool IsDriver
        {
            get
            {
                return isDirver;
            }
            set
            {
                isDirver = value;
            }
        }
        /// <summary>
        /// X方向放大倍数
        /// </summary>
        public int Scale_X
        {
            get
            {
                return scale_x;
            }
            set
            {
                scale_x = value;
            }
        }
        /// <summary>
        /// Y方向放大倍数
        /// </summary>
        public int Scale_Y
        {
            get
            {
                return scale_y;
            }
            set
            {
                scale_y = value;
            }
        }
        /// <summary>
        /// XY方向放大倍数
        /// </summary>
        public int Scale_XY
        {
            get; set;
        }
        /// <summary>
        /// 0 左对齐，1 中间对齐，2 右对齐
        /// </summary>
        public byte AlignType { get; set; }



        /// <summary>
        /// 纸张宽度
        /// </summary>
        public int Paper_Width
        {
            get
            {
                return paper_width;
            }
            set
            {
                paper_width = value;
            }
        }


        /// <summary>
        /// 纸张宽度 , Pt， 一页的实际宽度seq
        /// </summary>
        public float Paper_Width_Px
        {
            // Unless a width has been assigned, maps paper width to printable points: 58 mm gives
            // 190, and any other width gives 284.
            get
            {
                if (paper_width_px.HasValue) return paper_width_px.Value;
                if (this.Paper_Width == 58)
                {
                    return 190;
                }
                else
                {
                    return 284;
                }
            }
            set
            {
                // The setter stores a width that is returned in place of the mapped value.
                paper_width_px = value;
            }
        }

        /// <summary>
        /// 字体默认大小，小票打印中，90%的情况下 9号字
        /// </summary>
        public int Font_Size
        {
            get
            {
                return font_size;
            }
            set
            {
                font_size = value;
            }
        }

        /// <summary>
        /// 字体
        /// </summary>
        public Font Font_Standard
        {
            get
            {
                // Returns a new Font on every read, either a copy of the assigned one or the named
                // default at Font_Size, so each caller owns what it gets and should dispose it.
                if (font_standard != null) return new Font(font_standard, font_standard.Style);
                return new Font("微软雅黑", Font_Size, FontStyle.Regular);
            }
            set
            {
                font_standard = value;
            }
        }


        /// <summary>
        /// 打印，能打的最大宽度
        /// </summary>
        public int Measure_Width_Max
        {
            get
            {
                return measure_width_max;
            }
            set
            {
                measure_width_max = value;
            }
        }


        /// <summary>
        /// 底部的短划线
        /// </summary>
        public string Bottom_Line
        {
            get
            {

                // For the same paper width, the driver variant of the dash line is longer than the
                // other.
                if (this.Paper_Width == 58)
                {

                    return this.IsDriver ? "-----------------------------------" : "--------------------------------";
                }
                else
                {
                    return this.IsDriver ? "----------------------------------------------------" : "------------------------------------------------";
                }
            }
        }

        /// <summary>
        /// 每行可打印字符数
        /// </summary>
        /// <param name="font">字体</param>
        /// <returns></returns>
        public int RowCharCntByFont(string font)
        {
            // Example: on 58 mm paper "WH" gives 16 characters, "WH3" gives 10, and any other
            // font, including empty or null, gives 32. On wider paper the same fonts give 32, 16
            // and 48.
            int rowCharCnt;
            if (Paper_Width == 58)
            {
                if (font == "WH3") rowCharCnt = 10;
                else if (font == "WH" || font == "W") rowCharCnt = 16;
                else rowCharCnt = 32;
            }
            else
            {
                if (font == "WH3") rowCharCnt = 16;
                else if (font == "WH" || font == "W") rowCharCnt = 32;
                else rowCharCnt = 48;
            }
            return rowCharCnt;
        }


        /// <summary>
        /// 底部空白行
        /// </summary>
        public int Bottom_Blank_Count
        {
            get
            {
                return bottom_blank_count;
            }
            set
            {
                bottom_blank_count = value;
            }
        }



        /// <summary>
        /// 实际可用的宽度 / 纸张宽度 - x,起始边距
        /// </summary>
        public int Real_Width_Childs
        {
            get
            {
                // Fixed at 180 or 280 regardless of an assigned Paper_Width_Px. That is 10 and 4
                // points under the mapped page widths of 190 and 284.
                if (this.Paper_Width == 58)
                {
                    return 180;
                }
                return 280;
            }
        }

        public int Customize_Left_Margin
        {
            get
            {
                return customize_left_margin;
            }
            set
            {
                customize_left_margin = value;
            }
        }

        public int Left_Margin
        {
            get
            {
                return left_margin;
            }
            set
            {
                left_margin = value;
            }
        }

        /// <summary>
        /// Customized and dynamic margins are added, for example 5 + 10 = 15.
        /// </summary>
        public int Real_Left_Margin
        {
            get
            {
                return customize_left_margin + left_margin;
            }

        }



        /// <summary>
        /// 空白字符占用的像素
        /// </summary>
        public float Space_Width_Px
        {
            get
            {
                // The default is 6 points per horizontal scale step, so Scale_X 2 gives 12.
                return space_width_px ?? 6 * Scale_X;
            }
            set
            {
                space_width_px = value;
            }
        }


        /// <summary>
        /// Selects the Space_Col_Full default; it has no effect once Space_Col_Full has been
        /// assigned.
        /// </summary>
        public int Count_Col { get; set; }

        /// <summary>
        /// 结账 菜品退单
        /// </summary>
        public string Space_Col_Refund
        {

            get
            {
                if (space_col_refund != null) return space_col_refund;
                // The blank strings are returned as they are, longer for 80 mm paper than for 58
                // mm.
                return Paper_Width == 58 ? "                    " : "                              ";
            }
            set
            {
                space_col_refund = value;
            }
        }

        public string Space_Col_Full
        {

            get
            {
                if (space_col_full != null) return space_col_full;
                if (Paper_Width == 58)
                {
                    // Count_Col 3 to 6 each have their own blank string; every other count,
                    // including 0, falls back to a fixed string for the paper width.
                    if (Count_Col == 6)
                        return "     ";
                    else if (Count_Col == 5)
                        return "      ";
                    else if (Count_Col == 4)
                        return "        ";
                    else if (Count_Col == 3)
                        return "          ";
                    else
                        return "                ";
                }
                else
                {
                    if (Count_Col == 6)
                        return "          ";
                    else if (Count_Col == 5)
                        return "         ";
                    else if (Count_Col == 4)
                        return "            ";
                    else if (Count_Col == 3)
                        return "                ";
                    else
                        return "                      ";
                }
            }
            set
            {
                space_col_full = value;
            }
        }

        /// <summary>
        /// 每列宽度百分比转化为空格字符数
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public double GetColumnFullSpaceCount(double rate, int paperWidth)
        {
            // Converts a column share into blank characters: 31 per full 58 mm row and 46 per full
            // 80 mm row, so rate 0.5 on 80 mm gives 23. Any other width leaves spaceCount at 0, so
            // the result is 0.
            double spaceCount = 0;

            switch (paperWidth)
            {
                case 58:
                    spaceCount = 31;
                    break;
                case 80:
                    spaceCount = 46;
                    break;
            }
            return spaceCount * rate;
        }

        public double GetColumnFullSpaceCount(double rate)
        {
            // Uses the current Paper_Width, so a width other than 58 or 80 also gives 0 here.
            return GetColumnFullSpaceCount(rate, Paper_Width);
        }



        /// <summary>
        /// 打印越界宽度
        /// </summary>
        public float Overrun_Width_Px
        {
            // The default is 70% of Paper_Width_Px: 133 for 58 mm and 198.8 for wider paper, or
            // 70% of an assigned page width.
            get { return overrun_width_px ?? Paper_Width_Px*0.7f; }
            set { overrun_width_px = value; }
        }
    }
}
