/*
 * Describes a printer driven through the system print driver and adds drawing state on top of
 * PosPrinterInfo. That state is a current pen position, row heights by vertical scale, and
 * per-width alignment corrections. Curr_y starts from Curr_Y_Initial on first read, and
 * Curr_X_Initial reads the customized left margin rather than Left_Margin.
 */
namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel
{
    /// <summary>
    /// 系统驱动打印机（usb打印机）
    /// </summary>
    public class PosDriverPrinterInfo : PosPrinterInfo
    {
        /// <summary>
        /// widthPaper follows the stored convention: 0 selects 58 mm, anything else 80 mm.
        /// </summary>
        public PosDriverPrinterInfo(int widthPaper, string printerName, int leftMargin, int bottomBlankCount, float width_px)
        {
            this.Customize_Left_Margin = leftMargin;
            this.Bottom_Blank_Count = bottomBlankCount;
            this.PrintName = printerName;
            this.Paper_Width = (widthPaper == 0 ? 58 : 80);
            // The given width in points replaces the one mapped from the paper width.
            this.Paper_Width_Px = width_px;
            this.IsDriver = true;
        }

        /// <summary>
        /// The printer name is taken from the row's dirver field. Paper_Width_Px is not assigned,
        /// so the width mapped from Paper_Width is used.
        /// </summary>
        public PosDriverPrinterInfo(belbebex.pos.model.cashierdb.table.PrinterDriver printer)
        {
            Customize_Left_Margin = printer.left_margin;
            Bottom_Blank_Count = printer.bottom_blank_line;
            print_name = printer.dirver;
            Paper_Width = (printer.paper_width == 0 ? 58 : 80);
            this.IsDriver = true;
        }

        /// <summary>
        /// Sets only the paper width. IsDriver stays false, so Bottom_Line returns the non-driver
        /// dash line.
        /// </summary>
        public PosDriverPrinterInfo(int widthPaper)
        {
            Paper_Width = widthPaper == 0 ? 58 : 80;
        }

        /// <summary>
        /// Only the customized margin is used; Left_Margin does not shift the starting x.
        /// </summary>
        public int Curr_X_Initial
        {
            get
            {
                return Customize_Left_Margin;

            }
        }


        private string print_name = "";
        public string PrintName
        {
            get
            {
                return print_name;
            }
            set
            {
                print_name = value;
            }
        }

        private int width_inch = 0;
        public int Width_Inch
        {
            get
            {
                return width_inch;
            }
            set
            {
                width_inch = value;
            }
        }

        private int height_paper = 100;
        public int Height_Paper
        {
            get
            {
                return height_paper;
            }
            set
            {
                height_paper = value;
            }
        }


        private int height_inch = 0;
        public int Height_Inch
        {
            get
            {
                return height_inch;
            }
            set
            {
                height_inch = value;
            }
        }


        int margin_tb = 2;
        public int Margin_TB
        {
            get
            {
                return margin_tb;
            }
            set
            {
                margin_tb = value;
            }
        }

        /// <summary>
        /// Maps a vertical scale to a row height: 3 gives 45, 2 gives 30, and every other value,
        /// including 0 or 4, gives 15.
        /// </summary>
        public int GetRowHeight(int scaleY)
        {
            if (scaleY == 3)
            {
                return 45;
            }
            else if (scaleY == 2)
            {
                return 30;
            }
            else
            {
                return 15;
            }
        }
        /// <summary>
        /// Same mapping as GetRowHeight, applied to the current Scale_Y.
        /// </summary>
        public int Row_Height
        {
            get
            {
                if (this.Scale_Y == 3)
                {
                    return 45;
                }
                else if (this.Scale_Y == 2)
                {
                    return 30;
                }
                else
                {
                    return 15;
                }
            }
        }

        private float curr_x = 0F;
        public float Curr_X
        {
            get
            {

                return curr_x;
            }
            set
            {
                curr_x = value;
            }
        }

        private float curr_y = 0F;
        public float Curr_y
        {
            get
            {
                // Zero marks an unset position: reading it then stores and returns Curr_Y_Initial.
                // Assigning 0 therefore resets the pen to the initial y (20 unless changed) on the
                // next read.
                if (curr_y == 0F)
                    curr_y = Curr_Y_Initial;
                return curr_y;
            }
            set
            {
                curr_y = value;
            }
        }

        private int curr_y_initial = 20;
        public int Curr_Y_Initial
        {
            get
            {
                return curr_y_initial;

            }
            set
            {
                curr_y_initial = value;
            }
        }


        /// <summary>
        /// 纠正距离 Center
        /// </summary>
        private int? corrected_px_center = null;
        public int Corrected_PX_Center
        {
            get
            {
                // An assigned value wins; otherwise 58 mm paper gets no correction and any other
                // width gets 23.
                if (corrected_px_center.HasValue)
                {
                    return corrected_px_center.Value;
                }
                if (this.Paper_Width == 58)
                {
                    return 0;
                }
                return 23;
            }
            set
            {
                corrected_px_center = value;
            }
        }

        /// <summary>
        /// 纠正距离 Right
        /// </summary>
        public int Corrected_PX_Right
        {
            get
            {
                // Has no setter: 58 mm gives 17 and any other width gives 19.
                if (this.Paper_Width == 58)
                {
                    return 17;
                }
                return 19;
            }

        }
    }
}
