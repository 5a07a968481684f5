namespace belbebex.core.ai.api
{
    using System.ComponentModel;

    public static class AiConstants
    {
        /// <summary>
        /// Values are passed to IPluAi.Mark to say how a result was obtained.
        /// </summary>
        public enum MarkType
        {
            /// <summary>
            /// Identification result.
            /// </summary>
            [Description("自动识别的结果")]
            Auto = 0,

            /// <summary>
            /// Manual search result.
            /// </summary>
            [Description("手动检索的结果")]
            Manual = 1,

            /// <summary>
            /// The identification was wrong; the cashier picked the goods by hand instead.
            /// </summary>
            [Description("识别错误的结果")]
            Bad = 2,
        }

        /// <summary>
        /// Winmax vendor ID.
        /// </summary>
        public const string AI_VENDOR_ID_WM = "wm";
        /// <summary>
        /// OperaSoft vendor ID.
        /// </summary>
        public const string AI_VENDOR_ID_OS = "os";

        /// <summary>
        /// Driver assembly names are this prefix plus the vendor ID, as used by
        /// AiDriverManager.LoadAiDriver.
        /// </summary>
        public const string AI_DRIVER_DLL_PREFIX = "belbebex-pos-driver-ai-";
    }
}
