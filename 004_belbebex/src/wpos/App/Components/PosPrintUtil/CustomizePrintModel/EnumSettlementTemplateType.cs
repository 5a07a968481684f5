namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel
{
    /// <summary>
    /// 结账模板项的类型（CustomizeSettlementTemplate.type，随模板 JSON 下发）
    /// </summary>
    public static class EnumSettlementTemplateType
    {
        /// <summary>
        /// 全部退单
        /// </summary>
        public const string tuidanall = "tuidanall";
        /// <summary>
        /// 退单明细
        /// </summary>
        public const string tuidandetail = "tuidandetail";
        /// <summary>
        /// 原价
        /// </summary>
        public const string yuanjia = "yuanjia";
        /// <summary>
        /// 合计数量
        /// </summary>
        public const string totalCount = "totalCount";
        /// <summary>
        /// 退货数量
        /// </summary>
        public const string srefundQty = "srefundQty";
        /// <summary>
        /// 合计金额大写
        /// </summary>
        public const string totalLiteral = "totalLiteral";
        /// <summary>
        /// 付款时间
        /// </summary>
        public const string fukuantime = "fukuantime";
        /// <summary>
        /// 提示信息
        /// </summary>
        public const string echomsg = "echomsg";
    }
}
