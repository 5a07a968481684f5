/*
 * Wraps a named system mutex to enforce a single holder across processes: WaitOne creates and
 * tries to acquire the mutex, and Close releases and drops it. The instance holds at most one
 * acquired Mutex at a time, and both methods lock on the instance so they do not interleave. On
 * Windows NT 5 or later the name is put in the Global namespace, so processes in other sessions
 * share it.
 */
using System;
using System.Threading;

namespace belbebex.core.threading
{
    /// <summary>
    /// <para>进程互斥量</para>
    /// <para>自动兼容Linux和Windows，在Windows Vista/Windows 7等较新的WIndows操作系统中,
    /// 默认情况下，具有不同权限的进程可能跨越不同的会话和不同的桌面(如登录桌面，UAC提示框),
    /// 因此，为了保证互斥，应避免使用权限不同的进程共同访问该互斥量</para>
    /// </summary>
    public sealed class ProcessMutex : IDisposable
    {
        private Mutex _mutex;

        /// <summary>
        /// 互斥量名称
        /// </summary>
        public string Name { get; }

        private ProcessMutex()
        {
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="name">名称为空将会创建不可命名的匿名线程互斥量</param>
        public ProcessMutex(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 释放互斥量占用的系统资源
        /// </summary>
        public void Dispose()
        {
            Close();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <para>当前线程等待获取本互斥量访问权限，在传入的等待时间内获取成功则获取访问权限，否则将不会获取访问权限</para>
        /// <para>直到调用Close()方法，调用线程才会维持访问权限，其他等待互斥量访问权限的线程才会在指定的超时时间内得到唤醒</para>
        /// </summary>
        /// <param name="millisecondsTimeout">
        /// <para>等待时间，以毫秒为单位。</para>
        /// <para>如果为0(默认值)，将不会等待访问权限。</para>
        /// <para>或者Timeout.Infinite(-1)以无限制等待访问权限，直到获取到访问权限为止</para>
        /// </param>
        /// <returns>已接收将执行互斥的请求返回true；否则返回false。 如果已经调用WaitOne并且该线程仍然拥有此锁，则此方法将返回true</returns>
        public bool WaitOne(int millisecondsTimeout = 0)
        {
            lock (this)
            {
                // Repeated calls after a successful acquire return true without waiting again.
                if (_mutex != null) return true;

                try
                {
                    var name = Name;
                    // A null or empty Name skips the prefix, and a Mutex with a null name is
                    // unnamed and private to this process.
                    if (!string.IsNullOrEmpty(Name) && Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 5)
                    {
                        name = "Global\\" + Name;
                    }
                    // initiallyOwned is false, so ownership comes only from the WaitOne below. A
                    // timeout of 0 tests once without blocking.
                    _mutex = new Mutex(false, name);
                    if (!_mutex.WaitOne(millisecondsTimeout, false))
                    {
                        // On timeout the handle is closed and cleared, so a later call creates a
                        // fresh Mutex.
                        _mutex.Close();
                        _mutex = null;
                        return false;
                    }
                    return true;
                }
                catch (Exception)
                {
                    // On an exception, any held mutex is released before rethrowing.
                    Close();
                    throw;
                }
            }
        }

        /// <summary>
        /// 当且仅当调用WaitOne()方法获取到访问权限过后，再调用此方法释放对互斥量的占有，
        /// 此方法才可以使其他等待互斥量访问权限的线程得到唤醒，再根据具体的调度算法获取
        /// 到互斥量的访问权限并拥有该互斥量的访问权限直到调用Close()方法。
        /// </summary>
        public void Close()
        {
            lock (this)
            {
                if (_mutex == null) return;

                try
                {
                    // ReleaseMutex throws when the calling thread does not own the mutex. That
                    // error and a failing close are ignored, and the field is cleared either way.
                    _mutex.ReleaseMutex();
                }
                catch (Exception)
                {

                }

                try
                {
                    _mutex.Close();
                }
                catch (Exception)
                {

                }

                _mutex = null;
            }
        }
    }
}
