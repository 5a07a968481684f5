namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 异常操作记录的操作状态（SaveDelete_Detail 的 abnormalType；开钱箱时写入 2）
    /// </summary>
    public enum OperStateTypeEnum
    {
        /// <summary>
        /// 更新（开钱箱）
        /// </summary>
        Update = 2,
    }
}
