/*
 * Holds at most one Server for the process behind static methods. Start and Stop are serialized on
 * the class, and subscribers attach to the helper's static events. SendMessageAsync only queues
 * messages for each connection's send thread.
 */
using System;
using System.Runtime.CompilerServices;
using log4net;

namespace belbebex.core.socket.server
{
    /// <summary>
    /// 主程序的 Socket 服务（副屏程序连接到这里）
    /// </summary>
    public static class SocketServerHelper
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SocketServerHelper));

        /// <summary>
        /// Null while stopped; Start replaces it and a successful Stop clears it.
        /// </summary>
        private static Server _server;

        /// <summary>
        /// 副屏连接已建立
        /// </summary>
        public static event EventHandler<Connection> OnConnected;

        /// <summary>
        /// 收到副屏消息
        /// </summary>
        public static event EventHandler<SocketBase.MessageEventArgs> OnMessageReceived;

        /// <summary>
        /// 服务是否已启动
        /// </summary>
        public static bool IsStarted => _server != null && _server.IsRunning;

        /// <summary>
        /// 监听端口
        /// </summary>
        public static int Port => _server?.Port ?? 0;

        /// <summary>
        /// 启动服务，返回监听端口；已启动时直接返回当前端口
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static int Start(string ip, int port)
        {
            if (IsStarted)
            {
                return Port;
            }
            var server = new Server();
            // Forwarding through lambdas keeps subscribers on the static events across server
            // restarts; MessageSent is not forwarded.
            server.Connected += (sender, connection) => OnConnected?.Invoke(sender, connection);
            server.MessageReceived += (sender, e) => OnMessageReceived?.Invoke(sender, e);
            server.Start(ip, port);
            // Assigned only after Start succeeds, so a bind failure propagates and leaves the
            // helper unstarted.
            _server = server;
            return server.Port;
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool Stop()
        {
            if (_server == null)
            {
                return true;
            }
            try
            {
                _server.Stop();
                // On failure _server stays set and false is returned, so Stop can be tried again.
                _server = null;
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Socket Server 停止失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 把消息排入发送队列：connectionName 为空时发给全部连接，否则只发给该连接
        /// </summary>
        public static void SendMessageAsync(string body, string connectionName = null)
        {
            // Read once into a local, so a concurrent Stop that clears the field cannot null it
            // partway through the loop.
            Server server = _server;
            if (server == null)
            {
                _logger.Debug("Socket Server 未启动，消息未发送");
                return;
            }
            foreach (var connection in server.Connections.Values)
            {
                // A null name matches every connection; a name that matches none queues nothing
                // and logs nothing.
                if (connectionName == null || connectionName == connection.ConnectionName)
                {
                    connection.MessageQueue.Enqueue(new Message(Message.CommandType.SEND, body));
                }
            }
        }
    }
}
