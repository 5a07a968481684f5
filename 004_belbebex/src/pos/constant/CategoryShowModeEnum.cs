namespace belbebex.pos.constant
{
    /// <summary>
    /// 分类显示模式（参数 ClassificationDisplayMode，存数值；设置下拉框“两级分类/只显示大类/只显示末级分类”依次为 1/2/3）
    /// </summary>
    public enum CategoryShowModeEnum
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 两级分类
        /// </summary>
        MultiLevel = 1,
        /// <summary>
        /// 只显示大类
        /// </summary>
        OnlyFirst = 2,
        /// <summary>
        /// 只显示末级分类
        /// </summary>
        OnlyLast = 3,
        /// <summary>
        /// 只显示两级（即两级分类，商品缓存按此建两级菜单）
        /// </summary>
        OnlyTwo = MultiLevel,
    }
}
