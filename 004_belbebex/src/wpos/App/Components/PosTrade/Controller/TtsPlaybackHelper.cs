/*
 * Serializes text-to-speech requests. EnqueueSpeak ignores null or empty text, starts a single
 * background STA worker on first use, and adds the text plus an optional fallback callback to a
 * blocking queue. The worker takes items one at a time. It initializes Tts and speaks the text, or
 * runs the callback when Init returns false. Exceptions are logged so the loop keeps running.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using log4net;
using belbebex.core.tts.api;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 语音播报串行队列（单一后台 STA 线程）。
    /// </summary>
    internal static class TtsPlaybackHelper
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(TtsPlaybackHelper));

        /// <summary>
        /// Unbounded FIFO queue: EnqueueSpeak is the producer and the single worker thread is the
        /// consumer.
        /// </summary>
        private static readonly BlockingCollection<TtsItem> _queue =
            new BlockingCollection<TtsItem>(new ConcurrentQueue<TtsItem>());
        private static Thread _workerThread;
        private static readonly object _workerLock = new object();

        private sealed class TtsItem
        {
            public string Text;
            public Action OnTtsUnavailable;
        }

        private static void EnsureWorkerStarted()
        {
            // Unlocked fast path. The check is repeated under the lock so two concurrent first
            // callers create only one thread, and a thread that has ended gets replaced.
            if (_workerThread != null && _workerThread.IsAlive)
                return;

            lock (_workerLock)
            {
                if (_workerThread != null && _workerThread.IsAlive)
                    return;

                _workerThread = new Thread(() =>
                {
                    // Blocks while the queue is empty and ends only once the collection is marked
                    // complete for adding.
                    foreach (var item in _queue.GetConsumingEnumerable())
                    {
                        if (string.IsNullOrEmpty(item?.Text))
                            continue;
                        try
                        {
                            _log.Debug("TtsPlayback 播报: " + item.Text.Substring(0, Math.Min(20, item.Text.Length)) + "...");
                            if (Tts.Init(0, 100, 0))
                            {
                                // CancelAll is called before every SpeakAsync, so each item is
                                // started only after whatever Tts still holds has been cancelled.
                                Tts.CancelAll();
                                Tts.SpeakAsync(item.Text);
                            }
                            else
                            {
                                // The callback runs on the TtsPlayback thread, not the caller's
                                // thread, so UI code inside it must marshal itself. Its own
                                // exceptions are caught so they cannot stop the loop.
                                try { item.OnTtsUnavailable?.Invoke(); }
                                catch (Exception ex)
                                {
                                    _log.Warn("TtsPlayback 回调 OnTtsUnavailable 异常", ex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("TTS语音播报异常", ex);
                        }
                    }
                })
                {
                    IsBackground = true,
                    Name = "TtsPlayback"
                };
                // Apartment state can only be set before Start.
                _workerThread.SetApartmentState(ApartmentState.STA);
                _workerThread.Start();
            }
        }

        public static void EnqueueSpeak(string text, Action onTtsUnavailable = null)
        {
            if (string.IsNullOrEmpty(text))
                return;
            try
            {
                EnsureWorkerStarted();
                // Add throws InvalidOperationException once the collection is marked complete for
                // adding; that case is logged and the text dropped.
                _queue.Add(new TtsItem { Text = text, OnTtsUnavailable = onTtsUnavailable });
            }
            catch (InvalidOperationException)
            {
                _log.Warn("TtsPlayback 队列已关闭，忽略");
            }
        }
    }
}
