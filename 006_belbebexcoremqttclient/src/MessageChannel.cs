using System;
using System.Linq;
using System.Threading.Tasks;
using belbebex.core.mqtt.client.utils;
using log4net;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Client.Connecting;
using MQTTnet.Client.Disconnecting;
using MQTTnet.Client.Options;
using MQTTnet.Client.Subscribing;
using MQTTnet.Protocol;

namespace belbebex.core.mqtt.client
{
    /// <summary>
    /// Mqtt消息通道：按连接参数连接服务器、订阅主题，并转发连接、断开和收到消息事件
    /// </summary>
    public class MessageChannel : IDisposable
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(MessageChannel));

        private readonly MqttConnectOptions _options;
        private readonly IMqttClient _client;

        /// <summary>
        /// 连接成功事件
        /// </summary>
        public event EventHandler<MqttClientConnectedEventArgs> Connected;

        /// <summary>
        /// 连接断开事件
        /// </summary>
        public event EventHandler<MqttClientDisconnectedEventArgs> Disconnected;

        /// <summary>
        /// 收到消息事件
        /// </summary>
        public event EventHandler<MqttApplicationMessageReceivedEventArgs> MessageReceived;

        public MessageChannel(MqttConnectOptions options)
        {
            _options = options;
            _client = new MqttFactory().CreateMqttClient();
            _client.UseConnectedHandler(e => Connected?.Invoke(this, e));
            _client.UseDisconnectedHandler(e => Disconnected?.Invoke(this, e));
            _client.UseApplicationMessageReceivedHandler(e => MessageReceived?.Invoke(this, e));
        }

        /// <summary>
        /// 是否已连接
        /// </summary>
        public bool IsConnected => _client.IsConnected;

        /// <summary>
        /// 连接服务器（SSL连接时用SslUtil校验服务器证书）
        /// </summary>
        public async Task ConnectAsync()
        {
            var builder = new MqttClientOptionsBuilder()
                .WithClientId(_options.ClientId)
                .WithTcpServer(_options.Server, _options.Port)
                .WithCredentials(_options.Username, _options.Password)
                .WithCleanSession(_options.CleanSession);
            if (_options.UseSsl)
            {
                builder.WithTls(new MqttClientOptionsBuilderTlsParameters
                {
                    UseTls = true,
                    CertificateValidationHandler = SslUtil.CertificateValidationHandler
                });
            }

            _log.InfoFormat("MQTT 连接服务器 {0}:{1}，客户端标识：{2}", _options.Server, _options.Port, _options.ClientId);
            await _client.ConnectAsync(builder.Build());
        }

        /// <summary>
        /// 订阅主题（消息级别为连接参数的Qos），返回每个主题的订阅结果
        /// </summary>
        /// <param name="topics">主题</param>
        public MqttClientSubscribeResult Subscribe(params string[] topics)
        {
            var topicFilters = topics.Select(topic => new MqttTopicFilter
            {
                Topic = topic,
                QualityOfServiceLevel = (MqttQualityOfServiceLevel) _options.Qos
            }).ToArray();

            return _client.SubscribeAsync(topicFilters).GetAwaiter().GetResult();
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public Task DisconnectAsync()
        {
            return _client.DisconnectAsync();
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
