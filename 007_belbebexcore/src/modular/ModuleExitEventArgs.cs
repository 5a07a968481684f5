/*
 * Carries the exit code passed to a module's OnUnload. The parameterless constructor leaves Code
 * at 0.
 */
using System;

namespace belbebex.core.modular
{
    /// <summary>
    /// 模块退出事件参数
    /// </summary>
    public class ModuleExitEventArgs : EventArgs
    {
        /// <summary>
        /// 退出代码
        /// </summary>
        public int Code { get; }

        public ModuleExitEventArgs() { }

        public ModuleExitEventArgs(int code)
        {
            Code = code;
        }
    }
}
