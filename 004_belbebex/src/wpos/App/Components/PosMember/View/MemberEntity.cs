namespace belbebex.wpos.App.Components.PosMember.View
{
    /// <summary>
    /// Outer class only groups the member entity types; it declares no members of its own.
    /// </summary>
    public class MemberEntity
    {
        /// <summary>
        /// A struct, so assignment and passing copy every field. Changing a property on a copy
        /// leaves the original untouched. All values, points and amounts alike, are held as
        /// strings, so callers must parse them before doing arithmetic, and a default instance has
        /// every field null.
        /// </summary>
        public struct MemberPointAdjustEntity
        {
            /// <summary>
            /// 会员卡号
            /// </summary>
            public string memberCode { get; set; }
            /// <summary>
            /// 姓名
            /// </summary>
            public string memberName { get; set; }
            /// <summary>
            /// 期初余额
            /// </summary>
            public string oldPoint { get; set; }
            /// <summary>
            /// 调整后余额
            /// </summary>
            public string adjustPoint { get; set; }
            /// <summary>
            /// 调整总额
            /// </summary>
            public string adjustAllPoint { get; set; }
            /// <summary>
            /// 调整原因
            /// </summary>
            public string remark { get; set; }
            //历史充值总额
            public string memAllRecharge { get; set; }
            //历史赠送总额
            public string memAllGive { get; set; }
            /// <summary>
            /// 会员积分
            /// </summary>
            public string memUserPoint { get; set; }
            /// <summary>
            /// 会员余额
            /// </summary>
            public string memCurrentBalance { get; set; }
            /// <summary>
            /// 退款总额
            /// </summary>
            public string memRefundAmount { get; set; }

            /// <summary>
            /// 支付方式 
            /// </summary>
            public string payWay { get; set; }
        }
    }
}
