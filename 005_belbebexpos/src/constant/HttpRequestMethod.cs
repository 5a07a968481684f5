namespace belbebex.pos.constant
{
    /// <summary>
    /// Http请求方式
    /// </summary>
    public enum HttpRequestMethod
    {
        /// <summary>
        /// 空
        /// </summary>
        NONE = 0,
        /// <summary>
        /// GET方式
        /// </summary>
        GET = 1,
        /// <summary>
        /// POST方式
        /// </summary>
        POST = 2,
        /// <summary>
        /// PUT方式
        /// </summary>
        PUT = 3,
        /// <summary>
        /// DELETE方式
        /// </summary>
        DELETE = 4
    }
}
