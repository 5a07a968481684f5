using belbebex.core.security.exception;


namespace belbebex.core.security.context
{
    /// <summary>
    /// Provides static access to the current <see cref="ISecurityContext"/>.
    /// <p>
    /// This class provides a series of static methods that delegate to an instance of
    /// <see cref="ISecurityContextHolderStrategy"/>. The strategy used stores the <see cref="ISecurityContext"/> in a static field,
    /// so the context is shared by the whole application.
    /// </summary>
    public static class SecurityContextHolder
    {
        /// <summary>
        /// The strategy
        /// </summary>
        private static ISecurityContextHolderStrategy _strategy;

        /// <summary>
        /// Initializes the <see cref="SecurityContextHolder"/> class.
        /// </summary>
        static SecurityContextHolder()
        {
            // The strategy is set once, on first use of the type, and all members share it.
            Initialize();
        }

		/// <summary>
		/// Initializes the context holder with the global strategy.
		/// </summary>
		private static void Initialize()
        {
            // The global strategy keeps one context for the whole process, with no per-thread
            // separation.
            _strategy = new GlobalSecurityContextHolderStrategy();
        }
        
        /// <summary>
        /// Gets the context.
        /// </summary>
        /// <value>
        /// The context.
        /// </value>
        public static ISecurityContext Context
        {
            // Never null, because the strategy creates an empty context on demand.
            get => _strategy.Context;
            set => _strategy.Context = value;
        }

        /// <summary>
        /// Clears the context.
        /// </summary>
        public static void ClearContext()
        {
            _strategy.ClearContext();
        }

		/// <summary>
		/// Creates the empty context.
		/// </summary>
		/// <returns></returns>
		public static ISecurityContext CreateEmptyContext()
        {
            // The returned context is not installed. Assign it to Context for it to take effect.
            return _strategy.CreateEmptyContext();
        }

        
    }
}
