using System.Collections.Generic;
using belbebex.core.security.crypto.password;

namespace belbebex.core.security.crypto.factory
{

    public static class PasswordEncoderFactories
    {
        /// <summary>
        /// Creates a <see cref="DelegatingPasswordEncoder"/> with default mappings. The passwords for the mapping will be
        /// encoded using <see cref="DelegatingPasswordEncoder.Encode(string)"/> and start with the id of
        /// "MD5" and look similar to the following:
        ///
        /// <pre>
        /// {MD5}5f4dcc3b5aa765d61d8327deb882cf99
        /// </pre>
        ///
        /// Passwords prefixed with the id "noop" are stored as plain text.
        /// </summary>
        /// <returns>a <see cref="DelegatingPasswordEncoder"/> with default mappings</returns>
        public static IPasswordEncoder CreateDelegatingPasswordEncoder()
        {
            // New passwords are always encoded with MD5 under the {MD5} prefix. noop is reached
            // only when matching stored values with that prefix.
            string encodingId = "MD5";
            Dictionary<string, IPasswordEncoder> encoders = new Dictionary<string, IPasswordEncoder>
            {
                {"MD5", new NoPrefixMd5PasswordEncoder()},
                {"noop", NoPrefixNoOpPasswordEncoder.GetInstance()}
            };

            // The default braces act as the id prefix and suffix.
            return new DelegatingPasswordEncoder(encodingId, encoders);
        }

        
    }
}
