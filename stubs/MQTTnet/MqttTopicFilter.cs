// Stand-in for MQTTnet 3.x (not served for net48): a topic filter with its requested QoS.
using MQTTnet.Protocol;

namespace MQTTnet
{
    public class MqttTopicFilter
    {
        public string Topic { get; set; }

        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
    }
}
