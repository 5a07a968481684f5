// Stand-in for MQTTnet 3.x (not served for net48): the fluent builder of MqttClientOptions, called members only.
namespace MQTTnet.Client.Options
{
    public class MqttClientOptionsBuilder
    {
        private readonly MqttClientOptions _options = new MqttClientOptions();

        public MqttClientOptionsBuilder WithClientId(string value)
        {
            _options.ClientId = value;
            return this;
        }

        public MqttClientOptionsBuilder WithTcpServer(string server, int? port = null)
        {
            _options.Server = server;
            _options.Port = port ?? 1883;
            return this;
        }

        public MqttClientOptionsBuilder WithCredentials(string username, string password)
        {
            _options.Username = username;
            _options.Password = password;
            return this;
        }

        public MqttClientOptionsBuilder WithCleanSession(bool value = true)
        {
            _options.CleanSession = value;
            return this;
        }

        public MqttClientOptionsBuilder WithTls(MqttClientOptionsBuilderTlsParameters parameters)
        {
            _options.TlsOptions = parameters;
            return this;
        }

        /// <summary>
        /// This stub returns the options even when WithTcpServer was never called, leaving Server
        /// null, whereas MQTTnet throws because no channel is set.
        /// </summary>
        public MqttClientOptions Build()
        {
            return _options;
        }
    }
}
