namespace belbebex.pos.settings.update
{
    /// <summary>
    /// 升级项目，文件的拷贝方式
    /// </summary>
    public enum LiveUpdateFileCopyMode
    {
        /// <summary>
        /// 执行升级动作时，直接覆盖目标文件
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 执行升级动作时，仅在目标文件不存在时执行拷贝
        /// </summary>
        OnlyIfDoesntExist = 1,
        /// <summary>
        /// 执行升级动作时，仅在目标文件存在时执行拷贝
        /// </summary>
        OnlyIfExist = 2,
        /// <summary>
        /// 执行升级特作时，不执行拷贝动作
        /// </summary>
        DontCopy = 3
    }
}
