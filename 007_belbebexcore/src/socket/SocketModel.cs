namespace belbebex.core.socket
{
    /// <summary>
    /// Socket 消息内容模型：Token 标明数据类型，Data 为数据本身
    /// </summary>
    public class SocketModel
    {
        /// <summary>
        /// 数据类型标识
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 数据（接收方反序列化后为 JToken）
        /// </summary>
        public object Data { get; set; }
    }

    /// <summary>
    /// 带类型的 Socket 消息内容模型，Token 取数据类型的名称（如 ShoppingCart）
    /// </summary>
    public class SocketModel<T>
    {
        public SocketModel(T data)
        {
            Token = typeof(T).Name;
            Data = data;
        }

        /// <summary>
        /// 数据类型标识
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public T Data { get; set; }
    }
}
