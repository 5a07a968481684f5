using belbebex.core.security.exception;


namespace belbebex.core.security.context
{
    /// <summary>
    /// A <see cref="ISecurityContextHolderStrategy"/> which stores context in a static field.
    /// This means that all instances share the same context.
    /// </summary>
    internal sealed class GlobalSecurityContextHolderStrategy : ISecurityContextHolderStrategy
    {
        //Static

        /// <summary>
        /// The context holder
        /// </summary>
        private static ISecurityContext _contextHolder;
        
        /// <summary>
        /// Gets or sets the context.
        /// </summary>
        /// <value>
        /// The context.
        /// </value>
        public ISecurityContext Context
        {
            get {
                // An empty context is created and stored on demand, so the getter never returns
                // null, even after ClearContext.
                var context = _contextHolder ?? new SecurityContext();
                _contextHolder = context;
                return context;
            }
            // Null may be assigned. The next read then creates a new empty context.
            set => _contextHolder = value;
        }

        /// <summary>
        /// Clears the context.
        /// </summary>
        public void ClearContext()
        {
            // The field is static, so this clears the context for every caller in the process.
            _contextHolder = null;
        }

        /// <summary>
        /// Creates the empty context.
        /// </summary>
        /// <returns></returns>
        public ISecurityContext CreateEmptyContext()
        {
            // The new context is not stored. It takes effect only once assigned to Context.
            return new SecurityContext();
        }
    }
}
