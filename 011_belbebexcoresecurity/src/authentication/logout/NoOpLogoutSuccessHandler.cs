namespace belbebex.core.security.authentication.logout
{
	/// <summary>
	/// Does nothing after logout.
	/// </summary>
	public class NoOpLogoutSuccessHandler : ILogoutSuccessHandler
    {
		/// <summary>
		/// Nothing is done here. The Commit success callback still runs afterwards.
		/// </summary>
		public void OnLogoutSuccess(IAuthentication authentication)
		{
			// no-op
		}
	}
}
