namespace belbebex.core.socket
{
    /// <summary>
    /// Socket 消息：命令类型与消息内容，按 SocketBase 的帧格式收发
    /// </summary>
    public class Message
    {
        /// <summary>
        /// 消息命令类型
        /// </summary>
        public enum CommandType
        {
            /// <summary>
            /// 发送消息内容
            /// </summary>
            SEND
        }

        public Message(CommandType command, string messageBody)
        {
            Command = command;
            MessageBody = messageBody;
        }

        /// <summary>
        /// 命令类型
        /// </summary>
        public CommandType Command { get; set; }

        /// <summary>
        /// 消息内容（调用方发送的原文）
        /// </summary>
        public string MessageBody { get; set; }
    }
}
