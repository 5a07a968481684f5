namespace belbebex.pos.ui.MessageBox
{
    /// <summary>
    /// 提示消息编号，ComponentException 和硬件状态检测用它标明出错的原因
    /// </summary>
    public enum MessageBoxCodes
    {
        None,
        //并口打印机未连接
        LPT_OffLines,
        //打印机缺纸
        LPT_Paper_End,
        //打印纸将尽
        LPT_NotEnoughPaper,
        //打印机故障
        LPT_DeviceError,
    }
}
