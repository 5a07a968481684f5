/*
 * Describes a network printer built from a PrinterNet row.
 */
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel
{
    public class PosWebPrinterInfo : PosPrinterInfo
    {
        public PosWebPrinterInfo(PrinterNet printer)
        {
            this.Paper_Width = (printer.paper_width == 0 ? 58 : 80);
            // Reads the Paper_Width set above. A configured margin of 5 on 58 mm paper gives
            // Real_Left_Margin 10 + 5 = 15.
            this.Left_Margin = Paper_Width == 58 ? 10 : 17;
            this.Customize_Left_Margin = printer.left_margin;
            this.Bottom_Blank_Count = printer.bottom_blank_line;
        }

    }
}
