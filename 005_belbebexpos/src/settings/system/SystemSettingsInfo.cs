namespace belbebex.pos.settings.system
{
    /// <summary>
    /// 系统参数设置（文件根节点 SystemSettings）
    /// </summary>
    public class SystemSettingsInfo
    {
        /// <summary>
        /// 收银机注册信息
        /// </summary>
        public ProxyInfo ProxyInfo { get; set; }
    }
}
