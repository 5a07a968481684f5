namespace belbebex.pos.settings.application
{
    /// <summary>
    /// 系统发布类别
    /// </summary>
    public enum SystemPublish
    {
        /// <summary>
        /// 内部测试
        /// </summary>
        Dev = 0,
        /// <summary>
        /// Each edition has a fixed number; stored values depend on it.
        /// </summary>
        BribeBex = 1,
        SOLVENIX = 2,
        BraviVan = 3,
        Melnolia = 4,
        /// <summary>
        /// 服务器发布标记 it、common、yunji 对应的发布类别
        /// </summary>
        CDIT = 5,
        CDBus = 6,
        YunJi = 7,
    }
}
