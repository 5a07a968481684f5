// Stand-in for MQTTnet 3.x (not served for net48): a received application message (topic and payload).
namespace MQTTnet
{
    public class MqttApplicationMessage
    {
        public string Topic { get; set; }

        public byte[] Payload { get; set; }
    }
}
