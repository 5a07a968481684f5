namespace belbebex.core.strategy
{
    /// <summary>
    /// 变体
    /// </summary>
    public interface IVariant
    {
        /// <summary>
        /// 设置布尔值
        /// </summary>
        /// <param name="flag"></param>
        void SetBoolean(bool flag);

        /// <summary>
        /// 获取布尔值
        /// </summary>
        /// <returns></returns>
        bool GetBoolean();

        /// <summary>
        /// 数据复制
        /// </summary>
        /// <returns></returns>
        IVariant Copy();
    }
}
