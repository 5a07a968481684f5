/*
 * Salted password hashing shared by concrete encoders. Encode draws 8 random salt bytes, prepends
 * them to the subclass digest and returns the result as lowercase hex. Matches reads the salt back
 * from the first 8 decoded bytes, re-hashes the raw password with it and compares the two byte
 * arrays through PasswordUtil.IsEqual.
 */
using log4net;

using belbebex.core.security.crypto.codec;
using belbebex.core.security.utils;

using System;
using System.Security.Cryptography;
using System.Text;

namespace belbebex.core.security.crypto.password
{
    /// <summary>
    /// Abstract implementation of <see cref="IPasswordEncoder"/> that provides a basic interface for password encoding, with hex-codec and salt supporting
    /// </summary>
    public abstract class AbstractPasswordEncoder : IPasswordEncoder, IDisposable
    {
        private const int KEY_LENGTH = 8;

        private readonly RandomNumberGenerator _saltGenerator;

        protected AbstractPasswordEncoder()
        {
            _saltGenerator = RandomNumberGenerator.Create();
        }

        public void Dispose()
        {
        }

        public string Encode(string rawPassword)
        {
            byte[] salt = new byte[KEY_LENGTH];
            _saltGenerator.GetBytes(salt);
            // BitConverter yields pairs like "0A-FF"; stripping the dashes and lowering the case
            // gives "0aff". The 8-byte salt therefore occupies the first 16 characters of the
            // output.
            return BitConverter.ToString(EncodeAndConcatenate(rawPassword, salt)).Replace("-", "").ToLower();
        }

        public bool Matches(string rawPassword, string encodedPassword)
        {
            byte[] digested = Hex.Decode(encodedPassword);
            // Decoded input shorter than 8 bytes makes the copy in SubArray throw.
            byte[] salt = EncodingUtil.SubArray(digested, 0, KEY_LENGTH);
            return Matches(digested, EncodeAndConcatenate(rawPassword, salt));
        }

        protected byte[] EncodeAndConcatenate(string rawPassword, byte[] salt)
        {
            return EncodingUtil.Concatenate(salt, Encode(rawPassword, salt));
        }

        protected abstract byte[] Encode(string rawPassword, byte[] salt);

        protected static bool Matches(byte[] expected, byte[] actual)
        {
            return PasswordUtil.IsEqual(expected, actual);
        }
    }
}
