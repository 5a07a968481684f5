/*
 * Describes a printer on a parallel port, copying the port name, paper width (0 means 58 mm,
 * otherwise 80 mm) and margins from a PrinterParallel row.
 */
namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel
{
    public class PosParallelPrinterInfo : PosPrinterInfo
    {
        public PosParallelPrinterInfo(belbebex.pos.model.cashierdb.table.PrinterParallel printerUsb)
        {
            Parallel_Port = printerUsb.parallel_port;
            Paper_Width = printerUsb.paper_width == 0 ? 58 : 80;
            Left_Margin = printerUsb.left_margin;
            Bottom_Blank_Count = printerUsb.bottom_blank_line;
        }

        public string Parallel_Port { get; set; }
    }
}
