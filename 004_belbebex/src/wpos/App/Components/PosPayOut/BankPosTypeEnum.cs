namespace belbebex.wpos.App.Components.PosPayOut
{
    /// <summary>
    /// 银行卡刷卡设备类型（参数 BankPosType，存数值；0 时钱箱由小票打印机打开）
    /// </summary>
    public enum BankPosTypeEnum
    {
        /// <summary>
        /// 电签版本
        /// </summary>
        电签版本 = 0,
    }
}
