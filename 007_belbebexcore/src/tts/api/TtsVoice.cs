namespace belbebex.core.tts.api
{
    /// <summary>
    /// 已安装的语音
    /// </summary>
    public class TtsVoice
    {
        public TtsVoice(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 语音名称
        /// </summary>
        public string Name { get; }
    }
}
