namespace belbebex.core.diagnostics
{
    using System;
    using System.Threading.Tasks;
    using log4net;

    /// <summary>
    /// 统一异常记录类（兼容 .NET 4.5 / C# 5.0）
    /// </summary>
    public static class TaskEx
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(TaskEx));

        /// <summary>
        /// 记录 Task 异常（返回值类型为 Task，兼容 .NET 4.5 / C# 5.0）
        /// </summary>
        public static Task LogExceptions(this Task task)
        {
            try
            {
                // The continuation runs for every outcome, so t.Exception is null when the
                // task did not fault; the null check skips logging in that case.
                return task.ContinueWith(t =>
                {
                    if (t.Exception == null)
                    {
                        return;
                    }

                    // Flatten unwraps nested AggregateExceptions so each inner error is logged
                    // once.
                    foreach (var ex in t.Exception.Flatten().InnerExceptions)
                    {
                        _log.Error("Task AggregateException", ex);
                    }
                }, TaskContinuationOptions.None);
            }
            catch (AggregateException ae)
            {
                ae.Handle(innerEx =>
                {
                    _log.Error("Task AggregateException handled", innerEx);

                    // 返回 true 表示已处理，避免重新抛出异常
                    return true;     
                });

                // On failure the original task is returned, so the caller still gets a task to
                // chain on.
                return task;
            }
            catch (Exception ex)
            {
                _log.Error("Task LogExceptions failed", ex);
                return task;
            }
        }
    }
}
