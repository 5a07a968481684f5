/*
 * Data model for the user-protocol response, filled by Newtonsoft.Json: IsSuccess and Message
 * report the call's outcome, and Data holds the accepted and current versions plus the protocol
 * items. The nested DataModel and Content types give the JSON object shape, and every property but
 * one binds by its own name.
 */
using Newtonsoft.Json;

namespace belbebex.pos.models
{
    /// <summary>
    /// 用户协议接口（/userProtocol、/agreeProtocol）的返回结果
    /// </summary>
    public class UserProtocol
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public DataModel Data { get; set; }

        /// <summary>
        /// 协议版本信息：用户已同意的版本与当前版本不同且有内容时，需要用户重新同意
        /// </summary>
        public class DataModel
        {
            /// <summary>
            /// 用户已同意的协议版本
            /// </summary>
            public string UserProtocolVersion { get; set; }

            /// <summary>
            /// 当前协议版本
            /// </summary>
            public string ProtocolVersion { get; set; }

            /// <summary>
            /// 协议内容（逐条显示）
            /// </summary>
            public Content[] Content { get; set; }
        }

        /// <summary>
        /// 一条协议：标题和内容地址
        /// </summary>
        public class Content
        {
            public string Title { get; set; }

            /// <summary>
            /// C# forbids a member with the same name as its enclosing type, so the property is
            /// named ContentContent and this attribute maps it back to the JSON key "content".
            /// </summary>
            [JsonProperty("content")]
            public string ContentContent { get; set; }
        }
    }
}
