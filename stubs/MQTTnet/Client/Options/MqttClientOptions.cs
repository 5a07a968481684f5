// Stand-in for MQTTnet 3.x (not served for net48): the connection settings MqttClientOptionsBuilder builds.
namespace MQTTnet.Client.Options
{
    public class MqttClientOptions
    {
        public string ClientId { get; internal set; }

        public string Server { get; internal set; }

        public int Port { get; internal set; } = 1883;

        public string Username { get; internal set; }

        public string Password { get; internal set; }

        public bool CleanSession { get; internal set; } = true;

        public MqttClientOptionsBuilderTlsParameters TlsOptions { get; internal set; }
    }
}
