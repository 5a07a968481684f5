using System;

namespace belbebex.wpos.App.Components
{
    /// <summary>
    /// 为部分组设置改变提供参数
    /// 参见的PosPrint的SetConfig()方法
    /// </summary>
    public class ConfigChangingEventArgs : EventArgs
    {
        /// <summary>
        /// 获取组件名称
        /// </summary>
        public string ComponentName
        {
            get;
            set;
        }
        /// <summary>
        /// 这是一个不安全的参数，可以也可能会更重改设置
        /// 后使用
        /// </summary>
        public ConfigChangingEventArgs(string componentName)
        {
            // No check is made; a null or empty name is stored as given.
            ComponentName = componentName;
        }
    }

}
