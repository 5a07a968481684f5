/*
 * Sends cart data to the customer-facing second screen from one background thread, so callers
 * never wait on the display. Each call stores the newest snapshot in _latestUpdate under _syncLock
 * and queues an empty token. The worker wakes on a token, takes and clears the snapshot, and sends
 * it. A burst of calls therefore ends with only the latest cart shown, and surplus tokens find
 * nothing to send. The thread starts in the static constructor and runs until Stop().
 */
using Newtonsoft.Json;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.cds.master;
using belbebex.pos.cds.models.cart;
using belbebex.pos.utils;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using belbebex.pos.cds.models;


namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 顾显示处理类
    /// </summary>
    public static  class DoubleScreenUpdater
    {
        // 日志记录器
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(DoubleScreenUpdater));
        // 阻塞集合，用于存储待处理的更新任务，使用线程安全的ConcurrentQueue作为底层实现
        private static readonly BlockingCollection<UpdateTask> _updateQueue =
        new BlockingCollection<UpdateTask>(new ConcurrentQueue<UpdateTask>());
        // 工作线程，用于处理更新任务
        private static readonly Thread _workerThread;
        // 标识工作线程是否正在运行
        private static volatile bool _isRunning;
        // 同步锁，用于保证线程操作的线程安全
        private static readonly object _syncLock;
        // 保存最新的更新任务
        private static UpdateTask _latestUpdate;


        /// <summary>
        /// Start comes last so the worker never sees _isRunning false or _syncLock null;
        /// IsBackground keeps the thread from holding the process open at exit.
        /// </summary>
        static DoubleScreenUpdater()
        {
            // 初始化为静态构造函数，确保在类被使用前完成初始化操作
            _workerThread = new Thread(ProcessUpdates)
            {
                Name = "DoubleScreenUpdater",
                IsBackground = true
            };
            _isRunning = true;
            _syncLock = new object();
            _workerThread.Start();
        }

        /// <summary>
        /// 负责顾显更新的外部调用方法
        /// </summary>
        /// <param name="readAllOpt">平台参数</param>
        /// <param name="retailProdInfo">商品信息列表</param>
        public static void UpdateDoubleScreenInformation(ReadAllOpt readAllOpt, List<RetailProdInfo> retailProdInfo)
        {
            // 检查是否满足更新条件，只有双屏模式下才进行操作
            if (readAllOpt?.PosOptPrm.IsDoubleScreen != 1) return;

            // Each call overwrites the previous pending snapshot, so unsent older carts are
            // dropped. DeepCopy keeps the caller's later list edits out of what is sent, while
            // readAllOpt is stored by reference.
            lock (_syncLock)
            {
                // 创建新的更新任务，深拷贝数据避免线程问题
                _latestUpdate = new UpdateTask
                {
                    RetailProdInfo = retailProdInfo.DeepCopy(),
                    ReadAllOpt = readAllOpt,
                    Timestamp = DateTime.Now
                };
            }

            
           //添加任务到阻塞队列，使用空任务作为触发信号
           _updateQueue.TryAdd(new UpdateTask());
        }
        /// <summary>
        /// 处理更新任务
        /// </summary>
        private static void ProcessUpdates()
        {
            // The 100 ms wait bounds how long the loop takes to notice _isRunning turning false;
            // the token's content is ignored.
            while (_isRunning)
            {
                try
                {
                    // 从阻塞队列中取出更新任务
                    if (_updateQueue.TryTake(out var _, TimeSpan.FromMilliseconds(100)))
                    {
                        UpdateTask update = null;

                        lock (_syncLock)
                        {
                            // 获取最新的更新任务
                            update = _latestUpdate;
                            _latestUpdate = null;
                        }

                        // Null when an earlier token already took the snapshot, which is how the
                        // extra tokens from a burst are skipped.
                        if (update != null)
                        {
                            // 处理单个更新任务
                            ProcessSingleUpdate(update.ReadAllOpt, update.RetailProdInfo);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("DoubleScreenUpdater process error", ex);
                }
            }
        }


        /// <summary>
        /// 处理单个更新任务
        /// </summary>
        /// <param name="readAllOpt">平台参数</param>
        /// <param name="retailProdInfo">商品信息列表</param>
        private static void ProcessSingleUpdate(ReadAllOpt readAllOpt, List<RetailProdInfo> retailProdInfo)
        {
            try
            {
                // 如果不启用双屏功能，则直接返回
                if (readAllOpt?.PosOptPrm.IsDoubleScreen != 1) return;

                //双屏并发操作由较为不稳定的情况，因此根据它的具体情况进行延时（比较稳定些）
                if (!readAllOpt.DoubleScreen.IsADScreenMode && readAllOpt.DoubleScreen.IsDynamicAdvMode)
                {
                    // Waits 200 ms before sending only when the screen is in dynamic advertising
                    // mode and not in AD screen mode.
                    Thread.Sleep(200);
                }
                // 发送购物车数据
                CdsMaster.SendShoppingCartData(retailProdInfo);

                // Picks the last line that is neither deleted nor a package line. For price 12.50,
                // quantity 2 and wipe-out 0.50 with rounding active, the amount is 25.00 - 0.50 =
                // 24.50, or -24.50 for a refund. The weight format keeps up to NumShow decimals,
                // so NumShow 3 and quantity 1.25 give "1.25".
                var lastValidItem = retailProdInfo.LastOrDefault(item => !item.IsDel && !item.IsPackageRetail);
                if (lastValidItem != null)
                {
                    // 计算交易总金额
                    var saleAmount = (lastValidItem.SalePriceActual) * lastValidItem.Quantity;
                    // 如果启用抹零功能，则需要从总金额中减去抹零金额
                    if (readAllOpt.PosOptPrm.RoundRange == 1 && readAllOpt.PosOptPrm.nCutDegree != 0 && readAllOpt.PosOptPrm.nAutoCut != 0 && readAllOpt.PosOptPrm.nAutoCut != 4)
                        saleAmount -= lastValidItem.BarcodeSingleWipeOutAmount;
                    // 如果是退款，则金额要乘以-1
                    saleAmount = saleAmount * ((bool)lastValidItem.IsRefund ? -1 : 1);
                    // 将重量转换为字符串，并保留指定的小数位数
                    var saleWeight = (lastValidItem.Quantity * ((bool)lastValidItem.IsRefund ? -1 : 1)).ToString("0." + new string('#', readAllOpt.PosOptPrm.NumShow));
                    // 构建销售信息模型
                    var model = new GoodsSalesInfo()
                    {
                        Amount = saleAmount,
                        //保留2位小数
                        UnitPrice = (lastValidItem.SalePriceActual).ToString("F2"),
                        Weight = saleWeight
                    };
                    // 发送最后一个商品的销售信息
                    CdsMaster.SendLastGoodsSalesInfo(model);
                }
                else
                {
                    // 数据没有设置为默认的（防止出现异常）
                    CdsMaster.SendLastGoodsSalesInfo(new GoodsSalesInfo());
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }


        /// <summary>
        /// 停止更新任务的线程
        /// </summary>
        public static void Stop()
        {
            // Clears the flag, completes the queue so no more tokens arrive, waits up to one
            // second for the worker to exit, then disposes the queue.
            _isRunning = false;
            _updateQueue.CompleteAdding();
            _workerThread.Join(1000);
            try
            {
                _updateQueue.Dispose();
            }
            catch (ObjectDisposedException)
            {
                // 忽略已释放的异常
            }
        }


        /// <summary>
        /// One type serves two roles: full snapshots in _latestUpdate, and empty instances in the
        /// queue that act only as wake-up tokens.
        /// </summary>
        private class UpdateTask
        {
            public List<RetailProdInfo> RetailProdInfo { get; set; }
            public ReadAllOpt ReadAllOpt { get; set; }
            public DateTime Timestamp { get; set; }
        }
    }
}
