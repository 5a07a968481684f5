namespace belbebex.core.security.crypto.password
{
    /// <summary>
    /// 密码编码器
    /// </summary>
    public interface IPasswordEncoder
    {
        /// <summary>
        /// 编码原始密码
        /// </summary>
        string Encode(string rawPassword);

        /// <summary>
        /// 校验原始密码与已编码的密码是否一致
        /// </summary>
        bool Matches(string rawPassword, string encodedPassword);
    }
}
