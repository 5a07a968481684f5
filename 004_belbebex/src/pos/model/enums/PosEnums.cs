namespace belbebex.pos.model.enums
{
    /// <summary>
    /// 收银系统用到的取值
    /// </summary>
    public class PosEnums
    {
        /// <summary>
        /// 系统类型(参数 SaleEdition)
        /// </summary>
        public enum XiTongType
        {
            /// <summary>
            /// 批发：用经典收银主界面(只有 SaleEdition 为 0 时才建该界面)
            /// </summary>
            PiFa = 0,
        }
    }
}
