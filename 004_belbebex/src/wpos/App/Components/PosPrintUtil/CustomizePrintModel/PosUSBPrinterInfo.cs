/*
 * Describes a USB printer, taking the device, the paper width (0 gives 58 mm, otherwise 80 mm) and
 * the margin, stored as Left_Margin, from a PrinterUsb row.
 */
namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel
{
    public class PosUSBPrinterInfo : PosPrinterInfo
    {
        public PosUSBPrinterInfo(belbebex.pos.model.cashierdb.table.PrinterUsb printerUsb)
        {
            Usb_Device = printerUsb.usb_device;
            Paper_Width = (printerUsb.paper_width == 0 ? 58 : 80);
            Left_Margin = printerUsb.left_margin;
            Bottom_Blank_Count = printerUsb.bottom_blank_line;

        }

        public string Usb_Device { get; set; }
    }
}
