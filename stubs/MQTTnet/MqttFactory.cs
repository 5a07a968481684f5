// Stand-in for MQTTnet 3.x (not served for net48): MqttFactory, written from its callers (part 006's MessageChannel).
using MQTTnet.Client;

namespace MQTTnet
{
    public class MqttFactory
    {
        public IMqttClient CreateMqttClient()
        {
            return new MqttClient();
        }
    }
}
