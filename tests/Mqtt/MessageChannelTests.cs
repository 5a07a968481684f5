/*
 * Runs MessageChannel against a real mosquitto broker started for each test. The first test
 * connects, subscribes to three topic filters and sees published messages arrive through
 * MessageReceived. The second test checks that both a client disconnect and the broker process
 * being killed raise Disconnected and clear IsConnected.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using belbebex.core.mqtt.client;
using MQTTnet;
using MQTTnet.Client.Subscribing;
using Xunit;

namespace belbebex.tests.Mqtt
{
    /// <summary>
    /// The till's MessageChannel on a real local mosquitto, with the options and topics the till
    /// builds in NewPosMainChooseController.
    /// </summary>
    public class MessageChannelTests
    {
        /// <summary>
        /// This is the topic prefix for one tenant and branch, and every subscription below is
        /// built under it.
        /// </summary>
        private const string Branch = "notice/tenants/1001/branches/2002";

        private static MessageChannel NewChannel(MosquittoBroker broker)
        {
            return new MessageChannel(new MqttConnectOptions
            {
                Server = "127.0.0.1",
                Port = broker.Port,
                ClientId = "1001:0001",
                Username = "pos",
                Password = "secret",
                CleanSession = true,
                Qos = 1,
                UseSsl = false
            });
        }

        [Fact]
        public void PublishedBdUpdatedReachesTheHandler()
        {
            using (var broker = new MosquittoBroker())
            using (var channel = NewChannel(broker))
            {
                // A BlockingCollection lets the test thread wait, with a timeout, for messages
                // that are delivered on the client's own thread.
                var received = new BlockingCollection<MqttApplicationMessage>();
                var connected = 0;
                channel.Connected += (s, e) => connected++;
                channel.MessageReceived += (s, e) => received.Add(e.ApplicationMessage);

                channel.ConnectAsync().Wait();
                Assert.True(channel.IsConnected);
                Assert.Equal(1, connected);

                // Results come back in request order. The # filter matches any depth below dc, and
                // + matches exactly one level below so, so so/created matches it.
                var result = channel.Subscribe(Branch + "/bd/updated", Branch + "/dc/#", Branch + "/so/+");
                Assert.Equal(new[] { Branch + "/bd/updated", Branch + "/dc/#", Branch + "/so/+" }, result.Items.Select(i => i.TopicFilter.Topic));
                // Every filter must be granted QoS 1.
                Assert.All(result.Items, i => Assert.Equal(MqttClientSubscribeResultCode.GrantedQoS1, i.ResultCode));

                broker.Publish(Branch + "/bd/updated", "{\"businessMsgId\":\"m1\",\"data\":[\"goodsinfo\",\"goodsprice\"]}");
                // TryTake waits up to 10 seconds, and a false result fails the test with the given
                // message.
                Assert.True(received.TryTake(out var message, 10000), "no message reached the handler");
                Assert.Equal(Branch + "/bd/updated", message.Topic);
                Assert.Equal("{\"businessMsgId\":\"m1\",\"data\":[\"goodsinfo\",\"goodsprice\"]}", message.ConvertPayloadToString());

                broker.Publish(Branch + "/so/created", "{\"orderId\":\"7\"}");
                Assert.True(received.TryTake(out message, 10000), "no scan-to-order message reached the handler");
                Assert.Equal(Branch + "/so/created", message.Topic);
            }
        }

        [Fact]
        public void DisconnectAndBrokerLossAreReported()
        {
            using (var broker = new MosquittoBroker())
            using (var channel = NewChannel(broker))
            {
                // The semaphore counts Disconnected events, and each Wait consumes one of them.
                // The first report follows the client's own disconnect and the second follows the
                // broker's death.
                var disconnected = new SemaphoreSlim(0);
                channel.Disconnected += (s, e) => disconnected.Release();

                channel.ConnectAsync().Wait();
                channel.DisconnectAsync().Wait();
                Assert.True(disconnected.Wait(5000));
                Assert.False(channel.IsConnected);

                // The till reconnects the same channel after a loss; losing the broker must be seen.
                channel.ConnectAsync().Wait();
                Assert.True(channel.IsConnected);
                // Killing the broker drops the TCP connection without any MQTT disconnect packet.
                broker.Stop();
                Assert.True(disconnected.Wait(10000), "the broker's loss was not reported");
                Assert.False(channel.IsConnected);
                // With the broker gone, a fresh connect attempt is expected to throw.
                Assert.ThrowsAny<Exception>(() => channel.ConnectAsync().Wait());
            }
        }
    }
}
