namespace belbebex.core.security
{
    /// <summary>
    /// 持有凭据等敏感数据的对象，认证完成后可擦除这些数据
    /// </summary>
    public interface ICredentialsContainer
    {
        /// <summary>
        /// 擦除凭据
        /// </summary>
        void EraseCredentials();
    }
}
