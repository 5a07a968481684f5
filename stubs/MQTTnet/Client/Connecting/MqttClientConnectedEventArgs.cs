// Stand-in for MQTTnet 3.x (not served for net48): the argument of the connected handler.
using System;

namespace MQTTnet.Client.Connecting
{
    public class MqttClientConnectedEventArgs : EventArgs
    {
    }
}
