/*
 * Byte array helpers used by the password encoders to join salt and digest and to cut the salt
 * back out again.
 */
using System;

namespace belbebex.core.security.utils
{
    public static class EncodingUtil
    {
        /// <summary>
        /// 用于连接多个<see cref="T:byte[]"/>数组并返回
        /// </summary>
        public static byte[] Concatenate(params byte[][] arrays)
        {
            int allLength = 0;
            foreach (byte[] array in arrays)
            {
                // The first pass sums the lengths so the result is allocated once. The second pass
                // copies each array in argument order, so {1,2} and {3} give {1,2,3}.
                allLength += array.Length;
            }

            byte[] all = new byte[allLength];
            int thisLength = 0;
            foreach (byte[] array in arrays)
            {
                Array.Copy(array, 0, all, thisLength, array.Length);
                thisLength += array.Length;
            }

            return all;
        }

        /// <summary>
        /// 用于从一个<see cref="T:byte[]"/>数组中复制出一个新的<see cref="T:byte[]"/>
        /// </summary>
        public static byte[] SubArray(byte[] array, int beginIndex, int endIndex)
        {
            // endIndex is exclusive: SubArray(a, 0, 8) copies indexes 0 to 7, giving 8 bytes.
            int length = endIndex - beginIndex;
            byte[] shareBytes = new byte[length];
            Array.Copy(array, beginIndex, shareBytes, 0, length);
            return shareBytes;
        }
    }
}
