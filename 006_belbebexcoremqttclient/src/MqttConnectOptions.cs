namespace belbebex.core.mqtt.client
{
    /// <summary>
    /// Mqtt连接参数
    /// </summary>
    public class MqttConnectOptions
    {
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// 服务器端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 客户端标识
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 是否清除会话
        /// </summary>
        public bool CleanSession { get; set; } = true;

        /// <summary>
        /// 订阅消息级别
        /// </summary>
        public int Qos { get; set; } = MqttClientConstants.DEFAULT_QOS;

        /// <summary>
        /// 是否使用SSL（TLS）连接
        /// </summary>
        public bool UseSsl { get; set; }
    }
}
