/*
 * Static entry points for password hashing and comparison. Encode and Matches build a new
 * delegating encoder on every call, and the NoPrefixMd5 pair builds a new
 * NoPrefixMd5PasswordEncoder each time. IsEqual compares strings or byte arrays.
 */
using log4net;

using belbebex.core.security.crypto.factory;
using belbebex.core.security.crypto.password;

using System.Text;

namespace belbebex.core.security.utils
{
    public static class PasswordUtil
    {
        public static string Encode(string rawPassword)
        {
            return PasswordEncoderFactories.CreateDelegatingPasswordEncoder().Encode(rawPassword);
        }

        public static bool Matches(string rawPassword, string encodedPassword)
        {
            return PasswordEncoderFactories.CreateDelegatingPasswordEncoder().Matches(rawPassword, encodedPassword);
        }

        public static string NoPrefixMd5Encode(string password)
        {
            return new NoPrefixMd5PasswordEncoder().Encode(password);
        }

        public static bool NoPrefixMd5Matches(string rawPassword, string encodedPassword)
        {
            return new NoPrefixMd5PasswordEncoder().Matches(rawPassword, encodedPassword);
        }

        public static bool IsEqual(string expected, string actual)
        {
            byte[] expectedBytes = BytesUtf8(expected);
            byte[] actualBytes = BytesUtf8(actual);
            // Both strings become UTF-8 bytes, and null stays null so the byte overload handles
            // it.
            return IsEqual(expectedBytes, actualBytes);
        }

        public static bool IsEqual(byte[] digestA, byte[] digestB)
        {
            // The same reference counts as equal, including two nulls; exactly one null does not.
            if (digestA == digestB)
            {
                return true;
            }
            if (digestA == null || digestB == null)
            {
                return false;
            }

            int lenA = digestA.Length;
            int lenB = digestB.Length;

            // With an empty second array, the result is equal only when the first array is empty
            // too.
            if (lenB == 0)
            { // 如果 digestB 的长度为空，直接返回 lenA == 0
                return lenA == 0;
            }
            if (lenA != lenB)
            {
                return false;
            }

            // Accumulates the XOR of each byte pair with OR over all bytes. Any differing bit
            // leaves result non-zero, and the loop does not stop at the first mismatch. For
            // example, 0x0F against 0x0E sets bit 0.
            int result = 0;
            for (int i = 0; i < lenA; i++)
            {
                result |= digestA[i] ^ digestB[i]; // 通过异或运算找结果
            }//for
            return result == 0;
        }

        private static byte[] BytesUtf8(string s)
        {
            if (s == null)
            {
                return null;
            }
            return Encoding.UTF8.GetBytes(s);
        }
    }
}
