namespace belbebex.pos.settings.machine
{
    /// <summary>
    /// 设备设置
    /// </summary>
    public class MachineSettingInfo
    {
        /// <summary>
        /// 小票打印机设置
        /// </summary>
        public TicketPrinterInfo SmallTicketPrinter { get; set; }

        /// <summary>
        /// 客显设置
        /// </summary>
        public GuestDisplayerInfo GuestDisplayer { get; set; }

        /// <summary>
        /// 读卡器设置
        /// </summary>
        public CardReaderInfo CardReader { get; set; }
        
        /// <summary>
        /// 钱箱设置
        /// </summary>
        public CashBoxInfo CashBox { get; set; }

        /// <summary>
        /// Returns a fixed label, not field values. All four device entries stay null until
        /// assigned or read from XML.
        /// </summary>
        public override string ToString()
        {
            return "MachineSetting";
        }
    }
}
