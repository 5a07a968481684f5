// Stand-in for MQTTnet 3.x (not served for net48): SUBACK return codes (MQTT 3.1.1: 0, 1, 2 or 0x80).
namespace MQTTnet.Client.Subscribing
{
    public enum MqttClientSubscribeResultCode
    {
        GrantedQoS0 = 0x00,
        GrantedQoS1 = 0x01,
        GrantedQoS2 = 0x02,
        UnspecifiedError = 0x80
    }
}
