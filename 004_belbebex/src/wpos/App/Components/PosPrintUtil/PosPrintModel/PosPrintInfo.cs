namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel
{
    /// <summary>
    /// 打印方式
    /// </summary>
    public class PosPrintInfo
    {
        /// <summary>
        /// Identifies the printer in stored settings.
        /// </summary>
        public  string PrintID { get; set; }//打印机ID

        /// <summary>
        /// 打印机名称
        /// </summary>
        public string PrintName { get; set; }


        /// <summary>
        /// 打印类型(0,雷达打印，1，官方打印机，2，usb打印机)
        /// </summary>
        public int PrintType { get; set; }

        /// <summary>
        /// 纸张纸型(0,80mm,1, 58mm,2, tsc标签打印)
        /// </summary>
        public int PaperType { get; set; }

        /// <summary>
        /// usb打印路径
        /// </summary>
        public string UsbPath { get; set; }
    }
}
