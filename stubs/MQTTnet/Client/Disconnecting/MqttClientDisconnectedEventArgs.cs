// Stand-in for MQTTnet 3.x (not served for net48): the argument of the disconnected handler.
using System;

namespace MQTTnet.Client.Disconnecting
{
    public class MqttClientDisconnectedEventArgs : EventArgs
    {
    }
}
