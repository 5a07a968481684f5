using System;
using belbebex.core.modular;

namespace belbebex.pos.context
{
    /// <summary>
    /// 持有当前运行的应用程序（<see cref="App"/>），由应用程序启动时创建
    /// </summary>
    public static class ContextHolder
    {
        /// <summary>
        /// 当前应用程序
        /// </summary>
        public static App App { get; private set; }

        /// <summary>
        /// 登记当前应用程序
        /// </summary>
        /// <param name="app">应用程序</param>
        public static void Create(App app)
        {
            App = app ?? throw new ArgumentNullException(nameof(app));
        }
    }
}
