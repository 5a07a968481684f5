namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 称重区设置（PosOptPrm.WeighingArea）里与串口称重订阅有关的取值。
    /// </summary>
    public class PosWeighingArea
    {
        /// <summary>
        /// WeighingArea 的取值（int 常量）。设置界面只有 0 底部、1 顶端、2 不显示、3 中部；DEF 取 0，
        /// 富勒秤（FULLER、FULLERJD）的数值未见于代码，取不与它们重复的 4、5。
        /// </summary>
        public static class WeighingArea
        {
            /// <summary>
            /// 默认
            /// </summary>
            public const int DEF = 0;
            /// <summary>
            /// 富勒秤
            /// </summary>
            public const int FULLER = 4;
            /// <summary>
            /// 富勒秤（JD）
            /// </summary>
            public const int FULLERJD = 5;
        }
    }
}
