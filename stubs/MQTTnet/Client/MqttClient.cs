// Stand-in for MQTTnet 3.x (not served for net48): a small MQTT 3.1.1 client over TCP (TLS when asked),
// written from its callers: CONNECT with credentials and clean session, SUBSCRIBE, PUBLISH received and
// acknowledged (QoS 0 and 1), PINGREQ keep-alive, DISCONNECT.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Client.Connecting;
using MQTTnet.Client.Disconnecting;
using MQTTnet.Client.Options;
using MQTTnet.Client.Subscribing;

namespace MQTTnet.Client
{
    public class MqttClient : IMqttClient
    {
        // The MQTTnet 3.x defaults.
        private static readonly TimeSpan KeepAlivePeriod = TimeSpan.FromSeconds(15);
        private static readonly TimeSpan CommunicationTimeout = TimeSpan.FromSeconds(10);

        private readonly object _writeLock = new object();
        private readonly object _stateLock = new object();
        private readonly ConcurrentDictionary<ushort, TaskCompletionSource<byte[]>> _pendingSubAcks = new ConcurrentDictionary<ushort, TaskCompletionSource<byte[]>>();
        private Action<MqttClientConnectedEventArgs> _connectedHandler;
        private Action<MqttClientDisconnectedEventArgs> _disconnectedHandler;
        private Action<MqttApplicationMessageReceivedEventArgs> _applicationMessageReceivedHandler;
        private volatile Stream _stream;
        private volatile bool _connected;
        private TcpClient _tcpClient;
        private Timer _keepAliveTimer;
        private int _lastPacketId;
        private long _lastReceivedTicks;

        public bool IsConnected => _connected;

        public IMqttClient UseConnectedHandler(Action<MqttClientConnectedEventArgs> handler)
        {
            _connectedHandler = handler;
            return this;
        }

        public IMqttClient UseDisconnectedHandler(Action<MqttClientDisconnectedEventArgs> handler)
        {
            _disconnectedHandler = handler;
            return this;
        }

        public IMqttClient UseApplicationMessageReceivedHandler(Action<MqttApplicationMessageReceivedEventArgs> handler)
        {
            _applicationMessageReceivedHandler = handler;
            return this;
        }

        public async Task ConnectAsync(MqttClientOptions options)
        {
            if (_connected)
            {
                throw new InvalidOperationException("It is not allowed to connect with a server after the connection is established.");
            }

            var tcpClient = new TcpClient();
            Stream stream;
            try
            {
                await tcpClient.ConnectAsync(options.Server, options.Port).ConfigureAwait(false);
                stream = tcpClient.GetStream();
                if (options.TlsOptions != null && options.TlsOptions.UseTls)
                {
                    var handler = options.TlsOptions.CertificateValidationHandler;
                    var sslStream = new SslStream(stream, false, (sender, certificate, chain, errors) => handler == null
                        ? errors == SslPolicyErrors.None
                        : handler(new MqttClientCertificateValidationCallbackContext { Certificate = certificate, Chain = chain, SslPolicyErrors = errors }));
                    await sslStream.AuthenticateAsClientAsync(options.Server).ConfigureAwait(false);
                    stream = sslStream;
                }

                // The CONNACK must come within the communication timeout.
                tcpClient.ReceiveTimeout = (int) CommunicationTimeout.TotalMilliseconds;
                Write(stream, 0x10, ConnectBody(options));
                var connAck = ReadPacket(stream);
                if (connAck.Header >> 4 != 2 || connAck.Body.Length < 2 || connAck.Body[1] != 0)
                {
                    // A refused CONNACK ends in IOException here, whereas MQTTnet 3.x throws its
                    // MqttConnectingFailedException, which carries the result code.
                    throw new IOException("MQTT connection refused, CONNACK return code " + (connAck.Body.Length < 2 ? -1 : connAck.Body[1]) + ".");
                }
                tcpClient.ReceiveTimeout = 0;
            }
            catch
            {
                tcpClient.Close();
                throw;
            }

            lock (_stateLock)
            {
                _tcpClient = tcpClient;
                _stream = stream;
                _lastReceivedTicks = DateTime.UtcNow.Ticks;
                _connected = true;
                _keepAliveTimer = new Timer(KeepAlive, stream, KeepAlivePeriod, KeepAlivePeriod);
            }
            new Thread(ReceivePackets) { IsBackground = true, Name = "MQTTnet receiver" }.Start(stream);
            _connectedHandler?.Invoke(new MqttClientConnectedEventArgs());
        }

        public async Task<MqttClientSubscribeResult> SubscribeAsync(params MqttTopicFilter[] topicFilters)
        {
            var packetId = (ushort) (Interlocked.Increment(ref _lastPacketId) % 65535 + 1);
            var body = new MemoryStream();
            body.WriteByte((byte) (packetId >> 8));
            body.WriteByte((byte) packetId);
            foreach (var topicFilter in topicFilters)
            {
                WriteString(body, topicFilter.Topic);
                body.WriteByte((byte) topicFilter.QualityOfServiceLevel);
            }

            var subAck = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            _pendingSubAcks[packetId] = subAck;
            try
            {
                Write(_stream, 0x82, body.ToArray());
                if (await Task.WhenAny(subAck.Task, Task.Delay(CommunicationTimeout)).ConfigureAwait(false) != subAck.Task)
                {
                    throw new TimeoutException("No SUBACK received within " + CommunicationTimeout.TotalSeconds + " s.");
                }
            }
            finally
            {
                _pendingSubAcks.TryRemove(packetId, out _);
            }

            // The SUBACK holds the packet id, then one return code per topic filter, in order.
            var returnCodes = await subAck.Task.ConfigureAwait(false);
            var result = new MqttClientSubscribeResult();
            for (var i = 0; i < topicFilters.Length; i++)
            {
                result.Items.Add(new MqttClientSubscribeResultItem(topicFilters[i], (MqttClientSubscribeResultCode) returnCodes[2 + i]));
            }
            return result;
        }

        public Task DisconnectAsync()
        {
            var stream = _stream;
            if (stream != null)
            {
                try
                {
                    Write(stream, 0xE0, new byte[0]);
                }
                finally
                {
                    Close(stream);
                }
            }
            return Task.FromResult(0);
        }

        public void Dispose()
        {
            var stream = _stream;
            if (stream != null)
            {
                Close(stream);
            }
        }

        private void ReceivePackets(object state)
        {
            var stream = (Stream) state;
            try
            {
                while (true)
                {
                    var packet = ReadPacket(stream);
                    Interlocked.Exchange(ref _lastReceivedTicks, DateTime.UtcNow.Ticks);
                    switch (packet.Header >> 4)
                    {
                        case 3:
                            OnPublish(stream, packet.Header, packet.Body);
                            break;
                        case 9:
                            if (_pendingSubAcks.TryGetValue((ushort) (packet.Body[0] << 8 | packet.Body[1]), out var subAck))
                            {
                                subAck.TrySetResult(packet.Body);
                            }
                            break;
                        // A PINGRESP only counts as something received.
                    }
                }
            }
            catch (Exception)
            {
                // The connection is lost or closed.
            }
            Close(stream);
        }

        private void OnPublish(Stream stream, byte header, byte[] body)
        {
            var qos = (header >> 1) & 0x03;
            var topicLength = body[0] << 8 | body[1];
            var offset = 2 + topicLength;
            var packetId = 0;
            if (qos > 0)
            {
                packetId = body[offset] << 8 | body[offset + 1];
                offset += 2;
            }
            var payload = new byte[body.Length - offset];
            Buffer.BlockCopy(body, offset, payload, 0, payload.Length);

            try
            {
                _applicationMessageReceivedHandler?.Invoke(new MqttApplicationMessageReceivedEventArgs(
                    new MqttApplicationMessage { Topic = Encoding.UTF8.GetString(body, 2, topicLength), Payload = payload }));
            }
            catch (Exception)
            {
                // As in MQTTnet 3.x, a failing handler does not end the connection; the message is still acknowledged.
            }

            // Only QoS 1 messages are acknowledged here. A QoS 2 message reaches the handler but
            // gets no PUBREC, unlike in MQTTnet, which completes the QoS 2 exchange.
            if (qos == 1)
            {
                Write(stream, 0x40, new[] { (byte) (packetId >> 8), (byte) packetId });
            }
        }

        private void KeepAlive(object state)
        {
            var stream = (Stream) state;
            // Nothing received for two keep-alive periods, not even a PINGRESP: the link is dead.
            if (DateTime.UtcNow.Ticks - Interlocked.Read(ref _lastReceivedTicks) > 2 * KeepAlivePeriod.Ticks)
            {
                Close(stream);
                return;
            }
            try
            {
                Write(stream, 0xC0, new byte[0]);
            }
            catch (Exception)
            {
                Close(stream);
            }
        }

        /// <summary>Closes the given connection once, if it is still the current one, and tells the handler.</summary>
        private void Close(Stream stream)
        {
            lock (_stateLock)
            {
                if (stream != _stream)
                {
                    return;
                }
                _stream = null;
                _connected = false;
                _keepAliveTimer.Dispose();
                _tcpClient.Close();
                _tcpClient = null;
            }
            stream.Dispose();
            foreach (var subAck in _pendingSubAcks.Values)
            {
                subAck.TrySetException(new IOException("The MQTT connection was closed."));
            }
            _disconnectedHandler?.Invoke(new MqttClientDisconnectedEventArgs());
        }

        private static byte[] ConnectBody(MqttClientOptions options)
        {
            var body = new MemoryStream();
            WriteString(body, "MQTT");
            body.WriteByte(4); // protocol level 3.1.1
            var flags = (byte) ((options.CleanSession ? 0x02 : 0) | (options.Username != null ? 0x80 : 0) | (options.Password != null ? 0x40 : 0));
            body.WriteByte(flags);
            var keepAliveSeconds = (int) KeepAlivePeriod.TotalSeconds;
            body.WriteByte((byte) (keepAliveSeconds >> 8));
            body.WriteByte((byte) keepAliveSeconds);
            // A null ClientId goes out as an empty client id here, whereas in MQTTnet 3.x
            // MqttClientOptions starts with a random GUID client id.
            WriteString(body, options.ClientId ?? "");
            if (options.Username != null)
            {
                WriteString(body, options.Username);
            }
            if (options.Password != null)
            {
                WriteString(body, options.Password);
            }
            return body.ToArray();
        }

        private static void WriteString(Stream stream, string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value);
            stream.WriteByte((byte) (bytes.Length >> 8));
            stream.WriteByte((byte) bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }

        private void Write(Stream stream, byte header, byte[] body)
        {
            if (stream == null)
            {
                // Calls on a client that is not connected throw IOException here, whereas MQTTnet
                // 3.x throws its MqttCommunicationException.
                throw new IOException("The MQTT client is not connected.");
            }

            var packet = new MemoryStream();
            packet.WriteByte(header);
            var length = body.Length;
            do
            {
                var digit = (byte) (length % 128);
                length /= 128;
                packet.WriteByte(length > 0 ? (byte) (digit | 0x80) : digit);
            } while (length > 0);
            packet.Write(body, 0, body.Length);

            lock (_writeLock)
            {
                stream.Write(packet.GetBuffer(), 0, (int) packet.Length);
                stream.Flush();
            }
        }

        private static (byte Header, byte[] Body) ReadPacket(Stream stream)
        {
            var header = ReadByte(stream);
            int length = 0, multiplier = 1;
            byte digit;
            do
            {
                digit = ReadByte(stream);
                length += (digit & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((digit & 0x80) != 0);

            var body = new byte[length];
            for (var read = 0; read < length;)
            {
                var count = stream.Read(body, read, length - read);
                if (count == 0)
                {
                    throw new EndOfStreamException();
                }
                read += count;
            }
            return (header, body);
        }

        private static byte ReadByte(Stream stream)
        {
            var value = stream.ReadByte();
            if (value < 0)
            {
                throw new EndOfStreamException();
            }
            return (byte) value;
        }
    }
}
