namespace belbebex.wpos.App.Components.PosLogin.View
{
    /// <summary>
    /// 登录方式（数值同参数 IsQuickLoginMode：0 普通、1 快速、2 扫码）
    /// </summary>
    public enum LoginMode
    {
        /// <summary>
        /// 普通登录
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 快速登录
        /// </summary>
        Quickly = 1,
        /// <summary>
        /// 扫码登录
        /// </summary>
        Scan = 2
    }
}
