namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 打印纸规格（打印方案 papertype 的数值：0 为 58mm，2/3/4 为标签纸，1 及其它为 80mm）。同一数值的别名并存。
    /// </summary>
    public enum PaperType
    {
        /// <summary>
        /// 58mm 小票纸（打印机 paper_width 为 0）
        /// </summary>
        X58 = 0,
        /// <summary>
        /// 58mm（同 X58）
        /// </summary>
        P58 = 0,
        /// <summary>
        /// 58mm（同 X58）
        /// </summary>
        Width58 = 0,
        /// <summary>
        /// 58mm（同 X58）
        /// </summary>
        Width_58mm = 0,
        /// <summary>
        /// 58mm（同 X58）
        /// </summary>
        mmMm58 = 0,
        /// <summary>
        /// 每行 32 字符的 58mm 纸（同 X58）
        /// </summary>
        Paper32 = 0,
        /// <summary>
        /// 未设置，按窄纸（58mm）排版（同 X58）
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 80mm 小票纸（其余数值都按 80mm）
        /// </summary>
        X80 = 1,
        /// <summary>
        /// 80mm（同 X80，按名称解析）
        /// </summary>
        H80 = 1,
        /// <summary>
        /// 30x40 标签纸
        /// </summary>
        X30x40 = 2,
        /// <summary>
        /// 30x50 标签纸
        /// </summary>
        X30x50 = 3,
        /// <summary>
        /// 40x60 标签纸
        /// </summary>
        X40x60 = 4,
    }
}
