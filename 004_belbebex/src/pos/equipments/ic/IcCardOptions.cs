namespace belbebex.pos.equipments.ic
{
    /// <summary>
    /// Card-reader and card settings. Every value, including port and baud rate, is kept as a
    /// string, so the code that reads these settings must parse them itself.
    /// </summary>
    public class IcCardOptions
    {
        /// <summary>
        /// 读卡器型号
        /// </summary>
        public string ReaderType { get; set; }
        /// <summary>
        /// 读卡器端口
        /// </summary>
        public string ReaderPort { get; set; }
        /// <summary>
        /// 读卡器波特率
        /// </summary>
        public string ReaderBaudRate { get; set; }

        /// <summary>
        /// 卡片类型
        /// </summary>
        public string CardType { get; set; }
        /// <summary>
        /// 卡的密码
        /// </summary>
        public string CardPass { get; set; }
        /// <summary>
        /// 默认密码
        /// </summary>
        public string CardDefPwd { get; set; }
        /// <summary>
        /// 差异字
        /// </summary>
        public string IcDiffWord { get; set; }
        /// <summary>
        /// 是否自定义卡参数
        /// </summary>
        public bool IsCustomConfig { get; set; }
        /// <summary>
        /// 自定义卡参数
        /// </summary>
        public string CardSector { get; set; }

        /// <summary>
        /// 自定义卡参数
        /// </summary>
        public string CardPiece { get; set; }
        /// <summary>
        /// 自定义卡参数
        /// </summary>
        public string CardNoLen { get; set; }
    }
}
