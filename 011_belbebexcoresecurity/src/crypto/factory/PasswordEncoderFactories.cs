using System.Collections.Generic;
using belbebex.core.security.crypto.password;

namespace belbebex.core.security.crypto.factory
{

    public static class PasswordEncoderFactories
    {
        /// <summary>
        /// Creates a <see cref="DelegatingPasswordEncoder"/> with default mappings. The passwords for the mapping will be
        /// encoded using <see cref="DelegatingPasswordEncoder.Encode(string)"/> and start with the id of
        /// "bcrypt" and look similar to the following:
        ///
        /// <pre>
        /// {bcrypt}$2a$11$.I2LlrqsMUnQin4X3N2pXO2yXUyiZ9P3gPB5zxgZVtkBEiySHq7ru
        /// </pre>
        ///
        /// Passwords stored earlier with the id "MD5" still match. Passwords prefixed with the id "noop" are stored as plain text.
        /// </summary>
        /// <returns>a <see cref="DelegatingPasswordEncoder"/> with default mappings</returns>
        public static IPasswordEncoder CreateDelegatingPasswordEncoder()
        {
            string encodingId = "bcrypt";
            Dictionary<string, IPasswordEncoder> encoders = new Dictionary<string, IPasswordEncoder>
            {
                {"bcrypt", new BCryptPasswordEncoder()},
                {"MD5", new NoPrefixMd5PasswordEncoder()},
                {"noop", NoPrefixNoOpPasswordEncoder.GetInstance()}
            };

            return new DelegatingPasswordEncoder(encodingId, encoders);
        }

        
    }
}
