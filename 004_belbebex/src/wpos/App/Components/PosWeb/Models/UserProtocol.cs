using System.Collections.Generic;
using Newtonsoft.Json;

namespace belbebex.wpos.App.Components.PosWeb.Models
{
    /// <summary>
    /// 用户协议接口（/userProtocol、/agreeProtocol）的返回：成功标志、提示信息和协议内容。
    /// </summary>
    public class UserProtocol
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("data")]
        public DataModel Data { get; set; }
    }

    /// <summary>
    /// 协议数据：用户已同意的版本、当前版本和各段协议内容。
    /// </summary>
    public class DataModel
    {
        [JsonProperty("userProtocolVersion")]
        public string UserProtocolVersion { get; set; }

        [JsonProperty("protocolVersion")]
        public string ProtocolVersion { get; set; }

        [JsonProperty("content")]
        public List<Content> Content { get; set; }
    }

    /// <summary>
    /// 一段协议：标题和内容地址。
    /// </summary>
    public class Content
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("content")]
        public string ContentContent { get; set; }
    }
}
