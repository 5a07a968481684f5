namespace belbebex.core.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// 强类型资源类，读取 Properties/Resources.resx 中的字符串
    /// </summary>
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("belbebex.core.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>【发生时间】：</summary>
        internal static string Exception_label_occurrence_time => ResourceManager.GetString("Exception_label_occurrence_time", Culture);

        /// <summary>【异常类型】：</summary>
        internal static string Exception_label_exception_type => ResourceManager.GetString("Exception_label_exception_type", Culture);

        /// <summary>【异常信息】：</summary>
        internal static string Exception_label_exception_message => ResourceManager.GetString("Exception_label_exception_message", Culture);

        /// <summary>【堆栈调用】：</summary>
        internal static string Exception_label_stacktrace => ResourceManager.GetString("Exception_label_stacktrace", Culture);
    }
}
