/*
 * TCP server that listens on one address and accepts clients on a background thread. For each
 * client it opens a connection through SocketBase, named after the remote endpoint. Stop uses the
 * listener that Start creates, so Start must come first.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using log4net;

namespace belbebex.core.socket.server
{
    /// <summary>
    /// Socket 服务端：每个接入的客户端一条连接，以对方地址为名
    /// </summary>
    public class Server : SocketBase
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Server));

        private TcpListener _listener;

        /// <summary>
        /// 新连接已建立
        /// </summary>
        public event EventHandler<Connection> Connected;

        /// <summary>
        /// 是否正在监听
        /// </summary>
        public bool IsRunning { get; private set; }

        /// <summary>
        /// 实际监听的端口
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// 开始监听；端口为 0 时由系统分配空闲端口。返回实际监听的端口
        /// </summary>
        public int Start(string ip, int port)
        {
            _listener = new TcpListener(IPAddress.Parse(ip), port);
            _listener.Start();
            // Read after Start, so that port 0 yields the port the system assigned.
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            IsRunning = true;
            new Thread(AcceptLoop) { IsBackground = true, Name = "socket-accept " + Port }.Start();
            return Port;
        }

        /// <summary>
        /// 停止监听并关闭全部连接
        /// </summary>
        public void Stop()
        {
            // Cleared before the listener stops, so the exception this raises in AcceptTcpClient
            // is not logged as a failure.
            IsRunning = false;
            _listener.Stop();
            CloseAll();
        }

        private void AcceptLoop()
        {
            try
            {
                while (IsRunning)
                {
                    TcpClient tcpClient = _listener.AcceptTcpClient();
                    var connection = new Connection(tcpClient.Client.RemoteEndPoint.ToString(), tcpClient);
                    Open(connection);
                    _logger.InfoFormat("连接 {0} 已建立", connection.ConnectionName);
                    // Raised after Open, so the connection's threads may already deliver messages
                    // before any Connected handler runs.
                    Connected?.Invoke(this, connection);
                }
            }
            catch (Exception ex)
            {
                if (IsRunning)
                {
                    _logger.Error("Socket Server 接受连接失败", ex);
                    // After an unexpected accept failure the server counts as stopped, and no
                    // further clients are accepted.
                    IsRunning = false;
                }
            }
        }
    }
}
