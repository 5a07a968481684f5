/*
 * Wraps the socket Client base to talk to a given ip and port and logs sent and received messages
 * at debug level. Start must run before SendMessageAsync. It starts the base client once and
 * records that in _started. IsConnected combines that flag with a live connection stored under
 * ClientName. SendMessageAsync checks that state and then queues a SEND message on a background
 * task, so the caller does not wait.
 */
using log4net;
using belbebex.core.socket;
using belbebex.core.socket.client;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace belbebex.pos.cds.socket
{
    public class CdsSocketClient : Client
    {
        private readonly string _ip;
        private readonly int _port;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(CdsSocketClient));

        private bool _started;

        public CdsSocketClient(string ip, int port) : base(ip, port)
        {
            // The base constructor has already received ip by the time this check runs.
            if (string.IsNullOrWhiteSpace(ip))
            {
                throw new ArgumentNullException("ip");
            }

            _ip = ip;
            _port = port;

            // 添加监听器
            this.MessageReceived += Client_MessageReceived;
            this.MessageSent += Client_MessageSent;
        }

        public bool IsConnected 
        {
            get 
            {
                // Both the start flag and an entry keyed by ClientName are required, so a dropped
                // connection reports false even after Start.
                return _started && this.Connections.ContainsKey(this.ClientName);
            }
        }

        /// <summary>
        /// 启动Socket客户端
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public CdsSocketClient Start()
        {
            // Synchronized locks the instance, so concurrent calls start the client only once;
            // later calls just log success again and return the same instance for chaining.
            try 
            {
                if (!_started)
                {
                    StartClient();
                    _started = true;
                }
                _logger.InfoFormat("启动 Socket Client 成功，IP {0}，端口 {1}", _ip, _port);
                return this;
            }
            catch (Exception e) 
            {
                _logger.InfoFormat("启动 Socket Client 失败，IP {0}，端口 {1}", _ip, _port);
                // Callers receive only this InvalidOperationException; the caught exception is not
                // attached to it.
                throw new InvalidOperationException("无法与主程序建立连接");
            }
        }

        public void SendMessageAsync(string body) 
        {
            if (!IsConnected) 
            {
                throw new InvalidOperationException("Socket 连接未建立");
            }

            // The connection is looked up again inside the task because it may be gone by then; an
            // exception thrown in the task is not seen by the caller, since the task is not
            // returned.
            Task.Factory.StartNew(() => 
            {
                Connection conn;
                if (!this.Connections.TryGetValue(this.ClientName, out conn))
                {
                    throw new InvalidOperationException("Socket 连接已丢失");
                }
                Message message = new Message(Message.CommandType.SEND, body);
                // This only hands the message to the connection's queue; the debug line below
                // records queuing, not delivery.
                conn.MessageQueue.Enqueue(message);
                if (_logger.IsDebugEnabled) 
                {
                    _logger.DebugFormat("开始发送消息（排队等待发送） '{0}'", body);
                }
            });
        }

        /// <summary>
        /// 接收到消息
        /// </summary>
        void Client_MessageReceived(object sender, SocketBase.MessageEventArgs e)
        {
            if (_logger.IsDebugEnabled) 
            {
                _logger.DebugFormat("连接 {0} 已收到 Socket 消息：{1}", e.Connection.ConnectionName, e.Message.MessageBody);
            }
        }

        /// <summary>
        /// 发送消息成功
        /// </summary>
        void Client_MessageSent(object sender, SocketBase.MessageEventArgs e)
        {
            if (_logger.IsDebugEnabled) 
            {
                _logger.DebugFormat("连接 {0} 已发送 Socket 消息：{1}", e.Connection.ConnectionName, e.Message.MessageBody);   
            }
        }

        /// <summary>
        /// Socket 异常监听
        /// </summary>
        void Client_ExceptionListener(object sender, Exception ex)
        {
            if (_logger.IsDebugEnabled) 
            {
                _logger.Debug("发生异常", ex);
            }
        }
    }
}
