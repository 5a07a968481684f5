namespace belbebex.pos.constant
{
    /// <summary>
    /// 是否（存数值）。是取 1，同代码里其余 0/1 标志。
    /// </summary>
    public enum YesOrNo
    {
        /// <summary>
        /// 是
        /// </summary>
        Yes = 1,
    }
}
