/*
 * Socket client that opens a single connection to a given address and port and registers it under
 * a random name.
 */
using System;
using System.Net.Sockets;

namespace belbebex.core.socket.client
{
    /// <summary>
    /// Socket 客户端：连接到服务端后只有一条连接，以 ClientName 为名
    /// </summary>
    public class Client : SocketBase
    {
        private readonly string _ip;
        private readonly int _port;

        public Client(string ip, int port)
        {
            _ip = ip;
            _port = port;
            // The "N" format gives 32 hex digits without hyphens, so the name is client- followed
            // by those digits.
            ClientName = "client-" + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// 客户端名称，即其连接在 Connections 中的名称
        /// </summary>
        public string ClientName { get; }

        /// <summary>
        /// 连接服务端；连接失败时抛出异常
        /// </summary>
        public void StartClient()
        {
            var tcpClient = new TcpClient();
            // Connect blocks until connected and throws on failure, so Open and its threads start
            // only on success.
            tcpClient.Connect(_ip, _port);
            Open(new Connection(ClientName, tcpClient));
        }

        /// <summary>
        /// 断开与服务端的连接
        /// </summary>
        public void StopClient()
        {
            CloseAll();
        }
    }
}
