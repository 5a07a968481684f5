/*
 * Groups the POS printer lists by kind: general printers, plus driver, network, parallel, USB and
 * serial printer records, each kept in its own list.
 */
using belbebex.pos.model.cashierdb.table;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    public class PrinterInfo
    {
        /// <summary>
        /// None of these lists is initialised, so each one stays null until assigned.
        /// </summary>
        public List<Printer> PosPrinters
        {
            get; set;
        }

        public List<PrinterDriver> PosPrinterDrivers
        {
            get; set;
        }
        public List<PrinterNet> PosPrinterNets
        {
            get; set;
        }
        public List<PrinterParallel> PosPrinterParallels
        {
            get; set;
        }
        public List<PrinterUsb> PosPrinterUsbs
        {
            get; set;
        }
        public List<PrinterSerial> PosPrinterSerials
        {
            get; set;
        }
    }
    
}
