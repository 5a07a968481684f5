namespace belbebex.wpos.App.Components.PosCashier.Models
{
    /// <summary>
    /// Only holds the nested enum for how a quantity cell was clicked.
    /// </summary>
    public class UCEnum
    {
        /// <summary>
        /// 商品数量单元的点击方式
        /// </summary>
        public enum ClickAreaEnum
        {
            /// <summary>
            /// 什么都没有
            /// </summary>
            Default, 
            /// <summary>
            /// 减
            /// </summary>
            OperatorMinus,
            /// <summary>
            /// 加
            /// </summary>
            OperatorPlus,
        }
    }
}
