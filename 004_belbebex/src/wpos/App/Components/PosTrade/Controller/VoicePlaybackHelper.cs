/*
 * Plays audio files on a fixed pool of eight background STA threads that all read one shared
 * blocking queue. EnqueuePlay ignores null or empty paths, starts the pool on first use, and adds
 * the path with its repeat count. Whichever idle worker takes an item plays it with that worker's
 * own ClsMci. Up to eight files can play at once, and finish order does not follow enqueue order.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using log4net;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// Mci 播报工作线程池（固定 8 个后台 STA 线程）。
    /// </summary>
    internal static class VoicePlaybackHelper
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(VoicePlaybackHelper));

        private static readonly BlockingCollection<PlayItem> _queue =
            new BlockingCollection<PlayItem>(new ConcurrentQueue<PlayItem>());
        private static int _workersStarted;
        private static readonly object _initLock = new object();
        private const int PoolSize = 8;

        private sealed class PlayItem
        {
            public string Path;
            public int Repeat;
        }

        private static void EnsureWorkersStarted()
        {
            // Checked again under the lock so concurrent first calls start the pool only once. The
            // counter records threads started, so a worker that later exits is not replaced.
            if (_workersStarted >= PoolSize)
                return;

            lock (_initLock)
            {
                if (_workersStarted >= PoolSize)
                    return;

                for (int i = 0; i < PoolSize; i++)
                {
                    // Copy of i for the closure; capturing i itself would let threads read the
                    // loop variable after it has moved on.
                    int slot = i;
                    var thread = new Thread(() =>
                    {
                        ClsMci mci = null;
                        try
                        {
                            // Each worker keeps one ClsMci for its whole life. If construction
                            // fails, that worker returns and the pool runs one thread short.
                            mci = new ClsMci();
                        }
                        catch (Exception ex)
                        {
                            _log.Error("VoicePlayback 创建 ClsMci 失败 slot=" + slot, ex);
                            return;
                        }
                        foreach (var item in _queue.GetConsumingEnumerable())
                        {
                            if (item == null || item.Path == null)
                                continue;
                            try
                            {
                                // item.Repeat is passed through unchanged; EnqueuePlay defaults it
                                // to 1.
                                mci.Play(item.Path, item.Repeat);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("VoicePlayback 播放异常: " + item.Path, ex);
                            }
                        }
                    })
                    {
                        IsBackground = true,
                        Name = "VoicePlayback_" + slot
                    };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    _workersStarted++;
                }
            }
        }

        public static void EnqueuePlay(string path, int repeat = 1)
        {
            if (string.IsNullOrEmpty(path))
                return;
            try
            {
                EnsureWorkersStarted();
                // Add throws InvalidOperationException once the queue is marked complete for
                // adding; such requests are logged and dropped.
                _queue.Add(new PlayItem { Path = path, Repeat = repeat });
            }
            catch (InvalidOperationException)
            {
                _log.Warn("VoicePlayback 队列已关闭，忽略");
            }
        }
    }
}
