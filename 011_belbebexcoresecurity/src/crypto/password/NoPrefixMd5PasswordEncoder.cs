/*
 * Hashes passwords with an unsalted MD5 digest of their UTF-8 bytes, and checks a password by
 * hashing it again and comparing the two strings. The digest is written as lowercase hex without
 * dashes, or as Base64 when IsEncodeHashAsBase64 is set. Stored hashes therefore only match under
 * the same setting.
 */
using System;
using System.Security.Cryptography;
using belbebex.core.security.utils;


namespace belbebex.core.security.crypto.password
{
    /// <summary>
    /// MD5 password encoder for use with legacy systems only. MD5 is not a suitable password hashing algorithm for
    /// normal use - too fast to compute. Prefer a purpose built algorithm
    /// </summary>
    public class NoPrefixMd5PasswordEncoder : IPasswordEncoder, IDisposable
    {
        private readonly MD5 _digester;
        

        public NoPrefixMd5PasswordEncoder()
        {
            _digester = MD5.Create();
        }

        public void Dispose()
        {
            _digester?.Dispose();
        }

        public bool IsEncodeHashAsBase64 { private get; set; }

        public string Encode(string rawPassword)
        {
            // The salt here is empty, so equal passwords give equal hashes and the result has no
            // salt prefix.
            var salt = "";
            return Digest(salt, rawPassword);
        }

        private string Encode(byte[] digest)
        {
            // A 16-byte digest becomes 32 hex characters: BitConverter gives pairs joined by
            // dashes, the dashes are removed and the letters lowered.
            return IsEncodeHashAsBase64
                ? Convert.ToBase64String(digest)
                : BitConverter.ToString(digest).Replace("-", "").ToLower();
        }

        private string Digest(string salt, string rawPassword)
        {
            var saltedPassword = rawPassword + salt;
            var saltedPasswordBytes = System.Text.Encoding.UTF8.GetBytes(saltedPassword);
            byte[] digest;
            // One MD5 instance is shared by all calls, and hash algorithm objects are not
            // thread-safe, so hashing is serialized on it.
            lock (_digester)
            {
                digest = _digester.ComputeHash(saltedPasswordBytes);
            }
            var encoded = Encode(digest);
            return salt + encoded;
        }

        public bool Matches(string rawPassword, string encodedPassword)
        {
            var salt = "";
            var rawPasswordEncoded = Digest(salt, rawPassword);
            return PasswordUtil.IsEqual(encodedPassword, rawPasswordEncoded);
        }
    }
}
