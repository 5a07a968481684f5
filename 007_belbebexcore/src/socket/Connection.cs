/*
 * Frames messages on one TCP connection: Read and Write turn a Message into, or back from, a
 * four-byte length followed by UTF-8 JSON bytes, both over the same network stream. SocketBase
 * calls Read from a receive thread and Write from a send thread. Close marks the connection before
 * closing the socket, so those threads can tell a local close from a failure.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;

namespace belbebex.core.socket
{
    /// <summary>
    /// 一条 Socket 连接。帧格式：4 字节长度（小端）+ UTF-8 编码的 Message JSON
    /// </summary>
    public class Connection
    {
        private readonly TcpClient _tcpClient;
        private readonly BinaryReader _reader;
        private readonly BinaryWriter _writer;

        internal Connection(string connectionName, TcpClient tcpClient)
        {
            ConnectionName = connectionName;
            _tcpClient = tcpClient;
            NetworkStream stream = tcpClient.GetStream();
            _reader = new BinaryReader(stream, Encoding.UTF8);
            _writer = new BinaryWriter(stream, Encoding.UTF8);
        }

        /// <summary>
        /// 连接名称
        /// </summary>
        public string ConnectionName { get; }

        /// <summary>
        /// 待发送消息队列，由发送线程依次发出
        /// </summary>
        public ConcurrentQueue<Message> MessageQueue { get; } = new ConcurrentQueue<Message>();

        /// <summary>
        /// 连接是否已关闭
        /// </summary>
        internal bool IsClosed { get; private set; }

        /// <summary>
        /// 读取一帧消息；对方关闭连接时抛出 EndOfStreamException
        /// </summary>
        internal Message Read()
        {
            // BinaryReader reads the prefix little-endian and throws EndOfStreamException if the
            // stream ends within these 4 bytes.
            int length = _reader.ReadInt32();
            if (length < 0)
            {
                throw new InvalidDataException("消息长度错误：" + length);
            }
            byte[] data = _reader.ReadBytes(length);
            // ReadBytes returns fewer bytes when the stream ends early, so a short array is turned
            // into the same end-of-stream error.
            if (data.Length < length)
            {
                throw new EndOfStreamException();
            }
            return JsonConvert.DeserializeObject<Message>(Encoding.UTF8.GetString(data));
        }

        /// <summary>
        /// 写出一帧消息
        /// </summary>
        internal void Write(Message message)
        {
            byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message));
            // The prefix is the byte count, not the character count: each Chinese character in the
            // body adds 3 UTF-8 bytes.
            _writer.Write(data.Length);
            _writer.Write(data);
            _writer.Flush();
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        internal void Close()
        {
            // Set first, so a Read or Write that fails because of this close is treated as a local
            // close.
            IsClosed = true;
            _tcpClient.Close();
        }
    }
}
