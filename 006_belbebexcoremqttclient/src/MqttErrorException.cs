/*
 * Exception type for MQTT client errors, carrying only a message and no inner exception.
 */
using System;

namespace belbebex.core.mqtt.client
{
    /// <summary>
    /// MQTT客户端错误（如SSL证书链校验失败）
    /// </summary>
    [Serializable]
    public class MqttErrorException : ApplicationException
    {
        public MqttErrorException(string message) : base(message)
        {
        }
    }
}
