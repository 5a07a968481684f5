/*
 * Converts between bytes and hexadecimal text, two characters per byte with the high nibble first;
 * encoding produces lowercase.
 */
using System;

namespace belbebex.core.security.crypto.codec
{
    /// <summary>
    /// A straightforward implementation of hex encoding.
    /// </summary>
    public static class Hex
    {
        private static readonly char[] HEX = "0123456789abcdef".ToCharArray();

        public static char[] Encode(byte[] bytes) {
            int nBytes = bytes.Length;
            // Each byte yields exactly two characters. For example, 0x3C gives '3' from (0x3C &
            // 0xF0) >> 4 and 'c' from 0x3C & 0x0F.
            char[] result = new char[2 * nBytes];
            
            int j = 0;
            foreach (byte b in bytes) {
                // Char for top 4 bits
                result[j++] = HEX[(0xF0 & b) >> 4];
                // Bottom 4
                result[j++] = HEX[(0x0F & b)];
            }
            return result;
        }

        public static byte[] Decode(string s)
        {
            var nChars = s.Length;

            // An odd length cannot split into whole bytes, so it is rejected before any parsing.
            if (nChars%2 != 0)
            {
                throw new ArgumentException("Hex-encoded string must have an even number of characters");
            }

            var result = new byte[nChars/2];

            for (var i = 0; i < nChars; i += 2)
            {
                // Each character is parsed on its own in base 16, so uppercase and lowercase
                // digits are both accepted. For example, "3C" gives msb 3 and lsb 12, stored as (3
                // << 4) | 12 = 60.
                var msb = Convert.ToInt32(Char.ToString(s[i]), 16);
                var lsb = Convert.ToInt32(Char.ToString(s[i + 1]), 16);
                if (msb < 0 || lsb < 0)
                {
                    throw new ArgumentException($"Detected a Non-hex character at {i+1} or {i+2} position");
                }
                result[i/2] = (byte) ((msb << 4) | lsb);
            }
            return result;
        }
    }
}
