using System;

namespace belbebex.core.exception
{
    /// <summary>
    /// 参数检查
    /// </summary>
    public static class ThrowHelper
    {
        /// <summary>
        /// 参数为 null 时抛出 <see cref="ArgumentNullException"/>
        /// </summary>
        /// <param name="argument">参数值</param>
        /// <param name="paramName">参数名</param>
        public static void ThrowIfNull(object argument, string paramName)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(paramName);
            }
        }
    }
}
