namespace belbebex.core.security.context
{
    /// <summary>
    /// Null implementation of <see cref="ISecurityContextRepository"/> that does nothing. Used if a <see cref="ISecurityContext"/> should never be
    /// persisted between requests.
    /// </summary>
    public sealed class NullSecurityContextRepository : ISecurityContextRepository
    {
        /// <summary>
        /// Always returns false, as no context is ever stored.
        /// </summary>
        /// <returns>false</returns>
        public bool ContainsContext()
        {
            return false;
        }

        public ISecurityContext LoadContext() {
            // Returns a fresh empty context on every call and never null.
            return SecurityContextHolder.CreateEmptyContext();
        }
        /// <summary>
        /// The context is discarded, so nothing is kept apart from the static holder.
        /// </summary>
        public void SaveContext(ISecurityContext context)
        {
            //do nothing
        }
    }
}
