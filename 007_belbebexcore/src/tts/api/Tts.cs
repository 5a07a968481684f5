/*
 * Static text-to-speech front end: Init creates one speech engine under a lock, the other calls
 * forward to it and do nothing while it is null, and Close disposes it so that Init can create a
 * new one. The engine is reached only through a private interface, so Tts itself names no
 * System.Speech type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Speech.Synthesis;
using log4net;

namespace belbebex.core.tts.api
{
    /// <summary>
    /// 语音播报（微软语音合成 System.Speech）。
    /// Init 成功后才可播报；Mono 下没有 System.Speech，Init 返回 false，调用方据此跳过播报。
    /// </summary>
    public static class Tts
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(Tts));

        /// <summary>
        /// Guards creating and disposing the engine; the speaking and voice calls read _engine
        /// without it.
        /// </summary>
        private static readonly object _locker = new object();

        private static ISpeechEngine _engine;

        /// <summary>
        /// 是否已初始化
        /// </summary>
        public static bool IsInitialized => _engine != null;

        /// <summary>
        /// 初始化语音合成；已初始化时直接返回 true
        /// </summary>
        /// <param name="rate">语速（-10 ~ 10）</param>
        /// <param name="volume">音量（0 ~ 100）</param>
        /// <param name="voiceIndex">使用第几个已安装的语音，0 为系统默认语音</param>
        /// <returns>是否可以播报</returns>
        public static bool Init(int rate = 0, int volume = 100, int voiceIndex = 0)
        {
            lock (_locker)
            {
                if (_engine != null)
                {
                    return true;
                }

                // Type.GetType finds Mono.Runtime only when running on Mono.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    _log.Info("当前运行于 Mono，没有微软语音合成，语音播报不可用");
                    return false;
                }

                try
                {
                    _engine = CreateEngine(rate, volume, voiceIndex);
                    return true;
                }
                catch (Exception ex)
                {
                    // On failure _engine stays null, so a later Init tries again.
                    _log.Warn("初始化语音合成失败", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// 获取已安装（可用）的语音；未初始化时为空
        /// </summary>
        public static IList<TtsVoice> GetInstalledVoice()
        {
            // Copied to a local, so the null check and the call see the same engine.
            var engine = _engine;
            return engine == null ? new List<TtsVoice>() : engine.GetInstalledVoice();
        }

        /// <summary>
        /// 按名称选择语音
        /// </summary>
        public static void SelectVoice(string name)
        {
            _engine?.SelectVoice(name);
        }

        /// <summary>
        /// 异步播报文本
        /// </summary>
        public static void SpeakAsync(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // With no engine, the text is silently dropped.
            _engine?.SpeakAsync(text);
        }

        /// <summary>
        /// 取消所有排队和正在播报的内容
        /// </summary>
        public static void CancelAll()
        {
            _engine?.CancelAll();
        }

        /// <summary>
        /// 关闭语音合成
        /// </summary>
        public static void Close()
        {
            lock (_locker)
            {
                // With no engine this does nothing; afterwards IsInitialized is false and Init can
                // build a new engine.
                _engine?.Dispose();
                _engine = null;
            }
        }

        private static ISpeechEngine CreateEngine(int rate, int volume, int voiceIndex)
        {
            // SpeechEngine is named only inside this method's body, which runs after the Mono
            // check has passed.
            return SpeechEngine.Create(rate, volume, voiceIndex);
        }

        /// <summary>
        /// Keeps System.Speech types out of Tts's own fields and method signatures.
        /// </summary>
        private interface ISpeechEngine : IDisposable
        {
            IList<TtsVoice> GetInstalledVoice();

            void SelectVoice(string name);

            void SpeakAsync(string text);

            void CancelAll();
        }

        /// <summary>
        /// System.Speech 的封装，只有在 Init 判定可用后才由 CreateEngine 加载
        /// （Mono 加载一个类时会加载其字段和方法签名中的类型，而 Mono 没有 System.Speech）。
        /// </summary>
        private sealed class SpeechEngine : ISpeechEngine
        {
            private readonly SpeechSynthesizer _synthesizer;

            private SpeechEngine(SpeechSynthesizer synthesizer)
            {
                _synthesizer = synthesizer;
            }

            public static SpeechEngine Create(int rate, int volume, int voiceIndex)
            {
                var synthesizer = new SpeechSynthesizer();
                try
                {
                    synthesizer.SetOutputToDefaultAudioDevice();
                    // The Rate and Volume setters throw for values outside -10..10 and 0..100; the
                    // catch below disposes the synthesizer and rethrows, and Init returns false.
                    synthesizer.Rate = rate;
                    synthesizer.Volume = volume;
                    // Disabled voices are skipped with the same filter as GetInstalledVoice, so
                    // indexes here match positions in that list.
                    var voices = synthesizer.GetInstalledVoices().Where(v => v.Enabled).ToList();
                    if (voices.Count == 0)
                    {
                        throw new InvalidOperationException("未安装语音");
                    }

                    // Index 0, negative values and values out of range keep the default voice;
                    // with 3 enabled voices, 2 selects the third and 3 keeps the default.
                    if (voiceIndex > 0 && voiceIndex < voices.Count)
                    {
                        synthesizer.SelectVoice(voices[voiceIndex].VoiceInfo.Name);
                    }

                    return new SpeechEngine(synthesizer);
                }
                catch
                {
                    // Releases the synthesizer when setup fails, since no SpeechEngine will own
                    // it.
                    synthesizer.Dispose();
                    throw;
                }
            }

            public IList<TtsVoice> GetInstalledVoice()
            {
                // Builds a new list on each call, so callers can change it freely.
                return _synthesizer.GetInstalledVoices().Where(v => v.Enabled).Select(v => new TtsVoice(v.VoiceInfo.Name)).ToList();
            }

            public void SelectVoice(string name)
            {
                _synthesizer.SelectVoice(name);
            }

            public void SpeakAsync(string text)
            {
                _synthesizer.SpeakAsync(text);
            }

            public void CancelAll()
            {
                _synthesizer.SpeakAsyncCancelAll();
            }

            public void Dispose()
            {
                _synthesizer.Dispose();
            }
        }
    }
}
