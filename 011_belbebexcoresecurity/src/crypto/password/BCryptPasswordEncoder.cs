/*
 * Hashes passwords with BCrypt and checks a raw password against a stored hash, handing both steps
 * to the BCrypt.Net library.
 */
namespace belbebex.core.security.crypto.password
{
    /// <summary>
    /// BCrypt 密码编码器：每次编码带随机盐，哈希里含盐与强度
    /// </summary>
    public class BCryptPasswordEncoder : IPasswordEncoder
    {
        public string Encode(string rawPassword)
        {
            // Uses the library's default work factor, so each call gives a different hash.
            return BCrypt.Net.BCrypt.HashPassword(rawPassword);
        }

        public bool Matches(string rawPassword, string encodedPassword)
        {
            return BCrypt.Net.BCrypt.Verify(rawPassword, encodedPassword);
        }
    }
}
