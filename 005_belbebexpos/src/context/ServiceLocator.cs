using belbebex.pos.settings.cashier;
using belbebex.pos.settings.machine;
using belbebex.pos.settings.system;
using belbebex.pos.settings.user;

namespace belbebex.pos.context
{
    /// <summary>
    /// 全局设置与当前用户：启动时由配置文件加载，登录时设置当前用户
    /// </summary>
    public static class ServiceLocator
    {
        /// <summary>
        /// 系统配置（服务器主机）
        /// </summary>
        public static SystemConfig SystemConfig { get; set; }

        /// <summary>
        /// 系统参数设置（收银机注册信息、数据库版本）
        /// </summary>
        public static SystemSettingsInfo SystemSettings { get; set; }

        /// <summary>
        /// 自定义设置（收银员界面）
        /// </summary>
        public static CustomSettingInfo CustomSettings { get; set; }

        /// <summary>
        /// 本机设备设置
        /// </summary>
        public static MachineSettingInfo MachineSetting { get; set; }

        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static UserInfo CurrentUser { get; set; }
    }
}
