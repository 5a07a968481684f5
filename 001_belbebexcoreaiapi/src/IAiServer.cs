namespace belbebex.core.ai.api
{
    using System.Diagnostics;

    /// <summary>
    /// Driver-side helper service; a driver may leave it unsupported, and then the manager never
    /// starts it.
    /// </summary>
    public interface IAiServer
    {
        /// <summary>
        /// Check if start
        /// </summary>
        bool IsStarted { get; }

        /// <summary>
        /// Return service handle, return NULL if not start.
        /// </summary>
        Process Process { get; }

        /// <summary>
        /// When false, AiDriverManager neither starts nor stops the service.
        /// </summary>
        bool IsSupported();

        /// <summary>
        /// Start service
        /// </summary>
        bool Start();

        /// <summary>
        /// Stop service
        /// </summary>
        bool Stop();
    }
}
