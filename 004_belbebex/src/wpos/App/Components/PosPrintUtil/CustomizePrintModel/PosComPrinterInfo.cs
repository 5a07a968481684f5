/*
 * Describes a serial-port receipt printer, copying port settings, paper width and margins from a
 * PrinterSerial row.
 */
namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel
{
    public class PosComPrinterInfo : PosPrinterInfo
    {
        public PosComPrinterInfo(belbebex.pos.model.cashierdb.table.PrinterSerial printerSerial)
        {
            Port = printerSerial.port;
            BaudRate = printerSerial.baud_rate;
            DataBits = printerSerial.data_bits;
            Parity = printerSerial.parity;
            StopBits = printerSerial.stop_bits;
            DataFlow = printerSerial.data_flow;
            // A stored paper_width of 0 means 58 mm paper and any other value means 80 mm.
            Paper_Width = (printerSerial.paper_width == 0 ? 58 : 80);

            // The row's margin goes to Left_Margin while Customize_Left_Margin stays 0;
            // Real_Left_Margin adds both.
            Left_Margin = printerSerial.left_margin;
            Bottom_Blank_Count = printerSerial.bottom_blank_line;
        }

        public string Port { get; set; } //端口

        public int BaudRate { get; set; } //波特率

        public int DataBits { get; set; } //数据位

        public int Parity { get; set; } //奇偶校验

        public int StopBits { get; set; } //停止位

        public int DataFlow { get; set; } //数据流
    }
}
