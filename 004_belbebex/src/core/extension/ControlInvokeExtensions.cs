namespace belbebex.core.@extension
{
    using System;
    using log4net;
    using System.Threading;
    using System.Windows.Forms;


    /// <summary>
    /// 提供控件异步在主 UI 线程中执行操作的扩展方法。
    /// </summary>
    public static class ControlInvokeExtensions
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(ControlInvokeExtensions));
        /// <summary>
        /// 异步在主 UI 线程中执行操作，并检查委托的返回状态。
        /// </summary>
        /// <param name="self"></param>
        /// <param name="func">需要执行的操作。      </param>
        /// <remarks>    
        /// 很可能会抛出异常！主要包括：
        /// 1. 与 SynchronizationContext 相关的 InvalidOperationException。
        /// 当线程一直在接受用户输入或执行一个极度耗时的任务时会引发。
        /// 可用 while(ar.IsCompleted == false);来优化。
        /// 2. ObjectDisposedException。调用此方法时主窗体已被释放。
        /// </remarks>      
        public static void InvokeAndClose(this Control self, Delegate func)
        {
            try
            {
                // 已在控件的 UI 线程上时就地执行（.NET 的 EndInvoke 在 UI 线程上也是就地执行排队的调用，Mono 则会一直等下去）
                if (RunsInPlace(self))
                {
                    func.DynamicInvoke();
                    return;
                }

                // EndInvoke blocks until the UI thread has run the delegate, so despite
                // BeginInvoke this call is synchronous for the caller.
                IAsyncResult ar = self.BeginInvoke(func);

                self.EndInvoke(ar);

                // The wait handle is closed at once so each call does not leave a kernel handle
                // open.
                ar.AsyncWaitHandle.Close();
            }
            catch (Exception ex)
            {
                // Exceptions from the delegate or from a disposed control are logged and
                // swallowed, so the caller never learns the work failed.
                _log.Error("InvokeAndClose 异常：func=" + func.Method.Name, ex);
            }
        }

        /// <summary>
        /// 异步在主 UI 线程中执行操作，并检查委托的返回状态。
        /// </summary>
        /// <param name="self"></param>
        /// <param name="func">需要执行的操作。</param>  
        /// <param name="args">参数表。</param>       
        /// <remarks>    
        /// 很可能会抛出异常！主要包括：
        /// 1. 与 SynchronizationContext 相关的 InvalidOperationException。
        /// 当线程一直在接受用户输入或执行一个极度耗时的任务时会引发。
        /// 可用 while(ar.IsCompleted == false);来优化。
        /// 2. ObjectDisposedException。调用此方法时主窗体已被释放。
        /// </remarks>      
        public static void InvokeAndClose(this Control self, Delegate func, params object[] args)
        {
            try
            {
                if (RunsInPlace(self))
                {
                    func.DynamicInvoke(args);
                    return;
                }

                IAsyncResult ar = self.BeginInvoke(func, args);

                self.EndInvoke(ar);

                ar.AsyncWaitHandle.Close();
            }
            catch (Exception ex)
            {
                _log.Error("InvokeAndClose 异常：func=" + func.Method.Name, ex);
            }
        }

        /// <summary>
        /// 是否就地执行（不转到 UI 线程）：控件要转（InvokeRequired）时不是；在没有同步上下文的线程（线程池、计时器）上、
        /// 控件或它的上级已有句柄时也不是（Mono 在别的线程上对窗体、对还没有句柄的控件的 InvokeRequired 也回答 false）；
        /// 其余（UI 线程，或无处可转）就地执行。
        /// </summary>
        private static bool RunsInPlace(Control self)
        {
            if (self.InvokeRequired)
            {
                return false;
            }
            for (Control control = self; SynchronizationContext.Current == null && control != null; control = control.Parent)
            {
                if (control.IsHandleCreated)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 异步在主 UI 线程中执行操作，并检查委托的返回状态。
        /// </summary>
        /// <param name="self"></param>
        /// <param name="func">需要执行的操作。</param>
        /// <remarks>    
        /// 很可能会抛出异常！主要包括：
        /// 1. 与 SynchronizationContext 相关的 InvalidOperationException。
        /// 当线程一直在接受用户输入或执行一个极度耗时的任务时会引发。
        /// 可用 while(ar.IsCompleted == false);来优化。
        /// 2. ObjectDisposedException。调用此方法时主窗体已被释放。
        /// </remarks>     
        public static void SafeInvokeAndClose(this Control self, Delegate func)
        {
            // Without a created handle BeginInvoke throws, so a control that is not yet shown or
            // already disposed is rejected here.
            if ((self == null) || self.IsDisposed || self.Disposing || !self.IsHandleCreated)
            {
                _log.Error("SafeInvokeAndClose 异常：self is unavailable，func=" + func.Method.Name);

                return;
            }

            // 转交给直接调用方法
            InvokeAndClose(self, func);
        }
    }
}
