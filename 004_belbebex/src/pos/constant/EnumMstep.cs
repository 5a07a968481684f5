namespace belbebex.pos.constant
{
    /// <summary>
    /// 收银步骤（CurrUserLogin.Mstep，按成员名的字符串比较，如 "退货"）。数值不存放，无意义。
    /// </summary>
    public enum EnumMstep
    {
        /// <summary>
        /// 退货
        /// </summary>
        退货,
    }
}
