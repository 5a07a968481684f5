namespace belbebex.pos.constant
{
    /// <summary>
    /// 以字符串存放的布尔值（按成员名的字符串比较，不区分大小写，如商品的 isAllowChangePrice "TRUE"）。数值不存放，无意义。
    /// </summary>
    public enum StringBool
    {
        /// <summary>
        /// 是
        /// </summary>
        TRUE,
    }
}
