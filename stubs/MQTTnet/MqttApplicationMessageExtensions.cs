// Stand-in for MQTTnet 3.x (not served for net48): ConvertPayloadToString, as the till reads payloads.
using System.Text;

namespace MQTTnet
{
    public static class MqttApplicationMessageExtensions
    {
        public static string ConvertPayloadToString(this MqttApplicationMessage applicationMessage)
        {
            return applicationMessage.Payload == null ? null : Encoding.UTF8.GetString(applicationMessage.Payload);
        }
    }
}
