namespace belbebex.wpos.App.Components.PosTrade.View.Common
{
    /// <summary>
    /// 消息回执：收到或阅读一条消息后，序列化成 JSON 经 PosApi.GetRespones 发回服务端
    /// </summary>
    public class ResponseMessage
    {
        /// <summary>
        /// 回执类型：02 已收到，03 已阅读
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 回执内容(调用方用对象初始化器填写，所以一开始就有实例)
        /// </summary>
        public MessageReceipt message { get; } = new MessageReceipt();

        /// <summary>
        /// 哪个收银员在哪个门店、商户收到或阅读了哪条消息
        /// </summary>
        public class MessageReceipt
        {
            /// <summary>
            /// 消息ID
            /// </summary>
            public string id { get; set; }
            public string employeeId { get; set; }
            public string employeeName { get; set; }
            public string employeeCode { get; set; }
            public string branchId { get; set; }
            public string branchName { get; set; }
            public string branchCode { get; set; }
            public string tenantId { get; set; }
            public string tenantName { get; set; }
            public string tenantCode { get; set; }
            /// <summary>
            /// 回执时间，yyyy-MM-dd HH:mm:ss
            /// </summary>
            public string updateTime { get; set; }
        }
    }
}
