/*
 * Keeps a shared, bounded queue of recent weight readings and tests whether they are falling.
 * PushScaleData holds at most judgeRange entries by dropping the oldest before adding.
 * JudgeScaleDown returns true only when at least judgeRange readings are queued and each one is
 * strictly greater than every later one.
 */
namespace belbebex.pos.ai.scale
{

    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// 智能秤业务管理器（单例）
    /// </summary>
    public static class AiScaleManager
    {
        /// <summary>
        /// 秤重数据队列（线程安全）
        /// </summary>
        private static readonly ConcurrentQueue<int> _scaleDataQueue = new ConcurrentQueue<int>();

        /// <summary>
        /// 推入秤重数据（队列满时弹出最早一条再添加）
        /// </summary>
        /// <param name="scaleWeight">秤重数据</param>
        /// <param name="judgeRange">判断范围帧数</param>
        public static void PushScaleData(int scaleWeight, int judgeRange = 20)
        {
            // When full, one old entry is removed before the new one is added, so with the default
            // of 20 the queue stays at 20.
            if (_scaleDataQueue.Count >= judgeRange)
            {
                int dequeued;
                if (_scaleDataQueue.TryDequeue(out dequeued))
                {
                    _scaleDataQueue.Enqueue(scaleWeight);
                }
            }
            else
            {
                _scaleDataQueue.Enqueue(scaleWeight);
            }
        }

        /// <summary>
        /// 判断秤重数据是否下降
        /// </summary>
        /// <param name="judgeRange">判断范围基数</param>
        /// <returns>若秤重数据呈降序排序，返回 true；否则返回 false</returns>
        public static bool JudgeScaleDown(int judgeRange = 20)
        {
            if (_scaleDataQueue.Count < judgeRange)
            {
                return false;
            }

            // ToList takes a snapshot, so readings pushed during the check are not seen.
            List<int> scaleData = _scaleDataQueue.ToList();
            int matchCount = 0;

            // The search stops at the first pair where an earlier reading is less than or equal to
            // a later one. For example, 500, 480, 480 stops at the two 480s, while 500, 480, 460
            // finds no such pair.
            for (int i = 0; i < scaleData.Count; i++)
            {
                int currentValue = scaleData.ElementAt(i);

                for (int j = i + 1; j < scaleData.Count; j++)
                {
                    if (currentValue <= scaleData.ElementAt(j))
                    {
                        matchCount++;
                        break;
                    }
                }

                if (matchCount > 0)
                {
                    break;
                }
            }

            // matchCount is only 0 or 1 here, so true means no earlier reading was at or below a
            // later one: a strictly decreasing run.
            return matchCount <= 0;
        }
    }

    /// <summary>
    /// 称重[货品、数量]
    /// </summary>
    public class WeighingInfo
    {
        /// <summary>
        /// 货品信息
        /// </summary>
        /// <value>
        /// The plu item.
        /// </value>
        public belbebex.core.ai.api.PluItem PluItem { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        /// <value>
        /// The number.
        /// </value>
        public int Number { get; set; }
    }
}
