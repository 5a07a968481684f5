namespace belbebex.core.ai.api
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Base class of <see cref="IAiServer"/>.
    /// </summary>
    public abstract class AiServerBase : IAiServer, IDisposable
    {
        private readonly string _exePath;
        private Process _process;

        protected AiServerBase(string exePath)
        {
            if (string.IsNullOrWhiteSpace(exePath))
                throw new ArgumentNullException("exePath");
            // Checked only at construction; a file removed later fails in Start instead.
            if (!File.Exists(exePath))
                throw new AiBadDriverException("The RPC server executable file not found");

            _exePath = exePath;
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Get executable file path.
        /// </summary>
        public string ExePath
        {
            get { return _exePath; }
        }

        /// <summary>
        /// Check if started.
        /// </summary>
        public virtual bool IsStarted
        {
            // Reports only that a Process was started and not yet stopped; it does not check
            // whether the process has already exited.
            get { return _process != null; }
        }

        /// <summary>
        /// Get server process, return a <c>null</c> if not started.
        /// </summary>
        public virtual Process Process
        {
            get { return _process; }
        }

        public virtual bool IsSupported()
        {
            return true;
        }

        /// <summary>
        /// Start service.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual bool Start()
        {
            // Each call stops any previous process before starting a new one.
            Stop();
            _process = ProgramUtil.StartProcess(_exePath);
            return _process != null;
        }

        /// <summary>
        /// Stop service.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual bool Stop()
        {
            if (_process != null)
            {
                // Kill before waiting; the wait is capped at 5000 ms, and Close releases the
                // handle even if the process is still exiting.
                try
                {
                    _process.Kill();
                    _process.WaitForExit(5000);
                }
                catch (InvalidOperationException)
                {
                }
                finally
                {
                    _process.Close();
                    _process = null;
                }
            }

            // Always true, including when nothing was running.
            return true;
        }
    }
}
