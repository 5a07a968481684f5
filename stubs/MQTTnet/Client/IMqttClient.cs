// Stand-in for MQTTnet 3.x (not served for net48): the client interface, with the members part 006 calls
// (in MQTTnet 3.x the Use...Handler, ConnectAsync(options), SubscribeAsync(topic filters) and DisconnectAsync() overloads are
// extension methods; here they are members, called the same way).
using System;
using System.Threading.Tasks;
using MQTTnet.Client.Connecting;
using MQTTnet.Client.Disconnecting;
using MQTTnet.Client.Options;
using MQTTnet.Client.Subscribing;

namespace MQTTnet.Client
{
    public interface IMqttClient : IDisposable
    {
        bool IsConnected { get; }

        IMqttClient UseConnectedHandler(Action<MqttClientConnectedEventArgs> handler);

        IMqttClient UseDisconnectedHandler(Action<MqttClientDisconnectedEventArgs> handler);

        IMqttClient UseApplicationMessageReceivedHandler(Action<MqttApplicationMessageReceivedEventArgs> handler);

        Task ConnectAsync(MqttClientOptions options);

        Task<MqttClientSubscribeResult> SubscribeAsync(params MqttTopicFilter[] topicFilters);

        Task DisconnectAsync();
    }
}
