/*
 * Manages named connections for both client and server. Open registers a connection and starts two
 * background threads: one reads frames and raises MessageReceived, the other drains the
 * connection's queue, writes each message and raises MessageSent. Whenever either thread ends,
 * whether through a closed peer, an error or a local Close, it closes and unregisters the
 * connection. Both events are raised on these worker threads, not on the caller's thread or a UI
 * thread.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using log4net;

namespace belbebex.core.socket
{
    /// <summary>
    /// Socket 客户端与服务端的公共部分：连接集合、每条连接的接收与发送线程、消息事件
    /// </summary>
    public abstract class SocketBase
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SocketBase));

        /// <summary>
        /// 发送队列为空时的等待间隔（毫秒）
        /// </summary>
        private const int SEND_IDLE_MILLISECONDS = 10;

        /// <summary>
        /// 消息事件参数
        /// </summary>
        public class MessageEventArgs : EventArgs
        {
            public MessageEventArgs(Connection connection, Message message)
            {
                Connection = connection;
                Message = message;
            }

            /// <summary>
            /// 消息所在的连接
            /// </summary>
            public Connection Connection { get; }

            /// <summary>
            /// 消息
            /// </summary>
            public Message Message { get; }
        }

        /// <summary>
        /// 收到消息
        /// </summary>
        public event EventHandler<MessageEventArgs> MessageReceived;

        /// <summary>
        /// 消息已发出
        /// </summary>
        public event EventHandler<MessageEventArgs> MessageSent;

        /// <summary>
        /// 当前的连接，按连接名称索引
        /// </summary>
        public ConcurrentDictionary<string, Connection> Connections { get; } = new ConcurrentDictionary<string, Connection>();

        /// <summary>
        /// 登记连接并启动它的接收与发送线程
        /// </summary>
        protected void Open(Connection connection)
        {
            // The indexer overwrites any entry with the same name instead of failing.
            Connections[connection.ConnectionName] = connection;
            new Thread(() => ReceiveLoop(connection)) { IsBackground = true, Name = "socket-receive " + connection.ConnectionName }.Start();
            new Thread(() => SendLoop(connection)) { IsBackground = true, Name = "socket-send " + connection.ConnectionName }.Start();
        }

        /// <summary>
        /// 关闭并移除连接
        /// </summary>
        protected void Close(Connection connection)
        {
            // Both loops call Close when they end, so this check lets a repeated call return
            // without closing or logging again.
            if (connection.IsClosed)
            {
                return;
            }
            connection.Close();
            Connections.TryRemove(connection.ConnectionName, out _);
            _logger.InfoFormat("连接 {0} 已关闭", connection.ConnectionName);
        }

        /// <summary>
        /// 关闭全部连接
        /// </summary>
        protected void CloseAll()
        {
            // Enumerating a ConcurrentDictionary while Close removes entries does not throw.
            foreach (var connection in Connections.Values)
            {
                Close(connection);
            }
        }

        private void ReceiveLoop(Connection connection)
        {
            try
            {
                while (!connection.IsClosed)
                {
                    Message message = connection.Read();
                    // Handlers run on the receive thread; a handler that throws ends the loop and
                    // closes the connection.
                    MessageReceived?.Invoke(this, new MessageEventArgs(connection, message));
                }
            }
            catch (Exception ex)
            {
                // An exception after a local Close comes from the closed socket and is expected,
                // so only unexpected interruptions are logged.
                if (!connection.IsClosed)
                {
                    _logger.Info("连接 " + connection.ConnectionName + " 接收中断", ex);
                }
            }
            Close(connection);
        }

        private void SendLoop(Connection connection)
        {
            try
            {
                while (!connection.IsClosed)
                {
                    // Polls instead of blocking, so a queued message waits up to about 10 ms
                    // before it is written.
                    if (!connection.MessageQueue.TryDequeue(out Message message))
                    {
                        Thread.Sleep(SEND_IDLE_MILLISECONDS);
                        continue;
                    }
                    connection.Write(message);
                    // A write failure ends the loop, and any messages still queued are not sent.
                    MessageSent?.Invoke(this, new MessageEventArgs(connection, message));
                }
            }
            catch (Exception ex)
            {
                if (!connection.IsClosed)
                {
                    _logger.Info("连接 " + connection.ConnectionName + " 发送中断", ex);
                }
            }
            Close(connection);
        }
    }
}
