/*
 * Stores passwords unchanged. Encode returns its input, and Matches compares the two strings for
 * exact, case-sensitive equality. The single shared instance is reached through GetInstance.
 */
using System;

namespace belbebex.core.security.crypto.password
{
    public class NoPrefixNoOpPasswordEncoder : IPasswordEncoder
    {
        //this is a readonly static instance
        private static readonly IPasswordEncoder INSTANCE = new NoPrefixNoOpPasswordEncoder();

        private NoPrefixNoOpPasswordEncoder()
        {
        }

        public string Encode(string rawPassword)
        {
            return rawPassword;
        }

        public bool Matches(string rawPassword, string encodedPassword)
        {
            return rawPassword.Equals(encodedPassword);
        }

        public static IPasswordEncoder GetInstance()
        {
            return INSTANCE;
        }
    }
}
