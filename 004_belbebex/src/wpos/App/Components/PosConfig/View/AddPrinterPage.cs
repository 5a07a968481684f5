namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// 添加打印机窗体的页面，值与各 panel 的 Tag 对应
    /// </summary>
    public enum AddPrinterPage
    {
        /// <summary>选择连接方式</summary>
        ChooseType = 0,
        /// <summary>网口打印机第一步</summary>
        NetStepOne = 1,
        /// <summary>U口打印机第一步</summary>
        USBStepOne = 2,
        /// <summary>驱动打印机第一步</summary>
        DriverStepOne = 3,
        /// <summary>并口打印机第一步</summary>
        ParallelStepOne = 4,
        /// <summary>串口打印机第一步</summary>
        ComportStepOne = 5,
        /// <summary>第二步</summary>
        StepTwo = 6
    }
}
