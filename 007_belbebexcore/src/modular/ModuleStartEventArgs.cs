/*
 * Carries command-line arguments to a module's OnLoad. CommandLineArgs is never null and defaults
 * to an empty array.
 */
using System;

namespace belbebex.core.modular
{
    /// <summary>
    /// 模块启动事件参数
    /// </summary>
    public class ModuleStartEventArgs : EventArgs
    {

        /// <summary>
        /// 启动时命令行参数
        /// </summary>
        public string[] CommandLineArgs { get; } = { };

        public ModuleStartEventArgs()
        { }

        public ModuleStartEventArgs(params string[] commandLineArgs)
        {
            if (commandLineArgs != null)
            {
                // The given array is stored as is, not copied.
                CommandLineArgs = commandLineArgs;
            }
        }
    }
}
