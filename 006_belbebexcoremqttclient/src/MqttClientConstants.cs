namespace belbebex.core.mqtt.client
{
    /// <summary>
    /// Mqtt客户端相关常量
    /// </summary>
    public static class MqttClientConstants
    {
        /// <summary>
        /// 默认消息级别
        /// </summary>
        public const int DEFAULT_QOS = 1;

        /// <summary>
        /// cid 和 gid 的间隔符
        /// </summary>
        private const string CID_SEP = "@@@";

        /// <summary>
        /// 组标识--所有客户端（主要被组管理类使用，被监听用于通知所有人）
        /// </summary>
        public const string GID_ANY = "UNKNOWN";
        /// <summary>
        /// Each underscore-suffixed constant is the group name plus the separator, used to prefix a
        /// client id with its group, e.g. "POS" becomes "POS@@@".
        /// </summary>
        public const string GID_ANY_ = GID_ANY + CID_SEP;

        /// <summary>
        /// 组标识--云服务
        /// </summary>
        public const string GID_CLOUD = "CLOUD";
        public const string GID_CLOUD_ = GID_CLOUD + CID_SEP;

        /// <summary>
        /// 组标识--POS设备（通用）
        /// </summary>
        public const string GID_POS = "POS";
        public const string GID_POS_ = GID_POS + CID_SEP;

        /// <summary>
        /// 组标识--移动应用（通用）
        /// </summary>
        public const string GID_APP = "APP";
        public const string GID_APP_ = GID_APP + CID_SEP;

        /// <summary>
        /// 组标识--小应用（通用）
        /// </summary>
        public const string GID_APPLET = "APPLET";
        public const string GID_APPLET_ = GID_APPLET + CID_SEP;

    } 

}
